/*
 * Builds a linear equation in x with an integer solution, shows it in TextEcuacion and stores x as
 * the expected answer. The solution x is drawn first and the constants are derived from it, either
 * as mx+n=p or with x on both sides as mx+n = px+r. Draws that would give no unique solution or a
 * zero constant are redone by calling Start again, which recurses until a valid set comes up.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ecuacion1x1 : MonoBehaviour
{
    public Text TextEcuacion;
    int x;
    int y;

    public void Start()
    {
        EstablecerProblema();
    }

    void EstablecerProblema()
    {
        x = Random.Range(-10, 11);

        int m = Random.Range(-20, 21);
        // Coefficients and constants come from -20 to 20, excluding zero.
        while (m == 0)
            m = Random.Range(-20, 21); 

        int n = Random.Range(-20, 21);
        while (n == 0)
            n = Random.Range(-20, 21); 

        int p = Random.Range(-20, 21);
        while (p == 0)
            p = Random.Range(-20, 21);

        // If m equals p, the two-sided form would cancel x, so the whole problem is drawn again.
        if (m == p)
        {
            Start();
            return;
        }

        int a = Random.Range(0, 2);
        if (a == 0)
        {
            p = m * x + n;
            EscribirEcuaciones(TextEcuacion, m, n, p);
        }
        else
        {
            // r makes both sides equal at the chosen x; e.g. m=3, n=2, p=1, x=4 gives r=10 and the
            // text "3x+2 = x+10".
            int r = m * x + n - (p * x);
            // A zero r is redrawn, so the right side always carries a constant.
            if (r == 0)
            {
                Start();
                return;
            }

            TextEcuacion.text = string.Empty+EscribirEcuaciones2(m, n) + " = " + EscribirEcuaciones2(p, r);
        }

        ControladorPaneles.Respuesta = x;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;

    }

    /// <summary>
    /// Writes mx+n=p, printing a coefficient of 1 or -1 as x or -x; a positive n gets an explicit
    /// plus, and a negative n shows its own minus after a space.
    /// </summary>
    void EscribirEcuaciones(Text TextEcuacion, int m, int n, int p)
    {
        if (n > 0)
        {
            TextEcuacion.text = string.Empty + m + "x+" + n + "=" + p;
            if (n == 1)
            {
                if (m == 1) TextEcuacion.text = "x+1=" + p;
                if (m == -1) TextEcuacion.text = "-x+1= " + p;
                if (m != 1 && m != -1) TextEcuacion.text = string.Empty + m + "x+1=" + p;
            }
            else
            {
                if (m == 1) TextEcuacion.text = "x+" + n + "=" + p;
                if (m == -1) TextEcuacion.text = "-x+" + n + "=" + p;
            }
        }
        else
        {
            TextEcuacion.text = string.Empty + m + "x " + n + "=" + p;
            if (n == -1)
            {
                if (m == 1) TextEcuacion.text = "x-1=" + p;
                if (m == -1) TextEcuacion.text = "-x-1=" + p;
                if (m != 1 && m != -1) TextEcuacion.text = string.Empty + m + "x-1=" + p;
            }
            else
            {
                if (m == 1) TextEcuacion.text = "x " + n + "=" + p;
                if (m == -1) TextEcuacion.text = "-x " + n + "=" + p;
            }
        }
    }
    /// <summary>
    /// Uses the same formatting as EscribirEcuaciones for a single side and returns it as a string,
    /// so two sides can be joined with " = ".
    /// </summary>
    public string EscribirEcuaciones2(int m, int n)
    {
        string p;
        if (n > 0)
        {
            p = string.Empty + m + "x+" + n;
            if (n == 1)
            {
                if (m == 1) p = "x+1";
                if (m == -1) p = "-x+1";
                if (m != 1 && m != -1) p = string.Empty + m + "x+1";
            }
            else
            {
                if (m == 1) p = "x+" + n;
                if (m == -1) p = "-x+" + n;
            }
        }
        else
        {
            p = string.Empty + m + "x " + n;
            if (n == -1)
            {
                if (m == 1) p = "x-1";
                if (m == -1) p = "-x-1";
                if (m != 1 && m != -1) p = string.Empty + m + "x-1";
            }
            else
            {
                if (m == 1) p = "x " + n;
                if (m == -1) p = "-x " + n;
            }
        }
        return p;
    }
}
