/*
 * Same as UI but its start-up scale uses a 1024 by 768 layout. Update still sets the position each
 * frame from the anchored percentages.
 */
using UnityEngine;

public class UI1 : MonoBehaviour {
	
	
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
		
		resolution = new Vector2(Screen.width,Screen.height);
		// A 2048 by 1536 screen gives factors of 2 and 2 for the scaling of the start position.
		x = (float) Screen.width / 1024f;
		y = (float) Screen.height / 768f;
		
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
		
 	
		 // Each frame the position is set from the percentages, replacing the scaled value set in
		 // Awake.
		 Rect inset = texture.pixelInset;
		inset.x = GUIRelative.xPercentFrom(anchorx, Screen.width, xpercentage);
		inset.y = GUIRelative.yPercentFrom(anchory, Screen.height, ypercentage);
		texture.pixelInset = inset;
	}
}
