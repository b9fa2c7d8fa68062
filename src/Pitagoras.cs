/*
 * Generates a right triangle with whole-number sides and hides one of the base, height or
 * hypotenuse, storing the hidden value in both Respuesta fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pitagoras : MonoBehaviour {

    public Text TextBase;
    public Text TextAltura;
    public Text TextHip;

    public void Start() {
        ControladorPaneles.Respuesta = 1;
        ContrPanelUno.Respuesta = 1;

        EstablecerProblema();
    }

    private void EstablecerProblema()
    {
        int a = Random.Range(5, 8);
        int b = Random.Range(a + 1, 20);

        // Euclid's formula with b > a gives a Pythagorean triple b²−a², 2ab, b²+a²; a=5 and b=6
        // yield 11, 60 and 61, and 121 + 3600 = 3721 = 61².
        int Base = b * b - a * a;
        int Altu = 2 * b * a;
        int Hip = b * b + a * a;

        // Draws 0, 1 or 2 to pick which side is replaced by a question mark.
        int x = Random.Range(0, 3);
        if(x == 0)
        {
            TextBase.text = "?";
            TextAltura.text = string.Empty + Altu;
            TextHip.text = string.Empty + Hip;

            ControladorPaneles.Respuesta = Base;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        else if (x == 1)
        {
            TextBase.text = string.Empty + Base;
            TextAltura.text = "?";
            TextHip.text = string.Empty + Hip;

            ControladorPaneles.Respuesta = Altu;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        else if (x == 2)
        {
            TextBase.text = string.Empty + Base;
            TextAltura.text = string.Empty + Altu;
            TextHip.text = "?";

            ControladorPaneles.Respuesta = Hip;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
    }
}
