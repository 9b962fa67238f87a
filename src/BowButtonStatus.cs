// A bow button like ClothingButtonStatus and HunterButtonStatus.
/*
 * Every frame, sets the BG tk2d sprite to selectedId or unselectedId from isSelected, so
 * ProShopManager.ButtonActive only has to set the flag.
 */
using UnityEngine;

public class BowButtonStatus : MonoBehaviour {
	public bool isSelected;
	public GameObject BG;
	public int selectedId,unselectedId;

	void Update () {
		if(isSelected)
			BG.GetComponent<tk2dSprite>().spriteId = selectedId;
		else
			BG.GetComponent<tk2dSprite>().spriteId = unselectedId;
	}
}
