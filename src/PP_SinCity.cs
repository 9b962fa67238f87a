/*
 * Passes every rendered camera frame, in edit mode too, through the hidden SinCity shader, using
 * the material the base class builds.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Aubergine/SinCity")]
public class PP_SinCity : PostProcessBase {

	void OnEnable () {	
		shader = Shader.Find ("Hidden/Aubergine/SinCity");
	}
	
	
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		Graphics.Blit(source, destination, material);
	}
}
