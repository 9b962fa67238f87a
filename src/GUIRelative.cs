using UnityEngine;

/// <summary>
/// A utility that allows you to set percentage-based GUI element positioning
/// in Unity, ignoring the screen resolution. To do this, you must calculate the
/// consistent offset from the 0 coordinate of the GUI element.
/// </summary>
public class GUIRelative : MonoBehaviour {

	public GUIRelative () {
	
	}

	/// <summary>
	/// Converts a fraction of width into a pixel offset, for example width 1920 and 0.1 gives 192.
	/// A right anchor negates it, so the offset counts back from the right edge.
	/// </summary>
	public static float xPercentFrom(MUIxAnchor anchor, float width, float percentOffset){
		float retVal = width * percentOffset;
		if( anchor == MUIxAnchor.Right){
			retVal = -retVal;
		}
		return retVal;
	}

	/// <summary>
	/// Same for height. A bottom anchor gives a negative offset.
	/// </summary>
	public static float yPercentFrom(MUIyAnchor anchor, float height, float percentOffset){
		float retVal = height * percentOffset;
		if( anchor == MUIyAnchor.Bottom){
			retVal = -retVal;
		}
		return retVal;
	}
}
