/*
 * Shows the answer logs that ArPitagoras appends to PlayerPrefs for groups 901, 902 and 903, with
 * a button back to the Menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Informe : MonoBehaviour {

	public Text Informe901, Informe902, Informe903;

	void Start () {
		Informe901.text="Informe 901:\n"+PlayerPrefs.GetString("Informe901");
		Informe902.text="Informe 902:\n"+PlayerPrefs.GetString("Informe902");
		Informe903.text="Informe 903:\n"+PlayerPrefs.GetString("Informe903");
	}

	public void IrMenu(){
		SceneManager.LoadScene("Menu");
	}
	void Update () {
	}
}
