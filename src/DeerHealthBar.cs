// Holds the health DeerAIScript copies to it every physics step.
using UnityEngine;

public class DeerHealthBar : MonoBehaviour {
	public float health;
}
