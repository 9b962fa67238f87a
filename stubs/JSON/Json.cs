// Stand-in for the JSONObject, MiniJSON and SimpleJSON libraries: the JSON text is parsed by System.Text.Json; only what src calls is here.
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
	JsonElement element;

	// Text that is not JSON gives an object with no fields.
	public JSONObject(string str)
	{
		try
		{
			using (JsonDocument doc = JsonDocument.Parse(str))
			{
				element = doc.RootElement.Clone();
			}
		}
		catch (JsonException)
		{
		}
	}

	JSONObject(JsonElement value)
	{
		element = value;
	}

	// The named field of an object (also when its value is null), or null when there is no such field.
	public JSONObject GetField(string name)
	{
		JsonElement value;
		if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(name, out value))
		{
			return new JSONObject(value);
		}
		return null;
	}
}

namespace MiniJSON
{
	public static class Json
	{
		// Objects become Dictionary<string,object>, arrays List<object>, whole numbers long, other numbers double; text that is not JSON gives null.
		public static object Deserialize(string json)
		{
			if (json == null)
			{
				return null;
			}
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(json))
				{
					return ToValue(doc.RootElement);
				}
			}
			catch (JsonException)
			{
				return null;
			}
		}

		static object ToValue(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					Dictionary<string, object> table = new Dictionary<string, object>();
					foreach (JsonProperty p in e.EnumerateObject())
					{
						table[p.Name] = ToValue(p.Value);
					}
					return table;
				case JsonValueKind.Array:
					List<object> array = new List<object>();
					foreach (JsonElement item in e.EnumerateArray())
					{
						array.Add(ToValue(item));
					}
					return array;
				case JsonValueKind.String:
					return e.GetString();
				case JsonValueKind.Number:
					long whole;
					if (e.GetRawText().IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && e.TryGetInt64(out whole))
					{
						return whole;
					}
					return e.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}
}

// src only imports this namespace (Storage.cs); one type makes it exist.
namespace SimpleJSON
{
	internal static class Marker
	{
	}
}
