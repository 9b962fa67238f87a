/*
 * Runs a first-hunt tutorial that shows one panel from Tutorials at a time. It moves on when the
 * player walks, then turns, then when the static step counters advance. Start switches it on only
 * for progression hunt 1 and records the starting pose. Update compares the live pose with that
 * pose every frame. The step state is held in static fields, so it can be read and written without
 * a reference to this component.
 */
using UnityEngine;


public class TutorialScript : MonoBehaviour
{


    public bool show_tutorial;

    public GameObject[] Tutorials;

    public GameObject LeftJoystick;
    public GameObject RightJoystick;
    public GameObject Player;

    /// <summary>
    /// Holds the current stage name. Update tests it for Thermal, then Zoom, then Shoot, so a stage
    /// change made by one check is handled by the next check in the same frame.
    /// </summary>
    public static string tutorial = "";

    /// <summary>
    /// Each counter starts at 1. Update acts only when a counter reads 2 or 4, and the only value
    /// it writes is 3.
    /// </summary>
    public static int ThermalTutorial = 1;
    public static int zoomTutorial = 1;
    public static int shootTutorial = 1;


    Vector3 PlayerPrevPos;

    Vector3 PlayerCuttentPos;

    float PlayerPrevRotation;
    float PlayerCurrentRotation;
    void Start()
    {
        if (ProShopManager.ProgressionHuntNumberR3 == 1)
        {
            show_tutorial = true;

            PlayerPrevPos = Player.transform.localPosition;

            PlayerCuttentPos = Player.transform.localPosition;

            // Only the y component of the rotation quaternion is stored and compared, not an angle
            // in degrees.
            PlayerPrevRotation = Player.transform.rotation.y;
        }
        else
        {
            show_tutorial = false;
        }
    }


    /// <summary>
    /// Shows the panel at index active and hides every other one. An index outside the array hides
    /// them all.
    /// </summary>
    public void ActivateOne(int active)
    {
        for (int i = 0; i < Tutorials.Length; i++)
        {
            if (i != active)
            {
                Tutorials[i].SetActive(false);
            }
            else
            {
                Tutorials[i].SetActive(true);
            }
        }
    }

    public void DeactivateAllTutorial()
    {
        for (int i = 0; i < Tutorials.Length; i++)
        {
            Tutorials[i].SetActive(false);
        }
    }


    // Update is called once per frame
    void Update()
    {
        if (show_tutorial)
        {

            RightJoystick.GetComponent<EasyJoystick>().enableXaxis = false;
            RightJoystick.GetComponent<EasyJoystick>().enableYaxis = false;

            // Several ActivateOne calls can run in one frame. The last one decides which panel is
            // visible, so later stages override earlier ones every frame.
            ActivateOne(0);

            PlayerCurrentRotation = Player.transform.rotation.y;

            PlayerCuttentPos = Player.transform.localPosition;

            // The axes disabled above are turned back on here every frame once the player is more
            // than 2 units from the start, for example 2.5 units away.
            if (Vector3.Distance(PlayerCuttentPos, PlayerPrevPos) > 2.0f)
            {
                ActivateOne(1);
                RightJoystick.GetComponent<EasyJoystick>().enableXaxis = true;
                RightJoystick.GetComponent<EasyJoystick>().enableYaxis = true;
            }
            if (Mathf.Abs(PlayerCurrentRotation - PlayerPrevRotation) > 0.1f)
            {
                ActivateOne(2);

                tutorial = "Thermal";
            }
           
            if (tutorial == "Thermal")
            {
                if(ThermalTutorial == 2)
                {
                    ThermalTutorial = 3;
                    Tutorials[2].GetComponentInChildren<tk2dTextMesh>().text = "Tap on this icon to disable thermal camera";
                }
                if (ThermalTutorial == 4)
                {
                    ActivateOne(4);
                    tutorial = "Zoom";
                }
            }
            if (tutorial == "Zoom")
            {
                if(zoomTutorial == 2)
                {
                    zoomTutorial = 3;
                    Tutorials[4].GetComponentInChildren<tk2dTextMesh>().text = "Tap on this icon to Zoom out";
                }
                if (zoomTutorial == 4)
                {
                    ActivateOne(5);
                    tutorial = "Shoot";
                }
            }
            // Shoot has only one step. At 2 every panel is hidden, the counter moves to 3 and the
            // tutorial is switched off.
            if (tutorial == "Shoot")
            {
                if (shootTutorial == 2)
                {
                    shootTutorial = 3;
                    DeactivateAllTutorial();
                    show_tutorial = false;
                }
            }
        }
        else
        {
            for (int i = 0; i < Tutorials.Length; i++)
            {
                Tutorials[i].SetActive(false);
            }
        }
    }
}
