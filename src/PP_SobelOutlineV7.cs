/*
 * Renders each camera frame through the hidden SobelOutlineV7 shader, with threshold copied into
 * the shader's _Threshold value.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Aubergine/SobelOutlineV7")]
public class PP_SobelOutlineV7 : PostProcessBase {
	
	public float			threshold = 0.7f;
	
    void Awake () {
        material.SetFloat ("_Threshold", threshold);
    }
	
	void OnEnable () {	
		shader = Shader.Find ("Hidden/Aubergine/SobelOutlineV7");
	}
	
	
    /// <summary>
    /// Sending threshold each frame lets inspector changes apply immediately, even in edit mode.
    /// </summary>
    void OnRenderImage (RenderTexture source, RenderTexture destination) {
        material.SetFloat ("_Threshold", threshold);

        Graphics.Blit (source, destination, material);
    }
}
