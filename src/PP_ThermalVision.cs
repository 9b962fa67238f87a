/*
 * Passes every rendered camera frame, in edit mode too, through the hidden ThermalVision shader,
 * using the material the base class builds.
 */
using UnityEngine;

[AddComponentMenu("Image Effects/Aubergine/ThermalVision")]
[ExecuteInEditMode]
public class PP_ThermalVision : PostProcessBase {

	void OnEnable () {	
		shader = Shader.Find ("Hidden/Aubergine/ThermalVision");
	}
	
	
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		Graphics.Blit(source, destination, material);
	}
}
