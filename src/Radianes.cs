/*
 * Builds an angle-conversion exercise from a fraction of π whose denominator divides 180, so the
 * degree value is a whole number. Start fills the prime and divisor tables that EstablecerProblema
 * needs, sets a placeholder answer of 1, then generates the problem. The exercise asks either for
 * radians to degrees, or for the missing numerator or denominator of the reduced radian fraction.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Radianes : MonoBehaviour
{
     public Text TextEnunciado;

     public GameObject Radian;
     public Text TextNum;
     public Text TextDen;

     public GameObject Grado;
     public Text TextNum2;
     public Text TextDen2;
     public Text TextGrado;
    private int[] primos;
    private int[] divisores180;

    // Start is called before the first frame update
    public void Start()
    {
        primos = new int[] {2, 3, 5, 7, 11, 13, 17, 19, 23, 29, 31, 37, 41, 43,
        47, 53, 59, 61, 67, 71, 73, 79, 83, 89, 97, 101, 103, 107, 109, 113,
        127};
        divisores180 = new int[] {2, 3, 4, 5, 6, 9, 10, 12, 15, 18, 20, 30, 36,
        45, 60, 90, 180};
        ControladorPaneles.Respuesta = 1;
        ContrPanelUno.Respuesta = 1;
        EstablecerProblema();
    }
    private void EstablecerProblema()
    {
        Radian.SetActive(false);
        Grado.SetActive(false);
        int cambio = UnityEngine.Random.Range(0, 2);
        // A divides 180 and B runs from 1 to A-1, so B·180/A is an exact integer below 180. For
        // example, A = 12 and B = 8 give 120.
        int A = divisores180[UnityEngine.Random.Range(0, divisores180.Length)];
        int B = UnityEngine.Random.Range(1, A);
        int grados = (B * 180) / A;
        // Divides out every shared prime, and i-- retries the same prime so repeated factors are
        // removed too. For example, 8/12 becomes 4/6, then 2/3.
        for (int i = 0; i < primos.Length; i++)
        {
            if (B % primos[i] == 0 && A % primos[i] == 0)
            {
                B = B / primos[i];
                A = A / primos[i];
                i--;
            }
        }
        string c = string.Empty + B;
        // A numerator of 1 is left blank so the display reads π rather than 1π.
        if (B == 1)
        {
            c = string.Empty;
        }

        if (cambio == 0)
        {
            TextEnunciado.text =  "Convertir de radianes a grados";
            Radian.SetActive(true);
            TextNum.text = string.Empty + c + "π";
            TextDen.text = string.Empty + A;
            ControladorPaneles.Respuesta = grados;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
        else
        {
            TextEnunciado.text = "Convertir de grados a radianes";
            Grado.SetActive(true);
            TextGrado.text = string.Empty + grados;
            // The answer is the reduced numerator or denominator, whichever part is shown as ?.
            int r = UnityEngine.Random.Range(0, 2);
            if (r == 0)
            {
                TextNum2.text = "?π";
                TextDen2.text = string.Empty + A;
                ControladorPaneles.Respuesta = B;
                ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
            }
            else
            {
                TextNum2.text = string.Empty + c + "π";
                TextDen2.text = "?";
                ControladorPaneles.Respuesta = A;
                ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
            }
        }
    }
}
