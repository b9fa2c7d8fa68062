/*
 * Each frame tints this object's Image green while its Toggle is on and white otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class CambiarColor : MonoBehaviour{

	public void Update(){
		if(GetComponent<Toggle>().isOn) GetComponent<Image>().color=new Color(0,1,0);
		else GetComponent<Image>().color=new Color(1,1,1);
	}
}
