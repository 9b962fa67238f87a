/*
 * Every frame, Update turns this class's flag fields into the visible state of the pro shop's
 * pages, popups and prompts. It also fills the bow-wear and upgrade prompts with names, sprites
 * and prices read from the Storage tables and BowHunterMemory. Most flags are mirrored on each
 * frame, so a screen object follows its flag and a direct SetActive on it is overwritten on the
 * next frame; the tournament flags instead act as one-shot requests that are cleared once handled.
 * Some steps write state outside the screen: closing the tournament notice changes the
 * MissionManager hunt mode, and currentBow sets BowTextureStatus.BowTextureNumber. The continue,
 * arrow-buy and energy prompt flags clear one another and the blocks run top to bottom, so their
 * order decides which prompt wins, and the gender value finally picks the male or female
 * character, bow set and clothing thumbnails.
 */
using UnityEngine;
using System;

public partial class ProShopManager : MonoBehaviour
{


    // Update is called once per frame
    void Update()
    {
        // Forces a full garbage collection once every 3600 frames, so about once a minute at 60
        // frames per second. It also runs on frame 0, because 0 % 3600 is 0. A full collection can
        // stall a frame, so changing this interval trades memory for hitches.
        if (Time.frameCount % 3600 == 0)
        {
            GC.Collect();
        }


        // Re-read every frame so a music volume change made elsewhere applies here at once,
        // without reloading the scene.
        SoundCamera.GetComponent<AudioSource>().volume = MainMenuScript.music_volume;

        // The energy-full prompt follows show_full_energy on every frame, so hiding it means
        // clearing the flag; calling SetActive(false) on the prompt by itself would be undone on
        // the next frame.
        if (show_full_energy)
        {
            FullEnergyPrompt.SetActive(true);
        }
        else
        {
            FullEnergyPrompt.SetActive(false);
        }

        //////////////////// pages and popups follow their flags
        mainProShop.SetActive(isMainProShop);
        // Nothing here keeps the pages exclusive: each object follows only its own flag, so two
        // flags left true show two pages at once, and switching pages means clearing the old flag
        // as well as setting the new one.
        bowClicked.SetActive(isBowClicked);
        clothingClicked.SetActive(isClothingClicked);
        accessoriesClicked.SetActive(isAccessoriesClicked);
        opticsClicked.SetActive(isOpticsClicked);
        bowUpgrade.SetActive(isBowUpgrade);
        arrowSelection.SetActive(isArrowSelection);
        quiverSelection.SetActive(isQuiverSelection);
        rearsightSelection.SetActive(isRearSightSelection);
        stabilizerSelection.SetActive(isStabilizerSelection);
        areaSelection.SetActive(isAreaSelection);
        inAppPurchase.SetActive(isInAppPurchase);
        levelSelection.SetActive(isLevelSelection);
        // The popups and the rate prompt are mirrored the same way and do not depend on the page
        // flags, so they can appear on top of whichever page is active.
        proShopPopup.SetActive(isProShopPopup);
        adPopup.SetActive(isAdPopup);
        RatePrompt.SetActive(isRatePrompt);

        ///////////// bowDecay show
        if (show_bowDecay_prompt)
        {
            // While the flag stays set, the name, sprite, prices and wear texts are written again
            // every frame, so a change to the equipped bow or its stored decay shows on the next
            // frame without reopening the prompt.
            BowDecayPrompt.SetActive(true);
            // Bow numbers from GetBowEquipped are 1-based, while Storage.BowName and BowSpriteId
            // are 0-based. Hence the minus one: bow 1 reads index 0. An equipped value of 0 or one
            // past the table length throws here.
            BowDecayBowName.GetComponent<tk2dTextMesh>().text = Storage.BowName[BowHunterMemory.GetBowEquipped() - 1];
            // BowSpriteId is read with the same index as Storage.BowName, so the two tables must
            // list the bows in the same order; for bow 4 both read entry 3.
            BowDecayImage.GetComponent<tk2dSprite>().spriteId = BowSpriteId[BowHunterMemory.GetBowEquipped() - 1];

            // All three hunt-number bands set the same prices, 15 for the partial repair and 50
            // for the full one. A new band or a changed price has to be set in the matching branch
            // below.
            if (ProgressionHuntNumberR3 <= 10)
            {
                // Only the labels are set here; nothing in this method takes gold or changes the
                // stored decay.
                BowDecayReapir20Price.GetComponent<tk2dTextMesh>().text = "15";
                BowDecayReapirFullPrice.GetComponent<tk2dTextMesh>().text = "50";

            }
            else if (ProgressionHuntNumberR3 > 10 && ProgressionHuntNumberR3 <= 20)
            {
                // The three conditions, 10 or less, 11 to 20 and above 20, cover every integer, so
                // exactly one branch runs on each frame; a negative hunt count takes the first.
                BowDecayReapir20Price.GetComponent<tk2dTextMesh>().text = "15";
                BowDecayReapirFullPrice.GetComponent<tk2dTextMesh>().text = "50";
            }
            else if (ProgressionHuntNumberR3 > 20)
            {
                BowDecayReapir20Price.GetComponent<tk2dTextMesh>().text = "15";
                BowDecayReapirFullPrice.GetComponent<tk2dTextMesh>().text = "50";
            }

            // Each case reads the wear stored for that bow number and shows it twice. Efficiency
            // is 100 minus the decay and the description shows the decay itself. With a decay of
            // 12, the text reads "Efficiency   88%" and "Bow FPS reduced 12%". A bow number
            // outside 1 to 35 matches no case, so the texts keep whatever the previous frame
            // wrote.
            switch (BowHunterMemory.GetBowEquipped())
            {

                case 1:
                    // The conditional yields the decay itself in both arms, since it only swaps 0
                    // for 0, so the texts show the raw decay and 100 minus it. A decay above 100
                    // would read as a negative efficiency: 120 gives "Efficiency   -20%".
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow1Decay() != 0) ? BowHunterMemory.GetBow1Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow1Decay() != 0) ? BowHunterMemory.GetBow1Decay() : 0) + "%";

                    // C# needs each case to end in a break, so each bow number writes only its own
                    // two texts and never runs into the next case.
                    break;

                case 2:
                    // Each case must call the getter whose number matches its case label; calling
                    // another bow's getter would show that bow's wear under the equipped bow's
                    // name and sprite.
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow2Decay() != 0) ? BowHunterMemory.GetBow2Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow2Decay() != 0) ? BowHunterMemory.GetBow2Decay() : 0) + "%";
                    break;

                case 3:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow3Decay() != 0) ? BowHunterMemory.GetBow3Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow3Decay() != 0) ? BowHunterMemory.GetBow3Decay() : 0) + "%";
                    break;

                case 4:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow4Decay() != 0) ? BowHunterMemory.GetBow4Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow4Decay() != 0) ? BowHunterMemory.GetBow4Decay() : 0) + "%";
                    break;

                case 5:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow5Decay() != 0) ? BowHunterMemory.GetBow5Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow5Decay() != 0) ? BowHunterMemory.GetBow5Decay() : 0) + "%";
                    break;

                case 6:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow6Decay() != 0) ? BowHunterMemory.GetBow6Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow6Decay() != 0) ? BowHunterMemory.GetBow6Decay() : 0) + "%";
                    break;

                case 7:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow7Decay() != 0) ? BowHunterMemory.GetBow7Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow7Decay() != 0) ? BowHunterMemory.GetBow7Decay() : 0) + "%";
                    break;

                case 8:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow8Decay() != 0) ? BowHunterMemory.GetBow8Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow8Decay() != 0) ? BowHunterMemory.GetBow8Decay() : 0) + "%";
                    break;

                case 9:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow9Decay() != 0) ? BowHunterMemory.GetBow9Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow9Decay() != 0) ? BowHunterMemory.GetBow9Decay() : 0) + "%";
                    break;

                case 10:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow10Decay() != 0) ? BowHunterMemory.GetBow10Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow10Decay() != 0) ? BowHunterMemory.GetBow10Decay() : 0) + "%";
                    break;

                case 11:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow11Decay() != 0) ? BowHunterMemory.GetBow11Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow11Decay() != 0) ? BowHunterMemory.GetBow11Decay() : 0) + "%";
                    break;

                case 12:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow12Decay() != 0) ? BowHunterMemory.GetBow12Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow12Decay() != 0) ? BowHunterMemory.GetBow12Decay() : 0) + "%";
                    break;

                case 13:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow13Decay() != 0) ? BowHunterMemory.GetBow13Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow13Decay() != 0) ? BowHunterMemory.GetBow13Decay() : 0) + "%";
                    break;

                case 14:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow14Decay() != 0) ? BowHunterMemory.GetBow14Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow14Decay() != 0) ? BowHunterMemory.GetBow14Decay() : 0) + "%";
                    break;

                case 15:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow15Decay() != 0) ? BowHunterMemory.GetBow15Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow15Decay() != 0) ? BowHunterMemory.GetBow15Decay() : 0) + "%";
                    break;

                case 16:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow16Decay() != 0) ? BowHunterMemory.GetBow16Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow16Decay() != 0) ? BowHunterMemory.GetBow16Decay() : 0) + "%";
                    break;

                case 17:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow17Decay() != 0) ? BowHunterMemory.GetBow17Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow17Decay() != 0) ? BowHunterMemory.GetBow17Decay() : 0) + "%";
                    break;

                case 18:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow18Decay() != 0) ? BowHunterMemory.GetBow18Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow18Decay() != 0) ? BowHunterMemory.GetBow18Decay() : 0) + "%";
                    break;

                case 19:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow19Decay() != 0) ? BowHunterMemory.GetBow19Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow19Decay() != 0) ? BowHunterMemory.GetBow19Decay() : 0) + "%";
                    break;

                case 20:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow20Decay() != 0) ? BowHunterMemory.GetBow20Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow20Decay() != 0) ? BowHunterMemory.GetBow20Decay() : 0) + "%";
                    break;

                case 21:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow21Decay() != 0) ? BowHunterMemory.GetBow21Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow21Decay() != 0) ? BowHunterMemory.GetBow21Decay() : 0) + "%";
                    break;

                case 22:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow22Decay() != 0) ? BowHunterMemory.GetBow22Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow22Decay() != 0) ? BowHunterMemory.GetBow22Decay() : 0) + "%";
                    break;

                case 23:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow23Decay() != 0) ? BowHunterMemory.GetBow23Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow23Decay() != 0) ? BowHunterMemory.GetBow23Decay() : 0) + "%";
                    break;

                case 24:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow24Decay() != 0) ? BowHunterMemory.GetBow24Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow24Decay() != 0) ? BowHunterMemory.GetBow24Decay() : 0) + "%";
                    break;

                case 25:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow25Decay() != 0) ? BowHunterMemory.GetBow25Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow25Decay() != 0) ? BowHunterMemory.GetBow25Decay() : 0) + "%";
                    break;

                case 26:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow26Decay() != 0) ? BowHunterMemory.GetBow26Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow26Decay() != 0) ? BowHunterMemory.GetBow26Decay() : 0) + "%";
                    break;

                case 27:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow27Decay() != 0) ? BowHunterMemory.GetBow27Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow27Decay() != 0) ? BowHunterMemory.GetBow27Decay() : 0) + "%";
                    break;

                case 28:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow28Decay() != 0) ? BowHunterMemory.GetBow28Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow28Decay() != 0) ? BowHunterMemory.GetBow28Decay() : 0) + "%";
                    break;

                case 29:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow29Decay() != 0) ? BowHunterMemory.GetBow29Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow29Decay() != 0) ? BowHunterMemory.GetBow29Decay() : 0) + "%";
                    break;

                case 30:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow30Decay() != 0) ? BowHunterMemory.GetBow30Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow30Decay() != 0) ? BowHunterMemory.GetBow30Decay() : 0) + "%";
                    break;

                case 31:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow31Decay() != 0) ? BowHunterMemory.GetBow31Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow31Decay() != 0) ? BowHunterMemory.GetBow31Decay() : 0) + "%";
                    break;

                case 32:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow32Decay() != 0) ? BowHunterMemory.GetBow32Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow32Decay() != 0) ? BowHunterMemory.GetBow32Decay() : 0) + "%";
                    break;

                case 33:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow33Decay() != 0) ? BowHunterMemory.GetBow33Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow33Decay() != 0) ? BowHunterMemory.GetBow33Decay() : 0) + "%";
                    break;

                case 34:
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow34Decay() != 0) ? BowHunterMemory.GetBow34Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow34Decay() != 0) ? BowHunterMemory.GetBow34Decay() : 0) + "%";
                    break;

                case 35:
                    // Bow 35 is the last case. A bow numbered 36 would need a case here, entries
                    // in Storage.BowName and BowSpriteId, and a case in the bow texture switch
                    // further down.
                    BowDecayText.GetComponent<tk2dTextMesh>().text = "Efficiency   " + (100 - ((BowHunterMemory.GetBow35Decay() != 0) ? BowHunterMemory.GetBow35Decay() : 0)) + "%";
                    BowDecayDescription.GetComponent<tk2dTextMesh>().text = "Bow FPS reduced " + ((BowHunterMemory.GetBow35Decay() != 0) ? BowHunterMemory.GetBow35Decay() : 0) + "%";
                    break;
            }
        }
        else
        {
            // Hiding the prompt does not clear its texts; they are rewritten on the first frame
            // the flag is set again, before that frame is drawn.
            BowDecayPrompt.SetActive(false);
        }


        /////////// tournament show
        if (isTournamentPrompt)
        {
            // The tournament flags are one-shot requests: each is cleared as soon as it is
            // handled, so its action runs on a single frame only. The open request is handled
            // before the close and agree requests. If open and close are set on the same frame,
            // the prompt ends up hidden.
            isTournamentPrompt = false;
            // With the request flag already cleared, the prompt stays visible on later frames
            // until a close or agree request hides it, since no other step in this method turns it
            // off.
            TournamentPrompt.SetActive(true);

        }
        if (isTournamentPromptClose)
        {
            // Clearing the flag first consumes the request, so the hide and the mode switch below
            // run on one frame only, even if the prompt was already hidden.
            isTournamentPromptClose = false;
            TournamentPrompt.SetActive(false);
            // Closing the tournament notice without agreeing also switches the mission mode back
            // from tournament to progression hunt. Agreeing only hides the prompt and leaves the
            // mode as set.
            MissionManager.TournamentHunt = false;
            // Both mode flags are written as a pair, so after a close the tournament flag is false
            // and the progression flag is true whatever they held before.
            MissionManager.ProgreassionHunt = true;
        }
        if (isTournamentAgree)
        {
            // Agreeing consumes its request and hides the prompt; if an open request arrived on
            // the same frame, the prompt shown above is hidden again before the frame is drawn.
            isTournamentAgree = false;
            TournamentPrompt.SetActive(false);
        }

        //////// teournament rules show
        if (isTournamentRulesPrompt)
        {
            // The rules prompt uses its own one-shot open and close requests, separate from the
            // tournament prompt's, so the two prompts can be visible together.
            isTournamentRulesPrompt = false;
            TournamentRulesPrompt.SetActive(true);

        }
        if (isTournamentRulesPromptClose)
        {
            isTournamentRulesPromptClose = false;
            // Closing the rules prompt only hides it; unlike closing the tournament notice, it
            // leaves the MissionManager hunt mode unchanged.
            TournamentRulesPrompt.SetActive(false);
        }



        if (show_upgrade_prompt)
        {
            // While the flag is set the prompt contents are rebuilt every frame. If none of the
            // four FromRecomended flags is set, the prompt still shows, with whatever name, prices
            // and sprites were last written.
            UpgradePrompt.SetActive(true);

            // The FromRecomended blocks are checked in turn, not as alternatives. If more than one
            // flag is set, the last matching block writes the name and prices, and the thermal
            // block wins over all of them. Each block hides only the item sprites it lists.
            if (FromRecomendedBow)
            {
                // The recommended numbers are 1-based like the bow numbers. A value of 0 or below
                // falls back to the first bow in the tables rather than leaving the prompt empty.
                if (recomendedBow > 0)
                {
                    // For recomendedBow 3, the name, sprite and both prices all come from entry 2,
                    // so the four tables must stay parallel. A value past the end of a table
                    // throws when that table is read, and the rest of this frame's Update does not
                    // run.
                    UpgradeItemName.GetComponent<tk2dTextMesh>().text = Storage.BowName[recomendedBow - 1];
                    UpgradeItemBow.GetComponent<tk2dSprite>().spriteId = BowSpriteId[recomendedBow - 1];

                    // Prices are copied as text, so the tables hold display strings rather than
                    // numbers; the gold label is set whatever the cash entry says.
                    UpgradeGoldPrice.GetComponent<tk2dTextMesh>().text = Storage.BowPrice_Gold[recomendedBow - 1];
                    UpgradeCashPrice.GetComponent<tk2dTextMesh>().text = Storage.BowPrice_Cash[recomendedBow - 1];

                    // The string "na" in the cash price table marks an item that cannot be bought
                    // with cash. The cash button and its price are hidden so only the gold price
                    // is offered.
                    if (Storage.BowPrice_Cash[recomendedBow - 1] == "na")
                    {
                        // Hiding the price label as well as the button keeps the "na" marker
                        // itself from being drawn.
                        UpgradeCashButton.SetActive(false);
                        UpgradeCashPrice.SetActive(false);


                    }
                    else
                    {
                        // Both are switched back on because an earlier "na" item, or the thermal
                        // block on an earlier frame, may have hidden them; without this, the cash
                        // option would stay hidden for items that do have a cash price.
                        UpgradeCashButton.SetActive(true);
                        UpgradeCashPrice.SetActive(true);


                    }

                    // Only the bow thumbnail stays on; the other item sprites are turned off so
                    // the picture of a previously shown item does not remain next to the bow's
                    // name.
                    UpgradeItemBow.SetActive(true);
                    UpgradeItemArrow.SetActive(false);
                    UpgradeItemCamo.SetActive(false);
                    UpgradeItemAccessories.SetActive(false);



                }
                else
                {

                    // The fallback reads entry 0 for every field, name, sprite, both prices and
                    // the "na" check, so the prompt stays consistent for a zero or negative
                    // recommendation.
                    UpgradeItemName.GetComponent<tk2dTextMesh>().text = Storage.BowName[0];
                    UpgradeItemBow.GetComponent<tk2dSprite>().spriteId = BowSpriteId[0];

                    UpgradeGoldPrice.GetComponent<tk2dTextMesh>().text = Storage.BowPrice_Gold[0];
                    UpgradeCashPrice.GetComponent<tk2dTextMesh>().text = Storage.BowPrice_Cash[0];


                    if (Storage.BowPrice_Cash[0] == "na")
                    {
                        UpgradeCashButton.SetActive(false);
                        UpgradeCashPrice.SetActive(false);


                    }
                    else
                    {
                        UpgradeCashButton.SetActive(true);
                        UpgradeCashPrice.SetActive(true);


                    }

                    UpgradeItemBow.SetActive(true);
                    UpgradeItemArrow.SetActive(false);
                    UpgradeItemCamo.SetActive(false);
                    UpgradeItemAccessories.SetActive(false);


                }



            }
            // Same layout as the bow block: a 1-based index with a fallback to entry 0 for zero or
            // negative values, and "na" hides the cash purchase.
            if (FromRecomendedArrow)
            {
                // The arrow tables and ArrowSpriteId are indexed together, so recomendedArrow 2
                // reads entry 1 of each, and they must list the arrows in the same order.
                if (recomendedArrow > 0)
                {
                    UpgradeItemName.GetComponent<tk2dTextMesh>().text = Storage.ArrowName[recomendedArrow - 1];
                    UpgradeItemArrow.GetComponent<tk2dSprite>().spriteId = ArrowSpriteId[recomendedArrow - 1];

                    UpgradeGoldPrice.GetComponent<tk2dTextMesh>().text = Storage.ArrowPrice_Gold[recomendedArrow - 1];
                    UpgradeCashPrice.GetComponent<tk2dTextMesh>().text = Storage.ArrowPrice_Cash[recomendedArrow - 1];

                    if (Storage.ArrowPrice_Cash[recomendedArrow - 1] == "na")
                    {
                        UpgradeCashButton.SetActive(false);
                        UpgradeCashPrice.SetActive(false);


                    }
                    else
                    {
                        UpgradeCashButton.SetActive(true);
                        UpgradeCashPrice.SetActive(true);


                    }

                    // When the bow flag was also set, this step turns off the bow sprite the bow
                    // block just turned on, so the picture agrees with the arrow name and prices
                    // written above.
                    UpgradeItemArrow.SetActive(true);
                    UpgradeItemBow.SetActive(false);
                    UpgradeItemCamo.SetActive(false);
                    UpgradeItemAccessories.SetActive(false);



                }
                else
                {

                    UpgradeItemName.GetComponent<tk2dTextMesh>().text = Storage.ArrowName[0];
                    UpgradeItemArrow.GetComponent<tk2dSprite>().spriteId = ArrowSpriteId[0];

                    UpgradeGoldPrice.GetComponent<tk2dTextMesh>().text = Storage.ArrowPrice_Gold[0];
                    UpgradeCashPrice.GetComponent<tk2dTextMesh>().text = Storage.ArrowPrice_Cash[0];


                    if (Storage.ArrowPrice_Cash[0] == "na")
                    {
                        UpgradeCashButton.SetActive(false);
                        UpgradeCashPrice.SetActive(false);


                    }
                    else
                    {
                        UpgradeCashButton.SetActive(true);
                        UpgradeCashPrice.SetActive(true);


                    }

                    UpgradeItemArrow.SetActive(true);
                    UpgradeItemBow.SetActive(false);
                    UpgradeItemCamo.SetActive(false);
                    UpgradeItemAccessories.SetActive(false);


                }



            }
            // Same layout as the bow block, using the camo name, sprite and price tables.
            if (FromRecomendedCamo)
            {
                if (recomendedCamo > 0)
                {
                    // print writes the camo number to the Unity console on every frame this branch
                    // runs, which is every frame the prompt shows a camo with a positive number.
                    print(recomendedCamo);
                    // CamoSpriteId is indexed alongside the Storage camo tables; recomendedCamo 1
                    // reads entry 0 of each.
                    UpgradeItemName.GetComponent<tk2dTextMesh>().text = Storage.CamoName[recomendedCamo - 1];
                    UpgradeItemCamo.GetComponent<tk2dSprite>().spriteId = CamoSpriteId[recomendedCamo - 1];

                    UpgradeGoldPrice.GetComponent<tk2dTextMesh>().text = Storage.CamoPrice_Gold[recomendedCamo - 1];
                    UpgradeCashPrice.GetComponent<tk2dTextMesh>().text = Storage.CamoPrice_Cash[recomendedCamo - 1];

                    if (Storage.CamoPrice_Cash[recomendedCamo - 1] == "na")
                    {
                        UpgradeCashButton.SetActive(false);
                        UpgradeCashPrice.SetActive(false);


                    }
                    else
                    {
                        UpgradeCashButton.SetActive(true);
                        UpgradeCashPrice.SetActive(true);


                    }

                    UpgradeItemArrow.SetActive(false);
                    UpgradeItemBow.SetActive(false);
                    UpgradeItemCamo.SetActive(true);
                    UpgradeItemAccessories.SetActive(false);



                }
                else
                {

                    UpgradeItemName.GetComponent<tk2dTextMesh>().text = Storage.CamoName[0];
                    UpgradeItemCamo.GetComponent<tk2dSprite>().spriteId = CamoSpriteId[0];

                    UpgradeGoldPrice.GetComponent<tk2dTextMesh>().text = Storage.CamoPrice_Gold[0];
                    UpgradeCashPrice.GetComponent<tk2dTextMesh>().text = Storage.CamoPrice_Cash[0];


                    if (Storage.CamoPrice_Cash[0] == "na")
                    {
                        UpgradeCashButton.SetActive(false);
                        UpgradeCashPrice.SetActive(false);


                    }
                    else
                    {
                        UpgradeCashButton.SetActive(true);
                        UpgradeCashPrice.SetActive(true);


                    }

                    UpgradeItemArrow.SetActive(false);
                    UpgradeItemBow.SetActive(false);
                    UpgradeItemCamo.SetActive(true);
                    UpgradeItemAccessories.SetActive(false);


                }



            }
            // The thermal battery is not read from the Storage tables. Its name, accessory sprite
            // 1 and gold price 99 are set here, and the cash option is always hidden.
            if(FromRecomendedThermal)
            {
                UpgradeItemName.GetComponent<tk2dTextMesh>().text ="Thermal Battery";
                UpgradeItemArrow.SetActive(false);
                UpgradeItemBow.SetActive(false);
                UpgradeItemCamo.SetActive(false);
                UpgradeItemAccessories.SetActive(true);
                UpgradeItemAccessories.GetComponent<tk2dSprite>().spriteId = 1;
                UpgradeGoldPrice.GetComponent<tk2dTextMesh>().text = "99";
                // The cash label is given the same "na" marker the tables use for items with no
                // cash price, and is then hidden together with the button.
                UpgradeCashPrice.GetComponent<tk2dTextMesh>().text = "na";
                UpgradeCashPrice.SetActive(false);
                UpgradeCashButton.SetActive(false);

            }





        }
        else
        {
            // Hiding the prompt leaves the recommended numbers and the FromRecomended flags
            // untouched, so the next showing reuses whatever they hold then.
            UpgradePrompt.SetActive(false);
        }



        // The tutorial overlays are tied only to the hunt count. They show before the first
        // progression hunt and hide from then on. A negative count matches neither check and
        // leaves the overlays as they were.
        if (ProgressionHuntNumberR3 == 0)
        {
            TutorialOverlay_Proshop.SetActive(true);
            TutorialOverlay_BowSelection.SetActive(true);
            TutorialOverlay_BowUpgrade.SetActive(true);
            TutorialOverlay_ArrowSelection.SetActive(true);
            TutorialOverlay_AreaSelection.SetActive(true);
            TutorialOverlay_LevelSelection.SetActive(true);

        }

        if (ProgressionHuntNumberR3 > 0)
        {
            // Because these checks run every frame, once the count is above 0 the overlays are
            // switched off again on the next frame even if something turns one of them on.
            TutorialOverlay_Proshop.SetActive(false);
            TutorialOverlay_BowSelection.SetActive(false);
            TutorialOverlay_BowUpgrade.SetActive(false);
            TutorialOverlay_ArrowSelection.SetActive(false);
            TutorialOverlay_AreaSelection.SetActive(false);
            TutorialOverlay_LevelSelection.SetActive(false);

        }
        //////////////////// show coin not enough
        if (showGoldPrompt)
        {
            // GoldPrompt mirrors showGoldPrompt every frame, so it stays up until the flag is
            // cleared.
            GoldPrompt.SetActive(true);
        }
        else
        {
            GoldPrompt.SetActive(false);
        }
        //////////////////// show money not enough
        if (showMoneyPrompt)
        {
            // MoneyPrompt follows showMoneyPrompt the same way; the gold and money prompts do not
            // depend on each other, so both can show at once.
            MoneyPrompt.SetActive(true);
        }
        else
        {
            MoneyPrompt.SetActive(false);
        }

        ///////////////////// recomended gear not selcted
        if (RecomendedGearNotSelected)
        {

            // Once RecomendedGearNotSelectedOnce is set, the warning stays hidden even while the
            // gear is still not the recommended one.
            if (!RecomendedGearNotSelectedOnce)
            {
                // The warning appears on the first upgrade showing and on every third one: counts
                // 1, 3, 6, 9 and so on. A count of 0 also passes, because 0 % 3 is 0.
                if ((MissionManager.numOfShowUpgrade == 1) || (MissionManager.numOfShowUpgrade % 3 == 0))
                {
                    NotRecomendedGearPrompt.SetActive(true);
                }
                else
                {
                    // Counts that are neither 1 nor a multiple of 3 hide the warning: a count of 4
                    // gives 4 % 3 = 1, so the prompt is hidden on that showing.
                    NotRecomendedGearPrompt.SetActive(false);

                }
            }
            else
            {
                NotRecomendedGearPrompt.SetActive(false);
            }

        }
        else
        {
            // With the flag clear the warning is hidden whatever the showing count or the once
            // flag hold.
            NotRecomendedGearPrompt.SetActive(false);
        }


        // The continue, arrow-buy and energy prompts are kept mutually exclusive by clearing each
        // other's flags. The checks run in this order, so the continue prompt wins over the other
        // two and the arrow prompt wins over the energy prompt. A flag cleared by a later check
        // only takes effect on the next frame.
        if (AskContinueHunt)
        {
            // If the arrow flag is also set, it is cleared on the next line before its own check
            // runs, so the arrow prompt is hidden on this same frame.
            ContinueHuntPrompt.SetActive(true);
            isBuyArrowPrompt = false;
            // Clearing showEnergyPrompt here hides the energy prompt on this same frame, because
            // its check runs after this one.
            showEnergyPrompt = false;
        }
        else
        {
            ContinueHuntPrompt.SetActive(false);
        }


        if (isBuyArrowPrompt)
        {
            // When this branch runs, AskContinueHunt is already false, because a set continue flag
            // would have cleared isBuyArrowPrompt above; the arrow prompt therefore only shows
            // while the continue prompt is hidden.
            ArrowBuyPrompt.SetActive(true);
            AskContinueHunt = false;
            // As with the continue block, this clear takes effect on the current frame, since the
            // energy check further down has not run yet.
            showEnergyPrompt = false;

        }
        else
        {
            // The arrow prompt is hidden whenever its flag is clear at this point, which includes
            // the case where the continue block cleared it a few lines above.
            ArrowBuyPrompt.SetActive(false);
        }


        // Bow numbers 1 to 35 map to a texture slot from 0 to 3. The slot is listed per bow
        // because it does not follow a fixed cycle; for example, bow 5 uses slot 0 and bow 29 uses
        // slot 3. Any other value leaves BowTextureNumber unchanged.
        switch (currentBow)
        {
            // Across the 35 cases, slot 0 is used 11 times, slot 1 11 times, slot 2 eight times
            // and slot 3 five times; a new bow needs its own case with the slot it should use.
            case 1:
                // The texture slot follows currentBow, not GetBowEquipped, which the decay prompt
                // and the ActiveBow call below use; if the two disagree, the slot belongs to a
                // different bow from the one shown.
                BowTextureStatus.BowTextureNumber = 0;
                break;

            case 2:
                BowTextureStatus.BowTextureNumber = 1;
                break;

            case 3:
                BowTextureStatus.BowTextureNumber = 2;
                break;

            case 4:
                BowTextureStatus.BowTextureNumber = 3;
                break;

            // Bows 1 to 4 take slots 0 to 3 in order, but bow 5 starts again at 0 and bow 7
            // returns to 0 after bow 6 used slot 1.
            case 5:
                BowTextureStatus.BowTextureNumber = 0;
                break;

            case 6:
                BowTextureStatus.BowTextureNumber = 1;
                break;

            case 7:
                BowTextureStatus.BowTextureNumber = 0;
                break;

            case 8:
                BowTextureStatus.BowTextureNumber = 1;
                break;

            case 9:
                BowTextureStatus.BowTextureNumber = 2;
                break;

            case 10:
                BowTextureStatus.BowTextureNumber = 3;
                break;

            case 11:
                BowTextureStatus.BowTextureNumber = 0;
                break;

            case 12:
                BowTextureStatus.BowTextureNumber = 1;
                break;

            case 13:
                BowTextureStatus.BowTextureNumber = 2;
                break;

            case 14:
                BowTextureStatus.BowTextureNumber = 0;
                break;

            case 15:
                BowTextureStatus.BowTextureNumber = 1;
                break;

            case 16:
                BowTextureStatus.BowTextureNumber = 0;
                break;

            case 17:
                BowTextureStatus.BowTextureNumber = 2;
                break;

            case 18:
                BowTextureStatus.BowTextureNumber = 1;
                break;

            case 19:
                BowTextureStatus.BowTextureNumber = 0;
                break;

            case 20:
                BowTextureStatus.BowTextureNumber = 1;
                break;

            case 21:
                BowTextureStatus.BowTextureNumber = 2;
                break;

            case 22:
                BowTextureStatus.BowTextureNumber = 3;
                break;

            case 23:
                BowTextureStatus.BowTextureNumber = 0;
                break;

            case 24:
                BowTextureStatus.BowTextureNumber = 1;
                break;

            case 25:
                BowTextureStatus.BowTextureNumber = 2;
                break;

            case 26:
                BowTextureStatus.BowTextureNumber = 3;
                break;

            case 27:
                BowTextureStatus.BowTextureNumber = 0;
                break;

            case 28:
                BowTextureStatus.BowTextureNumber = 1;
                break;

            case 29:
                BowTextureStatus.BowTextureNumber = 3;
                break;

            case 30:
                BowTextureStatus.BowTextureNumber = 0;
                break;

            case 31:
                BowTextureStatus.BowTextureNumber = 1;
                break;

            case 32:
                BowTextureStatus.BowTextureNumber = 2;
                break;

            case 33:
                BowTextureStatus.BowTextureNumber = 0;
                break;

            case 34:
                BowTextureStatus.BowTextureNumber = 1;
                break;

            case 35:
                BowTextureStatus.BowTextureNumber = 2;
                break;
        }




        //Energy Code
        if (showEnergyPrompt)
        {
            // When this branch runs, the continue and arrow flags are already false, because
            // either one set at its own check would have cleared showEnergyPrompt; so the energy
            // prompt only shows while both other prompts are hidden.
            EnergyPrompt.SetActive(true);
            isBuyArrowPrompt = false;
            AskContinueHunt = false;
        }
        else
            EnergyPrompt.SetActive(false);

        // Gender 1 selects the male model, bow set and clothing thumbnails, and gender 2 the
        // female ones. Any other value changes none of them, so the previous frame's character and
        // thumbnails stay visible.
        if (gender == 1)
        {
            // ActiveBow is called every frame with the bow set matching the gender, so the bow
            // passed to it follows the equipped bow on the frame after that changes, with no
            // separate refresh step.
            ActiveBow(allBows_male, BowHunterMemory.GetBowEquipped());
            Male_Char.SetActive(true);
            Female_Char.SetActive(false);

            // The five clothing thumbnails use different sprite ids for each gender. Each
            // thumbnail slot has to keep matching the outfit it stands for on that character.
            cloth_thmbnail1.GetComponent<tk2dSprite>().spriteId = 4;
            cloth_thmbnail2.GetComponent<tk2dSprite>().spriteId = 2;
            cloth_thmbnail3.GetComponent<tk2dSprite>().spriteId = 3;
            cloth_thmbnail4.GetComponent<tk2dSprite>().spriteId = 0;
            cloth_thmbnail5.GetComponent<tk2dSprite>().spriteId = 1;

        }
        else if (gender == 2)
        {
            ActiveBow(allBows_female, BowHunterMemory.GetBowEquipped());

            // The female thumbnails use sprite ids 5 to 9 and the male ones 0 to 4, so switching
            // gender only changes the ids and not the thumbnails' sprite collection.
            cloth_thmbnail1.GetComponent<tk2dSprite>().spriteId = 9;
            cloth_thmbnail2.GetComponent<tk2dSprite>().spriteId = 5;
            cloth_thmbnail3.GetComponent<tk2dSprite>().spriteId = 7;
            cloth_thmbnail4.GetComponent<tk2dSprite>().spriteId = 8;
            cloth_thmbnail5.GetComponent<tk2dSprite>().spriteId = 6;

            Male_Char.SetActive(false);
            Female_Char.SetActive(true);


        }
    }
}
