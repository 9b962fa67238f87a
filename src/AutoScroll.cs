/*
 * Moves the credits up by speed units every frame until local y reaches 0.65. Setting the static
 * isCreditClicked snaps them back to the start position once and clears the flag.
 */
using UnityEngine;

public class AutoScroll : MonoBehaviour {

    public float speed;
    public static bool isCreditClicked;

    void Start () {

    }

    void Update () {

        if (isCreditClicked) {
            isCreditClicked = false;
            transform.localPosition = new Vector3(1.047651f, 0f, -0.1f);
        }

        if (transform.localPosition.y < 0.65f) {
            transform.Translate(Vector3.up*speed);
        }
    }
}
