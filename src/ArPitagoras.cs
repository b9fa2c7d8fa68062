/*
 * Runs a Pythagorean word problem about an object, its shadow and the distance between their tops,
 * with a triangle the player moves using two sliders. Start saves the starting scales and zeroes
 * player one's counters on Final, then EstablecerProblema picks an object, builds an integer right
 * triangle and passes it to RedactarProblema, which writes the question and sets Respuesta.
 * CorroborarEleccion scores the answer, appends an entry to the PlayerPrefs report of the group in
 * Menu.gradoInt and sets up the next problem. For groups 902 and 903 a feedback panel pauses the
 * life bar until next is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ArPitagoras : MonoBehaviour {
	//***********Panel de Botones************
	public GameObject PanelBotones;
	/// <summary>
	/// True while PanelBotones is shown; AnimarPanelBotones flips it on each call.
	/// </summary>
	private bool animarPBoton;
	//***********Panel del Problema************
	public GameObject PanelProblema;
	public Slider Vertical, Horizontal;
	private bool animarPProbl;
	//**************************
	public GameObject Triangulo,Texthip,Textbas,Textalt;
	//***********Objetos************
	public GameObject GOArbol,Arbol,ArbolS,
	GOColumna,Columna,ColumnaS,
	GOCasa,Casa,CasaS,
	GOEdificio,Edificio, EdificioS;
	/// <summary>
	/// Problemas, ObjetoSombra, escalas and the rows of Objetos share one index, so entry k of each
	/// belongs to the same object and seleccion picks all of them at once.
	/// </summary>
	private GameObject[] Problemas;
	private GameObject[] ObjetoSombra;
	/// <summary>
	/// Column 0 holds the phrase with the indefinite article and column 1 the "del/de la" form,
	/// each used at a different spot in the statements.
	/// </summary>
	private string[,] Objetos;
	//*********Text**************
	public Text TextEnunciado;
	/// <summary>
	/// Original y scale of each shadow, saved in Start so that EstablecerProblema can undo its
	/// fourfold stretch before choosing another object.
	/// </summary>
	private float[] escalas;
	private float escalaT;
	/// <summary>
	/// Starts at 0, so on the first call the shadow reset in EstablecerProblema just restores
	/// object 0 to its own saved height.
	/// </summary>
	private int seleccion;
	/// <summary>
	/// The expected integer, set by RedactarProblema to whichever side the statement asks for.
	/// </summary>
	private int Respuesta;
		
	//************Resultado del ejercicio**************
	public Text TextResp;
	//*************Puntaje y Nombre**************
	public Text Puntaje,
	Nombre;
	//*************Barra de vida************
	public Image BarraVida;	
	//*************Correccion ************
	public Image ImgCorrecto;
	public Sprite Bien,
	Mal;
	
	//*************Panel de autoeficacia*************
	public GameObject PanelAutoeficacia;
	
	//*************Velocidad de la barra*************
	private float Velocidad;
	/// <summary>
	/// True while the feedback panel is open; Update stops draining the bar until next clears it.
	/// </summary>
	private bool pause;
	
	void Start () {
		Objetos= new string[4,2]{{"un árbol","del árbol"},{"una columna","de la columna"},{"una casa","de la casa"},{"un edificio","del edificio"}};
		Problemas= new GameObject[4]{GOArbol,GOColumna,GOCasa,GOEdificio};
		ObjetoSombra= new GameObject[4]{ArbolS,ColumnaS,CasaS,EdificioS};
		// These must be read before the first EstablecerProblema, which changes the same scales;
		// read later they would already be stretched.
		escalaT=Triangulo.transform.localScale.z;
		escalas=new float[4]{ObjetoSombra[0].transform.localScale.y,ObjetoSombra[1].transform.localScale.y,
			ObjetoSombra[2].transform.localScale.y,ObjetoSombra[3].transform.localScale.y};
		
		Nombre.text=string.Empty+Final.Nombre1;
		
		// Zeroing the counters makes the report and the results screen count only this session.
		Final.EjeResueltos1=0f;
		Final.TotalEje1=0f;
		Final.Puntaje1=0f;
		
		Velocidad=Final.Tiempo1;
		EstablecerProblema();
	}
	//************************** INICIO********************
	private void EstablecerProblema(){
		//reducir sombra
		ObjetoSombra[seleccion].transform.localScale=new Vector3(ObjetoSombra[seleccion].transform.localScale.x,escalas[seleccion],ObjetoSombra[seleccion].transform.localScale.z);
		//contraer triangulo y fijar texto
		Triangulo.transform.localScale=new Vector3(0.01f,2f,0.9f);
		Textbas.transform.localScale=new Vector3(0.3f,0.3f,1f);
		Texthip.transform.localScale=new Vector3(0.3f,0.3f,1f);
		Textalt.transform.localScale=new Vector3(0.3f,0.3f,1f);
		
		
		//corregir botones
		Vertical.value=0; Horizontal.value=0;
		//cotrolar objetos y sombra
		int i;
		// The previous object's shadow was already restored above while seleccion still held the
		// old index; the new index is picked only after this loop.
		for(i=0;i<Problemas.Length;i++){
			Problemas[i].SetActive(false);
		}
		// Integer Random.Range excludes the upper bound, giving 0..3.
		seleccion= Random.Range(0,Problemas.Length );
		Problemas[seleccion].SetActive(true);
		
		
		//ejercicio de pitagoras
		int val1= Random.Range(5,10);//valor 1
		// val2 is always above val1, so pit2 below comes out positive.
		int val2= Random.Range(val1+1,30);//valor 2
		
		// Euclid's formula gives an integer right triangle: legs 2ab and b²−a², hypotenuse b²+a².
		// With val1=5 and val2=6 this gives 60, 11 and 61, and 11²+60²=3721=61².
		int pit1=2*val2*val1;
		int pit2=(val2*val2-val1*val1);
		int pit3=(val2*val2+val1*val1);
		//configuracion basica del problema, para la variacion
		ObjetoSombra[seleccion].transform.localScale=new Vector3(ObjetoSombra[seleccion].transform.localScale.x,4*escalas[seleccion],ObjetoSombra[seleccion].transform.localScale.z);
		Triangulo.transform.localScale=new Vector3(Triangulo.transform.localScale.x,Triangulo.transform.localScale.y,4*escalaT);
		Textbas.transform.localScale=new Vector3(0.15f,0.3f,1f);
		Texthip.transform.localScale=new Vector3(0.15f,0.3f,1f);
		Textalt.transform.localScale=new Vector3(0.15f,0.3f,1f);
		// pit2 becomes the shadow length, pit1 the height and pit3 the distance between tops.
		RedactarProblema(seleccion,pit2,pit1,pit3);
	}
	public void CorroborarEleccion(){
		//***********************************903******************************
		if(TextResp.text!=string.Empty && Menu.gradoInt==903){
			
			// The panel is activated before Andamiaje so that its message text is set on a visible
			// object.
			PanelAutoeficacia.SetActive(true);
			
			// Non-numeric input counts as a miss.
			int num;
			bool esNumero=int.TryParse(TextResp.text, out num);
			if(esNumero && Respuesta==num){
				// Andamiaje(1) shows a random praise message, Andamiaje(0) an encouraging one.
				PanelAutoeficacia.GetComponent<Autoeficacia>().Andamiaje(1);
				ImgCorrecto.GetComponent<Image>().sprite=Bien;
				
				Final.EjeResueltos1++;
				Final.TotalEje1++;
				Final.Puntaje1+=10f;
				Puntaje.text = string.Empty+Final.Puntaje1;
				BarraVida.fillAmount=BarraVida.fillAmount+.03f; 
				EstablecerProblema();
			}
			else{ 
				PanelAutoeficacia.GetComponent<Autoeficacia>().Andamiaje(0);
				ImgCorrecto.GetComponent<Image>().sprite=Mal;
				
				Final.TotalEje1++;
				Final.Puntaje1-=5f;
				Puntaje.text = string.Empty+Final.Puntaje1;
				BarraVida.fillAmount=BarraVida.fillAmount-0.15f;
				EstablecerProblema();
			}
			// Each check appends "(name,solved,total); " with the running counters, so after three
			// answers with two right the newest entry ends in ",2,3)"; Informe shows the whole
			// string.
			PlayerPrefs.SetString("Informe903", PlayerPrefs.GetString("Informe903")+"("+Final.Nombre1+","+Final.EjeResueltos1+","+Final.TotalEje1+"); ");
			// Stops the bar from draining while the player reads the feedback, until next is
			// called.
			pause=true;
			
		}
		if(TextResp.text!=string.Empty && Menu.gradoInt==902){
			
			PanelAutoeficacia.SetActive(true);
			
			int num;
			bool esNumero=int.TryParse(TextResp.text, out num);
			if(esNumero && Respuesta==num){
				PanelAutoeficacia.GetComponent<Autoeficacia>().Andamiaje(1);
				ImgCorrecto.GetComponent<Image>().sprite=Bien;
				
				Final.EjeResueltos1++;
				Final.TotalEje1++;
				Final.Puntaje1+=10f;
				Puntaje.text = string.Empty+Final.Puntaje1;
				BarraVida.fillAmount=BarraVida.fillAmount+.03f; 
				EstablecerProblema();
			}
			else{ 
				PanelAutoeficacia.GetComponent<Autoeficacia>().Andamiaje(0);
				ImgCorrecto.GetComponent<Image>().sprite=Mal;
				
				Final.TotalEje1++;
				Final.Puntaje1-=5f;
				Puntaje.text = string.Empty+Final.Puntaje1;
				BarraVida.fillAmount=BarraVida.fillAmount-0.15f;
				EstablecerProblema();
			}
			PlayerPrefs.SetString("Informe902", PlayerPrefs.GetString("Informe902")+"("+Final.Nombre1+","+Final.EjeResueltos1+","+Final.TotalEje1+"); ");
			pause=true;
		}//*******************************901************************************
		// Group 901 gets no feedback panel and no pause, so the bar keeps draining.
		if(TextResp.text!=string.Empty && Menu.gradoInt==901){
			int num;
			bool esNumero=int.TryParse(TextResp.text, out num);
			if(esNumero && Respuesta==num){
				ImgCorrecto.GetComponent<Image>().sprite=Bien;
				
				Final.EjeResueltos1++;
				Final.TotalEje1++;
				Final.Puntaje1+=10f;
				Puntaje.text = string.Empty+Final.Puntaje1;
				BarraVida.fillAmount=BarraVida.fillAmount+.03f; 
				EstablecerProblema();
			}
			else{ 
				ImgCorrecto.GetComponent<Image>().sprite=Mal;
				
				Final.TotalEje1++;
				Final.Puntaje1-=5f;
				Puntaje.text = string.Empty+Final.Puntaje1;
				BarraVida.fillAmount=BarraVida.fillAmount-0.15f;
				EstablecerProblema();
			}
			PlayerPrefs.SetString("Informe901", PlayerPrefs.GetString("Informe901")+"("+Final.Nombre1+","+Final.EjeResueltos1+","+Final.TotalEje1+"); ");
		}
		// Runs on every path, so a non-numeric or unscored entry is also wiped.
		TextResp.text=string.Empty;
	}
	public void AnimarPanelBotones(){
		if(!animarPBoton){
			PanelBotones.SetActive(true);
			animarPBoton=true;
		}
		else {
			PanelBotones.SetActive(false);
			animarPBoton=false;
		}
	}
	public void AnimarPanelProblema(){
		// The problem panel and the sliders are never visible together: showing one hides the
		// other.
		if(!animarPProbl){
			PanelProblema.SetActive(true);
			Vertical.gameObject.SetActive(false);
			Horizontal.gameObject.SetActive(false);
			animarPProbl=true;
		}
		else {
			PanelProblema.SetActive(false);
			Vertical.gameObject.SetActive(true);
			Horizontal.gameObject.SetActive(true);
			animarPProbl=false;
		}
	}
	
	
	//***********************************ACTUALIZACION***************************
	void Update () {
		//Movimiento de la persona
		Triangulo.GetComponent<Transform>().localPosition=new Vector3(Horizontal.value,0.2f,-1*Vertical.value+4.1f);
		
		// Drains 1/Velocidad per second, so a full bar lasts Final.Tiempo1 seconds of unpaused
		// play.
		if(!pause)
			BarraVida.fillAmount=BarraVida.fillAmount-(1/Velocidad)*Time.deltaTime;
		
		// fillAmount is clamped to 0..1, so it reaches exactly 0 and the end screen loads.
		if(BarraVida.fillAmount==0)
			SceneManager.LoadScene("FinalUno");
	}
	private void RedactarProblema(int sele,int bas, int altu, int hip){
		// 0..2, since the upper bound is excluded; it picks which of the three sides is unknown.
		int alea=Random.Range(0,3);
		//conocer el cateto 1
		if (alea==0){
			TextEnunciado.text="A cierta hora del día la distancia entre la cima de "+Objetos[sele,0]+" y la cima de la sombra que produce es de "+hip+" metros, si la altura "+Objetos[sele,1]+" es de "+altu+" metros ¿Cuál es la longitud aproximada de la sombra "+Objetos[sele,1]+" ?";
			// The asked side becomes Respuesta and its label shows "?", while the two given sides
			// show their values.
			Respuesta=bas;
			Texthip.GetComponent<TextMesh>().text=string.Empty+hip;
			Textalt.GetComponent<TextMesh>().text =string.Empty+altu;
			Textbas.GetComponent<TextMesh>().text ="?";
		}//conocer el cateto 2
		else if (alea==1){
			TextEnunciado.text="A cierta hora del día "+Objetos[sele,0]+" proyecta una sombra de "+bas+" metros, si la distancia entre la cima "+Objetos[sele,1]+" y la cima de la sombra es de "+hip+" metros ¿Cuál es la altura aproximada "+Objetos[sele,1]+"?";
			Respuesta=altu;
			Texthip.GetComponent<TextMesh>().text=string.Empty+hip;
			Textalt.GetComponent<TextMesh>().text =("?");
			Textbas.GetComponent<TextMesh>().text =string.Empty+bas;
		}//conocer la hipotenusa
		else if (alea==2){
			TextEnunciado.text="A cierta hora del día "+Objetos[sele,0]+" proyecta una sombra de "+bas+" metros, si la altura "+Objetos[sele,1]+" es de "+altu+" metros ¿Cuál es la distancia aproximada entre la cima "+Objetos[sele,1]+" y la cima de la sombra?";
			Respuesta=hip;
			Texthip.GetComponent<TextMesh>().text =("?");
			Textalt.GetComponent<TextMesh>().text =string.Empty+altu;
			Textbas.GetComponent<TextMesh>().text =string.Empty+bas;
		}
	}
	
	/// <summary>
	/// Closes the feedback panel and lets the bar drain again.
	/// </summary>
	public void next(){	PanelAutoeficacia.SetActive(false); pause=false;	}
}
