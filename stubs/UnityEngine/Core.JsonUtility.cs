// Stand-in for the Unity engine, which can't be had here: JsonUtility, filling serialized fields from JSON as the engine fills an asset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static partial class JsonUtility
	{
		public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }

		public static object FromJson(string json, Type type)
		{
			// Unity also refuses abstract types with this ArgumentException; here they pass this
			// check and fail later, in New.
			if (typeof(Object).IsAssignableFrom(type)) throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + "'.");
			var obj = New(type);
			FromJsonOverwrite(json, obj);
			return obj;
		}

		/// <summary>
		/// Fills the public and [SerializeField] fields named in the JSON object (nested structs and
		/// classes, arrays, List&lt;T&gt;, enums by number or name); fields it doesn't name are kept.
		/// </summary>
		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			if (objectToOverwrite == null) throw new ArgumentNullException("objectToOverwrite");
			// Null or empty json is not returned from early here, so JsonDocument.Parse throws;
			// Unity returns null from FromJson and leaves the object unchanged in
			// FromJsonOverwrite.
			using (var doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
			{
				if (doc.RootElement.ValueKind != JsonValueKind.Object) throw new ArgumentException("JSON must be an object.");
				Fill(objectToOverwrite, doc.RootElement);
			}
		}

		static object New(Type type)
		{
			if (type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
				return Activator.CreateInstance(type, true);
			return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
		}

		static void Fill(object target, JsonElement json)
		{
			bool isObject = target is Object;
			for (var t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				if (isObject && t.Assembly == typeof(Object).Assembly) continue;
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					JsonElement value;
					if (!json.TryGetProperty(f.Name, out value) || !Object.Cloner.Serialized(f)) continue;
					f.SetValue(target, Read(value, f.FieldType, f.GetValue(target)));
				}
			}
		}

		static object Read(JsonElement json, Type type, object existing)
		{
			if (typeof(Object).IsAssignableFrom(type)) return existing;
			if (json.ValueKind == JsonValueKind.Null) return type.IsValueType ? existing : null;
			if (type == typeof(string)) return json.ValueKind == JsonValueKind.String ? json.GetString() : json.GetRawText();
			if (type == typeof(bool)) return json.ValueKind == JsonValueKind.Number ? json.GetDouble() != 0 : json.GetBoolean();
			if (type.IsEnum)
				return json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString(), true) : Enum.ToObject(type, json.GetInt64());
			if (type.IsPrimitive)
			{
				if (type == typeof(char)) return json.ValueKind == JsonValueKind.String ? json.GetString()[0] : (char)json.GetInt32();
				var number = type == typeof(float) || type == typeof(double) ? (object)json.GetDouble() : json.GetDecimal();
				return Convert.ChangeType(number, type, System.Globalization.CultureInfo.InvariantCulture);
			}
			if (type.IsArray)
			{
				var et = type.GetElementType();
				var arr = Array.CreateInstance(et, json.GetArrayLength());
				int i = 0;
				foreach (var e in json.EnumerateArray()) arr.SetValue(Read(e, et, null), i++);
				return arr;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				var et = type.GetGenericArguments()[0];
				var list = (IList)Activator.CreateInstance(type);
				foreach (var e in json.EnumerateArray()) list.Add(Read(e, et, null));
				return list;
			}
			var obj = existing ?? New(type);
			Fill(obj, json);
			return obj;
		}
	}
}
