/*
 * Shows a random encouraging message after an answer; ArPitagoras calls Andamiaje with 1 for a hit
 * and 0 for a miss.
 */
using UnityEngine;
using UnityEngine.UI;

public class Autoeficacia : MonoBehaviour{
	public Text TextoMensaje;
	/// <summary>
	/// Field initializers read Final.Nombre1 once, when the component instance is created, so a
	/// name set later does not appear in these messages.
	/// </summary>
	private string[] mensajesP={
		"¡¡¡Felicidades, continúa así!!!",
		"¡¡¡Eres muy inteligente, continúa así !!!",
		"¡¡¡ Excelente, eres demasiado bueno en este tema !!!",
		"¡¡¡ "+Final.Nombre1+", eres muy brillante!!!",
		"¡¡¡ "+Final.Nombre1+", eres muy inteligente!!!"
	};
	private string[] mensajesN={
		"¡¡¡Casi aciertas, sigue intentando, sé que puedes!!!",
		"¡¡¡Sé que puedes hacerlo mejor, eres muy inteligente !!!",
		"¡¡¡Vamos, no te rindas, mejoremos esos resultados!!!",
		"¡¡¡No te rindas "+Final.Nombre1+", eres muy brillante, podrás hacerlo mejor!!!",
		"¡¡¡"+Final.Nombre1+", casi aciertas, la próxima vez lo harás mejor!!!"
	};
	
	public void Andamiaje(int acierto){
		// One index serves both arrays, which both hold five entries; any value other than 1
		// selects the message for a miss.
		int num=Random.Range(0,mensajesP.Length);
		if(acierto==1)
			TextoMensaje.text=mensajesP[num];
		else TextoMensaje.text=mensajesN[num];
	}
}
