/*
 * Spins the object about its local Y axis at 9600 degrees per second.
 */
using UnityEngine;

public class ArrowRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.Rotate (0f, 9600 * Time.deltaTime, 0f);
	}
}
