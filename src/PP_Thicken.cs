/*
 * Passes every rendered camera frame, in edit mode too, through the hidden Thicken shader, using
 * the material the base class builds.
 */
using UnityEngine;

[AddComponentMenu("Image Effects/Aubergine/Thicken")]
[ExecuteInEditMode]
public class PP_Thicken : PostProcessBase {

	void OnEnable () {	
		shader = Shader.Find ("Hidden/Aubergine/Thicken");
	}
	
	
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		Graphics.Blit(source, destination, material);
	}
}
