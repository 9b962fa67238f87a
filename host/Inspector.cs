// The scene inspector's part: fills a new component's unset public fields with placeholders, as a saved scene would have.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using StandIn;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Inspector
{
	static readonly Assembly Game = typeof(GameManager).Assembly;
	static readonly Dictionary<FieldInfo, int> Counts = new Dictionary<FieldInfo, int>();

	// Engine.Inspector: called for every new component before its Awake. Only the game's own classes
	// (src/) on scene objects or placeholder objects are filled; components the game adds at run time
	// to its own objects keep what they have (Instantiate copies get their fields copied afterwards).
	public static void Fill(Component c)
	{
		Type type = c.GetType();
		if (type.Assembly != Game || !Engine.Placeholders.Contains(c.gameObject)) return;
		foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.IsInitOnly || f.GetValue(c) != null) continue;
			object value = Make(f.FieldType, f, c);
			if (value != null) f.SetValue(c, value);
		}
	}

	static object Make(Type t, FieldInfo f, Component owner)
	{
		string name = f.Name;
		if (t == typeof(GameObject)) return HostScenes.Find(name) ?? NewPlaceholder(name, owner);
		if (t == typeof(TextAsset)) return Resources.Load(owner.GetType().Name, typeof(TextAsset));
		if (typeof(Component).IsAssignableFrom(t))
		{
			// The scene object of that name, else the scene's own instance of a src class, else a placeholder carrying it.
			GameObject named = HostScenes.Find(name);
			if (named != null) return t == typeof(Transform) ? named.transform : named.GetComponent(t);
			Component own = t.Assembly == Game ? HostScenes.Instance(t) : null;
			if (own != null) return own;
			return Element(t, name, owner);
		}
		if (typeof(Object).IsAssignableFrom(t)) return Art(t, name);
		if (t.IsArray && t.GetArrayRank() == 1) return Many(t.GetElementType(), f, owner, false);
		if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Many(t.GetGenericArguments()[0], f, owner, true);
		return null; // strings, numbers and other values stay as the code set them
	}

	// An array or list gets as many elements as the code indexes: one more than the largest constant
	// index the class's code uses on that field, at least 10 (the scene table can give a count instead).
	// GameObject/component/art elements are placeholders named field[i]; number and vector elements are zero.
	static object Many(Type e, FieldInfo f, Component owner, bool list)
	{
		if (e == typeof(string) || e.IsArray) return null;
		int n = HostScenes.Count(owner.gameObject, owner.GetType().Name + "." + f.Name) ?? IndexCount(f, owner.GetType());
		IList items = list ? (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(e)) : Array.CreateInstance(e, n);
		for (int i = 0; i < n; i++)
		{
			object item = e.IsValueType ? Activator.CreateInstance(e) : Element(e, f.Name + "[" + i + "]", owner);
			if (list) items.Add(item); else items[i] = item;
		}
		return items;
	}

	// An element the scene table names (e.g. Obj[0], shared by two scripts' arrays) is that table object.
	static object Element(Type e, string name, Component owner)
	{
		if (e == typeof(GameObject)) return HostScenes.Find(name) ?? NewPlaceholder(name, owner);
		if (typeof(Component).IsAssignableFrom(e))
		{
			GameObject go = HostScenes.Find(name) ?? NewPlaceholder(name, owner);
			return e == typeof(Transform) ? go.transform : go.GetComponent(e);
		}
		if (typeof(Object).IsAssignableFrom(e)) return Art(e, name);
		return null;
	}

	// Textures, materials, clips, shaders and other art: blank instances named after the field.
	static object Art(Type t, string name)
	{
		Object art = t.GetConstructor(Type.EmptyTypes) != null ? (Object)Activator.CreateInstance(t) : Resources.Load(name, t);
		if (art != null) art.name = name;
		return art;
	}

	// A placeholder stands in for a scene object the field pointed at; it sits under the component's object.
	static GameObject NewPlaceholder(string name, Component owner)
	{
		GameObject go = new GameObject(name);
		Engine.Placeholders.Add(go);
		go.transform.parent = owner.transform;
		return go;
	}

	static int IndexCount(FieldInfo f, Type owner)
	{
		if (Counts.TryGetValue(f, out int n)) return n;
		int max = -1;
		for (Type t = owner; t != null && t.Assembly == Game; t = t.BaseType) max = Math.Max(max, MaxIndex(t, f.MetadataToken));
		n = Math.Max(max + 1, 10);
		Counts[f] = n;
		return n;
	}

	// Largest constant that the IL pushes right after loading the field (ldfld field; ldc.i4 k), in the
	// type's methods and in its nested types (coroutines, lambdas).
	static int MaxIndex(Type t, int token)
	{
		int max = -1;
		const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		List<MethodBase> methods = new List<MethodBase>(t.GetMethods(all));
		methods.AddRange(t.GetConstructors(all));
		foreach (MethodBase m in methods)
		{
			byte[] il = m.GetMethodBody()?.GetILAsByteArray();
			if (il == null) continue;
			for (int p = 0; p + 5 < il.Length; p++)
			{
				if (il[p] != 0x7B || BitConverter.ToInt32(il, p + 1) != token) continue;
				byte op = il[p + 5];
				int k = -1;
				if (op >= 0x16 && op <= 0x1E) k = op - 0x16;
				else if (op == 0x1F && p + 6 < il.Length) k = (sbyte)il[p + 6];
				else if (op == 0x20 && p + 10 < il.Length) k = BitConverter.ToInt32(il, p + 6);
				max = Math.Max(max, k);
			}
		}
		foreach (Type nested in t.GetNestedTypes(all)) max = Math.Max(max, MaxIndex(nested, token));
		return max;
	}
}
