// litjson: parses a JSON file, reads values, writes it back, and round-trips it through the binary form.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using LitJson;
using LitJson.Binary;

namespace Example
{
	public static class LitJson
	{
		public static int Run(string path)
		{
			string text = File.ReadAllText(path);
			// The null checks below cover a root that ToObject returns as null.
			JsonData data = JsonMapper.ToObject(text);
			Console.WriteLine("root: " + Describe(data));
			if (data != null && data.IsObject)
				foreach (string name in data.Properties)
					Console.WriteLine("  [\"" + name + "\"]: " + Describe(data[name]));
			else if (data != null && data.IsArray)
				for (int i = 0; i < data.Count; i++)
					Console.WriteLine("  [" + i + "]: " + Describe(data[i]));
			string written = data == null ? "null" : data.ToJson();
			Console.WriteLine("written back: " + written);

			// The using block disposes the writer, which flushes its last partial byte into bin
			// before ToArray reads it.
			var bin = new MemoryStream();
			using (var writer = new JsonBinaryWriter(bin))
				JsonMapper.CrossWrite(text, writer);
			var back = new StringBuilder();
			using (var reader = new JsonBinaryReader(bin.ToArray()))
				JsonMapper.CrossWrite(reader, back);
			JsonData again = JsonMapper.ToObject(back.ToString());
			// Both sides are re-serialized trees, so the formatting of the input text does not
			// affect the comparison.
			bool same = (again == null ? "null" : again.ToJson()) == written;
			Console.WriteLine("binary: " + bin.Length + " bytes; read back " + (same ? "the same tree" : "a different tree: " + back));
			// The exit code is 0 only when the binary round trip reproduced the tree.
			return same ? 0 : 1;
		}

		static string Describe(JsonData d)
		{
			// Containers are tested before scalars; whatever is left is read as a string.
			if (d == null) return "null";
			if (d.IsObject) return "object of " + d.Count;
			if (d.IsArray) return "array of " + d.Count;
			if (d.IsInt) return "int " + (int)d;
			if (d.IsFloat) return "float " + ((float)d).ToString(CultureInfo.InvariantCulture);
			if (d.IsBoolean) return "bool " + (bool)d;
			return "string \"" + (string)d + "\"";
		}
	}
}
