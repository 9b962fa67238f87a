/*
 * Controls one weapon-selection button's sprite and lock overlay. It also holds the currently
 * equipped item numbers as shared static state. These numbers are loaded from BowHunterMemory and
 * replaced when other code raises a scroll request flag.
 */
using UnityEngine;

public class WeaponSelectionButtonStatus : MonoBehaviour {

    public GameObject clothLockButton;
    public static int currentQuiver;
    public static int currentRearsight;
    public static int currentStabilizer;
    public static int currentBow;
    public static int currentOptics;
    public static int currentCamo;
    public bool locked;

    /// <summary>
    /// Static, so every button reads and writes the same equipped numbers.
    /// </summary>
    public static int currentArrow = 0;

    public bool selected;
    public int seletcedId;
    public int unselectedId;
    // Use this for initialization
    private void Awake()
    {
        // A stored 0 means nothing was saved, so each slot falls back to item 1. The fields are
        // static, so each instance's Awake reloads the same values.
        currentArrow = BowHunterMemory.GetArrowEquipped() != 0 ? BowHunterMemory.GetArrowEquipped() : 1;
        currentQuiver = BowHunterMemory.GetQuiverEquipped() != 0 ? BowHunterMemory.GetQuiverEquipped() : 1;
        currentRearsight = BowHunterMemory.GetSightEquipped() != 0 ? BowHunterMemory.GetSightEquipped() : 1;
        currentStabilizer = BowHunterMemory.GetStabilizerEquipped() != 0 ? BowHunterMemory.GetStabilizerEquipped() : 1;
        currentBow = BowHunterMemory.GetBowEquipped() != 0 ? BowHunterMemory.GetBowEquipped() : 1;
        currentOptics = BowHunterMemory.GetOpticsEquipped() != 0 ? BowHunterMemory.GetOpticsEquipped() : 1;
        currentCamo = BowHunterMemory.GetCamouflageEquipped() != 0 ? BowHunterMemory.GetCamouflageEquipped() : 1;
    }
    void Start() { 

    }
   public static bool changeBowScroll;
   public static int recomendedBowNumber;
   public static bool changeArrowScroll;
   public static int recomendedArrowNumber;
   public static bool changeCamoScroll;
   public static int recomendedCamoNumber;

    // Update is called once per frame
    void Update () {

        // The first instance whose Update sees a request flag clears it, so the recommended number
        // is copied once per request, not once per button.
        if (changeBowScroll)
        {
            changeBowScroll = false;
            currentBow = recomendedBowNumber ;
        }

        if (changeArrowScroll)
        {
            changeArrowScroll = false;
            currentArrow = recomendedArrowNumber;
        }
        if (changeCamoScroll)
        {
            changeCamoScroll = false;
            currentCamo = recomendedCamoNumber;
        }


        // The sprite id follows selected every frame. The lock overlay is optional and is skipped
        // when not assigned.
        if (selected == true) {
            this.GetComponent<tk2dSprite>().spriteId = this.seletcedId;
        } else {
            this.GetComponent<tk2dSprite>().spriteId = this.unselectedId;
        }
        if (locked == true) {
            if (clothLockButton != null) {
                clothLockButton.SetActive(true);
            }
        } else {
            if (clothLockButton != null) {
                clothLockButton.SetActive(false);
            }
        }
	}

    
    
}
