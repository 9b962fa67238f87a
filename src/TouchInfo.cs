/*
 * Holds one touch's position, whether its swipe finished, and its start time.
 */
using UnityEngine;

public class TouchInfo {
    public Vector2 touchPosition;
    public bool swipeComplete;
    public float timeSwipeStarted;

}
