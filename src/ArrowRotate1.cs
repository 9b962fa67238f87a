/*
 * Spins the object about its local Z axis at 9600 degrees per second.
 */
using UnityEngine;

public class ArrowRotate1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate (0f, 0f, 9600 * Time.deltaTime);
	}
}
