using System;

using LitJson;

/// <summary>
/// Token stream over a LitJson reader or writer. JSONToken numbers are LitJson's JsonToken numbers,
/// so a token converts by cast.
/// </summary>
public sealed class JSONStream
{
    private readonly IJsonReader reader;
    private readonly IJsonWriter writer;
    private JsonTokenValuePair pair;
    /// <summary>
    /// Set when ReadNextProperty handed out a name and its value has not been read since.
    /// </summary>
    private bool valuePending;

    public JSONStream(IJsonReader reader)
    {
        this.reader = reader;
    }

    public JSONStream(IJsonWriter writer)
    {
        this.writer = writer;
    }

    /// <summary>
    /// The token last read; Unspecified before the first read and after the end of the input.
    /// </summary>
    public JSONToken token { get { return (JSONToken)pair.Token; } }

    /// <summary>
    /// The last token's name or value as text: a property name, text, or a number's digits; null
    /// for JSON null and for the structural tokens.
    /// </summary>
    public string text
    {
        get
        {
            switch (token)
            {
                case JSONToken.Property:
                case JSONToken.Text:
                case JSONToken.Integer:
                case JSONToken.Number:
                case JSONToken.Boolean:
                    return pair.Value.AsString;
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Reads the next token; false at the end of the input.
    /// </summary>
    public bool Read()
    {
        valuePending = false;
        if (reader.Read(out pair))
        {
            return true;
        }
        pair = default(JsonTokenValuePair);
        return false;
    }

    private void Expect(JSONToken expected)
    {
        if (!Read() || token != expected)
        {
            throw new FormatException("expected " + expected + " but read " + token);
        }
    }

    public void ReadObjectStart()
    {
        Expect(JSONToken.ObjectStart);
    }

    /// <summary>
    /// True after reading an object's start, false after reading a JSON null.
    /// </summary>
    public bool ReadObjectStartNullable()
    {
        if (Read() && token == JSONToken.Null)
        {
            return false;
        }
        if (token != JSONToken.ObjectStart)
        {
            throw new FormatException("expected ObjectStart or Null but read " + token);
        }
        return true;
    }

    public void ReadArrayStart()
    {
        Expect(JSONToken.ArrayStart);
    }

    /// <summary>
    /// Reads the next property name of the object being read. At the object's end it consumes the
    /// closing token and returns false. A value that the caller left unread is skipped whole first.
    /// </summary>
    public bool ReadNextProperty(out string property)
    {
        if (valuePending)
        {
            SkipValue();
        }
        if (!Read())
        {
            throw new FormatException("the input ended inside an object");
        }
        switch (token)
        {
            case JSONToken.Property:
                property = text;
                valuePending = true;
                return true;
            case JSONToken.ObjectEnd:
                property = null;
                return false;
            default:
                throw new FormatException("expected Property or ObjectEnd but read " + token);
        }
    }

    private void SkipValue()
    {
        int depth = 0;
        do
        {
            if (!Read())
            {
                return;
            }
            switch (token)
            {
                case JSONToken.ObjectStart:
                case JSONToken.ArrayStart:
                    ++depth;
                    break;
                case JSONToken.ObjectEnd:
                case JSONToken.ArrayEnd:
                    --depth;
                    break;
            }
        } while (depth > 0);
    }

    public float ReadNumber()
    {
        Read();
        if (token != JSONToken.Number && token != JSONToken.Integer)
        {
            throw new FormatException("expected a number but read " + token);
        }
        return pair.Value.AsFloat;
    }

    /// <summary>
    /// Reads text; a number or boolean gives its text and a JSON null gives null.
    /// </summary>
    public string ReadText()
    {
        Read();
        if (token != JSONToken.Null && text == null)
        {
            throw new FormatException("expected text but read " + token);
        }
        return text;
    }

    public void WriteObjectStart()
    {
        writer.WriteObjectStart();
    }

    public void WriteObjectEnd()
    {
        writer.WriteObjectEnd();
    }

    public void WriteArrayStart()
    {
        writer.WriteArrayStart();
    }

    public void WriteArrayEnd()
    {
        writer.WriteArrayEnd();
    }

    public void WriteProperty(string property)
    {
        writer.WritePropertyName(property);
    }

    public void WriteNumber(string property, float number)
    {
        writer.WritePropertyName(property);
        writer.Write(number);
    }

    public void WriteText(string text)
    {
        writer.Write(text);
    }

    public void WriteInteger(int integer)
    {
        writer.Write(integer);
    }

    public void WriteNull()
    {
        writer.WriteNull();
    }

    /// <summary>
    /// Writes one value of a hive or array, nested hives and arrays whole.
    /// </summary>
    internal void WriteValue(JSONValue value)
    {
        switch (value.kind)
        {
            case JSONValue.Kind.Integer:
                writer.Write(value._integer);
                break;
            case JSONValue.Kind.Number:
                writer.Write(value._number);
                break;
            case JSONValue.Kind.Boolean:
                writer.Write(value._boolean);
                break;
            case JSONValue.Kind.Text:
                writer.Write(value._text);
                break;
            case JSONValue.Kind.Hive:
                value._hive.JsonWrite(this);
                break;
            case JSONValue.Kind.Array:
                value._array.JsonWrite(this);
                break;
            default:
                writer.WriteNull();
                break;
        }
    }
}

