/*
 * Base for the screen effects: a subclass sets shader in OnEnable, which Unity runs before Start,
 * so Start can disable the component when image effects or that shader are unsupported.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PostProcessBase : MonoBehaviour {

	public Shader shader;
	private Material m_Material;
	
	protected Material material {
		get {
			if (m_Material == null)
			{
				m_Material = new Material (shader);
                // Built on first use, kept out of the scene view and never saved; OnDisable
                // destroys it, and the next access rebuilds it from the current shader.
                m_Material.hideFlags = HideFlags.HideAndDontSave;
			}
			return m_Material;
		}
	}

    protected void Start () {
		if(!SystemInfo.supportsImageEffects) {
			enabled = false;
			return;
		}
		
		if(!shader || !shader.isSupported) {
			enabled = false;
		}
	}

    protected void OnDisable () {
		if(m_Material) {
			DestroyImmediate(m_Material);
		}
	}
}
