using UnityEngine;

public class TournamentOverAllHunt : MonoBehaviour {
    /// <summary>
    /// Static request flag polled in Update; once it is true, Update performs a one-shot move to
    /// the ProShop through the loading scene and clears the flag again.
    /// </summary>
    public static bool isHuntButton;

    /// <summary>
    /// Static request flag handled like isHuntButton, except that it also records bow decay for the
    /// equipped bow and resets the tournament hunt number to 1 before going to the ProShop.
    /// </summary>
    public static bool isStartOver;

    /// <summary>
    /// Static request flag that, once seen true in Update, saves the bow decay and battery timers
    /// and sends the player to the TrophyRoom rather than the ProShop.
    /// </summary>
    public static bool isTrophyButton;

    public tk2dTextMesh firstPrizeText;

    public tk2dTextMesh secondPrizeText;

    public tk2dTextMesh thirdPrizeText;

    public tk2dTextMesh firstPrizeGoldText;

    public tk2dTextMesh secondPrizeGoldText;

    public tk2dTextMesh thirdPrizeGoldText;

    public TournamentOverAllHunt()
    {
    }

    private void Start() 
    {
        // All three flags are cleared on start, so a request left true from an earlier scene
        // cannot fire a scene change on this screen's first frame.
        TournamentOverAllHunt.isHuntButton = false;
        TournamentOverAllHunt.isStartOver = false;
        TournamentOverAllHunt.isTrophyButton = false;
        // An empty prize string blanks the label instead of showing a bare dollar line; for
        // example, firstPrize "500" renders "First Prize : $ 500".
        if (FullTournamentParser.firstPrize == string.Empty)
        {
            this.firstPrizeText.text = string.Empty;
        }
        else
        {
            this.firstPrizeText.text = "First Prize : $ " + FullTournamentParser.firstPrize;
        }
        if (FullTournamentParser.secondPrize == string.Empty)
        {
            this.secondPrizeText.text = string.Empty;
        }
        else
        {
            this.secondPrizeText.text = "Second Prize : $  " + FullTournamentParser.secondPrize;
        }
        if (FullTournamentParser.thirdPrize == string.Empty)
        {
            this.thirdPrizeText.text = string.Empty;
        }
        else
        {
            this.thirdPrizeText.text = "Third Prize : $ " + FullTournamentParser.thirdPrize;
        }
        // Gold labels have no empty check, so they always show "Gold Prize : " followed by the
        // value, even when that value is empty.
        this.firstPrizeGoldText.text = "Gold Prize : " + FullTournamentParser.firstPrizeGold;
        this.secondPrizeGoldText.text = "Gold Prize : " + FullTournamentParser.secondPrizeGold;
        this.thirdPrizeGoldText.text = "Gold Prize : " + FullTournamentParser.thirdPrizeGold;
    }

    private void Update() 
    {
        // Each flag is reset before its branch acts, so the transition runs once even though
        // Update is called every frame.
        if (TournamentOverAllHunt.isHuntButton)
        {
            TournamentOverAllHunt.isHuntButton = false;
            // Thermal and range finder battery counters are copied into BowHunterMemory before the
            // scene changes, so the current battery state is saved.
            BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
            BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
            BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
            BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
            BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
            // The destination is passed through the static LoadingScene.levelName rather than
            // loaded directly, so it has to be assigned before LoadLevel is called.
            LoadingScene.levelName = "ProShop";
            ProShopManager.fromLevelCompleteScreen = true;
            BowDecay.showBowDecay = true;
            // Asks Unity to release assets that are no longer referenced before the next scene
            // loads.
            Resources.UnloadUnusedAssets();
            Application.LoadLevel("LoadingScene");
        }

        if (TournamentOverAllHunt.isStartOver)
        {
            TournamentOverAllHunt.isStartOver = false;
            // Unlike the hunt path, this path records bow decay for the equipped bow and sets the
            // tournament hunt number back to 1.
            BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
            BowHunterMemory.SetTournamentHuntNum(1);
            BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
            BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
            BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
            BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
            BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
            LoadingScene.levelName = "ProShop";
            ProShopManager.fromLevelCompleteScreen = true;
            BowDecay.showBowDecay = true;
            Resources.UnloadUnusedAssets();
            Application.LoadLevel("LoadingScene");
        }

        // If several flags are true in the same frame, each branch runs in turn and this later
        // branch overwrites LoadingScene.levelName with TrophyRoom.
        if (TournamentOverAllHunt.isTrophyButton)
        {
            TournamentOverAllHunt.isTrophyButton = false;
            BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
            BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
            BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
            BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
            BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
            LoadingScene.levelName = "TrophyRoom";
            Resources.UnloadUnusedAssets();
            Application.LoadLevel("LoadingScene");
        }
    }
}
