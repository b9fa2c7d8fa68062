/*
 * Poses a sum of two integers from -99 to 99 and stores it as the expected answer.
 */
using UnityEngine;
using UnityEngine.UI;

public class EntSum : MonoBehaviour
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
        // A negative second term is parenthesized, giving 7+(-4) instead of 7+-4.
        if (num2 < 0)
            num2A = "(" + num2 + ")";
        ControladorPaneles.Respuesta = num1 + num2;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        TextEnunciado.text = string.Empty + num1A + "+" + num2A;
    }
}
