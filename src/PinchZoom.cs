/*
 * With exactly two touches, turns the change in distance between the fingers since the last frame
 * into a change of the camera's field of view, clamped to 0.1–179.9 degrees, or of its orthographic
 * size when the camera is orthographic.
 */
using UnityEngine;

public class PinchZoom : MonoBehaviour {
	/// <summary>
	/// Degrees of field of view per pixel of change in the distance between the fingers.
	/// </summary>
	public float perspectiveZoomSpeed = 0.5f;        // The rate of change of the field of view in perspective mode.
	public float orthoZoomSpeed = 0.5f;        // The rate of change of the orthographic size in orthographic mode.
	
	/// <summary>
	/// Any other touch count, including a single finger, leaves the camera unchanged.
	/// </summary>
	void Update()
	{
		// If there are two touches on the device...
		if (Input.touchCount == 2)
		{
			// Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			
			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			// Pinching in widens the view: a gap shrinking from 300 to 200 pixels gives a
			// difference of 100, adding 100 × 0.5 = 50 degrees. Spreading the fingers narrows the
			// view.
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

			if (camera.orthographic)
			{
				// Change the orthographic size based on the change in distance between the touches.
				camera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
				
				// Make sure the orthographic size never drops below 0.1.
				camera.orthographicSize = Mathf.Max(camera.orthographicSize, 0.1f);
			}
			else
			{
				// Change the field of view based on the change in distance between the touches.
				camera.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
				
				// Clamp the field of view to make sure it's between 0.1 and 179.9.
				camera.fieldOfView = Mathf.Clamp(camera.fieldOfView, 0.1f, 179.9f);
			}

		}
	}
}
