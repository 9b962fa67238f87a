// Stand-in for UnityEngine's GameObject (engine not available here): name, tag, active state, components and the finds.
using System;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly HashSet<Type> placeholderAdded = new HashSet<Type>();
		internal bool activeSelfFlag = true;
		readonly Transform tr;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			tr = new Transform();
			tr.go = this;
			tr.awoken = true;
			components.Add(tr);
			Engine.Register(this);
		}

		/// <summary>
		/// Any string is accepted as a tag in this stub. Unity throws when the tag is not defined
		/// in the project.
		/// </summary>
		public string tag { get; set; }
		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }

		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy { get { return activeSelfFlag && (tr.parentT == null || tr.parentT.go.activeInHierarchy); } }
		// Unity 4's obsolete `active`: reads the hierarchy state, writes SetActive.
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value || destroyed) return;
			bool was = activeInHierarchy;
			activeSelfFlag = value;
			bool now = activeInHierarchy;
			if (was != now) Engine.ActiveChanged(this, now);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (Find(rc.type) == null) AddComponent(rc.type);
			Component c = (Component)Activator.CreateInstance(type);
			Engine.Attach(this, c);
			if (Engine.Inspector != null) Engine.Inspector(c);
			if (activeInHierarchy) Engine.Wake(c);
			return c;
		}

		// First component of the type; null when there is none (a placeholder adds one the first time).
		public Component GetComponent(Type type)
		{
			Component c = Find(type);
			if (c == null && Engine.Placeholders.Contains(this) && Engine.CanAdd(type) && placeholderAdded.Add(type))
				c = AddComponent(type);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		internal Component GetComponent(string type)
		{
			Type t = Engine.ComponentType(type);
			return t == null ? null : GetComponent(t);
		}

		internal Component Find(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(found, false, true);
			if (found.Count > 0) return found[0];
			// For a placeholder with no match, this falls back to GetComponent, which can add the
			// component. Unity's search never adds one.
			return Engine.Placeholders.Contains(this) ? GetComponent<T>() : null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			List<T> found = new List<T>();
			Collect(found, includeInactive, false);
			return found.ToArray();
		}

		void Collect<T>(List<T> found, bool includeInactive, bool firstOnly) where T : Component
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component c in components)
			{
				if (c is T t && !c.destroyed) { found.Add(t); if (firstOnly) return; }
			}
			foreach (Transform child in tr.children.ToArray())
			{
				child.go.Collect(found, includeInactive, firstOnly);
				if (firstOnly && found.Count > 0) return;
			}
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			go.AddComponent<MeshFilter>();
			go.AddComponent<MeshRenderer>();
			go.AddComponent<BoxCollider>();
			return go;
		}

		/// <summary>
		/// This matches the whole name only. Unity also reads a '/' in the name as a path through
		/// the hierarchy, which this stub does not.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.AllObjects())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.AllObjects())
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.AllObjects())
				if (go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}
	}
}
