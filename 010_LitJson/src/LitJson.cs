/*
 * Defines the exception types and the tagged value struct used by a JSON library. JsonException
 * reports parse failures and puts the offending token or character into its message.
 * JsonTypeInvalidException reports a value of the wrong JsonType, taking its text from a table of
 * actual/requested pairs that the static constructor builds once. JsonValue pairs a JsonType tag
 * with a JsonUnion for numbers and booleans and an ObjectValue that holds either the string, a
 * System.Type naming the CLR type, or some other object. The tag decides which of these is read,
 * and a Type stored in ObjectValue drives the IConvertible conversions.
 */
using System;


namespace LitJson
{
	public class JsonException : ApplicationException
	{
		public JsonException () : base () { }
		internal JsonException (ParserToken token) :
			base (String.Format ("Invalid token '{0}' in input string", token)) { }
		internal JsonException (ParserToken token, string message) :
			base (String.Format ("Invalid token '{0}' in input string: {1}", token, message ?? "")) { }
		internal JsonException (ParserToken token,
								Exception inner_exception) :
			base (String.Format ("Invalid token '{0}' in input string", token),
				  inner_exception) { }
		/// <summary>
		/// The code is printed as a char, so 65 appears as 'A' in the message.
		/// </summary>
		internal JsonException (int c) :
			base (String.Format ("Invalid character '{0}' in input string", (char) c)) { }
		internal JsonException (int c, Exception inner_exception) :
			base (String.Format ("Invalid character '{0}' in input string", (char) c),
				  inner_exception) { }


		public JsonException (string message)
			: base (message) { }

		public JsonException (string message, Exception inner_exception) : base(message, inner_exception)
		{

		}
	}
}


namespace LitJson
{
	public class JsonTypeInvalidException : InvalidOperationException
	{
		/// <summary>
		/// The doubled braces survive the first Format as "{0}", which GenerateString fills in a
		/// second pass; e.g. "{0} was JsonType.Int NOT JsonType.Float" becomes "data was
		/// JsonType.Int NOT JsonType.Float".
		/// </summary>
		private const string differFormat = "{{0}} was JsonType.{0} NOT JsonType.{1}";
		private const string matchFormat  = "{{0}} was JsonType.{0}";
		public  readonly JsonType                                 actual;
		public  readonly JsonType                                 requested;
		/// <summary>
		/// Row-major table: the row is the actual type and the column the requested type,
		/// valueCount entries per row.
		/// </summary>
		private static readonly string[]                          errors;
		private static readonly int                               valueCount;

		static JsonTypeInvalidException() {
			// Entries are filled in GetValues order, so a lookup by (int) value only lands on the
			// right entry when the JsonType values run 0 to count-1 in that order.
			var values = (JsonType[])Enum.GetValues(typeof(JsonType));
			valueCount = values.Length;
			errors     = new string[valueCount * valueCount];
			int index  = 0;
			for (int i = 0; i < valueCount; i++) {
				for (int j = 0; j < valueCount; j++) {
					// The diagonal, where actual equals requested, uses the shorter message
					// without "NOT".
					if (j == i)
						errors[index++] = string.Format(matchFormat, values[i]);
					else
						errors[index++] = string.Format(differFormat, values[i], values[j]);
				}
			}
		}

		private static string GenerateString(JsonType actual, JsonType requested, string invalidThing) {
			// With valueCount n, actual 2 and requested 3 gives index 2n+3, the entry written at
			// i=2, j=3.
			int index = (int)actual * valueCount + (int)requested;
			// An index outside the table, such as a negative or undeclared enum value, falls back
			// to the bare invalidThing text rather than throwing.
			if (index < 0 || index >= errors.Length)
				return invalidThing ?? "data";
			else
				return string.Format(errors[index], invalidThing ?? "data");
		}

		/// <summary>
		/// Single-type overloads pass actual twice, which selects the diagonal message.
		/// </summary>
		public JsonTypeInvalidException(JsonType actual) : this(actual, actual, "data") { }

		public JsonTypeInvalidException(JsonType actual, string invalidThing) : this(actual, actual, invalidThing) { }

		public JsonTypeInvalidException(JsonType actual, JsonType requested) : this(actual, requested, "data") { }

		public JsonTypeInvalidException(JsonType actual, JsonType requested, string invalidThing) : base(GenerateString(actual, requested, invalidThing)) {
			this.actual    = actual;
			this.requested = requested;
		}


		public JsonTypeInvalidException(JsonType actual, Exception innerException) : this(actual, actual, "data", innerException) { }

		public JsonTypeInvalidException(JsonType actual, string invalidThing, Exception innerException) : this(actual, actual, invalidThing, innerException) { }

		public JsonTypeInvalidException(JsonType actual, JsonType requested, Exception innerException) : this(actual, requested, "data", innerException) { }

		public JsonTypeInvalidException(JsonType actual, JsonType requested, string invalidThing, Exception innerException) : base(GenerateString(actual, requested, invalidThing), innerException) {
			this.actual    = actual;
			this.requested = requested;
		}

	}
}


namespace LitJson
{
	/// <summary>
	/// Ints, floats and bools live in Union with a System.Type in ObjectValue, while strings live
	/// in ObjectValue itself. The Ensure* getters throw on a tag mismatch, and the As* getters
	/// coerce instead.
	/// </summary>
	public struct JsonValue :
		IEquatable<JsonValue>, IEquatable<JsonUnion>, IConvertible
	{
		/// <summary>
		/// Holds the string for String, a System.Type for primitives (possibly an enum type), or
		/// another object for Array/Object.
		/// </summary>
		public object ObjectValue;
		public JsonUnion Union;
		public JsonType Type;

		public JsonValue(int i) {
			Type = JsonType.Int;
			// Storing typeof(int) rather than null lets TypeCode and BoxedValue recover the CLR
			// type.
			ObjectValue = typeof(int);
			Union = default(JsonUnion);

			Union.I = i;
		}

		public JsonValue(float i) {
			Type = JsonType.Float;
			ObjectValue = typeof(float);
			Union = default(JsonUnion);

			Union.F = i;
		}

		public JsonValue(bool i) {
			Type = JsonType.Boolean;
			ObjectValue = typeof(bool);
			Union = default(JsonUnion);

			// Booleans are stored as 0 or 1 in U; every boolean read tests U against zero.
			Union.U = (uint)(i ? 1 : 0);
		}

		public JsonValue(string i) {
			Type = JsonType.String;
			ObjectValue = i;
			// Union is left at default for strings, so numeric reads of a string value see zeros.
			Union = default(JsonUnion);
		}

		public TypeCode TypeCode {
			get {
				// For an enum Type, Type.GetTypeCode returns the underlying integral code, so enum
				// values convert as their numbers.
				if (ObjectValue is System.Type innerType)
					return System.Type.GetTypeCode(innerType);
				if (ObjectValue is string)
					return TypeCode.String;
				switch (Type) {
				case JsonType.Boolean:
					return TypeCode.Boolean;
				case JsonType.Float:
					return TypeCode.Single;
				case JsonType.Int:
					return TypeCode.Int32;
				case JsonType.None:
					return TypeCode.Empty;
				case JsonType.String:
					return TypeCode.String;
				default:
					return TypeCode.Object;
				}
			}
		}

		/// <summary>
		/// Each throws InvalidOperationException unless the tag matches exactly; no cross-type
		/// coercion happens here.
		/// </summary>
		public int EnsureInt  { get { if (Type != JsonType.Int) throw new InvalidOperationException("This value does not match the type required"); return Union.I; } }
		public float EnsureFloat { get { if (Type != JsonType.Float) throw new InvalidOperationException("This value does not match the type required"); return Union.F; } }
		public bool EnsureBoolean   { get { if (Type != JsonType.Boolean) throw new InvalidOperationException("This value does not match the type required"); return Union.B; } }
		public string EnsureString { get { if (Type != JsonType.String) throw new InvalidOperationException("This value does not match the type required"); return (string)ObjectValue; } }

		public float AsFloat {
			get {
				switch (Type) {
				case JsonType.Float:
					return Union.F;
				case JsonType.Boolean:
					return Union.U == 0 ? 0 : 1;
				// Parses with the current culture, e.g. "3.5" gives 3.5f; a null or unparseable
				// string gives 0.
				case JsonType.String: if (ObjectValue == null || !Double.TryParse((string)ObjectValue, out var result)) return 0;
					return (float)result;
				case JsonType.Int:
					return Union.I;
				default:
					return 0;
				}
			}
		}

		public int AsInt {
			get {
				switch (Type) {
				case JsonType.Float:
					// The cast truncates toward zero: 2.9f gives 2 and -2.9f gives -2.
					return (int)Union.F;
				case JsonType.Boolean:
					return Union.U == 0 ? 0 : 1;
				case JsonType.String:
					// int.TryParse rejects "3.0", so such a string yields 0 instead of 3.
					if (ObjectValue == null || !int.TryParse((string)ObjectValue, out var result))
						return 0;
					return result;
				case JsonType.Int:
					return Union.I;
				default:
					return 0;
				}
			}
		}

		public bool AsBoolean {
			get {
				switch (Type) {
				case JsonType.Float:
					return !(Union.F == 0);
				case JsonType.Boolean:
					return Union.U != 0;
				// "true"/"false" parse directly; otherwise a number decides, so "2.5" is true, "0"
				// is false and "abc" is false.
				case JsonType.String: if (ObjectValue == null) return false; if (!bool.TryParse((string)ObjectValue, out var sb)) { if (double.TryParse((string)ObjectValue, out var number)) { sb = number != 0; } else return false; } return sb;
				case JsonType.Int:
					return !(Union.I == 0);
				default:
					return false;
				}
			}
		}

		public string AsString {
			 get {
				switch (Type) {
				case JsonType.Float:
					return Union.F.ToString();
				case JsonType.Boolean:
					return Union.U > 0 ? bool.TrueString : bool.FalseString;
				case JsonType.String:
					// A String-tagged value with a null ObjectValue reads as the empty string.
					return ((string)ObjectValue) ?? "";
				case JsonType.Int:
					return Union.I.ToString();
				default:
					return "";
				}
			}
		}
		
		/// <summary>
		/// Each setter retags the value and writes only its own union field; the other union fields
		/// are not cleared.
		/// </summary>
		public float F       { get { return EnsureFloat;   } set { ObjectValue = typeof(float);   Type = JsonType.Float;  Union.F = value; } }
		public int   I      { get { return EnsureInt;   } set { ObjectValue = typeof(int);   Type = JsonType.Int;  Union.I = value; } }
		public bool    B    { get { return EnsureBoolean;     } set { ObjectValue = typeof(bool);     Type = JsonType.Boolean;    Union.B = value; } }
		/// <summary>
		/// Accepts null and leaves Union untouched.
		/// </summary>
		public string  Z     { get { return EnsureString;      } set { ObjectValue = value; Type = JsonType.String; } }


		/// <summary>
		/// Chooses the union field from TypeCode, which follows the Type in ObjectValue, so a value
		/// whose ObjectValue is typeof(long) returns Union.I widened to Int64.
		/// </summary>
		public object ConvertibleValue {
			get {
				switch (TypeCode) {
				case TypeCode.Boolean:
					return Union.B;
				case TypeCode.Int16:
					return unchecked((Int16)Union.I);
				case TypeCode.Int32:
					return Union.I;
				case TypeCode.Int64:
					return unchecked((Int64)Union.I);
				case TypeCode.SByte:
					return unchecked((SByte)Union.I);
				case TypeCode.Byte:
					// Unsigned and char codes read the U field, and signed codes read I.
					return unchecked((Byte)Union.U);
				case TypeCode.UInt16:
					return unchecked((UInt16)Union.U);
				case TypeCode.UInt32:
					return Union.U;
				case TypeCode.UInt64:
					return unchecked((UInt64)Union.U);
				case TypeCode.Double:
					return unchecked((Double)Union.F);
				case TypeCode.Single:
					return Union.F;
				case TypeCode.Decimal:
					return unchecked((Decimal)Union.F);
				case TypeCode.String:
					return ObjectValue;
				case TypeCode.Object:
					return ObjectValue;
				case TypeCode.Char:
					return unchecked((Char)Union.U);
				case TypeCode.Empty:
					return null;
				default:
					// Reached for codes with no case above, such as DateTime and DBNull.
					throw new InvalidCastException();
				}
			}
		}

		public object BoxedValue {
			get {
				var value = ConvertibleValue;
				// Enums come back as boxed enum instances; e.g. a stored 1 with an enum Type
				// becomes that enum's value 1 rather than a plain int.
				if (ObjectValue is Type t) {
					if (t.IsEnum)
						return Enum.ToObject(t, value);
				}
				return value;
			}
		}

		TypeCode IConvertible.GetTypeCode() { return TypeCode; }
		/// <summary>
		/// Every IConvertible member converts ConvertibleValue through System.Convert, so its rules
		/// and exceptions apply.
		/// </summary>
		bool     IConvertible.ToBoolean(IFormatProvider provider) { return Convert.ToBoolean(ConvertibleValue, provider); }
		Char     IConvertible.ToChar(IFormatProvider provider) { return Convert.ToChar(ConvertibleValue, provider); }
		SByte    IConvertible.ToSByte(IFormatProvider provider) { return Convert.ToSByte(ConvertibleValue, provider); }
		Byte     IConvertible.ToByte(IFormatProvider provider) { return Convert.ToByte(ConvertibleValue, provider); }
		Int16    IConvertible.ToInt16(IFormatProvider provider) { return Convert.ToInt16(ConvertibleValue, provider); }
		UInt16   IConvertible.ToUInt16(IFormatProvider provider) { return Convert.ToUInt16(ConvertibleValue, provider); }
		Int32    IConvertible.ToInt32(IFormatProvider provider) { return Convert.ToInt32(ConvertibleValue, provider); }
		UInt32   IConvertible.ToUInt32(IFormatProvider provider) { return Convert.ToUInt32(ConvertibleValue, provider); }
		Int64    IConvertible.ToInt64(IFormatProvider provider) { return Convert.ToInt64(ConvertibleValue, provider); }
		UInt64   IConvertible.ToUInt64(IFormatProvider provider) { return Convert.ToUInt64(ConvertibleValue, provider); }
		Single   IConvertible.ToSingle(IFormatProvider provider) { return Convert.ToSingle(ConvertibleValue, provider); }
		Double   IConvertible.ToDouble(IFormatProvider provider) { return Convert.ToDouble(ConvertibleValue, provider); }
		Decimal  IConvertible.ToDecimal(IFormatProvider provider) { return Convert.ToDecimal(ConvertibleValue, provider); }
		DateTime IConvertible.ToDateTime(IFormatProvider provider) { return Convert.ToDateTime(ConvertibleValue, provider); }
		String   IConvertible.ToString(IFormatProvider provider) { return Convert.ToString(ConvertibleValue, provider); }
		Object   IConvertible.ToType(Type conversionType, IFormatProvider provider) { return Convert.ChangeType(ConvertibleValue, conversionType, provider); }

		/// <summary>
		/// Only Float, Int and Boolean compare against a raw union; every other tag returns false.
		/// </summary>
		public bool Equals(JsonUnion value) {
			switch (Type) {
				case JsonType.Float: return Union.F == value.F;
				case JsonType.Int: return Union.I == value.I;
				case JsonType.Boolean: return (Union.U != 0) == (value.U != 0);
				default: return false;
			}
		}
		public bool Equals(JsonValue value) {
			// Forwards to the by-ref overload, which works on the copy passed in here.
			return Equals(ref value);
		}
		[CLSCompliant(false)]
		public bool Equals(ref JsonValue value) {
			if (Type == value.Type) {
				switch (Type) {
					case JsonType.Boolean: return (Union.U == 0) == (value.Union.U == 0);
	                case JsonType.Float: return Union.F == value.Union.F;
	                case JsonType.Int: return Union.I == value.Union.I;
					// String == compares content ordinally, and two nulls are equal.
					case JsonType.String: return (string)ObjectValue == (string)value.ObjectValue;
					case JsonType.None: return true;
					case JsonType.Array:
					// The operands are typed object, so Array and Object compare by reference, not
					// by contents.
					case JsonType.Object: return ObjectValue == value.ObjectValue;
					default: return false;
				}
			} else {
				switch (Type) {
	                case JsonType.Float: switch (value.Type) {
	                    // The int is promoted to float, so 3 equals 3.0f.
	                    case JsonType.Int: return Union.F == value.Union.I;
	                    case JsonType.Boolean: return (Union.F != 0) == (value.Union.U != 0);
	                    // The string is parsed as a double and then narrowed to float before the
	                    // comparison, e.g. "0.5" equals 0.5f.
	                    case JsonType.String: return value.ObjectValue is string s && double.TryParse(s, out var d) && (float)d == Union.F;
	                    default: return false;
	                }
	                case JsonType.Int: switch (value.Type) {
	                    case JsonType.Float: return Union.I == value.Union.F;
	                    case JsonType.Boolean: return (Union.I != 0) == (value.Union.U != 0);
	                    case JsonType.String: return value.ObjectValue is string s && int.TryParse(s, out var i) && i == Union.I;
	                    default: return false;
	                }
					case JsonType.Boolean: switch (value.Type) {
						case JsonType.Int:
						case JsonType.Float:
							// Compares only whether the other side's raw U bits are zero.
							return (Union.U == 0) == (value.Union.U == 0);
						case JsonType.String:
							if(!(value.ObjectValue is string s))return false;
							if(!bool.TryParse(s, out var b)) {
								if(!double.TryParse(s, out var d))return false;
								b = d != 0;
							}
							// U == 0 means false, so the values match exactly when this test
							// differs from b.
							return (Union.U == 0) != b;
						default:return false;
					} 
					// String against another type swaps the operands, so the comparison reuses the
					// other type's string-parsing rules.
					case JsonType.String: return value.Equals(ref this);
					default: return false;
				}
			}
		}
	}

}
