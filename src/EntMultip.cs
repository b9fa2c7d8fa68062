/*
 * Poses the product of two random integers from -99 to 99, each in parentheses, and stores the
 * product as the expected answer; its size is at most 9801.
 */
using UnityEngine;
using UnityEngine.UI;

public class EntMultip : MonoBehaviour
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

        ControladorPaneles.Respuesta = num1 * num2;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        TextEnunciado.text = "(" + num1A + ")(" + num2A + ")";
    }
}
