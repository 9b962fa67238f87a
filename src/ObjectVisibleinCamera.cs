/*
 * Turns this component on when any camera sees the object's renderer, and off when none does.
 */
using UnityEngine;

public class ObjectVisibleinCamera : MonoBehaviour {
	
	public ObjectVisibleinCamera(){
		
	}
	
	void Start () {
	}
	
	void Update () {
	}
	
	void OnBecameVisible() {
		enabled = true;
	}
	
	void OnBecameInvisible() {
		enabled = false; // stops script from running when object is not visible
	}
}
