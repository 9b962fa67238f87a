/*
 * Shows a rangefinder readout by casting a ray up to 1000 units along this object's forward axis
 * every frame. Optics levels 1 to 3 add a random error whose spread shrinks as the level rises,
 * and level 4 is exact. Any other level leaves the last text in place. The error is drawn once and
 * reused until isRandomDamp is cleared, even if the optics level changes.
 */
using UnityEngine;

public class RayDistance : MonoBehaviour
{
    RaycastHit hit;

    public GUIText textToShow;
    float randomDistanceDamp;
    /// <summary>
    /// Static, so it is shared by every RayDistance: once any instance draws, the others skip
    /// drawing and keep their own offset, which starts at 0.
    /// </summary>
    public static bool isRandomDamp;
    // Use this for initialization
    void Start()
    {
        isRandomDamp = false;
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("CurrentoPTICS=" + ProShopManager.currentOptics);
        Vector3 fwd = transform.TransformDirection(Vector3.forward);

        if (Physics.Raycast(transform.position, fwd, out hit, 1000))
        {
            if (ProShopManager.currentOptics == 1)
            {

                if (!isRandomDamp)
                {

                    // The int overload yields a whole-number offset; e.g. a hit at 120.4 with
                    // offset -1 reads "Distance: 119.4".
                    randomDistanceDamp = Random.Range(-2, 2);
                    isRandomDamp = true;
                }
                textToShow.text = "Distance: " + (hit.distance + randomDistanceDamp);
            }
            else if (ProShopManager.currentOptics == 2)
            {
                if (!isRandomDamp)
                {

                    randomDistanceDamp = Random.Range(-1.5f, 1.5f);
                    isRandomDamp = true;
                }
                textToShow.text = "Distance: " + (hit.distance + randomDistanceDamp);
            }
            else if (ProShopManager.currentOptics == 3)
            {
                if (!isRandomDamp)
                {

                    randomDistanceDamp = Random.Range(-1f, 1f);
                    isRandomDamp = true;
                }
                textToShow.text = "Distance: " + (hit.distance + randomDistanceDamp);
            }
            else if (ProShopManager.currentOptics == 4)
            {
                textToShow.text = "Distance: " + hit.distance;
            }

        }
        else
        {
            textToShow.text = "Out of Range";

        }
    }
}
