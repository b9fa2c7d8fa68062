/*
 * When the scene starts, this shows the first player's name and zeroes that player's solved,
 * attempted and score totals.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class ContrPanelUno : MonoBehaviour
{
    public Text Nombre;
    public static int Respuesta;

    void Start()
    {
        Nombre.text = ""+Final.Nombre1;
        Final.EjeResueltos1 = 0f;
        Final.TotalEje1 = 0f;
        Final.Puntaje1 = 0f;
    }
}
