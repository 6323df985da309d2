using System.Collections.Generic;

/// <summary>
/// Ordered list of values. Equality and hash follow the content in order, as JSONHive's follow its
/// properties.
/// </summary>
public sealed class JSONArray
{
    private List<JSONValue> values;

    public JSONArray()
    {
        this.values = new List<JSONValue>();
    }

    /// <summary>
    /// Copies the values; nested hives and arrays are copied too, so the new array shares no
    /// containers with its source.
    /// </summary>
    public JSONArray(JSONArray array)
    {
        this.values = new List<JSONValue>(array.values);
        for (int i = 0, l = this.values.Count; i < l; ++i)
        {
            var value = this.values[i];
            if (value.kind == JSONValue.Kind.Hive)
            {
                this.values[i] = (JSONValue)new JSONHive(value._hive);
            }
            else if (value.kind == JSONValue.Kind.Array)
            {
                this.values[i] = (JSONValue)new JSONArray(value._array);
            }
        }
    }

    public int Count { get { return values.Count; } }

    public JSONValue this[int index] { get { return values[index]; } }

    public void Add(JSONValue value)
    {
        values.Add(value);
    }

    internal void JsonWrite(JSONStream stream)
    {
        stream.WriteArrayStart();
        foreach (var value in values)
        {
            stream.WriteValue(value);
        }
        stream.WriteArrayEnd();
    }

    public bool Equals(JSONArray otherArray)
    {
        if (ReferenceEquals(otherArray, this))
            return true;
        if (ReferenceEquals(otherArray, null) || otherArray.Count != Count)
            return false;
        for (int i = 0, l = values.Count; i < l; ++i)
        {
            if (!values[i].Equals(otherArray.values[i]))
                return false;
        }
        return true;
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as JSONArray);
    }

    public override int GetHashCode()
    {
        int code = (this.Count << 3) - 1;
        foreach (var value in values)
        {
            code = code * 31 + value.GetHashCode();
        }
        return code;
    }
}
