// DeerAIScript and WhiteTailDeerAI only declare an unused array of it.
using UnityEngine;

public class DeerColliders : MonoBehaviour {
}
