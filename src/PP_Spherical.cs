/*
 * Passes every rendered camera frame, in edit mode too, through the hidden Spherical shader, using
 * the material the base class builds.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Aubergine/Spherical")]
public class PP_Spherical : PostProcessBase {

    void OnEnable() {	
		shader = Shader.Find ("Hidden/Aubergine/Spherical");
	}

    void OnRenderImage(RenderTexture source, RenderTexture destination) {
        Graphics.Blit(source, destination, material);
    }
}
