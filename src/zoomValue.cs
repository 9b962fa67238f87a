using UnityEngine;

/// <summary>
/// Stores zoom-in and zoom-out values set in the Inspector, for other scripts to read.
/// </summary>
public class zoomValue : MonoBehaviour {

	public Vector3 zoominValue;
	public Vector3 zoomoutValue;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
