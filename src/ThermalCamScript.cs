/*
 * Copies the FPS camera's field of view onto this camera every physics step.
 */
using UnityEngine;

public class ThermalCamScript : MonoBehaviour {
	public Camera FPSCamera;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		camera.fieldOfView=FPSCamera.fieldOfView;
	}
}
