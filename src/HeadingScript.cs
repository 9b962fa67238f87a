/*
 * On the first Update, loads the Texture2D resource named by heading into the GUITexture.
 */
using UnityEngine;

public class HeadingScript : MonoBehaviour {

	public string heading;
	bool showHeading;
	void Start () {
		showHeading = false;
	}
	
	void Update () {
		if (!showHeading)
		{
			showHeading = true;
			GetComponent<GUITexture>().texture = (Texture)Resources.Load(heading, typeof(Texture2D));
		}
	}
}
