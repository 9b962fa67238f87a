/*
 * Snaps a horizontally scrolled strip of four area buttons to an area. While a scroll flag is set,
 * the area is picked from the strip's local x. Every frame, x eases toward that area's XPos
 * target, and the current area's button gets a different sprite id. currentArea is static and is
 * saved through BowHunterMemory, so other code can read or reset it.
 */
using UnityEngine;

public class SnapToCenter : MonoBehaviour {

    /// <summary>
    /// Scroll direction flags set by other code. While both are false the area stays fixed and the
    /// strip only eases.
    /// </summary>
    public static bool isRight;
    public static bool isLeft;
    public float dampingValue;

    public GameObject Button_SouthEast;
    public GameObject Button_NorthWest;
    public GameObject Button_Texas;
    public GameObject Button_MidWest;

    public float XPos1,XPos2,XPos3,XPos4;

    public static int currentArea = 3;

    void Start() {

        // A saved region of 0 means none was stored, so area 3 is used.
        currentArea = BowHunterMemory.GetPlayerPlayingRegion() != 0 ? BowHunterMemory.GetPlayerPlayingRegion() : 3;
    }

    /// <summary>
    /// Resets to area 3, both in memory and in saved data.
    /// </summary>
    public static void SetAreatoOne() {
        currentArea = 3;
        BowHunterMemory.SetPlayerPlayingRegion(3);

    }
    void Update () {

        // Each area swaps one button from its default id: area 1 the SouthEast button, 2
        // NorthWest, 3 Texas and 4 MidWest. Any other area value changes no sprite.
        switch (currentArea) {
            case 1:
                Button_SouthEast.GetComponent<tk2dSprite>().spriteId = 5;
                Button_NorthWest.GetComponent<tk2dSprite>().spriteId = 2;
                Button_Texas.GetComponent<tk2dSprite>().spriteId = 3;
                Button_MidWest.GetComponent<tk2dSprite>().spriteId = 4;
                break;
               
            case 2:
                Button_SouthEast.GetComponent<tk2dSprite>().spriteId = 8;
                Button_NorthWest.GetComponent<tk2dSprite>().spriteId = 9;
                Button_Texas.GetComponent<tk2dSprite>().spriteId = 3;
                Button_MidWest.GetComponent<tk2dSprite>().spriteId = 4;
                break;
              
            case 3:

                Button_SouthEast.GetComponent<tk2dSprite>().spriteId = 8;
                Button_NorthWest.GetComponent<tk2dSprite>().spriteId = 2;
                Button_Texas.GetComponent<tk2dSprite>().spriteId = 6;
                Button_MidWest.GetComponent<tk2dSprite>().spriteId = 4;

               break;
              
            case 4:
                Button_SouthEast.GetComponent<tk2dSprite>().spriteId = 8;
                Button_NorthWest.GetComponent<tk2dSprite>().spriteId = 2;
                Button_Texas.GetComponent<tk2dSprite>().spriteId = 3;
                Button_MidWest.GetComponent<tk2dSprite>().spriteId = 11;
                break;
              
           
        }

        if (isRight)
        {
            // The tests run in order and later ones overwrite earlier ones, so x = -4.0 gives 2,
            // then 3, and ends at 3. Between -1.337569 and -0.8419694 no test matches and the area
            // is kept.
            if (this.transform.localPosition.x > -0.8419694f)
                 currentArea = 1;
            if (this.transform.localPosition.x < -1.337569f)
                currentArea = 2;
            if (this.transform.localPosition.x < -3.772184f)
                currentArea = 3;
            if (this.transform.localPosition.x < -6.278949f)
                currentArea = 4;
           
        }

        if (isLeft) {
           
           

            // Moving left steps back at most one area per frame. Each test only checks its own
            // area, and the tests run from 2 upward.
            if (currentArea == 2) {

                if (this.transform.localPosition.x > -1.352865f)
                    currentArea = 1;
            }
            if (currentArea == 3) {

                if (this.transform.localPosition.x > -3.904796f)
                    currentArea = 2;
            }
            if (currentArea == 4) {

                if (this.transform.localPosition.x > -6.401812f)
                    currentArea = 3;

            }
        }

        if (currentArea == 1)
        {
            
            // Eases with t = Time.deltaTime * dampingValue, so a larger damping snaps faster. Area
            // values outside 1 to 4 leave the strip in place.
            this.transform.localPosition = Vector3.Lerp(this.transform.localPosition, new Vector3(XPos1, this.transform.localPosition.y, this.transform.localPosition.z), Time.deltaTime * dampingValue);
        }
        if (currentArea == 2)
        {
            this.transform.localPosition = Vector3.Lerp(this.transform.localPosition, new Vector3(XPos2, this.transform.localPosition.y, this.transform.localPosition.z), Time.deltaTime * dampingValue);
        }
        if (currentArea == 3)
        {
            this.transform.localPosition = Vector3.Lerp(this.transform.localPosition, new Vector3(XPos3, this.transform.localPosition.y, this.transform.localPosition.z), Time.deltaTime * dampingValue);
        }
        if (currentArea == 4)
        {
            this.transform.localPosition = Vector3.Lerp(this.transform.localPosition, new Vector3(XPos4, this.transform.localPosition.y, this.transform.localPosition.z), Time.deltaTime * dampingValue);
        }

    }

}
