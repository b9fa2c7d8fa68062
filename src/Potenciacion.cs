/*
 * Asks for a power n^exp with n in 1..10 and exp in 0..4. Start sets both Respuesta fields to 1 so
 * the loop builds the power by repeated multiplication, which leaves 1 when exp is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Potenciacion : MonoBehaviour {

    public Text TextBase;
    public Text TextExp;

    public void Start() {
        ControladorPaneles.Respuesta = 1;
        ContrPanelUno.Respuesta = 1;

        EstablecerProblema();
    }

    private void EstablecerProblema() {
        int n = Random.Range(1, 11);                   
        int exp = Random.Range(0, 5);

        TextBase.text = string.Empty + n;
        TextExp.text = string.Empty + exp;

        if (n > 9)
        {
            // Only the two-digit base 10 shifts the exponent to the right.
            TextExp.alignment = TextAnchor.MiddleRight;
        }

        else TextExp.alignment = TextAnchor.MiddleCenter;
 
        for (int i = 0; i < exp; i++)
        {
            ControladorPaneles.Respuesta *= n;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }
    }

}
