/*
 * Static helpers that wrap Unity's GameObject activation and scene-object lookup, plus a fixed
 * major version of 4.
 */
using UnityEngine;

namespace DigitalOpus.MB.Core
{
	public class MB2_Version
	{
		public static int GetMajorVersion()
		{
			return 4;
		}

		/// <summary>
		/// Reports activeInHierarchy, so an object with an inactive parent reads false even if its
		/// own flag is set.
		/// </summary>
		public static bool GetActive(GameObject go)
		{
			return go.activeInHierarchy;
		}

		public static void SetActive(GameObject go, bool isActive)
		{
			go.SetActive(isActive);
		}

		public static void SetActiveRecursively(GameObject go,bool isActive)
		{
			go.SetActive(isActive);
		}

		public static Object[] FindSceneObjectsOfType(System.Type t)
		{
			return Object.FindObjectsOfType(t);
		}
	}
}
