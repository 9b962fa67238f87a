// Thrown salt lick or corn, gone once a deer has eaten it.
/*
 * DeerAIScript.EatFood marks the food eaten and expects it may be destroyed afterwards; deer stop
 * following food that is gone (ThrowFood.food becomes null).
 */
using UnityEngine;

public class Food : MonoBehaviour {
	public bool eaten;

	void Update () {
		if(eaten)
			Destroy(gameObject);
	}
}
