// Stand-in for 2D Toolkit's components (tk2dSprite, tk2dTextMesh, tk2dCamera, tk2dButton, tk2dUIScrollableArea): they keep the values the game sets and draw nothing.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public int spriteId { get; set; }
	public Color color { get; set; }
	public int SortingOrder { get; set; }

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text { get; set; } = "";
}

public class tk2dCamera : MonoBehaviour
{
	public float ZoomFactor { get; set; } = 1f;
}

// src only switches it on and off (TrophyRegionSelection); no target or message is wired in src, so a tap on it does nothing more.
public class tk2dButton : MonoBehaviour
{
}

public class tk2dUIScrollableArea : MonoBehaviour
{
	public float ContentLength { get; set; }
}
