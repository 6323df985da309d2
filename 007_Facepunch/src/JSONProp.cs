using System;
using System.Collections.Generic;

/// <summary>
/// An immutable key-value pair composed of a string and a JSONValue, used for <see cref="JSONHive"/> enumeration, and Get conversions with cast.
/// </summary>

public struct JSONProp {

	/// <summary>
	/// Gets the name of this property.
	/// </summary>

	public readonly string property;

	/// <summary>
	/// Gets a value to this named property inside a <see cref="JSONHive"/>.
	/// </summary>

	public readonly JSONValue value;

	/// <summary>
	/// Returns the <see cref="JSONValue.Kind"/> of data this <see cref="JSONValue"/> contains.
	/// <para>If contains no data, returns <see cref="JSONKind.Unspecified"/>.</para>
	/// <para>If contains a <c>null</c>, returns <see cref="JSONKind.Null"/>.</para>
	/// </summary>

	public JSONValue.Kind kind { get { return value.kind; } }

	/// <summary>
	/// Gets the integer contained in this <see cref="JSONValue"/> if the value <see cref="JSONValue.kind"/> is <see cref="JSONKind.Integer"/>.
	/// <para>Otherwise, returns <c>0</c>.</para>
	/// </summary>

	public int integer { get { return value.integer; } }

	/// <summary>
	/// Gets the floating point number contained in this <see cref="JSONValue"/> if the value <see cref="JSONValue.kind"/> is <see cref="JSONKind.Number"/>.
	/// <para>Otherwise, returns <c>0</c>.</para>
	/// </summary>

	public float number { get { return value.number; } }

	/// <summary>
	/// Gets the boolean contained in this <see cref="JSONValue"/> if the value <see cref="JSONValue.kind"/> is <see cref="JSONKind.Boolean"/>.
	/// <para>Otherwise, returns <c>false</c>.</para>
	/// </summary>
	
	public bool boolean { get { return value.boolean; } }

	/// <summary>
	/// Gets the string contained in this <see cref="JSONValue"/> if the value <see cref="JSONValue.kind"/> is <see cref="JSONKind.Text"/>.
	/// <para>Otherwise, returns <c>null</c>.</para>
	/// </summary>

	public string text { get { return value.text; } }

	/// <summary>
	/// Gets the hive contained in this <see cref="JSONValue"/> if the <see cref="JSONValue.kind"/> is <see cref="JSONKind.Hive"/>.
	/// <para>Otherwise, returns <c>null</c>.</para>
	/// </summary>

	public JSONHive hive { get { return value.hive; } }

	/// <summary>
	/// Returns <see cref="value"/>.<see cref="JSONValue.isNull"/>.
	/// </summary>

	public bool isNull { get { return value.isNull; } }

	/// <summary>
	/// Evaluates whether or not this value <see cref="isNull"/>.
	/// </summary>

	public bool notNull { get { return value.notNull; } }

	/// <summary>
	/// Validates a property name and value are both present and <b>already</b> specified.
	/// </summary>

	public bool valid { get { return this.value.specified && property != null; } }

	/// <summary>
	/// Makes an immutable key-value pair composed of a string and a JSONValue, used for <see cref="JSONHive"/> enumeration, and specified value conversions with cast.
	/// </summary>

	public JSONProp(string property, JSONValue value) {
		// A null name is rejected up front so that valid, Equals and the key-value conversions can
		// rely on property being non-null for any constructed instance. Only default(JSONProp) can
		// still carry a null name.
		if (property == null) {
			throw new ArgumentNullException("property");
		}
		// An unspecified value is rejected for the same reason. Together with the null check, this
		// means valid is false only for default(JSONProp).
		if (value.kind == JSONValue.Kind.Unspecified) {
			throw new ArgumentException("value must not be unspecified", "value");
		}

		this.property = property;
		this.value = value;
	}

	/// <summary>
	/// Makes an immutable key-value pair composed of a string and a JSONValue, used for <see cref="JSONHive"/> enumeration, and specified value conversions with cast.
	/// <para>Specification as a constructor is equivalent of that done implicitly in a <see cref="JSONHive"/> declaration or method invocation.</para>
	/// </summary>

	public JSONProp(string property, int integer) : this(property, (JSONValue)integer) { }

	/// <summary>
	/// Makes an immutable key-value pair composed of a string and a JSONValue, used for <see cref="JSONHive"/> enumeration, and specified value conversions with cast.
	/// <para>Specification as a constructor is equivalent of that done implicitly in a <see cref="JSONHive"/> declaration or method invocation.</para>
	/// </summary>

	public JSONProp(string property, float number) : this(property, (JSONValue)(float)number) { }

	/// <summary>
	/// Makes an immutable key-value pair composed of a string and a JSONValue, used for <see cref="JSONHive"/> enumeration, and specified value conversions with cast.
	/// <para>Specification as a constructor is equivalent of that done implicitly in a <see cref="JSONHive"/> declaration or method invocation.</para>
	/// </summary>

	public JSONProp(string property, bool boolean) : this(property, (JSONValue)boolean) { }

	/// <summary>
	/// Makes an immutable key-value pair composed of a string and a JSONValue, used for <see cref="JSONHive"/> enumeration, and specified value conversions with cast.
	/// <para>Specification as a constructor is equivalent of that done implicitly in a <see cref="JSONHive"/> declaration or method invocation.</para>
	/// </summary>

	public JSONProp(string property, string text) : this(property, (JSONValue)text) { }

	/// <summary>
	/// Makes an immutable key-value pair composed of a string and a JSONValue, used for <see cref="JSONHive"/> enumeration, and specified value conversions with cast.
	/// <para>Specification as a constructor is equivalent of that done implicitly in a <see cref="JSONHive"/> declaration or method invocation.</para>
	/// </summary>

	public JSONProp(string property, JSONHive hive) : this(property, (JSONValue)hive) { }

	/// <summary>
	/// Makes an immutable key-value pair composed of a string and a JSONValue, used for <see cref="JSONHive"/> enumeration, and specified value conversions with cast.
	/// <para>Specification as a constructor is equivalent of that done implicitly in a <see cref="JSONHive"/> declaration or method invocation.</para>
	/// </summary>

	public JSONProp(string property, JSONArray array) : this(property, (JSONValue)array) { }

	/// <summary>
	/// Makes an immutable key-value pair composed of a string and a JSONValue, used for <see cref="JSONHive"/> enumeration, and specified value conversions with cast.
	/// <para>Specification as a constructor is equivalent of <see cref="JSONValue.null"/> implicitly in a <see cref="JSONHive"/> declaration or method invocation.</para>
	/// </summary>

	public static JSONProp @null(string property) {
		// JSONValue.@null is a specified value of kind Null, so it passes the constructor check,
		// and the prop stays valid with isNull true.
		return new JSONProp(property, JSONValue.@null);
	}


	/// <summary>
	/// The value is copied out even when it is unspecified. The return value, not the out value,
	/// tells the caller whether anything was present.
	/// </summary>
	public bool Get(out JSONValue value) {
		return (value = this.value).specified;
	}

	/// <summary>
	/// Every Get overload leaves the type and null checks to JSONValue. This struct only forwards
	/// the call, so the rules for a kind mismatch come from JSONValue.
	/// </summary>
	public bool Get(out int integer) {
		return value.Get(out integer);
	}

	public bool Get(out float number) {
		return value.Get(out number);
	}

	public bool Get(out bool boolean) {
		return value.Get(out boolean);
	}

	public bool Get(out string text) {
		return value.Get(out text);
	}

	/// <summary>
	/// With allowNull, a value of kind Null is accepted and yields a null string. Without it, only
	/// actual text succeeds.
	/// </summary>
	public bool Get(out string text, bool allowNull) {
		return value.Get(out text, allowNull);
	}

	public bool GetOrNull(out string text) {
		return value.GetOrNull(out text);
	}

	public bool Get(out JSONHive hive) {
		return value.Get(out hive);
	}

	public bool Get(out JSONHive hive, bool allowNull) {
		return value.Get(out hive, allowNull);
	}

	public bool GetOrNull(out JSONHive hive) {
		return value.GetOrNull(out hive);
	}

	/// <summary>
	/// The GetCast forms may convert between kinds, where Get requires an exact kind. Which
	/// conversions succeed is decided by JSONValue.
	/// </summary>
	public bool GetCast(out int integer) {
		return value.GetCast(out integer);
	}

	public bool GetCast(out float number) {
		return value.GetCast(out number);
	}

	public bool GetCast(out bool boolean) {
		return value.GetCast(out boolean);
	}

	public bool GetCast(out string text) {
		return value.GetCast(out text);
	}

	public bool GetCast(out string text, bool allowNull) {
		return value.GetCast(out text, allowNull);
	}

	public bool GetCastOrNull(out string text) {
		return value.GetCastOrNull(out text);
	}

	public bool GetCast(out JSONHive hive) {
		return value.GetCast(out hive);
	}

	public bool GetCast(out JSONHive hive, bool allowNull) {
		return value.GetCast(out hive, allowNull);
	}

	public bool GetCastOrNull(out JSONHive hive) {
		return value.GetCastOrNull(out hive);
	}



	/// <summary>
	/// Returns <see cref="value"/>.<see cref="JSONValue._integer"/> without validating its <see cref="JSONValue.kind"/> beforehand.
	/// </summary>

	public int _integer { get { return value._integer; } }

	/// <summary>
	/// Returns <see cref="value"/>.<see cref="JSONValue._number"/> without validating its <see cref="JSONValue.kind"/> beforehand.
	/// </summary>

	public float _number { get { return value._number; } }

	/// <summary>
	/// Returns <see cref="value"/>.<see cref="JSONValue._text"/> without validating its <see cref="JSONValue.kind"/> beforehand.
	/// </summary>

	public string _text { get { return value._text; } }

	/// <summary>
	/// Returns <see cref="value"/>.<see cref="JSONValue._boolean"/> without validating its <see cref="JSONValue.kind"/> beforehand.
	/// </summary>

	public bool _boolean  { get { return value._boolean; } }

	/// <summary>
	/// Returns <see cref="value"/>.<see cref="JSONValue._hive"/> without validating its <see cref="JSONValue.kind"/> beforehand.
	/// </summary>

	public JSONHive _hive { get { return value._hive; } }

	/// <summary>
	/// Returns <see cref="value"/>.<see cref="JSONValue._array"/> without validating its <see cref="JSONValue.kind"/> beforehand.
	/// </summary>

	public JSONArray _array { get { return value._array; } }

	/// <summary>
	/// Gets a natively boxed <see cref="Object"/> for this value's data, if <see cref="kind"/> is <see cref="JSONKind.Text"/>, <see cref="JSONKind.Integer"/>, <see cref="JSONKind.Number"/>, or <see cref="JSONKind.Boolean"/>.
	/// <para>If <see cref="kind"/> is <see cref="JSONKind.Hive"/>, returns the value contained within a boxed <see cref="JSONHive"/> instance.</para>
	/// <para>If <see cref="kind"/> is <see cref="JSONKind.Array"/>, returns the value contained within a boxed <see cref="JSONArray"/> instance.</para>
	/// <para>If <see cref="kind"/> is <see cref="JSONKind.Null"/>, returns <c>null</c>.</para>
	/// <para>If <see cref="kind"/> is <see cref="JSONKind.Unspecified"/>, returns <c>null</c>.</para>
	/// </summary>
	
	public object box { get { return value.box; } }

	/// <summary>
	/// Returns a hash code for this <see cref="JSONProp"/> object.
	/// </summary>

	public override int GetHashCode() {
		// The property name is passed into the value's own hash so that two props whose values are
		// equal but whose names differ are unlikely to collide. Equals(JSONProp) compares both
		// fields, which keeps the two consistent for props built from equal parts.
		return value.CalculatePropertyHashCode(property);
	}



	/// <summary>
	/// An "is" test on the exact closed generic type means the key type must be string and TValue
	/// must match exactly. For example, KeyValuePair&lt;string, long&gt; never converts to
	/// KeyValuePair&lt;string, int&gt;.
	/// </summary>
	static bool ToKeyValue<TValue>(object obj, out KeyValuePair<string, TValue> kv) {
		if (obj is KeyValuePair<string, TValue>) {
			kv = (KeyValuePair<string, TValue>)obj;
			return true;
		} else {
			kv = default(KeyValuePair<string, TValue>);
			return false;
		}
	}
	
	/// <summary>
	/// Gets an equivalent of this struct only as a KeyValuePair&lt;<c>bool</c>&gt;, if the string name key matches, and the value is a boolean.
	/// <para>Used for <see cref="Equals(KeyValuePair{string, bool})"/>.</para>
	/// </summary>
	
	public bool ToKeyValuePair(out KeyValuePair<string, bool> keyValuePair) {
		bool boolean;
		// valid is checked first so that default(JSONProp) never produces a pair with a null key,
		// even when the value accessor would succeed.
		if (valid && value.Get(out boolean)) {
			keyValuePair = new KeyValuePair<string, bool>(property, boolean); return true;
		} else {
			keyValuePair = default(KeyValuePair<string, bool>); return false;
		}
	}
	
	/// <summary>
	/// Gets an equivalent of this struct only as a KeyValuePair&lt;<c>int</c>&gt;, if the string name key matches, and the value is an integer.
	/// <para>Used for <see cref="Equals(KeyValuePair{string, int})"/>.</para>
	/// </summary>
	
	public bool ToKeyValuePair(out KeyValuePair<string, int> keyValuePair) {
		int integer;
		if (valid && value.Get(out integer)) {
			keyValuePair = new KeyValuePair<string, int>(property, integer); return true;
		} else {
			keyValuePair = default(KeyValuePair<string, int>); return false;
		}
	}
	
	/// <summary>
	/// Gets an equivalent of this struct only as a KeyValuePair&lt;<c>float</c>&gt;, if the string name key matches, and the value is a number.
	/// <para>Used for <see cref="Equals(KeyValuePair{string, float})"/>.</para>
	/// </summary>
	
	public bool ToKeyValuePair(out KeyValuePair<string, float> keyValuePair) {
		float number;
		if (valid && value.Get(out number)) {
			keyValuePair = new KeyValuePair<string, float>(property, number); return true;
		} else {
			keyValuePair = default(KeyValuePair<string, float>); return false;
		}
	}
	
	/// <summary>
	/// Gets an equivalent of this struct only as a KeyValuePair&lt;<c>string</c>&gt;, if the string name key matches, and the value is <see cref="ToKeyValuePair(out KeyValuePair{string, string}, bool)"/> or text that <c><b>is not</b></c> <c>null</c>.
	/// <para>Used for <see cref="Equals(KeyValuePair{string, string})"/>.</para>
	/// </summary>
	
	public bool ToKeyValuePair(out KeyValuePair<string, string> keyValuePair) {
		// Null is refused by default, so a Null value returns false here. Passing allowNull true
		// instead yields a pair whose Value is null.
		return ToKeyValuePair(out keyValuePair, false);
	}
	
	/// <summary>
	/// Gets an equivalent of this struct only as a KeyValuePair&lt;<c>string</c>&gt;, if the string name key matches, and the value is text, or <c>null</c>.
	/// <para>Used for <see cref="Equals(KeyValuePair{string, string})"/>.</para>
	/// </summary>
	
	public bool ToKeyValuePair(out KeyValuePair<string, string> keyValuePair, bool allowNull) {
		string text;
		if (valid && value.Get(out text, allowNull)) {
			keyValuePair = new KeyValuePair<string, string>(property, text); return true;
		} else {
			keyValuePair = default(KeyValuePair<string, string>); return false;
		}
	}
	
	/// <summary>
	/// Gets an equivalent of this struct only as a KeyValuePair&lt;<c>JSONHive</c>&gt;, if the string name key matches, and the value is <see cref="ToKeyValuePair(out KeyValuePair{string, JSONHive}, bool)"/> or a hive that <c><b>is not</b></c> <c>null</c>.
	/// <para>Used for <see cref="Equals(KeyValuePair{string, JSONHive})"/>.</para>
	/// </summary>
	
	public bool ToKeyValuePair(out KeyValuePair<string, JSONHive> keyValuePair) {
		// The same default applies as for text: a Null value is refused unless allowNull is
		// passed.
		return ToKeyValuePair(out keyValuePair, false);
	}
	
	/// <summary>
	/// Gets an equivalent of this struct only as a KeyValuePair&lt;<c>JSONHive</c>&gt;, if the string name key matches, and the value is a hive, or <c>null</c>.
	/// <para>Used for <see cref="Equals(KeyValuePair{string, JSONHive})"/>.</para>
	/// </summary>
	
	public bool ToKeyValuePair(out KeyValuePair<string, JSONHive> keyValuePair, bool allowNull) {
		JSONHive hive;
		if (valid && value.Get(out hive, allowNull)) {
			keyValuePair = new KeyValuePair<string, JSONHive>(property, hive); return true;
		} else {
			keyValuePair = default(KeyValuePair<string, JSONHive>); return false;
		}
	}
	
	/// <summary>
	/// Gets an equivalent of this struct only as a KeyValuePair&lt;<c>JSONArray</c>&gt;, if the string name key matches, and the value is <see cref="ToKeyValuePair(out KeyValuePair{string, JSONArray}, bool)"/> or an array that <c><b>is not</b></c> <c>null</c>.
	/// <para>Used for <see cref="Equals(KeyValuePair{string, JSONArray})"/>.</para>
	/// </summary>
	
	public bool ToKeyValuePair(out KeyValuePair<string, JSONArray> keyValuePair) {
		// The same default applies as for text and hive: a Null value is refused unless allowNull
		// is passed.
		return ToKeyValuePair(out keyValuePair, false);
	}
	
	/// <summary>
	/// Gets an equivalent of this struct only as a KeyValuePair&lt;<c>JSONArray</c>&gt;, if the string name key matches, and the value is an array, or <c>null</c>.
	/// <para>Used for <see cref="Equals(KeyValuePair{string, JSONArray})"/>.</para>
	/// </summary>
	
	public bool ToKeyValuePair(out KeyValuePair<string, JSONArray> keyValuePair, bool allowNull) {
		JSONArray array;
		if (valid && value.Get(out array, allowNull)) {
			keyValuePair = new KeyValuePair<string, JSONArray>(property, array); return true;
		} else {
			keyValuePair = default(KeyValuePair<string, JSONArray>); return false;
		}
	}
	
	/// <summary>
	/// Gets an equivalent of this struct only as a KeyValuePair&lt;<c>JSONValue</c>&gt;, if the string name key matches.
	/// <para>Used for <see cref="Equals(KeyValuePair{string, JSONValue})"/>.</para>
	/// </summary>
	
	public bool ToKeyValuePair(out KeyValuePair<string, JSONValue> keyValuePair) {
		// Any specified value qualifies, whatever its kind, including Null. Only an invalid prop
		// fails.
		if (valid) {
			keyValuePair = new KeyValuePair<string, JSONValue>(property, value); return true;
		} else {
			keyValuePair = default(KeyValuePair<string, JSONValue>); return false;
		}
	}



	/// <summary>
	/// Asserts whether or not this instance's enumerated pair corresponds with an equivalent <see cref="KeyValuePair{string, bool}"/>.
	/// <para>Used for <see cref="Equals(object)"/>.</para>
	/// </summary>

	public bool Equals(KeyValuePair<string, bool> booleanProperty) {
		// The key is compared with ordinal string equality, so names differing only in case never
		// match. A null key matches only a prop whose own property is null, which happens only
		// with default(JSONProp).
		return booleanProperty.Key == property && value.Equals(booleanProperty.Value);
	}

	/// <summary>
	/// Asserts whether or not this instance's enumerated pair corresponds with an equivalent <see cref="KeyValuePair{string, int}"/>.
	/// <para>Used for <see cref="Equals(object)"/>.</para>
	/// </summary>

	public bool Equals(KeyValuePair<string, int> integerProperty) {
		return integerProperty.Key == property && value.Equals(integerProperty.Value);
	}

	/// <summary>
	/// Asserts whether or not this instance's enumerated pair corresponds with an equivalent <see cref="KeyValuePair{string, float}"/>.
	/// <para>Used for <see cref="Equals(object)"/>.</para>
	/// </summary>

	public bool Equals(KeyValuePair<string, float> numberProperty) {
		return numberProperty.Key == property && value.Equals(numberProperty.Value);
	}

	/// <summary>
	/// Asserts whether or not this instance's enumerated pair corresponds with an equivalent <see cref="KeyValuePair{string, string}"/>.
	/// <para>Used for <see cref="Equals(object)"/>.</para>
	/// </summary>

	public bool Equals(KeyValuePair<string, string> textProperty) {
		return textProperty.Key == property && value.Equals(textProperty.Value);
	}

	/// <summary>
	/// Asserts whether or not this instance's enumerated pair corresponds with an equivalent <see cref="KeyValuePair{string, JSONHive}"/>.
	/// <para>Used for <see cref="Equals(object)"/>.</para>
	/// </summary>

	public bool Equals(KeyValuePair<string, JSONHive> hiveProperty) {
		return hiveProperty.Key == property && value.Equals(hiveProperty.Value);
	}

	/// <summary>
	/// Asserts whether or not this instance's enumerated pair corresponds with an equivalent <see cref="KeyValuePair{string, JSONArray}"/>.
	/// <para>Used for <see cref="Equals(object)"/>.</para>
	/// </summary>

	public bool Equals(KeyValuePair<string, JSONArray> arrayProperty) {
		return arrayProperty.Key == property && value.Equals(arrayProperty.Value);
	}

	/// <summary>
	/// Asserts whether or not this instance's enumerated pair corresponds with an equivalent <see cref="KeyValuePair{string, JSONValue}"/>.
	/// <para>Used for <see cref="Equals(object)"/>.</para>
	/// </summary>

	public bool Equals(KeyValuePair<string, JSONValue> valueProperty) {
		return valueProperty.Key == property && value.Equals(valueProperty.Value);
	}

	/// <summary>
	/// Asserts whether or not this instance has both an equivalent property and value.
	/// </summary>

	public bool Equals(JSONProp prop) {
		// The key comparison uses the string == operator, so two default(JSONProp) instances have
		// equal null names. The result then rests on JSONValue.Equals for two unspecified values.
		return property == prop.property && value.Equals(prop.value);
	}

	/// <summary>
	/// Determines whether or not this <see cref="JSONProp"/> instance is equal to another object.
	/// </summary>

	public override bool Equals(object obj) {
		if (obj is JSONProp) {
			// Unboxing to JSONProp copies the struct, and the typed overload compares names by
			// value, not by reference.
			return Equals((JSONProp)obj);
		} else {
			// KeyValuePair<,> is a struct, so checking ValueType and the open generic definition
			// first means the typed casts below run only for a boxed KeyValuePair. Any other
			// object, including null, falls through to false.
			Type type; if (obj is ValueType && (type = obj.GetType()).IsGenericType && type.GetGenericTypeDefinition() == typeof(KeyValuePair<,>)) {
				KeyValuePair<string, JSONValue> valueProperty;
				// A KeyValuePair<string, JSONValue> is tried before the kind switch because it can
				// hold a value of any kind and compares through JSONValue.Equals.
				if (ToKeyValue(obj, out valueProperty)) {
					return Equals(valueProperty);
				} else {
					KeyValuePair<string, bool> booleanProperty;
					KeyValuePair<string, JSONHive> hiveProperty;
					KeyValuePair<string, JSONArray> arrayProperty;
					KeyValuePair<string, int> integerProperty;
					KeyValuePair<string, float> numberProperty;
					KeyValuePair<string, string> textProperty;
					// The cast attempted depends on this value's kind, not on the argument's type.
					// A boolean property compared with a boxed KeyValuePair<string, int> fails at
					// the cast and returns false without comparing keys.
					switch (value.kind) {
						case JSONValue.Kind.Boolean :
							return ToKeyValue(obj, out booleanProperty) && Equals(booleanProperty);
						case JSONValue.Kind.Hive :
							return ToKeyValue(obj, out hiveProperty) && Equals(hiveProperty);
						case JSONValue.Kind.Array :
							return ToKeyValue(obj, out arrayProperty) && Equals(arrayProperty);
						case JSONValue.Kind.Integer :
							return ToKeyValue(obj, out integerProperty) && Equals(integerProperty);
						case JSONValue.Kind.Number :
							return ToKeyValue(obj, out numberProperty) && Equals(numberProperty);
						case JSONValue.Kind.Text :
							return ToKeyValue(obj, out textProperty) && Equals(textProperty);
						// A null value matches a pair whose value is a null string or a null hive,
						// as long as the key matches. A null JSONArray pair is not tried here, so
						// it returns false.
						case JSONValue.Kind.Null :
							KeyValuePair<string, JSONHive> hiveNullProperty;
							if (ToKeyValue(obj, out textProperty)) {
								// The value is checked before the key, so a pair with a non-null
								// text value is rejected even when its key matches.
								return textProperty.Value == null && property == textProperty.Key;
							} else if (ToKeyValue(obj, out hiveNullProperty)) {
								return hiveNullProperty.Value == null && property == hiveNullProperty.Key;
							} else break;
					}
				}
			}
		}

		return false;
	}

}
