/*
 * Results screen for a two-player game; the static fields hold each player's name, counters, score
 * and time, written by gameplay scenes and read here. Start hides all 41 topic objects and
 * CrearInformes shows the topics listed in Menu.Problemas, picks the winner's figures by Ganador,
 * writes them and empties the bars. Update then fills each bar by 0.2 per second toward its
 * target.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class Final : MonoBehaviour {
	//===========Temas===========
	public GameObject Tema0,Tema1,Tema2,Tema3,Tema4,Tema5,Tema6,Tema7,Tema8,Tema9;
	public GameObject Tema10,Tema11,Tema12,Tema13,Tema14,Tema15,Tema16,Tema17,Tema18,Tema19;
	public GameObject Tema20,Tema21,Tema22,Tema23,Tema24,Tema25,Tema26,Tema27,Tema28,Tema29;
	public GameObject Tema30,Tema31,Tema32,Tema33,Tema34,Tema35,Tema36,Tema37,Tema38,Tema39;
	public GameObject Tema40;
	
	private GameObject[] Temas;
	public GameObject PanelTemas,Contenido;	
	
	
	//============Datos de Ejercicios:===================
	public static string Nombre1,Nombre2;
	public static float EjeResueltos1,EjeResueltos2;//ejercicios resueltos
	public static float TotalEje1,TotalEje2;//total de ejercicios
	public static float Puntaje1, Puntaje2;//puntaje
	/// <summary>
	/// Seconds a full life bar lasts in the gameplay scenes, which read it as their drain time.
	/// </summary>
	public static float Tiempo1,Tiempo2;
	/// <summary>
	/// 1 selects player 1's figures; any other value selects player 2.
	/// </summary>
	public static int Ganador;
	
	
	//============Texto:===================
	public Text MensajeGanador;
	
	public Image Efectividad,
	EjeRealizados,
	EjeTotal,
	Puntuacion;//barra de realizados
	
	private float EjeResueltos;
	private float Total;
	private float Puntaje;
	private string Nombre;
	public Text TextEfectividad, TextEjeResueltos, TextEjeTotal, TextPuntuacion;
	
	void Start () {
		
		Temas=new GameObject[41]{Tema0,Tema1,Tema2,Tema3,Tema4,Tema5,Tema6,Tema7,Tema8,Tema9,
			Tema10,Tema11,Tema12,Tema13,Tema14,Tema15,Tema16,Tema17,Tema18,Tema19, 
			Tema20,Tema21,Tema22,Tema23,Tema24,Tema25,Tema26,Tema27,Tema28,Tema29,
			Tema30,Tema31,Tema32,Tema33,Tema34,Tema35,Tema36,Tema37,Tema38,Tema39,Tema40};
		
		for(int i=0;i<Temas.Length;i++){Temas[i].SetActive(false);}
		CrearInformes();
	}
	
	private void CrearInformes(){
		for(int i=0;i<Menu.DimProblemas;i++){
			// Values in Menu.Problemas are indexes into Temas, so they must lie in 0..40.
			Temas[Menu.Problemas[i]].SetActive(true); 
		}
		Estirar();
		
		
		if(Ganador ==1){ Nombre=Nombre1; EjeResueltos=EjeResueltos1; Total=TotalEje1; Puntaje=Puntaje1;}
		else {Nombre=Nombre2; EjeResueltos=EjeResueltos2; Total=TotalEje2; Puntaje=Puntaje2;}
		
		
		MensajeGanador.text="Felicidades "+Nombre+",\n\n has ganado.";
		
		// For example 7 solved of 10 gives 70; with no exercises the ratio is skipped and shows 0.
		float efect= Total>0 ? EjeResueltos/Total*100 : 0f;
		// The decimal "F1" format keeps one decimal place, so 70 prints as "70.0%".
		decimal pp1 = Convert.ToDecimal(efect);
		TextEfectividad.text= string.Empty+pp1.ToString("F1")+"%";
		
		TextEjeResueltos.text=string.Empty+EjeResueltos;
		TextEjeTotal.text=string.Empty+Total;
		TextPuntuacion.text=string.Empty+Puntaje;
		
		Efectividad.fillAmount=0f;
		EjeRealizados.fillAmount=0f;
		EjeTotal.fillAmount=0f;
		Puntuacion.fillAmount=0f;
		
	}
	
	void Update () {
		// Both bars share one condition and step, so they stop together at solved/total; if both
		// counts are 0 the float ratio 0/0 is NaN, every comparison with it fails and the bars
		// stay empty.
		if(Efectividad.fillAmount<EjeResueltos/Total&&0<EjeResueltos/Total){
			Efectividad.fillAmount=Efectividad.fillAmount+.2f*Time.deltaTime;
			EjeRealizados.fillAmount=EjeRealizados.fillAmount+.2f*Time.deltaTime;
		}
		// This bar only stops because Image clamps fillAmount at 1, so it fills completely
		// whenever any exercise was done.
		if(Total>0)
			EjeTotal.fillAmount=EjeTotal.fillAmount+.2f*Time.deltaTime;
		// The target equals 1 when no answer was missed; 7 hits and 3 misses give 70−15=55 points,
		// and 55/70 is about 0.79.
		if(Puntuacion.fillAmount<Puntaje/(10*EjeResueltos)&&0<Puntaje/(10*EjeResueltos)){
			Puntuacion.fillAmount=Puntuacion.fillAmount+.2f*Time.deltaTime;
		}
	}
	
	
	public void IrMenu(){	SceneManager.LoadScene("Menu");  }
	
	private void Estirar(){
		// Below 5 topics both heights are 5 plus 85 per row, 260 for 3; from 5 upward the panel
		// stops at 500 while Contenido keeps growing, 515 for 6.
		if(Menu.DimProblemas<5){
			PanelTemas.GetComponent<RectTransform>().sizeDelta=new Vector2(350,5+85*(Menu.DimProblemas)); 
			Contenido.GetComponent<RectTransform>().sizeDelta=new Vector2(332,5+85*Menu.DimProblemas);
		}else{
			PanelTemas.GetComponent<RectTransform>().sizeDelta=new Vector2(350,500f); 
			Contenido.GetComponent<RectTransform>().sizeDelta=new Vector2(332,5+85*Menu.DimProblemas);
		}
	}
	
}
