/*
 * Poses an exact integer division and stores its quotient as the answer.
 */
using UnityEngine;
using UnityEngine.UI;

public class EntDiv : MonoBehaviour
{
    public Text TextEnunciado;

    public void Start()
    {
        EstablecerProblema();
    }

    void EstablecerProblema()
    {
        int n = Random.Range(-99, 100);
        while (n == 0)
            n = Random.Range(-99, 100);
        string n2 = string.Empty + n;
        // m is n times a factor from -10 to 10, so m/n is that factor; e.g. n=-7 and factor 3 show
        // "(-21)÷(-7)" with answer 3.
        int m = n * Random.Range(-10, 11);
        string m2 = string.Empty + m;
        ControladorPaneles.Respuesta = m / n;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        TextEnunciado.text = "(" + m2 + ")÷(" + n2 + ")";
    }
}
