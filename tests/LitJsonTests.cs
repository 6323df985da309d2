/*
 * Checks the JSON library against one sample document: parsing into a tree, writing back as text,
 * and a round trip through the binary format. The Binary helper chains both directions through
 * CrossWrite, so the tests compare texts. Further tests cover the state checks in the reader and
 * writer, culture-free float output, typed JsonData values and the JsonUnion layout.
 */
using System.Globalization;
using System.IO;
using System.Text;
using LitJson;
using LitJson.Binary;
using Xunit;

namespace Facepunch.Tests
{
	public class LitJsonTests
	{
		const string Doc = "{\"name\":\"a \\\"b\\\"\\n\\u00e9\",\"n\":-7,\"f\":0.25,\"ok\":true,\"none\":null,\"list\":[1,[2,[]],{\"x\":false},\"\"],\"o\":{}}";

		/// <summary>
		/// Text goes to binary through one CrossWrite and comes back through another. The bytes are
		/// returned for size checks and the text for comparisons.
		/// </summary>
		static string Binary(string json, out byte[] bytes)
		{
			var bin = new MemoryStream();
			using (var writer = new JsonBinaryWriter(bin))
				JsonMapper.CrossWrite(json, writer);
			bytes = bin.ToArray();
			var text = new StringBuilder();
			using (var reader = new JsonBinaryReader(bytes))
				JsonMapper.CrossWrite(reader, text);
			return text.ToString();
		}

		[Fact]
		public void ParsesTextIntoATreeAndReadsValues()
		{
			JsonData d = JsonMapper.ToObject(Doc);
			Assert.Equal("a \"b\"\n\u00e9", (string)d["name"]);
			Assert.Equal(-7, (int)d["n"]);
			Assert.Equal(0.25f, (float)d["f"]);
			Assert.True((bool)d["ok"]);
			// A JSON null reads as null, and GetProperty reports false for it whatever type is
			// asked for.
			Assert.Null(d["none"]);
			string text; int number; JsonDict obj;
			Assert.False(d.GetProperty("none", out text) || d.GetProperty("none", out number) || d.GetProperty("none", out obj));
			Assert.Equal(4, d["list"].Count);
			Assert.Equal(2, (int)d["list"][1][0]);
			Assert.False((bool)d["list"][2]["x"]);
			Assert.True(d["o"].IsObject);
		}

		[Fact]
		public void WritesTheTreeBackAsText()
		{
			Assert.Equal(Doc.Replace("\\u00e9", "\u00e9"), JsonMapper.ToObject(Doc).ToJson());
			var dict = new JsonDict { { "a", new JsonData(1) }, { "b", null } };
			var list = new JsonArray { new JsonData("s"), null, new JsonData(true) };
			Assert.Equal("{\"a\":1,\"b\":null}", dict.ToJson());
			Assert.Equal("[\"s\",null,true]", list.ToJson());
		}

		[Fact]
		public void BinaryRoundTripGivesTheSameTree()
		{
			string long_text = new string('z', 300);
			// The object gains a 300-character string, a nine-digit int and a float with an
			// exponent. Both sides are reparsed and rewritten, so only the values have to match.
			string json = Doc.Replace("\"o\":{}", "\"o\":{\"big\":123456789,\"neg\":-1.5e-3,\"long\":\"" + long_text + "\"}");
			string back = Binary(json, out byte[] bytes);
			Assert.Equal(JsonMapper.ToObject(json).ToJson(), JsonMapper.ToObject(back).ToJson());
			Assert.True(bytes.Length < json.Length);

			// A stream that hands out one byte a call, as a network stream may, gives the same text.
			var text = new StringBuilder();
			using (var reader = new JsonBinaryReader(new Trickle(bytes)))
				JsonMapper.CrossWrite(reader, text);
			Assert.Equal(back, text.ToString());
		}

		sealed class Trickle : MemoryStream
		{
			public Trickle(byte[] bytes) : base(bytes) { }
			/// <summary>
			/// Returns at most one byte per call, so getting the same text back shows the reader
			/// keeps reading after short returns.
			/// </summary>
			public override int Read(byte[] buffer, int offset, int count) { return base.Read(buffer, offset, count > 0 ? 1 : 0); }
		}

		[Fact]
		public void ReaderEndsAfterTheRootAndRejectsBadText()
		{
			// The three reads give ArrayStart, Int and ArrayEnd; the trailing space gives no
			// token.
			var reader = new JsonReader("[1] ");
			Assert.True(reader.Read());
			Assert.True(reader.Read());
			Assert.True(reader.Read());
			Assert.Equal(JsonToken.ArrayEnd, reader.Token);
			Assert.False(reader.Read());
			Assert.True(reader.EndOfJson);
			foreach (string bad in new[] { "[1,]", "{\"a\" 1}", "[1 2]", "{\"a\":tru}", "[\"open", "{\"a\":[1}", "[1.2.3]" })
				Assert.Throws<JsonException>(() => JsonMapper.ToObject(bad));
		}

		[Fact]
		public void WriterChecksTheStructureAndWritesFloatsAsFloats()
		{
			var culture = CultureInfo.CurrentCulture;
			// German culture would write 1,5, so the expected 1.5 shows the output ignores the
			// current culture. 2f is written as 2.0 so that it parses back as a float. The culture
			// is restored in finally.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				var writer = new JsonWriter();
				writer.WriteArrayStart();
				writer.Write(1.5f);
				writer.Write(2f);
				writer.WriteArrayEnd();
				Assert.Equal("[1.5,2.0]", writer.ToString());
				Assert.True(JsonMapper.ToObject(writer.ToString())[1].IsFloat);
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
			var w = new JsonWriter();
			// Inside an object a value needs a name first, and an array end does not match. A name
			// needs its value before the object closes, and nothing may follow the closed root.
			w.WriteObjectStart();
			Assert.Throws<JsonException>(() => w.Write(1));
			Assert.Throws<JsonException>(() => w.WriteArrayEnd());
			w.WritePropertyName("a");
			Assert.Throws<JsonException>(() => w.WriteObjectEnd());
			w.Write(1);
			w.WriteObjectEnd();
			Assert.Throws<JsonException>(() => w.Write(2));
			Assert.Equal("{\"a\":1}", w.ToString());
		}

		[Fact]
		public void NestedArraysReadWhole()
		{
			JsonData d = JsonMapper.ToObject("[[1],2]");
			Assert.Equal(2, d.Count);
			Assert.Equal(2, (int)d[1]);
			Assert.Equal("{\"a\":[1,[2]]}", JsonMapper.ToObject("{\"a\":[1,[2]]}").ToJson());
		}

		[Fact]
		public void SetJsonTypeStartsAnEmptyValueOfTheNewType()
		{
			var obj = new JsonData();
			obj.SetJsonType(JsonType.Object);
			// Setting a key twice keeps one entry, holding the last value.
			obj["a"] = 1;
			obj["a"] = 2;
			var arr = new JsonData();
			arr.SetJsonType(JsonType.Array);
			arr.Add(3);
			Assert.Equal("{\"a\":2}", obj.ToJson());
			Assert.Equal("[3]", arr.ToJson());
			var number = new JsonData();
			number.Int = 5;
			// Changing the type drops the Int 5; ToSingle reads the Float set afterwards.
			number.SetJsonType(JsonType.Float);
			number.Float = 1.5f;
			Assert.Equal(1.5f, ((System.IConvertible)number).ToSingle(null));
			var text = new JsonData();
			text.SetJsonType(JsonType.String);
			// An empty value of type String is not equal to one holding "x".
			Assert.False(text.Equals(new JsonData("x")));
		}

		[Fact]
		public void IntIndexerOnAnObjectGoesByPosition()
		{
			JsonData d = JsonMapper.ToObject("{\"a\":1,\"b\":2}");
			// On an object, an int index picks by insertion position: 1 is b's value and 0 is a's.
			Assert.Equal(2, (int)d[1]);
			d[0] = 5;
			Assert.Equal("{\"a\":5,\"b\":2}", d.ToJson());
		}

		[Fact]
		public void BinaryReaderGoesOnWithTheNextDocument()
		{
			var bin = new MemoryStream();
			using (var writer = new JsonBinaryWriter(bin))
			{
				JsonMapper.CrossWrite("{\"a\":[1]}", writer);
				JsonMapper.CrossWrite("\"next\"", writer);
			}
			using (var reader = new JsonBinaryReader(bin.ToArray()))
			{
				var first = new StringBuilder();
				JsonMapper.CrossWrite(reader, first);
				// After the first document, Read gives false with EndOfJson set. The next
				// CrossWrite then carries on with the second document.
				Assert.False(reader.Read());
				Assert.True(reader.EndOfJson);
				var second = new StringBuilder();
				JsonMapper.CrossWrite(reader, second);
				Assert.Equal("{\"a\":[1]}", first.ToString());
				Assert.Equal("\"next\"", second.ToString());
			}
		}

		[Fact]
		public void ReadingAMissingPropertyStillWritesValidJson()
		{
			JsonData d = JsonMapper.ToObject("{\"a\":1}");
			// Reading a missing key adds it with type None, which the writer emits as null, so the
			// text keeps two valid members.
			Assert.Equal(JsonType.None, d["b"].GetJsonType());
			string json = d.ToJson();
			Assert.Equal("{\"a\":1,\"b\":null}", json);
			Assert.Equal(2, JsonMapper.ToObject(json).Count);
		}

		[Fact]
		public void ShortViewsOfTheUnionStartAtTheirHalf()
		{
			// 0x00020001 has 1 in its low 16 bits and 2 in its high 16 bits; short index 0 gives
			// the low half.
			var u = new JsonUnion { I = 0x00020001 };
			Assert.Equal(1, u[(short)0]);
			Assert.Equal(2, u[(short)1]);
		}
	}
}
