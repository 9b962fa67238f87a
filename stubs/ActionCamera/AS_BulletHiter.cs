// Stand-in for the action-camera kit's AS_BulletHiter: the part of an object that a bullet reports its hit to (OnHit), with the object's root.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
	// The object the hit part belongs to; its root when the scene set none.
	public GameObject RootObject;

	protected void Awake()
	{
		if (RootObject == null)
		{
			RootObject = transform.root.gameObject;
		}
	}

	// Would play a hit sound at the point; there is no sound here.
	public void AddAudio(Vector3 point)
	{
	}

	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
	}
}
