/*
 * Camera preset that slows time hard from first detection, then frames the target while looking
 * back at the incoming bullet. The hooks run in shot order: Shoot, FirstDetected, TargetDetected,
 * TargetHited. The InAction and HitTarget flags gate the later stages. Each hook returns without
 * the base hook when ActionCam is missing.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class AP_SlowHitPreset : AS_ActionPreset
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
				// Time starts slowed to 0.1 at first detection, earlier than in the other presets.
				ActionCam.Slowmotion(0.1f, 10.0f);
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
			// The camera follows the target but looks at the bullet, so the shot is seen arriving.
			ActionCam.ObjectFollowing = target.gameObject;
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.SlowmotionNow(0.08f, 3.0f);
			// Adding 2×right and 2×forward places the camera ahead of the bullet, then (5.5, 5,
			// 5.5) lifts it 5 units higher.
			ActionCam.SetPosition(point + bullet.transform.right * 2 + bullet.transform.forward * 2 + new Vector3( 5.5f, 5.0f, 5.5f ), false);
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
				// Unlike the other presets, Follow is left as it was at impact.
				ActionCam.ObjectFollowing = null;
				ActionCam.ObjectLookAt = null;
				ActionCam.ActionBullet(6);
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
