/*
 * Asks for a logarithm: it picks a base from 2 to 4 and an exponent from 1 to 5, shows the base
 * and the power, and stores the exponent as the answer in both Respuesta fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class Logaritmacion : MonoBehaviour {

    public Text TextIndice;
    public Text TextLogaritmo;
 
    public void Start()
    {
        EstablecerProblema();
    }

    private void EstablecerProblema()
    {

        int b = Random.Range(2, 5);      //BASE DEL LOGARITMO
        int logaritmo = 1;          //ARGUMENTO DEL LOGARITMO 
        int respuesta = Random.Range(1, 6); 

        // Builds the argument by repeated multiplication; base 3 and exponent 4 give 81.
        for (int i = 0; i < respuesta; i++)
        {
            logaritmo *= b;
        }

        TextIndice.text = string.Empty + b;

        TextLogaritmo.text = string.Empty + logaritmo;

        ControladorPaneles.Respuesta = respuesta;       //LA RESPUESTA A LA OPERACIÓN
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;

    }
}
