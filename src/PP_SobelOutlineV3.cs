/*
 * Renders each camera frame through the hidden SobelOutlineV3 shader, with threshold copied into
 * the shader's _Threshold value.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Aubergine/SobelOutlineV3")]
public class PP_SobelOutlineV3 : PostProcessBase {
	
	public float			threshold = 0.7f;

    void Awake () {
        material.SetFloat ("_Threshold", threshold);
    }
	
	void OnEnable () {	
		shader = Shader.Find ("Hidden/Aubergine/SobelOutlineV3");
	}
	
	
    /// <summary>
    /// Sending threshold each frame lets inspector changes apply immediately, even in edit mode.
    /// </summary>
    void OnRenderImage (RenderTexture source, RenderTexture destination) {
        material.SetFloat ("_Threshold", threshold);

        Graphics.Blit (source, destination, material);
    }
}
