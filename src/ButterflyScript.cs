/*
 * Drifts the object in its local x-y plane at twice a random direction vector per second. A new
 * direction is picked every 1 or 2 seconds, and ResetSec also zeroes the timer.
 */
using UnityEngine;

public class ButterflyScript : MonoBehaviour {

	Vector3 target;
	float timer;
	int sec;
	void Start()
	{
		target = ResetTarget();
		sec = ResetSec();
		timer = 0;
		
	}
	void Update()
	{
		timer += Time.deltaTime;
		if(timer > sec)
		{
			target = ResetTarget();
			sec = ResetSec();
		}
		transform.Translate(target * 2 * Time.deltaTime);
		
	}
	
	Vector3 ResetTarget()
	{
		return new  Vector3(Random.Range(-1f,1f),Random.Range(-1f,1),0f);
	}
	
	int ResetSec()
	{
		timer = 0;
		return Random.Range(1,3);
	}
}
