/*
 * Drives an animal that plays idle while alive. Once isDead is set, it hides its map icon and
 * raises the static AnimalAIScript1.startRunning, the flag that sets AnimalAIScript1 animals
 * running. Every 5 seconds CheckMove reshuffles two movement flags. Any trigger contact advances a
 * looping waypoint index, and the waypoint at that index is cached on each physics step.
 */
using UnityEngine;
using System.Collections; using System.Collections.Generic;
public class AnimalAIScript : MonoBehaviour {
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
	public GameObject player;
	public GameObject mobileTerrain;
	
	
	void Start () {
		stopMovement = false;
		InvokeRepeating("CheckMove", 0.010f, 5.0f);
		WPindexPointer=0;
		isDead=false;
		mapIcon.SetActive(true);
	}
	void FixedUpdate ()
	{
		if(!isDead)
		{
			if(!staticAI)
			{
				if(stopMovement == true)
				{
					animation.CrossFade("idle");
				}
				else if(stopMovement == false && attackMovement == false)
				{
					animation.CrossFade("idle");
				}
				else if(attackMovement == true)
				{
					animation.CrossFade("idle");
				}
				// Needs at least one waypoint, or this index throws.
				waypoint = waypoints[WPindexPointer];
			}
			else
			{
				animation.CrossFade("idle");
			}
		}
		else
		{
			mapIcon.SetActive(false);
			// Raised on every physics step while dead, not only once.
			AnimalAIScript1.startRunning=true;
		}
	}
	
	void CheckMove()
	{
		// The int overload's upper bound is exclusive, so this picks 0, 1 or 2, one per case.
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
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 1);
			
			// Speed grows by accel squared per call, 0.64 with the default 0.8, so from 0 it
			// passes the cap of 10 on the 16th call and is clamped there.
			currentSpeed += (accel * accel);
			transform.Translate(0,0, Time.deltaTime * currentSpeed);
			
			if (currentSpeed >= speedLimit) {
				currentSpeed = speedLimit;
			}
		}
	}
	void OnTriggerEnter() {
		
		// Any trigger contact counts as reaching the waypoint; past the last entry the index wraps
		// to 0.
		WPindexPointer ++;
		
		if (WPindexPointer >= waypoints.Length) {
			
			WPindexPointer = 0;
		}
	}
}
