/*
 * Turns JSON text into plain objects and then into typed ones. JsonParser reads the text with
 * System.Text.Json, accepting comments and trailing commas. It copies the result into
 * dictionaries, arrays and boxed scalars before the document is disposed. JsonDeserializer builds
 * the target with Activator, then fills each attributed field and each writable attributed
 * property from the matching dictionary entry. ConvertValue handles the conversion, recursing into
 * arrays and nested objects. A few engine structs are built directly from fixed short keys
 * instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace Evtero.Json
{
	/// <summary>
	/// Names the JSON member a field or property is read from.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class JsonMemberAttribute : Attribute
	{
		/// <summary>
		/// Key looked up in the JSON object, matched case-sensitively.
		/// </summary>
		public readonly string Name;

		/// <summary>
		/// A required member missing from the JSON object fails the deserialization.
		/// </summary>
		public bool IsRequired { get; set; }

		public JsonMemberAttribute(string name)
		{
			Name = name;
		}
	}

	/// <summary>
	/// Reads JSON text into plain values: objects become Dictionary&lt;string, object&gt;,
	/// arrays object[], whole numbers int (long when they don't fit), other numbers decimal.
	/// </summary>
	public static class JsonParser
	{
		public static object Parse(Stream stream)
		{
			// The document is disposed on return, so Convert copies every value out first.
			using (var doc = JsonDocument.Parse(stream, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
			{
				return Convert(doc.RootElement);
			}
		}

		public static object Parse(string text)
		{
			using (var doc = JsonDocument.Parse(text, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
			{
				return Convert(doc.RootElement);
			}
		}

		static object Convert(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					var dict = new Dictionary<string, object>();
					// A key repeated in one object keeps its last value.
					foreach (var p in e.EnumerateObject()) dict[p.Name] = Convert(p.Value);
					return dict;
				case JsonValueKind.Array:
					var list = new List<object>();
					foreach (var item in e.EnumerateArray()) list.Add(Convert(item));
					return list.ToArray();
				case JsonValueKind.String:
					return e.GetString();
				case JsonValueKind.Number:
					// The smallest fitting type comes first: 7 gives int, 3000000000 gives long,
					// and 1.5 gives decimal.
					int i;
					if (e.TryGetInt32(out i)) return i;
					long l;
					if (e.TryGetInt64(out l)) return l;
					return e.GetDecimal();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				// JSON null, and any other kind, comes back as null.
				default:
					return null;
			}
		}
	}

	/// <summary>
	/// Fills an object of type T from a parsed JSON object, member by member as their
	/// JsonMember attributes name them; members the JSON leaves out keep what T's constructor
	/// gave them.
	/// </summary>
	public static class JsonDeserializer
	{
		/// <summary>
		/// A JSON value that is not an object gives T's default.
		/// </summary>
		public static T Deserialize<T>(object value)
		{
			var dict = value as Dictionary<string, object>;
			return dict != null ? Deserialize<T>(dict) : default(T);
		}

		public static T Deserialize<T>(Dictionary<string, object> dict)
		{
			return (T)Deserialize(typeof(T), dict);
		}

		public static object Deserialize(Type type, Dictionary<string, object> dict)
		{
			// Needs a public parameterless constructor, or a value type. Non-public members are
			// filled too.
			object result = Activator.CreateInstance(type);
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			foreach (var field in type.GetFields(flags))
			{
				var attr = field.GetCustomAttribute<JsonMemberAttribute>();
				if (attr == null) continue;
				object raw;
				if (!dict.TryGetValue(attr.Name, out raw))
				{
					// A missing required member throws before any later members are set. A missing
					// optional member keeps its constructed value.
					if (attr.IsRequired) throw new InvalidDataException("Required json member \"" + attr.Name + "\" is missing in " + type.Name);
					continue;
				}
				field.SetValue(result, ConvertValue(field.FieldType, raw));
			}
			foreach (var property in type.GetProperties(flags))
			{
				var attr = property.GetCustomAttribute<JsonMemberAttribute>();
				// Attributed properties without a setter are skipped, even when marked required.
				if (attr == null || !property.CanWrite) continue;
				object raw;
				if (!dict.TryGetValue(attr.Name, out raw))
				{
					if (attr.IsRequired) throw new InvalidDataException("Required json member \"" + attr.Name + "\" is missing in " + type.Name);
					continue;
				}
				property.SetValue(result, ConvertValue(property.PropertyType, raw));
			}
			return result;
		}

		public static object ConvertValue(Type type, object raw)
		{
			// JSON null gives a value type's zero value, such as 0 for int, and null for other
			// types.
			if (raw == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
			// A value already of the target type is returned as is. An object[] passes through
			// only for an object[] or object target; otherwise it goes on to the conversions
			// below.
			if (type.IsInstanceOfType(raw) && !(raw is object[] && type != typeof(object[]) && type != typeof(object))) return raw;

			if (type.IsEnum)
			{
				var s = raw as string;
				// Names match case-insensitively, so "left" finds Left. Numbers go through Int64
				// to the enum value.
				if (s != null) return Enum.Parse(type, s, true);
				return Enum.ToObject(type, System.Convert.ToInt64(raw, CultureInfo.InvariantCulture));
			}

			if (type.IsArray)
			{
				var items = raw as object[];
				if (items == null) throw new InvalidDataException("Json array expected for " + type.Name);
				var elementType = type.GetElementType();
				var array = Array.CreateInstance(elementType, items.Length);
				// Each item uses the same rules, so nested arrays and objects work at any depth.
				for (int i = 0; i < items.Length; i++) array.SetValue(ConvertValue(elementType, items[i]), i);
				return array;
			}

			var dict = raw as Dictionary<string, object>;
			if (dict != null)
			{
				// These engine types read fixed keys instead of attributes. Missing keys give 0,
				// except Color alpha, which defaults to 255. Width and height also accept w and h.
				if (type == typeof(Rectangle)) return new Rectangle(Int(dict, "x"), Int(dict, "y"), Int(dict, "width", "w"), Int(dict, "height", "h"));
				if (type == typeof(Size)) return new Size(Int(dict, "width", "w"), Int(dict, "height", "h"));
				if (type == typeof(Point)) return new Point(Int(dict, "x"), Int(dict, "y"));
				if (type == typeof(Vector2D)) return new Vector2D(Float(dict, "x"), Float(dict, "y"));
				if (type == typeof(Color)) return new Color(Int(dict, "r"), Int(dict, "g"), Int(dict, "b"), Int(dict, "a", 255));
				return Deserialize(type, dict);
			}

			// Non-string scalars become invariant text; for example, 1.5 gives "1.5" and true
			// gives "True".
			if (type == typeof(string)) return System.Convert.ToString(raw, CultureInfo.InvariantCulture);
			// A nullable target converts to its underlying type, so an int aimed at a float? field
			// becomes a float.
			return System.Convert.ChangeType(raw, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
		}

		static int Int(Dictionary<string, object> dict, string name, string altName = null)
		{
			return Int(dict, name, altName, 0);
		}

		static int Int(Dictionary<string, object> dict, string name, int defaultValue)
		{
			return Int(dict, name, null, defaultValue);
		}

		static int Int(Dictionary<string, object> dict, string name, string altName, int defaultValue)
		{
			object v;
			// Name wins over altName when both are present. Convert.ToInt32 rounds decimals to the
			// nearest even value, so 2.5 gives 2 and 2.6 gives 3.
			if (dict.TryGetValue(name, out v) || (altName != null && dict.TryGetValue(altName, out v)))
				return System.Convert.ToInt32(v, CultureInfo.InvariantCulture);
			return defaultValue;
		}

		static float Float(Dictionary<string, object> dict, string name)
		{
			object v;
			// A missing key gives 0.
			return dict.TryGetValue(name, out v) ? System.Convert.ToSingle(v, CultureInfo.InvariantCulture) : 0f;
		}
	}
}
