/*
 * Camera preset that chases the bullet from behind and keeps it in view right up to impact, with
 * the deepest slowdown at detection. Shoot resets InAction and Follow so a new shot starts clean.
 * Later hooks are gated by InAction or HitTarget. Each hook skips the base hook when ActionCam is
 * absent.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class AP_HitSlowPreset : AS_ActionPreset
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
			// Following and looking at the bullet itself keeps it framed as it closes on the
			// target.
			ActionCam.ObjectFollowing = bullet.gameObject;
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.SlowmotionNow(0.08f, 10.0f);
			// Same one-right, two-behind placement as FirstDetected, then shifted by (5.5, 0.5,
			// 5.5) to the opposite side from AP_FastHit.
			ActionCam.SetPosition(bullet.transform.position + bullet.transform.right - bullet.transform.forward * 2 + new Vector3( 5.5f, 0.5f, 5.5f ), false);
			// Called after positioning, so the bullet action starts from the new camera spot.
			ActionCam.ActionBullet(10);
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
				// On impact, following stays on but both target objects are cleared, which
				// releases the camera from the bullet.
				ActionCam.SlowmotionNow(0.1f, 3.0f);
			}
		}
		else
		{
			return;
		}
		base.TargetHited(bullet, target, point);
	}
}
