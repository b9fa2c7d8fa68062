/*
 * Poses a random area problem for either a quadrilateral (answer: side times side) or a triangle
 * (answer: base times height over two). It shows the measures in the labels and stores the area in
 * both static Respuesta fields, which PanelUno compares with the student's input. PanelUno calls
 * Start each time this problem type is picked, so every call draws a new figure and new numbers.
 */
using UnityEngine;
using UnityEngine.UI;

public class Area : MonoBehaviour
{
    public Text TextLadoP;
    public Text TextLadoG;
    public Text TextBase;
    public Text TextAltura;

    public GameObject Cuadrilatero;
    public GameObject Triangulo;

    GameObject[] Figuras;

    public void Start()
    {
        Figuras = new GameObject[] { Cuadrilatero, Triangulo };
        ControladorPaneles.Respuesta = 1;
        ContrPanelUno.Respuesta = 1;
        EstablecerProblema();
    }

    void EstablecerProblema()
    {

        Cuadrilatero.SetActive(false);
        Triangulo.SetActive(false);

        // Range excludes its upper bound, so n is 0 or 1.
        int n = Random.Range(0, 2);
        Figuras[n].SetActive(true);

        if (n == 0)
        {
            int ladop = Random.Range(1, 11);
            int ladog = Random.Range(2 * ladop, 3 * ladop);
            TextLadoG.text = string.Empty + ladog;
            TextLadoP.text = string.Empty + ladop;

            ControladorPaneles.Respuesta = ladop * ladog;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
        else
        {
            // b is even (2 to 10), so b*h/2 is an exact integer; e.g. b=4, h=9 gives 18.
            int b = Random.Range(1, 6)*2;
            int h = Random.Range(2*b, 3*b);
            TextBase.text = string.Empty + b;
            TextAltura.text = string.Empty + h;

            ControladorPaneles.Respuesta = (b * h) / 2;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
    }
}
