using UnityEngine;

public class TutorialComplete : MonoBehaviour {
    /// <summary>
    /// Static request flag polled in Update; once it is true, the tutorial is left exactly once, to
    /// a destination chosen by GamePlayTutorial.FromScene.
    /// </summary>
    public static bool isStartHunting;

    private bool showingDetails;

    public TutorialComplete()
    {
    }

    private void Start() 
    {
        // Reset on start so that a stale true value cannot make the tutorial exit on its first
        // frame.
        TutorialComplete.isStartHunting = false;
    }

    private void Update() 
    {
        if (TutorialComplete.isStartHunting)
        {
            TutorialComplete.isStartHunting = false;
            // A FromScene that matches none of the four compared strings clears the flag and does
            // nothing else.
            if (GamePlayTutorial.FromScene == "StartScene")
            {
                // Coming from StartScene, the progression hunt number is advanced by one (for
                // example, 0 becomes 1) and stored before moving to the ProShop.
                ProShopManager.ProgressionHuntNumberR3++;
                ProShopManager.store_progressionHuntNumberR3 = true;
                ProShopManager.StoreProgressionHuntNumberR3(ProShopManager.ProgressionHuntNumberR3);
                LoadingScene.levelName = "ProShop";
                ProShopManager.fromLevelCompleteScreen = true;
                Resources.UnloadUnusedAssets();
                Application.LoadLevel("LoadingScene");
            }
            else
            {
                if (GamePlayTutorial.FromScene == "MainMenu")
                {
                    UnityEngine.Debug.Log("last level = " + (GamePlayTutorial.lastLevel));
                    // Coming from MainMenu, the progression is set back to
                    // GamePlayTutorial.lastLevel instead of being advanced.
                    ProShopManager.ProgressionHuntNumberR3 = GamePlayTutorial.lastLevel;
					ProShopManager.store_progressionHuntNumberR3 = true;
                    ProShopManager.StoreProgressionHuntNumberR3(ProShopManager.ProgressionHuntNumberR3);
                    LoadingScene.levelName = "MainMenu";
                    Resources.UnloadUnusedAssets();
                    Application.LoadLevel("LoadingScene");
                }
				else if (GamePlayTutorial.FromScene == "AnyTimeTutorial")
                {
                    UnityEngine.Debug.Log("last level = " + (GamePlayTutorial.lastLevel));
					// This branch restores the progression saved in BowHunterMemory, even though
					// the log line above prints lastLevel.
					ProShopManager.ProgressionHuntNumberR3 = BowHunterMemory.GetProgressionhuntNumberR3();
					ProShopManager.store_progressionHuntNumberR3 = true;
                    ProShopManager.StoreProgressionHuntNumberR3(ProShopManager.ProgressionHuntNumberR3);
                    LoadingScene.levelName = "MainMenu";
                    Resources.UnloadUnusedAssets();
                    Application.LoadLevel("LoadingScene");
                }
                else if (GamePlayTutorial.FromScene == "LogoSponsor")
                {
					// The current progression is stored unchanged, and BowHunter_FirstTimeTutorial
					// is set to 1 before the player returns to the logo and sponsor page with
					// movieEnd and fromTutorial raised.
					ProShopManager.store_progressionHuntNumberR3 = true;
                    ProShopManager.StoreProgressionHuntNumberR3(ProShopManager.ProgressionHuntNumberR3);
                    PlayerPrefs.SetInt("BowHunter_FirstTimeTutorial", 1);
                    LogoSponsorScript.movieEnd = true;
                    LogoSponsorScript.fromTutorial = true;
                    LoadingScene.levelName = "Logo&SponsorPage";
                    Resources.UnloadUnusedAssets();
                    Application.LoadLevel("LoadingScene");
                }
            }
        }
    }
}
