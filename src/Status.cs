// The damage receiver the Hit_* zones find on their RootObject, here the deer root carrying DeerAIScript.
/*
 * ApplyDamage takes the damage off the deer's healthNow; DeerAIScript runs the death once that
 * reaches its minimum. The push and the hit part passed in are not used.
 */
using UnityEngine;

public class Status : MonoBehaviour {

	public void ApplyDamage (int damage, Vector3 velocity) {
		ApplyDamage(damage, velocity, 0);
	}

	public void ApplyDamage (int damage, Vector3 velocity, int hitPart) {
		GetComponent<DeerAIScript>().healthNow -= damage;
	}
}
