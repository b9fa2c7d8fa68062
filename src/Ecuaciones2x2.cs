/*
 * Builds a 2x2 linear system with an integer solution, writes both equations, and asks for either
 * x or y, storing the asked value as the expected answer. x and y are drawn first and the
 * right-hand sides c and f are computed from them, so the solution always fits. A system without a
 * unique solution is redrawn by calling Start again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ecuaciones2x2 : MonoBehaviour
{
    public Text TextEcuacion1;
    public Text TextEcuacion2;
    public Text TextEnunciado;
    int x;
    int y;
    public void Start()
    {
        EstablecerProblema();
    }

    void EstablecerProblema()
    {
        x = Random.Range(-10, 11);
        y = Random.Range(-10, 11);
        int a = Random.Range(-20, 21);
        while (a == 0)
        {
            a = Random.Range(-20, 21);
        }
        int b = Random.Range(-20, 21);
        while (b == 0)
        {
            b = Random.Range(-20, 21);
        }
        // c makes (x, y) satisfy the first equation; e.g. x=2, y=-1, a=3, b=4 gives c=2.
        int c = (a * x) + (b * y);
        int d = Random.Range(-20, 21);
        while (d == 0)
        {
            d = Random.Range(-20, 21);
        }
        int e = Random.Range(-20, 21);
        while (e == 0)
        {
            e = Random.Range(-20, 21);
        }
        int f = (d * x) + (e * y);
        // A zero determinant means the two equations have no unique solution, so the problem is
        // drawn again; e.g. a=3, b=4, d=1, e=-2 gives -10 and the system is kept.
        if ((a * e) - (b * d) == 0)
        {
            Start();
            return;
        }

        // Only the asked unknown becomes the answer.
        int n = Random.Range(0, 2);
        if (n == 0)
        {
            TextEnunciado.text = "x=?";
            ControladorPaneles.Respuesta = x;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
        else
        {
            TextEnunciado.text = string.Empty + "y=?";
            ControladorPaneles.Respuesta = y;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        EscribirEcuaciones(TextEcuacion1, a, b, c);
        EscribirEcuaciones(TextEcuacion2, d, e, f);
    }
    /// <summary>
    /// Formats m x + n y = p, writing a coefficient of 1 or -1 as x or -x; e.g. (1, -2, 4) becomes
    /// "x -2y = 4".
    /// </summary>
    void EscribirEcuaciones(Text TextEcuacion, int m, int n, int p)
    {
        if (n > 0)
        {
            TextEcuacion.text = string.Empty + m + "x + " + n + "y = " + p;
            if (n == 1)
            {
                if (m == 1) TextEcuacion.text = "x + y = " + p;
                if (m == -1) TextEcuacion.text = "-x + y = " + p;
                if (m != 1 && m != -1) TextEcuacion.text = string.Empty + m + "x + y = " + p;
            }
            else
            {
                if (m == 1) TextEcuacion.text = "x + " + n + "y = " + p;
                if (m == -1) TextEcuacion.text = "-x + " + n + "y = " + p;
            }
        }
        else
        {
            TextEcuacion.text = string.Empty + m + "x " + n + "y = " + p;
            if (n == -1)
            {
                if (m == 1) TextEcuacion.text = "x - y = " + p;
                if (m == -1) TextEcuacion.text = "-x - y = " + p;
                if (m != 1 && m != -1) TextEcuacion.text = string.Empty + m + "x - y = " + p;
            }
            else
            {
                if (m == 1) TextEcuacion.text = "x " + n + "y = " + p;
                if (m == -1) TextEcuacion.text = "-x " + n + "y = " + p;
            }
        }
    }
}
