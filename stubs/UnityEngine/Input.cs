// Stand-in for UnityEngine's Input, Touch, TouchPhase and Screen (engine not available here): reads the mouse and touch state the host sets; the screen is 1280x720 unless the host sets it.
using StandIn;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.mousePosition; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }
		public static bool GetMouseButton(int button) { return button == 0 && (Engine.mouseHeld || Engine.mouseDown); }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Engine.mouseUp; }

		public static Touch[] touches { get { return (Touch[])Engine.touches.Clone(); } }
		public static int touchCount { get { return Engine.touches.Length; } }
		public static Touch GetTouch(int index) { return Engine.touches[index]; }

		// No keyboard here.
		public static bool GetKeyDown(string name) { return false; }
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum TouchPhase { Began = 0, Moved = 1, Ended = 3 }

	public static class Screen
	{
		// Settable so the host can choose another size.
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		// Unknown density, as Unity reports it.
		public static float dpi { get { return 0f; } }
		public static int sleepTimeout { get; set; }
	}
}
