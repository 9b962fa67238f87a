/*
 * A component with no members, so attaching it adds no behaviour to its GameObject.
 */
using UnityEngine;

public class TutorialPlayerDeerDistanceCheck : MonoBehaviour {
	
	
	
	
}
