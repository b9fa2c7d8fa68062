/*
 * Poses a subtraction of two integers from -99 to 99 and stores the difference as the expected
 * answer.
 */
using UnityEngine;
using UnityEngine.UI;

public class EntRest : MonoBehaviour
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
        // A negative subtrahend is parenthesized, so the text reads 5-(-3) rather than 5--3.
        if (num2 < 0)
            num2A = "(" + num2 + ")";
        ControladorPaneles.Respuesta = num1 - num2;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        TextEnunciado.text = string.Empty + num1A + "-" + num2A;
    }
}
