/*
 * Swaps this object's GUITexture to tapTexture while it is pressed, and puts originalTexture back
 * both on release and two seconds after each press or release.
 */
using UnityEngine;
using System.Collections;

public class MouseDown : MonoBehaviour {
	
	public Texture originalTexture;
	public Texture tapTexture;
	// Use this for initialization
	void Start () {
		// Shows the normal texture from the start, so the tapped image appears only after a press.
		transform.GetComponent<GUITexture> ().texture = originalTexture;
	}
	
	void OnMouseDown(){
		transform.GetComponent<GUITexture> ().texture = tapTexture;
		
		Rect inset = new Rect (transform.GetComponent<GUITexture> ().pixelInset.x, transform.GetComponent<GUITexture> ().pixelInset.y, transform.GetComponent<GUITexture> ().pixelInset.width, transform.GetComponent<GUITexture> ().pixelInset.height);
		transform.GetComponent<GUITexture> ().pixelInset = inset;
		
		// The delayed restore runs even if the button is still held, so a press longer than two
		// seconds shows the original texture again.
		StartCoroutine (ChangeTexture (2));
	}
	
	void OnMouseUp(){
		transform.GetComponent<GUITexture> ().texture = originalTexture;
		
		Rect inset = new Rect (transform.GetComponent<GUITexture> ().pixelInset.x, transform.GetComponent<GUITexture> ().pixelInset.y, transform.GetComponent<GUITexture> ().pixelInset.width, transform.GetComponent<GUITexture> ().pixelInset.height);
		transform.GetComponent<GUITexture> ().pixelInset = inset;
		
		StartCoroutine (ChangeTexture (2));
	}
	
	/// <summary>
	/// Waits the given number of seconds in game time, then shows originalTexture no matter what
	/// was set in between.
	/// </summary>
	IEnumerator ChangeTexture(float time){
		yield return new WaitForSeconds(time);
		transform.GetComponent<GUITexture>().texture=originalTexture;
	}
}
