/*
 * Runs each camera frame through the hidden Vignette shader, sending radius and darkness as
 * _Radius and _Darkness on every frame so inspector edits show without re-enabling the effect.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Aubergine/Vignette")]
public class PP_Vignette : PostProcessBase {

	public float radius =3;
    
    public float darkness =0.5f;

    void OnEnable() {
        shader = Shader.Find("Hidden/Aubergine/Vignette");
    }


    void OnRenderImage(RenderTexture source, RenderTexture destination) {
		material.SetFloat("_Radius", radius);
        material.SetFloat("_Darkness", darkness);

		Graphics.Blit(source, destination, material);
    }
}
