// The host's command interpreter: frames, input, static flags and methods, what is on screen and where an object is; tests drive it in-process.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;
using StandIn;
using UnityEngine;
using Object = UnityEngine.Object;

public static class HostCommands
{
	static Vector3 mouse;

	// Loads the first scene (or the named one), as the player does at launch.
	public static void Start(string scene)
	{
		Engine.BuildScene = HostScenes.Build;
		Engine.SceneNameAt = HostScenes.NameAt;
		Engine.SceneIndexOf = HostScenes.IndexOf;
		Engine.Inspector = Inspector.Fill;
		HostScenes.Reset();
		HostScenes.Build(scene ?? HostScenes.NameAt(0));
	}

	// Runs one command line; returns what it prints (show, prefs, or a complaint), else "".
	public static string Run(string line)
	{
		string[] w = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return "";
		string rest = w.Length > 1 ? w[1].Trim() : "";
		string[] args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w[0])
		{
			case "frames":
				Frames(args.Length > 0 ? int.Parse(args[0]) : 1);
				return "";
			case "click":
				Press(new Vector3(Num(args[0]), Num(args[1]), 0f), null, null);
				return "";
			case "tap":
				return Tap(rest);
			case "swipe": // finger down at X0 Y0, lifted at X1 Y1 the next frame
				Press(new Vector3(Num(args[0]), Num(args[1]), 0f), null, null, new Vector3(Num(args[2]), Num(args[3]), 0f));
				return "";
			case "pinch": // two fingers across the screen's centre, their gap going from GAP0 to GAP1 pixels in one frame
			{
				float from = Num(args[0]), to = Num(args[1]), cx = Screen.width / 2f, cy = Screen.height / 2f, d = (to - from) / 2f;
				Engine.SetTouches(new[] {
					new Touch { position = new Vector2(cx - to / 2f, cy), deltaPosition = new Vector2(-d, 0f), phase = TouchPhase.Moved },
					new Touch { position = new Vector2(cx + to / 2f, cy), deltaPosition = new Vector2(d, 0f), phase = TouchPhase.Moved } });
				Frame();
				Engine.SetTouches(new Touch[0]);
				return "";
			}
			case "press":
				return SetStatic(args);
			case "call":
				return CallStatic(args);
			case "joystick":
			{
				GameObject go = Active(args[0]);
				if (go == null) return "no active object named " + args[0] + "\n";
				EasyInput.SetJoystick(go, Num(args[1]), Num(args[2]));
				Frames(1);
				return "";
			}
			case "show":
				return Show();
			case "where":
				return Where(rest);
			case "prefs":
			{
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> kv in Prefs.All()) sb.Append(kv.Key).Append('=').Append(kv.Value).Append('\n');
				return sb.ToString();
			}
			case "load":
				Engine.LoadScene(rest);
				Frames(2); // the frame the load takes effect at, then the new scene's first frame
				return "";
			default:
				return "unknown command: " + w[0] + "\n";
		}
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Frame();
	}

	// One frame; web requests still on their way are waited for first (up to 10 s), so an answer
	// arrives on the frame after its request, however fast the frames run.
	static void Frame()
	{
		Stopwatch waited = Stopwatch.StartNew();
		while (Engine.RequestsPending && waited.ElapsedMilliseconds < 10000) Thread.Sleep(2);
		Engine.RunFrame();
	}

	// Mouse/finger down at p for one frame (on `target`, the tapped object), up the next (at `release` for a swipe).
	static void Press(Vector3 p, GameObject target, string text, Vector3? release = null)
	{
		mouse = p;
		Engine.SetMouse(p, true, true, false);
		Engine.SetTouches(new[] { new Touch { position = new Vector2(p.x, p.y), phase = TouchPhase.Began } });
		Engine.TappedObject = target;
		Engine.TappedText = text;
		if (target != null) target.transform.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
		Frame();

		p = mouse = release ?? p;
		Engine.SetMouse(p, false, false, true);
		Engine.SetTouches(new[] { new Touch { position = new Vector2(p.x, p.y), phase = TouchPhase.Ended } });
		if (target != null && target) target.transform.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
		Frame();

		Engine.SetMouse(p, false, false, false);
		Engine.SetTouches(new Touch[0]);
	}

	// The active object named NAME, pressed at its screen point (its GUITexture's pixelInset centre, else
	// the screen centre); with no such object only the text is tapped, for GUI buttons.
	static string Tap(string name)
	{
		GameObject go = Active(name);
		Vector3 p = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
		if (go != null)
			foreach (GUITexture g in Object.FindObjectsOfType(typeof(GUITexture)))
				if (g.gameObject == go) { Rect r = g.pixelInset; p = new Vector3(r.x + r.width / 2f, r.y + r.height / 2f, 0f); }
		Press(go != null ? p : mouse, go, name);
		return "";
	}

	static GameObject Active(string name)
	{
		foreach (GameObject go in Engine.AllObjects())
			if (go != null && go.name == name && go.activeInHierarchy) return go;
		return null;
	}

	// press Class.field [value]: a public static field of a src class.
	static string SetStatic(string[] args)
	{
		int dot = args[0].LastIndexOf('.');
		Type t = typeof(GameManager).Assembly.GetType(args[0].Substring(0, dot));
		FieldInfo f = t?.GetField(args[0].Substring(dot + 1), BindingFlags.Public | BindingFlags.Static);
		if (f == null) return "no public static field " + args[0] + "\n";
		f.SetValue(null, Value(f.FieldType, args.Length > 1 ? string.Join(" ", args, 1, args.Length - 1) : null));
		Frames(1);
		return "";
	}

	// call Class.Method [args]: a public static method of a src class, each argument converted to its parameter's type; prints what it returns.
	static string CallStatic(string[] args)
	{
		int dot = args[0].LastIndexOf('.');
		Type t = typeof(GameManager).Assembly.GetType(args[0].Substring(0, dot));
		string name = args[0].Substring(dot + 1);
		MethodInfo m = t == null ? null : Array.Find(t.GetMethods(BindingFlags.Public | BindingFlags.Static), x => x.Name == name && x.GetParameters().Length == args.Length - 1);
		if (m == null) return "no public static method " + args[0] + "\n";
		ParameterInfo[] ps = m.GetParameters();
		object[] values = new object[ps.Length];
		for (int i = 0; i < ps.Length; i++) values[i] = Value(ps[i].ParameterType, args[i + 1]);
		object result = m.Invoke(null, values);
		Frames(1);
		return m.ReturnType == typeof(void) ? "" : result + "\n";
	}

	// A command's text as a value of the type (a bool is true when there is no text).
	static object Value(Type type, string v)
	{
		if (type == typeof(bool)) return v == null || bool.Parse(v);
		if (type == typeof(string)) return v ?? "";
		if (type.IsEnum) return Enum.Parse(type, v, true);
		return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
	}

	// where NAME: each object named NAME, active or not, with its transform and the values its camera, tk2dCamera, GUITexture and AudioSource keep.
	static string Where(string name)
	{
		StringBuilder sb = new StringBuilder();
		foreach (GameObject go in Engine.AllObjects())
		{
			if (go.name != name) continue;
			Transform t = go.transform;
			sb.Append(name).Append(go.activeInHierarchy ? ": active" : ": inactive").Append(" position ").Append(t.position)
				.Append(" rotation ").Append(t.eulerAngles).Append(" scale ").Append(t.localScale);
			foreach (Component c in go.GetComponentsInChildren<Component>(true))
			{
				if (c.gameObject != go) continue;
				if (c is Camera cam) sb.Append(" fieldOfView ").Append(cam.fieldOfView.ToString(CultureInfo.InvariantCulture));
				else if (c is tk2dCamera tk) sb.Append(" zoom ").Append(tk.ZoomFactor.ToString(CultureInfo.InvariantCulture));
				else if (c is GUITexture g) sb.Append(" pixelInset ").Append(g.pixelInset);
				else if (c is AudioSource a) sb.Append(" volume ").Append(a.volume.ToString(CultureInfo.InvariantCulture));
			}
			sb.Append('\n');
		}
		return sb.Length > 0 ? sb.ToString() : "no object named " + name + "\n";
	}

	// The scene's name, each active object that shows a text, sprite, GUITexture texture or renderer texture, then the GUI texts of the last frame.
	static string Show()
	{
		Dictionary<GameObject, List<string>> shown = new Dictionary<GameObject, List<string>>();
		void Add(Component c, string what)
		{
			if (!shown.TryGetValue(c.gameObject, out List<string> l)) shown[c.gameObject] = l = new List<string>();
			l.Add(what);
		}
		foreach (tk2dTextMesh t in Object.FindObjectsOfType(typeof(tk2dTextMesh))) if (!string.IsNullOrEmpty(t.text)) Add(t, t.text);
		foreach (TextMesh t in Object.FindObjectsOfType(typeof(TextMesh))) if (!string.IsNullOrEmpty(t.text)) Add(t, t.text);
		foreach (GUIText t in Object.FindObjectsOfType(typeof(GUIText))) if (!string.IsNullOrEmpty(t.text)) Add(t, t.text);
		foreach (tk2dSprite s in Object.FindObjectsOfType(typeof(tk2dSprite))) Add(s, "sprite " + s.spriteId);
		foreach (GUITexture g in Object.FindObjectsOfType(typeof(GUITexture))) if (g.enabled && g.texture != null) Add(g, "texture " + g.texture.name);
		foreach (Renderer r in Object.FindObjectsOfType(typeof(Renderer))) if (r.enabled && r.sharedMaterial != null && r.sharedMaterial.mainTexture != null) Add(r, "texture " + r.sharedMaterial.mainTexture.name);

		StringBuilder sb = new StringBuilder();
		sb.Append("scene: ").Append(HostScenes.Current).Append('\n');
		foreach (GameObject go in Engine.AllObjects())
			if (shown.TryGetValue(go, out List<string> l))
				sb.Append(go.name).Append(": ").Append(string.Join(" | ", l).Replace("\n", "\\n")).Append('\n');
		foreach (string g in Engine.GuiTexts) sb.Append("gui: ").Append(g.Replace("\n", "\\n")).Append('\n');
		return sb.ToString();
	}
}
