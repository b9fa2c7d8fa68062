/*
 * Creates a greatest common divisor exercise. Two small primes from the table are each multiplied
 * by the same random product of powers of 2, 3, 5 and 7, and that shared product is the answer
 * stored in both Respuesta fields. Start resets those fields and runs EstablecerProblema, which
 * calls Start again to redraw when every exponent comes out zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaximoComunDivisor : MonoBehaviour {

    public Text TextEnunciado;

    private int[] primos;

    private int x;
    private int y;

    public void Start() {
        primos = new[] { 2, 3, 5, 7, 11, 13, 17, 19, 23, 29, 31, 37, 41, 43, 47, 53, 59, 61, 67, 71, 73, 79, 83, 89, 97, 101, 103, 107, 109, 113, 127 };
        ControladorPaneles.Respuesta = 1;
        ContrPanelUno.Respuesta = 1;
        EstablecerProblema();
    }

    //CREA NÚMEROS A PARTIR DEL PRODUCTO DE NÚMEROS PRIMOS
    private void EstablecerProblema()
    {
        x = primos[Random.Range(0, 5)];         //EXTRAE NÚMEROS PRIMOS, ES UN VECTOR
        y = primos[Random.Range(0, 5)];
        // When both picks match, adding 1 gives two consecutive integers, which share no factor,
        // so the divisor of the final pair is still exactly the shared product.
        if (x == y) y++;                        //PARA QUE NO SON NÚMEROS PRIMOS IGUALES

        int N1 = 1;             //FACTORES DEL MCD
        int N2 = 1;
        int N3 = 1;
        int N4 = 1;
        int N5 = Random.Range(0, 5);
        int N6 = Random.Range(0, 4);
        int N7 = Random.Range(0, 3);
        int N8 = Random.Range(0, 2);

        if (N5 == 0 && N6 == 0 && N7 == 0 && N8 == 0)
        {
            Start();
            return;
        }

        for (int i = 0; i < N5; i++)
        {
            N1 *= 2;
        }

        for (int i = 0; i < N6; i++)
        {
            N2 *= 3;
        }

        for (int i = 0; i < N7; i++)
        {
            N3 *= 5;
        }

        for (int i = 0; i < N8; i++)
        {
            N4 *= 7;
        }

        x = N1 * N2 * N3 * N4 * x;
        y = N1 * N2 * N3 * N4 * y;

        TextEnunciado.text = "Hallar el máximo común divisor de:" + "\n\n" + x + " y " + y;
        ControladorPaneles.Respuesta = N1 * N2 * N3 * N4;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
    }
}
