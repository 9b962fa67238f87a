// The direction of the last one-finger swipe, which CharacterZoomRotate reads.
/*
 * A swipe runs from the press to the release of the first mouse button (Unity reports a single
 * finger as that button). The longer axis of the move decides "Left", "Right", "Up" or "Down"; a
 * release where it was pressed is no swipe and keeps the last direction.
 */
using UnityEngine;

public class OneFingerGestureSample : MonoBehaviour {
	public static string swipeDirection = string.Empty;

	private Vector3 pressPosition;

	void Update () {
		if(Input.GetMouseButtonDown(0))
			pressPosition = Input.mousePosition;

		if(Input.GetMouseButtonUp(0))
		{
			float dx = Input.mousePosition.x - pressPosition.x;
			float dy = Input.mousePosition.y - pressPosition.y;
			if(dx == 0 && dy == 0)
				return;
			if(Mathf.Abs(dx) >= Mathf.Abs(dy))
				swipeDirection = dx < 0 ? "Left" : "Right";
			else
				swipeDirection = dy < 0 ? "Down" : "Up";
		}
	}
}
