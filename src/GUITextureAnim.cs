/*
 * Grows a GUITexture from zero size up to the size set in the editor, adding widthSpeed and
 * heightSpeed on each fixed step, and sets animationComplete once both sides match the original
 * size.
 */
using UnityEngine;

public class GUITextureAnim : MonoBehaviour
{
	private GUITexture theseTexture;
	private float startWidth;
	private float startHeight;
	private float guiWidth;
	private float guiHeight;
	public float widthSpeed;
	public float heightSpeed;
	public bool animationComplete;
	// Use this for initialization
	void Start ()
	{
		theseTexture = (GUITexture)gameObject.GetComponent (typeof(GUITexture));
		startWidth = theseTexture.pixelInset.width;
		startHeight = theseTexture.pixelInset.height;
		// The starting size is saved first, then the inset is shrunk to 0 by 0 so the growth
		// starts from nothing.
		theseTexture.pixelInset = new Rect (theseTexture.pixelInset.x, theseTexture.pixelInset.y, 0f, 0f);
		guiWidth = 0f;
		guiHeight = 0f;
		animationComplete = false;
	}
	
	// Update is called once per frame
	void FixedUpdate ()
	{
		// The check uses the size from before this step, so the last step can overshoot: start 100
		// and speed 30 give 30, 60, 90, 120, and only then the size snaps back to 100.
		if (theseTexture.pixelInset.width < startWidth)
			guiWidth += widthSpeed;
		else
			guiWidth = startWidth;
		if (theseTexture.pixelInset.height < startHeight)
			guiHeight += heightSpeed;
		else
			guiHeight = startHeight;
		theseTexture.pixelInset = new Rect (theseTexture.pixelInset.x, theseTexture.pixelInset.y, guiWidth, guiHeight);

		// This needs an exact match, which the snap above ensures once each side has reached its
		// start size; a speed of 0 never gets there.
		if (theseTexture.pixelInset.width == startWidth)
			if (theseTexture.pixelInset.height == startHeight)
				animationComplete = true;
	}
}
