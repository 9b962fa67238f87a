/*
 * The countdown begins in Start, so a component that is never enabled never schedules the removal
 * of its object.
 */
using UnityEngine;

//	Destroy the object this script is attached too after the set amount of time.
//	Useful to remove particle effects that don't automatically remove themselves

public class ParticleDestroyTime : MonoBehaviour {
	
	public float destroyTime = 5f;
		
	// Use this for initialization
	void Start () {
		
		Destroy(gameObject,destroyTime);
	
	}
	
}
