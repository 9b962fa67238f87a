// The vertical anchor GUIRelative.yPercentFrom takes.

public enum MUIyAnchor {
	Top,
	Bottom
}
