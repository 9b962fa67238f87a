/*
 * Drives the action camera through each stage of a shot. Shoot puts the camera just above the
 * bullet. The two detection hooks fix its gaze on the bullet and slow time. TargetHited picks what
 * to follow and look at from whether a deer was hit and the current area. Each hook returns
 * without calling the base hook when ActionCam is missing.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class AP_BulletFollowPreset : AS_ActionPreset
{
	public override void Shoot (GameObject bullet)
	{
		if (ActionCam)
		{
			// Clearing InAction lets the next FirstDetected start a fresh slow-motion sequence.
			ActionCam.InAction = false;
			ActionCam.ObjectLookAt = bullet;
			// Subtracting (0, -0.1, 0) raises the camera 0.1 units above the bullet.
			ActionCam.SetPosition(bullet.transform.position - new Vector3( 0.0f, -0.1f, 0.0f ), false);
		}
		else
		{
			return;
		}
		base.Shoot(bullet);
	}
	
	public override void FirstDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if (ActionCam)
		{
			if (!ActionCam.InAction)
			{
				ActionCam.ObjectLookAt = bullet.gameObject;
				ActionCam.ActionBullet(10.0f);
				ActionCam.SlowmotionNow(0.1f, 10.0f);
			}
		}
		else
		{
			return;
		}
		base.FirstDetected(bullet, target, point);
	}
	
	public override void TargetDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if (ActionCam)
		{
			if (!ActionCam.HitTarget)
			{
				ActionCam.ObjectLookAt = bullet.gameObject;
				ActionCam.ActionBullet(10.0f);
				ActionCam.SlowmotionNow(0.1f, 10.0f);
				// Unlike Shoot, this passes the camera's own Detected flag as the second argument.
				ActionCam.SetPosition( bullet.transform.position - new Vector3( 0.0f, -0.1f, 0.0f ), ActionCam.Detected );
			}
		}
		else
		{
			return;
		}
		base.TargetDetected(bullet, target, point);
	}
	
	public override void TargetHited (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if (ActionCam)
		{
			ActionCam.Follow = false;
			
			
			// This test reads the hit collider's own name, while the look-at test below reads the
			// root's name.
			if (target.gameObject.name.Contains("WhiteTailDeer"))
			{	
				// Only a deer whose health is exactly 0 is followed; a deer with health left keeps
				// the previous follow object.
				if( target.gameObject.transform.root.GetComponent<DeerAIScript>().healthNow == 0 )
				{
					ActionCam.ObjectFollowing = target.gameObject;
				}
				
			}
			else
			{	
				ActionCam.ObjectFollowing = null;
			}
			
			if (target.gameObject.name.Contains("WhiteTailDeer"))
			{
				ActionCam.SetLookAtPosition(ActionCam.transform.position);	
			}
			else
			{
				ActionCam.SetLookAtPosition(ActionCam.transform.position);	
			}
			
			
			
			if (target.gameObject.transform.root.transform.name.Contains("WhiteTailDeer"))
			{	
				ActionCam.ObjectLookAt = target.gameObject;	
			}
			else
			{	
				
				if( SnapToCenter.currentArea == 1)
				{
					ActionCam.SetLookAtPosition(point);
				}
				else if( SnapToCenter.currentArea == 2)
				{
					// Subtracting (2, -1, 7) moves the look-at point 2 units toward -x, 1 up and 7
					// toward -z; areas outside 1 to 4 keep the look-at set above.
					ActionCam.SetLookAtPosition(point - new Vector3(2.0f,-1.0f,7.0f));
				}
				else if( SnapToCenter.currentArea == 3)
				{
					ActionCam.SetLookAtPosition(point - new Vector3(2.0f,-1.0f,7.0f));
				}
				else if( SnapToCenter.currentArea == 4)
				{
					ActionCam.SetLookAtPosition(point - new Vector3(2.0f,-1.0f,7.0f));
				}
				}
				
			
			if (target.gameObject.transform.root.transform.name.Contains("WhiteTailDeer"))
			{	
				if (target.gameObject.transform.root.gameObject.GetComponent<DeerAIScript>().isInstantKill)
				{	
					ActionCam.ActionBullet(8.0f);
				}
				else
				{	
					ActionCam.ActionBullet(8.0f);
				}
			}
			else
			{	
				ActionCam.ActionBullet(1.0f);
			}
			ActionCam.Slowmotion(0.1f, 1.0f);
		}
		else
		{
			return;
		}
		base.TargetHited(bullet, target, point);
		// Runs after the base hook, so the camera's current position is the last placement
		// applied.
		ActionCam.SetPosition( ActionCam.transform.position, false);
	}
}
