/*
 * Shows one bow from allBows, chosen by the static bow_select code, and switches between a normal
 * view and a cleared, zoomed view when the player double-taps the Bow_area collider. In the zoomed
 * view the static zoomin flag hides the navigation buttons, stops the idle spin and lets
 * release-drags turn the bow. UnclearAll sets zoomout, which brings these back. While the upgrade
 * screen is active, ClearAll or UnclearAll runs every frame, so each Lerp call is one step of an
 * easing animation.
 */
using UnityEngine;

public class Proshop_bow : MonoBehaviour {
    /// <summary>
    /// Static, so all instances share it and it outlives this object. True means the normal view
    /// with buttons on screen, and false means the cleared, zoomed view.
    /// </summary>
    public static bool ClearScreen = true;
    int tapCount;
    /// <summary>
    /// Counts frames only while the button is up. It is the clock for the double-tap test.
    /// </summary>
    int timer;
    bool tapped;
    int time1, time2;
    /// <summary>
    /// Resets the shared static flags so a reloaded scene starts in the normal, unzoomed view.
    /// </summary>
    void Start() {
        zoomin = false;
        zoomout = false;
        tapCount = 0;
        Proshop_bow.ClearScreen = true;
        leftSwipe = false;
        rightSwipe = false;
    }
    public Vector2 firstPressPos;
    public Vector2 secondPressPos;
    public Vector2 currentSwipe;
    public bool leftSwipe, rightSwipe;
    public bool upSwipe, downSwipe;
    public GameObject back_button;
    public GameObject hunt_button;
    public GameObject bank_button;
    public static bool zoomin;
    public static bool zoomout;
    public GameObject[] leftButtons;
    public GameObject[] rightButtons;
    public GameObject InstructionText;
    /// <summary>
    /// Read by Update every frame. Codes 1 to 35 pick a bow and a texture, and any other value,
    /// including the default 0, leaves Bow and the active bows as they are.
    /// </summary>
    public static int bow_select;
    public GameObject Bow_Upgrade_screen;
    public GameObject Bow;

    /// <summary>
    /// Deactivates every entry of allBows except the given index. The loop's local i hides the
    /// swipe counter field i, so that counter is not changed.
    /// </summary>
    public void SetOtherBowsInactive(int activeBow) {
        for (int i = 0; i < allBows.Length; i++) {
            if (activeBow != i) {
                allBows[i].SetActive(false);
            }
        }
    }
    // Update is called once per frame
    void Update () {
        
        // The clock stops while the button is held, so two taps are compared by the frames the
        // button spent up between them.
        if (tapped == false)
        {
            timer++;
        }

        if (Input.GetMouseButtonDown(0))
        {
            tapped = true;
            time1 = timer;

            // With a press at clock 100 and the previous one at 92, the gap of 8 is under 15, so
            // the ray is cast. A gap of 15 or more only records the press. The first press
            // compares against time2 = 0.
            if ((time1 - time2) < 15)
            {
                
                RaycastHit hit;
                Ray ray = camera.ScreenPointToRay(Input.mousePosition);

                // Only a hit on a collider named Bow_area flips ClearScreen. Any other hit, or a
                // miss, keeps the current view.
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.name == "Bow_area")
                    {
                                ClearScreen = !ClearScreen;
                    }
                }
            }

            // Stored after the test so the next press is measured from this one. Three quick taps
            // therefore toggle the view twice.
            time2 = time1;
            tapCount++;
        }

        if (Input.GetMouseButtonUp(0))//for bow
        {
            tapped = false;

        }

        // Codes come in groups per bow: 1 to 4 give bow 0 with textures 0 to 3, and 7 to 10 give
        // bow 2 with textures 0 to 3. Code 16 gives bow 5 with texture 0, and 17 gives bow 4 with
        // texture 2. Because this runs every frame, a new bow_select shows on the next frame.
        switch (bow_select)
        {
            case 1:
                Bow = allBows[0].gameObject;
                allBows[0].SetActive(true);
                BowTextureStatus.BowTextureNumber = 0;
                SetOtherBowsInactive(0);
                break;
            case 2:
                Bow = allBows[0].gameObject;
                allBows[0].SetActive(true);
                BowTextureStatus.BowTextureNumber = 1;
                SetOtherBowsInactive(0);
                break;
            case 3:
                Bow = allBows[0].gameObject;
                allBows[0].SetActive(true);
                BowTextureStatus.BowTextureNumber = 2;
                SetOtherBowsInactive(0);
                break;
            case 4:
                Bow = allBows[0].gameObject;
                allBows[0].SetActive(true);
                BowTextureStatus.BowTextureNumber = 3;
                SetOtherBowsInactive(0);
                break;
            case 5:
                Bow = allBows[1].gameObject;
                allBows[1].SetActive(true);
                BowTextureStatus.BowTextureNumber = 0;
                SetOtherBowsInactive(1);
                break;
            case 6:
                Bow = allBows[1].gameObject;
                allBows[1].SetActive(true);
                BowTextureStatus.BowTextureNumber = 1;
                SetOtherBowsInactive(1);
                break;
            case 7:
                Bow = allBows[2].gameObject;
                allBows[2].SetActive(true);
                BowTextureStatus.BowTextureNumber = 0;
                SetOtherBowsInactive(2);
                break;
            case 8:
                Bow = allBows[2].gameObject;
                allBows[2].SetActive(true);
                BowTextureStatus.BowTextureNumber = 1;
                SetOtherBowsInactive(2);
                break;
            case 9:
                Bow = allBows[2].gameObject;
                allBows[2].SetActive(true);
                BowTextureStatus.BowTextureNumber = 2;
                SetOtherBowsInactive(2);
                break;
            case 10:
                Bow = allBows[2].gameObject;
                allBows[2].SetActive(true);
                BowTextureStatus.BowTextureNumber = 3;
                SetOtherBowsInactive(2);
                break;
            case 11:
                Bow = allBows[3].gameObject;
                allBows[3].SetActive(true);
                BowTextureStatus.BowTextureNumber = 0;
                SetOtherBowsInactive(3);
                break;
            case 12:
                Bow = allBows[3].gameObject;
                allBows[3].SetActive(true);
                BowTextureStatus.BowTextureNumber = 1;
                SetOtherBowsInactive(3);
                break;
            case 13:
                Bow = allBows[3].gameObject;
                allBows[3].SetActive(true);
                BowTextureStatus.BowTextureNumber = 2;
                SetOtherBowsInactive(3);
                break;
            case 14:
                Bow = allBows[4].gameObject;
                allBows[4].SetActive(true);
                BowTextureStatus.BowTextureNumber = 0;
                SetOtherBowsInactive(4);
                break;
            case 15:
                Bow = allBows[4].gameObject;
                allBows[4].SetActive(true);
                BowTextureStatus.BowTextureNumber = 1;
                SetOtherBowsInactive(4);
                break;
            case 16:
                Bow = allBows[5].gameObject;
                allBows[5].SetActive(true);
                BowTextureStatus.BowTextureNumber = 0;
                SetOtherBowsInactive(5);
                break;
            case 17:
                Bow = allBows[4].gameObject;
                allBows[4].SetActive(true);
                BowTextureStatus.BowTextureNumber = 2;
                SetOtherBowsInactive(4);
                break;
            case 18:
                Bow = allBows[5].gameObject;
                allBows[5].SetActive(true);
                BowTextureStatus.BowTextureNumber = 1;
                SetOtherBowsInactive(5);
                break;
            case 19:
                Bow = allBows[6].gameObject;
                allBows[6].SetActive(true);
                BowTextureStatus.BowTextureNumber = 0;
                SetOtherBowsInactive(6);
                break;
            case 20:
                Bow = allBows[6].gameObject;
                allBows[6].SetActive(true);
                BowTextureStatus.BowTextureNumber = 1;
                SetOtherBowsInactive(6);
                break;
            case 21:
                Bow = allBows[6].gameObject;
                allBows[6].SetActive(true);
                BowTextureStatus.BowTextureNumber = 2;
                SetOtherBowsInactive(6);
                break;
            case 22:
                Bow = allBows[6].gameObject;
                allBows[6].SetActive(true);
                BowTextureStatus.BowTextureNumber = 3;
                SetOtherBowsInactive(6);
                break;
            case 23:
                Bow = allBows[7].gameObject;
                allBows[7].SetActive(true);
                BowTextureStatus.BowTextureNumber = 0;
                SetOtherBowsInactive(7);
                break;
            case 24:
                Bow = allBows[7].gameObject;
                allBows[7].SetActive(true);
                BowTextureStatus.BowTextureNumber = 1;
                SetOtherBowsInactive(7);
                break;
            case 25:
                Bow = allBows[7].gameObject;
                allBows[7].SetActive(true);
                BowTextureStatus.BowTextureNumber = 2;
                SetOtherBowsInactive(7);
                break;
            case 26:
                Bow = allBows[7].gameObject;
                allBows[7].SetActive(true);
                BowTextureStatus.BowTextureNumber = 3;
                SetOtherBowsInactive(7);
                break;
            case 27:
                Bow = allBows[8].gameObject;
                allBows[8].SetActive(true);
                BowTextureStatus.BowTextureNumber = 0;
                SetOtherBowsInactive(8);
                break;
            case 28:
                Bow = allBows[8].gameObject;
                allBows[8].SetActive(true);
                BowTextureStatus.BowTextureNumber = 1;
                SetOtherBowsInactive(8);
                break;
            case 29:
                Bow = allBows[8].gameObject;
                allBows[8].SetActive(true);
                BowTextureStatus.BowTextureNumber = 2;
                SetOtherBowsInactive(8);
                break;
            case 30:
                Bow = allBows[8].gameObject;
                allBows[8].SetActive(true);
                BowTextureStatus.BowTextureNumber = 3;
                SetOtherBowsInactive(8);
                break;
            case 31:
                Bow = allBows[9].gameObject;
                allBows[9].SetActive(true);
                BowTextureStatus.BowTextureNumber = 0;
                SetOtherBowsInactive(9);
                break;
            case 32:
                Bow = allBows[9].gameObject;
                allBows[9].SetActive(true);
                BowTextureStatus.BowTextureNumber = 1;
                SetOtherBowsInactive(9);
                break;
            case 33:
                Bow = allBows[9].gameObject;
                allBows[9].SetActive(true);
                BowTextureStatus.BowTextureNumber = 2;
                SetOtherBowsInactive(9);
                break;
            case 34:
                Bow = allBows[10].gameObject;
                allBows[10].SetActive(true);
                BowTextureStatus.BowTextureNumber = 0;
                SetOtherBowsInactive(10);
                break;
            case 35:
                Bow = allBows[10].gameObject;
                allBows[10].SetActive(true);
                BowTextureStatus.BowTextureNumber = 1;
                SetOtherBowsInactive(10);
                break;
        }

        // Zoomed view. Hunt and back are hidden, and bank is hidden only during a bow upgrade. The
        // idle spin stops and swipes are read so the player can turn the bow.
        if (zoomin)
        {
            hunt_button.active = false;
            back_button.active = false;
            if(ProShopManager.isBowUpgrade)
                bank_button.active = false;

            MouseEventCall();
            Bow.GetComponent<WeaponRotate>().enabled = false;
            // Each swipe flag turns the bow 0.5 degrees per frame. The counter reaches 201 on the
            // 201st frame and clears the flag after that frame's turn, for 100.5 degrees in all.
            // Each flag has its own counter, so a horizontal and a vertical turn can run at the
            // same time.
            if(leftSwipe)
            {
                i++;
                if(i > 200) { leftSwipe = false; i = 0; }
                Bow.transform.Rotate(Vector3.forward, -0.5f);
            }
            if (rightSwipe)
            {
                j++;
                if(j > 200) { rightSwipe = false; j = 0; }
                Bow.transform.Rotate(Vector3.forward, 0.5f);
            }
            if (upSwipe)
            {
                k++;
                if (k > 200) { upSwipe = false; k = 0; }
                Bow.transform.Rotate(Vector3.up, 0.5f);
            }
            if (downSwipe)
            {
                l++;
                if (l > 200) { downSwipe = false; l = 0; }
                Bow.transform.Rotate(Vector3.up, -0.5f);
            }
            
        }
        // Normal view. Hunt stays hidden during area selection. During a bow upgrade, bank shows
        // only while no in-app purchase is in progress.
        if (zoomout) {
            Bow.GetComponent<WeaponRotate>().enabled = true;
            if(!ProShopManager.isAreaSelection)
                hunt_button.active = true;
            back_button.active = true;
            if (ProShopManager.isBowUpgrade)
            {
                if (!(ProShopManager.isInAppPurchase))
                    bank_button.active = true;
                else
                    bank_button.active = false;
            }
        }

        // Both branches run only while the upgrade screen is active; otherwise the buttons and the
        // zoom state stay where they are.
        if (ClearScreen == true && Bow_Upgrade_screen.active == true) {
            UnclearAll();
        }

        if (ClearScreen == false && Bow_Upgrade_screen.active == true) {
            ClearAll();
        }

    }

    //Clear/Unclear options
    public void ClearAll() {
        // Called every frame in the cleared view. Left buttons ease toward x = -1750 and right
        // buttons toward 1750, keeping their y and z, and the bow eases to its zoomed-in scale.
        Bow.GetComponent<WeaponRotate>().enabled = false;
        InstructionText.SetActive(false);
        for (int i = 0; i < leftButtons.Length; i++) {
            Vector3 pos = new Vector3(-1750, leftButtons[i].transform.position.y, leftButtons[i].transform.position.z);
            MoveToPoint(pos, leftButtons[i]);
        }

        for (int i = 0; i < rightButtons.Length; i++) {
            Vector3 pos = new Vector3(1750, rightButtons[i].transform.position.y, rightButtons[i].transform.position.z);
            MoveToPoint(pos, rightButtons[i]);
        }
        ZoomInBow();
    }

    public void UnclearAll() {
        // Reverse of ClearAll: buttons ease back to x = -880 and 900, and the bow eases to its
        // zoomed-out scale.
        Bow.GetComponent<WeaponRotate>().enabled = true;
        InstructionText.SetActive(true);
        for (int i = 0; i < leftButtons.Length; i++) {
            Vector3 pos = new Vector3(-880, leftButtons[i].transform.position.y, leftButtons[i].transform.position.z);
            MoveToPoint(pos, leftButtons[i]);
        }

        for (int i = 0; i < rightButtons.Length; i++) {
            Vector3 pos = new Vector3(900, rightButtons[i].transform.position.y, rightButtons[i].transform.position.z);
            MoveToPoint(pos, rightButtons[i]);
        }
        ZoomOutBow();
    }

    // To move utilities with Lerp.
    public void MoveToPoint(Vector3 destPos, GameObject button) {
        // Covers part of the remaining distance each frame. At 60 frames per second t is about
        // 0.083, so a button at -1750 heading to -880 moves about 72 units on the first frame and
        // less after that. Above 0.2 seconds per frame Lerp clamps t to 1 and the button jumps
        // straight to the target.
        button.transform.position = Vector3.Lerp(button.transform.position, destPos, (Time.deltaTime * 5));
    }

    public void ScaleToSize(Vector3 destScale, GameObject bow)
    {
        bow.transform.localScale = Vector3.Lerp(bow.transform.localScale, destScale, (Time.deltaTime * 5));
    }

    public void ZoomInBow() {
        // The target scale comes from the zoomValue component on the current Bow, so each bow
        // object carries its own zoom sizes. zoomin and zoomout are always set opposite.
        Vector3 zoomin1 = Bow.GetComponent<zoomValue>().zoominValue;
        ScaleToSize(zoomin1, Bow);
        zoomin = true;
        zoomout = false;
    }

    public void ZoomOutBow() {
        Vector3 zoomout1 = Bow.GetComponent<zoomValue>().zoomoutValue;
        ScaleToSize(zoomout1, Bow);
        zoomout = true;
        zoomin = false;
    }
    /// <summary>
    /// Frame counters for the left, right, up and down swipe turns in Update. Each resets to 0 once
    /// it passes 200.
    /// </summary>
    int i = 0;
    int j = 0;
    int k = 0;
    int l = 0;
    public void MouseEventCall() {


        // Called from Update only in the zoomed view. A single press can count both as a swipe
        // start here and as a tap in the double-tap test.
        if (Input.GetMouseButtonDown(0)) {
            firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }

        if (Input.GetMouseButtonUp(0)) {
            secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // Normalized so only direction matters: a drag of (-100, 20) becomes about (-0.98,
            // 0.20), a left swipe. A zero-length drag stays (0, 0) and matches no branch. A
            // 45-degree drag, about (0.71, 0.71), also matches none.
            currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
            currentSwipe.Normalize();

            //swipe left
            if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
                // On a unit vector, |y| < 0.5 and |x| < 0.5 cannot both hold, so one release sets
                // at most one pair of flags. A pair set by an earlier swipe may still be counting.
                leftSwipe = true;
                rightSwipe = false;
            }

            //swipe right
            if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
                rightSwipe = true;
                leftSwipe = false;
            }

            //swipe up
            if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
                // An upward drag (positive screen y) sets downSwipe, which Update turns into -0.5
                // degree steps about the up axis. A downward drag sets upSwipe, which gives +0.5
                // degree steps.
                upSwipe = false;
                this.downSwipe = true;
            }

            //swipe down
            if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
                upSwipe = true;
                this.downSwipe = false;
            }
        }

    }
    // all bows of bowselectobject
    public GameObject[] allBows;

}
