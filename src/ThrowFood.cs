/*
 * Throws a salt lick or corn object from the player and, two seconds later, sends the nearest
 * living deer after it. Other code sets the static food_name and throw_food fields. FixedUpdate
 * acts on throw_food once, copies the living deer from the shared static deers list into
 * tempDeers, launches the food and lowers and saves the matching count. The AlertDeer coroutine
 * then picks the closest deer from that copy.
 */
using UnityEngine;
using System.Collections;
using System;

public class ThrowFood : MonoBehaviour
{
    public GameObject Saltlick;
    public GameObject corn;
    public GameObject fps_camera;
    public static GameObject food;
    public GameObject deer;
    public static System.Collections.Generic.List<GameObject> deers = new System.Collections.Generic.List<GameObject>();
    public System.Collections.Generic.List<GameObject> tempDeers;
    float[] distance;
    public static bool throw_food;
    public GameObject[] alldeers_on_terrain;
    public static string food_name;
    private int adddeer;
    public static int i = 0;
    private int callCount;
    public static bool canThrow = true;
    public static int saltlickNumber = 1;
    public static int cornNumber = 1;
    private static bool setDeers = false;
    void Start()
    {
        // Static fields keep their values across scene loads, so Start resets them for each new
        // scene.
        food_name = string.Empty;
        throw_food = false;
        canThrow = true;
        tempDeers = new System.Collections.Generic.List<GameObject>();
        i = 0;
        setDeers = false;
        canThrow = true;
    }

    void FixedUpdate()
    {

        if (food_name == "saltlick")
        {
            if (throw_food && saltlickNumber > 0)
            {
                canThrow = false;
                // Clearing the request here makes each throw happen once; otherwise every physics
                // step would spawn more food until the count reached zero.
                throw_food = false;
                // The copy skips null entries, dead deer and duplicates.
                tempDeers = new System.Collections.Generic.List<GameObject>();
                foreach (GameObject deer in deers)
                {
                    if (deer != null && !deer.GetComponent<DeerAIScript>().isDead && !tempDeers.Contains(deer))
                    {
                        tempDeers.Add(deer);
                    }
                }
                // Food spawns 4 units ahead, faces where the camera faces, and is pushed 700
                // forward and 80 up.
                food = (GameObject)Instantiate(Saltlick, transform.position + transform.forward * 4, transform.rotation);
                food.transform.rotation = fps_camera.transform.rotation;
                food.rigidbody.AddForce(transform.forward * 700 + Vector3.up * 80);
                saltlickNumber--;
                BowHunterMemory.SetSaltLickEquipped(saltlickNumber);
                // The two-second delay lets the food land before distances are measured.
                StartCoroutine(AlertDeer(2f, food));
            }
        }
        else if (food_name == "corn")
        {
            // The corn branch works the same way as the salt lick branch.
            if (throw_food && cornNumber > 0)
            {
                canThrow = false;
                throw_food = false;
                tempDeers = new System.Collections.Generic.List<GameObject>();
                foreach (GameObject deer in deers)
                {
                    if (deer != null && !deer.GetComponent<DeerAIScript>().isDead && !tempDeers.Contains(deer))
                    {
                        tempDeers.Add(deer);
                    }
                }
                food = (GameObject)Instantiate(corn, transform.position + transform.forward * 4, transform.rotation);
                food.transform.rotation = fps_camera.transform.rotation;
                food.rigidbody.AddForce(transform.forward * 700 + Vector3.up * 80);
                cornNumber--;
                BowHunterMemory.SetCornEquipped(cornNumber);
                StartCoroutine(AlertDeer(2f, food));
            }
        }
    }

    IEnumerator AlertDeer(float wait, GameObject food)
    {
        distance = new float[tempDeers.Count];
        yield return new WaitForSeconds(wait);
        i = 0;
        foreach (GameObject temp in tempDeers)
        {
            if (temp != null && food != null)
            {
                // A destroyed deer or destroyed food gets float.MaxValue, so it sorts last.
                distance[i] = Vector3.Distance(food.transform.position, temp.transform.position);
            }
            else
            {
                distance[i] = float.MaxValue;
            }
            i++;
        }
        // After sorting, distance[0] is the smallest: for 12, 5 and MaxValue it becomes 5, so the
        // deer 5 units away is picked.
        Array.Sort(distance);

        if (tempDeers.Count > 1)
        {
            foreach (GameObject temp in tempDeers)
            {
                // The distance is measured again and must equal distance[0] exactly; if several
                // deer match, the last one wins.
                if (temp != null && Vector3.Distance(food.transform.position, temp.transform.position) == distance[0])
                {
                    deer = temp;
                }
            }
        }
        else if (tempDeers.Count == 1)
        {
            // With only one deer in the copy, it is taken without measuring.
            deer = tempDeers[0];
        }
        else
        {
            deer = null;
        }

        if (deer != null)
        {
            // The deer gets all three settings: it follows, it goes after the food, and its status
            // becomes 2.
            deer.GetComponent<DeerAIScript>().isFollowing = true;
            deer.GetComponent<DeerAIScript>().follow_food = true;
            deer.GetComponent<DeerAIScript>().status = 2;
        }
        callCount++;
    }
}
