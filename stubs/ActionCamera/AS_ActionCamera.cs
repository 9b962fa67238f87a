// Stand-in for the action-camera kit's AS_ActionCamera: switches its camera on for a bullet action, runs slow motion, and raises clearTargetOn when the action is over.
using UnityEngine;

public class AS_ActionCamera : MonoBehaviour
{
	// True once a bullet action has finished (GameManager and MissionControl wait for it after a kill).
	public static bool clearTargetOn;

	public GameObject ObjectFollowing;
	public GameObject ObjectLookAt;
	public bool Detected;
	public bool Follow;
	public bool HitTarget;
	public bool InAction;

	float actionLeft;
	float slowLeft;
	bool cleared; // an action has ended and no other runs: clearTargetOn stays raised (GameManager lowers it for the kill popup, MissionControl counts steps of it)

	// The action camera is off until a bullet action starts.
	void Start()
	{
		SetCamera(false);
	}

	// Durations are in real seconds: slow motion does not stretch them.
	void Update()
	{
		float realDelta = Time.timeScale > 0 ? Time.deltaTime / Time.timeScale : 0;
		if (slowLeft > 0)
		{
			slowLeft -= realDelta;
			if (slowLeft <= 0)
			{
				Time.timeScale = 1f;
			}
		}
		if (InAction || actionLeft > 0)
		{
			if (ObjectLookAt)
			{
				transform.LookAt(ObjectLookAt.transform.position);
			}
			// An action whose InAction was cleared (a new arrow shot) ends as one whose time ran out.
			actionLeft = InAction ? actionLeft - realDelta : 0;
			if (actionLeft <= 0)
			{
				InAction = false;
				slowLeft = 0;
				Time.timeScale = 1f;
				SetCamera(false);
				cleared = true;
			}
		}
		if (cleared)
		{
			clearTargetOn = true;
		}
	}

	public void ActionBullet(float duration)
	{
		InAction = true;
		actionLeft = duration;
		cleared = false;
		clearTargetOn = false;
		SetCamera(true);
	}

	public void SetPosition(Vector3 position, bool detected)
	{
		transform.position = position;
		Detected = detected;
	}

	public void SetLookAtPosition(Vector3 position)
	{
		transform.LookAt(position);
	}

	public void Slowmotion(float timeScale, float duration)
	{
		SlowmotionNow(timeScale, duration);
	}

	public void SlowmotionNow(float timeScale, float duration)
	{
		Time.timeScale = timeScale;
		slowLeft = duration;
	}

	void SetCamera(bool on)
	{
		Camera cam = GetComponent<Camera>();
		if (cam != null)
		{
			cam.enabled = on;
		}
	}
}
