// Stand-in for MiniJSON: JSON text to and from Hashtable / ArrayList / double / string / bool / null, handed on to System.Text.Json.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

public static class MiniJSON {
	/// <summary>Objects become Hashtable, arrays ArrayList, numbers double; invalid JSON gives null.</summary>
	public static object jsonDecode(string json) {
		if (json == null) {
			return null;
		}
		try {
			// JsonDocument.Parse rejects nesting deeper than 64 levels by default, so deeply
			// nested text gives null in this stub, whereas MiniJSON's own recursive parser has no
			// depth limit.
			using (JsonDocument doc = JsonDocument.Parse(json)) {
				return Convert(doc.RootElement);
			}
		} catch (Exception) {
			return null;
		}
	}

	public static object jsonDecode(char[] json) {
		return json == null ? null : jsonDecode(new string(json));
	}

	static object Convert(JsonElement e) {
		switch (e.ValueKind) {
		case JsonValueKind.Object:
			Hashtable table = new Hashtable();
			foreach (JsonProperty p in e.EnumerateObject()) {
				table[p.Name] = Convert(p.Value);
			}
			return table;
		case JsonValueKind.Array:
			ArrayList list = new ArrayList();
			foreach (JsonElement item in e.EnumerateArray()) {
				list.Add(Convert(item));
			}
			return list;
		case JsonValueKind.String:
			return e.GetString();
		case JsonValueKind.Number:
			return e.GetDouble();
		case JsonValueKind.True:
			return true;
		case JsonValueKind.False:
			return false;
		default:
			return null;
		}
	}

	/// <summary>Dictionaries become objects, lists arrays; other values are written as numbers, strings, booleans or null. Gives null when the value cannot be written.</summary>
	public static string jsonEncode(object value) {
		try {
			using (MemoryStream stream = new MemoryStream()) {
				JsonWriterOptions options = new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
				using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, options)) {
					Write(writer, value);
				}
				return Encoding.UTF8.GetString(stream.ToArray());
			}
		} catch (Exception) {
			return null;
		}
	}

	static void Write(Utf8JsonWriter writer, object value) {
		if (value == null) {
			writer.WriteNullValue();
		} else if (value is string s) {
			writer.WriteStringValue(s);
		} else if (value is bool b) {
			writer.WriteBooleanValue(b);
		} else if (value is char c) {
			writer.WriteStringValue(c.ToString());
		} else if (value is IDictionary dict) {
			writer.WriteStartObject();
			foreach (DictionaryEntry entry in dict) {
				writer.WritePropertyName(System.Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
				Write(writer, entry.Value);
			}
			writer.WriteEndObject();
		} else if (value is IEnumerable items) {
			writer.WriteStartArray();
			foreach (object item in items) {
				Write(writer, item);
			}
			writer.WriteEndArray();
		} else if (value is double d) {
			writer.WriteNumberValue(d);
		} else if (value is float f) {
			writer.WriteNumberValue(f);
		} else if (value is decimal m) {
			writer.WriteNumberValue(m);
		} else if (value is ulong ul) {
			writer.WriteNumberValue(ul);
		} else if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint || value is long || value is Enum) {
			writer.WriteNumberValue(System.Convert.ToInt64(value, CultureInfo.InvariantCulture));
		} else {
			writer.WriteStringValue(System.Convert.ToString(value, CultureInfo.InvariantCulture));
		}
	}
}
