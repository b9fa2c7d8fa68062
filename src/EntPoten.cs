/*
 * Poses a power with a base from -11 to 10 and an exponent from 0 to 4, and stores its value as
 * the answer.
 */
using UnityEngine;
using UnityEngine.UI;

public class EntPoten : MonoBehaviour
{
    public Text TextBase;
    public Text TextExp;

    public void Start()
    {
        // Reset to 1 because the loop multiplies into Respuesta; an exponent of 0 leaves 1.
        ControladorPaneles.Respuesta = 1;
        ContrPanelUno.Respuesta = 1;
        EstablecerProblema();
    }

    void EstablecerProblema()
    {
        int b = Random.Range(-11, 11);
        string c = string.Empty + b;

        int n = Random.Range(0, 5);
        // A negative base is parenthesized, so (-3) with exponent 2 reads as 9.
        if (b < 0)
            c = "(" + b + ")";
        TextBase.text = string.Empty + c;
        TextExp.text = string.Empty + n;

        for (int i = 0; i < n; i++)
        {
            ControladorPaneles.Respuesta *= b;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
    }
}
