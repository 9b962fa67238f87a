/*
 * Each physics step pulls this object's rigidbody toward the target, with force growing as the
 * square of the distance.
 */
using UnityEngine;

namespace ProFlares{
public class AddForceToTarget : MonoBehaviour {
	public Transform target;
	public float force;
	public ForceMode mode;

	void FixedUpdate () {
		//Control force with distance
		float distance = Vector3.Distance(transform.position, target.position)*0.01f; 
		Vector3 targetPoint = target.position - transform.position;
		// For example, 10 units away gives a vector of length 10 times 0.1, which is a pull of 1 ×
		// force.
		rigidbody.AddForce(targetPoint * (force * distance), mode);
	}
}
}
