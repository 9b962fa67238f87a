/*
 * Places a GUITexture at a share of the screen size from an anchored edge, and sets it again each
 * frame so it follows resolution changes.
 */
using UnityEngine;

public class UI : MonoBehaviour {
	
	
	private GUITexture texture;
	public float xpercentage;
	public float ypercentage;
	public MUIxAnchor anchorx;
	public MUIyAnchor anchory;
	
   	private Vector2 resolution;
	public float x,y;
	
	void Awake(){
		if (texture == null)
    		texture = (GUITexture) transform.GetComponent("GUITexture");
		
		// x and y are scale factors from a 1920 by 1200 layout: a 960 by 600 screen gives 0.5 and
		// 0.5.
		resolution = new Vector2(Screen.width,Screen.height);
		x = (float) Screen.width / 1920f;
		y = (float) Screen.height / 1200f;
		
		// Only the position is scaled here, and Update replaces it every frame with the percentage
		// values.
		Rect  inset = texture.pixelInset ;
		inset.x *= x;
		inset.y *= y;
		texture.pixelInset = inset;
		
	}
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
 	
		 Rect inset = texture.pixelInset;
		// The offset is width times xpercentage, made negative for a Right anchor: width 1000, 0.1
		// and Right give -100.
		inset.x = GUIRelative.xPercentFrom(anchorx, Screen.width, xpercentage);
		inset.y = GUIRelative.yPercentFrom(anchory, Screen.height, ypercentage);
		texture.pixelInset = inset;
	}
	
	
	
	void OnGUI(){
		
		// Sets the GUI depth each time OnGUI runs, for ordering against other OnGUI drawing.
		GUI.depth = 2;
		
		
	}
	
	
}
