/*
 * Scales every GUIText in the scene once, at Start, from a 1024 by 600 layout to the current
 * screen.
 */
using UnityEngine;

public class UI2 : MonoBehaviour {
	
	private float origW = 1024;
	private float origH = 600;
	
	// Use this for initialization
	void Start ()
	{
		float ratioW = Screen.width/origW;
		float ratioH = Screen.height/origH;
		// Only GUIText objects present when Start runs are scaled; ones made later keep their
		// sizes.
		GUIText[] texts = FindObjectsOfType(typeof(GUIText)) as GUIText[];
		foreach(GUIText gt in texts) 
		{
			Vector2 pixOffset = gt.pixelOffset; 
			int fontSize = gt.fontSize;
			
			gt.pixelOffset = new Vector2(pixOffset.x * ratioW, pixOffset.y * ratioH);
			// Font size uses the width ratio only: a 2048-wide screen makes size 20 into 40,
			// whatever the height.
			float newFontSizeRatio = (float)fontSize * ratioW;
			gt.fontSize = Mathf.RoundToInt(newFontSizeRatio);
		}
	}
}
