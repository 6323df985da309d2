/*
 * Keeps a JSON object as an ordered list of JSONProp name/value pairs, plus a dictionary that maps
 * each name to its list index, so lookups go through the dictionary while enumeration and
 * serialization follow list order. The string indexer setter, SetProperty_Specified and
 * ClearAllProperties are the only members that change existing entries, and each updates both
 * structures together to keep keys[values[i].property] == i. The many Get, Try and GetOrCreate
 * overloads all funnel into GetProperty(string, out JSONValue) and then into JSONValue's Get or
 * GetCast. They differ only in how they report failure: a bool with a zeroed out value, a null
 * nullable, an untouched ref, or a returned fallback. Writing a property that already exists, and
 * is not the last one, removes it and re-appends it, so the most recently written property
 * serializes last.
 */
using System;

using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using LitJson;
using HiveKind = JSONValue.Kind;

/// <summary>
/// Enumerates its JSONProp entries in stored order; Equals and GetHashCode compare by content and
/// ignore property order, so two hives built in different orders can be equal.
/// </summary>
public sealed class JSONHive : IEnumerable<JSONProp>, IEnumerable
{
    /// <summary>
    /// Maps each property name to its position in values; every entry must point at the list slot
    /// holding that same name, or lookups return the wrong value.
    /// </summary>
    private Dictionary<string, int> keys;
    /// <summary>
    /// Live key view of the dictionary; Dictionary does not promise any enumeration order, so
    /// enumerate the hive itself when list order matters.
    /// </summary>
    public Dictionary<string, int>.KeyCollection properties { get { return keys.Keys; } }
    /// <summary>
    /// Ordered storage of the properties; this order is the order used by JsonWrite and by
    /// enumeration.
    /// </summary>
    private List<JSONProp> values;
    public JSONHive()
    {
        this.keys = new Dictionary<string, int>();
        this.values = new List<JSONProp>();
    }
    /// <summary>
    /// Builds a hive from any sequence of properties, taking a direct copy path when the source is
    /// already a hive and a validating path otherwise.
    /// </summary>
    public JSONHive(IEnumerable<JSONProp> properties)
    {
        // Another hive already has unique names and a matching index map, so both collections can
        // be copied directly without re-validation.
        if (properties is JSONHive)
        {
            var other = (JSONHive)properties;
            this.keys = new Dictionary<string, int>(other.keys);
            this.values = new List<JSONProp>(other.values);
            // The shallow list copy still shares nested containers with the source, so each nested
            // hive or array entry is replaced here.
            for (int i = 0, l = values.Count; i < l; ++i)
            {
                switch (values[i].kind)
                {
                    case HiveKind.Hive:
                        {
                            var prop = values[i];
                            // Recursing through this constructor gives the copy its own nested
                            // hive instances, so writes into a nested hive of the copy do not
                            // reach the source.
                            values[i] = new JSONProp(prop.property, new JSONHive(prop._hive));
                        }
                        break;
                    case HiveKind.Array:
                        {
                            var prop = values[i];
                            // Nested arrays are passed through new JSONArray(...) in the same way
                            // that nested hives are rebuilt.
                            values[i] = new JSONProp(prop.property, new JSONArray(prop._array));
                        }
                        break;
                }
            }
        }
        else
        {
            // General path: the sequence may contain invalid entries or repeated names, so it is
            // filtered before the index map is built.
            this.values = new List<JSONProp>(properties);
            // stringHash is one static set shared by every hive, so the lock keeps concurrent
            // constructions from mixing their names.
            lock (temp.stringHashLock)
            {
                try
                {
                    // Walking backwards keeps the last occurrence of a repeated name, e.g. [a=1,
                    // b=2, a=3]: index 2 adds a, index 1 adds b, index 0 fails to add a and is
                    // removed, leaving [b=2, a=3].
                    for (int i = values.Count - 1; i >= 0; --i)
                    {
                        var prop = values[i];
                        // Entries whose valid flag is false are dropped, and HashSet.Add returns
                        // false for a name already seen later in the list, which marks an earlier
                        // duplicate.
                        if (!prop.valid
                            || !temp.stringHash.Add(prop.property)
                            )
                        {
                            values.RemoveAt(i);
                        }
                    }
                }
                finally
                {
                    // Clearing in finally leaves the shared set empty for the next caller, even if
                    // the loop throws partway through.
                    temp.stringHash.Clear();
                }
            }
            // Names are unique at this point, so the keys.Add below cannot throw a duplicate-key
            // exception; the capacity matches the final count.
            this.keys = new Dictionary<string, int>(values.Count);
            for (int i = 0, l = values.Count; i < l; ++i)
            {
                var prop = values[i];
                // Nested hives and arrays from the incoming sequence are rewrapped just as on the
                // copy path, so the new hive does not share them with the caller.
                if (prop.kind == HiveKind.Hive)
                {
                    prop = new JSONProp(prop.property, new JSONHive(prop._hive));
                    values[i] = prop;
                }
                else if (prop.kind == HiveKind.Array)
                {
                    prop = new JSONProp(prop.property, new JSONArray(prop._array));
                    values[i] = prop;
                }
                // The stored index is the entry's list position, which sets up the invariant the
                // rest of the class relies on.
                this.keys.Add(prop.property, i);
            }
        }
    }

    /// <summary>
    /// Name-based access: a read returns default(JSONValue) for a missing name, and a write either
    /// removes, replaces, moves or appends an entry.
    /// </summary>
    public JSONValue this[string property]
    {
        get
        {
            int index;
            if (keys.TryGetValue(property, out index))
            {
                return values[index].value;
            }
            else
            {
                return default(JSONValue);
            }
        }
        set
        {
            int index;
            // Assigning a value of kind Unspecified deletes the property; if the name is absent,
            // nothing happens.
            if (value.kind == HiveKind.Unspecified)
            {
                if (keys.TryGetValue(property, out index))
                {
                    // After RemoveAt every later entry shifts down one slot, so the loop below
                    // re-points their keys, e.g. removing a from [a,b,c] leaves b=0, c=1.
                    keys.Remove(property);
                    values.RemoveAt(index);

                    for (int l = values.Count; index < l; ++index)
                    {
                        keys[values[index].property] = index;
                    }
                }
                return;
            }
            if (keys.TryGetValue(property, out index))
            {
                var l = values.Count;
                // When the existing entry is already last, it is replaced in place and the order
                // is unchanged.
                if (index + 1 == l)
                {
                    values[index] = new JSONProp(property, value);
                }
                else
                {
                    // Otherwise the entry is moved to the end: for [a,b,c], setting a removes it,
                    // re-points b=0 and c=1, then appends a at 2.
                    values.RemoveAt(index);
                    --l;
                    // The loop ends with index equal to the shortened count, which is exactly the
                    // slot that the following Add fills, so keys[property] = index is correct.
                    while (index < l)
                    {
                        keys[values[index].property] = index;
                        ++index;
                    }
                    values.Add(new JSONProp(property, value));
                    keys[property] = index;
                }
                return;
            }
            // A new name always goes at the end, and its index is the last list position.
            values.Add(new JSONProp(property, value));
            keys.Add(property, values.Count - 1);
        }
    }



    /// <summary>
    /// Number of stored properties; names are unique, so this is also the number of distinct names.
    /// </summary>
    public int Count
    {
        get
        {
            return values.Count;
        }
    }
    /// <summary>
    /// Positional access that returns default(JSONProp) instead of throwing for a negative index or
    /// one at or past Count, because List throws ArgumentOutOfRangeException in both cases.
    /// </summary>
    public JSONProp this[int index]
    {
        get
        {
            try
            {
                return values[index];
            }
            catch (ArgumentOutOfRangeException)
            {
                return default(JSONProp);
            }
        }
    }




    /// <summary>
    /// Checks for the name only; it says nothing about the stored value's kind.
    /// </summary>
    public bool ContainsProperty(string property)
    {
        return keys.ContainsKey(property);
    }
    /// <summary>
    /// Same signature meaning as GetProperty(string, out JSONValue), which this simply forwards to.
    /// </summary>
    [Obsolete("same as GetProperty(string,out JSONValue) -- kept in to avoid confusion.")]
    public bool GetCastProperty(string property, out JSONValue value)
    {
        return this.GetProperty(property, out value);
    }

    /// <summary>
    /// Cast-based reads forward to JSONValue.GetCast; a missing name sets the out value to 0 and
    /// returns false without calling GetCast.
    /// </summary>
    public bool GetCastProperty(string property, out int integer)
    {
        JSONValue value;
        if (GetProperty(property, out value))
        {
            return value.GetCast(out integer);
        }

        integer = 0;
        return false;
    }

    public bool GetCastProperty(string property, out float number)
    {
        JSONValue value;
        if (GetProperty(property, out value))
        {
            return value.GetCast(out number);
        }

        number = 0f;
        return false;
    }

    /// <summary>
    /// Forwards with allowNull false; the overloads without allowNull for hives and arrays below
    /// follow the same rule.
    /// </summary>
    public bool GetCastProperty(string property, out string text)
    {
        return this.GetCastProperty(property, out text, false);
    }
    /// <summary>
    /// allowNull is handed to JSONValue.GetCast unchanged; a missing name yields null and false.
    /// </summary>
    public bool GetCastProperty(string property, out string text, bool allowNull)
    {
        JSONValue value;
        if (GetProperty(property, out value))
        {
            return value.GetCast(out text, allowNull);
        }

        text = null;
        return false;
    }

    public bool GetCastProperty(string property, out JSONHive hive)
    {
        return this.GetCastProperty(property, out hive, false);
    }
    public bool GetCastProperty(string property, out JSONHive hive, bool allowNull)
    {
        JSONValue value;
        if (GetProperty(property, out value))
        {
            return value.GetCast(out hive, allowNull);
        }

        hive = null;
        return false;
    }

    public bool GetCastProperty(string property, out JSONArray array)
    {
        return this.GetCastProperty(property, out array, false);
    }
    public bool GetCastProperty(string property, out JSONArray array, bool allowNull)
    {
        JSONValue value;
        if (GetProperty(property, out value))
        {
            return value.GetCast(out array, allowNull);
        }

        array = null;
        return false;
    }

    /// <summary>
    /// Boolean cast read; a missing name gives false together with a false result, so check the
    /// return value to tell a stored false apart.
    /// </summary>
    public bool GetCastProperty(string property, out bool boolean)
    {
        JSONValue value;
        if (GetProperty(property, out value))
        {
            return value.GetCast(out boolean);
        }

        boolean = false;
        return false;
    }

    /// <summary>
    /// Nullable form: null means the name is missing or the cast failed, and otherwise holds the
    /// cast value.
    /// </summary>
    public bool? TryCastPropertyBoolean(string property)
    {
        bool value;
        if (GetCastProperty(property, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    /// <summary>
    /// The ref form assigns only on success, so the caller's existing value survives a miss or a
    /// failed cast.
    /// </summary>
    public bool TryCastPropertyBoolean(string property, ref bool boolean)
    {
        bool value;
        if (GetCastProperty(property, out value))
        {
            boolean = value;
            return true;
        }
        return false;
    }
    /// <summary>
    /// The fallback is passed by ref to the form above and returned, e.g. a missing "x" with
    /// fallback true returns true.
    /// </summary>
    public bool TryCastPropertyBoolean(string property, bool fallback)
    {
        TryCastPropertyBoolean(property, ref fallback);
        return fallback;
    }
    /// <summary>
    /// TryCastProperty overloads are aliases that pick the typed TryCast method by parameter type.
    /// </summary>
    public bool TryCastProperty(string property, ref bool boolean)
    {
        return TryCastPropertyBoolean(property, ref boolean);
    }


    /// <summary>
    /// Integer, number, text, hive and array TryCast groups repeat the boolean group's three
    /// shapes: nullable or null result, ref assigned only on success, and returned fallback.
    /// </summary>
    public int? TryCastPropertyInteger(string property)
    {
        int value;
        if (GetCastProperty(property, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryCastPropertyInteger(string property, ref int integer)
    {
        int value;
        if (GetCastProperty(property, out value))
        {
            integer = value;
            return true;
        }
        return false;
    }
    public int TryCastPropertyInteger(string property, int fallback)
    {
        TryCastPropertyInteger(property, ref fallback);
        return fallback;
    }
    public bool TryCastProperty(string property, ref int integer)
    {
        return TryCastPropertyInteger(property, ref integer);
    }


    public float? TryCastPropertyNumber(string property)
    {
        float value;
        if (GetCastProperty(property, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryCastPropertyNumber(string property, ref float number)
    {
        float value;
        if (GetCastProperty(property, out value))
        {
            number = value;
            return true;
        }
        return false;
    }
    public float TryCastPropertyNumber(string property, float fallback)
    {
        TryCastPropertyNumber(property, ref fallback);
        return fallback;
    }
    public bool TryCastProperty(string property, ref float number)
    {
        return TryCastPropertyNumber(property, ref number);
    }



    /// <summary>
    /// A null return covers a missing name, a failed cast and, with allowNull true, a stored value
    /// that casts to null; use the ref form to tell these apart.
    /// </summary>
    public string TryCastPropertyText(string property, bool allowNull)
    {
        string value;
        if (GetCastProperty(property, out value, allowNull))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryCastPropertyText(string property, ref string text, bool allowNull)
    {
        string value;
        if (GetCastProperty(property, out value, allowNull))
        {
            text = value;
            return true;
        }
        return false;
    }
    public string TryCastPropertyText(string property, string fallback, bool allowNull)
    {
        TryCastPropertyText(property, ref fallback, allowNull);
        return fallback;
    }
    public bool TryCastProperty(string property, ref string text, bool allowNull)
    {
        return TryCastPropertyText(property, ref text, allowNull);
    }
    /// <summary>
    /// Uses GetCastProperty's allowNull-false default.
    /// </summary>
    public string TryCastPropertyText(string property)
    {
        string value;
        if (GetCastProperty(property, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryCastPropertyText(string property, ref string text)
    {
        string value;
        if (GetCastProperty(property, out value))
        {
            text = value;
            return true;
        }
        return false;
    }
    public string TryCastPropertyText(string property, string fallback)
    {
        TryCastPropertyText(property, ref fallback);
        return fallback;
    }
    public bool TryCastProperty(string property, ref string text)
    {
        return TryCastPropertyText(property, ref text);
    }


    /// <summary>
    /// The hive forms mirror the text forms, including the null return on failure.
    /// </summary>
    public JSONHive TryCastPropertyHive(string property, bool allowNull)
    {
        JSONHive value;
        if (GetCastProperty(property, out value, allowNull))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryCastPropertyHive(string property, ref JSONHive hive, bool allowNull)
    {
        JSONHive value;
        if (GetCastProperty(property, out value, allowNull))
        {
            hive = value;
            return true;
        }
        return false;
    }
    public JSONHive TryCastPropertyHive(string property, JSONHive fallback, bool allowNull)
    {
        TryCastPropertyHive(property, ref fallback, allowNull);
        return fallback;
    }
    public bool TryCastProperty(string property, ref JSONHive hive, bool allowNull)
    {
        return TryCastPropertyHive(property, ref hive, allowNull);
    }
    public JSONHive TryCastPropertyHive(string property)
    {
        JSONHive value;
        if (GetCastProperty(property, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryCastPropertyHive(string property, ref JSONHive hive)
    {
        JSONHive value;
        if (GetCastProperty(property, out value))
        {
            hive = value;
            return true;
        }
        return false;
    }
    public JSONHive TryCastPropertyHive(string property, JSONHive fallback)
    {
        TryCastPropertyHive(property, ref fallback);
        return fallback;
    }
    public bool TryCastProperty(string property, ref JSONHive hive)
    {
        return TryCastPropertyHive(property, ref hive);
    }



    /// <summary>
    /// The array forms mirror the hive forms; the ref parameter named hive holds a JSONArray.
    /// </summary>
    public JSONArray TryCastPropertyArray(string property, bool allowNull)
    {
        JSONArray value;
        if (GetCastProperty(property, out value, allowNull))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryCastPropertyArray(string property, ref JSONArray hive, bool allowNull)
    {
        JSONArray value;
        if (GetCastProperty(property, out value, allowNull))
        {
            hive = value;
            return true;
        }
        return false;
    }
    public JSONArray TryCastPropertyArray(string property, JSONArray fallback, bool allowNull)
    {
        TryCastPropertyArray(property, ref fallback, allowNull);
        return fallback;
    }
    public bool TryCastProperty(string property, ref JSONArray hive, bool allowNull)
    {
        return TryCastPropertyArray(property, ref hive, allowNull);
    }
    public JSONArray TryCastPropertyArray(string property)
    {
        JSONArray value;
        if (GetCastProperty(property, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryCastPropertyArray(string property, ref JSONArray hive)
    {
        JSONArray value;
        if (GetCastProperty(property, out value))
        {
            hive = value;
            return true;
        }
        return false;
    }
    public JSONArray TryCastPropertyArray(string property, JSONArray fallback)
    {
        TryCastPropertyArray(property, ref fallback);
        return fallback;
    }
    public bool TryCastProperty(string property, ref JSONArray hive)
    {
        return TryCastPropertyArray(property, ref hive);
    }



    /// <summary>
    /// Forwards to GetOrCreateProperty(string, ref JSONValue) unchanged.
    /// </summary>
    [Obsolete("same as GetOrCreateProperty(string, ref JSONValue) -- kept in to avoid confusion.")]
    public bool GetCastOrCreateProperty(string property, ref JSONValue value)
    {
        return this.GetOrCreateProperty(property, ref value);
    }

    /// <summary>
    /// Returns true and copies the current value out when the cast succeeds; otherwise writes the
    /// caller's value, replacing any existing entry of another kind and moving it to the end, and
    /// returns false with the ref unchanged.
    /// </summary>
    public bool GetCastOrCreateProperty(string property, ref bool boolean)
    {
        bool current;
        if (!GetCastProperty(property, out current))
        {
            SetProperty(property, boolean);
            return false;
        }
        else
        {
            boolean = current;
            return true;
        }
    }

    public bool GetCastOrCreateProperty(string property, ref int integer)
    {
        int current;
        if (!GetCastProperty(property, out current))
        {
            SetProperty(property, integer);
            return false;
        }
        else
        {
            integer = current;
            return true;
        }
    }

    public bool GetCastOrCreateProperty(string property, ref float number)
    {
        float current;
        if (!GetCastProperty(property, out current))
        {
            SetProperty(property, number);
            return false;
        }
        else
        {
            number = current;
            return true;
        }
    }

    /// <summary>
    /// If the ref text is null, SetProperty stores it through SetPropertyNull rather than
    /// converting it.
    /// </summary>
    public bool GetCastOrCreateProperty(string property, ref string text, bool allowNull)
    {
        string current;
        if (!GetCastProperty(property, out current, allowNull))
        {
            SetProperty(property, text);
            return false;
        }
        else
        {
            text = current;
            return true;
        }
    }
    /// <summary>
    /// Same as the form above with allowNull false, so a stored value that casts only to null
    /// counts as a failure and is overwritten.
    /// </summary>
    public bool GetCastOrCreateProperty(string property, ref string text)
    {
        string current;
        if (!GetCastProperty(property, out current))
        {
            SetProperty(property, text);
            return false;
        }
        else
        {
            text = current;
            return true;
        }
    }

    /// <summary>
    /// The hive and array create forms follow the string pattern, including null refs becoming
    /// SetPropertyNull.
    /// </summary>
    public bool GetCastOrCreateProperty(string property, ref JSONHive hive, bool allowNull)
    {
        JSONHive current;
        if (!GetCastProperty(property, out current, allowNull))
        {
            SetProperty(property, hive);
            return false;
        }
        else
        {
            hive = current;
            return true;
        }
    }
    public bool GetCastOrCreateProperty(string property, ref JSONHive hive)
    {
        JSONHive current;
        if (!GetCastProperty(property, out current))
        {
            SetProperty(property, hive);
            return false;
        }
        else
        {
            hive = current;
            return true;
        }
    }

    public bool GetCastOrCreateProperty(string property, ref JSONArray array, bool allowNull)
    {
        JSONArray current;
        if (!GetCastProperty(property, out current, allowNull))
        {
            SetProperty(property, array);
            return false;
        }
        else
        {
            array = current;
            return true;
        }
    }
    public bool GetCastOrCreateProperty(string property, ref JSONArray array)
    {
        JSONArray current;
        if (!GetCastProperty(property, out current))
        {
            SetProperty(property, array);
            return false;
        }
        else
        {
            array = current;
            return true;
        }
    }

    /// <summary>
    /// Base lookup that every typed getter, Try method and GetOrCreate method ends up calling; a
    /// miss yields default(JSONValue) and false.
    /// </summary>
    public bool GetProperty(string property, out JSONValue value)
    {
        int index;
        if (keys.TryGetValue(property, out index))
        {
            value = values[index].value;
            return true;
        }
        value = default(JSONValue);
        return false;
    }

    /// <summary>
    /// Unlike the GetCastProperty family, the GetProperty family forwards to JSONValue.Get; a
    /// missing name gives 0 and false.
    /// </summary>
    public bool GetProperty(string property, out int integer)
    {
        JSONValue value;
        if (GetProperty(property, out value))
        {
            return value.Get(out integer);
        }

        integer = 0;
        return false;
    }

    public bool GetProperty(string property, out float number)
    {
        JSONValue value;
        if (GetProperty(property, out value))
        {
            return value.Get(out number);
        }

        number = 0f;
        return false;
    }

    public bool GetProperty(string property, out string text)
    {
        return this.GetProperty(property, out text, false);
    }
    /// <summary>
    /// allowNull is forwarded to JSONValue.Get; a missing name gives null and false.
    /// </summary>
    public bool GetProperty(string property, out string text, bool allowNull)
    {
        JSONValue value;
        if (GetProperty(property, out value))
        {
            return value.Get(out text, allowNull);
        }

        text = null;
        return false;
    }

    public bool GetProperty(string property, out JSONHive hive)
    {
        return this.GetProperty(property, out hive, false);
    }
    public bool GetProperty(string property, out JSONHive hive, bool allowNull)
    {
        JSONValue value;
        if (GetProperty(property, out value))
        {
            return value.Get(out hive, allowNull);
        }

        hive = null;
        return false;
    }

    public bool GetProperty(string property, out JSONArray array)
    {
        return this.GetProperty(property, out array, false);
    }
    public bool GetProperty(string property, out JSONArray array, bool allowNull)
    {
        JSONValue value;
        if (GetProperty(property, out value))
        {
            return value.Get(out array, allowNull);
        }

        array = null;
        return false;
    }

    /// <summary>
    /// A missing name gives false with a false result.
    /// </summary>
    public bool GetProperty(string property, out bool boolean)
    {
        JSONValue value;
        if (GetProperty(property, out value))
        {
            return value.Get(out boolean);
        }

        boolean = false;
        return false;
    }

    /// <summary>
    /// The TryProperty families match the TryCastProperty families shape for shape but read through
    /// GetProperty and JSONValue.Get.
    /// </summary>
    public bool? TryPropertyBoolean(string property)
    {
        bool value;
        if (GetProperty(property, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryPropertyBoolean(string property, ref bool boolean)
    {
        bool value;
        if (GetProperty(property, out value))
        {
            boolean = value;
            return true;
        }
        return false;
    }
    public bool TryPropertyBoolean(string property, bool fallback)
    {
        TryPropertyBoolean(property, ref fallback);
        return fallback;
    }
    public bool TryProperty(string property, ref bool boolean)
    {
        return TryPropertyBoolean(property, ref boolean);
    }


    public int? TryPropertyInteger(string property)
    {
        int value;
        if (GetProperty(property, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryPropertyInteger(string property, ref int integer)
    {
        int value;
        if (GetProperty(property, out value))
        {
            integer = value;
            return true;
        }
        return false;
    }
    public int TryPropertyInteger(string property, int fallback)
    {
        TryPropertyInteger(property, ref fallback);
        return fallback;
    }
    public bool TryProperty(string property, ref int integer)
    {
        return TryPropertyInteger(property, ref integer);
    }


    public float? TryPropertyNumber(string property)
    {
        float value;
        if (GetProperty(property, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryPropertyNumber(string property, ref float number)
    {
        float value;
        if (GetProperty(property, out value))
        {
            number = value;
            return true;
        }
        return false;
    }
    public float TryPropertyNumber(string property, float fallback)
    {
        TryPropertyNumber(property, ref fallback);
        return fallback;
    }
    public bool TryProperty(string property, ref float number)
    {
        return TryPropertyNumber(property, ref number);
    }



    /// <summary>
    /// As with the cast version, null here can mean missing, failed, or an allowed null.
    /// </summary>
    public string TryPropertyText(string property, bool allowNull)
    {
        string value;
        if (GetProperty(property, out value, allowNull))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryPropertyText(string property, ref string text, bool allowNull)
    {
        string value;
        if (GetProperty(property, out value, allowNull))
        {
            text = value;
            return true;
        }
        return false;
    }
    public string TryPropertyText(string property, string fallback, bool allowNull)
    {
        TryPropertyText(property, ref fallback, allowNull);
        return fallback;
    }
    public bool TryProperty(string property, ref string text, bool allowNull)
    {
        return TryPropertyText(property, ref text, allowNull);
    }
    public string TryPropertyText(string property)
    {
        string value;
        if (GetProperty(property, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryPropertyText(string property, ref string text)
    {
        string value;
        if (GetProperty(property, out value))
        {
            text = value;
            return true;
        }
        return false;
    }
    public string TryPropertyText(string property, string fallback)
    {
        TryPropertyText(property, ref fallback);
        return fallback;
    }
    public bool TryProperty(string property, ref string text)
    {
        return TryPropertyText(property, ref text);
    }


    /// <summary>
    /// Hive forms over GetProperty, following the same three failure shapes.
    /// </summary>
    public JSONHive TryPropertyHive(string property, bool allowNull)
    {
        JSONHive value;
        if (GetProperty(property, out value, allowNull))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryPropertyHive(string property, ref JSONHive hive, bool allowNull)
    {
        JSONHive value;
        if (GetProperty(property, out value, allowNull))
        {
            hive = value;
            return true;
        }
        return false;
    }
    public JSONHive TryPropertyHive(string property, JSONHive fallback, bool allowNull)
    {
        TryPropertyHive(property, ref fallback, allowNull);
        return fallback;
    }
    public bool TryProperty(string property, ref JSONHive hive, bool allowNull)
    {
        return TryPropertyHive(property, ref hive, allowNull);
    }
    public JSONHive TryPropertyHive(string property)
    {
        JSONHive value;
        if (GetProperty(property, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryPropertyHive(string property, ref JSONHive hive)
    {
        JSONHive value;
        if (GetProperty(property, out value))
        {
            hive = value;
            return true;
        }
        return false;
    }
    public JSONHive TryPropertyHive(string property, JSONHive fallback)
    {
        TryPropertyHive(property, ref fallback);
        return fallback;
    }
    public bool TryProperty(string property, ref JSONHive hive)
    {
        return TryPropertyHive(property, ref hive);
    }



    /// <summary>
    /// Array forms over GetProperty; the ref parameter named hive holds a JSONArray.
    /// </summary>
    public JSONArray TryPropertyArray(string property, bool allowNull)
    {
        JSONArray value;
        if (GetProperty(property, out value, allowNull))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryPropertyArray(string property, ref JSONArray hive, bool allowNull)
    {
        JSONArray value;
        if (GetProperty(property, out value, allowNull))
        {
            hive = value;
            return true;
        }
        return false;
    }
    public JSONArray TryPropertyArray(string property, JSONArray fallback, bool allowNull)
    {
        TryPropertyArray(property, ref fallback, allowNull);
        return fallback;
    }
    public bool TryProperty(string property, ref JSONArray hive, bool allowNull)
    {
        return TryPropertyArray(property, ref hive, allowNull);
    }
    public JSONArray TryPropertyArray(string property)
    {
        JSONArray value;
        if (GetProperty(property, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }
    public bool TryPropertyArray(string property, ref JSONArray hive)
    {
        JSONArray value;
        if (GetProperty(property, out value))
        {
            hive = value;
            return true;
        }
        return false;
    }
    public JSONArray TryPropertyArray(string property, JSONArray fallback)
    {
        TryPropertyArray(property, ref fallback);
        return fallback;
    }
    public bool TryProperty(string property, ref JSONArray hive)
    {
        return TryPropertyArray(property, ref hive);
    }




    /// <summary>
    /// When the name is missing, the value is written only if value.specified is true; either way
    /// the result is false and the ref is left as passed.
    /// </summary>
    public bool GetOrCreateProperty(string property, ref JSONValue value)
    {
        JSONValue current;
        if (!GetProperty(property, out current))
        {
            if (value.specified)
            {
                SetProperty(property, value);
            }
            return false;
        }
        else
        {
            value = current;
            return true;
        }
    }

    /// <summary>
    /// Get-based create forms: a failed Get, whether the name is missing or the kind differs,
    /// overwrites the entry with the caller's value.
    /// </summary>
    public bool GetOrCreateProperty(string property, ref bool boolean)
    {
        bool current;
        if (!GetProperty(property, out current))
        {
            SetProperty(property, boolean);
            return false;
        }
        else
        {
            boolean = current;
            return true;
        }
    }

    public bool GetOrCreateProperty(string property, ref int integer)
    {
        int current;
        if (!GetProperty(property, out current))
        {
            SetProperty(property, integer);
            return false;
        }
        else
        {
            integer = current;
            return true;
        }
    }

    public bool GetOrCreateProperty(string property, ref float number)
    {
        float current;
        if (!GetProperty(property, out current))
        {
            SetProperty(property, number);
            return false;
        }
        else
        {
            number = current;
            return true;
        }
    }

    /// <summary>
    /// A null ref text becomes a stored null through SetProperty(string, string).
    /// </summary>
    public bool GetOrCreateProperty(string property, ref string text, bool allowNull)
    {
        string current;
        if (!GetProperty(property, out current, allowNull))
        {
            SetProperty(property, text);
            return false;
        }
        else
        {
            text = current;
            return true;
        }
    }
    public bool GetOrCreateProperty(string property, ref string text)
    {
        string current;
        if (!GetProperty(property, out current))
        {
            SetProperty(property, text);
            return false;
        }
        else
        {
            text = current;
            return true;
        }
    }

    /// <summary>
    /// Hive and array create forms store a null ref through SetPropertyNull.
    /// </summary>
    public bool GetOrCreateProperty(string property, ref JSONHive hive, bool allowNull)
    {
        JSONHive current;
        if (!GetProperty(property, out current, allowNull))
        {
            SetProperty(property, hive);
            return false;
        }
        else
        {
            hive = current;
            return true;
        }
    }
    public bool GetOrCreateProperty(string property, ref JSONHive hive)
    {
        JSONHive current;
        if (!GetProperty(property, out current))
        {
            SetProperty(property, hive);
            return false;
        }
        else
        {
            hive = current;
            return true;
        }
    }

    public bool GetOrCreateProperty(string property, ref JSONArray array, bool allowNull)
    {
        JSONArray current;
        if (!GetProperty(property, out current, allowNull))
        {
            SetProperty(property, array);
            return false;
        }
        else
        {
            array = current;
            return true;
        }
    }
    public bool GetOrCreateProperty(string property, ref JSONArray array)
    {
        JSONArray current;
        if (!GetProperty(property, out current))
        {
            SetProperty(property, array);
            return false;
        }
        else
        {
            array = current;
            return true;
        }
    }

    /// <summary>
    /// Reads the stored kind without fetching the value; a missing name reports Unspecified and
    /// false.
    /// </summary>
    public bool GetPropertyKind(string property, out JSONValue.Kind kind)
    {
        int index;
        if (keys.TryGetValue(property, out index))
        {
            kind = values[index].kind;
            return true;
        }
        kind = JSONValue.Kind.Unspecified;
        return false;
    }

    /// <summary>
    /// Returns Unspecified for a missing name, which callers cannot tell apart from a stored entry
    /// of that kind.
    /// </summary>
    public JSONValue.Kind GetPropertyKind(string property)
    {
        int index;
        if (keys.TryGetValue(property, out index))
        {
            return values[index].kind;
        }
        return JSONValue.Kind.Unspecified;
    }

    /// <summary>
    /// Same replace, move-to-end or append logic as the indexer setter but without the Unspecified
    /// removal branch, for typed setters whose converted value is stored as is.
    /// </summary>
    private void SetProperty_Specified(string property, JSONValue value)
    {
        int index;
        if (keys.TryGetValue(property, out index))
        {
            var l = values.Count;
            if (index + 1 == l)
            {
                values[index] = new JSONProp(property, value);
            }
            else
            {
                values.RemoveAt(index);
                --l;
                while (index < l)
                {
                    keys[values[index].property] = index;
                    ++index;
                }
                values.Add(new JSONProp(property, value));
                keys[property] = index;
            }
            return;
        }
        values.Add(new JSONProp(property, value));
        keys.Add(property, values.Count - 1);
    }

    /// <summary>
    /// Goes through the indexer, so a value of kind Unspecified removes the property instead of
    /// storing it.
    /// </summary>
    public void SetProperty(string property, JSONValue value)
    {
        this[property] = value;
    }

    public void SetProperty(string property, int integer)
    {
        // Uses JSONValue's explicit conversions to wrap the primitive before storing.
        SetProperty_Specified(property, (JSONValue)integer);
    }

    public void SetProperty(string property, float number)
    {
        SetProperty_Specified(property, (JSONValue)number);
    }

    public void SetProperty(string property, bool boolean)
    {
        SetProperty_Specified(property, (JSONValue)boolean);
    }

    public void SetProperty(string property, JSONHive hive)
    {
        // A null reference is stored through SetPropertyNull instead of being converted.
        if (ReferenceEquals(hive, null))
        {
            SetPropertyNull(property);
        }
        else
        {
            SetProperty_Specified(property, (JSONValue)hive);
        }
    }

    public void SetProperty(string property, JSONArray array)
    {
        if (ReferenceEquals(array, null))
        {
            SetPropertyNull(property);
        }
        else
        {
            SetProperty_Specified(property, (JSONValue)array);
        }
    }

    public void SetProperty(string property, string text)
    {
        if (ReferenceEquals(text, null))
        {
            SetPropertyNull(property);
        }
        else
        {
            SetProperty_Specified(property, (JSONValue)text);
        }
    }

    /// <summary>
    /// Assigns JSONValue.@null through the indexer, so it follows the same replace, move or append
    /// rules as any other write.
    /// </summary>
    public void SetPropertyNull(string property)
    {
        this[property] = JSONValue.@null;
    }
    /// <summary>
    /// Assigns default(JSONValue) through the indexer, whose removal branch applies when that
    /// value's kind is Unspecified.
    /// </summary>
    public void ClearProperty(string property)
    {
        this[property] = default(JSONValue);
    }

    /// <summary>
    /// Both collections are cleared together so the index map never points past the list.
    /// </summary>
    public void ClearAllProperties()
    {
        keys.Clear();
        values.Clear();
    }

    /// <summary>
    /// Serializes by driving a LitJson JsonWriter through JSONStream and returning the text it
    /// built.
    /// </summary>
    public string jsonString {
        get
        {
            var writer = new JsonWriter();
            JsonWrite(new JSONStream(writer));
            return writer.ToString();
        }
    }


    /// <summary>
    /// Returns List's struct enumerator so foreach over a JSONHive avoids boxing; changing the hive
    /// during that loop makes List's enumerator throw InvalidOperationException.
    /// </summary>
    public List<JSONProp>.Enumerator GetEnumerator()
    {
        return values.GetEnumerator();
    }
    IEnumerator<JSONProp> IEnumerable<JSONProp>.GetEnumerator()
    {
        return values.GetEnumerator();
    }
    IEnumerator IEnumerable.GetEnumerator()
    {
        return ((IEnumerable)values).GetEnumerator();
    }

    /// <summary>
    /// Writes an object with properties in list order, each name followed by its value; nested
    /// values are written by JSONStream.WriteValue.
    /// </summary>
    internal void JsonWrite(JSONStream stream)
    {
        stream.WriteObjectStart();
        foreach (var prop in values)
        {
            stream.WriteProperty(prop.property);
            stream.WriteValue(prop.value);
        }
        stream.WriteObjectEnd();
    }

    /// <summary>
    /// Order-insensitive comparison: each property is looked up in the other hive by name and
    /// compared with JSONValue.Equals; otherHive must not be null.
    /// </summary>
    public bool EqualContent(JSONHive otherHive)
    {
        // Equal counts plus unique names mean that if every name here is found there, both hives
        // have the same set of names.
        if (this.Count != otherHive.Count)
            return false;
        int x;
        foreach (var prop in values)
        {
            if (otherHive.keys.TryGetValue(prop.property, out x)
                && prop.value.Equals(otherHive.values[x].value))
            {
                continue;
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same instance is equal, and null is unequal, before the content comparison runs.
    /// </summary>
    public bool Equals(JSONHive otherHive)
    {
        if (ReferenceEquals(otherHive, this))
            return true;
        else if (ReferenceEquals(otherHive, null))
            return false;
        return this.EqualContent(otherHive);
    }

    /// <summary>
    /// Order-independent hash built from the count and the sorted per-property hashes.
    /// </summary>
    public override int GetHashCode()
    {
        // Seeds with the count, e.g. 2 properties give (2 << 3) - 1 = 15.
        int code = (this.Count << 3) - 1;
        // Sorting the property hashes makes the result independent of list order, in line with
        // EqualContent ignoring order.
        var hashedValues = new List<int>(values.ConvertAll(Late.HashConvertProp));
        hashedValues.Sort();
        // i is advanced twice per pass, so hashes alternate between plain and complemented XOR,
        // e.g. sorted [h0, h1, h2] gives code ^ h0 ^ ~h1 ^ h2.
        for (int i = 0, l = hashedValues.Count; i < l; ++i)
        {
            code ^= hashedValues[i];
            if (++i < l)
            {
                code ^= ~hashedValues[i];
            }
        }
        return code;
    }

    /// <summary>
    /// base.Equals is object reference equality, and the content comparison is the fallback for
    /// other JSONHive instances.
    /// </summary>
    public override bool Equals(object obj)
    {
        return base.Equals(obj)
            || (obj is JSONHive 
                && EqualContent((JSONHive)obj)
            );
    }

    /// <summary>
    /// Scratch state for the building constructor: one set reused by every construction, guarded by
    /// stringHashLock and emptied after each use.
    /// </summary>
    static class temp
    {
        public static HashSet<string> stringHash = new HashSet<string>();
        public static object stringHashLock = new object();
    }
    /// <summary>
    /// Holds the converter that GetHashCode passes to List.ConvertAll.
    /// </summary>
    static class Late
    {
        private static int ConvertJSONPropHash(JSONProp prop)
        {
            return prop.GetHashCode();
        }
        /// <summary>
        /// One delegate instance created once and reused by every GetHashCode call, rather than
        /// converting the method group at each call.
        /// </summary>
        public static readonly Converter<JSONProp, int> HashConvertProp = ConvertJSONPropHash;
    }
}
