/*
 * Destroys a stuck arrow after 200 physics steps. On spawn, it sends InitiatePanicByNearMiss to
 * every collider within 8 units whose name contains "Deer".
 */
using UnityEngine;

public class StuckedArrowScript : MonoBehaviour {
	private int stuckCounter;
	// Use this for initialization
	void Start () {
		stuckCounter = 0;
		checkNearByGameObject(transform.position,8);
	}
	
	void FixedUpdate()
	{
		// Under a Deer root, the countdown runs only while that deer is not dead, and on removal
		// it clears the deer's arrowStuck flag. Destroy is deferred, so that access still works.
		if(gameObject.transform.root.name.Contains("Deer"))
		{
			if(!gameObject.transform.root.gameObject.GetComponent<DeerAIScript>().isDead)
			{
				stuckCounter ++;
				if(stuckCounter == 200)
				{
					stuckCounter = 0;
					Destroy(gameObject);
					gameObject.transform.root.gameObject.GetComponent<DeerAIScript>().arrowStuck = false;
				}
			}
		}
		else
		{
			stuckCounter ++;
			if(stuckCounter == 200)
			{
				stuckCounter = 0;
				Destroy(gameObject);
			}
		}
	}
	
	private  void checkNearByGameObject(Vector3 center, float radius)	
	{
		Collider[] colliders = Physics.OverlapSphere(center, radius);
		for (int i = 0; i < colliders.Length; ++i) 
		{
			if(colliders[i].name.Contains("Deer"))
			{
				colliders[i].SendMessage("InitiatePanicByNearMiss",SendMessageOptions.DontRequireReceiver);
			}
		} 
	}	
}
