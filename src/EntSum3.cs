using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sum of three integers, each between -99 and 99, so the result is between -297 and 297.
/// </summary>
public class EntSum3 : MonoBehaviour
{
    public Text TextEnunciado;

    public void Start()
    {
        EstablecerProblema();
    }

    void EstablecerProblema()
    {
        int num1A = Random.Range(-99, 100);
        string num1 = string.Empty + num1A;
        int num2A = Random.Range(-99, 100);
        string num2 = string.Empty + num2A;
        int num3A = Random.Range(-99, 100);
        string num3 = string.Empty + num3A;

        if (num2A < 0)
            num2 = "(" + num2A + ")";
        if (num3A < 0)
            num3 = "(" + num3A + ")";
        ControladorPaneles.Respuesta = num1A + num2A + num3A;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        TextEnunciado.text = string.Empty + num1 + "+" + num2 + "+" + num3;
    }
}
