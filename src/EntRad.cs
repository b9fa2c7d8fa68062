using UnityEngine;
using UnityEngine.UI;

public class EntRad : MonoBehaviour
{
    public Text TextIndice;
    public Text TextRadicando;

    public void Start()
    {
        EstablecerProblema();
    }

    void EstablecerProblema()
    {

        // The radicand is built as b to the power n, so the root is always exactly b. With an even
        // index b is drawn from 0..5, so that b is the principal root.
        int n = Random.Range(2, 6);
        int m = 1;
        int b = Random.Range(n % 2 == 0 ? 0 : -5, 6);
        for (int i = 0; i < n; i++)
        {
            m = m * b;
        }
        // Index 2 is left blank, as a square root is normally written.
        if (n == 2)
            TextIndice.text = string.Empty;
        else
            TextIndice.text = string.Empty + n;
        TextRadicando.text = string.Empty + m;
        ControladorPaneles.Respuesta = b;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
    }
}
