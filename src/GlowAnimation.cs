/*
 * Shows GlowTexture[0] to GlowTexture[30] in turn on the renderer, moving on every 10 frames, so
 * the array needs at least 31 entries.
 */
using UnityEngine;

public class GlowAnimation : MonoBehaviour {
	public Texture[] GlowTexture;
	int i;
	int j;
	// Use this for initialization
	void Start () {
		i = 0;
		j = 0;
	}
	
	// Update is called once per frame
	void Update () {
		i ++;
		renderer.material.mainTexture = GlowTexture [j];
		if (i >= 10) {
			j ++;
			if (j >= 31) {
				j = 0;
			}
			i = 0;
		}
	}
}
