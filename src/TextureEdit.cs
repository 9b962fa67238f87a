/*
 * While the static showBinoculars flag is set, resizes the GUITexture every frame. With the
 * default divisors of 2, it is half the screen wide and high.
 */
using UnityEngine;

public class TextureEdit : MonoBehaviour {
	public GUITexture texture;
	public static bool showBinoculars = false;
	public int xPos = 2;
	public int yPos = 2;
	public int xWidth = 2;
	public int yHeight = 2;
	
	void Start () 
	{
		showBinoculars = false;
	}
	void Awake () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(showBinoculars)
		{
			texture.pixelInset = new Rect((Screen.width/xPos)-1,Screen.height/yPos,Screen.width/xWidth,Screen.height/yHeight);
		}
		
	}
}
