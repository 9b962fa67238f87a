/*
 * Keeps session-wide kill records in static fields. The component's Start resets them, and Update
 * copies its own position each frame. CalculateRangeLargest compares a kill against that position.
 */
using UnityEngine;

public class HitSizeCalculator : MonoBehaviour {

	public static int longestRangeKill;
	public static int largestKill;
	public static Vector3 playerPosition;

	// Use this for initialization
	void Start () {

		// Overwrites the static values, so each Start of this component wipes earlier records.
		playerPosition = transform.position;
		longestRangeKill = 0;
		largestKill = 0;

	}
	
	// Update is called once per frame
	void Update () {
		playerPosition = transform.position;
	}

	public static void CalculateRangeLargest(GameObject deer)
	{
		Vector3 shootPos = playerPosition;

		float distance = Vector3.Distance(shootPos, deer.transform.position);

		// Distances are floored before comparing: a 37.8-unit kill records 37 and replaces a
		// record of 35.
		if (longestRangeKill < Mathf.FloorToInt (distance)) {
						longestRangeKill = Mathf.FloorToInt (distance);
				}

		// Weight comes from the DeerAIScript on the root of the given object and is floored the
		// same way.
		if (largestKill < Mathf.FloorToInt (deer.transform.root.gameObject.GetComponent<DeerAIScript>().DeerWeight)) {
						largestKill = Mathf.FloorToInt (deer.transform.root.gameObject.GetComponent<DeerAIScript>().DeerWeight);
				}



	}
}
