// Stand-in for the JSONObject helper: parses with System.Text.Json (trailing commas allowed),
// keeps the keys' order, and writes JSON back out with ToString.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;

public class JSONObject
{
	public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

	public Type type;
	public List<JSONObject> list = new List<JSONObject>();
	public List<string> keys = new List<string>();
	public string str;
	public float n;
	public bool b;

	public JSONObject(string json) : this(json, false) { }

	/// <summary>strict is kept for the callers; trailing commas are read either way.</summary>
	public JSONObject(string json, bool strict)
	{
		using (JsonDocument doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true }))
			Read(doc.RootElement);
	}

	JSONObject(JsonElement e) { Read(e); }

	void Read(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				type = Type.OBJECT;
				foreach (JsonProperty p in e.EnumerateObject()) { keys.Add(p.Name); list.Add(new JSONObject(p.Value)); }
				break;
			case JsonValueKind.Array:
				type = Type.ARRAY;
				foreach (JsonElement item in e.EnumerateArray()) list.Add(new JSONObject(item));
				break;
			case JsonValueKind.String: type = Type.STRING; str = e.GetString(); break;
			case JsonValueKind.Number: type = Type.NUMBER; n = e.GetSingle(); break;
			case JsonValueKind.True: case JsonValueKind.False: type = Type.BOOL; b = e.GetBoolean(); break;
			default: type = Type.NULL; break;
		}
	}

	public JSONObject this[int index] { get { return list[index]; } }

	/// <summary>The value under key, or null.</summary>
	public JSONObject this[string key]
	{
		get { int i = keys.IndexOf(key); return i < 0 ? null : list[i]; }
	}

	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();
		Write(sb);
		return sb.ToString();
	}

	void Write(StringBuilder sb)
	{
		switch (type)
		{
			case Type.OBJECT:
				sb.Append('{');
				for (int i = 0; i < list.Count; i++)
				{
					if (i > 0) sb.Append(',');
					sb.Append(JsonSerializer.Serialize(keys[i])).Append(':');
					list[i].Write(sb);
				}
				sb.Append('}');
				break;
			case Type.ARRAY:
				sb.Append('[');
				for (int i = 0; i < list.Count; i++) { if (i > 0) sb.Append(','); list[i].Write(sb); }
				sb.Append(']');
				break;
			case Type.STRING: sb.Append(JsonSerializer.Serialize(str)); break;
			case Type.NUMBER: sb.Append(n.ToString("R", CultureInfo.InvariantCulture)); break;
			case Type.BOOL: sb.Append(b ? "true" : "false"); break;
			default: sb.Append("null"); break;
		}
	}
}
