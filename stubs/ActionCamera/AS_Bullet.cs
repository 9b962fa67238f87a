// Stand-in for the action-camera kit's AS_Bullet: flies along its forward axis, raycasts the stretch it moves each frame, and on a hit tells the hit object's AS_BulletHiters and the action camera's preset, then goes away.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
	public int Damage;
	public float HitForce;
	public float Weight;

	const float Speed = 100f;    // units per second
	const float LifeTime = 10f;  // seconds before a bullet that hit nothing is removed

	AS_ActionPreset preset;

	void Start()
	{
		preset = FindPreset();
		if (preset != null)
		{
			preset.Shoot(gameObject);
		}
		Destroy(gameObject, LifeTime);
	}

	void Update()
	{
		float step = Speed * Time.deltaTime;
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit, step))
		{
			Hit(hit);
			return;
		}
		transform.position = transform.position + transform.forward * step;
	}

	void Hit(RaycastHit hit)
	{
		transform.position = hit.point;
		GameObject target = hit.collider.gameObject;
		System.Collections.Generic.List<AS_BulletHiter> hiters = new System.Collections.Generic.List<AS_BulletHiter>();
		foreach (AS_BulletHiter h in target.GetComponentsInChildren<AS_BulletHiter>(true))
		{
			if (h.gameObject == target)
			{
				hiters.Add(h);
			}
		}
		if (hiters.Count > 0)
		{
			if (preset != null)
			{
				preset.FirstDetected(this, hiters[0], hit.point);
				preset.TargetDetected(this, hiters[0], hit.point);
			}
			foreach (AS_BulletHiter h in hiters)
			{
				h.OnHit(hit, this);
			}
			if (preset != null)
			{
				preset.TargetHited(this, hiters[0], hit.point);
			}
		}
		Destroy(gameObject);
	}

	// The first enabled preset on an active object in the scene.
	static AS_ActionPreset FindPreset()
	{
		foreach (Object o in FindObjectsOfType(typeof(AS_ActionPreset)))
		{
			AS_ActionPreset p = (AS_ActionPreset)o;
			if (p.enabled && p.gameObject.activeInHierarchy)
			{
				return p;
			}
		}
		return null;
	}
}
