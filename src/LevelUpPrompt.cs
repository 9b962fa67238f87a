/*
 * Fills in a level-up prompt for the player's current level and grants any arrow reward, once per
 * component instance. On its first Update, the component reads level and XP from XPLevelManager.
 * It writes the level heading, a currency award line chosen by level tier, and an arrow line. It
 * also picks a badge sprite. At levels 4 and 6 through 9 it adds five arrows, either to the live
 * count in PlayerControlScript or to the stored counters in BowHunterMemory, depending on which
 * arrow type ProShopManager reports as equipped.
 */
using UnityEngine;

public class LevelUpPrompt : MonoBehaviour
{
    /// <summary>
    /// Static, so this flag and the one below belong to the class and are shared by every prompt
    /// instance rather than held per object.
    /// </summary>
    public static bool isLevelUp = false;
    public static bool isLevelFailed = false;
    /// <summary>
    /// Receives the currency line from the tier ladder, for example "800 OBucks and 30 Gold Coins!"
    /// at level 25.
    /// </summary>
    public tk2dTextMesh Awardtext;
    public tk2dTextMesh ArrowAwardtext;
    public tk2dTextMesh  AndText;
    public tk2dTextMesh  LevelText;
	public tk2dSprite XPBatch;
	public Texture[] BatchImage;
	/// <summary>
	/// One-shot guard: while false, the next Update builds the prompt and grants rewards; once
	/// true, later frames do nothing.
	/// </summary>
	bool onShowLevelUpPrompt = false;
	
	// Use this for initialization
	void Start ()
    {
        // Unity calls Start once per component, so the prompt is built once for each instance. A
        // new instance builds it again and grants the arrows again.
        onShowLevelUpPrompt = false;
	}
	
	// Update is called once per frame
	void Update ()
    {

        // Everything below, including adding arrows, runs only on the first frame. Without this
        // guard the reward would be added every frame.
        if (!onShowLevelUpPrompt)
        {
            // Set before the work, so the block never re-enters even though it runs within a
            // single frame.
            onShowLevelUpPrompt = true;
			
            // Produces a heading such as "Level 7 - ", which the award texts are shown after.
            LevelText.text = "Level " + XPLevelManager.level + " - ";
            // Both this branch and the else branch set the same sprite, award text and arrow
            // reward for a given level; only the order of the steps differs.
            if (XPLevelManager.curXp + 100 < XPLevelManager.maxXp)
            {
                // XPLevelSpriteID holds numeric strings indexed from zero, so level 1 reads entry
                // 0. The level must be at least 1 and within the array, and each entry must parse
                // as an int, or this line throws.
                XPBatch.spriteId = int.Parse(XPLevelManager.XPLevelSpriteID[XPLevelManager.level - 1]);
                ArrowAwardtext.text = " ";
                // Tiers cover levels 1–10, 11–20, 21–30, 31–40 and above 40. For example, level 20
                // falls in the second tier and shows 500 OBucks and 20 Gold Coins.
                if (XPLevelManager.level <= 10)
                {
                    Awardtext.text = "200 OBucks and 10 Gold Coins!";
                }
                else if (XPLevelManager.level > 10 && XPLevelManager.level <= 20)
                {
                    Awardtext.text = "500 OBucks and 20 Gold Coins!";
                }
                else if (XPLevelManager.level > 20 && XPLevelManager.level <= 30)
                {
                    Awardtext.text = "800 OBucks and 30 Gold Coins!";
                }
                else if (XPLevelManager.level > 30 && XPLevelManager.level <= 40)
                {
                    Awardtext.text = "1000 OBucks and 40 Gold Coins!";
                }
                else if (XPLevelManager.level > 40 )
                {
                    Awardtext.text = "1500 OBucks and 50 Gold Coins!";
                }
                XPBatch.spriteId = int.Parse(XPLevelManager.XPLevelSpriteID[XPLevelManager.level - 1]);
                // Only levels 4, 6, 7, 8 and 9 carry an arrow reward: 300gr arrows at 4 and 6,
                // 350gr arrows at 7 to 9.
                if (XPLevelManager.level == 4)
                {
                    ArrowAwardtext.text = "Five 300gr arrows!";
                    AndText.text = "and";
                    // Arrow type 2 is the 300gr arrow here. If it is the equipped type, the five
                    // arrows go straight into the active count; otherwise they go into that type's
                    // saved counter.
                    if (ProShopManager.arrowEquipped == 2)
                    {
                        // Adds to the count the player is currently shooting with, so the reward
                        // is usable at once.
                        PlayerControlScript.ArrowCount += 5;
                    }
                    else
                    {
                        // Reads then writes the stored counter, so the five arrows add to whatever
                        // is already saved for this type.
                        BowHunterMemory.SetArrow2Counter(BowHunterMemory.GetArrow2Counter() + 5);
                    }
                }
                else if (XPLevelManager.level == 6)
                {
                    ArrowAwardtext.text = "Five 300gr arrows!";
                    AndText.text = "and";
                    if (ProShopManager.arrowEquipped == 2)
                    {
                        PlayerControlScript.ArrowCount += 5;
                    }
                    else
                    {
                        BowHunterMemory.SetArrow2Counter(BowHunterMemory.GetArrow2Counter() + 5);
                    }
                }
                else if (XPLevelManager.level == 7)
                {
                    // The 350gr reward checks arrow type 3 and uses the Arrow3 counter, in the
                    // same way the 300gr case uses type 2.
                    ArrowAwardtext.text = "Five 350gr arrows!";
                    AndText.text = "and";
                    if (ProShopManager.arrowEquipped == 3)
                    {
                        PlayerControlScript.ArrowCount += 5;
                    }
                    else
                    {
                        BowHunterMemory.SetArrow3Counter(BowHunterMemory.GetArrow3Counter() + 5);
                    }
                }
                else if (XPLevelManager.level == 8)
                {
                    ArrowAwardtext.text = "Five 350gr arrows!";
                    AndText.text = "and";
                    if (ProShopManager.arrowEquipped == 3)
                    {
                        PlayerControlScript.ArrowCount += 5;
                    }
                    else
                    {
                        BowHunterMemory.SetArrow3Counter(BowHunterMemory.GetArrow3Counter() + 5);
                    }
                }
                else if (XPLevelManager.level == 9)
                {
                    ArrowAwardtext.text = "Five 350gr arrows!";
                    AndText.text = "and";
                    if (ProShopManager.arrowEquipped == 3)
                    {
                        PlayerControlScript.ArrowCount += 5;
                    }
                    else
                    {
                        BowHunterMemory.SetArrow3Counter(BowHunterMemory.GetArrow3Counter() + 5);
                    }
                }
                else
                {
                    // A single space blanks the arrow line and the "and" joiner for levels without
                    // an arrow reward, so no leftover text from the scene shows.
                    ArrowAwardtext.text = " ";
                    AndText.text = " ";
                }
            }
            else
            {
                // Same sprite lookup and preconditions as in the first branch; it is assigned
                // again after the award text below.
                XPBatch.spriteId = int.Parse(XPLevelManager.XPLevelSpriteID[XPLevelManager.level - 1]);
                if (XPLevelManager.level == 4)
                {
                    ArrowAwardtext.text = "Five 300gr arrows!";
                    AndText.text = "and";
                    if (ProShopManager.arrowEquipped == 2)
                    {
                        PlayerControlScript.ArrowCount += 5;
                    }
                    else
                    {
                        BowHunterMemory.SetArrow2Counter(BowHunterMemory.GetArrow2Counter() + 5);
                    }
                }
                else if (XPLevelManager.level == 6)
                {
                    ArrowAwardtext.text = "Five 300gr arrows!";
                    AndText.text = "and";
                    if (ProShopManager.arrowEquipped == 2)
                    {
                        PlayerControlScript.ArrowCount += 5;
                    }
                    else
                    {
                        BowHunterMemory.SetArrow2Counter(BowHunterMemory.GetArrow2Counter() + 5);
                    }
                }
                else if (XPLevelManager.level == 7)
                {
                    ArrowAwardtext.text = "Five 350gr arrows!";
                    AndText.text = "and";
                    if (ProShopManager.arrowEquipped == 3)
                    {
                        PlayerControlScript.ArrowCount += 5;
                    }
                    else
                    {
                        BowHunterMemory.SetArrow3Counter(BowHunterMemory.GetArrow3Counter() + 5);
                    }
                }
                else if (XPLevelManager.level == 8)
                {
                    ArrowAwardtext.text = "Five 350gr arrows!";
                    AndText.text = "and";
                    if (ProShopManager.arrowEquipped == 3)
                    {
                        PlayerControlScript.ArrowCount += 5;
                    }
                    else
                    {
                        BowHunterMemory.SetArrow3Counter(BowHunterMemory.GetArrow3Counter() + 5);
                    }
                }
                else if (XPLevelManager.level == 9)
                {
                    ArrowAwardtext.text = "Five 350gr arrows!";
                    AndText.text = "and";
                    if (ProShopManager.arrowEquipped == 3)
                    {
                        PlayerControlScript.ArrowCount += 5;
                    }
                    else
                    {
                        BowHunterMemory.SetArrow3Counter(BowHunterMemory.GetArrow3Counter() + 5);
                    }
                }
                else
                {
                    ArrowAwardtext.text = " ";
                    AndText.text = " ";
                }
                // The same tier ladder as the first branch; for example, level 45 goes past every
                // bound and shows 1500 OBucks and 50 Gold Coins.
                if (XPLevelManager.level <= 10)
                {
                    Awardtext.text = "200 OBucks and 10 Gold Coins!";
                }
                else if (XPLevelManager.level > 10 && XPLevelManager.level <= 20)
                {
                    Awardtext.text = "500 OBucks and 20 Gold Coins!";
                }
                else if (XPLevelManager.level > 20 && XPLevelManager.level <= 30)
                {
                    Awardtext.text = "800 OBucks and 30 Gold Coins!";
                }
                else if (XPLevelManager.level > 30 && XPLevelManager.level <= 40)
                {
                    Awardtext.text = "1000 OBucks and 40 Gold Coins!";
                }
                else if (XPLevelManager.level > 40)
                {
                    Awardtext.text = "1500 OBucks and 50 Gold Coins!";
                }
                // The final sprite assignment in this branch. It reads the same entry as above, so
                // the badge is unchanged.
                XPBatch.spriteId = int.Parse(XPLevelManager.XPLevelSpriteID[XPLevelManager.level - 1]);
        }
    }
	}
	
}
