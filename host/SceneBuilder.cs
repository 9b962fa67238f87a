// Builds a scene from the table in Scenes.cs the way the player loads a saved scene: every object first, then their components, then activation.
using System;
using System.Collections.Generic;
using System.Reflection;
using StandIn;
using UnityEngine;

// One root object of a scene: its name, the classes on it, and what its inspector set.
public sealed class SceneObject
{
	public readonly string Name;
	public readonly string[] Classes;
	public string Tag;
	public bool Inactive;                 // saved inactive: its scripts wake when the game shows it
	public string Parent;                 // another object of the same scene
	public string[] Also = new string[0]; // other field names the game's scripts use for this object
	public Dictionary<string, object> Set = new Dictionary<string, object>(); // "Class.member" = value; "Class.field.Count" = array length

	public SceneObject(string name, params string[] classes) { Name = name; Classes = classes; }

	internal bool Answers(string fieldName)
	{
		if (string.Equals(Name, fieldName, StringComparison.OrdinalIgnoreCase)) return true;
		foreach (string a in Also) if (string.Equals(a, fieldName, StringComparison.OrdinalIgnoreCase)) return true;
		return false;
	}
}

public sealed class SceneDef
{
	public readonly string Name;
	public readonly SceneObject[] Objects;
	public SceneDef(string name, params SceneObject[] objects) { Name = name; Objects = objects; }
}

public static class HostScenes
{
	sealed class Built { public SceneObject Spec; public GameObject Go; public List<Type> Types; }

	static readonly List<Built> live = new List<Built>();
	static readonly HashSet<string> reported = new HashSet<string>();
	static readonly Assembly[] Places = { typeof(GameManager).Assembly, typeof(tk2dSprite).Assembly };

	// Name of the last scene loaded on its own (Unity's loadedLevelName; additive loads keep it).
	public static string Current = "";

	public static string NameAt(int index) { return index >= 0 && index < Scenes.All.Length ? Scenes.All[index].Name : null; }

	public static int IndexOf(string name)
	{
		for (int i = 0; i < Scenes.All.Length; i++) if (Scenes.All[i].Name == name) return i;
		return -1;
	}

	// Engine.BuildScene: called for the first scene and for every LoadLevel* once it takes effect.
	public static void Build(string name)
	{
		int index = IndexOf(name);
		if (index < 0) { Console.Error.WriteLine("host: no scene named " + name); return; }
		live.RemoveAll(b => b.Go == null);
		if (live.Count == 0) Current = name;
		SceneDef scene = Scenes.All[index];

		// Every object is made first, under an inactive holder, so all of them exist (and are active in
		// the hierarchy) before the first Awake, as when the player loads a saved scene.
		GameObject holder = new GameObject(name);
		holder.SetActive(false);
		List<Built> built = new List<Built>();
		foreach (SceneObject spec in scene.Objects)
		{
			List<Type> types = new List<Type>();
			foreach (string cls in spec.Classes)
			{
				Type t = Resolve(cls);
				if (t != null) types.Add(t);
			}
			// An object named after its one class is left out when that class is not in the build.
			if (types.Count == 0 && spec.Classes.Length == 1 && spec.Classes[0] == spec.Name) continue;
			GameObject go = new GameObject(spec.Name);
			if (spec.Tag != null) go.tag = spec.Tag;
			go.transform.parent = holder.transform;
			if (spec.Inactive) go.SetActive(false);
			Engine.Placeholders.Add(go);
			Built b = new Built { Spec = spec, Go = go, Types = types };
			built.Add(b);
			live.Add(b);
		}
		foreach (Built b in built)
			if (b.Spec.Parent != null) b.Go.transform.parent = Find(b.Spec.Parent).transform;
		foreach (Built b in built)
		{
			foreach (Type t in b.Types) b.Go.GetComponent(t); // a scene object adds the listed class the first time
			foreach (KeyValuePair<string, object> s in b.Spec.Set)
				if (!s.Key.EndsWith(".Count")) Apply(b, s.Key, s.Value);
		}
		holder.SetActive(true);
		foreach (Built b in built)
			if (b.Go != null && b.Go.transform.parent == holder.transform) b.Go.transform.parent = null;
		UnityEngine.Object.DestroyImmediate(holder);
	}

	static Type Resolve(string cls)
	{
		foreach (Assembly a in Places)
			foreach (Type t in a.GetTypes())
				if (t.Name == cls && typeof(Component).IsAssignableFrom(t)) return t;
		if (reported.Add(cls)) Console.Error.WriteLine("host: class " + cls + " is not in the build; skipped");
		return null;
	}

	static void Apply(Built b, string key, object value)
	{
		int dot = key.IndexOf('.');
		Type t = b.Types.Find(x => x.Name == key.Substring(0, dot));
		if (t == null) return;
		Component c = b.Go.GetComponent(t);
		string member = key.Substring(dot + 1);
		FieldInfo f = t.GetField(member, BindingFlags.Public | BindingFlags.Instance);
		PropertyInfo p = f == null ? t.GetProperty(member, BindingFlags.Public | BindingFlags.Instance) : null;
		Type ft = f != null ? f.FieldType : p.PropertyType;
		// A maker stands for a value the saved scene holds (a mesh, a material, an object graph): made fresh at each load.
		if (value is Func<object> make) value = make();
		// A name where the member takes an object stands for that table object (or its component).
		if (value is string s && typeof(UnityEngine.Object).IsAssignableFrom(ft))
			value = ft == typeof(GameObject) ? Find(s) : ft == typeof(Transform) ? (object)Find(s).transform : Find(s).GetComponent(ft);
		if (f != null) f.SetValue(c, value);
		else p.SetValue(c, value);
	}

	// The table's object (of a loaded scene) that a field of this name points at.
	internal static GameObject Find(string fieldName)
	{
		for (int i = live.Count - 1; i >= 0; i--)
			if (live[i].Go != null && live[i].Spec.Answers(fieldName)) return live[i].Go;
		return null;
	}

	// "Class.field.Count" set on the table's object carrying the component.
	internal static int? Count(GameObject go, string key)
	{
		foreach (Built b in live)
			if (b.Go == go && b.Spec.Set.TryGetValue(key + ".Count", out object n)) return (int)n;
		return null;
	}

	// The scene's own instance of a src class: the table object that lists it (adding it now if its turn has not come).
	internal static Component Instance(Type t)
	{
		for (int i = live.Count - 1; i >= 0; i--)
		{
			if (live[i].Go == null) continue;
			foreach (Type lt in live[i].Types)
				if (t.IsAssignableFrom(lt)) return live[i].Go.GetComponent(lt);
		}
		return null;
	}

	// Start: an empty world, then the first scene.
	public static void Reset()
	{
		foreach (GameObject go in Engine.AllObjects())
			if (go != null && go.transform.parent == null) UnityEngine.Object.DestroyImmediate(go);
		live.Clear();
		Current = "";
	}
}
