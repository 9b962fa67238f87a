/*
 * Each frame sets the alert button's sprite from the static alert flag shared by every instance:
 * id 3 when set, 1 when not.
 */
using UnityEngine;

public class OptionManager : MonoBehaviour {
	public static bool music;
	public static bool sound;
	public static bool alert;
	
	public GameObject Music_Button;
	public GameObject Sound_Button;
	public GameObject Alert_Button;
	
	void Start () {
	
	}
	
	void Update () {

		if (alert){
			Alert_Button.GetComponent<tk2dSprite>().spriteId = 3;
		}
		else{
			Alert_Button.GetComponent<tk2dSprite>().spriteId = 1;
		}
		
	}
}
