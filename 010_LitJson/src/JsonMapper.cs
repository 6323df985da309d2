#region Header
/**
 * JsonMapper.cs
 *   JSON to .Net object and object to JSON conversions.
 **/
#endregion

using System;
using System.IO;

using LitJson.Binary;

namespace LitJson
{
	public class JsonMapper {
		/// <summary>
		/// Returns null for a null string without creating a reader; otherwise the reader built
		/// over the text is disposed once ToObject(JsonReader) returns.
		/// </summary>
		public static JsonData ToObject (string json)
		{
			if (json == null) return null;
			
			using (JsonReader jsonReader = new JsonReader (json)) {
				return JsonMapper.ToObject (jsonReader);
			}
		}
		
		/// <summary>
		/// The JsonReader wrapping the text is disposed on return, whether the conversion succeeds
		/// or throws.
		/// </summary>
		public static JsonData ToObject (TextReader text)
		{
			using (JsonReader jsonReader = new JsonReader (text)) {
				return JsonMapper.ToObject (jsonReader);
			}
		}
		
		/// <summary>
		/// Converts the value that begins at the reader's next token. A scalar becomes a JsonData
		/// built from the matching part of reader.Value: ObjectValue for strings, Union.F, Union.I,
		/// or Union.U for booleans, where any nonzero U means true. For ArrayStart and ObjectStart,
		/// the reader, now just past the opening token, is handed to JsonData.ReadArray or
		/// JsonData.ReadObject.
		/// </summary>
		public static JsonData ToObject (JsonReader reader)
		{
            // Advances exactly one token; the return value of Read is not checked, so the switch
            // sees whatever Token the reader holds afterwards.
            reader.Read();
			switch (reader.Token) {
				// A JSON null and an ArrayEnd token both yield null, so a caller cannot tell them
				// apart from the return value alone.
				case JsonToken.Null:
				case JsonToken.ArrayEnd:
				return null;
				case JsonToken.String:
				return new JsonData ((string)reader.Value.ObjectValue);
				case JsonToken.Float:
				return new JsonData (reader.Value.Union.F);
				case JsonToken.Int:
				return new JsonData (reader.Value.Union.I);
				case JsonToken.Boolean:
				return new JsonData (reader.Value.Union.U != 0);
				case JsonToken.ArrayStart:
				return JsonData.ReadArray(reader);
				case JsonToken.ObjectStart:
				return JsonData.ReadObject(reader);		
				// Any other token, such as PropertyName, ObjectEnd or None, cannot start a value,
				// so conversion ends with a JsonException that names the token.
				default:
				throw new JsonException ("Unhandled token " + reader.Token);
			}
		}
		
		/// <summary>
		/// Copies one complete JSON value from reader to writer, token by token. The first pair is
		/// either the reader's current pair or the next one read, and a None current token or a
		/// failed Read writes nothing. A scalar, or any other single token, is written once. For
		/// ObjectStart, every pair is written while a depth counter tracks only ObjectStart and
		/// ObjectEnd, and the method returns right after the ObjectEnd that brings the counter back
		/// to zero. Arrays work the same way with ArrayStart and ArrayEnd.
		/// </summary>
		private static void _CrossWrite_II(IJsonReader reader, IJsonWriter writer, bool dontAdvanceReader)
		{
			// A null writer ends here with ArgumentNullException, because the dispatchers' is
			// tests are false for null and route it to a copy that takes the interface.
			if (writer == null) {
				throw new ArgumentNullException("writer");
			}

            JsonTokenValuePair pair;
			// With dontAdvanceReader, copying starts from the token the caller has already read,
			// for example an ObjectStart just consumed, so that whole object is copied.
			if (dontAdvanceReader) {
                pair = reader.TokenValuePair;
                if(pair.Token == JsonToken.None) return;
            } else if (!reader.Read(out pair)) { 
				return;
			}

			switch (pair.Token) {
			case JsonToken.ObjectStart:
				// Only object nesting is counted; arrays inside the object are copied without
				// changing the count. Trace for {"a":{"b":1}}: ObjectStart 1, PropertyName,
				// ObjectStart 2, PropertyName, Int, ObjectEnd 1, ObjectEnd 0, then return before
				// any further Read, so later tokens stay unread.
				int nObjects = 0;
                do {
                    writer.WriteTokenValuePair(pair);
                    switch(pair.Token) {
                        case JsonToken.ObjectStart:
                            ++nObjects;
                            break;
                        case JsonToken.ObjectEnd:
                            if(--nObjects == 0) return;
                            break;
                    }
				} while (reader.Read(out pair));
				break;
			case JsonToken.ArrayStart:
				// Same scheme for arrays: [1,[2]] gives ArrayStart 1, Int, ArrayStart 2, Int,
				// ArrayEnd 1, ArrayEnd 0, then return.
				int nArrays = 0;
				do {
                    writer.WriteTokenValuePair(pair);
                    switch (pair.Token) {
						case JsonToken.ArrayStart:
                            ++nArrays;
							break;
						case JsonToken.ArrayEnd:
                            if(--nArrays == 0) return;
                            break;
                    }
                } while (reader.Read(out pair));
				break;
            // Any other first token, including a lone PropertyName or ObjectEnd, is copied as a
            // single pair.
            default:
                writer.WriteTokenValuePair(pair);
				break;
            }
        }
		
        /// <summary>
        /// Same token loop as _CrossWrite_II, but the writer is typed as JsonWriter, so
        /// WriteTokenValuePair is called through the class rather than the interface; the writer
        /// gets no null test here.
        /// </summary>
        private static void _CrossWrite_IT(IJsonReader reader, JsonWriter writer, bool dontAdvanceReader)
        {
            JsonTokenValuePair pair;
			if (dontAdvanceReader) {
                pair = reader.TokenValuePair;
                if(pair.Token == JsonToken.None) return;
            } else if (!reader.Read(out pair)) { 
				return;
			}

			switch (pair.Token) {
			case JsonToken.ObjectStart:
				int nObjects = 0;
                do {
                    writer.WriteTokenValuePair(pair);
                    switch(pair.Token) {
                        case JsonToken.ObjectStart:
                            ++nObjects;
                            break;
                        case JsonToken.ObjectEnd:
                            if(--nObjects == 0) return;
                            break;
                    }
				} while (reader.Read(out pair));
				break;
			case JsonToken.ArrayStart:
				int nArrays = 0;
				do {
                    writer.WriteTokenValuePair(pair);
                    switch (pair.Token) {
						case JsonToken.ArrayStart:
                            ++nArrays;
							break;
						case JsonToken.ArrayEnd:
                            if(--nArrays == 0) return;
                            break;
                    }
                } while (reader.Read(out pair));
				break;
            default:
                writer.WriteTokenValuePair(pair);
				break;
            }
        }
		
		/// <summary>
		/// Same token loop as _CrossWrite_II with the reader typed as JsonReader; the writer stays
		/// the interface and is therefore null-checked.
		/// </summary>
		private static void _CrossWrite_TI(JsonReader reader, IJsonWriter writer, bool dontAdvanceReader)
		{
			if (writer == null) {
				throw new ArgumentNullException("writer");
			}

            JsonTokenValuePair pair;
			if (dontAdvanceReader) {
                pair = reader.TokenValuePair;
                if(pair.Token == JsonToken.None) return;
            } else if (!reader.Read(out pair)) { 
				return;
			}

			switch (pair.Token) {
			case JsonToken.ObjectStart:
				int nObjects = 0;
                do {
                    writer.WriteTokenValuePair(pair);
                    switch(pair.Token) {
                        case JsonToken.ObjectStart:
                            ++nObjects;
                            break;
                        case JsonToken.ObjectEnd:
                            if(--nObjects == 0) return;
                            break;
                    }
				} while (reader.Read(out pair));
				break;
			case JsonToken.ArrayStart:
				int nArrays = 0;
				do {
                    writer.WriteTokenValuePair(pair);
                    switch (pair.Token) {
						case JsonToken.ArrayStart:
                            ++nArrays;
							break;
						case JsonToken.ArrayEnd:
                            if(--nArrays == 0) return;
                            break;
                    }
                } while (reader.Read(out pair));
				break;
            default:
                writer.WriteTokenValuePair(pair);
				break;
            }
        }
		
		/// <summary>
		/// Both ends concrete: JsonReader to JsonWriter. This is the path for the TextWriter and
		/// StringBuilder overloads when the reader is exactly a JsonReader.
		/// </summary>
		private static void _CrossWrite_TT(JsonReader reader, JsonWriter writer, bool dontAdvanceReader)
		{
            JsonTokenValuePair pair;
			if (dontAdvanceReader) {
                pair = reader.TokenValuePair;
                if(pair.Token == JsonToken.None) return;
            } else if (!reader.Read(out pair)) { 
				return;
			}

			switch (pair.Token) {
			case JsonToken.ObjectStart:
				int nObjects = 0;
                do {
                    writer.WriteTokenValuePair(pair);
                    switch(pair.Token) {
                        case JsonToken.ObjectStart:
                            ++nObjects;
                            break;
                        case JsonToken.ObjectEnd:
                            if(--nObjects == 0) return;
                            break;
                    }
				} while (reader.Read(out pair));
				break;
			case JsonToken.ArrayStart:
				int nArrays = 0;
				do {
                    writer.WriteTokenValuePair(pair);
                    switch (pair.Token) {
						case JsonToken.ArrayStart:
                            ++nArrays;
							break;
						case JsonToken.ArrayEnd:
                            if(--nArrays == 0) return;
                            break;
                    }
                } while (reader.Read(out pair));
				break;
            default:
                writer.WriteTokenValuePair(pair);
				break;
            }
        }
		
		/// <summary>
		/// Any reader into a JsonBinaryWriter, using the same token loop as _CrossWrite_II.
		/// </summary>
		private static void _CrossWrite_IB(IJsonReader reader, JsonBinaryWriter writer, bool dontAdvanceReader)
		{
            JsonTokenValuePair pair;
			if (dontAdvanceReader) {
                pair = reader.TokenValuePair;
                if(pair.Token == JsonToken.None) return;
            } else if (!reader.Read(out pair)) { 
				return;
			}

			switch (pair.Token) {
			case JsonToken.ObjectStart:
				int nObjects = 0;
                do {
                    writer.WriteTokenValuePair(pair);
                    switch(pair.Token) {
                        case JsonToken.ObjectStart:
                            ++nObjects;
                            break;
                        case JsonToken.ObjectEnd:
                            if(--nObjects == 0) return;
                            break;
                    }
				} while (reader.Read(out pair));
				break;
			case JsonToken.ArrayStart:
				int nArrays = 0;
				do {
                    writer.WriteTokenValuePair(pair);
                    switch (pair.Token) {
						case JsonToken.ArrayStart:
                            ++nArrays;
							break;
						case JsonToken.ArrayEnd:
                            if(--nArrays == 0) return;
                            break;
                    }
                } while (reader.Read(out pair));
				break;
            default:
                writer.WriteTokenValuePair(pair);
				break;
            }
        }
		
		/// <summary>
		/// JsonBinaryReader into an interface-typed writer, null-checked like _CrossWrite_II.
		/// </summary>
		private static void _CrossWrite_BI(JsonBinaryReader reader, IJsonWriter writer, bool dontAdvanceReader)
		{
			if (writer == null) {
				throw new ArgumentNullException("writer");
			}

            JsonTokenValuePair pair;
			if (dontAdvanceReader) {
                pair = reader.TokenValuePair;
                if(pair.Token == JsonToken.None) return;
            } else if (!reader.Read(out pair)) { 
				return;
			}

			switch (pair.Token) {
			case JsonToken.ObjectStart:
				int nObjects = 0;
                do {
                    writer.WriteTokenValuePair(pair);
                    switch(pair.Token) {
                        case JsonToken.ObjectStart:
                            ++nObjects;
                            break;
                        case JsonToken.ObjectEnd:
                            if(--nObjects == 0) return;
                            break;
                    }
				} while (reader.Read(out pair));
				break;
			case JsonToken.ArrayStart:
				int nArrays = 0;
				do {
                    writer.WriteTokenValuePair(pair);
                    switch (pair.Token) {
						case JsonToken.ArrayStart:
                            ++nArrays;
							break;
						case JsonToken.ArrayEnd:
                            if(--nArrays == 0) return;
                            break;
                    }
                } while (reader.Read(out pair));
				break;
            default:
                writer.WriteTokenValuePair(pair);
				break;
            }
        }
		
		/// <summary>
		/// JsonBinaryReader into JsonBinaryWriter, both concrete, with the same token loop.
		/// </summary>
		private static void _CrossWrite_BB(JsonBinaryReader reader, JsonBinaryWriter writer, bool dontAdvanceReader)
		{
            JsonTokenValuePair pair;
			if (dontAdvanceReader) {
                pair = reader.TokenValuePair;
                if(pair.Token == JsonToken.None) return;
            } else if (!reader.Read(out pair)) { 
				return;
			}

			switch (pair.Token) {
			case JsonToken.ObjectStart:
				int nObjects = 0;
                do {
                    writer.WriteTokenValuePair(pair);
                    switch(pair.Token) {
                        case JsonToken.ObjectStart:
                            ++nObjects;
                            break;
                        case JsonToken.ObjectEnd:
                            if(--nObjects == 0) return;
                            break;
                    }
				} while (reader.Read(out pair));
				break;
			case JsonToken.ArrayStart:
				int nArrays = 0;
				do {
                    writer.WriteTokenValuePair(pair);
                    switch (pair.Token) {
						case JsonToken.ArrayStart:
                            ++nArrays;
							break;
						case JsonToken.ArrayEnd:
                            if(--nArrays == 0) return;
                            break;
                    }
                } while (reader.Read(out pair));
				break;
            default:
                writer.WriteTokenValuePair(pair);
				break;
            }
        }
		
		/// <summary>
		/// JsonReader into JsonBinaryWriter, with the same token loop.
		/// </summary>
		private static void _CrossWrite_TB(JsonReader reader, JsonBinaryWriter writer, bool dontAdvanceReader)
		{
            JsonTokenValuePair pair;
			if (dontAdvanceReader) {
                pair = reader.TokenValuePair;
                if(pair.Token == JsonToken.None) return;
            } else if (!reader.Read(out pair)) { 
				return;
			}

			switch (pair.Token) {
			case JsonToken.ObjectStart:
				int nObjects = 0;
                do {
                    writer.WriteTokenValuePair(pair);
                    switch(pair.Token) {
                        case JsonToken.ObjectStart:
                            ++nObjects;
                            break;
                        case JsonToken.ObjectEnd:
                            if(--nObjects == 0) return;
                            break;
                    }
				} while (reader.Read(out pair));
				break;
			case JsonToken.ArrayStart:
				int nArrays = 0;
				do {
                    writer.WriteTokenValuePair(pair);
                    switch (pair.Token) {
						case JsonToken.ArrayStart:
                            ++nArrays;
							break;
						case JsonToken.ArrayEnd:
                            if(--nArrays == 0) return;
                            break;
                    }
                } while (reader.Read(out pair));
				break;
            default:
                writer.WriteTokenValuePair(pair);
				break;
            }
        }
		
		/// <summary>
		/// JsonBinaryReader into JsonWriter, with the same token loop.
		/// </summary>
		private static void _CrossWrite_BT(JsonBinaryReader reader, JsonWriter writer, bool dontAdvanceReader)
		{
            JsonTokenValuePair pair;
			if (dontAdvanceReader) {
                pair = reader.TokenValuePair;
                if(pair.Token == JsonToken.None) return;
            } else if (!reader.Read(out pair)) { 
				return;
			}

			switch (pair.Token) {
			case JsonToken.ObjectStart:
				int nObjects = 0;
                do {
                    writer.WriteTokenValuePair(pair);
                    switch(pair.Token) {
                        case JsonToken.ObjectStart:
                            ++nObjects;
                            break;
                        case JsonToken.ObjectEnd:
                            if(--nObjects == 0) return;
                            break;
                    }
				} while (reader.Read(out pair));
				break;
			case JsonToken.ArrayStart:
				int nArrays = 0;
				do {
                    writer.WriteTokenValuePair(pair);
                    switch (pair.Token) {
						case JsonToken.ArrayStart:
                            ++nArrays;
							break;
						case JsonToken.ArrayEnd:
                            if(--nArrays == 0) return;
                            break;
                    }
                } while (reader.Read(out pair));
				break;
            default:
                writer.WriteTokenValuePair(pair);
				break;
            }
        }

		/// <summary>
		/// Used when the reader is of no exact known type; picks the copy by the writer's exact
		/// runtime type. The is test and the GetType comparison together send a subclass of
		/// JsonWriter or JsonBinaryWriter to _CrossWrite_II, so only those exact classes get the
		/// typed copies.
		/// </summary>
		private static void CrossWrite_I(IJsonReader reader, IJsonWriter writer, bool dontAdvanceReader)
		{
			// The public CrossWrite routes a null reader here, because both of its is tests are
			// false for null, so this is where that case throws.
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}

			if (writer is JsonWriter) {
				if (writer.GetType() == typeof(JsonWriter)) {
					_CrossWrite_IT(reader, (JsonWriter)writer, dontAdvanceReader);
					return;
				}
			} else if (writer is JsonBinaryWriter) {
				if (writer.GetType() == typeof(JsonBinaryWriter)) {
					_CrossWrite_IB(reader, (JsonBinaryWriter)writer, dontAdvanceReader);
					return;
				}
			}
			_CrossWrite_II(reader, writer, dontAdvanceReader);
		}

		/// <summary>
		/// The reader is already known to be exactly a JsonReader; the writer is chosen the same
		/// way, falling back to _CrossWrite_TI, which also catches a null writer.
		/// </summary>
		private static void CrossWrite_T(JsonReader reader, IJsonWriter writer, bool dontAdvanceReader)
		{
			if (writer is JsonWriter) {
				if (writer.GetType() == typeof(JsonWriter)) {
					_CrossWrite_TT(reader, (JsonWriter)writer, dontAdvanceReader);
					return;
				}
			} else if (writer is JsonBinaryWriter) {
				if (writer.GetType() == typeof(JsonBinaryWriter)) {
					_CrossWrite_TB(reader, (JsonBinaryWriter)writer, dontAdvanceReader);
					return;
				}
			}
			_CrossWrite_TI(reader, writer, dontAdvanceReader);
		}

		/// <summary>
		/// Same choice for a reader that is exactly a JsonBinaryReader, falling back to
		/// _CrossWrite_BI, which catches a null writer.
		/// </summary>
		private static void CrossWrite_B(JsonBinaryReader reader, IJsonWriter writer, bool dontAdvanceReader)
		{
			if (writer is JsonWriter) {
				if (writer.GetType() == typeof(JsonWriter)) {
					_CrossWrite_BT(reader, (JsonWriter)writer, dontAdvanceReader);
					return;
				}
			} else if (writer is JsonBinaryWriter) {
				if (writer.GetType() == typeof(JsonBinaryWriter)) {
					_CrossWrite_BB(reader, (JsonBinaryWriter)writer, dontAdvanceReader);
					return;
				}
			}
			_CrossWrite_BI(reader, writer, dontAdvanceReader);
		}

		/// <summary>
		/// The writer is already known to be a JsonWriter; picks the copy by the reader's exact
		/// type, with _CrossWrite_IT for any other reader, including subclasses.
		/// </summary>
		private static void CrossWrite__T(IJsonReader reader, JsonWriter writer, bool dontAdvanceReader)
		{
			if (reader is JsonReader) {
				if (reader.GetType() == typeof(JsonReader)) {
					_CrossWrite_TT((JsonReader)reader, writer, dontAdvanceReader);
					return;
				}
			} else if (reader is JsonBinaryReader) {
				if (reader.GetType() == typeof(JsonBinaryReader)) {
					_CrossWrite_BT((JsonBinaryReader)reader, writer, dontAdvanceReader);
					return;
				}
			}
			_CrossWrite_IT(reader, writer, dontAdvanceReader);
		}

		/// <summary>
		/// The writer is already a JsonBinaryWriter; picks the copy by the reader's exact type,
		/// with _CrossWrite_IB for any other reader.
		/// </summary>
		private static void CrossWrite__B(IJsonReader reader, JsonBinaryWriter writer, bool dontAdvanceReader)
		{
			if (reader is JsonReader) {
				if (reader.GetType() == typeof(JsonReader)) {
					_CrossWrite_TB((JsonReader)reader, writer, dontAdvanceReader);
					return;
				}
			} else if (reader is JsonBinaryReader) {
				if (reader.GetType() == typeof(JsonBinaryReader)) {
					_CrossWrite_BB((JsonBinaryReader)reader, writer, dontAdvanceReader);
					return;
				}
			}
			_CrossWrite_IB(reader, writer, dontAdvanceReader);
		}

		/// <summary>
		/// Reads the next token and copies the value it starts.
		/// </summary>
		[CLSCompliant(false)]
		public static void CrossWrite(IJsonReader reader, IJsonWriter writer)
		{
			CrossWrite(reader, writer, false);
		}

		[CLSCompliant(false)]
		public static void CrossWrite(IJsonReader reader, IJsonWriter writer, bool dontAdvanceReader)
		{
			// Two-stage dispatch: first on the reader's exact type, then inside CrossWrite_T,
			// CrossWrite_B or CrossWrite_I on the writer's. So a JsonReader paired with a
			// JsonWriter ends in _CrossWrite_TT, while an instance of a JsonReader subclass fails
			// the GetType test and goes to CrossWrite_I.
			if (reader is JsonReader) {
				if (reader.GetType() == typeof(JsonReader)) {
					CrossWrite_T((JsonReader)reader, writer, dontAdvanceReader);
					return;
				}
			} else if (reader is JsonBinaryReader) {
				if (reader.GetType() == typeof(JsonBinaryReader)) {
					CrossWrite_B((JsonBinaryReader)reader, writer, dontAdvanceReader);
					return;
				}
			}
			CrossWrite_I(reader, writer, dontAdvanceReader);
		}

		/// <summary>
		/// Copies the first value of jsonText into writer. The temporary JsonReader is disposed
		/// afterwards; writer is not disposed here.
		/// </summary>
		[CLSCompliant(false)]
		public static void CrossWrite(String jsonText, IJsonWriter writer)
		{
			using (JsonReader jReader = new JsonReader(jsonText)) {
				CrossWrite_T(jReader, writer, false);
			}
		}

		/// <summary>
		/// Same as the string overload: the JsonReader over the TextReader is disposed after the
		/// copy, and writer is not disposed here.
		/// </summary>
		[CLSCompliant(false)]
		public static void CrossWrite(TextReader jsonText, IJsonWriter writer)
		{
			using (JsonReader jReader = new JsonReader(jsonText)) {
				CrossWrite_T(jReader, writer, false);
			}
		}

		/// <summary>
		/// Reads the next token and copies the value it starts into textOutput.
		/// </summary>
		[CLSCompliant(false)]
		public static void CrossWrite(IJsonReader reader, TextWriter textOutput)
		{
			CrossWrite(reader, textOutput, false);
		}

		[CLSCompliant(false)]
		public static void CrossWrite(IJsonReader reader, TextWriter textOutput, bool dontAdvanceReader)
		{
			// The JsonWriter over textOutput exists only for this call and is disposed when the
			// using block ends, even if the copy throws.
			using (JsonWriter jWriter = new JsonWriter(textOutput)) {
				CrossWrite__T(reader, jWriter, dontAdvanceReader);
			}
		}

		[CLSCompliant(false)]
		public static void CrossWrite(IJsonReader reader, System.Text.StringBuilder textOutput)
		{
			CrossWrite(reader, textOutput, false);
		}

		/// <summary>
		/// Same as the TextWriter overload, with the text written through a JsonWriter built over
		/// the StringBuilder and disposed at the end of the call.
		/// </summary>
		[CLSCompliant(false)]
		public static void CrossWrite(IJsonReader reader, System.Text.StringBuilder textOutput, bool dontAdvanceReader)
		{
			using (JsonWriter jWriter = new JsonWriter(textOutput)) {
				CrossWrite__T(reader, jWriter, dontAdvanceReader);
			}
		}

	}
}
