using UnityEngine;
using UnityEngine.UI;

public class FracRad : MonoBehaviour {

    public Text TextIndice;
    public Text Textnum1;
    public Text Textden1;
    public Text Textnum2;
    public Text Textden2;
 
    public void Start()
    {
        EstablecerProblema();
    }

    private void EstablecerProblema()
    {
        int num = Random.Range(1, 8);
        // The denominator is greater than the numerator, with num in 1..7 and den in num+1..10.
        int den = Random.Range(num + 1, 11);

        // The root index is 2, 3 or 4.
        int indice = Random.Range(2, 5);

        int n = 1; //ASIGNA VALORES INICIALES PARA MULTIPLICAR
        int d = 1;

        // The radicand is (num/den) raised to the index. For example, 2/3 with index 3 shows 8/27,
        // and the root is 2/3.
        for (int i = 0; i < indice; i++) //CANTIDAD DE VECES QUE SE MULTIPLICA EL NUMERADOR Y EL DENOMINADOR
        {
            n = n * num;
            d = d * den;
        }

        if(indice == 2) //TEXTO DONDE ESTÁ EL INDICE DE LA RAIZ. SE ELIMINA SI ES UNA RAIZ CUADRADA
        {
            TextIndice.text = string.Empty;
        }
        else { TextIndice.text = string.Empty + indice; }
        
        Textnum1.text = string.Empty + n;
        Textden1.text = string.Empty + d;

        int x = Random.Range(0, 2);
        // The player gives either the numerator or the denominator of the root.
        if (x == 0) //PREGUNTA POR EL NUMERADOR DE LA FRACCIÓN
        {
            Textnum2.text = "?";
            Textden2.text = string.Empty + den;
            ControladorPaneles.Respuesta = num;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (x == 1) //PREGUNTA POR EL DENOMINADOR DE LA FRACCIÓN
        {
            Textden2.text = "?";
            Textnum2.text = string.Empty + num;
            ControladorPaneles.Respuesta = den;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }     
    }
}
