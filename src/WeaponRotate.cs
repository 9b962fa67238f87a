using UnityEngine;

public class WeaponRotate : MonoBehaviour {

    // Use this for initialization
    void Start () {
    
    }
    
    // Update is called once per frame
    void Update () {
                // Turns 10 degrees a second about the world y axis, whatever the object's own
                // tilt.
                transform.Rotate(0, Time.deltaTime * 10, 0 ,Space.World);
    }
}
