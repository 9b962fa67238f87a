// Stand-in for UnityEngine's Application and AsyncOperation (engine not available here): level loads take effect at the end of the frame through the host's scene table.
using System;
using System.IO;
using StandIn;

namespace UnityEngine
{
	public static class Application
	{
		public static string dataPath { get { return Directory.GetCurrentDirectory(); } }
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(string name) { Engine.QueueLoad(name, false, null); }
		public static void LoadLevel(int index) { Engine.QueueLoad(Engine.SceneNameAt(index), false, null); }
		public static void LoadLevelAdditive(int index) { Engine.QueueLoad(Engine.SceneNameAt(index), true, null); }

		// Completes on the next frame.
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.QueueLoad(levelName, false, op);
			return op;
		}

		public static float GetStreamProgressForLevel(int levelIndex) { return 1f; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
		internal override bool IsDone => isDone;
	}
}
