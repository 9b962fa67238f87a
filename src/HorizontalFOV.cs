/*
 * Works out the horizontal angle that matches the camera's starting vertical field of view and
 * aspect once, then keeps that horizontal angle every frame by setting the matching vertical field of view.
 */
using UnityEngine;

public class HorizontalFOV : MonoBehaviour {
	public float fieldOfView = 60.0f;
	private float vFOVrad;
	private float cameraHeightAt1;
	private float hFOVrad;
	private float hFOV;
	void Start () {
		vFOVrad = camera.fieldOfView * Mathf.Deg2Rad;
		cameraHeightAt1 = Mathf.Tan(vFOVrad * 0.5f);
		// Example: 60° at aspect 16/9 gives tan 30° = 0.577, × 1.778 = 1.026, atan 45.7°, doubled
		// 91.5°.
		hFOVrad = Mathf.Atan(cameraHeightAt1 * camera.aspect) * 2;
		hFOV = hFOVrad * Mathf.Rad2Deg;
	}
	
	void Update () {
		
		Debug.Log("Pixel "+camera.pixelWidth+" "+camera.pixelHeight+" field of view "+hFOV+" "+vFOVrad);
		camera.fieldOfView = Mathf.Atan(Mathf.Tan(hFOVrad * 0.5f) / camera.aspect) * 2 * Mathf.Rad2Deg;
	}
}
