// Stand-in for UnityEngine's PlayerPrefs (engine not available here): typed keys kept in a text file (PLAYERPREFS_FILE, default playerprefs.txt).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	// File: one key a line, "i|f|s <tab> key <tab> value", with \\ \t \n \r escaped in key and value.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string loadedFrom;

		static string FileName
		{
			get
			{
				string f = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
				return string.IsNullOrEmpty(f) ? "playerprefs.txt" : f;
			}
		}

		// The keys, read from the file on first use and again whenever PLAYERPREFS_FILE names another file.
		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null || loadedFrom != FileName)
					Reload();
				return values;
			}
		}

		internal static void Reload()
		{
			loadedFrom = FileName;
			values = new Dictionary<string, object>();
			if (!File.Exists(loadedFrom))
				return;
			foreach (string line in File.ReadAllLines(loadedFrom))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3)
					continue;
				string key = Unescape(parts[1]), text = Unescape(parts[2]);
				if (parts[0] == "i") values[key] = int.Parse(text, CultureInfo.InvariantCulture);
				else if (parts[0] == "f") values[key] = float.Parse(text, CultureInfo.InvariantCulture);
				else if (parts[0] == "s") values[key] = text;
			}
		}

		internal static IEnumerable<KeyValuePair<string, string>> All()
		{
			List<string> keys = new List<string>(Values.Keys);
			keys.Sort(StringComparer.Ordinal);
			foreach (string key in keys)
				yield return new KeyValuePair<string, string>(key, Text(values[key]));
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		// A key of another type answers the default, as Unity's does.
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat(string key)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is float ? (float)v : 0f;
		}

		public static string GetString(string key)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		// Every Set writes the file too, since Unity saves on quit and the game seldom calls Save.
		public static void SetInt(string key, int value) { Values[key] = value; Save(); }
		public static void SetFloat(string key, float value) { Values[key] = value; Save(); }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }

		public static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in All())
			{
				object v = values[kv.Key];
				sb.Append(v is int ? "i" : v is float ? "f" : "s").Append('\t')
					.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
			}
			File.WriteAllText(loadedFrom, sb.ToString());
		}

		static string Text(object v)
		{
			if (v is float) return ((float)v).ToString("R", CultureInfo.InvariantCulture);
			if (v is int) return ((int)v).ToString(CultureInfo.InvariantCulture);
			return (string)v;
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else
					sb.Append(c);
			}
			return sb.ToString();
		}
	}
}

namespace StandIn
{
	// The host's and tests' hold on PlayerPrefs: re-read the file, list every key with its value.
	public static class Prefs
	{
		public static void Reload() { UnityEngine.PlayerPrefs.Reload(); }
		public static IEnumerable<KeyValuePair<string, string>> All() { return UnityEngine.PlayerPrefs.All(); }
	}
}
