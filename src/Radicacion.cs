/*
 * Shows a perfect-power radicand with its index and stores the integer root as the answer. With
 * index 3 and root 4, the radicand is 4³ = 64.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Radicacion : MonoBehaviour
{
    public Text TextIndice;
    public Text TextRadicando;

    // Start is called before the first frame update
    public void Start()
    {
        EstablecerProblema();
    }
    private void EstablecerProblema()
    {
        int indice = UnityEngine.Random.Range(2, 5);
        int radicando = 1;
        int raiz = UnityEngine.Random.Range(2, 5);
        for (int i = 0; i < indice; i++)
        {
            radicando *= raiz;
        }
        // Index 2 is left blank, the usual notation for a square root.
        if(indice==2)
        {
            TextIndice.text = "";
        }
        else
        {
            TextIndice.text = string.Empty + indice;
        }
        TextRadicando.text = string.Empty + radicando;
        ControladorPaneles.Respuesta = raiz;
        ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
    }
}
