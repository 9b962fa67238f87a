// Stand-in for UnityEngine's Object base class, its small enums and the script attributes (engine not available here): names, Unity's null rules, Instantiate/Destroy.
using System;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public Object() { }

		public virtual string name { get { return objectName; } set { objectName = value; } }
		public HideFlags hideFlags { get; set; }

		// A destroyed Object compares equal to null, as in Unity.
		internal static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			if (xn || yn) return xn && yn;
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public static implicit operator bool(Object exists) { return !IsNull(exists); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, position, rotation); }
		public static void Destroy(Object obj) { Engine.QueueDestroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Engine.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
		public static Object[] FindObjectsOfType(Type type) { return Engine.FindObjectsOfType(type); }

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
	}

	public enum HideFlags { HideAndDontSave = 13 }
	public enum PrimitiveType { Cube = 3 }
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
	public enum Space { World = 0, Self = 1 }

	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ContextMenu : Attribute { public ContextMenu(string name) { } }
	public sealed class ExecuteInEditMode : Attribute { }
	/// <summary>
	/// Only the one-type constructor is here; Unity's RequireComponent also takes two or three
	/// component types.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type t) { type = t; }
	}
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public abstract class PropertyAttribute : Attribute { }
	/// <summary>
	/// The header text and the space height are dropped here, while Unity keeps them in public
	/// header and height fields.
	/// </summary>
	public sealed class HeaderAttribute : PropertyAttribute { public HeaderAttribute(string header) { } }
	public sealed class SpaceAttribute : PropertyAttribute { public SpaceAttribute(float height) { } }
}
