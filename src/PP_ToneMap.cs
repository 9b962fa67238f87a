/*
 * Runs each camera frame through the hidden ToneMap shader, sending exposure and gamma as
 * _Exposure and _Gamma on every frame so inspector edits apply at once, also in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Aubergine/ToneMap")]
public class PP_ToneMap : PostProcessBase {

	public float exposure =  0.1f;

	public float gamma = 1;
	
	void OnEnable () {	
		shader = Shader.Find ("Hidden/Aubergine/ToneMap");
	}
	
	
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		material.SetFloat("_Exposure", exposure);
		material.SetFloat("_Gamma", gamma);

		Graphics.Blit(source, destination, material);
	}
}
