/*
 * Main menu. It gathers player names, difficulty, mode, grade and ticked topics into static fields
 * and into Final, which the problem panels read after a scene load. Update copies the mode
 * dropdown into Scene every frame, and Empezar relies on that value. Empezar packs the ticked
 * toggles into a list of topic indices. It loads the one- or two-player scene only when the needed
 * names and at least one topic are present.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{
    /// <summary>
    /// Topic ids of ticked toggles, packed at the front; slots from DimProblemas onward hold -1.
    /// </summary>
    public static int[] Problemas;
    /// <summary>
    /// Number of valid entries in Problemas; the panels draw a random index below it.
    /// </summary>
    public static int DimProblemas;
    public static string[] Temas;
    /// <summary>
    /// 1 for single player, 2 for two players; written by Update.
    /// </summary>
    public static int Scene;
    public static int gradoInt;
    public InputField Nombre1;
    public InputField Nombre2;
    public Dropdown Dificultad;
    public Dropdown Modalidad;
    public Dropdown Grado;   
    public Toggle Potenciacion;
    public Toggle Radicacion;
    public Toggle Logaritmacion;
    public Toggle Perimetro;
    public Toggle Area;
    public Toggle Pitagoras;
    public Toggle Volumen;
    public Toggle Ecuaciones2x2;
    public Toggle Ecuaciones1x1;
    public Toggle FracSuma;
    public Toggle FracResta;
    public Toggle FracMulti;
    public Toggle FracDiv;
    public Toggle ProbEcuaciones1x1;
    public Toggle ProbEcuaciones2x2;
    public Toggle EntSuma;
    public Toggle EntResta;
    public Toggle EntMultip;
    public Toggle EntDivi;
    public Toggle EntSuma3;
    public Toggle EntResta3;
    public Toggle EntMultip3;
    public Toggle EntPot;
    public Toggle Area2;
    public Toggle Perimetro2;
    public Toggle Radian;
    public Toggle Tendencia;
    public Toggle MCD;
    public Toggle MCM;
    public Toggle FracPot;
    public Toggle FracRad;
    public Toggle Sucesiones;
    public Text TextTema;
    public GameObject Resumen;
    /// <summary>
    /// A toggle's position here is the topic id shared by Menu, Panel1 and Panel2.
    /// </summary>
    private Toggle[] Toggles;
    /// <summary>
    /// Instance copy of Problemas, refilled on each Empezar.
    /// </summary>
    public int[] aux;
    // Start is called before the first frame update
    public void Start()
    {
        Toggles = new Toggle[] {Potenciacion, Radicacion, Logaritmacion, Perimetro, Area, Pitagoras, Volumen, Ecuaciones2x2, Ecuaciones1x1, FracSuma, FracResta, FracMulti, FracDiv, ProbEcuaciones1x1, ProbEcuaciones2x2, EntSuma, EntResta, EntMultip, EntDivi, EntSuma3, EntResta3, EntMultip3, EntPot, Area2, Perimetro2, Radian, Tendencia, MCD, MCM, FracPot, FracRad, Sucesiones};

        // Indexed by the same topic id as Toggles, so TemaSeleccionado(k) shows the title for
        // toggle k.
        Temas = new string[] {"Potenciación de números naturales", "Radicación de números naturales", "Logaritmación de números naturales", "Perímetro",
        "Área",  "Teorema de Pitágoras",  "Volumen", "Ecuaciones 2x2", "Ecuación de primer grado", "Adición de Fraccionarios", "Sustracción de Fraccionarios", "Producto de Fraccionarios",
        "Cociente de Fraccionarios", "Problemas sobre ecuaciones de primer grado", "Problemas sobre ecuaciones 2x2", "Adición de enteros", "Sustracción de enteros", "Producto de enteros", "Cociente de enteros", "Adición de Enteros 2", "Sustracción de enteros 2", "Producto de enteros 2",
        "Potenciación de enteros", "Área 2", "Perímetro 2", "Conversión de grados a radianes y viceversa", "Media, moda, mediana y rango", "Máximo común divisor", "Mínimo común múlitplo", "Potenciación de racionales", "Radicación de racionales", "Sucesiones"};

        Problemas = new int[Toggles.Length];
        aux = new int[Toggles.Length];
    }

    public void Empezar()
    {
        // Every slot is reset to -1 first, so entries from an earlier call past the new count do
        // not linger.
        DimProblemas = 0;
        for (int i = 0; i < Problemas.Length; i++)
        {
            Problemas[i] = -1;
        }
        // With only toggles 2 and 5 on, Problemas becomes [2, 5, -1, ...] and DimProblemas becomes
        // 2.
        for (int i = 0; i < Problemas.Length; i++)
        {
            if (Toggles[i].GetComponent<Toggle>().isOn)
            {
                Problemas[DimProblemas] = i;
                DimProblemas++;     
            }
        }
        for (int i = 0; i < Problemas.Length; i++)
        {
            aux[i] = Problemas[i];
        }

        Final.Nombre1 = ""+Nombre1.text;
        Final.Nombre2 = ""+Nombre2.text;
        // The difficulty label is parsed as an integer, and each level removes 117. Level 3 gives
        // 1200 - 351 = 849, and the panels drain their bar at 1/849 per second.
        Final.Tiempo1 = System.Convert.ToInt32(Dificultad.GetComponentInChildren<Text>().text)*(-117) + 1200;
        Final.Tiempo2 = Final.Tiempo1;


        // Single player needs only the first name, and two players need both. With no topic
        // ticked, neither scene loads, though the names and time above are already stored.
        if (Nombre1.text != string.Empty && Scene == 1 && DimProblemas != 0)
        {
            SceneManager.LoadScene("Uno");
        }
        else if (Nombre1.text != string.Empty && Nombre2.text != string.Empty && Scene == 2 && DimProblemas != 0)
        {
            SceneManager.LoadScene("UnoMasUno");
        }
    }

    public void RealidadAumentada()
    {
        // The grade label is parsed to an int for the AR scene, which is reachable only in
        // single-player mode.
        gradoInt = System.Convert.ToInt32(Grado.GetComponentInChildren<Text>().text);
        Final.Nombre1 = ""+Nombre1.text;
        // Same time formula as Empezar, written in a different order.
        Final.Tiempo1 = 1200-117*System.Convert.ToInt32(Dificultad.GetComponentInChildren<Text>().text);
        if (Nombre1.text != string.Empty && Scene == 1)
        {
            SceneManager.LoadScene("ARPitagoras");
        }
    }

    private void Update() {
        // Dropdown value 0 means two players and shows the second name field; any other value
        // means one player and hides it.
        if (Modalidad.value == 0) {
            Scene = 2;
            Nombre2.gameObject.SetActive(true);
        }
        else {
            Nombre2.gameObject.SetActive(false);
            Scene = 1;
        }
    }    

    public void VerInforme()
    {
        // Typing the literal word in the first-name field opens the report scene instead of a
        // game.
        if (Nombre1.text == "informe")
        {
            SceneManager.LoadScene("Informe");
        }
    }

    public void Salir()
    {
        Application.Quit();
    }

    public void TemaSeleccionado(int k)
    {
        // The title appears only when the toggle is on; unticking leaves the summary as it was.
        if (Toggles[k].GetComponent<Toggle>().isOn)
        {
            Resumen.gameObject.SetActive(false);
            TextTema.text = ""+Temas[k];
            Resumen.gameObject.SetActive(true);
        }
    }
}
