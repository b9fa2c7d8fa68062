/*
 * Generates a subtraction of two fractions a/b − c/d, with nonzero numerators in -9..9 and
 * denominators in 1..9, reduces the difference and asks for its numerator or its denominator. The
 * expected value is copied into ControladorPaneles.Respuesta and ContrPanelUno.Respuesta, and the
 * four operands are written to their text fields last.
 */
using UnityEngine;
using UnityEngine.UI;

public class FracResta : MonoBehaviour {

    public Text TextA;
    public Text TextB;
    public Text TextC;
    public Text TextD;
    public Text TextRespNum;
    public Text TextRespDen;

    private int[] primos;

    private int a;
    private int b;
    private int c;
    private int d;

    public void Start() {
        primos = new int[] { 2, 3, 5, 7, 11, 13, 17, 19, 23, 29, 31, 37, 41, 43, 47, 53, 59, 61, 67, 71, 73, 79, 83, 89, 97, 101, 103, 107, 109, 113, 127 };
        EstablecerProblema();
    }
        
    private void EstablecerProblema()
    {

        a = Random.Range(-9, 10);
        while(a == 0){
            a = Random.Range(-9, 10);
        }
        b = Random.Range(1, 10);

        c = Random.Range(-9, 10);
        while(c == 0){
            c = Random.Range(-9, 10);
        }
        d = Random.Range(1, 10);

        // Cross-multiplies over the common denominator b*d, which is always positive, so any minus
        // sign of the result stays on the numerator; 1/2 − 1/3 gives 3 − 2 = 1 over 6.
        int num = a * d - b * c;    //RESTA LAS FRACCIONES EN NUMERADOR Y DENOMINADOR
        int den = b * d;

        if (num == 0)
        {
            EstablecerProblema();
            // Returning after the redraw keeps this call from overwriting the fields with the zero
            // result.
            return;
        }

        //SIMPLIFICA LA FRACCIÓN RESULTANTE 
        for (int i = 0; i < primos.Length; i++)
        {
            if (num % primos[i] == 0 && den % primos[i] == 0)
            {
                num = num / primos[i];
                den = den / primos[i];
                i--;
            }
        }

        //DETERMINA SI SE PREGUNTA POR EL NUMERADOR O EL DENOMINADOR DE LA FRACCIÓN 

        int rnd = Random.Range(0, 2);

        if (rnd == 0)
        {
            TextRespNum.text = "?";
            TextRespDen.text = string.Empty + den;
            ControladorPaneles.Respuesta = num;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        else
        {
            TextRespNum.text = string.Empty + num;
            TextRespDen.text = "?";
            ControladorPaneles.Respuesta = den;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        TextA.text = string.Empty + a;
        TextB.text = string.Empty + b;
        TextC.text = string.Empty + c;
        TextD.text = string.Empty + d;
    }
}
