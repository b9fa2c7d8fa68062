/*
 * Builds ten integers around a random centre so that the requested mean, median, mode or range
 * comes out as a whole number, and stores that value as the answer. It then shuffles the values
 * and writes them into the ten Text fields. Start must build Textnumeros first, since
 * EstablecerProblema indexes it in the same order as num.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class TendenciaCentral : MonoBehaviour
{
    public Text TextEnunciado;
    public Text num1;
    public Text num2;
    public Text num3;
    public Text num4;
    public Text num5;
    public Text num6;
    public Text num7;
    public Text num8;
    public Text num9;
    public Text num10;
    private Text[] Textnumeros;

    /// <summary>
    /// Holds the most recent data set, and each case replaces it with a new ten-element array.
    /// </summary>
    public int[] num;
    // Start is called before the first frame update
    public void Start()
    {
        Textnumeros = new Text[] {num1, num2, num3, num4, num5, num6, num7, num8,
        num9, num10};
        ControladorPaneles.Respuesta = 1;
        ContrPanelUno.Respuesta = 1;
        EstablecerProblema();
    }

    private void EstablecerProblema()
    {
        int A = UnityEngine.Random.Range(1, 6);
        int B = UnityEngine.Random.Range(1, 6);
        int C = UnityEngine.Random.Range(1, 6);
        int centro = UnityEngine.Random.Range(10, 31);
        int cambio = UnityEngine.Random.Range(0, 4);

        if (cambio == 0)
        {
            // The offsets cancel: (3+C) + (-1-C) + (-2) = 0, and each ±A, ±B, ±C pair cancels too.
            // The sum is therefore 10·centro, and the integer division below gives exactly centro.
            num = new int[] { centro + 3 + C, centro - 1 - C, centro - 2,
          centro + A, centro - A, centro + B, centro - B, centro + C,
          centro - C, centro };
            TextEnunciado.text = "Determinar la media del siguiente conjunto de datos" ;
            ControladorPaneles.Respuesta = (num[0] + num[1] + num[2] + num[3] + num[4]+ num[5] +
            num[6] + num[7] + num[8] + num[9]) / 10;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (cambio == 1)
        {
            // The set is symmetric about centro, so once sorted the fifth and sixth values mirror
            // each other and their average is centro.
            num = new int[] { centro + 3 + C, centro - 3 - C, centro + A,
          centro - A, centro + B, centro - B, centro + C, centro - C,
          centro + 2*A, centro - 2*A};
            TextEnunciado.text = "Determinar la mediana del siguiente conjunto de datos"; 
            // Swapping whenever num[i] exceeds num[j], over every j, leaves the array in
            // descending order.
            for(int i=0; i<num.Length;i++)
            {
              for(int j=0; j<num.Length; j++)
              {
                  if(num[i]>num[j])
                  {
                      int aux= num[j];
                      num[j]=num[i];
                      num[i]=aux;
                      j--;
                  }
              }  
            }
            ControladorPaneles.Respuesta=(num[4]+ num[5])/2;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (cambio == 2)
        {
            // centro appears four times, and since A, B and C are at least 1 no other value equals
            // it. Even when C equals A or 2C equals B, another value reaches only three copies.
            num = new int[] { centro, centro, centro, centro, centro - A,
          centro + B, centro - C, centro - A, centro + B, centro +2*C};
            TextEnunciado.text =  "Determinar la moda del siguiente conjunto de datos";
            ControladorPaneles.Respuesta = centro;
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;
        }

        if (cambio == 3)
        {
            num = new int[] { centro + 3 + C, centro - 3 - C, centro + A,
          centro - A, centro + B, centro - B, centro + C, centro - C,
          centro + 2*A, centro - 2*A};
            TextEnunciado.text = "Determinar el rango del siguiente conjunto de datos";
            for(int i=0; i<num.Length;i++)
            {
              for(int j=0; j<num.Length; j++)
              {
                  if(num[i]>num[j])
                  {
                      int aux= num[j];
                      num[j]=num[i];
                      num[i]=aux;
                      j--;
                  }
              }  
            }
            // After the descending sort this is the largest value minus the smallest. With A = 4
            // and C = 2 the extremes are centro ± 8, giving 16.
            ControladorPaneles.Respuesta = num[0] - num[9];
            ContrPanelUno.Respuesta = ControladorPaneles.Respuesta;

        }

        // Ten random pair swaps hide the order in which the values were built.
        for (int i=0; i<num.Length; i++)
        {
            int rando = UnityEngine.Random.Range(0, num.Length);
            int auxi = num[rando];
            int rando2 = UnityEngine.Random.Range(0, num.Length);
            num[rando] = num[rando2];
            num[rando2] = auxi;
        }

        for (int i=0; i< num.Length; i++)
        {
            Textnumeros[i].text = string.Empty + num[i];
        }
    }
}
