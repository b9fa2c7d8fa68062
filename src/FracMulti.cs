/*
 * Builds a multiplication exercise with two random fractions a/b and c/d, reduces the product to
 * lowest terms, and hides either its numerator or its denominator behind a question mark. Start
 * fills the prime table before it calls EstablecerProblema, which needs the table for the
 * reduction. The hidden value is written to both ControladorPaneles.Respuesta and
 * ContrPanelUno.Respuesta, so both static fields hold the expected answer once the problem is
 * shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class FracMulti : MonoBehaviour {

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
        // Unity's integer Random.Range excludes its upper bound, so the numerators fall in -9..9
        // with zero redrawn, and the denominators fall in 1..9.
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

        int num = a * c;
        int den = b * d;

        if(num == 0){
            EstablecerProblema();
        }

        //SIMPLIFICA LA FRACCIÓN RESULTANTE 

        for (int i = 0; i < primos.Length; i++)
        {
            // Dividing by a shared prime and then stepping i back retries the same prime, so
            // repeated factors are also removed; for example, -12/18 becomes -6/9 and then -2/3.
            if (num % primos[i] == 0 && den % primos[i] == 0)
            {
                num = num / primos[i];
                den = den / primos[i];
                i--;
            }
        }

        //ESTABLECE LOS SIGNOS DE LA FRACCIÓN 

        if (num < 0 && den < 0)
        {
            num = -1 * num;
            den = -1 * den;
        }

        // Moves a negative sign to the numerator so the denominator shown is positive.
        if (num > 0 && den < 0)
        {
            num = -1 * num;
            den = -1 * den;
        }

        //INTERCAMBIA ENTRE PREGUNTAR POR NUMERADOR O DENOMINADOR DE LA FRACCIÓN 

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
