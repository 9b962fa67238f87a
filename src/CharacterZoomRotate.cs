/*
 * Rotates or scales the character each frame when the swipe direction read from
 * OneFingerGestureSample matches one of the static flags that other scripts set. Each flag clears
 * itself after a fixed number of frames, so one press gives a timed burst of motion.
 */
using UnityEngine;

public class CharacterZoomRotate : MonoBehaviour {
    //set up for zooming and rotating character via button interactions for character screen
    public int speed;
    public float friction;
	public float lerpSpeed;
	float xDeg, yDeg;
	Quaternion fromRotation, toRotation;
	public static bool turnLeft, turnRight, zoomUp, zoomDown;
	int leftCounter, rightCounter, zoomUpCounter, zoomDownCounter;
	bool zoomingUp, zoomingDown;
	static string swipedDirection;
	// Use this for initialization
	void Start () {
		zoomUp = false;
		zoomDown = false;
		turnLeft = false;
		turnRight = false;
		zoomingUp = false;
		zoomingDown = false;
	}
	
	// Update is called once per frame
	void Update () {
		Quaternion rotLeft = Quaternion.Euler(0, 0.5f, 0);
		Quaternion rotRight = Quaternion.Euler(0, -0.5f, 0);
		swipedDirection = OneFingerGestureSample.swipeDirection;

		// Only one branch runs per frame. Each turn step is 0.5 degrees about Y, so a 100-frame
		// burst with a matching swipe turns 50 degrees.
		if (swipedDirection=="Left" && turnLeft) {
			transform.rotation *= rotLeft;
		}
		else if(swipedDirection=="Right" && turnRight){
			transform.rotation *= rotRight;
		}
		else if(swipedDirection=="Up" && zoomUp){
			if(transform.localScale.x<9.9f){
				zoomingUp=true;
				zoomingDown=false;
			}
			if(zoomingUp && !zoomingDown)
			{
				// Scale grows by 0.01 per frame while x is at most 9.9, and the object moves down
				// 0.65 units each frame. A 50-frame burst from 8.0 reaches 8.5 and moves down
				// 32.5.
				if(transform.localScale.x <= 9.9){
					transform.localScale +=new Vector3(0.01f,0.01f,0.01f);
					transform.position -=new Vector3(0,0.65f,0);
				}				
			}
		}
		else if(swipedDirection=="Down" && zoomDown){
			if(transform.localScale.x>7.9f){
				zoomingDown=true;
				zoomingUp=false;
			}
			if(zoomingDown && !zoomingUp)
			{
				if(transform.localScale.x > 7.9f){
					transform.localScale -=new Vector3(0.01f,0.01f,0.01f);
					transform.position +=new Vector3(0,0.65f,0);
				}
			}		
		}
		// Counters tick while their flag is set even when the swipe does not match, so a burst
		// always ends after 100 turn frames or 50 zoom frames.
		if (turnLeft) {
			leftCounter ++;
			if (leftCounter == 100) {
				leftCounter = 0;
				turnLeft = false;
			}
		}
		if (turnRight) {
			rightCounter ++;
			if (rightCounter == 100) {
				rightCounter = 0;
				turnRight = false;
			}
		}
		if (zoomUp) {
			zoomUpCounter ++;
			if (zoomUpCounter == 50) {
				zoomUpCounter = 0;
				zoomUp = false;
			}	
		}
		if (zoomDown) {
			zoomDownCounter ++;
			if (zoomDownCounter == 50) {
				zoomDownCounter = 0;
				zoomDown = false;
			}
		}
	}
}
