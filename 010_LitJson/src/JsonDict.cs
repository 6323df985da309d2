/*
 * Holds a JSON object as a string-keyed dictionary of JsonData values. ToString and ToJson() each
 * create a JsonWriter and call ToJson(writer), which writes each entry as a property name followed
 * by its value, with null values as JSON null, in the dictionary's enumeration order. The comparer
 * constructors decide which keys count as duplicates, and the SerializationInfo constructor serves
 * the Serializable attribute.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LitJson
{
	[System.Serializable]
	public class JsonDict : Dictionary<string, JsonData>
	{
		#region .ctors
		public JsonDict()
		{
		}

		public JsonDict(int capacity)
			: base(capacity)
		{
		}

		public JsonDict(IDictionary<string, JsonData> idict)
			: base(idict)
		{
		}

		public JsonDict(IDictionary<string, JsonData> idict, IEqualityComparer<string> comparer)
			: base(idict, comparer)
		{
		}

		public JsonDict(IEqualityComparer<string> comparer)
			: base(comparer)
		{
		}

		public JsonDict(int capacity, IEqualityComparer<string> comparer)
			: base(capacity, comparer)
		{
		}

		public JsonDict(SerializationInfo info, StreamingContext ctx)
			: base(info, ctx)
		{
		}
		#endregion

		public override string ToString()
		{
			var writer = new JsonWriter();
			ToJson(writer);
			return writer.ToString();
		}

		public void ToJson(JsonWriter writer)
		{
			writer.WriteObjectStart();

			foreach (var kv in this)
			{
				writer.WritePropertyName(kv.Key);
				if (kv.Value == null)
					writer.WriteNull();
				else
					kv.Value.ToJson(writer);
			}

			writer.WriteObjectEnd();
		}

		public string ToJson()
		{
			var writer = new JsonWriter();
			ToJson(writer);
			return writer.ToString();
		}
	}
}
