#region Header
/**
 * JsonReader.cs
 *   Stream-like access to JSON text.
 **/
#endregion


using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;


namespace LitJson
{
	/// <summary>
	/// Pull reader over JSON text: each Read() gives one token, and Value holds its content. Read()
	/// returns false once the root value is complete.
	/// </summary>
	public class JsonReader : IJsonReader, IDisposable
	{
		/// <summary>
		/// What the current container expects next: its first member or its end, a property name,
		/// a value, or a comma or its end.
		/// </summary>
		enum Expect { First, Name, Value, Next }

		/// <summary>
		/// Dispose sets this to null, and from then on every Read returns false.
		/// </summary>
		private TextReader     reader;
		private readonly bool  reader_is_owned;
		/// <summary>
		/// True for an open object and false for an open array. An empty stack means the reader is
		/// at the root.
		/// </summary>
		private readonly Stack<bool> containers = new Stack<bool>();
		/// <summary>
		/// Starts at Value so that the first Read takes the root value. Opening a container sets it
		/// to First.
		/// </summary>
		private Expect         expect = Expect.Value;
		/// <summary>
		/// Set once the root value begins. The next Read at the root, with no container open, then
		/// ends the JSON instead of reading a second value.
		/// </summary>
		private bool           read_started;
		private bool           end_of_json;
		private bool           end_of_input;
		private JsonToken      token;
		private JsonValue      value;

		/// <summary>
		/// The reader made here is owned and closed by Dispose. The TextReader overload leaves the
		/// caller's reader open.
		/// </summary>
		public JsonReader (string json_text) : this (new StringReader (json_text), true) { }

		public JsonReader (TextReader reader) : this (reader, false) { }

		private JsonReader (TextReader reader, bool owned) {
			if (reader == null)
				throw new ArgumentNullException ("reader");
			this.reader = reader;
			this.reader_is_owned = owned;
		}

		public bool EndOfInput { get { return end_of_input; } }
		public bool EndOfJson  { get { return end_of_json; } }
		public JsonToken Token { get { return token; } }
		public JsonValue Value { get { return value; } }

		public JsonTokenValuePair TokenValuePair {
			get { return new JsonTokenValuePair { Token = token, Value = value }; }
		}

		public void Dispose () {
			if (reader_is_owned && reader != null)
				reader.Dispose ();
			reader = null;
		}

		public bool Read (out JsonTokenValuePair tokenValuePair) {
			bool result = Read ();
			tokenValuePair = TokenValuePair;
			return result;
		}

		public bool Read () {
			// Cleared first, so a Read that returns false leaves Token at None and an empty Value.
			token = JsonToken.None;
			value = new JsonValue ();
			if (end_of_json || reader == null)
				return false;

			int c = SkipWhite ();
			// At the root two kinds of end differ. For input "  " the first Read returns false
			// with EndOfInput true and EndOfJson false. For "1 2" the second Read returns false
			// with EndOfJson true and EndOfInput false, and the 2 stays unread.
			if (containers.Count == 0 && (read_started || c < 0)) {
				end_of_json = read_started;
				end_of_input = c < 0;
				return false;
			}
			read_started = true;
			if (c < 0)
				throw new JsonException (ParserToken.End, "the input ends inside a value");

			if (containers.Count > 0) {
				bool inObject = containers.Peek ();
				// Only the open container's own closer is taken here, so in "[}" the brace falls
				// through to ReadValue and throws. Once a container closes, Next makes its parent
				// expect a comma or its end.
				if (expect == Expect.First || expect == Expect.Next) {
					if (c == (inObject ? '}' : ']')) {
						reader.Read ();
						containers.Pop ();
						token = inObject ? JsonToken.ObjectEnd : JsonToken.ArrayEnd;
						expect = Expect.Next;
						return true;
					}
					// A comma is required between members. After it a name or value must follow,
					// so "[1,]" throws in ReadValue on the bracket.
					if (expect == Expect.Next) {
						if (c != ',')
							throw new JsonException (c);
						reader.Read ();
						c = SkipWhite ();
						if (c < 0)
							throw new JsonException (ParserToken.End, "the input ends inside a value");
					}
					expect = inObject ? Expect.Name : Expect.Value;
				}
				// A name and its colon are consumed in the same call, so a PropertyName token
				// leaves the reader at the value.
				if (expect == Expect.Name) {
					if (c != '"')
						throw new JsonException (c);
					reader.Read ();
					token = JsonToken.PropertyName;
					value = new JsonValue (ReadString ());
					c = SkipWhite ();
					if (c != ':')
						throw new JsonException (c);
					reader.Read ();
					expect = Expect.Value;
					return true;
				}
			}

			ReadValue (c);
			// First after an opening token lets "[]" and "{}" close on the next Read without a
			// comma check.
			expect = token == JsonToken.ArrayStart || token == JsonToken.ObjectStart ? Expect.First : Expect.Next;
			return true;
		}

		/// <summary>
		/// Peeks without consuming, so the returned char is still in the reader. The value -1 means
		/// end of input.
		/// </summary>
		private int SkipWhite () {
			while (reader.Peek () >= 0 && Char.IsWhiteSpace ((char)reader.Peek ()))
				reader.Read ();
			return reader.Peek ();
		}

		private void ReadValue (int c) {
			switch (c) {
			case '{':
			case '[':
				reader.Read ();
				containers.Push (c == '{');
				token = c == '{' ? JsonToken.ObjectStart : JsonToken.ArrayStart;
				return;
			case '"':
				reader.Read ();
				token = JsonToken.String;
				value = new JsonValue (ReadString ());
				return;
			}
			if (c == '-' || (c >= '0' && c <= '9')) {
				ReadNumber ();
				return;
			}
			// Only lowercase letters are gathered. "True" gathers nothing and throws with its
			// first char, while "nul" throws as a bad literal.
			var word = new StringBuilder ();
			while (reader.Peek () >= 'a' && reader.Peek () <= 'z')
				word.Append ((char)reader.Read ());
			switch (word.ToString ()) {
			case "true":
			case "false":
				token = JsonToken.Boolean;
				value = new JsonValue (word.Length == 4);
				return;
			case "null":
				token = JsonToken.Null;
				return;
			case "":
				throw new JsonException (c);
			default:
				throw new JsonException (ParserToken.Literal, word.ToString ());
			}
		}

		/// <summary>
		/// A number with a point or an exponent, or one too large for an int, is a Float.
		/// </summary>
		private void ReadNumber () {
			var sb = new StringBuilder ();
			int c;
			// Takes every digit, sign, point and exponent char in any order and leaves the check
			// to the parse. "1e2" gives Float 100, "3000000000" overflows int and gives a Float,
			// and "1-2" fails both parses and throws.
			while ((c = reader.Peek ()) >= 0 && ((c >= '0' && c <= '9') || c == '-' || c == '+' || c == '.' || c == 'e' || c == 'E'))
				sb.Append ((char)reader.Read ());
			string text = sb.ToString ();
			int i;
			if (text.IndexOfAny (new [] { '.', 'e', 'E' }) < 0 &&
				int.TryParse (text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i)) {
				token = JsonToken.Int;
				value = new JsonValue (i);
				return;
			}
			double d;
			if (!double.TryParse (text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
				throw new JsonException (ParserToken.Number, text);
			token = JsonToken.Float;
			// The double is narrowed to float, so every Float value has single precision.
			value = new JsonValue ((float)d);
		}

		/// <summary>
		/// Reads the rest of a string whose opening quote is consumed, escapes decoded.
		/// </summary>
		private string ReadString () {
			var sb = new StringBuilder ();
			while (true) {
				int c = reader.Read ();
				if (c < 0)
					throw new JsonException (ParserToken.End, "the input ends inside a string");
				if (c == '"')
					return sb.ToString ();
				if (c != '\\') {
					sb.Append ((char)c);
					continue;
				}
				// An unknown escape, or the end of input right after a backslash, reaches the
				// default case and throws.
				c = reader.Read ();
				switch (c) {
				case '"':
				case '\\':
				case '/': sb.Append ((char)c); break;
				case 'b': sb.Append ('\b'); break;
				case 'f': sb.Append ('\f'); break;
				case 'n': sb.Append ('\n'); break;
				case 'r': sb.Append ('\r'); break;
				case 't': sb.Append ('\t'); break;
				case 'u':
					var hex = new char[4];
					int code;
					if (reader.ReadBlock (hex, 0, 4) < 4 ||
						!int.TryParse (new string (hex), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code))
						throw new JsonException (ParserToken.String, "bad \\u escape");
					sb.Append ((char)code);
					break;
				default:
					throw new JsonException (c);
				}
			}
		}
	}
}
