// Stand-in for UnityEngine's Resources and TextAsset: text assets are files under $UNITY_RESOURCES; missing art comes back as a blank placeholder.
using System;
using System.IO;

namespace UnityEngine
{
	public sealed class TextAsset : Object
	{
		internal TextAsset(string name, byte[] bytes)
		{
			this.name = name;
			using (StreamReader reader = new StreamReader(new MemoryStream(bytes))) text = reader.ReadToEnd();
		}

		public string text { get; }
	}

	public static class Resources
	{
		static readonly string[] extensions = { ".csv", ".txt", ".bytes", "" };

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		// A TextAsset when path (+ .csv/.txt/.bytes) is a file and the type allows it; otherwise a blank object of the type
		// (none for TextAsset or no type).
		public static Object Load(string path, Type systemTypeInstance)
		{
			string root = Environment.GetEnvironmentVariable("UNITY_RESOURCES") ?? "Resources";
			string name = Path.GetFileName(path);
			if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
			{
				foreach (string ext in extensions)
				{
					string file = Path.Combine(root, path + ext);
					if (File.Exists(file)) return new TextAsset(name, File.ReadAllBytes(file));
				}
				return null;
			}
			Object blank;
			if (systemTypeInstance == typeof(GameObject)) blank = new GameObject(name);
			else if (systemTypeInstance.IsAssignableFrom(typeof(Texture2D))) blank = new Texture2D(2, 2);
			else if (systemTypeInstance == typeof(Material)) blank = new Material((Shader)null);
			else blank = (Object)Activator.CreateInstance(systemTypeInstance, true);
			blank.name = name;
			return blank;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true, progress = 1f }; }
	}
}
