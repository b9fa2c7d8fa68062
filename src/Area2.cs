/*
 * Poses a random area problem for a trapezoid, a parallelogram or a rhombus, writes its measures
 * into that figure's labels and stores the area in both static Respuesta fields. All three figures
 * are hidden first and only the drawn one is shown. The numbers are chosen so that each area is a
 * whole number.
 */
using UnityEngine;
using UnityEngine.UI;

public class Area2 : MonoBehaviour
{
    public Text TextBaseSup;
    public Text TextBaseInf;
    public Text TextAlt;
    public Text TextBaseInf2;
    public Text TextAlt2;
    public Text TextDiagon1;
    public Text TextDiagon2;

    public GameObject Trapecio;
    public GameObject Paralelogramo;
    public GameObject Rombo;

    GameObject[] Figuras;

    public void Start()
    {
        Figuras = new GameObject[] { Trapecio, Paralelogramo, Rombo };
        ControladorPaneles.Respuesta = 1;
        ContrPanelUno.Respuesta = 1;
        EstablecerProblema();
    }

    void EstablecerProblema()
    {
        Figuras[0].SetActive(false);
        Figuras[1].SetActive(false);
        Figuras[2].SetActive(false);

        int n = Random.Range(0,3);
        Figuras[n].SetActive(true);

        if (n == 0)
        {
            // base1 minus base2 is always even, so their sum halves exactly; e.g. base2=6,
            // base1=10, alt=12 gives 12*8=96.
            int base2 = Random.Range(5, 10);
            int base1 = base2 + 2 * Random.Range(1,5);
            int alt = Random.Range(10, 15);
            TextBaseSup.text = string.Empty + base1;
            TextBaseInf.text = string.Empty + base2;
            TextAlt.text = string.Empty + alt;

            ControladorPaneles.Respuesta = alt * ((base2 + base1) / 2);
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
        if (n == 1)
        {
            int b = Random.Range(5, 15);
            // h is 5 to 9 more than b.
            int h = Random.Range(b + 5, b + 10);
            TextBaseInf2.text = string.Empty + b;
            TextAlt2.text = string.Empty + h;

            ControladorPaneles.Respuesta = b * h;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
        if (n == 2)
        {
            // D1 is even (4 to 14), so D1*D2/2 leaves no remainder.
            int D1 = Random.Range(2, 8) * 2;
            int D2 = Random.Range(D1 + 5, D1 + 10);
            TextDiagon1.text = string.Empty + D1;
            TextDiagon2.text = string.Empty + D2;

            ControladorPaneles.Respuesta = (D1 * D2) / 2;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
    }
}
