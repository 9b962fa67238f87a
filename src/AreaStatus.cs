// The lock flag TrophyRegionSelection sets on each region button.
using UnityEngine;

public class AreaStatus : MonoBehaviour {
	public bool locked;
}
