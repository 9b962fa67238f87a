// Region numbers as DeerAIScript compares them with SnapToCenter.currentArea.
/*
 * WildKingDom is region 3 and Mountain region 4, the regions whose hunt tables are the R3 and R4
 * lists DeerAIScript reads for them; Progression is the region before them, whose branch is empty.
 */

public enum HuntArea {
	Progression = 2,
	WildKingDom = 3,
	Mountain = 4
}
