/*
 * Every frame, swaps the BG tk2d sprite between selectedId and unselectedId according to
 * isSelected, so setting the flag is enough.
 */
using UnityEngine;

public class ClothingButtonStatus : MonoBehaviour {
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
