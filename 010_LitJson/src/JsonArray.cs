/*
 * Holds a JSON array as a list of JsonData items. ToString and ToJson() each create a JsonWriter
 * and call ToJson(writer), which writes the items in list order inside array brackets and writes
 * null items as JSON null.
 */
using System.Collections.Generic;

namespace LitJson
{
	public class JsonArray : List<JsonData>
	{
		public JsonArray()
		{
		}

		public JsonArray(System.Collections.Generic.IEnumerable<JsonData> range) : base (range)
		{
		}

		public JsonArray(int capacity) : base (capacity)
		{
		}

		public override string ToString()
		{
			var writer = new JsonWriter();
			ToJson(writer);
			return writer.ToString();
		}

		public void ToJson(JsonWriter writer)
		{
			writer.WriteArrayStart();

			foreach (var data in this)
				if (data == null)
					writer.WriteNull();
				else
					data.ToJson(writer);

			writer.WriteArrayEnd();
		}

		public string ToJson()
		{
			var writer = new JsonWriter();
			ToJson(writer);
			return writer.ToString();
		}

		public void Fill()
		{
			int cap = Capacity;

			int i = Count;
			// Adds nulls until Count reaches Capacity. For example, Count 2 and Capacity 4 adds
			// two nulls.
			while (i++ < cap)
				Add(null);
		}
	}
}
