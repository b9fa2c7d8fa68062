/*
 * Shows one of three shapes (trapezoid, parallelogram or rhombus) chosen by index into Figuras,
 * fills in its labels and stores the perimeter in both Respuesta fields. All three objects are
 * deactivated first, so only the drawn shape stays visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class Perimetro2 : MonoBehaviour {

    public Text TextBaseSup;
    public Text TextBaseInf;
    public Text TextLado;

    public Text TextBaseInf2;
    public Text TextLado2;

    public Text TextDiagon;

    public GameObject Trapecio;
    public GameObject Paralelogramo;
    public GameObject Rombo;

    private GameObject[] Figuras;

    public void Start() {
        Figuras = new[] { Trapecio, Paralelogramo, Rombo };

        ControladorPaneles.Respuesta = 1;
        ContrPanelUno.Respuesta = 1;

        EstablecerProblema();
    }

    private void EstablecerProblema()
    {
        Figuras[0].SetActive(false);
        Figuras[1].SetActive(false);
        Figuras[2].SetActive(false);

        int x = Random.Range(0, 3);
        Figuras[x].SetActive(true);
 
        if(x == 0)
        {
            int ladoinf = Random.Range(5, 10);
            // The two bases differ by an even amount from 2 to 8. The perimeter counts the side
            // twice, so bases 6 and 10 with side 12 give 40.
            int ladosup = ladoinf + 2 * Random.Range(1, 5);
            int lado = Random.Range(10, 15);

            TextBaseSup.text = string.Empty + ladosup;
            TextBaseInf.text = string.Empty + ladoinf;
            TextLado.text = string.Empty + lado;

            ControladorPaneles.Respuesta = 2 * lado + ladoinf + ladosup;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (x == 1)
        {
            int ladoinf = Random.Range(5, 15);
            // The side is 5 to 9 longer than the base; base 7 and side 14 give a perimeter of 42.
            int lado = Random.Range(ladoinf + 5, ladoinf + 10);

            TextBaseInf2.text = string.Empty + ladoinf;
            TextLado2.text = string.Empty + lado;

            ControladorPaneles.Respuesta = 2 * ladoinf + 2 * lado;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (x == 2)
        {
            int diagon = Random.Range(5, 12);
            TextDiagon.text = string.Empty + diagon;

            // The single value shown is counted as each of four equal sides.
            ControladorPaneles.Respuesta = 4 * diagon;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
    }
}
