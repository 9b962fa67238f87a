// A screen effect of the same pack as PP_ThermalVision, switched on and off by LightmapManager and PlayerControlScript.
/*
 * Passes every rendered camera frame through the hidden NightVisionViewer shader, using the
 * material the base class builds.
 */
using UnityEngine;

[AddComponentMenu("Image Effects/Aubergine/NightVisionViewer")]
[ExecuteInEditMode]
public class PP_NightVisionViewer : PostProcessBase {

	void OnEnable () {
		shader = Shader.Find ("Hidden/Aubergine/NightVisionViewer");
	}

	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		Graphics.Blit(source, destination, material);
	}
}
