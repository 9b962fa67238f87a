/*
 * Places this object at one of five preset local positions and rotations, chosen at random when
 * the scene starts.
 */
using UnityEngine;
using System.Collections.Generic;

public class SetUpCamera : MonoBehaviour {

	public List<Vector3> cameraPos;
	public List<Vector3> cameraRot;
	public int random_number;
	
	void Start () 
	{
		
		// The int overload of Random.Range excludes the upper bound, so a value from 0 to 4 comes
		// back. cameraPos and cameraRot are parallel lists that need at least five entries, with
		// rotations in Euler degrees.
		random_number = Random.Range(0, 5);
		
		switch (random_number) 
		{
		case 0:
			transform.localPosition = cameraPos[0];
			transform.localRotation = Quaternion.Euler(cameraRot[0]);
			break;
		case 1:
			transform.localPosition = cameraPos[1];
			transform.localRotation = Quaternion.Euler(cameraRot[1]);
			break;
		case 2:
			transform.localPosition = cameraPos[2];
			transform.localRotation = Quaternion.Euler(cameraRot[2]);
			break;
		case 3:
			transform.localPosition = cameraPos[3];
			transform.localRotation = Quaternion.Euler(cameraRot[3]);
			break;
		case 4:
			transform.localPosition = cameraPos[4];
			transform.localRotation = Quaternion.Euler(cameraRot[4]);
			break;
		case 5:
			transform.localPosition = cameraPos[5];
			transform.localRotation = Quaternion.Euler(cameraRot[5]);
			break;
		}
	}
}
