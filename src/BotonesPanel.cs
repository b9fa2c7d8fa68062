/*
 * Builds a typed integer answer in a shared Text: keypad buttons append digits, clear it, or flip
 * its sign.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class BotonesPanel : MonoBehaviour
{
    public Text TextResp;

   public void Escribir(int num)
   {
        TextResp.text = ""+TextResp.text+num;
   }

    public void Borrar()
    {
        TextResp.text = string.Empty;
    }

    public void Neg()
    {
        if (TextResp.text == string.Empty)
        {
            TextResp.text = "-";
        }
        else if (TextResp.text == "-")
        {
            TextResp.text = string.Empty;
        }
        else
        {
            // Only reached when the text is neither empty nor a lone minus, so "-12" parses to -12
            // and becomes "12".
            int aux = -1* System.Convert.ToInt32(TextResp.text);
            TextResp.text = ""+aux;
        }
    }
}
