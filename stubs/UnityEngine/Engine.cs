// Stand-in for the Unity player itself (engine not available here): object registry, player loop, messages, coroutines, Invoke, Destroy, level loads, input state and the host's hooks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
	public static class Engine
	{
		// ---- hooks for the host (see CONTRACT.md) ----
		public static int FrameCount;
		public static bool RequestsPending { get { return UnityEngine.WWW.pending > 0; } }
		public static GameObject TappedObject;
		public static string TappedText;
		public static List<string> GuiTexts = new List<string>();
		public static Action<string> BuildScene;
		public static Func<int, string> SceneNameAt;
		public static Func<string, int> SceneIndexOf;
		public static Action<Component> Inspector;
		public static HashSet<GameObject> Placeholders = new HashSet<GameObject>();

		internal static Vector3 mousePosition;
		internal static bool mouseDown, mouseHeld, mouseUp;
		internal static Touch[] touches = new Touch[0];

		public static void SetMouse(Vector3 position, bool down, bool held, bool up)
		{
			mousePosition = position;
			mouseDown = down;
			mouseHeld = held;
			mouseUp = up;
		}

		public static void SetTouches(Touch[] touches) { Engine.touches = touches ?? new Touch[0]; }

		public static void LoadScene(string name) { Application.LoadLevel(name); }

		public static IEnumerable<GameObject> AllObjects() { return objects.ToArray(); }

		// ---- the player loop ----
		static double fixedAccumulator;

		public static void RunFrame()
		{
			FrameCount++;
			float dt = (1f / 60f) * Time.timeScale;
			Time.deltaTime = dt;
			Time.now += dt;

			RunStarts();

			fixedAccumulator += dt;
			float fixedStep = Time.fixedDeltaTime;
			while (fixedStep > 0f && fixedAccumulator >= fixedStep - 1e-7)
			{
				fixedAccumulator -= fixedStep;
				Time.deltaTime = fixedStep;
				CallAll("FixedUpdate");
				Physics.Step(fixedStep);
			}
			Time.deltaTime = dt;

			CallAll("Update");
			RunInvokes();
			RunRoutines(false);
			CallAll("LateUpdate");

			GuiTexts.Clear();
			CallAll("OnGUI");
			RenderImages();

			RunRoutines(true);
			RunDestroys();
			RunLoads();

			TappedObject = null;
			TappedText = null;
			mouseDown = false;
			mouseUp = false;
		}

		// The player's quit: OnApplicationQuit to every running behaviour.
		public static void Quit() { CallAll("OnApplicationQuit"); }

		static bool Running(MonoBehaviour mb) { return !mb.destroyed && mb.awoken && mb.isEnabled && mb.go.activeInHierarchy; }

		// Start runs once, before the first Update; behaviours created by a Start are started in the same pass.
		static void RunStarts()
		{
			bool any = true;
			while (any)
			{
				any = false;
				foreach (MonoBehaviour mb in behaviours.ToArray())
				{
					if (mb.started || !Running(mb)) continue;
					mb.started = true;
					any = true;
					Call(mb, "Start");
				}
			}
		}

		static void CallAll(string message)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && Running(mb)) Call(mb, message);
		}

		static void RenderImages()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (!mb.started || !Running(mb) || Find(mb.GetType(), "OnRenderImage", 2) == null) continue;
				Camera cam = mb.go.Find(typeof(Camera)) as Camera;
				if (cam == null || !cam.enabled) continue;
				// Both arguments are new, blank RenderTextures of screen size, made every frame
				// for each such behaviour, and nothing is drawn into them; Unity passes the
				// camera's rendered image as the source instead.
				Call(mb, "OnRenderImage", new RenderTexture(Screen.width, Screen.height, 24), new RenderTexture(Screen.width, Screen.height, 24));
			}
		}

		// ---- objects and components ----
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void Attach(GameObject go, Component c)
		{
			c.go = go;
			go.components.Add(c);
			if (c is MonoBehaviour mb) behaviours.Add(mb);
		}

		// Awake, then OnEnable when enabled: run when the component's object is (or becomes) active.
		internal static void Wake(Component c)
		{
			if (c.awoken || c.destroyed) return;
			c.awoken = true;
			if (!(c is MonoBehaviour mb)) return;
			Call(mb, "Awake");
			if (mb.isEnabled && !mb.destroyed && mb.go.activeInHierarchy) Call(mb, "OnEnable");
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (nowActive)
				{
					if (!c.awoken) Wake(c);
					else if (c is MonoBehaviour mb && mb.isEnabled) Call(mb, "OnEnable");
				}
				else if (c is MonoBehaviour mb && mb.awoken)
				{
					if (mb.isEnabled) Call(mb, "OnDisable");
					StopRoutines(mb);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.go.activeSelfFlag) ActiveChanged(child.go, nowActive);
		}

		internal static bool CanAdd(Type t)
		{
			return typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface && !t.ContainsGenericParameters
				&& t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform);
		}

		static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();

		internal static Type ComponentType(string name)
		{
			if (typesByName.TryGetValue(name, out Type found)) return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
				foreach (Type t in types)
					if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t)) { found = t; break; }
				if (found != null) break;
			}
			typesByName[name] = found;
			return found;
		}

		internal static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in objects)
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
			}
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(result);
			return result;
		}

		// ---- Instantiate: copies the object, its children and their components' fields ----
		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.go;
			if (source == null)
			{
				Object copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, Object> map = new Dictionary<object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root = CopyTree(source, null, map);
			root.name = source.name + "(Clone)";
			root.transform.position = position;
			root.transform.rotation = rotation;
			foreach (KeyValuePair<object, Object> pair in map)
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			WakeTree(root);
			return map[original];
		}

		static GameObject CopyTree(GameObject from, Transform parent, Dictionary<object, Object> map)
		{
			GameObject to = new GameObject(from.name);
			to.tag = from.tag;
			to.activeSelfFlag = from.activeSelfFlag;
			if (Placeholders.Contains(from)) Placeholders.Add(to);
			Transform ft = from.transform, tt = to.transform;
			if (parent != null) { tt.parentT = parent; parent.children.Add(tt); }
			tt.localPosition = ft.localPosition;
			tt.localRotation = ft.localRotation;
			tt.localScale = ft.localScale;
			map[from] = to;
			map[ft] = tt;
			foreach (Component c in from.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				Attach(to, n);
				if (c is Behaviour b) ((Behaviour)n).isEnabled = b.isEnabled;
				map[c] = n;
			}
			foreach (Transform child in ft.children)
				CopyTree(child.go, tt, map);
			return to;
		}

		// Every field below the engine's own base classes: values copied, arrays copied, references into the copied hierarchy remapped.
		static void CopyFields(Component from, Component to, Dictionary<object, Object> map)
		{
			// Unity copies only serialized fields on Instantiate, but this copies every instance
			// field, private and non-serialized ones too. A List<T> or other reference that is
			// neither an array nor a UnityEngine.Object is assigned as it is, so the clone shares
			// it with the original, whereas Unity gives the clone a rebuilt serialized list.
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(from);
					if (v is Object o && map.TryGetValue(o, out Object mapped)) v = mapped;
					else if (v is Array arr)
					{
						Array a = (Array)arr.Clone();
						if (arr.Rank == 1)
							for (int i = 0; i < a.Length; i++)
								if (a.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) a.SetValue(me, i);
						v = a;
					}
					f.SetValue(to, v);
				}
			}
		}

		static void WakeTree(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) Wake(c);
			foreach (Transform child in go.transform.children.ToArray()) WakeTree(child.go);
		}

		// ---- Destroy ----
		sealed class PendingDestroy { public Object obj; public double due; }
		static readonly List<PendingDestroy> destroys = new List<PendingDestroy>();

		internal static void QueueDestroy(Object obj, float t)
		{
			if (Object.IsNull(obj)) return;
			destroys.Add(new PendingDestroy { obj = obj, due = Time.now + t });
		}

		static void RunDestroys()
		{
			foreach (PendingDestroy p in destroys.ToArray())
			{
				if (p.due > Time.now + 1e-9) continue;
				destroys.Remove(p);
				DestroyNow(p.obj);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (Object.IsNull(obj)) return;
			if (obj is GameObject go) DestroyObject(go);
			else if (obj is Transform) Debug.LogError("Can't destroy Transform component of '" + obj.name + "'.");
			else if (obj is Component c) RemoveComponent(c);
			else obj.destroyed = true;
		}

		static void DestroyObject(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) DestroyObject(child.go);
			foreach (Component c in go.components.ToArray())
				if (!(c is Transform)) RemoveComponent(c);
			Transform t = go.transform;
			if (t.parentT != null) t.parentT.children.Remove(t);
			t.destroyed = true;
			go.destroyed = true;
			objects.Remove(go);
			Placeholders.Remove(go);
		}

		static void RemoveComponent(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				if (mb.awoken)
				{
					if (mb.isEnabled && mb.go.activeInHierarchy) Call(mb, "OnDisable");
					Call(mb, "OnDestroy");
				}
				StopRoutines(mb);
				invokes.RemoveAll(i => i.owner == mb);
				behaviours.Remove(mb);
			}
			c.destroyed = true;
			c.go.components.Remove(c);
		}

		// ---- messages, found by name by reflection (private ones too), cached per type ----
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		internal static MethodInfo Find(Type type, string name, int argCount)
		{
			var key = (type, name, argCount);
			if (methods.TryGetValue(key, out MethodInfo m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (mi.Name != name || mi.IsGenericMethodDefinition) continue;
					if (m == null || mi.GetParameters().Length == argCount) m = mi;
				}
			}
			methods[key] = m;
			return m;
		}

		// Calls the named method and returns what it returns (null when there is none); exceptions are logged, as Unity does.
		internal static object CallRaw(Component c, string name, params object[] args)
		{
			MethodInfo m = Find(c.GetType(), name, args.Length);
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters();
			object[] values = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				values[i] = i < args.Length ? args[i] : ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null;
			try { return m.Invoke(c, values); }
			catch (TargetInvocationException e) { Report(c, name, e.InnerException); }
			catch (ArgumentException e) { Report(c, name, e); }
			return null;
		}

		// A message: a method returning IEnumerator runs as a coroutine. False when the type has no such method.
		internal static bool Call(Component c, string name, params object[] args)
		{
			if (Find(c.GetType(), name, args.Length) == null) return false;
			if (CallRaw(c, name, args) is IEnumerator e && c is MonoBehaviour mb) StartRoutine(mb, e);
			return true;
		}

		static void Report(Component c, string name, Exception e)
		{
			Console.Error.WriteLine(c.GetType().Name + "." + name + ": " + e);
		}

		internal static void SendMessage(GameObject go, string name, SendMessageOptions options, params object[] args)
		{
			bool received = false;
			if (go.activeInHierarchy)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour && !c.destroyed && Call(c, name, args)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		// ---- Invoke / InvokeRepeating (scaled time) ----
		sealed class Invocation { public MonoBehaviour owner; public string name; public double due; public float rate; }
		static readonly List<Invocation> invokes = new List<Invocation>();

		internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
		{
			invokes.Add(new Invocation { owner = mb, name = name, due = Time.now + time, rate = rate });
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (i.due > Time.now + 1e-9) continue;
				if (i.rate > 0f) i.due += i.rate;
				else invokes.Remove(i);
				Call(i.owner, i.name);
			}
		}

		// ---- coroutines ----
		internal sealed class Routine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public object wait;
			public double resumeAt;
			public bool endOfFrame;
			public int yieldFrame;
			public bool done;
		}
		static readonly List<Routine> routines = new List<Routine>();

		internal static Coroutine StartRoutine(MonoBehaviour mb, IEnumerator e)
		{
			if (e == null) { Debug.LogError("Coroutine couldn't be started!"); return null; }
			if (!mb.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Routine r = new Routine { owner = mb };
			r.stack.Push(e);
			routines.Add(r);
			Step(r);
			return new Coroutine { routine = r };
		}

		internal static void StopRoutines(MonoBehaviour mb)
		{
			foreach (Routine r in routines)
				if (r.owner == mb) r.done = true;
		}

		// Runs the routine up to its next yield and records what it waits for.
		static void Step(Routine r)
		{
			while (!r.done)
			{
				if (r.stack.Count == 0) { r.done = true; break; }
				IEnumerator e = r.stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { Report(r.owner, "coroutine", ex); r.done = true; break; }
				if (!more) { r.stack.Pop(); continue; }
				object y = e.Current;
				if (y is IEnumerator inner) { r.stack.Push(inner); continue; }
				r.wait = y;
				r.yieldFrame = FrameCount;
				r.endOfFrame = y is WaitForEndOfFrame;
				if (y is WaitForSeconds ws) r.resumeAt = Time.now + ws.seconds;
				break;
			}
			if (r.done) routines.Remove(r);
		}

		static bool Ready(Routine r)
		{
			if (r.yieldFrame >= FrameCount) return false;
			if (r.wait is WaitForSeconds) return Time.now + 1e-9 >= r.resumeAt;
			if (r.wait is YieldInstruction yi) return yi.IsDone;
			return true;
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.done || r.endOfFrame != endOfFrame) continue;
				if (r.owner.destroyed) { r.done = true; continue; }
				if (endOfFrame) { r.endOfFrame = false; Step(r); }
				else if (Ready(r)) Step(r);
			}
			routines.RemoveAll(r => r.done);
		}

		// ---- level loads (end of frame) ----
		sealed class PendingLoad { public string name; public bool additive; public AsyncOperation op; public int frame; }
		static readonly List<PendingLoad> loads = new List<PendingLoad>();

		internal static void QueueLoad(string name, bool additive, AsyncOperation op)
		{
			loads.Add(new PendingLoad { name = name, additive = additive, op = op, frame = FrameCount });
		}

		static void RunLoads()
		{
			foreach (PendingLoad p in loads.ToArray())
			{
				if (p.op != null)
				{
					if (p.frame >= FrameCount) continue;
					if (!p.op.allowSceneActivation) { p.op.progress = 0.9f; continue; }
				}
				loads.Remove(p);
				if (!p.additive)
				{
					// Every root object still alive is destroyed, with its OnDisable and OnDestroy
					// calls, and no object is kept across the load. Unity keeps objects marked
					// DontDestroyOnLoad.
					foreach (GameObject go in objects.ToArray())
						if (!go.destroyed && go.transform.parentT == null) DestroyObject(go);
					Application.loadedLevelName = p.name;
					Application.loadedLevel = SceneIndexOf != null ? SceneIndexOf(p.name) : -1;
				}
				if (BuildScene != null) BuildScene(p.name);
				if (p.op != null) { p.op.progress = 1f; p.op.isDone = true; }
			}
		}
	}
}
