/*
 * End-of-game screen for one player, loaded by ArPanel and ArPitagoras when their life bar
 * empties. Start hides all 41 topic objects and copies player one's figures from Final, then
 * CrearInformes shows the topics that were played, writes the numbers and empties the bars, which
 * Update fills by 0.2 per second toward their targets.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class FinalUno : MonoBehaviour {
	//===========Temas===========
	public GameObject Tema0,Tema1,Tema2,Tema3,Tema4,Tema5,Tema6,Tema7,Tema8,Tema9;
	public GameObject Tema10,Tema11,Tema12,Tema13,Tema14,Tema15,Tema16,Tema17,Tema18,Tema19;
	public GameObject Tema20,Tema21,Tema22,Tema23,Tema24,Tema25,Tema26,Tema27,Tema28,Tema29;
	public GameObject Tema30,Tema31,Tema32,Tema33,Tema34,Tema35,Tema36,Tema37,Tema38,Tema39;
	public GameObject Tema40;
	
	private GameObject[] Temas;
	public GameObject PanelTemas,Contenido;	
	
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
	public Text TextEfectividad, TextEjeResueltos, TextTotal, TextPuntuacion;
	
	void Start(){
		Temas=new GameObject[41]{Tema0,Tema1,Tema2,Tema3,Tema4,Tema5,Tema6,Tema7,Tema8,Tema9,
			Tema10,Tema11,Tema12,Tema13,Tema14,Tema15,Tema16,Tema17,Tema18,Tema19, 
			Tema20,Tema21,Tema22,Tema23,Tema24,Tema25,Tema26,Tema27,Tema28,Tema29,
			Tema30,Tema31,Tema32,Tema33,Tema34,Tema35,Tema36,Tema37,Tema38,Tema39,Tema40};
		
		for(int i=0;i<Temas.Length;i++){Temas[i].SetActive(false);}
		
		//Colocar los datos recuperados de final y activar o no los elementos
		Nombre=Final.Nombre1;
		EjeResueltos=Final.EjeResueltos1;
		Total=Final.TotalEje1;
		Puntaje=Final.Puntaje1;
		CrearInformes();
	}
	
	private void CrearInformes(){
		
		// Values in Menu.Problemas are indexes into Temas, so they must lie in 0..40.
		for(int i=0;i<Menu.DimProblemas;i++){ Temas[Menu.Problemas[i]].SetActive(true); }
		
		Estirar();
		
		
		MensajeGanador.text="Fin del Juego \n\n Resultados de "+Nombre;
		
		// For example 4 solved of 5 gives 80, printed as "80.0%"; with no exercises it shows 0.
		float efect= Total>0 ? EjeResueltos/Total*100 : 0f;
		decimal pp1 = Convert.ToDecimal(efect);
		TextEfectividad.text= string.Empty+pp1.ToString("F1")+"%";
		
		TextEjeResueltos.text=string.Empty+EjeResueltos;
		TextTotal.text=string.Empty+Total;
		TextPuntuacion.text=string.Empty+Puntaje;
		
		Efectividad.fillAmount=0f;
		EjeRealizados.fillAmount=0f;
		EjeTotal.fillAmount=0f;
		Puntuacion.fillAmount=0f;
	}
	
	void Update () {
		// Efectividad and EjeRealizados rise together until they reach solved/total; if both
		// counts are 0 the float ratio 0/0 is NaN, so the test fails and they stay empty.
		if(Efectividad.fillAmount<EjeResueltos/Total&&0<EjeResueltos/Total){Efectividad.fillAmount=Efectividad.fillAmount+.2f*Time.deltaTime;
			EjeRealizados.fillAmount=EjeRealizados.fillAmount+.2f*Time.deltaTime;
		}
		// Image clamps fillAmount at 1, so this bar fills completely whenever any exercise was
		// done.
		if(Total>0)
			EjeTotal.fillAmount=EjeTotal.fillAmount+.2f*Time.deltaTime;
		// The target is 1 with no misses; 4 hits and 1 miss give 40−5=35 points, and 35/40 is
		// 0.875.
		if(Puntuacion.fillAmount<Puntaje/(10*EjeResueltos)&&0<Puntaje/(10*EjeResueltos)){
			Puntuacion.fillAmount=Puntuacion.fillAmount+.2f*Time.deltaTime;
		}
	}
	
	public void IrMenu(){	SceneManager.LoadScene("Menu");  }
	
	private void Estirar(){
		// Below 5 topics both heights are 5 plus 85 per row, 345 for 4; from 5 upward the panel
		// stays at 500 while Contenido grows, 600 for 7.
		if(Menu.DimProblemas<5){PanelTemas.GetComponent<RectTransform>().sizeDelta=new Vector2(350,5+85*(Menu.DimProblemas)); 
			Contenido.GetComponent<RectTransform>().sizeDelta=new Vector2(332,5+85*Menu.DimProblemas);
		}else{
			PanelTemas.GetComponent<RectTransform>().sizeDelta=new Vector2(350,500f);
			Contenido.GetComponent<RectTransform>().sizeDelta=new Vector2(332,5+85*Menu.DimProblemas);
		}
	}
}
