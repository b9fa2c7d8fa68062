using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the first four terms of an arithmetic or geometric sequence of whole numbers and asks for
/// the next one.
/// </summary>
public class Sucesiones : MonoBehaviour
{
    public Text TextEnunciado;

    public void Start()
    {
        EstablecerProblema();
    }

    void EstablecerProblema()
    {
        // Arithmetic (0) adds the difference d; geometric (1) multiplies by the ratio d.
        int tipo = Random.Range(0, 2);
        int termino = Random.Range(-20, 21);
        int d = Random.Range(-9, 10);
        while (d == 0)
            d = Random.Range(-9, 10);
        if (tipo == 1)
        {
            // Small first term and ratio keep the answer within 5·4^4 = 1280.
            termino = Random.Range(1, 6);
            d = Random.Range(2, 5);
        }

        string terminos = string.Empty;
        for (int i = 0; i < 4; i++)
        {
            terminos += termino + ", ";
            if (tipo == 0)
                termino += d;
            else
                termino *= d;
        }

        TextEnunciado.text = "Hallar el siguiente término de la sucesión:" + "\n\n" + terminos + "...";
        ControladorPaneles.Respuesta = termino;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
    }
}
