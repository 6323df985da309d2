#region Header
/**
 * Json.cs
 *   Stream-like access to JSON text.
 **/
#endregion


using System;
using System.IO;

using LitJson.Binary;

namespace LitJson
{
	enum Condition {
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value
	}
	
	[CLSCompliant(false)]
	public interface IJsonReader : IDisposable 
	{
		Boolean EndOfJson { get ; }
		Boolean EndOfInput { get ; }
		/// <summary>
		/// When asked not to advance the reader, JsonMapper copies starting from this current pair
		/// instead of reading a new one, and a None token here means nothing is copied.
		/// </summary>
		JsonTokenValuePair TokenValuePair { get ; }
		JsonToken Token { get ; }
		JsonValue Value { get ; }
		/// <summary>
		/// JsonMapper's copy loops treat a false return from Read as the end of input and stop
		/// copying at that point.
		/// </summary>
		bool Read();
		bool Read(out JsonTokenValuePair tokenValuePair);
	}

	[CLSCompliant(false)]
	public interface IJsonWriter : IDisposable
	{
		void Reset();
		[CLSCompliant(false)]
		void Write(UInt64 number);
		void Write(Boolean value);
		void Write(Decimal value);
		void Write(Double value);
		void Write(Single value);
		void Write(Int32 value);
		void Write(String value);
		void Write(String value, Int32 start, Int32 count);
		void WriteTokenValuePair(JsonTokenValuePair tokenValuePair);
		void WriteNull();
		void WriteArrayStart();
		void WriteArrayEnd();
		void WriteObjectStart();
		void WriteObjectEnd();
		void WritePropertyName(String name);
	}
	
	/// <summary>
	/// Carries one token together with its value; the copy loops in JsonMapper take it from a
	/// reader and pass it unchanged to WriteTokenValuePair.
	/// </summary>
	public struct JsonTokenValuePair 
	{
		public JsonValue Value;
		public JsonToken Token;
	}
	
	internal delegate void JsonThreadSafetyChangeEvent(bool threadSafe);
	
	/// <summary>
	/// Byte-sized token kinds; None (0) is the token that JsonMapper treats as having no current
	/// token.
	/// </summary>
	public enum JsonToken : byte
	{
		None                = 0,
		ObjectStart         = 1,
		PropertyName        = 2,
		ObjectEnd           = 3,
		ArrayStart          = 4,
		ArrayEnd            = 5,
		Int                 = 6,
		Reserved            = 7,
		Float               = 8,
		String              = 9,
		Boolean             = 10,
		Null                = 11
	}
	
	public enum JsonType {
		None,
		Object,
		Array,
		String,
		Int,
		Float,
		Boolean
	}
}
