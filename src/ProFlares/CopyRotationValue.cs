using UnityEngine;

namespace ProFlares{
public class CopyRotationValue : MonoBehaviour {

	public Transform target;
	private Transform thisTrans;

	// Use this for initialization
	void Start () {
		thisTrans = transform;

		//check for missing reference
		if(target == null){
			// With no target the script turns itself off, so LateUpdate never reads the missing
			// reference.
			enabled = false;
			return;
		}
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// World rotation of the target is written as local rotation, so it matches in world space
		// only when this object's parent has no rotation.
		thisTrans.localRotation = target.rotation;
	}
}
}
