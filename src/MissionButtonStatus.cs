using UnityEngine;

/// <summary>
/// Shows one of two tk2dSprite frames depending on isSelected. The object must carry a tk2dSprite.
/// </summary>
public class MissionButtonStatus : MonoBehaviour {
	public bool isSelected;
	public GameObject selectedAnim;
	public int unselect_id;
	public int select_id;
	// Use this for initialization
	void Start () {	
	}

	// Update is called once per frame
	void Update () {		
		// The spriteId is set again every frame, so the sprite follows isSelected as soon as it
		// changes.
		if (isSelected){
			gameObject.GetComponent<tk2dSprite>().spriteId = select_id;
			}
		else
		{
			gameObject.GetComponent<tk2dSprite>().spriteId = unselect_id;
		}
	}
}
