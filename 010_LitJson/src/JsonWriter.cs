#region Header
/**
 * JsonWriter.cs
 *   Stream-like facility to output JSON text.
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
	/// Keeps a stack of Context entries, one per open container, and writes commas from each
	/// entry's count. When Validate is on, DoValidation rejects calls that come out of order.
	/// </summary>
	public class JsonWriter : IJsonWriter, IDisposable
	{
		/// <summary>
		/// One open container: its kind, how many members it has so far, and whether a property
		/// name waits for its value.
		/// </summary>
		struct Context {
			public Condition container;
			public int       count;
			public bool      expectingValue;
		}

		private readonly TextWriter writer;
		private readonly bool       ownsWriter;
		private readonly Stack<Context> contexts = new Stack<Context>();
		/// <summary>
		/// Set by the first root value. With Validate on, a second root value throws.
		/// </summary>
		private bool                hasRoot;

		/// <summary>
		/// The checks of the structure; the state is kept either way so that separators come out
		/// right.
		/// </summary>
		public bool Validate = true;

		/// <summary>
		/// Owns a StringWriter, and ToString returns the text written so far.
		/// </summary>
		public JsonWriter () : this (new StringWriter (CultureInfo.InvariantCulture), true) { }

		public JsonWriter (TextWriter writer) : this (writer, false) { }

		/// <summary>
		/// Text goes into the given builder. Because this writer counts as owned, Reset clears that
		/// builder too.
		/// </summary>
		public JsonWriter (StringBuilder sb) : this (new StringWriter (sb, CultureInfo.InvariantCulture), true) { }

		private JsonWriter (TextWriter writer, bool owned) {
			if (writer == null)
				throw new ArgumentNullException ("writer");
			this.writer = writer;
			this.ownsWriter = owned;
		}

		public override string ToString () {
			return writer.ToString ();
		}

		/// <summary>
		/// Clears the container state so that a new root can be written. A TextWriter passed in by
		/// the caller is not cleared, so new text follows the old.
		/// </summary>
		public void Reset () {
			contexts.Clear ();
			hasRoot = false;
			if (ownsWriter && writer is StringWriter sw)
				sw.GetStringBuilder ().Clear ();
		}

		public void Dispose () {
			if (ownsWriter)
				writer.Dispose ();
		}

		/// <summary>
		/// Each case checks one rule against the innermost container. Value throws at the root
		/// after a root value, and inside an object unless a name waits, while an array accepts any
		/// value. The closing cases check that the innermost container is of the right kind.
		/// </summary>
		private void DoValidation (Condition cond) {
			if (!Validate) return;
			bool inArray  = contexts.Count > 0 && contexts.Peek ().container == Condition.InArray;
			bool inObject = contexts.Count > 0 && contexts.Peek ().container == Condition.InObject;
			bool pending  = inObject && contexts.Peek ().expectingValue;
			switch (cond) {
			case Condition.InArray:
				if (!inArray)
					throw new JsonException ("Can't close an array here");
				break;
			case Condition.InObject:
				if (!inObject)
					throw new JsonException ("Can't close an object here");
				break;
			case Condition.NotAProperty:
				if (pending)
					throw new JsonException ("Expected a value for the property");
				break;
			case Condition.Property:
				if (!inObject || pending)
					throw new JsonException ("Can't add a property here");
				break;
			case Condition.Value:
				if (contexts.Count == 0 ? hasRoot : inObject && !pending)
					throw new JsonException ("Can't add a value here");
				break;
			}
		}

		/// <summary>
		/// Writes the separator before a value and records it in the enclosing container.
		/// </summary>
		private void PutValue (string text) {
			DoValidation (Condition.Value);
			if (contexts.Count == 0) {
				hasRoot = true;
			} else {
				var ctx = contexts.Pop ();
				// A value after a property name takes no comma, because WritePropertyName already
				// wrote it before the name.
				if (ctx.expectingValue)
					ctx.expectingValue = false;
				else if (ctx.count++ > 0)
					writer.Write (',');
				contexts.Push (ctx);
			}
			writer.Write (text);
		}

		private void PutEnd (Condition cond, char c) {
			DoValidation (cond);
			// Closing an object right after a name, as in {"a": followed by }, throws here.
			DoValidation (Condition.NotAProperty);
			// With Validate off, a close with nothing open still writes its char but pops nothing.
			if (contexts.Count > 0)
				contexts.Pop ();
			writer.Write (c);
		}

		/// <summary>
		/// A float always carries a point or an exponent, so that it reads back as a float.
		/// </summary>
		private static string Real (string text) {
			if (text.IndexOfAny (new [] { '.', 'E', 'e', 'N', 'I' }) < 0)
				text += ".0";
			return text;
		}

		private static string Quote (string str) {
			var sb = new StringBuilder (str.Length + 2);
			sb.Append ('"');
			foreach (char c in str) {
				switch (c) {
				case '"':  sb.Append ("\\\""); break;
				case '\\': sb.Append ("\\\\"); break;
				case '\n': sb.Append ("\\n"); break;
				case '\r': sb.Append ("\\r"); break;
				case '\t': sb.Append ("\\t"); break;
				case '\b': sb.Append ("\\b"); break;
				case '\f': sb.Append ("\\f"); break;
				default:
					if (c < ' ')
						sb.Append ("\\u").Append (((int)c).ToString ("x4"));
					else
						sb.Append (c);
					break;
				}
			}
			return sb.Append ('"').ToString ();
		}

		public void Write (UInt64 number) {
			// Numbers above int.MaxValue come back from JsonReader as Float, because int parsing
			// fails on them.
			PutValue (number.ToString (CultureInfo.InvariantCulture));
		}

		public void Write (Boolean value) {
			PutValue (value ? "true" : "false");
		}

		public void Write (Decimal value) {
			PutValue (Real (value.ToString (CultureInfo.InvariantCulture)));
		}

		public void Write (Double value) {
			// The "R" format gives text that parses back to the same double.
			PutValue (Real (value.ToString ("R", CultureInfo.InvariantCulture)));
		}

		public void Write (Single value) {
			PutValue (Real (value.ToString ("R", CultureInfo.InvariantCulture)));
		}

		public void Write (Int32 value) {
			PutValue (value.ToString (CultureInfo.InvariantCulture));
		}

		public void Write (String value) {
			PutValue (value == null ? "null" : Quote (value));
		}

		public void Write (String value, Int32 start, Int32 count) {
			Write (value.Substring (start, count));
		}

		public void WriteTokenValuePair (JsonTokenValuePair tokenValuePair) {
			// Follows the tokens JsonReader gives, so copying each pair from a reader rewrites the
			// same JSON. None, or any other token, writes nothing.
			switch (tokenValuePair.Token) {
			case JsonToken.ObjectStart:  WriteObjectStart (); break;
			case JsonToken.PropertyName: WritePropertyName ((string)tokenValuePair.Value.ObjectValue); break;
			case JsonToken.ObjectEnd:    WriteObjectEnd (); break;
			case JsonToken.ArrayStart:   WriteArrayStart (); break;
			case JsonToken.ArrayEnd:     WriteArrayEnd (); break;
			case JsonToken.Int:          Write (tokenValuePair.Value.Union.I); break;
			case JsonToken.Float:        Write (tokenValuePair.Value.Union.F); break;
			case JsonToken.String:       Write ((string)tokenValuePair.Value.ObjectValue); break;
			case JsonToken.Boolean:      Write (tokenValuePair.Value.Union.U != 0); break;
			case JsonToken.Null:         WriteNull (); break;
			}
		}

		public void WriteNull () {
			PutValue ("null");
		}

		public void WriteArrayStart () {
			// PutValue runs before the push, so the bracket gets its separator and counts as a
			// member of the parent, not of the new array.
			PutValue ("[");
			contexts.Push (new Context { container = Condition.InArray });
		}

		public void WriteArrayEnd () {
			PutEnd (Condition.InArray, ']');
		}

		public void WriteObjectStart () {
			PutValue ("{");
			contexts.Push (new Context { container = Condition.InObject });
		}

		public void WriteObjectEnd () {
			PutEnd (Condition.InObject, '}');
		}

		public void WritePropertyName (String name) {
			DoValidation (Condition.Property);
			if (contexts.Count > 0) {
				var ctx = contexts.Pop ();
				// The comma goes before the name. expectingValue then keeps PutValue from writing
				// another one before the value.
				if (ctx.count++ > 0)
					writer.Write (',');
				ctx.expectingValue = true;
				contexts.Push (ctx);
			}
			writer.Write (Quote (name));
			writer.Write (':');
		}
	}
}
