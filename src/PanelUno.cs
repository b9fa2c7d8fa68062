using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/*
 * Script del panel de operación y validación de respuestas 
 */
public class PanelUno : MonoBehaviour
{
    public Image BarraVida; //barra regresiva del panel para validar respuestas 
    //problemas existentes
    public GameObject GOPotenciacion;
    public GameObject GORadicacion;
    public GameObject GOLogaritmacion;
    public GameObject GOPerimetro;
    public GameObject GOArea;
    public GameObject GOPitagoras;
    public GameObject GOVolumen;
    public GameObject GOEcuaciones2x2;
    public GameObject GOEcuaciones1x1;
    public GameObject GOFracSuma;
    public GameObject GOFracResta;
    public GameObject GOFracMulti;
    public GameObject GOFracDiv;
    public GameObject GoProbEcuaciones1x1;
    public GameObject GoProbEcuaciones2x2;
    public GameObject GOEntSuma;
    public GameObject GOEntResta;
    public GameObject GOEntMulti;
    public GameObject GOEntDiv;
    public GameObject GOEntSuma3;
    public GameObject GOEntResta3;
    public GameObject GOEntMulti3;
    public GameObject GOEntPot;
    public GameObject GOArea2;
    public GameObject GOPerimetro2;
    public GameObject GORadianes;
    public GameObject GOTendencia;
    public GameObject GOMCD;
    public GameObject GOMCM;
    public GameObject GOFracPot;
    public GameObject GOFracRad;
    public GameObject GOSucesiones;

    GameObject[] TipoProblema;
    
    public Text TextResp; //Respuesta del panel y componente de entrada del estudiante 
    public Text Puntaje;  //Puntaje del estudiante 
    public Text Nombre1;  //Nombre del estudiante 
    public Text TextAciertos; //Contedor de aciertos del estudiante 
    public Image ImgCorrecto; //Imagen del panel para decir si el estudiante acertó o no
    public Sprite Bien; //Imagen cuando el estudiante está bien 
    public Sprite Mal; //Imagen cuando el estudiante tiene error

    private float Velocidad;

    public void Start ()
    {
        // Velocidad is the number of seconds a full bar takes to empty.
        Velocidad = Final.Tiempo1;  

        // The order here must match the index checks in Activar and the indices stored in
        // Menu.Problemas; reordering shows one problem while starting another's generator.
        TipoProblema = new GameObject[] { GOPotenciacion, GORadicacion, GOLogaritmacion, GOPerimetro, GOArea, GOPitagoras,
                                          GOVolumen,GOEcuaciones2x2, GOEcuaciones1x1, GOFracSuma, GOFracResta, GOFracMulti,
                                          GOFracDiv, GoProbEcuaciones1x1, GoProbEcuaciones2x2, GOEntSuma, GOEntResta, GOEntMulti,
                                          GOEntDiv, GOEntSuma3, GOEntResta3, GOEntMulti3, GOEntPot, GOArea2, GOPerimetro2,
                                          GORadianes, GOTendencia, GOMCD, GOMCM, GOFracPot, GOFracRad, GOSucesiones
                                        }; // Arreglo de los tipos de problemas existentes 

        TextResp.text = string.Empty; 

        SeleccionarTipo(); //Mostarr cada tipo de acuerdo la selección realizada 
    }

    private void SeleccionarTipo()
    {
        // Menu.Problemas holds the indices chosen in the menu and only its first Menu.DimProblemas
        // entries are drawn from; each value must be a valid index into TipoProblema (0 to 31).
        int k = Menu.Problemas[Random.Range(0, Menu.DimProblemas)]; //Elige un número de los ya elegidos 
        // Every problem object is hidden first so that only the one turned on by Activar stays
        // visible.
        foreach (GameObject K in TipoProblema)
        {
            K.SetActive(false);
        }
        Activar(k); //Activa los tipos de problemas 
    }

    public void CorroborarEleccion() //Verificar la respuesta del estudiante y generar un mensaje en pantalla
    {
        // An empty entry is ignored.
        if (TextResp.text != string.Empty)
        {
            // Text that is not a whole number, such as a lone "-" or a value out of int range,
            // counts as a miss.
            int respuesta;
            bool esNumero = int.TryParse(TextResp.text, out respuesta);
            // Checks against ContrPanelUno.Respuesta, which every problem generator sets to the
            // same value as ControladorPaneles.Respuesta.
            if (esNumero && ContrPanelUno.Respuesta == respuesta)
            {
                ImgCorrecto.GetComponent<Image>().sprite = Bien; //si acierta 
                Final.EjeResueltos1++;  //Conteo ejercicios resueltos 
                Final.TotalEje1++;  //Conteo total de la sección  Ejercicios 1
                Final.Puntaje1 += 10; //Actualiza el puntaje
                Puntaje.text = string.Empty + Final.Puntaje1; //Muestra el puntaje en l apantalla 
                TextAciertos.text = string.Empty + Final.EjeResueltos1; //Muestra el puntaje en la casilla de aciertos
                // A hit adds 3% of the bar; fillAmount stays clamped to 0..1, so a full bar gains
                // nothing.
                BarraVida.fillAmount += 0.03f; //Incremento en la barra de mensaje 
                // Calling Start again rebuilds the array, clears the entry and draws a new
                // problem; the score and bar are left as they are.
                GetComponent<PanelUno>().Start();
            }
            else
            {
                ImgCorrecto.GetComponent<Image>().sprite = Mal; //si falla 
                Final.TotalEje1++;  //Conteo total de la sección  Ejercicios 1  
                Final.Puntaje1 += -5f;  //Actualiza el puntaje
                Puntaje.text = string.Empty + Final.Puntaje1; //Muestra el puntaje en pantalla 
                // A miss costs 15% of the bar, five times what a hit restores.
                BarraVida.fillAmount -= 0.15f;  //decremento en la barra de mensaje 
                GetComponent<PanelUno>().Start(); 
            }
        }
    }
    void Update ()
    {
        // The bar loses 1/Velocidad per second, so a full bar runs out after Velocidad seconds;
        // for example with Velocidad 60 it drops about 0.0167 each second.
        BarraVida.fillAmount -= (1f / Velocidad) * Time.deltaTime; //Barra con mensaje temporal progresivo 
        // The exact comparison to 0 relies on fillAmount being clamped at 0 once the subtraction
        // goes below it.
        if (BarraVida.fillAmount == 0)
        {
            SceneManager.LoadScene("FinalUno"); //Se le acabó el tiempo de resolver problemas 
        }

    }
    /// <summary>
    /// Turns on problem k and calls its Start directly so that a new problem and answer are made
    /// each time, even when the object was already active.
    /// </summary>
    void Activar(int k)
    {
        TipoProblema[k].SetActive(true);

        if (k == 0)
            TipoProblema[k].GetComponent<Potenciacion>().Start();
        if (k == 1)
            TipoProblema[k].GetComponent<Radicacion>().Start();
        if (k == 2)
            TipoProblema[k].GetComponent<Logaritmacion>().Start();
        if (k == 3)
            TipoProblema[k].GetComponent<Perimetro>().Start();
        if (k == 4)
            TipoProblema[k].GetComponent<Area>().Start();
        if (k == 5)
            TipoProblema[k].GetComponent<Pitagoras>().Start();
        if (k == 6)
            TipoProblema[k].GetComponent<Volumen>().Start();
        if (k == 7)
            TipoProblema[k].GetComponent<Ecuaciones2x2>().Start();
        if (k == 8)
            TipoProblema[k].GetComponent<Ecuacion1x1>().Start();
        if (k == 9)
            TipoProblema[k].GetComponent<FracSuma>().Start();
        if (k == 10)
            TipoProblema[k].GetComponent<FracResta>().Start();
        if (k == 11)
            TipoProblema[k].GetComponent<FracMulti>().Start();
        if (k == 12)
            TipoProblema[k].GetComponent<FracDiv>().Start();
        if (k == 13)
            TipoProblema[k].GetComponent<ProbEcuacion1x1>().Start();
        if (k == 14)
            TipoProblema[k].GetComponent<ProEcuaciones2x2>().Start();
        if (k == 15)
            TipoProblema[k].GetComponent<EntSum>().Start();
        if (k == 16)
            TipoProblema[k].GetComponent<EntRest>().Start();
        if (k == 17)
            TipoProblema[k].GetComponent<EntMultip>().Start();
        if (k == 18)
            TipoProblema[k].GetComponent<EntDiv>().Start();
        if (k == 19)
            TipoProblema[k].GetComponent<EntSum3>().Start();
        if (k == 20)
            TipoProblema[k].GetComponent<EntRest3>().Start();
        if (k == 21)
            TipoProblema[k].GetComponent<EntMultip3>().Start();
        if (k == 22)
            TipoProblema[k].GetComponent<EntPoten>().Start();
        if (k == 23)
            TipoProblema[k].GetComponent<Area2>().Start();
        if (k == 24)
            TipoProblema[k].GetComponent<Perimetro2>().Start();
        if (k == 25)
            TipoProblema[k].GetComponent<Radianes>().Start();
        if (k == 26)
            TipoProblema[k].GetComponent<TendenciaCentral>().Start();
        if (k == 27)
            TipoProblema[k].GetComponent<MaximoComunDivisor>().Start();
        if (k == 28)
            TipoProblema[k].GetComponent<MinimoComunMultiplo>().Start();
        if (k == 29)
            TipoProblema[k].GetComponent<FracPot>().Start();
        if (k == 30)
            TipoProblema[k].GetComponent<FracRad>().Start();
        if (k == 31)
            TipoProblema[k].GetComponent<Sucesiones>().Start();
    }
}
