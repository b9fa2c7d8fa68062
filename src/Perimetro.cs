/*
 * Shows either a quadrilateral or an equilateral triangle with side labels and stores its
 * perimeter in both Respuesta fields. The order of Figuras must match the draw in
 * EstablecerProblema, where index 0 is the quadrilateral and index 1 is the triangle; Start builds
 * that array, so it has to run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class Perimetro : MonoBehaviour {

    public Text TextLadoP;
    public Text TextLadoG;

    public Text TextLado1;
    public Text TextLado2;
    public Text TextLado3;

    public GameObject Cuadrilatero;
    public GameObject Triangulo;
 
    private GameObject[] Figuras;

    public void Start() {
        Figuras = new[] {Cuadrilatero, Triangulo};

        ControladorPaneles.Respuesta = 1;
        ContrPanelUno.Respuesta = 1;

        EstablecerProblema();
    }

    private void EstablecerProblema()
    {
        Cuadrilatero.SetActive(false);
        Triangulo.SetActive(false);

        int x = Random.Range(0, 2);
        Figuras[x].SetActive(true);
 
        if(x == 0)
        {
            int ladop = Random.Range(1, 11);
            // The longer side runs from twice the shorter up to just under three times it; sides 4
            // and 9 give a perimeter of 2·13 = 26.
            int ladog = Random.Range(2 * ladop, 3 * ladop);

            TextLadoP.text = string.Empty + ladop;
            TextLadoG.text = string.Empty + ladog;

            ControladorPaneles.Respuesta = 2 * (ladop + ladog);
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        else
        {
            int lado = Random.Range(5, 21);
            
            TextLado1.text = string.Empty + lado;
            TextLado2.text = string.Empty + lado;
            TextLado3.text = string.Empty + lado;

            ControladorPaneles.Respuesta = 3 * lado;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
    }
}
