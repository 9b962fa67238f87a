/*
 * Plays a GUITexture flip-book: it steps through animTex once, one frame per frameTime seconds,
 * and then holds the last frame.
 */
using UnityEngine;

public class GUIParticle : MonoBehaviour {
	
	private GUITexture guiTexture;
	public Texture2D[] animTex;
	public float frameTime;
	private float lastTime;
	
	private int currFrame;

	// Use this for initialization
	void Start () {
		guiTexture = (GUITexture)gameObject.GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Frames stop advancing once the last index is reached, so the modulo never wraps back to
		// 0; a one-entry array never advances.
		if(Time.time - lastTime > frameTime && currFrame != animTex.Length - 1) {
			currFrame = (currFrame + 1) % animTex.Length;
			lastTime = Time.time;
		}

			guiTexture.texture = animTex[currFrame];
	}
	
	void OnGUI() {
	  
	}
	
}
