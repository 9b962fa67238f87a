// Stand-in for the IMGUI ComboBox helper: a button showing the picked item; tapping it opens the list of items as buttons, tapping an item picks it.
using UnityEngine;

public class ComboBox
{
	bool showList;
	int selectedItemIndex;

	public int GetSelectedItemIndex()
	{
		return selectedItemIndex;
	}

	public int List(Rect rect, string buttonText, GUIContent[] listContent, GUIStyle listStyle)
	{
		// The list opened by a tap shows from the next pass, so the same tap does not also pick an item.
		bool wasShown = showList;
		if (GUI.Button(rect, buttonText))
		{
			showList = !showList;
		}
		if (wasShown && showList)
		{
			for (int i = 0; i < listContent.Length; i++)
			{
				Rect itemRect = new Rect(rect.x, rect.y + rect.height * (i + 1), rect.width, rect.height);
				if (GUI.Button(itemRect, listContent[i].text))
				{
					selectedItemIndex = i;
					showList = false;
				}
			}
		}
		return selectedItemIndex;
	}
}
