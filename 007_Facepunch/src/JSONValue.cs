/*
 * Holds one JSON value as a tagged union, where _kind says whether the scalar payload in _block or
 * the reference in _ref is meaningful. Values are built through the explicit conversion operators
 * or @null, and a default instance has Kind.Unspecified. Readers come in three strengths. The
 * plain properties convert loosely and fall back to 0, false or null. GetCast converts between
 * kinds and reports whether it succeeded. Get succeeds only when the stored kind matches exactly.
 * Text is parsed again by parseDoubleValue and parseBoolValue on every read.
 */
using System;
using System.Collections.Generic;

public struct JSONValue
{
	/// <summary>
	/// The numeric values are not sequential and nothing here relies on their order; 0
	/// (Unspecified) is what default(JSONValue) carries.
	/// </summary>
	public enum Kind : byte
	{
		Number = 8,
		Integer = 6,
		Text = 9,
		Boolean = 10,
		Array = 4,
		Hive = 1,
		Null = 11,
		Unspecified = 0
	}

	/// <summary>
	/// Preallocated boxes, so box returns the same object for every true, false or Unspecified
	/// value instead of allocating.
	/// </summary>
	private static class Once
	{
		public static readonly object objTrue = true;

		public static readonly object objFalse = false;

		public static readonly object objUnspecified = Kind.Unspecified;
	}

	/// <summary>
	/// Holds the string, JSONHive or JSONArray for the Text, Hive and Array kinds, and is null for
	/// the conversion-built scalar kinds.
	/// </summary>
	private object _ref;

	private JSONBlock _block;

	private Kind _kind;

	/// <summary>
	/// The underscored accessors read storage without checking _kind, so a mismatched kind yields
	/// reinterpreted bits or an InvalidCastException from the reference cast.
	/// </summary>
	public bool _boolean => _block.boolean;

	public int _integer => _block.integer;

	public float _number => _block.number;

	public string _text => (string)_ref;

	public JSONHive _hive => (JSONHive)_ref;

	public JSONArray _array => (JSONArray)_ref;

	/// <summary>
	/// Unlike default(JSONValue), which is Unspecified, this is an explicit JSON null; specified
	/// and notNull tell the two apart.
	/// </summary>
	public static JSONValue @null
	{
		get
		{
			JSONValue result = default(JSONValue);
			result._block = default(JSONBlock);
			result._kind = Kind.Null;
			result._ref = null;
			return result;
		}
	}

	public Kind kind => _kind;

	/// <summary>
	/// Parses _ref with double.TryParse in the current culture's number format; text that doesn't
	/// parse, including a null string, yields null.
	/// </summary>
	private double? parseDoubleValue
	{
		get
		{
			if (double.TryParse((string)_ref, out var result))
			{
				return result;
			}
			return null;
		}
	}

	/// <summary>
	/// Tries bool.TryParse first ("true"/"false", any case), then falls back to a number, so "0"
	/// gives false and "2.5" gives true; anything else yields null.
	/// </summary>
	private bool? parseBoolValue
	{
		get
		{
			if (bool.TryParse((string)_ref, out var result))
			{
				return result;
			}
			double? num = parseDoubleValue;
			if (num.HasValue)
			{
				return num.Value != 0.0;
			}
			return null;
		}
	}

	/// <summary>
	/// Loose conversion: Number truncates toward zero (3.9 becomes 3), Text is parsed as double and
	/// then truncated, and Null, Hive, Array or Unspecified give 0.
	/// </summary>
	public int integer
	{
		get
		{
			switch (_kind)
			{
			case Kind.Integer:
				return _block.integer;
			case Kind.Boolean:
				return _block.boolean ? 1 : 0;
			case Kind.Number:
				return (int)_block.number;
			case Kind.Text:
				return (int)(parseDoubleValue ?? 0.0);
			default:
				return 0;
			}
		}
	}

	public float number
	{
		get
		{
			switch (_kind)
			{
			case Kind.Integer:
				return _block.integer;
			case Kind.Boolean:
				return _block.boolean ? 1 : 0;
			case Kind.Number:
				return _block.number;
			case Kind.Text:
				return (float)(parseDoubleValue ?? 0.0);
			default:
				return 0f;
			}
		}
	}

	/// <summary>
	/// Integer, Number and Boolean all test the raw 4-byte bits for nonzero; Text goes through
	/// parseBoolValue, and unparsable text reads as false.
	/// </summary>
	public bool boolean
	{
		get
		{
			switch (_kind)
			{
			case Kind.Integer:
			case Kind.Number:
			case Kind.Boolean:
				return _block.boolean;
			case Kind.Text:
			{
				bool? flag = parseBoolValue;
				if (!flag.HasValue)
				{
					return false;
				}
				return flag.GetValueOrDefault();
			}
			default:
				return false;
			}
		}
	}

	/// <summary>
	/// Hive is rendered through its jsonString, while Array, Null and Unspecified give null.
	/// </summary>
	public string text
	{
		get
		{
			switch (_kind)
			{
			case Kind.Integer:
				return _block.integer.ToString();
			case Kind.Boolean:
				return _block.boolean ? "true" : "false";
			case Kind.Number:
				return _block.number.ToString();
			case Kind.Text:
				return (string)_ref;
			case Kind.Hive:
				return ((JSONHive)_ref).jsonString;
			default:
				return null;
			}
		}
	}

	public JSONHive hive
	{
		get
		{
			if (_kind != Kind.Hive)
			{
				return null;
			}
			return (JSONHive)_ref;
		}
	}

	public JSONArray array
	{
		get
		{
			if (_kind != Kind.Array)
			{
				return null;
			}
			return (JSONArray)_ref;
		}
	}

	/// <summary>
	/// Sets integer to 0 and returns false for Null, Hive, Array, Unspecified and for text that
	/// double.TryParse rejects; text "7.8", for example, succeeds with 7.
	/// </summary>
	public bool GetCast(out int integer)
	{
		switch (_kind)
		{
		case Kind.Integer:
			integer = _block.integer;
			return true;
		case Kind.Number:
			try
			{
				integer = (int)_block.number;
			}
			catch
			{
				integer = 0;
				return false;
			}
			return true;
		case Kind.Text:
		{
			double? num = parseDoubleValue;
			if (num.HasValue)
			{
				try
				{
					integer = (int)num.Value;
				}
				catch
				{
					integer = 0;
					return false;
				}
				return true;
			}
			integer = 0;
			return false;
		}
		case Kind.Boolean:
			integer = (_block.boolean ? 1 : 0);
			return true;
		default:
			integer = 0;
			return false;
		}
	}

	public bool GetCast(out float number)
	{
		switch (_kind)
		{
		case Kind.Integer:
			try
			{
				number = _block.integer;
			}
			catch
			{
				number = 0f;
				return false;
			}
			return true;
		case Kind.Number:
			number = _block.number;
			return true;
		case Kind.Text:
		{
			double? num = parseDoubleValue;
			if (num.HasValue)
			{
				try
				{
					number = (float)num.Value;
				}
				catch
				{
					number = 0f;
					return false;
				}
				return true;
			}
			number = 0f;
			return false;
		}
		case Kind.Boolean:
			number = (_block.boolean ? 1 : 0);
			return true;
		default:
			number = 0f;
			return false;
		}
	}

	/// <summary>
	/// Number tests the float value rather than its bits, and Text accepts "true"/"false" or any
	/// number, so "0" casts to false.
	/// </summary>
	public bool GetCast(out bool boolean)
	{
		switch (_kind)
		{
		case Kind.Integer:
		case Kind.Boolean:
			boolean = _block.boolean;
			return true;
		case Kind.Number:
			boolean = _block.number != 0f;
			return true;
		case Kind.Text:
		{
			bool? flag = parseBoolValue;
			if (flag.HasValue)
			{
				boolean = flag.Value;
				return true;
			}
			boolean = false;
			return false;
		}
		default:
			boolean = false;
			return false;
		}
	}

	public bool GetCast(out string text)
	{
		return GetCast(out text, allowNull: false);
	}

	public bool GetCastOrNull(out string text)
	{
		return GetCast(out text, allowNull: true);
	}

	/// <summary>
	/// allowNull only changes the result for Null, where text is null either way; Array and
	/// Unspecified always fail.
	/// </summary>
	public bool GetCast(out string text, bool allowNull)
	{
		switch (_kind)
		{
		case Kind.Integer:
			text = _block.integer.ToString();
			return true;
		case Kind.Number:
			text = _block.number.ToString();
			return true;
		case Kind.Text:
			text = (string)_ref;
			return true;
		case Kind.Null:
			text = null;
			return allowNull;
		case Kind.Boolean:
			text = (_block.boolean ? "true" : "false");
			return true;
		case Kind.Hive:
			text = ((JSONHive)_ref).jsonString;
			return true;
		default:
			text = default(string);
			return false;
		}
	}

	public bool GetCast(out JSONHive hive)
	{
		return GetCast(out hive, allowNull: false);
	}

	public bool GetCastOrNull(out JSONHive hive)
	{
		return GetCast(out hive, allowNull: true);
	}

	/// <summary>
	/// Only a Hive converts; a Null kind sets hive to null and succeeds just when allowNull is
	/// true.
	/// </summary>
	public bool GetCast(out JSONHive hive, bool allowNull)
	{
		switch (_kind)
		{
		case Kind.Hive:
			hive = (JSONHive)_ref;
			return true;
		case Kind.Null:
			hive = null;
			return allowNull;
		default:
			hive = default(JSONHive);
			return false;
		}
	}

	public bool GetCast(out JSONArray array)
	{
		return GetCast(out array, allowNull: false);
	}

	public bool GetCastOrNull(out JSONArray array)
	{
		return GetCast(out array, allowNull: true);
	}

	public bool GetCast(out JSONArray array, bool allowNull)
	{
		switch (_kind)
		{
		case Kind.Array:
			array = (JSONArray)_ref;
			return true;
		case Kind.Null:
			array = null;
			return allowNull;
		default:
			array = default(JSONArray);
			return false;
		}
	}

	/// <summary>
	/// The Get overloads are strict and succeed only when _kind matches exactly, so an Integer
	/// value fails Get(out float).
	/// </summary>
	public bool Get(out int integer)
	{
		if (_kind == Kind.Integer)
		{
			integer = _block.integer;
			return true;
		}
		integer = 0;
		return false;
	}

	public bool Get(out float number)
	{
		if (_kind == Kind.Number)
		{
			number = _block.number;
			return true;
		}
		number = 0f;
		return false;
	}

	public bool Get(out bool boolean)
	{
		if (_kind == Kind.Boolean)
		{
			boolean = _block.boolean;
			return true;
		}
		boolean = false;
		return false;
	}

	/// <summary>
	/// With allowNull, a Null kind also succeeds with text set to null; Unspecified still fails.
	/// </summary>
	public bool Get(out string text, bool allowNull)
	{
		if (_kind == Kind.Text)
		{
			text = (string)_ref;
			return true;
		}
		text = null;
		if (allowNull)
		{
			return _kind == Kind.Null;
		}
		return false;
	}

	public bool Get(out string text)
	{
		return Get(out text, allowNull: false);
	}

	public bool GetOrNull(out string text)
	{
		return Get(out text, allowNull: true);
	}

	public bool Get(out JSONHive hive, bool allowNull)
	{
		if (_kind == Kind.Hive)
		{
			hive = (JSONHive)_ref;
			return true;
		}
		hive = null;
		if (allowNull)
		{
			return _kind == Kind.Null;
		}
		return false;
	}

	public bool Get(out JSONHive hive)
	{
		return Get(out hive, allowNull: false);
	}

	public bool GetOrNull(out JSONHive hive)
	{
		return Get(out hive, allowNull: true);
	}

	public bool Get(out JSONArray array, bool allowNull)
	{
		if (_kind == Kind.Array)
		{
			array = (JSONArray)_ref;
			return true;
		}
		array = null;
		if (allowNull)
		{
			return _kind == Kind.Null;
		}
		return false;
	}

	public bool Get(out JSONArray array)
	{
		return Get(out array, allowNull: false);
	}

	public bool GetOrNull(out JSONArray array)
	{
		return Get(out array, allowNull: true);
	}

	/// <summary>
	/// A default(JSONValue) is not specified, and notNull is false for both Null and Unspecified,
	/// so it is true only for an actual scalar, text, hive or array.
	/// </summary>
	public bool specified => _kind != Kind.Unspecified;

	public bool isNull => _kind == Kind.Null;

	public bool notNull
	{
		get
		{
			if (_kind != Kind.Null)
			{
				return specified;
			}
			return false;
		}
	}

	/// <summary>
	/// Hashes the active payload chosen by _kind; Null and Unspecified hash to their Kind
	/// constants, so all Null values share one hash.
	/// </summary>
	public override int GetHashCode()
	{
		return _kind switch
		{
			Kind.Unspecified => Kind.Unspecified.GetHashCode(), 
			Kind.Boolean => _block.boolean.GetHashCode(), 
			Kind.Hive => ((JSONHive)_ref).GetHashCode(), 
			Kind.Integer => _block.integer.GetHashCode(), 
			Kind.Null => Kind.Null.GetHashCode(), 
			Kind.Number => _block.number.GetHashCode(), 
			Kind.Text => ((string)_ref).GetHashCode(), 
			Kind.Array => ((JSONArray)_ref).GetHashCode(), 
			_ => throw new NotImplementedException(), 
		};
	}

	/// <summary>
	/// Boxes the payload as a plain object: Integer and Number allocate a new box on each read,
	/// Boolean and Unspecified reuse the Once instances, and Null gives null.
	/// </summary>
	public object box => _kind switch
	{
		Kind.Unspecified => Once.objUnspecified, 
		Kind.Boolean => _block.boolean ? Once.objTrue : Once.objFalse, 
		Kind.Hive => _ref, 
		Kind.Integer => _block.integer, 
		Kind.Null => null, 
		Kind.Number => _block.number, 
		Kind.Text => _ref, 
		Kind.Array => _ref, 
		_ => throw new NotImplementedException(), 
	};

	public override string ToString()
	{
		return $"[JSONValue: kind={kind} box={box}]";
	}

	public bool IsA(Kind kind)
	{
		return _kind == kind;
	}

	/// <summary>
	/// Kinds must match first, so Integer 1 and Number 1.0 are unequal; references are compared by
	/// identity before falling back to string or type equality.
	/// </summary>
	public bool Equals(JSONValue value)
	{
		if (value._kind == _kind)
		{
			switch (_kind)
			{
			case Kind.Text:
				if (!object.ReferenceEquals(_ref, value._ref))
				{
					return (string)_ref == (string)value._ref;
				}
				return true;
			case Kind.Hive:
				if (!object.ReferenceEquals(_ref, value._ref))
				{
					return ((JSONHive)_ref).Equals((JSONHive)value._ref);
				}
				return true;
			case Kind.Array:
				if (!object.ReferenceEquals(_ref, value._ref))
				{
					return ((JSONArray)_ref).Equals((JSONArray)value._ref);
				}
				return true;
			case Kind.Integer:
				return _block.integer == value._block.integer;
			case Kind.Number:
				return _block.number == value._block.number;
			case Kind.Boolean:
				return _block.boolean == value._block.boolean;
			case Kind.Null:
			case Kind.Unspecified:
				return true;
			}
			throw new NotImplementedException();
		}
		return false;
	}

	public bool Equals(int integer)
	{
		if (_kind == Kind.Integer)
		{
			return _block.integer == integer;
		}
		return false;
	}

	public bool Equals(float number)
	{
		if (_kind == Kind.Number)
		{
			return _block.number == number;
		}
		return false;
	}

	public bool Equals(bool boolean)
	{
		if (_kind == Kind.Boolean)
		{
			return _block.boolean == boolean;
		}
		return false;
	}

	/// <summary>
	/// A null argument matches only a Null kind, mirroring how the conversion operators turn a null
	/// reference into Kind.Null.
	/// </summary>
	public bool Equals(string text)
	{
		if (!object.ReferenceEquals(text, null))
		{
			if (_kind == Kind.Text)
			{
				return ((string)_ref).Equals(text);
			}
			return false;
		}
		return _kind == Kind.Null;
	}

	public bool Equals(JSONHive hive)
	{
		if (!object.ReferenceEquals(hive, null))
		{
			if (_kind == Kind.Hive)
			{
				return ((JSONHive)_ref).Equals(hive);
			}
			return false;
		}
		return _kind == Kind.Null;
	}

	public bool Equals(JSONArray array)
	{
		if (!object.ReferenceEquals(array, null))
		{
			if (_kind == Kind.Array)
			{
				return ((JSONArray)_ref).Equals(array);
			}
			return false;
		}
		return _kind == Kind.Null;
	}

	/// <summary>
	/// Objects that are not JSONValue are compared with the payload's own Equals, so a boxed int 5
	/// equals an Integer 5 but not a Number 5.
	/// </summary>
	public override bool Equals(object obj)
	{
		if (obj is JSONValue)
		{
			return Equals((JSONValue)obj);
		}
		switch (_kind)
		{
		case Kind.Unspecified:
			return Kind.Unspecified.Equals(obj);
		case Kind.Boolean:
			return _block.boolean.Equals(obj);
		case Kind.Hive:
			return ((JSONHive)_ref).Equals(obj);
		case Kind.Integer:
			return _block.integer.Equals(obj);
		case Kind.Number:
			return _block.number.Equals(obj);
		case Kind.Null:
			return obj == null;
		case Kind.Text:
			return ((string)_ref).Equals(obj);
		case Kind.Array:
			return ((JSONArray)_ref).Equals(obj);
		default:
			throw new NotImplementedException();
		}
	}

	public static explicit operator JSONValue(int integer)
	{
		return new JSONValue
		{
			_block = (JSONBlock)integer,
			_kind = Kind.Integer,
			_ref = null
		};
	}

	public static explicit operator JSONValue(float number)
	{
		return new JSONValue
		{
			_block = (JSONBlock)number,
			_kind = Kind.Number,
			_ref = null
		};
	}

	public static explicit operator JSONValue(bool boolean)
	{
		return new JSONValue
		{
			_block = (JSONBlock)boolean,
			_kind = Kind.Boolean,
			_ref = null
		};
	}

	/// <summary>
	/// A null string becomes Kind.Null rather than Text, so any Text value carries a non-null _ref.
	/// </summary>
	public static explicit operator JSONValue(string text)
	{
		JSONValue result = default(JSONValue);
		result._block = default(JSONBlock);
		result._kind = ((!object.ReferenceEquals(text, null)) ? Kind.Text : Kind.Null);
		result._ref = text;
		return result;
	}

	public static explicit operator JSONValue(JSONHive hive)
	{
		JSONValue result = default(JSONValue);
		result._block = default(JSONBlock);
		result._kind = ((!object.ReferenceEquals(hive, null)) ? Kind.Hive : Kind.Null);
		result._ref = hive;
		return result;
	}

	public static explicit operator JSONValue(JSONArray array)
	{
		JSONValue result = default(JSONValue);
		result._block = default(JSONBlock);
		result._kind = ((!object.ReferenceEquals(array, null)) ? Kind.Array : Kind.Null);
		result._ref = array;
		return result;
	}

	public JSONProp ToJsonProp(string propertyName)
	{
		return new JSONProp(propertyName, this);
	}

	/// <summary>
	/// Hashes the name and value together by wrapping them in a KeyValuePair and using that
	/// struct's hash code.
	/// </summary>
	private static int PropHash<T>(string property, T value)
	{
		return new KeyValuePair<string, T>(property, value).GetHashCode();
	}

	/// <summary>
	/// Chooses the value part of the property hash by kind; Null and Unspecified contribute their
	/// Kind constant.
	/// </summary>
	internal int CalculatePropertyHashCode(string property)
	{
		switch (_kind)
		{
		case Kind.Unspecified:
			return PropHash(property, Kind.Unspecified);
		case Kind.Boolean:
			return PropHash(property, _block.boolean);
		case Kind.Hive:
			return PropHash(property, (JSONHive)_ref);
		case Kind.Integer:
			return PropHash(property, _block.integer);
		case Kind.Null:
			return PropHash(property, Kind.Null);
		case Kind.Number:
			return PropHash(property, Kind.Number);
		case Kind.Text:
			return PropHash(property, (string)_ref);
		case Kind.Array:
			return PropHash(property, (JSONArray)_ref);
		default:
			throw new NotImplementedException();
		}
	}
}
