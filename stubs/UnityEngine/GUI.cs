// Stand-in for UnityEngine's immediate-mode GUI, GUIText/GUITexture and TextMesh: draws nothing; texts go to the host's list, taps press buttons.
using StandIn;

namespace UnityEngine
{
	public static class GUI
	{
		public static Color color { get; set; }
		public static int depth { get; set; }

		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
		public static void Box(Rect position, Texture image, GUIStyle style) { }
		public static void DrawTexture(Rect position, Texture image) { }

		public static void Label(Rect position, string text) { Engine.GuiTexts.Add(text); }

		// A button is pressed when the host taps its label text this frame.
		public static bool Button(Rect position, string text)
		{
			Engine.GuiTexts.Add(text);
			return text == Engine.TappedText;
		}
	}

	public enum EventType { Repaint = 7 }

	// The host runs one OnGUI pass a frame, and it is the repaint.
	public sealed class Event
	{
		public static Event current { get; } = new Event();

		public EventType type { get { return EventType.Repaint; } }
	}

	public class GUIContent
	{
		public GUIContent(string text) { this.text = text; }

		public string text { get; set; }
	}

	public sealed class GUIStyleState
	{
		public Color textColor { get; set; }
		public Texture2D background { get; set; }
	}

	public sealed class GUIStyle
	{
		public GUIStyleState normal { get; } = new GUIStyleState();
		public GUIStyleState hover { get; } = new GUIStyleState();
		public GUIStyleState onHover { get; } = new GUIStyleState();
		public RectOffset padding { get; } = new RectOffset();

		public static implicit operator GUIStyle(string str) { return new GUIStyle(); }
	}

	public class GUIElement : Behaviour
	{
		// True when the host taps this object this frame, or (GUITexture) when the point lies on it.
		public bool HitTest(Vector3 screenPosition)
		{
			return (object)Engine.TappedObject != null && Engine.TappedObject == gameObject || Contains(screenPosition);
		}

		internal virtual bool Contains(Vector3 p) { return false; }
	}

	public sealed class GUIText : GUIElement
	{
		public string text { get; set; }
		public int fontSize { get; set; }
		public Vector2 pixelOffset { get; set; }
	}

	public sealed class GUITexture : GUIElement
	{
		public Rect pixelInset { get; set; }
		public Texture texture { get; set; }

		// pixelInset is in pixels from the object's position, which is in screen fractions (0..1), as in Unity.
		internal override bool Contains(Vector3 p)
		{
			Vector3 at = transform.position;
			Rect r = pixelInset;
			float x = at.x * Screen.width + r.x, y = at.y * Screen.height + r.y;
			return p.x >= x && p.x < x + r.width && p.y >= y && p.y < y + r.height;
		}
	}

	public sealed class TextMesh : Component
	{
		public string text { get; set; }
		public Color color { get; set; }
	}
}
