/*
 * Passes each camera frame through the hidden SobelEdge shader and feeds it the public threshold
 * as _Threshold.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Aubergine/SobelEdge")]
public class PP_SobelEdge : PostProcessBase {
	
	public float			threshold = 0.7f;

    void Awake () {
        material.SetFloat ("_Threshold", threshold);
    }
	
	void OnEnable () {	
		shader = Shader.Find ("Hidden/Aubergine/SobelEdge");
	}
	
	
    /// <summary>
    /// The threshold is sent on every frame, so inspector edits show at once, also in edit mode.
    /// </summary>
    void OnRenderImage (RenderTexture source, RenderTexture destination) {
        material.SetFloat ("_Threshold", threshold);
        Graphics.Blit (source, destination, material);
    }
}
