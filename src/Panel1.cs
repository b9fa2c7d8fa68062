/*
 * Drives player one's turn in a two-player round. A life bar drains over time while a random
 * problem from the menu's ticked topics is shown. The typed answer is compared with
 * ControladorPaneles.Respuesta. A right answer adds score and life, hides this panel and starts
 * Panel2 for the other player. A wrong answer costs score and life and restarts this panel with a
 * new problem. Other components call Start directly, so each call re-reads the time, rebuilds the
 * problem list and draws again; an empty bar names player two the winner and loads the final
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Panel1 : MonoBehaviour
{
    /// <summary>
    /// This player's life bar: fillAmount, clamped to 0..1, serves as both timer and health.
    /// </summary>
    public Image BarraVida;
    /// <summary>
    /// The other player's panel, which receives the turn after a correct answer.
    /// </summary>
    public GameObject Panel2;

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

    /// <summary>
    /// Problem objects indexed by topic id.
    /// </summary>
    GameObject[] TipoProblema;

    public Text TextResp;

    public Text Puntaje;
    public Text TextAciertos;
    public Image ImgCorrecto;

    public Sprite Bien;
    public Sprite Mal;

    /// <summary>
    /// Seconds a full bar takes to drain, copied from Final.Tiempo1 on every Start.
    /// </summary>
    private float Velocidad;

    public void Start()
    {
        Velocidad = Final.Tiempo1;

        // Order must match Menu.Toggles and the indices in Activar, since Menu.Problemas stores
        // those positions.
        TipoProblema = new GameObject[] {GOPotenciacion, GORadicacion, GOLogaritmacion, GOPerimetro, GOArea, GOPitagoras, GOVolumen, GOEcuaciones2x2, GOEcuaciones1x1, 
        GOFracSuma, GOFracResta, GOFracMulti, GOFracDiv, GoProbEcuaciones1x1, GoProbEcuaciones2x2, GOEntSuma, GOEntResta, GOEntMulti, GOEntDiv,
        GOEntSuma3, GOEntResta3, GOEntMulti3, GOEntPot, GOArea2, GOPerimetro2, GORadianes, GOTendencia, GOMCD, GOMCM, GOFracPot, GOFracRad, GOSucesiones};  
        
        TextResp.text = string.Empty;
        SeleccionarTipo();
    }

    private void SeleccionarTipo()
    {
        // Integer Random.Range never returns its upper bound, so only the packed entries are
        // drawn; with DimProblemas 2, the index is 0 or 1. Menu loads this scene only when
        // DimProblemas is not 0.
        int aux = Menu.Problemas[UnityEngine.Random.Range(0, Menu.DimProblemas)];

        // All problem objects are hidden first, so exactly one is visible after Activar.
        foreach (var item in TipoProblema)
        {
            item.SetActive(false);
        }
        Activar(aux);
    }

    public void CorroborarEleccion()
    {
        // Empty input is ignored; text that is not an integer counts as a wrong answer.
        if (TextResp.text != string.Empty)
        {
            int texto;
            bool esNumero = int.TryParse(TextResp.text, out texto);
            // Respuesta is static and shared with Panel2, so it holds the value for whichever
            // problem was last set up.
            if (esNumero && ControladorPaneles.Respuesta == texto)
            {
                ImgCorrecto.GetComponent<Image>().sprite = Bien;
                Final.EjeResueltos1++;
                Final.TotalEje1++;
                Final.Puntaje1 = Final.Puntaje1 + 10f;
                Puntaje.text = ""+Final.Puntaje1;
                TextAciertos.text = ""+Final.EjeResueltos1;
                // A correct answer refills 0.03 of the bar; fillAmount clamps at 1.
                BarraVida.fillAmount = BarraVida.GetComponent<Image>().fillAmount+.03f;
                // Deactivating this panel stops its Update, so this bar stops draining while the
                // other player answers.
                gameObject.SetActive(false);
                Panel2.SetActive(true);
                // Panel2 is started by hand so it draws a fresh problem each time it gets the
                // turn.
                Panel2.GetComponent<Panel2>().Start();
            }
            else
            {
                ImgCorrecto.GetComponent<Image>().sprite = Mal;
                Final.TotalEje1++;
                Final.Puntaje1 = Final.Puntaje1 - 5f;
                Puntaje.text = ""+Final.Puntaje1;
                // A wrong answer costs 0.15 of the bar, five times the gain from a correct one.
                BarraVida.fillAmount = BarraVida.GetComponent<Image>().fillAmount-0.15f;
                // Restarts this same panel: the input clears and a new problem is drawn, which may
                // repeat the topic.
                GetComponent<Panel1>().Start();
            }
        }
    }

    private void Update()
    {
        // Drains 1/Velocidad of the bar per second, so a full bar empties in Velocidad seconds;
        // with 849, that is about 14 minutes.
        BarraVida.fillAmount = BarraVida.GetComponent<Image>().fillAmount - (1f/(Velocidad)*Time.deltaTime);
        // The exact comparison with 0 holds because fillAmount clamps to 0 once the drain passes
        // it.
        if (BarraVida.fillAmount == 0)
        {
            // Running out of bar on player one's panel makes player two the winner.
            Final.Ganador = 2;
            SceneManager.LoadScene("Final");
        }
    }


    private void Activar(int k)
    {
        // The object is activated before its component's Start is called. Unity runs Start only
        // once per component, so this manual call regenerates the problem on every draw.
        TipoProblema[k].SetActive(true);
        // Each branch fetches the component type tied to topic id k and restarts it; the ids must
        // match the order of TipoProblema and Menu.Toggles.
        if (k == 0) {TipoProblema[k].GetComponent<Potenciacion>().Start();}
        if (k == 1) {TipoProblema[k].GetComponent<Radicacion>().Start();}
        if (k == 2) {TipoProblema[k].GetComponent<Logaritmacion>().Start();}
        if (k == 3) {TipoProblema[k].GetComponent<Perimetro>().Start();}
        if (k == 4) {TipoProblema[k].GetComponent<Area>().Start();}
        if (k == 5) {TipoProblema[k].GetComponent<Pitagoras>().Start();}
        if (k == 6) {TipoProblema[k].GetComponent<Volumen>().Start();}
        if (k == 7) {TipoProblema[k].GetComponent<Ecuaciones2x2>().Start();}
        if (k == 8) {TipoProblema[k].GetComponent<Ecuacion1x1>().Start();}        
        if (k == 9) {TipoProblema[k].GetComponent<FracSuma>().Start();}
        if (k == 10) {TipoProblema[k].GetComponent<FracResta>().Start();}
        if (k == 11) {TipoProblema[k].GetComponent<FracMulti>().Start();}
        if (k == 12) {TipoProblema[k].GetComponent<FracDiv>().Start();}
        if (k == 13) {TipoProblema[k].GetComponent<ProbEcuacion1x1>().Start();}
        if (k == 14) {TipoProblema[k].GetComponent<ProEcuaciones2x2>().Start();}
        if (k == 15) {TipoProblema[k].GetComponent<EntSum>().Start();}
        if (k == 16) {TipoProblema[k].GetComponent<EntRest>().Start();}
        if (k == 17) {TipoProblema[k].GetComponent<EntMultip>().Start();}
        if (k == 18) {TipoProblema[k].GetComponent<EntDiv>().Start();}
        if (k == 19) {TipoProblema[k].GetComponent<EntSum3>().Start();}
        if (k == 20) {TipoProblema[k].GetComponent<EntRest3>().Start();}
        if (k == 21) {TipoProblema[k].GetComponent<EntMultip3>().Start();}
        if (k == 22) {TipoProblema[k].GetComponent<EntPoten>().Start();}
        if (k == 23) {TipoProblema[k].GetComponent<Area2>().Start();}
        if (k == 24) {TipoProblema[k].GetComponent<Perimetro2>().Start();}
        if (k == 25) {TipoProblema[k].GetComponent<Radianes>().Start();}
        if (k == 26) {TipoProblema[k].GetComponent<TendenciaCentral>().Start();}
        if (k == 27) {TipoProblema[k].GetComponent<MaximoComunDivisor>().Start();}
        if (k == 28) {TipoProblema[k].GetComponent<MinimoComunMultiplo>().Start();}
        if (k == 29) {TipoProblema[k].GetComponent<FracPot>().Start();}
        if (k == 30) {TipoProblema[k].GetComponent<FracRad>().Start();}
        if (k == 31) {TipoProblema[k].GetComponent<Sucesiones>().Start();}
    }
}
