/*
 * Starts the game from the menu. A click on the start button plays a sound and hides the button,
 * then after half a second frees unused assets and loads StartScene.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	public Texture2D loadingScreen;
	public GUITexture startButton;
	public AudioClip  audio_clip;
	private bool isLoading;

	void Start () {
		isLoading = false;
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if(startButton.HitTest(Input.mousePosition)){
				// isLoading blocks further clicks during the delay.
				if (!isLoading){
					audio.PlayOneShot(audio_clip);
					isLoading = true;
					StartCoroutine(LoadGamePlay(0.5f));
				}
			}
		}
		if (isLoading){
			startButton.enabled = false;
		}
	}
	
	IEnumerator LoadGamePlay(float time)
	{
		yield return new WaitForSeconds(time);
		Resources.UnloadUnusedAssets ();
		Application.LoadLevel("StartScene");
	}
	
	void OnGUI () {

	}

}
