/*
 * Poses the product of three integers, two from -99 to 99 and one from -10 to 10, and stores it as
 * the expected answer.
 */
using UnityEngine;
using UnityEngine.UI;

public class EntMultip3 : MonoBehaviour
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

        int num3 = Random.Range(-10, 11);
        string num3A = string.Empty + num3;

        // The product's magnitude is at most 98010, well inside int range.
        ControladorPaneles.Respuesta = num1 * num2*num3;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        TextEnunciado.text = "(" + num1A + ")(" + num2A + ")(" + num3A + ")";
    }
}
