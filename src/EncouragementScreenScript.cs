// Hands a hunt's end from the encouragement message over to the result screens.
/*
 * MissionControl raises isLevelUp or isLevelFailed here together with GameManager.isEncouragement,
 * which shows the encouragement message. After it has been up for ResultDelayFrames frames,
 * Update raises GameManager's matching flag (the tournament ones in a tournament hunt, type 4) so
 * GameManager switches to the level-win or level-failed screen (for a tournament it also clears
 * GameManager.isEncouragement, which GameManager tests before its tournament screens). It hands
 * the end on once: MissionControl raises its flag again every few physics steps, and the flag
 * stays up, as it holds the clock and the buy-time shop under the result screens. Frames
 * are counted, not seconds, so a time scale left at 0 cannot hold the message up.
 */
using UnityEngine;

public class EncouragementScreenScript : MonoBehaviour {
	public static bool isLevelUp;
	public static bool isLevelFailed;

	private const int ResultDelayFrames = 120;
	private int shownFrames;

	void Update () {
		if(!isLevelUp && !isLevelFailed)
		{
			shownFrames = 0;
			return;
		}
		shownFrames++;
		if(shownFrames != ResultDelayFrames)
			return;

		if(isLevelUp)
		{
			if(MissionManager.Hunt_type == 4)
			{
				GameManager.isTournamentWin = true;
				GameManager.isEncouragement = false;
			}
			else
				GameManager.isLevelUp = true;
		}
		else
		{
			if(MissionManager.Hunt_type == 4)
			{
				GameManager.isTournamentFailed = true;
				GameManager.isEncouragement = false;
			}
			else
				GameManager.isLevelFailed = true;
		}
	}
}
