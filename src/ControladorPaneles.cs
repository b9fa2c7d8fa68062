/*
 * Sets up a two-player round. It copies both names from Final into labels, zeroes both players'
 * counters and scores, then randomly picks which player's panel goes first. That panel's Start is
 * called right after it is activated, so a problem appears at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ControladorPaneles : MonoBehaviour
{   

    public GameObject Panel1;
    public GameObject Panel2;

    public Text Nombre1;
    public Text Nombre2;

    public static int Respuesta;
    
    // Start is called before the first frame update
    void Start()
    {
        Nombre1.text = ""+Final.Nombre1;
        Nombre2.text = ""+Final.Nombre2;
        Final.EjeResueltos1 = 0f;
        Final.EjeResueltos2 = 0f;
        Final.TotalEje1 = 0f;
        Final.TotalEje2 = 0f;
        Final.Puntaje1 = 0f;
        Final.Puntaje2 = 0f;
        EstablecerProblemas();
    }

    private void EstablecerProblemas()
    {
        // Integer Random.Range excludes its upper bound, so num is 1 or 2 with equal odds.
        int num = UnityEngine.Random.Range(1, 3);
        if (num == 1)
        {
            Panel1.SetActive(true);
            Panel2.SetActive(false);
            Panel1.GetComponent<Panel1>().Start();
        }
        else
        {
            Panel1.SetActive(false);
            Panel2.SetActive(true);
            Panel2.GetComponent<Panel2>().Start();
        }
    }
}
