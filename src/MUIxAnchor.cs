// The horizontal anchor GUIRelative.xPercentFrom takes.

public enum MUIxAnchor {
	Left,
	Right
}
