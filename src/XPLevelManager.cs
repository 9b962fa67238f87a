/*
 * Tracks the player's level and XP in static fields. Awake restores them from PlayerPrefs, and
 * Update draws them as a level label, a badge sprite and a scaled progress bar. increaseXP adds
 * the reward for the current area and hunt type, then calls CheckLevelUp. CheckLevelUp hands over
 * to levelUpSystem, which raises the level, pays gold and money and loads the next threshold.
 * XPLevelList holds per-level XP thresholds and XPLevelSpriteID holds badge sprite ids; both must
 * be filled before Awake reads them. levelUpSystem leaves curXp unchanged, so thresholds are
 * compared against the running total.
 */
using System.Collections.Generic;
using UnityEngine;

public class XPLevelManager : MonoBehaviour
{
    public static int level = 1;

    public static float curXp;
    public static float maxXp;

    public GameObject PlayerBatch;

    public static bool increaseXp;

    public GameObject PlayerXPProgressbar;

    public static int counter_stored;

    public static int prevLevel;
    public GameObject Levelcount;
    public static bool increaselevel;

    public static int counter;



    public static List<string> XPLevelList;
    public static List<string> XPLevelSpriteID;



    public static float cumulative_diff;


    public static float PlayerXPProgressLength; //from 0 to 1
    public static bool levelIncreased;
    void Awake()
    {
        // A stored level of 0 is treated as no save and becomes 1. The progress counter key is
        // spelled BouHunter, unlike the other keys, and any code reading it must match that
        // spelling.
        level = (PlayerPrefs.GetInt("BowHunter_XPLevel") != 0) ? PlayerPrefs.GetInt("BowHunter_XPLevel") : 1;
        prevLevel = level;
        // Index level holds the threshold for reaching the next level, and int.Parse requires that
        // entry to be a whole number. cumulative_diff is the XP span of the current level: entries
        // 100 and 250 give maxXp 250 and a span of 150.
        maxXp = int.Parse(XPLevelList[level]);
        cumulative_diff = maxXp - float.Parse(XPLevelList[level - 1]);

        curXp = (PlayerPrefs.GetFloat("BowHunter_CurrentXP") != 0) ? PlayerPrefs.GetFloat("BowHunter_CurrentXP") : 0;

        // The number of 100-XP steps in the span, rounded up: 150 gives 1 + 1 = 2, and 200 gives
        // exactly 2.
        counter = (cumulative_diff % 100 != 0) ? (int)(cumulative_diff / 100) + 1: (int)cumulative_diff / 100;

        counter_stored = (PlayerPrefs.GetInt("BouHunter_XPProgressCounter") != 0) ? PlayerPrefs.GetInt("BouHunter_XPProgressCounter") : 0;
        // A saved step count larger than this level's step count is reset to 0 and saved.
        if(counter_stored > counter)
        {
            counter_stored = 0;

            PlayerPrefs.SetInt("BouHunter_XPProgressCounter", counter_stored);
        }

        levelIncreased = false;
    }

    /// <summary>
    /// Raises at most one level per call, even if curXp has passed several thresholds.
    /// </summary>
    public static void CheckLevelUp()
    {
        if (curXp >= maxXp)
        {
            levelUpSystem();
        }
    }


    /// <summary>
    /// The parameter hides the static level field, so this sets maxXp without changing level.
    /// </summary>
    public static void setMaxXPLevel(int level)
    {
        maxXp = int.Parse(XPLevelList[level]);
    }


    public static void increaseXP()
    {
        // Areas 1 and 2 add no XP. In areas 3 and 4, hunt type 1 takes the progression reward and
        // type 3 takes the invitational reward. Each is indexed by the 1-based hunt number minus
        // 1. Type 2 leaves curXp as it is.
        if (SnapToCenter.currentArea == 1)
        {

        }

        if (SnapToCenter.currentArea == 2)
        {

        }

        if (SnapToCenter.currentArea == 3)
        {
            if (MissionManager.Hunt_type == 1)
            {
                curXp += float.Parse(ProgressionHuntManagerR3.ProgressionHuntReward_XP[ProShopManager.ProgressionHuntNumberR3 - 1]);
            }
            else if (MissionManager.Hunt_type == 2)
            {
                curXp = curXp;
            }
            else if (MissionManager.Hunt_type == 3)
            {
                curXp += float.Parse(HuntListStringCSVR3.InvitationalHuntXPReward[ProShopManager.Invitational_Hunt_NumberR3 - 1]);
            }
        }

        if (SnapToCenter.currentArea == 4)
        {
            if (MissionManager.Hunt_type == 1)
            {
                curXp += float.Parse(ProgressionHuntManagerR4.ProgressionHuntReward_XP[ProShopManager.ProgressionHuntNumberR4 - 1]);
            }
            else if (MissionManager.Hunt_type == 2)
            {
                curXp = curXp;
            }
            else if (MissionManager.Hunt_type == 3)
            {
                curXp += float.Parse(HuntListStringCSVR4.InvitationalHuntXPReward[ProShopManager.Invitational_Hunt_NumberR4 - 1]);
            }
        }
        
        
        

        // The step counter is raised and saved on every call, whatever XP was added.
        counter_stored++;

        PlayerPrefs.SetInt("BouHunter_XPProgressCounter", counter_stored);


        // curXp is written to PlayerPrefs only when the increaseXp flag is set, and the flag is
        // then cleared. Without the flag, the gain stays in memory only.
        if (increaseXp)
        {
            increaseXp = false;
            PlayerPrefs.SetFloat("BowHunter_CurrentXP", curXp);
        }
        CheckLevelUp();
    }

    public static void levelUpSystem()
    {
        // prevLevel is set only in Awake, so any level above the loaded one counts as an increase.
        // That sets levelIncreased, which this class clears only in Awake.
        level++;

        if (level > prevLevel)
        {
            increaselevel = true;
            levelIncreased = true;
        }
        

        if (increaselevel)
        {
            increaselevel = false;
            PlayerPrefs.SetInt("BowHunter_XPLevel", level);

            // The reward depends only on the new level's bracket. Up to 10 pays 10 gold and 200
            // money; 11–20 pays 20 and 500; 21–30 pays 30 and 800; 31–40 pays 40 and 1000; above
            // 40 pays 50 and 1500. The inner hunt-number branches cover every value and give the
            // same amounts within a bracket. Reaching level 12 adds 20 gold and 500.
            if (level <= 10)
            {
                if (ProShopManager.ProgressionHuntNumberR3 <= 10)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 10);
                    Storage.totalMoney += 200;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
                else if (ProShopManager.ProgressionHuntNumberR3 > 10 && ProShopManager.ProgressionHuntNumberR3 <= 20)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 10);
                    Storage.totalMoney += 200;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
                else if (ProShopManager.ProgressionHuntNumberR3 > 20)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 10);
                    Storage.totalMoney += 200;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }

            }
            else if (level > 10 && level <= 20)
            {
                if (ProShopManager.ProgressionHuntNumberR3 <= 10)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 20);
                    Storage.totalMoney += 500;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
                else if (ProShopManager.ProgressionHuntNumberR3 > 10 && ProShopManager.ProgressionHuntNumberR3 <= 20)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 20);
                    Storage.totalMoney += 500;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
                else if (ProShopManager.ProgressionHuntNumberR3 > 20)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 20);
                    Storage.totalMoney += 500;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
            }
            else if (level > 20 && level <= 30)
            {
                if (ProShopManager.ProgressionHuntNumberR3 <= 10)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 30);
                    Storage.totalMoney += 800;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
                else if (ProShopManager.ProgressionHuntNumberR3 > 10 && ProShopManager.ProgressionHuntNumberR3 <= 20)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 30);
                    Storage.totalMoney += 800;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
                else if (ProShopManager.ProgressionHuntNumberR3 > 20)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 30);
                    Storage.totalMoney += 800;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
            }
            else if (level > 30 && level <= 40)
            {
                if (ProShopManager.ProgressionHuntNumberR3 <= 10)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 40);
                    Storage.totalMoney += 1000;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
                else if (ProShopManager.ProgressionHuntNumberR3 > 10 && ProShopManager.ProgressionHuntNumberR3 <= 20)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 40);
                    Storage.totalMoney += 1000;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
                else if (ProShopManager.ProgressionHuntNumberR3 > 20)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 40);
                    Storage.totalMoney += 1000;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
            }
            else if (level > 40)
            {
                if (ProShopManager.ProgressionHuntNumberR3 <= 10)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 50);
                    Storage.totalMoney += 1500;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
                else if (ProShopManager.ProgressionHuntNumberR3 > 10 && ProShopManager.ProgressionHuntNumberR3 <= 20)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 50);
                    Storage.totalMoney += 1500;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
                else if (ProShopManager.ProgressionHuntNumberR3 > 20)
                {
                    BowHunterMemory.SetGold(BowHunterMemory.GetGold() + 50);
                    Storage.totalMoney += 1500;
                    BowHunterMemory.SetOBuck(Storage.totalMoney);
                }
            }
            

            


        }


        // The next threshold is read at index level, so the list needs an entry there.
        maxXp = float.Parse(XPLevelList[level]);

        PlayerXPProgressLength = 0;

        counter = 0;
    }


    // Update is called once per frame
    void Update()
    {
        // The second assignment replaces the first, so counter ends up as the XP still missing to
        // maxXp: maxXp 250 and curXp 100 give 150.
        counter = (cumulative_diff % 100 != 0) ? (int)(cumulative_diff / 100) + 1 : (int)cumulative_diff / 100;
        counter = (int)((maxXp - curXp) % maxXp);

        // curXp is a running total, so maxXp 250 and curXp 100 make the bar 0.4 wide.
        PlayerXPProgressLength = (curXp) / (maxXp);

        Levelcount.GetComponent<tk2dTextMesh>().text = "Level " + level;
        // Sprite ids are indexed by level - 1, so level 1 uses the first entry.
        PlayerBatch.GetComponent<tk2dSprite>().spriteId = int.Parse(XPLevelSpriteID[level - 1]);
        
        PlayerXPProgressbar.transform.localScale = new Vector3(PlayerXPProgressLength, 1, 1); //Scale your player progress bar between 0 and 1. Where 0 is your player XP = 0 and 1 is your player XP = maxXP.

    }
}
