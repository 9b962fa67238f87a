/*
 * Draws a black full-screen texture on every GUI pass, with alpha moved toward 0 or 1 at fadeSpeed
 * per second. Other code sets the static fadeout or fadein flag, and Update turns it into a
 * direction. Alpha starts at 1, so each scene opens by fading in from black.
 */
using UnityEngine;

public class Fade : MonoBehaviour {

	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public static bool fadeout;
	public static bool fadein;
	
	private int drawDepth = -1000;
	private float alpha = 1.0f;
	private float fadeDir = -1f;
	
	public void OnGUI () 
	{
		if (Event.current.type == EventType.Repaint)
		{
			alpha += fadeDir * fadeSpeed * (Time.deltaTime);
			alpha = Mathf.Clamp01(alpha);
		}
		GUI.color = new Color (0f,0f,0f,alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fadeOutTexture);
	}
	
	public void fadeIn ()
	{
		fadeDir = -1f;
	}
	
	public void fadeOut () 
	{
		fadeDir = 1;
	}
	public void Start()
	{
		alpha = 1f;
	}
	public void Update()
	{
		if(fadeout)
		{
			fadeOut();
			fadeout = false;
		}
		if(fadein)
		{
			// Resetting to opaque makes each fade-in a full black-to-clear pass.
			alpha = 1f;
			fadeIn();
			fadein = false;
		}
	}
}
