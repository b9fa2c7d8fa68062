/*
 * Poses a sum of three integers from -99 to 99, shown as num1+num2+num3, and stores the total as
 * the expected answer.
 */
using UnityEngine;
using UnityEngine.UI;

public class EntSum3 : MonoBehaviour
{
    public Text TextEnunciado;

    public void Start()
    {
        EstablecerProblema();
    }

    void EstablecerProblema()
    {
        int num1 = Random.Range(-99, 100);
        string num1A = string.Empty + num1;
        int num2 = Random.Range(-99, 100);
        string num2A = string.Empty + num2;
        int num3 = Random.Range(-99, 100);
        string num3A = string.Empty + num3;

        // Negative second and third terms are parenthesized so the text reads 7+(-4)+(-2); the
        // first term needs none.
        if (num2 < 0)
            num2A = "(" + num2 + ")";
        if (num3 < 0)
            num3A = "(" + num3 + ")";
        ControladorPaneles.Respuesta = num1 + num2 + num3;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        TextEnunciado.text = string.Empty + num1A + "+" + num2A + "+" + num3A;
    }
}
