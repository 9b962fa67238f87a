// Stand-in for the NJG minimap's OnGUI map component: keeps the icon size the game sets and draws nothing.
using UnityEngine;

public class NJGMapOnGUI : MonoBehaviour
{
	public int iconSize;
}
