#region Header
/**
 * JsonData.cs
 *   Generic type to hold JSON data (objects, arrays, and so on). This is
 *   the default type returned by JsonMapper.ToObject().
 **/
#endregion


using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;


namespace LitJson
{
	/// <summary>
	/// Wraps one JSON value (None, Object, Array, String, Int, Float or Boolean) in a single
	/// JsonValue field and exposes it through dictionary, list and conversion interfaces at once.
	/// Every member switches on inst.Type. Object-shaped members reach a JsonDict held in
	/// ObjectValue, list-shaped members reach a JsonArray, and scalars live in the Union, or in
	/// ObjectValue for strings. A None value reads as empty, and many writers (string indexer, Add,
	/// Insert, KeyValuePairs, ListItems) turn it into an Object or Array in place on first use,
	/// while a type mismatch throws. ReadObject and ReadArray build instances from a JsonReader
	/// through JsonMapper.ToObject, and ToJson walks the tree back out through WriteJson.
	/// </summary>
	public class JsonData : IEquatable<JsonData>,
							IDictionary<string, JsonData>,
							IList<JsonData>,
							IDictionary,
							IList,
                            IConvertible
	{
        /// <summary>
        /// The only instance state. The parameterless constructor leaves it as created here, while
        /// the typed constructors and setters fill in Type plus either Union or ObjectValue.
        /// </summary>
        private JsonValue inst = new JsonValue();

        #region Private Static

		/// <summary>
		/// Shared empty containers returned when the value is None, so reads need no allocation;
		/// being static, the same instances back every None JsonData.
		/// </summary>
		private static readonly JsonDict      emptyDict    = new JsonDict();
		private static readonly object []     emptyObjects = new object [   0];
		private static readonly JsonData []   emptyArray   = new JsonData[   0];
		private static readonly string[]      emptyStrings = new string [   0];
		#endregion


        #region Dictionary (property, property value) interface

        /// <summary>
        /// Returns the live key collection of the underlying dictionary, so it reflects later adds
        /// and removes; None yields the keys of the shared empty dictionary, and arrays and scalars
        /// throw.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, JsonData>.KeyCollection  Properties {
			get {
				switch (inst.Type) {
					case JsonType.Object:
						return ((JsonDict)inst.ObjectValue).Keys;
					case JsonType.None:
						return emptyDict.Keys;
					default:
						throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
				}
			}
		}

		/// <summary>
		/// Same pattern as Properties, returning the dictionary's live value collection.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, JsonData>.ValueCollection
			PropertyValues
		{
			get {
				switch (inst.Type) {
					case JsonType.Object:
						return (inst.ObjectValue as JsonDict).Values;
					case JsonType.None:
						return emptyDict.Values;
					default:
						throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
				}
			}
		}

		/// <summary>
		/// Unlike Properties, this getter converts a None value into an empty Object in place and
		/// returns that dictionary for the caller to populate; a non-Object type throws
		/// InvalidOperationException rather than JsonTypeInvalidException.
		/// </summary>
		public JsonDict KeyValuePairs {
			get {
				if (inst.Type == JsonType.None) {
					inst.Type = JsonType.Object;
					var dict = new JsonDict();
					inst.ObjectValue = dict;
					return dict;
				} else if (inst.Type != JsonType.Object) {
					throw new InvalidOperationException(
						"Instance of JsonData is not a dictionary");
				} else {
					return (JsonDict)inst.ObjectValue;
				}
			}
		}


		public JsonData this[string prop_name] {
			get {
				switch (inst.Type) {
					case JsonType.Object:
						JsonData result;
						// Reading a missing key inserts a new empty JsonData under that name and
						// returns it. This lets data["a"]["b"] build nested objects, but it also
						// means a plain read grows the dictionary; use GetProperty or
						// ContainsProperty to test without side effects.
						if (!((JsonDict)inst.ObjectValue).TryGetValue(prop_name, out result)) {
								result = new JsonData();
								((JsonDict)inst.ObjectValue).Add(prop_name, result);
						}
						return result;
					// A None value becomes an Object holding only the requested key, again with an
					// empty child.
					case JsonType.None:
						JsonDict dict = new JsonDict();
						JsonData value = new JsonData();
						dict.Add(prop_name, value);
						inst.Type = JsonType.Object;
						inst.ObjectValue = dict;
						return value;
					default:
						throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
				}
			}
			set {
				switch (inst.Type) {
					case JsonType.Object:
						var dict = (JsonDict)inst.ObjectValue;
						// Remove then Add replaces any existing entry for the key instead of
						// failing on a duplicate.
						dict.Remove(prop_name);
						dict.Add(prop_name, value);
						break;
					case JsonType.None:
						var obj = new JsonDict();
						obj.Add(prop_name, value);
						inst.Type = JsonType.Object;
						inst.ObjectValue = obj;
						break;
					default:
						throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
				}
			}
		}

		/// <summary>
		/// On an Object this goes straight to the dictionary's Add, unlike the indexer's
		/// remove-then-add; on None it creates the Object with this single entry.
		/// </summary>
		public void Add (string key, JsonData value) {
			switch (inst.Type) {
				case JsonType.Object:
					((JsonDict)inst.ObjectValue).Add(key, value);
					break;
				case JsonType.None:
					JsonDict obj = new JsonDict();
					obj.Add(key, value);
					this.inst.Type = JsonType.Object;
					this.inst.ObjectValue = obj;
					break;
				default:
					throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
		}

		/// <summary>
		/// True only when the property exists, is neither Object nor Array, and converts to true
		/// through AsBoolean; a missing or container property gives false.
		/// </summary>
		public bool IsPropertyTrue(string name) {
			bool val;
			return GetProperty (name, out val) ? val : false;
		}

		/// <summary>
		/// Not the negation of IsPropertyTrue: a missing or container property gives false from
		/// both, and this returns true only for a present scalar that converts to false.
		/// </summary>
		public bool IsPropertyFalse(string name) {
			bool val;
			return GetProperty(name,out val) ? !val : false;
		}

		/// <summary>
		/// A JsonData argument is stored as is; anything else goes through the object constructor,
		/// which accepts only bool, float, int and string and throws ArgumentException for the
		/// rest, null included.
		/// </summary>
		public void SetProperty (string name, object value) {
            this[name] = value as JsonData ?? new JsonData(value);
		}
		/// <summary>
		/// The typed overloads rely on the implicit conversions to JsonData and then on the string
		/// indexer's replace semantics.
		/// </summary>
		public void SetProperty (string name, float value) {
			this[name] = value;
		}
		public void SetProperty (string name, bool value) {
			this[name] = value;
		}
		public void SetProperty (string name, int value) {
			this[name] = value;
		}

		/// <summary>
		/// Never converts or inserts, unlike the indexer; any non-Object type simply reports false.
		/// </summary>
		public bool ContainsProperty (string prop_name) {
			if (inst.Type == JsonType.Object) {
				return ((Dictionary<string, JsonData>)inst.ObjectValue).ContainsKey (prop_name);
			} else {
				return false;
			}
		}

		/// <summary>
		/// The out type is None both when the property is missing and when it holds a null
		/// reference; only the return value tells a missing key apart from a present child.
		/// </summary>
		public bool GetProperty(string prop_name,out JsonType type) {
			JsonData val;
			if (GetProperty(prop_name,out val)) {
				type = val == null ? JsonType.None : val.inst.Type;
				return true;
			}
			type = JsonType.None;
			return false;
		}
		/// <summary>
		/// The base lookup the other GetProperty overloads build on: it never inserts missing keys
		/// and returns false for every non-Object instance.
		/// </summary>
		public bool GetProperty(string prop_name,out JsonData value) {
			if (inst.Type == JsonType.Object) {
				return ((Dictionary<string, JsonData>)inst.ObjectValue).TryGetValue (prop_name,out value);
			}
			value = null;
			return false;
		}
		/// <summary>
		/// A present child that is None is turned into an empty Object in place, so the returned
		/// dictionary is the child's own storage and filling it changes this tree.
		/// </summary>
		public bool GetProperty(string prop_name,out JsonDict value) {
			JsonData temp;
			if (GetProperty(prop_name,out temp) && temp != null) {
				if (temp.inst.Type == JsonType.Object) {
					value = (JsonDict)temp.inst.ObjectValue;
					return true;
				}
				if (temp.inst.Type == JsonType.None) {
					temp.inst.Type = JsonType.Object;
					temp.inst.ObjectValue = value = new JsonDict();
					return true;
				}
			}
			value = null;
			return false;
		}

        /// <summary>
        /// Same contract as the JsonDict overload, except that a None child becomes an empty Array.
        /// </summary>
        public bool GetProperty(string prop_name, out JsonArray value)
        {
            JsonData temp;
            if (GetProperty(prop_name, out temp) && temp != null)
            {
                if (temp.inst.Type == JsonType.Array)
                {
                    value = (JsonArray)temp.inst.ObjectValue;
                    return true;
                }
                if (temp.inst.Type == JsonType.None)
                {
                    temp.inst.Type = JsonType.Array;
                    temp.inst.ObjectValue = value = new JsonArray();
                    return true;
                }
            }
            value = null;
            return false;
        }

        public bool GetProperty(string prop_name, out JsonArray value, bool allowDictionaryValues)
        {
            JsonData temp;
            if (GetProperty(prop_name, out temp) && temp != null)
            {
                if (temp.inst.Type == JsonType.Array)
                {
                    value = (JsonArray)temp.inst.ObjectValue;
                    return true;
                }
                if (temp.inst.Type == JsonType.None)
                {
                    temp.inst.Type = JsonType.Array;
                    temp.inst.ObjectValue = value = new JsonArray();
                    return true;
                }
                // With allowDictionaryValues set, an Object child is accepted and a new JsonArray
                // built from its values is returned, while the child itself stays an Object.
                if (allowDictionaryValues && temp.inst.Type == JsonType.Object)
                {
                    value = new JsonArray(((JsonDict)temp.inst.ObjectValue).Values);
                    return true;
                }
            }
            value = null;
            return false;
        }

		/// <summary>
		/// Object and Array children are rejected; every other type, None included, goes through
		/// the JsonValue AsString conversion.
		/// </summary>
		public bool GetProperty(string prop_name,out string   value) {
			JsonData val;
			if (GetProperty(prop_name,out val) && val != null) {
				switch (val.inst.Type) {
				case JsonType.Object: break;
				case JsonType.Array: break;
				default: 
					value = val.inst.AsString;
					return true;
				}
			}
			value = null;
			return false;

		}
		/// <summary>
		/// On failure 0 is written, so callers can read value after a false return.
		/// </summary>
		public bool GetProperty(string prop_name,out int      value) {
			JsonData val;
			if (GetProperty(prop_name,out val) && val != null) {
				switch (val.inst.Type) {
				case JsonType.Object: break;
				case JsonType.Array: break;
				default: 
					value = val.inst.AsInt;
					return true;
				}
			}
			value = 0;
			return false;
		}
		public bool GetProperty(string prop_name,out float    value) {
			JsonData val;
			if (GetProperty(prop_name,out val) && val != null) {
				switch (val.inst.Type) {
				case JsonType.Object: break;
				case JsonType.Array: break;
				default: 
					value = val.inst.AsFloat;
					return true;
				}
			}
			value = 0f;
			return false;
		}
		public bool GetProperty(string prop_name,out bool     value) {
			JsonData val;
			if (GetProperty(prop_name,out val) && val != null) {
				switch (val.inst.Type) {
				case JsonType.Object: break;
				case JsonType.Array: break;
				default: 
					value = val.inst.AsBoolean;
					return true;
				}
			}
			value = false;
			return false;
		}
		/// <summary>
		/// Accepts every child type, containers included, and returns whatever BoxedValue gives for
		/// it.
		/// </summary>
		public bool GetProperty(string prop_name,out object   value) {
			JsonData val;
			if (GetProperty(prop_name,out val) && val != null) {
				value = val.inst.BoxedValue;
				return true;
			}
			value = null;
			return false;
		}
		/// <summary>
		/// Scalar children are boxed as they are, and String children are parsed. For example, "42"
		/// gives int 42, "4.5" gives float 4.5, "true" gives bool true, and "abc" fails with null.
		/// </summary>
		public bool GetProperty(string prop_name,out ValueType value) {
			JsonData val;
			if (GetProperty(prop_name,out val) && val != null) {
				switch (val.inst.Type) {
				case JsonType.Object: break;
				case JsonType.Array: break;
				default:
					if (val.inst.Type != JsonType.String) {
						value = (ValueType)val.inst.BoxedValue;
						return true;
					} else {
						string tryParse = (string)val.inst.ObjectValue;
						if (tryParse != null) {
							int temp_i;
							// int is tried before float because float.TryParse would also accept
							// "42", which would turn whole numbers into floats.
							if (int.TryParse(tryParse,out temp_i)) {
								value = temp_i;
								return true;
							}
							float temp_f;
							if (float.TryParse(tryParse,out temp_f)) {
								value = temp_f;
								return true;
							}
							bool temp_b;
							if (bool.TryParse(tryParse,out temp_b)) {
								value = temp_b;
								return true;
							}
						}
						break;
					}
				}
			}
			value = null;
			return false;
		}
		#endregion

		#region IDictionary Implementation
		/// <summary>
		/// The non-generic IDictionary members below accept Object and None and throw
		/// JsonTypeInvalidException for every other type.
		/// </summary>
		bool IDictionary.IsFixedSize {
			get {
                switch (inst.Type)
                {
					case JsonType.Object:
					case JsonType.None:
						return false;
					default:
						throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
				}
			}
		}

		bool IDictionary.IsReadOnly {
			get {
                switch (inst.Type)
                {
					case JsonType.Object:
					case JsonType.None:
						return false;
					default:
						throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
				}
			}
		}

		/// <summary>
		/// None returns the shared empty string array rather than a dictionary key collection.
		/// </summary>
		ICollection IDictionary.Keys {
			get {
                switch (inst.Type)
                {
					case JsonType.Object:
						return ((JsonDict)inst.ObjectValue).Keys;
					case JsonType.None:
						return emptyStrings;
					default:
						throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
				}
			}
		}

		ICollection IDictionary.Values {
			get {
                switch (inst.Type)
                {
					case JsonType.Object:
						return ((JsonDict)inst.ObjectValue).Values;
					case JsonType.None:
						return emptyObjects;
					default:
						throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
				}
			}
		}

		/// <summary>
		/// Goes through the dictionary's non-generic Add, so key and value types are checked there;
		/// on None the new dictionary is filled before Type is set to Object.
		/// </summary>
		void IDictionary.Add(object key, object value) {
            switch (inst.Type)
            {
				case JsonType.Object:
					((IDictionary)(JsonDict)this.inst.ObjectValue).Add(key, value);
					break;
				case JsonType.None:
					var
					dictionary = new JsonDict();
					((IDictionary)dictionary).Add(key,value);
					this.inst.ObjectValue = dictionary;
					this.inst.Type = JsonType.Object;
					break;
				default:
					throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
		}

		void IDictionary.Clear() {
            switch (inst.Type)
            {
				case JsonType.Object:
					((IDictionary)(JsonDict)inst.ObjectValue).Clear();
					break;
				case JsonType.None:
					break;
				default:
					throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
		}

		bool IDictionary.Contains(object key) {
            switch (inst.Type)
            {
				case JsonType.Object:
					return ((IDictionary)(JsonDict)inst.ObjectValue).Contains(key);
				case JsonType.None:
					return false;
				default:
					throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
		}

		IDictionaryEnumerator IDictionary.GetEnumerator() {
            switch (inst.Type)
            {
				case JsonType.Object:
					return ((IDictionary)(JsonDict)inst.ObjectValue).GetEnumerator();
				case JsonType.None:
					return ((IDictionary)emptyDict).GetEnumerator();
				default:
					throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
		}

		void IDictionary.Remove(object key) {
            switch (inst.Type)
            {
				case JsonType.Object:
					((IDictionary)(JsonDict)inst.ObjectValue).Remove(key);
					break;
				case JsonType.None:
					break;
				default:
					throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
		}


        bool IDictionary<string, JsonData>.ContainsKey(string key)
        {
			switch (inst.Type) {
				case JsonType.Object:
					return ((JsonDict)inst.ObjectValue).ContainsKey(key);
				case JsonType.None:
					return false;
				default:
					throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
        }

		bool IDictionary<string,JsonData>.Remove(string key) {
			switch (inst.Type) {
			case JsonType.Object:
				return ((JsonDict)inst.ObjectValue).Remove(key);
			case JsonType.None:
				return false;
			default:
				throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
		}

		bool IDictionary<string,JsonData>.TryGetValue(string key, out JsonData value) {
			switch (inst.Type) {
			case JsonType.Object:
				return ((JsonDict)inst.ObjectValue).TryGetValue(key,out value);
			case JsonType.None:
				value = null;
				return false;
			default:
				throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
		}

		/// <summary>
		/// The generic Keys and Values reuse Properties and PropertyValues, so they share their
		/// None handling and type errors.
		/// </summary>
		ICollection<string> IDictionary<string,JsonData>.Keys {
			get { return Properties; }
		}

		ICollection<JsonData> IDictionary<string,JsonData>.Values {
			get { return PropertyValues; }
		}
		#endregion

		#region IEnumerable Implementation

        IEnumerator<KeyValuePair<string, JsonData>> IEnumerable<KeyValuePair<string, JsonData>>.GetEnumerator()
        {
			switch (inst.Type) {
			case JsonType.Object:
				return ((JsonDict)inst.ObjectValue).GetEnumerator();
			case JsonType.None: 
				return ((IDictionary<string,JsonData>)emptyDict).GetEnumerator();
			default:
				throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
        }

		#endregion

		#region ICollection<KeyValuePair<string, JsonData>> Implementation

		/// <summary>
		/// Delegates to the public Add, so a None instance becomes an Object.
		/// </summary>
		void ICollection<KeyValuePair<string, JsonData>>.Add(
			KeyValuePair<string, JsonData> item) {
			Add(item.Key, item.Value);
		}

		/// <summary>
		/// The Object case calls the public Clear, which also handles arrays; the switch here
		/// limits this entry point to Object and None.
		/// </summary>
		void ICollection<KeyValuePair<string, JsonData>>.Clear() {
			switch (inst.Type) {
			case JsonType.Object:
				Clear(); 
				break;
			case JsonType.None: 
				break;
			default:
				throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
		}

		/// <summary>
		/// JsonData defines no == operator, so a pair counts as contained only when the stored
		/// value is the very same instance as item.Value, not merely equal by Equals.
		/// </summary>
		bool ICollection<KeyValuePair<string, JsonData>>.Contains(
			KeyValuePair<string, JsonData> item) {
			JsonData val;
			return GetProperty(item.Key,out val) ? val == item.Value : false;
		}

		void ICollection<KeyValuePair<string, JsonData>>.CopyTo(
			KeyValuePair<string, JsonData> [] array, int arrayIndex) {
			switch (inst.Type) {
			case JsonType.Object: 
				((ICollection<KeyValuePair<string, JsonData>>)((JsonDict)inst.ObjectValue)).CopyTo(array, arrayIndex);
				break;
			case JsonType.None: 
				break;
			default:
				throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
		}

		bool ICollection<KeyValuePair<string, JsonData>>.Remove(
			KeyValuePair<string, JsonData> item) {
			switch (inst.Type) {
			case JsonType.Object:
				return ((ICollection<KeyValuePair<string, JsonData>>)((JsonDict)inst.ObjectValue)).Remove(item);
			case JsonType.None:
				return false;
			default:
				throw new JsonTypeInvalidException(inst.Type, JsonType.Object);
			}
		}

		/// <summary>
		/// Forwards to the non-generic IsReadOnly and inherits its exception for non-Object types.
		/// </summary>
		bool ICollection<KeyValuePair<string, JsonData>>.IsReadOnly {
			get { return ((IDictionary)this).IsReadOnly; }
		}

		#endregion

		#region Conversions
		/// <summary>
		/// Expects the reader to sit on ObjectStart. Each loop turn reads the next token, takes it
		/// as the property name, and lets JsonMapper.ToObject read the value, stopping at ObjectEnd
		/// or when Read returns false.
		/// </summary>
		public static JsonData ReadObject(JsonReader reader) {
			if (reader.Token != JsonToken.ObjectStart) {
				throw new JsonException("Token should have been ObjectStart but it was " + reader.Token);
			}

			JsonDict obj = new JsonDict();

			while (reader.Read() && reader.Token != JsonToken.ObjectEnd) {
                // reader.Read has just moved onto the property-name token, so its value is the
                // key; JsonMapper.ToObject then consumes the value that follows.
                string propertyName = (string)reader.Value.ObjectValue;
				obj.Add(propertyName, JsonMapper.ToObject(reader));
			}
            // The result wraps a new JsonDict built from the collected entries.
            return new JsonData()
            {
                inst = new JsonValue()
                {
                    Type = JsonType.Object,
                    ObjectValue = new JsonDict(obj),
                }
            };
		}


        object IDictionary.this[object key]
        {
            get {
                JsonData val;
                // String keys use the property indexer, which inserts a missing key on read. Any
                // other key is converted with Convert.ToInt32 and used as a position, so key 2 on
                // an Object returns its third value in enumeration order.
                if (key is string) {
                    val = this[(string)key];
                } else {
                    val = this[Convert.ToInt32(key)];
                }
                // Returns the unwrapped BoxedValue, with null for a null child or a None child.
                return val == null || val.inst.Type == JsonType.None ? null : val.inst.BoxedValue;
            }
            // Writes go through SetProperty or SetElement, so a non-JsonData value must be bool,
            // float, int or string.
            set {
                if (key is string) { 
                    SetProperty((string)key, value); 
                } else {
                    SetElement   (Convert.ToInt32(key), value);
                }
            }
        }
        #endregion

		#region Public Properties
		/// <summary>
		/// Element count for Array, entry count for Object, 0 for None; scalars throw.
		/// </summary>
		public int Count {
			get {
				switch (inst.Type) {
				case JsonType.Array:
					return ((JsonArray)inst.ObjectValue).Count;
				case JsonType.Object:
					return ((JsonDict)inst.ObjectValue).Count;
				case JsonType.None:
					return 0;
				}
				throw new JsonTypeInvalidException(inst.Type);
			}
		}

		public bool IsArray {
			get { return inst.Type == JsonType.Array; }
		}

		public bool IsBoolean {
			get { return inst.Type == JsonType.Boolean; }
		}

		public bool IsFloat {
			get { return inst.Type == JsonType.Float; }
		}

		public bool IsInt {
			get { return inst.Type == JsonType.Int; }
		}

		public bool IsObject {
			get { return inst.Type == JsonType.Object; }
		}

		public bool IsString {
			get { return inst.Type == JsonType.String; }
		}

		/// <summary>
		/// The As* accessors delegate to JsonValue conversions. The Boolean, Float, Int and String
		/// properties further down instead require the exact stored type.
		/// </summary>
		public int AsInt {
			get { return inst.AsInt; }
		}

		public float AsFloat {
			get { return inst.AsFloat; }
		}

		public string AsString {
			get { return inst.AsString; }
		}

		public bool AsBoolean {
			get { return inst.AsBoolean; }
		}
		#endregion

		#region Constructors
		public JsonData ()
		{
		}

		/// <summary>
		/// Booleans are stored in the union as 1u or 0u, which the explicit bool cast and the
		/// Boolean getter read back as non-zero.
		/// </summary>
		public JsonData (bool boolean)
		{
			inst.Type = JsonType.Boolean;
			inst.Union.U = boolean ? 1u : 0u;
		}

		public JsonData (float number)
		{
			inst.Type = JsonType.Float;
			inst.Union.F = number;
		}

		public JsonData (int number)
		{
			inst.Type = JsonType.Int;
			inst.Union.I = number;
		}

		/// <summary>
		/// Checks the runtime type in the order bool, float, int, string; anything else, including
		/// null, double and long, throws ArgumentException.
		/// </summary>
		public JsonData (object obj)
		{
			if (obj is bool) {
				inst.Type = JsonType.Boolean;
				inst.Union.U = (bool)obj ? 1u : 0u;
				return;
			}

			if (obj is float) {
				inst.Type = JsonType.Float;
				inst.Union.F = (float)obj;
				return;
			}

			if (obj is int) {
				inst.Type = JsonType.Int;
				inst.Union.I = (int)obj;
				return;
			}

			if (obj is string) {
				inst.Type = JsonType.String;
				inst.ObjectValue = (string)obj;
				return;
			}

			throw new ArgumentException ("Unable to wrap the given object with JsonData");
		}

		public JsonData (string str)
		{
			inst.Type = JsonType.String;
			inst.ObjectValue = str;
		}
		#endregion

        #region Implicit Wrappers / Unwrappers

		public static implicit operator JsonData (bool boolean)
		{
            return new JsonData(boolean);
		}

		public static implicit operator JsonData (float number)
		{
            return new JsonData(number);
		}

		public static implicit operator JsonData (int number)
		{
            return new JsonData(number);
		}

		/// <summary>
		/// There is no long constructor, so overload resolution picks the float one and the result
		/// has type Float, not Int.
		/// </summary>
		public static implicit operator JsonData (long number)
		{
            return new JsonData(number);
		}

		public static implicit operator JsonData (string str)
		{
            return new JsonData(str);
		}

		/// <summary>
		/// The explicit casts demand the exact stored type and throw InvalidCastException
		/// otherwise; no conversion between Int and Float is attempted.
		/// </summary>
		public static explicit operator bool (JsonData data)
		{
			if (data.inst.Type != JsonType.Boolean) {
				throw new InvalidCastException ("Instance of JsonData doesn't hold a boolean");
			}

			return data.inst.Union.U != 0;
		}

		public static explicit operator float (JsonData data)
		{
			if (data.inst.Type != JsonType.Float) {
				throw new InvalidCastException ("Instance of JsonData doesn't hold a float");
			}

			return data.inst.Union.F;
		}

		public static explicit operator int (JsonData data)
		{
			if (data.inst.Type != JsonType.Int) {
				throw new InvalidCastException ("Instance of JsonData doesn't hold an int");
			}

			return data.inst.Union.I;
		}

		public static explicit operator string (JsonData data)
		{
			if (data.inst.Type != JsonType.String) {
				throw new InvalidCastException ("Instance of JsonData doesn't hold a string");
			}

			// A String instance whose ObjectValue is null yields null here.
			return data.inst.ObjectValue as string;
		}
		#endregion

		#region Data Retrieval
		/// <summary>
		/// The getter requires Boolean. The setter also accepts None, replacing the whole JsonValue
		/// with one built from value, and throws for any other type; Float, Int and String follow
		/// the same rule.
		/// </summary>
		public bool Boolean {
			get {
				if (this.inst.Type != JsonType.Boolean) {
					throw new InvalidOperationException ("JsonData instance doesn't hold a boolean");
				}

				return this.inst.Union.U != 0UL;
			}
			set {
                switch (inst.Type)
                {
                    case JsonType.Boolean:
					    inst.Union.B = value;
					    break;
                    case JsonType.None:
						this.inst = new JsonValue(value);
					    break;
				default:
					throw new InvalidOperationException (
						"JsonData instance doesn't hold a boolean");
				}
			}
		}

		public float Float {
			get {
				if (this.inst.Type != JsonType.Float) {
					throw new InvalidOperationException ("JsonData instance doesn't hold a float");
				}
				return this.inst.Union.F;
			}
			set {
				switch (this.inst.Type) {
				case JsonType.Float:
					inst.Union.F = value;
					break;
				case JsonType.None:
					this.inst = new JsonValue(value);
					break;
				default:
					throw new InvalidOperationException ("JsonData instance doesn't hold a float");
				}
			}
		}

		public int Int {
			get {
				if (inst.Type != JsonType.Int) {
					throw new InvalidOperationException ("JsonData instance doesn't hold an int");
				}
				return this.inst.Union.I;
			}
			set {
				switch (this.inst.Type) {
				case JsonType.Int:
					inst.Union.I = value;
					break;
				case JsonType.None:
					this.inst = new JsonValue(value);
					break;
				default:
					throw new InvalidOperationException ("JsonData instance doesn't hold a int");
				}
			}
		}

		public string String {
			get {
				if (this.inst.Type != JsonType.String) {
					throw new InvalidOperationException ("JsonData instance doesn't hold a string");
				}

				return (string)inst.ObjectValue;
			}
			set {
				switch (this.inst.Type) {
				case JsonType.String:
					inst.ObjectValue = value;
					break;
				case JsonType.None:
					this.inst = new JsonValue(value);
					break;
				default:
					throw new InvalidOperationException ("JsonData instance doesn't hold a string");
				}
			}
		}
		#endregion

		#region Private SetValue methods
		/// <summary>
		/// Each SetValue switches Type and assigns when the type differs. When the type already
		/// matches, it assigns only if the value differs, judged by the inequal flag here, by
		/// IEquatable in the next overload, or by reference inequality for classes.
		/// </summary>
		private void SetValue<V>(JsonType type, ref V self, ref V val,bool inequal) where V : struct {
			if (this.inst.Type != type) {
				inst.Type = type;
				self = val;
				return;
			}
			if (inequal) self = val;
		}
		private void SetValue<V>(JsonType type, ref V self, ref V val) where V : struct, IEquatable<V> {
			if (this.inst.Type != type) {
				inst.Type = type;
				self = val;
				return;
			}
			if (!self.Equals(val)) self = val;
		}
		private void SetValue<V>(JsonType type, ref V self, V val) where V : class {
			if (this.inst.Type != type) {
				inst.Type = type;
				self = val;
				return;
			}
			if (self != val) self = val;
		}
		#endregion


		#region IConvertible
		/// <summary>
		/// IConvertible is answered from JsonValue's TypeCode and ConvertibleValue, with every
		/// conversion delegated to System.Convert, so its provider handling and exceptions apply.
		/// </summary>
		TypeCode System.IConvertible.GetTypeCode() {
            return inst.TypeCode;
		}
		bool   System.IConvertible.ToBoolean  (IFormatProvider provider) {
            return System.Convert.ToBoolean(inst.ConvertibleValue, provider);
		}
		char   System.IConvertible.ToChar     (IFormatProvider provider) {
			return System.Convert.ToChar(inst.ConvertibleValue,provider);
		}
        sbyte  System.IConvertible.ToSByte    (IFormatProvider provider) {
            return System.Convert.ToSByte(inst.ConvertibleValue, provider);
		}
		byte   System.IConvertible.ToByte     (IFormatProvider provider) {
            return System.Convert.ToByte(inst.ConvertibleValue, provider);
		}
		short  System.IConvertible.ToInt16    (IFormatProvider provider) {
            return System.Convert.ToInt16(inst.ConvertibleValue, provider);
		}
		ushort System.IConvertible.ToUInt16   (IFormatProvider provider) {
            return System.Convert.ToUInt16(inst.ConvertibleValue, provider);
		}
		int    System.IConvertible.ToInt32    (IFormatProvider provider) {
            return System.Convert.ToInt32(inst.ConvertibleValue, provider);
		}
		uint   System.IConvertible.ToUInt32   (IFormatProvider provider) {
            return System.Convert.ToUInt32(inst.ConvertibleValue, provider);
		}
		long   System.IConvertible.ToInt64    (IFormatProvider provider) {
            return System.Convert.ToInt64(inst.ConvertibleValue, provider);
		}
		ulong  System.IConvertible.ToUInt64   (IFormatProvider provider) {
            return System.Convert.ToUInt64(inst.ConvertibleValue, provider);
		}
		float  System.IConvertible.ToSingle   (IFormatProvider provider) {
            return System.Convert.ToSingle(inst.ConvertibleValue, provider);
		}
		double System.IConvertible.ToDouble   (IFormatProvider provider) {
            return System.Convert.ToDouble(inst.ConvertibleValue, provider);
		}
		decimal System.IConvertible.ToDecimal (IFormatProvider provider) {
            return System.Convert.ToDecimal(inst.ConvertibleValue, provider);
		}
		DateTime System.IConvertible.ToDateTime (IFormatProvider provider) {
            return System.Convert.ToDateTime(inst.ConvertibleValue, provider);
		}
		string System.IConvertible.ToString     (IFormatProvider provider) {
            return System.Convert.ToString(inst.ConvertibleValue, provider);
		}
        object System.IConvertible.ToType(Type conversionType, IFormatProvider provider) {
            return System.Convert.ChangeType(inst.ConvertibleValue, conversionType, provider); 
		}
		#endregion

        /// <summary>
        /// A null or None value writes null. Object properties are written in the dictionary's
        /// enumeration order.
        /// </summary>
        private static void WriteJson(JsonData obj, JsonWriter writer)
        {
            // A null child or a None value is written as JSON null rather than skipped, so object
            // properties are never dropped from the output.
            if (obj == null || obj.inst.Type == JsonType.None)
            {
                writer.WriteNull();
                return;
            }

            if (obj.IsString)
            {
                writer.Write(obj.inst.Z);
                return;
            }

            if (obj.IsBoolean)
            {
                writer.Write(obj.inst.B);
                return;
            }

            if (obj.IsFloat)
            {
                writer.Write(obj.inst.F);
                return;
            }

            if (obj.IsInt)
            {
                writer.Write(obj.inst.I);
                return;
            }

            // Arrays and objects recurse, so nesting depth is bounded by the call stack.
            if (obj.IsArray)
            {
                writer.WriteArrayStart();
                // IsArray has already been checked, so ListItems returns the existing list without
                // converting anything.
                foreach (JsonData elem in obj.ListItems)
                    WriteJson(elem, writer);
                writer.WriteArrayEnd();

                return;
            }

            if (obj.IsObject)
            {
                writer.WriteObjectStart();

                // IsObject has already been checked, so KeyValuePairs returns the existing
                // dictionary.
                foreach (KeyValuePair<string, JsonData> entry in obj.KeyValuePairs)
                {
                    writer.WritePropertyName(entry.Key);
                    WriteJson(entry.Value, writer);
                }
                writer.WriteObjectEnd();

                return;
            }
        }

		#region Helper methods
		/// <summary>
		/// Empties the container but keeps the type, so a cleared Object is still an Object;
		/// scalars throw.
		/// </summary>
		public void Clear() {
			switch (this.inst.Type) {
			case JsonType.Array: 
				((JsonArray)inst.ObjectValue).Clear(); 
				break;
			case JsonType.Object:
				((JsonDict)inst.ObjectValue).Clear(); 
				break;
			case JsonType.None:
				break;
			default: 
				throw new JsonTypeInvalidException(this.inst.Type);
			}

		}


		/// <summary>
		/// Different types are never equal, so Int 1 and Float 1 differ. Object and Array delegate
		/// to the collection's own Equals, strings compare by content, and the three scalar kinds
		/// compare the shared Union.U field.
		/// </summary>
		public bool Equals(JsonData x) {
			if (x == null)                        return false;
			if (x.inst.Type != this.inst.Type) return false;

            switch (this.inst.Type)
            {
			case JsonType.None:
				return true;
			case JsonType.Object:
                    return ((IDictionary<string, JsonData>)this.inst.ObjectValue).Equals(x.inst.ObjectValue);
			case JsonType.Array:
                    return ((IList<JsonData>)this.inst.ObjectValue).Equals(x.inst.ObjectValue);
			case JsonType.String:
                    return (string)this.inst.ObjectValue == (string)x.inst.ObjectValue;
			case JsonType.Int:
			case JsonType.Float:
			case JsonType.Boolean: 
				return inst.Union.U == x.inst.Union.U;
			}

			return false;
		}

		public JsonType GetJsonType() {
			return inst.Type;
		}

		/// <summary>
		/// Changing type discards the old content: Object and Array get fresh empty collections,
		/// String gets null text, and the scalar kinds get a zeroed union. For None only Type
		/// changes and ObjectValue is left as it was.
		/// </summary>
		public void SetJsonType(JsonType type) {
			if (inst.Type == type) return;

            switch (type)
            {
			case JsonType.Object:
				inst.ObjectValue = new JsonDict ();
				break;
			case JsonType.Array:
				inst.ObjectValue = new JsonArray ();
				break;
			case JsonType.String:
					inst.ObjectValue = null;
				break;
			case JsonType.Int:
			case JsonType.Float:
			case JsonType.Boolean: 
					inst.Union = new JsonUnion();
					inst.ObjectValue = null;
				break;
			case JsonType.None:
				break;
			}

            this.inst.Type = type;
		}

		/// <summary>
		/// Writes into a fresh StringWriter with validation turned off and returns the collected
		/// text.
		/// </summary>
		public string ToJson() {
			StringWriter sw = new StringWriter ();
			JsonWriter writer = new JsonWriter(sw);
			writer.Validate = false;
			WriteJson(this, writer);
			return sw.ToString();
		}

		/// <summary>
		/// Turns validation off for the write and restores the caller's setting after a normal
		/// return.
		/// </summary>
		public void ToJson(JsonWriter writer) {
			bool      oldValidate   = writer.Validate;
			writer.Validate         = false;
			WriteJson(this,writer);
			writer.Validate         = oldValidate;
		}

		/// <summary>
		/// Not JSON: strings come back without quotes and containers as fixed labels; use ToJson
		/// for serialised text.
		/// </summary>
		public override string ToString ()
		{
			switch (inst.Type) {
			case JsonType.Array:   return "JsonData array";
			case JsonType.Boolean: return inst.Union.B.ToString();
			case JsonType.Float:   return inst.Union.F.ToString();
			case JsonType.Int:     return inst.Union.I.ToString();
			case JsonType.Object:  return "JsonData object";
			case JsonType.String:  return (string)inst.ObjectValue;
			}
			return "Uninitialized JsonData";
		}

		bool ICollection.IsSynchronized {
			get {
			switch (inst.Type) {
			case JsonType.Array:
			// Array and Object answer from their container. None has no container, so it reports
			// true here and null from SyncRoot.
			case JsonType.Object: return ((ICollection)inst.ObjectValue).IsSynchronized;
			case JsonType.None:   return true;
            }
			throw new JsonTypeInvalidException(inst.Type);
			}
		}

		object ICollection.SyncRoot {
			get {
				switch (inst.Type) {
				case JsonType.Array:
				case JsonType.Object: return ((ICollection)inst.ObjectValue).SyncRoot;
				case JsonType.None:   return null;
				}
				throw new JsonTypeInvalidException(inst.Type);
			}
		}


		/// <summary>
		/// On None the value becomes an Array holding only data.
		/// </summary>
		void ICollection<JsonData>.Add(JsonData data) {
			switch (inst.Type) {
			case JsonType.Array: ((JsonArray)inst.ObjectValue).Add(data);
				break;
			case JsonType.None: 
				inst.Type = JsonType.Array;
				var arr = new JsonArray();
				arr.Add(data);
				inst.ObjectValue = arr;
				break;
			default:
				throw new JsonTypeInvalidException(inst.Type, JsonType.Array);
			}
		}

		/// <summary>
		/// For an Object the values are searched and the keys are ignored.
		/// </summary>
		bool ICollection<JsonData>.Contains(JsonData data) {
			switch (inst.Type) {
			case JsonType.Array: return ((JsonArray)this.inst.ObjectValue).Contains(data);
			case JsonType.Object: return ((JsonDict)this.inst.ObjectValue).ContainsValue(data);
			case JsonType.None: return false;
			}
			throw new JsonTypeInvalidException(inst.Type);
		}

		void ICollection<JsonData>.CopyTo(JsonData[] array, int index) {
			switch (inst.Type) {
			case JsonType.Array: ((JsonArray)inst.ObjectValue).CopyTo(array, index);
				break;
			// For an Object only the values are copied, in enumeration order.
			case JsonType.Object: ((JsonDict)inst.ObjectValue).Values.CopyTo(array, index);
				break;
			case JsonType.None:  
				break;
			default:
				throw new JsonTypeInvalidException(inst.Type);
			}
		}

		/// <summary>
		/// For an Object, removes the first entry in enumeration order whose value is the same
		/// instance as data.
		/// </summary>
		bool ICollection<JsonData>.Remove(JsonData data) {
			switch (inst.Type) {
			case JsonType.Array: return ((JsonArray)inst.ObjectValue).Remove(data);
			case JsonType.Object:
				var dict  = (JsonDict)inst.ObjectValue;
				string erase = null;
				foreach (var kvPair in dict) {
					if (kvPair.Value == data) {
						erase = kvPair.Key;
						break;
					}
				}
				if (erase == null) return false;
				dict.Remove(erase);
				return true;
			case JsonType.None:  
				break;
			default:
				throw new JsonTypeInvalidException(inst.Type);
			}
			return false;
		}

		bool ICollection<JsonData>.IsReadOnly {
			get {
				switch (inst.Type) {
				case JsonType.Array:
				case JsonType.None: return false;
				case JsonType.Object: return true;
				}
				throw new JsonTypeInvalidException(inst.Type);
			}
		}

		/// <summary>
		/// Copies the raw container contents: list elements for an Array, key/value pairs for an
		/// Object.
		/// </summary>
		void ICollection.CopyTo(Array array, int index) {
			switch (inst.Type) {
			case JsonType.Array: 
			case JsonType.Object:
				((ICollection)inst.ObjectValue).CopyTo(array, index);
				break;
			case JsonType.None:  
				break;
			default:
				throw new JsonTypeInvalidException(inst.Type);
			}
		}

		/// <summary>
		/// This non-generic enumerator yields key/value pairs for an Object, while the generic one
		/// below yields only the Object's values; both yield elements for an Array.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator() {
			switch (inst.Type) {
			case JsonType.Array: 
			case JsonType.Object: return ((IEnumerable)inst.ObjectValue).GetEnumerator();
			case JsonType.None:  return emptyObjects.GetEnumerator();
			}
			throw new JsonTypeInvalidException(inst.Type);
		}

		IEnumerator<JsonData> IEnumerable<JsonData>.GetEnumerator() {
			switch (inst.Type) {
			case JsonType.Array: 
				return ((IList<JsonData>)inst.ObjectValue).GetEnumerator();
			case JsonType.Object:
				return ((IDictionary<string,JsonData>)inst.ObjectValue).Values.GetEnumerator();
			case JsonType.None: 
				return ((IList<JsonData>)emptyArray).GetEnumerator();
			}
			throw new JsonTypeInvalidException(inst.Type);
		}
		#endregion

		#region Element Get/Set methods
		/// <summary>
		/// Same wrapping rule as SetProperty. The position must already exist, because this[int]
		/// assigns rather than appends.
		/// </summary>
		public void SetElement (int index, object value) {
            this[index] = value as JsonData ?? new JsonData(value);
		}
		public void SetElement (int index, int value) {
			this[index] = value;
		}
		public void SetElement (int index, bool value) {		
			this[index] = value;
		}
		public void SetElement (int index, float value) {
			this[index] = value;
		}
		#endregion


#region Interface Properties

		/// <summary>
		/// Positional access. An Array indexes its list, while an Object walks its values in
		/// enumeration order with ElementAt, at a cost proportional to index; None throws
		/// IndexOutOfRangeException.
		/// </summary>
		public JsonData this[int index] {
			get {
			switch (inst.Type) {
				case JsonType.Array:
					return ((IList<JsonData>)inst.ObjectValue)[index];
				case JsonType.Object:
					return System.Linq.Enumerable.ElementAt(((JsonDict)inst.ObjectValue).Values, index);
				case JsonType.None:
					throw new IndexOutOfRangeException();
				}
				throw new JsonTypeInvalidException(inst.Type);
			}
			set {
				switch (inst.Type) {
				case JsonType.Array:
						((IList<JsonData>)inst.ObjectValue)[index] = value;
					break;
				case JsonType.Object:
					var dict = (JsonDict)inst.ObjectValue;
					// Finds the key at that position and replaces its value, leaving the key
					// unchanged.
					dict[System.Linq.Enumerable.ElementAt(dict.Keys, index)] = value;
					break;
				case JsonType.None:
					throw new IndexOutOfRangeException();
				default:
					throw new JsonTypeInvalidException(inst.Type);
				}
			}
		}

		/// <summary>
		/// Like KeyValuePairs, this turns None into an empty Array in place; other types throw.
		/// </summary>
		public JsonArray ListItems {
			get {
					switch (inst.Type) {
					case JsonType.Array:
						return (JsonArray)inst.ObjectValue;
					case JsonType.None:
						inst.Type = JsonType.Array;
						var ret = new JsonArray();
						inst.ObjectValue = ret;
						return ret;
				}
				throw new JsonTypeInvalidException(inst.Type, JsonType.Array, "Instance");
			}
		}
		#endregion

		/// <summary>
		/// Requires the reader on ArrayStart. ArrayCreateContext reads the elements recursively, so
		/// the final size is known before the list is allocated.
		/// </summary>
		public static JsonData ReadArray(JsonReader reader) {
            if (reader.Token != JsonToken.ArrayStart)
                throw new JsonException("Token should have been ArrayStart but it was " + reader.Token);

			var context = new ArrayCreateContext();
			context.reader = reader;
			context.Next();
			return context.data;
        }

		/// <summary>
		/// Next is an instance method called on the local context, so each recursive call mutates
		/// that same struct, and count and list are shared across the whole recursion.
		/// </summary>
		struct ArrayCreateContext {
			public JsonData     data;
			public int          count;
			public JsonReader   reader;
			JsonArray           list;

			public void Next() {
                var obj = JsonMapper.ToObject(reader);
                // JsonMapper.ToObject returning null with the reader on ArrayEnd marks the end of
                // the array; the list is then created with capacity count.
                if (obj == null && reader.Token == JsonToken.ArrayEnd)
				{
					data = new JsonData();
					data.inst.Type = JsonType.Array;
					data.inst.ObjectValue=list=new JsonArray(count);
					// Fill runs only when there are elements to store.
					if (count > 0) {
						list.Fill();
					}
					return;
				}

				// Each level reserves its index, recurses to read the rest, then stores its
				// element on the way back. For [a,b,c] the indices are 0, 1 and 2, the list is
				// created with count 3 at the innermost call, and the slots are set as list[2]=c,
				// list[1]=b, list[0]=a.
				int i = count++; Next(); list[i] = obj;
			}
		}

		#region Type specific methods

		/// <summary>
		/// Returns the new element's index, which is the count before adding, so adding to a
		/// 3-element array returns 3 and adding on None returns 0. Non-JsonData values must be
		/// bool, float, int or string.
		/// </summary>
		public int Add(object value) {
			switch (inst.Type) {
			case JsonType.Array:
				var list = ((JsonArray)inst.ObjectValue);
				int count = list.Count;
                list.Add(value as JsonData ?? new JsonData(value));
				return count;
			case JsonType.None:
                var data = value as JsonData ?? new JsonData(value);
				var array = new JsonArray();
				array.Add(data);
				inst.Type = JsonType.Array;
				inst.ObjectValue = array;
				return 0;
			}
			throw new JsonTypeInvalidException(inst.Type, JsonType.Array);
		}

		public int Add (JsonData value) {
			switch (inst.Type) {
			case JsonType.Array:
				var list = (JsonArray)inst.ObjectValue;
				int count = list.Count;
				list.Add(value);
				return count;
			case JsonType.None: 
				var array = new JsonArray();
				array.Add(value);
				inst.Type = JsonType.Array;
				inst.ObjectValue = array;
				return 0;
			}
			throw new JsonTypeInvalidException(inst.Type, JsonType.Array);

		}

		/// <summary>
		/// Object entries are matched by reference and counted in enumeration order; None and
		/// scalars give -1.
		/// </summary>
		public int IndexOf (JsonData data) {
			switch (inst.Type) {
			case JsonType.Array:
				JsonArray list  = (JsonArray)inst.ObjectValue;
				return list.IndexOf(data);
			case JsonType.Object:
				JsonDict dict  = (JsonDict)inst.ObjectValue;
				int      index = 0;
				foreach (var kvPair in dict) {
					if (kvPair.Value == data) {
						return index;
					}
					++index;
				}
				break;
			}
			return -1;

		}

		/// <summary>
		/// On None only index 0 is accepted, creating a one-element Array; any other index throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void Insert (int index, JsonData data) {
			switch (inst.Type) {
			case JsonType.Array:
				JsonArray list  = (JsonArray)inst.ObjectValue; list.Insert(index,data);
				return;
			case JsonType.None:
				if (index == 0) {
					inst.Type = JsonType.Array;
					var array = new JsonArray();
					array.Add(data);
					inst.ObjectValue = array;
					return;
				} else {
					throw new ArgumentOutOfRangeException ("index");
				}
			}
			throw new JsonTypeInvalidException(inst.Type, JsonType.Array);
		}

		/// <summary>
		/// For an Object the loop counts index down once per key and picks the key where it reaches
		/// zero, so index 1 over keys a, b, c selects b. A negative or too large index never
		/// reaches zero and throws, as do None and scalars.
		/// </summary>
		void IList<JsonData>.RemoveAt (int index) {
			switch (inst.Type) {
			case JsonType.Array:
				JsonArray list  = (JsonArray)inst.ObjectValue; list.RemoveAt(index);
				return;
			case JsonType.Object:
				JsonDict   dictionary = (JsonDict) inst.ObjectValue;
				string key = null;
				foreach (string kvPairKey in dictionary.Keys) {
					if (index-- == 0) key = kvPairKey;
				}
				if (key == null) { throw new ArgumentOutOfRangeException("index"); }
				dictionary.Remove(key);
				return;
			}
			throw new ArgumentOutOfRangeException("index");
		}

		/// <summary>
		/// Reads return the unwrapped BoxedValue, or null for None; writes go through SetElement.
		/// </summary>
		object IList.this [int index] {
			get {
				var data = this[index];
				return data==null || data.inst.Type == JsonType.None ? null : data.inst.BoxedValue;
			}
			set {
				SetElement(index,value);
			}
		}

		/// <summary>
		/// Wraps a plain value first and returns the new index from the JsonData Add.
		/// </summary>
		int IList.Add(object value) {
            return Add(value as JsonData ?? new JsonData(value));
		}
				
		/// <summary>
		/// Plain values match only elements of the same JSON type, so string "3" does not match Int
		/// 3 and float 3f does not match Int 3. Enums are unboxed to int, which requires an int
		/// underlying type.
		/// </summary>
		bool IList.Contains (object value) {
			switch (inst.Type) {
			case JsonType.Array:
				switch (value) {
				case JsonData _: 
				// A JsonData or null argument falls back to the list's own Contains.
				case null: return ((JsonArray)inst.ObjectValue).Contains((JsonData)value);
				case string _: foreach (var elem in (JsonArray)inst.ObjectValue) {
					if (elem != null && elem.inst.Type == JsonType.String && (string)elem.inst.ObjectValue == (string)value) { return true; }
					}
					break;
				case int _:    
				case Enum _:
					int tmp_i = (int  )value; foreach (var elem in (JsonArray)inst.ObjectValue) {
					if (elem != null && elem.inst.Type == JsonType.Int    && elem.inst.Union.I == tmp_i)           { return true; }
					}
					break;
				case float _:  
					float tmp_f = (float)value; foreach (var elem in (JsonArray)inst.ObjectValue) {
					if (elem != null && elem.inst.Type == JsonType.Float  && elem.inst.Union.F == tmp_f)           { return true; }
					}
					break;
				case bool _:   
					bool tmp_b = (bool )value; foreach (var elem in (JsonArray)inst.ObjectValue) {
					if (elem != null && elem.inst.Type == JsonType.Boolean && (elem.inst.Union.U!=0) == tmp_b)     { return true; }
					}
					break;
				}
				break;
			case JsonType.Object:
				switch (value) {
				case JsonData _: 
				case null: return ((JsonDict)inst.ObjectValue).ContainsValue((JsonData)value);
				case string _:  foreach (var elem in ((JsonDict)inst.ObjectValue).Values) {
					if (elem != null && elem.inst.Type == JsonType.String && (string)elem.inst.ObjectValue == (string)value) { return true; }
				}
				break;
				case int _:    
				case Enum _: {  int tmp_i = (int  )value; foreach (var elem in ((JsonDict)inst.ObjectValue).Values) {
					if (elem != null && elem.inst.Type == JsonType.Int    && elem.inst.Union.I == tmp_i)           { return true; }
					}
				} break;
				case float _:  {
					float tmp_f = (float)value; foreach (var elem in ((JsonDict)inst.ObjectValue).Values) {
					if (elem != null && elem.inst.Type == JsonType.Float  && elem.inst.Union.F == tmp_f)           { return true; }
					}
				} break;
				case bool _:   {
					bool tmp_b = (bool )value; foreach (var elem in ((JsonDict)inst.ObjectValue).Values) {
					if (elem != null && elem.inst.Type == JsonType.Boolean && (elem.inst.Union.U!=0) == tmp_b)     { return true; }
				}} break;
				}
				break;
			}
			return false;
		}

		/// <summary>
		/// Wraps a plain value, then uses Insert, so None accepts only index 0.
		/// </summary>
		void IList.Insert (int index, object value) {
            ((IList<JsonData>)this).Insert(index, value as JsonData ?? new JsonData(value));

        }

		/// <summary>
		/// Looks the value up with the typed-matching IndexOf below and removes by position, so on
		/// an Object the first matching entry's key is removed.
		/// </summary>
		void IList.Remove (object value) {
			int  index = ((IList)this).IndexOf (value);
			if (index != -1)
				((IList<JsonData>)this).RemoveAt (index);
		}

		void IList.RemoveAt(int index) {
			((IList<JsonData>)this).RemoveAt(index);
		}

		bool IList.IsFixedSize {
			get { return false; }
		}

		bool IList.IsReadOnly {
			get { return false; }
		}

		/// <summary>
		/// Mirrors IList.Contains but returns the position. On an Object, a JsonData or null
		/// argument is matched by reference over the values, and positions follow enumeration
		/// order.
		/// </summary>
		int IList.IndexOf (object value) {
			switch (inst.Type) {
			case JsonType.Array:
				switch (value) {
				case JsonData _: 
				case null: return ((JsonArray)inst.ObjectValue).IndexOf((JsonData)value);
				case string _: { int index = 0; foreach (var elem in (JsonArray)inst.ObjectValue) {
					if (elem != null && elem.inst.Type == JsonType.String && (string)elem.inst.ObjectValue == (string)value) { return index; } ++index;
					}} break;
				case int _:    
				case Enum _: { int index = 0; int tmp_i = (int  )value; foreach (var elem in (JsonArray)inst.ObjectValue) {
					if (elem != null && elem.inst.Type == JsonType.Int    && elem.inst.Union.I == tmp_i)           { return index; } ++index;
						}} break;
				case float _:  { int index = 0; float tmp_f = (float)value; foreach (var elem in (JsonArray)inst.ObjectValue) {
					if (elem != null && elem.inst.Type == JsonType.Float  && elem.inst.Union.F == tmp_f)           { return index; } ++index;
					}} break;
				case bool _:   { int index = 0; bool tmp_b = (bool )value; foreach (var elem in (JsonArray)inst.ObjectValue) {
					if (elem != null && elem.inst.Type == JsonType.Boolean &&(elem.inst.Union.U!=0) == tmp_b)     { return index; } ++index;
					}} break;
				}
				break;
			case JsonType.Object:
				switch (value) {
					case JsonData _:
					case null: {  int index = 0; foreach (var elem in ((JsonDict)inst.ObjectValue).Values) {
						if (elem == (JsonData)value)                                                               { return index; } ++index;
					}} break;
				case string _: {  int index = 0; foreach (var elem in ((JsonDict)inst.ObjectValue).Values) {
					if (elem != null && elem.inst.Type == JsonType.String && (string)elem.inst.ObjectValue == (string)value) { return index; } ++index;
				}} break;
				case int _: 
				case Enum _: { int index = 0; int tmp_i = (int  )value; foreach (var elem in ((JsonDict)inst.ObjectValue).Values) {
					if (elem != null && elem.inst.Type == JsonType.Int    && elem.inst.Union.I == tmp_i)           { return index; } ++index;
				}} break;
				case float _:  { int index = 0; float tmp_f = (float)value; foreach (var elem in ((JsonDict)inst.ObjectValue).Values) {
					if (elem != null && elem.inst.Type == JsonType.Float  && elem.inst.Union.F == tmp_f)           { return index; } ++index;
				}} break;
				case bool _:   {  int index = 0; bool tmp_b = (bool )value; foreach (var elem in ((JsonDict)inst.ObjectValue).Values) {
					if (elem != null && elem.inst.Type == JsonType.Boolean &&(elem.inst.Union.U!=0) == tmp_b)     { return index; } ++index;
				}} break;
				}
				break;
			}
			return -1;
		}
		#endregion
	}
}
