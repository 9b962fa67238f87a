/*
 * Moves the object up and down between its starting height and endPosition.y. At each end it sets
 * a fixed rotation, so the local-forward Translate heads the other way. moveUp and moveDown hold
 * the current direction.
 */
using UnityEngine;

public class SpiderScript : MonoBehaviour {
	public Vector3 endPosition;
	private Vector3 startPosition;
	public bool moveDown;
	public bool moveUp;
	// Use this for initialization
	void Start () 
	{
		startPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(transform.position.y <= endPosition.y && moveUp)
		{
			// Translate is in local space at 1 unit per second. With x rotated to -90, local
			// forward points up; with x at 90, it points down.
			transform.Translate(new Vector3(0f,0f,1f) * Time.deltaTime);
			
		}
		else
		{
			moveUp = false;
			moveDown = true;
			Vector3 updateRotation = transform.rotation.eulerAngles;
			updateRotation.x = 90f; 
			updateRotation.y = -180f; 
			updateRotation.z = 0f; 
			transform.rotation = Quaternion.Euler(updateRotation);;
			
		}
		
		if(transform.position.y >= startPosition.y && moveDown)
		{
			transform.Translate(new Vector3(0f,0f,1f) * Time.deltaTime);
		}
		else
		{
			moveUp = true;
			moveDown = false;
			Vector3 updateRotation = transform.rotation.eulerAngles;
			updateRotation.x = -90f; 
			updateRotation.y = 0f; 
			updateRotation.z = 0f; 
			transform.rotation = Quaternion.Euler(updateRotation);
		}
	}
}
