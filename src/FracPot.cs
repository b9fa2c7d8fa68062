/*
 * Poses a power of a fraction: a fraction below 1 in lowest terms is raised to an exponent from 0
 * to 4, and the player supplies the missing numerator or denominator of the result. Start sets
 * both static Respuesta fields to 1 first, because EstablecerProblema uses them as running
 * products in the exponent loops instead of assigning them directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class FracPot : MonoBehaviour {

    public Text Textnum;
    public Text Textden;
    public Text TextExp;
    public Text Textnum2;
    public Text Textden2;

    private int[] primos;

    public void Start() {
        primos = new int[] { 2, 3, 5, 7, 11, 13, 17, 19, 23, 29, 31, 37, 41, 43, 47, 53, 59, 61, 67, 71, 73, 79, 83, 89, 97, 101, 103, 107, 109, 113, 127 };
        ControladorPaneles.Respuesta = 1;
        ContrPanelUno.Respuesta = 1;
        EstablecerProblema();
    }

    private void EstablecerProblema()
    {
        int numerador = Random.Range(1, 8);
        // The denominator is drawn above the numerator, so the fraction shown is always less than
        // 1.
        int denominador = Random.Range(numerador + 1, 11);
        int exponente = Random.Range(0, 5);

        //SIMPLIFICA LA FRACCIÓN SI AMBOS SON DIVISIBLES 

        for (int i = 0; i < primos.Length; i++)
        {
            if (numerador % primos[i] == 0 && denominador % primos[i] == 0)
            {
                numerador = numerador / primos[i];
                denominador = denominador / primos[i];
                i--;
            }
        }

        Textnum.text = string.Empty + numerador;
        Textden.text = string.Empty + denominador;
        TextExp.text = string.Empty + exponente;

        int x = Random.Range(0, 2);

        //SE DETERMINA SI LA INCÓGNITA ESTA EN EL NUMERADOR O DENOMINADOR 
        if(x == 0)
        {
            Textnum2.text = "?";
            // Example: 2/3 with exponent 3 leaves 8 in ControladorPaneles and 27 in ContrPanelUno.
            // The 27 is read as the denominator before ContrPanelUno is overwritten with 8, so
            // that read must come first. An exponent of 0 leaves both fields at 1.
            for (int i = 0; i < exponente; i++)
            {
                ControladorPaneles.Respuesta = ControladorPaneles.Respuesta * numerador;
                ContrPanelUno.Respuesta = ContrPanelUno.Respuesta * denominador;
            }

            denominador = ContrPanelUno.Respuesta;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
            Textden2.text = string.Empty + denominador;
        }

        if (x == 1)
        {
            Textden2.text = "?";
            for (int i = 0; i < exponente; i++)
            {
                ControladorPaneles.Respuesta = ControladorPaneles.Respuesta * denominador;
                ContrPanelUno.Respuesta = ContrPanelUno.Respuesta * numerador;
            }

            numerador = ContrPanelUno.Respuesta;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
            Textnum2.text = string.Empty + numerador;
        }
    }
}
