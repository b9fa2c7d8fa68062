/*
 * Poses the division of two fractions a/b ÷ c/d and reduces the result ad/bc to lowest terms with
 * a positive denominator. It then hides either the numerator or the denominator and stores the
 * hidden part as the expected answer.
 */
using UnityEngine;
using UnityEngine.UI;

public class FracDiv : MonoBehaviour
{
    public Text TextA, TextB, TextC, TextD, TextRespNum, TextRespDen;
    int[] primos;
    int a, b, c, d;

    public void Start()
    {
        // Primes up to 127, enough to factor numbers whose size is at most 81.
        primos = new int[] { 2, 3, 5, 7, 11, 13, 17, 19, 23, 29, 31, 37, 41, 43, 47, 53, 59, 61, 67, 71, 73, 79, 83, 89, 97, 101, 103, 107, 109, 113, 127 };
        EstablecerProblema();
    }
    void EstablecerProblema()
    {
        a = Random.Range(-9, 10);
        while (a == 0)
        {
            a = Random.Range(-9, 10);
        }
        // Denominators b and d run from 1 to 9; numerators a and c are nonzero values from -9 to
        // 9.
        b = Random.Range(1, 10);

        c = Random.Range(-9, 10);
        while (c == 0)
        {
            c = Random.Range(-9, 10);
        }
        d = Random.Range(1, 10);
        // Dividing by c/d multiplies by d/c, giving ad over bc; e.g. a=2, b=3, c=-3, d=6 gives 12
        // over -9.
        int num = a * d;
        int den = b * c;

        if (num == 0)
        {
            EstablecerProblema();
        }
        int n;
        for (n = 0; n < primos.Length; n++)
        {
            if (num % primos[n] == 0 && den % primos[n] == 0)
            {
                num = num / primos[n];
                den = den / primos[n];
                // Stepping n back retries the same prime, so repeated factors are all removed;
                // 12/-9 becomes 4/-3.
                n--;
            }
        }
        // These sign swaps leave the denominator positive: 4/-3 becomes -4/3.
        if (num < 0 && den < 0)
        {
            num = -1 * num;
            den = -1 * den;
        }
        if (num > 0 && den < 0)
        {
            num = -1 * num;
            den = -1 * den;
        }
        int n2 = Random.Range(0, 2);
        if (n2 == 0)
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
