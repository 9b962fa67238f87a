// One bow view whose Zooming flag is the aim state.
using UnityEngine;

public class GunHanddle_Gun : MonoBehaviour {
	public bool Zooming;
}
