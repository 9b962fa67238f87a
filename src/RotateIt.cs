/*
 * Spins the object about its own z axis at 10 degrees per second.
 */
using UnityEngine;

public class RotateIt : MonoBehaviour {
	
	void Update () {
        transform.Rotate(Vector3.forward * Time.deltaTime * 10.0f);
	}

}
