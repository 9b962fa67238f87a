/*
 * Walks the animal forward at Speed toward a random point within 5 units of the world origin at
 * height 1. A new point is chosen once the animal comes within 3 units; at the default 10, that
 * distance takes 0.3 s.
 */
using UnityEngine;

public class BullAI : MonoBehaviour {
	
	Vector3 wayPoint;
	public float Speed=10f;
	
	void Start() {
		this.Wander();
		
	}
	
	void Update() {
		transform.position += transform.TransformDirection(Vector3.forward)*Speed*Time.deltaTime;
		
		if ((transform.position - wayPoint).magnitude < 3f) {
			this.Wander();
		}
	}
	
	void Wander() {
		wayPoint = Random.insideUnitSphere*5f;
		wayPoint.y = 1f;
		transform.LookAt(wayPoint);
		animation.CrossFade("walk");
	}
}
