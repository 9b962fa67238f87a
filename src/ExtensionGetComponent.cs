/*
 * Adds a depth-limited, depth-first component search: it checks the object itself, then each
 * active child (or every child when includeInactive is set), and returns the first match found in
 * hierarchy order.
 */
using UnityEngine;

public static class ExtensionGetComponent {
	public static T GetComponentInChildren<T>(this Component component, int depth = 1, bool includeInactive = false, bool includeSelf = true) where T : Component
	{
		T componentInChildren = default(T);
		if (includeSelf)
		{
			componentInChildren = component.GetComponent<T>();
		}
		else if (depth < 0)
		{
			Debug.LogError("Syntax Error: GetComponentInChildren<" + typeof(T).Name + "> You searching for nothing.", component.gameObject);
		}
		if (depth > 0 && componentInChildren == null)
		{
			// Depth is spent before descending, so depth 1 checks self and direct children, and
			// depth 0 checks self only; children always check themselves because includeSelf
			// defaults to true.
			depth--;
			foreach (Transform child in component.transform)
			{
				if (!includeInactive && !child.gameObject.activeSelf) continue;
				componentInChildren = child.GetComponentInChildren<T>(depth, includeInactive);
				if (componentInChildren != null)
				{
					return componentInChildren;
				}
			}
		}
		return componentInChildren;
	}
}
