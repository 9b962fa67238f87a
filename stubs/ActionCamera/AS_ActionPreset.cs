// Stand-in for the action-camera kit's AS_ActionPreset: the base of the camera presets a bullet reports to (shot, target detected, target hit).
using UnityEngine;

public class AS_ActionPreset : MonoBehaviour
{
	public AS_ActionCamera ActionCam;

	public virtual void Shoot(GameObject bullet)
	{
		ActionCam.Detected = false;
		ActionCam.HitTarget = false;
	}

	public virtual void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
	}

	public virtual void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		ActionCam.Detected = true;
	}

	public virtual void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		ActionCam.HitTarget = true;
	}
}
