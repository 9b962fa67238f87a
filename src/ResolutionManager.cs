/*
 * Picks a background width from the screen aspect ratio on wake, overwriting any inspector value.
 * For example, 1024x768 gives 1.333 and 2048, and 1136x640 gives 1.775 and 1136. Ratios in the
 * gaps, such as 1.4, fall back to 1280.
 */
using UnityEngine;

public class ResolutionManager : MonoBehaviour {
	
	private float xWidth;
	private float yHeight;
	public int bgWidthToLaod = 800;
	void Awake () 
	{
		xWidth     = Screen.width;
		yHeight    = Screen.height;
		float aspect = xWidth / yHeight;
		if(aspect >= 1.3f && aspect <=1.35f)
		{	
			aspect = 1.33f;
			bgWidthToLaod = 2048;
		}
		else if(aspect >=1.45f && aspect <=1.55f)
		{
			aspect = 1.5f;
			bgWidthToLaod = 960;
		}
		else if(aspect >=1.58f && aspect <=1.7f)
		{
			aspect = 1.67f;
			bgWidthToLaod = 1280;
		}
		else if(aspect >=1.75f && aspect <=1.8f)
		{	
			aspect = 1.78f;
			bgWidthToLaod = 1136;
		}
		else 
		{
			aspect = 1.67f;
			bgWidthToLaod = 1280;
		}	
	}
}
