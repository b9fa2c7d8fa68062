/*
 * Shows one randomly chosen problem panel out of seven, checks the typed answer against
 * ContrPanelUno.Respuesta and drains a life bar over time, loading the FinalUno scene once it is
 * empty. Start is public because every checked answer calls it again, which clears the answer box
 * and picks the next problem type. Hits and misses are counted in the static fields of Final.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ArPanel : MonoBehaviour {
	//*************Barra de Vida**************
	public Image BarraVida;
	//*************Casos**************
	public GameObject GOPotenciacion,
	GORadicacion,
	GOLogaritmacion,
	GOPerimetro,
	GOArea,
	GOPitagoras,
	GOVolumen;
	private GameObject[] TipoProblema;
	//*************Resultado del ejercicio**************
	public Text TextResp;
	//*************Puntaje y Nombre**************
	public Text Puntaje,
	Nombre1;
	public Image ImgCorrecto;
	public Sprite Bien,
	Mal;
	private float Velocidad;
	
	public void Start(){
		//*************Jugador
		Velocidad=Final.Tiempo1; 
		// Activar indexes this array, so the order fixes the meaning of each number: 0 is
		// Potenciacion through 6 Volumen, and values taken from Menu.Problemas must lie in 0..6.
		TipoProblema=new GameObject[7]{GOPotenciacion,GORadicacion,GOLogaritmacion,GOPerimetro,GOArea,GOPitagoras,GOVolumen};
		TextResp.text=string.Empty;
		SeleccionarTipo();
	}
	//================Caja de problemas================
	private void SeleccionarTipo(){
		// Integer Random.Range excludes its upper bound, so the pick is one of the first
		// Menu.DimProblemas entries of Menu.Problemas.
		int num=Menu.Problemas[Random.Range(0,Menu.DimProblemas)];
		// Hiding every panel first leaves exactly the one that Activar turns on visible.
		foreach(GameObject go in TipoProblema){go.SetActive(false);}
		Activar(num);
	}
	
	
	public void CorroborarEleccion(){
		
		if(TextResp.text!=string.Empty){
			// Text that is not an integer counts as a miss.
			int num;
			bool esNumero=int.TryParse(TextResp.text, out num);
			// A hit adds 10 points and 0.03 of bar, a miss takes 5 points and 0.15 of bar, so one
			// miss costs five hits of bar.
			if(esNumero && ContrPanelUno.Respuesta==num){
				ImgCorrecto.GetComponent<Image>().sprite=Bien;
				
				Final.EjeResueltos1++;
				Final.TotalEje1++;
				Final.Puntaje1+=10f;
				Puntaje.text = string.Empty+Final.Puntaje1;
				BarraVida.fillAmount=BarraVida.fillAmount+.03f; 
				GetComponent<ArPanel>().Start();	
			}
			else{ 
				ImgCorrecto.GetComponent<Image>().sprite=Mal;
				
				Final.TotalEje1++;
				Final.Puntaje1-=5f;
				Puntaje.text = string.Empty+Final.Puntaje1;
				BarraVida.fillAmount=BarraVida.fillAmount-0.15f;
				GetComponent<ArPanel>().Start();	
			}
		}
	}
	
	void Update () {
		// The bar loses 1/Velocidad per second, so a full bar lasts Final.Tiempo1 seconds; with 60
		// it drops about 0.0167 each second.
		BarraVida.fillAmount=BarraVida.fillAmount-(1/Velocidad)*Time.deltaTime;
		// Image clamps fillAmount to 0..1, so the draining value lands on exactly 0.
		if(BarraVida.fillAmount==0)
			SceneManager.LoadScene("FinalUno");
	}
	
	private void Activar(int k){
		TipoProblema[k].SetActive(true);
		if(k==0)
			TipoProblema[k].GetComponent<Potenciacion>().Start();
		if(k==1)
			TipoProblema[k].GetComponent<Radicacion>().Start();
		if(k==2)
			TipoProblema[k].GetComponent<Logaritmacion>().Start();
		if(k==3)
			TipoProblema[k].GetComponent<Perimetro>().Start();
		if(k==4)
			TipoProblema[k].GetComponent<Area>().Start();
		if(k==5)
			TipoProblema[k].GetComponent<Pitagoras>().Start();
		if(k==6)
			TipoProblema[k].GetComponent<Volumen>().Start();
	}
}
