/*
 * Swaps a button's sprite between its up and down images, each public method setting one of them
 * on the assigned renderer.
 */
using UnityEngine;

public class ButtonSpriteChanger : MonoBehaviour {

	//Called from animation Keyframes to change sprite when button up/down

	
	public SpriteRenderer buttonSpriteRend;
	
	public Sprite buttonUp;
	public Sprite buttonDown;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void ChangeSpriteOnButtonDown()
	{
	  buttonSpriteRend.sprite = buttonDown;	
	}
	
	public void ChangeSpriteOnButtonUp()
	{
		buttonSpriteRend.sprite = buttonUp;	
	}
}
