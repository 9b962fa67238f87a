/*
 * Moves a deer forward along its local Z and holds terrain probes that keep it on ground whose
 * height lies between minHeight and maxHeight. GetPathDirection first asks TestPosition whether
 * the current spot is out of that band and, if so, heads back toward in-band ground. Otherwise it
 * probes ahead with TestDirection and bends toward whichever side stays in band longer. Every
 * probe casts a ray straight down onto the terrain object's collider.
 */
using UnityEngine;

public class WhiteTailDeerAI : MonoBehaviour {
	public enum DeerStatus1 {
		Idle = 0,
		Idle2 = 1,
		Walking = 2,
		Running = 3,
		JumpRun = 4,
		DeathLung = 5,
		DeathHeart = 6
	}
	
	private DeerColliders[] colliders;

	private float acceleration = 0.05f;
	private float turning = 3.0f;
	private float maxIdleTime = 4.0f;
	private float seekPlayerTime = 6.0f;
	private float scaredTime = 4.0f;
	private float fishingTime = 30.0f;
	private float shyDistance = 10.0f;
	private float scaredDistance = 5.0f;
	private float walkSpeed = 1.0f;
	private float runSpeed = 1.0f;
	private float jumpRunSpeed = 1.0f;
	private float walkAnimSpeed = 2.0f;
	private float runAnimSpeed = 9.0f;
	private float jumpRunAnimSpeed = 9.0f;
	/// <summary>
	/// This is the band of terrain heights the deer may walk on. Probe rays also start at maxHeight
	/// and reach 2*maxHeight = 84 units down, far below minHeight.
	/// </summary>
	private float minHeight = 34.1f;
	private float maxHeight = 42.0f;
	private int status = (int)DeerStatus1.Idle2;
	private float hitTestDistanceIncrement = 1.0f;
	private float hitTestDistanceMax = 50.0f;
	private float hitTestTimeIncrement = 0.2f;
	
	private Transform myT;
	private Animation anim;
	public Transform player;

	
	public GameObject terrain;
	
	private Vector3 offsetMoveDirection;
	private Vector3 usedMoveDirection;
	private Vector3 velocity;
	private Vector3 forward;
	private bool strechNeck;
	private bool running;
	private float lastSpeed;
	private float currentSpeed;

	
	// Use this for initialization
	
	void  Start () {
		// FindWithTag returns null when no object is tagged Player, so the scene needs one before
		// Start runs.
		GameObject obj = GameObject.FindWithTag("Player");
		player = obj.transform;
		myT = this.transform;
		anim = GetComponentInChildren<Animation>();
		// The walk and run clips get walkAnimSpeed and runAnimSpeed, while
		// runAttack gets jumpRunAnimSpeed.
		anim["walk"].speed = walkAnimSpeed;
		anim["run"].speed = runAnimSpeed;
		anim["runAttack"].speed = jumpRunAnimSpeed;
	}
	
	// Update is called once per frame
	void Update ()
	{	
		// Speed grows by acceleration squared (0.0025) every frame, so after 400 frames the deer
		// moves at 1 unit per second.
		currentSpeed += acceleration * acceleration;
		this.transform.Translate(0,0,Time.deltaTime*currentSpeed);
		

		
	}
	
	Vector3 GetPathDirection(Vector3 curPos, Vector3 wantedDirection){
		Vector3 testDirection;
		Vector3 moveDirection;
		float rightDistance;
		float leftDistance;
		float testDistance;
		float t;
		
		moveDirection = TestPosition(curPos);
		if(moveDirection!=Vector3.zero)
			return moveDirection.normalized;
		
		//Check the area in front for changes in height
		testDirection = Vector3.Cross(wantedDirection, Vector3.up);
		
		testDistance = TestDirection(myT.position, wantedDirection);
		if(testDistance > hitTestDistanceMax)
			return wantedDirection;
		
		// Closer edges bend the side probes harder. An edge 10 units ahead gives t = 0.8, so the
		// lerp weight toward the perpendicular is t*t = 0.64.
		t = 1-(Mathf.Clamp01(testDistance/hitTestDistanceMax));
		
		rightDistance = TestDirection(myT.position, Vector3.Lerp (wantedDirection, testDirection, t*t));
		
		
		
		leftDistance = TestDirection(myT.position, Vector3.Lerp (wantedDirection, -testDirection, t*t));
		
		// A side wins only if it beats the other side, the straight probe and a single step. Ties
		// fall through to the straight path, or to zero.
		if(rightDistance > leftDistance && rightDistance > testDistance && rightDistance > hitTestDistanceIncrement){
			return Vector3.Lerp (wantedDirection, testDirection, t*t).normalized;
		}
		
		if(leftDistance > rightDistance && leftDistance > testDistance && leftDistance > hitTestDistanceIncrement){
			return Vector3.Lerp (wantedDirection, -testDirection, t*t).normalized;
		}
		
		if(testDistance > hitTestDistanceIncrement){
			return wantedDirection;
		}
		return Vector3.zero;
	}
	
	/// <summary>
	/// Walks outward in 1-unit steps and samples the terrain height under each point. It returns
	/// the distance of the first sample outside the band, or 51 when all 50 samples stay inside.
	/// </summary>
	float TestDirection(Vector3 position, Vector3 direction){
		float dist;
		Vector3 currentPosition;
		dist = 0;
		while(true){
			dist += hitTestDistanceIncrement;
			if(dist > hitTestDistanceMax){
				return dist;
			}
			currentPosition = position + (direction * dist);
			
			RaycastHit hitInfo;
			
			Ray HitRay = new Ray(new Vector3(currentPosition.x,this.maxHeight,currentPosition.z),Vector3.down);
			if (terrain.collider.Raycast(HitRay, out hitInfo, 2f * maxHeight)){
				
			}
			
			float y = hitInfo.point.y;
			
			if(y>maxHeight||y<minHeight){
				//stop
				break;
			}
			
		}
		return dist;
	}
	
	/// <summary>
	/// Returns zero while testPos is inside the band. Otherwise it returns the unit direction
	/// toward a nearby in-band point, or zero if none is found.
	/// </summary>
	Vector3 TestPosition(Vector3 testPos){
		Vector3 returnVector;
		Vector3 curPos = testPos;
		RaycastHit hitInfo;
		Ray HitRay = new Ray(new Vector3(testPos.x,this.maxHeight,testPos.z),Vector3.down);
		if (terrain.collider.Raycast(HitRay, out hitInfo, 2f * maxHeight)){
			
		}
		float y = hitInfo.point.y;
		
		
		
		if(y>maxHeight||y<minHeight){
			float closestT = 100;
			//find direction
			float midHeight = (maxHeight*0.5f) + (minHeight*0.5f);
			
			bool found = false;
			
			// Tries rings of radius 3, 4.5 and so on up to 13.5, with eight directions 45 degrees
			// apart on each ring. The whole ring is scanned before found ends the search, and the
			// sample nearest mid height (38.05) wins.
			for(float ts=1;!found&&ts<5;ts+=0.5f){
				for(float angle=0;angle<360;angle+=45){
					Vector3 direction = Quaternion.Euler(0,angle,0) * Vector3.forward;
					Vector3 movePos = testPos + (direction * hitTestDistanceIncrement*ts*3.0f);
					
					HitRay = new Ray(new Vector3(movePos.x,this.maxHeight,movePos.z),Vector3.down);
					if (terrain.collider.Raycast(HitRay, out hitInfo, 2f * maxHeight)){
						
					}
					float curY = hitInfo.point.y;
				
					float curT = Mathf.Abs(curY - midHeight);
				
					if(curY < maxHeight && curY > minHeight && closestT > curT){
						found = true;
						closestT = curT;
						curPos = movePos;
					}
				}
				
			}
			
		}
		
		Vector3 forward = curPos - testPos;
		if(forward.magnitude>0.01f)
			returnVector = forward.normalized;
		else
			returnVector = Vector3.zero;
		
		return returnVector;
	}
	
}
