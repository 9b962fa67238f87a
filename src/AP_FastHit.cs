/*
 * Camera preset that rides just behind the bullet, then cuts to a fixed side view of the impact
 * point once a target is detected. Shoot resets InAction and Follow. FirstDetected and
 * TargetDetected are gated by InAction and HitTarget, so they do not restart a sequence already
 * running. Without ActionCam each hook returns before the base hook.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class AP_FastHit : AS_ActionPreset
{
	public override void Shoot (GameObject bullet)
	{
        if (ActionCam)
		{
			ActionCam.InAction = false;
			ActionCam.Follow = false;	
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
				ActionCam.Follow = true;
				// The camera goes one unit to the bullet's right and two units behind it along its
				// forward axis.
				ActionCam.SetPosition(bullet.transform.position + bullet.transform.right - bullet.transform.forward * 2, false);
				ActionCam.Slowmotion(0.5f, 10.0f);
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
			// Clearing both target objects leaves the camera on the fixed world point set next.
			ActionCam.ObjectFollowing = null;
			ActionCam.ObjectLookAt = null;
			ActionCam.SetLookAtPosition(point);
			// The fixed offset (-5.5, 0.5, 5.5) puts the view beside the impact, slightly above
			// it.
			ActionCam.SetPosition(point + bullet.transform.right - bullet.transform.forward * 2 + new Vector3( -5.5f, 0.5f, 5.5f), false);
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
			if (!ActionCam.HitTarget)
			{
				ActionCam.Follow = true;
				ActionCam.ObjectFollowing = null;
				ActionCam.ObjectLookAt = null;
				ActionCam.ActionBullet(6);
				// This preset slows less here (0.2) than the other presets (0.1).
				ActionCam.SlowmotionNow(0.2f, 3.0f);
			}
		}
		else
		{
			return;
		}
		base.TargetHited(bullet, target, point);
	}
}
