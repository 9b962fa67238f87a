/*
 * Runs an animal along a looping chain of waypoints while the static startRunning flag is true,
 * and idles otherwise. Start raises that flag, and AnimalAIScript raises it too when its animal
 * dies. Trigger contacts advance the waypoint index, and isDead hides the map icon and stops
 * everything else.
 */
using UnityEngine;
using System.Collections; using System.Collections.Generic;
public class AnimalAIScript1 : MonoBehaviour {
	
	public Transform[] waypoints;
	public float speed = 1.0f;
	public bool loop = true;
	public float accel = 0.8f;
	public float speedLimit = 10.0f;
	private int currentWaypoint=0;
	public bool isDead= false;
	public bool staticAI= false;
	private float duration=10; //10 seconds
	private bool stopMovement= false;
	private bool attackMovement= false;
	private int WPindexPointer=0;
	private Transform waypoint;
	private float currentSpeed;
	public GameObject mapIcon;
	
	public	static bool startRunning;
	// Use this for initialization
	void Start () {
		stopMovement = false;
		InvokeRepeating("CheckMove", 0.010f, 5f);
		WPindexPointer=0;
		isDead=false;
		mapIcon.SetActive(true);
		startRunning= true;
		
	}
	void FixedUpdate ()
	{
		if(!isDead)
		{
			if(startRunning)
			{
				animation.CrossFade("run");
				Move();
			}
			else{
				animation.CrossFade("idle");
			}
			// Refreshed after Move, so Move steers toward the waypoint cached on the previous
			// step; on the first step it is still null and Move does nothing.
			waypoint = waypoints[WPindexPointer];
		}
		else
		{
			mapIcon.SetActive(false);
		}
	}
	
	void CheckMove()
	{
		int WPindex = Random.Range(0, 3);
		switch (WPindex)
		{
			case 0:
				stopMovement = true;
				attackMovement=false;
				break;
			case 1:
				stopMovement = false;
				attackMovement=false;
				break;
			case 2:
				stopMovement = false;
				attackMovement=true;
				break;
		}
	}
	void Move() {
		// Move our position a step closer to the target.
		if (waypoint) {
			
			Quaternion targetRotation = Quaternion.LookRotation(waypoint.position - transform.position);
			// Turns a fixed fraction of the remaining angle each step, 0.2 with a 0.02 s physics
			// step, so the turn eases out as the heading lines up.
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 10);
			
			currentSpeed += (accel * accel);
			transform.Translate(0,0, Time.deltaTime * currentSpeed);
			
			if (currentSpeed >= speedLimit) {
				currentSpeed = speedLimit;
			}
		}
	}
	void OnTriggerEnter() {
		
		WPindexPointer ++;
		
		// Wrapping to 0 makes the route loop after the last waypoint.
		if (WPindexPointer >= waypoints.Length) {
			
			WPindexPointer = 0;
		}
	}
}
