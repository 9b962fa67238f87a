/*
 * Keeps a deer upright and maps its integer status to an animation on each physics step: 0 idle, 1
 * feeding idle, 2 walk, 3 and 4 run. The death codes 5 to 12 and 22 zero healthNow, and the other
 * codes do nothing here. Nothing at all runs once isDead is set.
 */
using UnityEngine;

public class DeeAIStampede : MonoBehaviour
{
	
	public int healthNow;
	public int minhealth;
	public bool isDead;
	public bool arrowStuck;
	public int status = 1;
	void Start()
	{
		// Overrides the inspector default of 1, so the deer always starts in the run state, 3.
		status = (int)DeerStatusStampede.Running;
	}
	void FixedUpdate ()
	{
		if(!isDead)
		{
			Quaternion newQuaternion = rigidbody.rotation;
			// Clearing the x and z parts leaves only turning about the vertical axis, undoing any
			// tilt physics added since the last step.
			newQuaternion[0] = 0;
			newQuaternion[2] = 0;
			rigidbody.rotation= newQuaternion;
			transform.localRotation = newQuaternion;
			if(status==0)
			{
				int index = Random.Range(0, 2);
					// Checking IsPlaying first keeps the cross-fade from restarting on every
					// physics step.
					if (!animation.IsPlaying("Idle"))
					{
						animation.CrossFade("Idle");
					}
			}
			else if(status==1)
			{
				if (!animation.IsPlaying("Idle_Feed"))
				{
					animation.CrossFade("Idle_Feed");
				}
			}
			else if(status==2)
			{
				if (!animation.IsPlaying("Walk"))
				{
					animation.CrossFade("Walk");
				}
			}
			else if(status==3)
			{
				if (!animation.IsPlaying("Run3"))
				{
					animation.CrossFade("Run3");
				}
			}
			else if(status==4)
			{
				if (!animation.IsPlaying("Run3"))
				{
					animation.CrossFade("Run3");
				}
			}
			else if(status==5)
			{
				healthNow = 0;
			}
			else if(status==7)
			{
				healthNow = 0;
			}
			else if(status==9)
			{
				healthNow = 0;
			}
			else if(status==10)
			{
				healthNow = 0;
			}
			else if(status==6)
			{
				healthNow = 0;
			}
			else if(status==8)
			{
				healthNow = 0;
			}
			else if(status==11)
			{
				healthNow = 0;
			}
			else if(status==12)
			{
				healthNow = 0;
			}
			else if(status==22)
			{
				healthNow = 0;
			}
		}
		
    }
	
	/// <summary>
	/// Names for the status codes; status is stored as a plain int, so these values must stay in
	/// step with the numeric checks above.
	/// </summary>
	public enum DeerStatusStampede
	{
		Idle = 0,
		Idle2 = 1,
		Walking = 2,
		Running = 3,
		JumpRun = 4,
		DeathLungLeft = 5,
		DeathHeartLeft = 6,
		DeathLungRight = 7,
		DeathHeartRight = 8,
		DeathLungFront = 9,
		DeathLungBack = 10,
		DeathHeartFront = 11,
		DeathHeartBack=12,
		FrontRightKneeHit=13,
		FrontLeftKneeHit=14,
		AntlerHit=15,
		SimpleHitLeft=16,
		SimpleHitRight=17,
		SimpleHitFront=18,
		SimpleHitBack=19,
		SharpTurnLeft=20,
		SharpTurnRight=21,
		DeathHeadShot=22,
		Attack=23,
		HindRightKneeHit = 24,
		HindLeftKneeHit=25
	}
}
