/*
 * Every frame, sets the BG tk2d sprite to selectedId or unselectedId from isSelected, so toggling
 * the flag updates the button.
 */
using UnityEngine;

public class HunterButtonStatus : MonoBehaviour {
	public bool isSelected;
	
	public GameObject BG;
	public int selectedId,unselectedId;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(isSelected)
			BG.GetComponent<tk2dSprite>().spriteId = selectedId;
		else
			BG.GetComponent<tk2dSprite>().spriteId = unselectedId;
	}
}
