/*
 * Turns the IJsonWriter calls of a serializer into the packed bit stream described below. Every
 * value goes through WriteToken, which checks the containers stack to decide whether an element
 * flag comes first. All bits (codes, sizes, string bytes and numbers) pass through WriteBits,
 * which fills currentByte and hands it to the stream each time eight bits are full. Bits still in
 * currentByte reach the stream only when Flush or Dispose runs, so one of them must close every
 * document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;

namespace LitJson.Binary
{
    /// <summary>
    /// Writes the bit stream that JsonBinaryReader reads: bits least significant first with no
    /// byte alignment, a 3-bit code before every value, a 1 bit before each array element and
    /// object member and a 0 bit at the container's end. Flush and Dispose pad the last byte.
    /// </summary>
    public class JsonBinaryWriter : IJsonWriter, IDisposable
    {
        private Stream stream;
        /// <summary>
        /// True for each open array, false for each open object.
        /// </summary>
        private readonly Stack<bool> containers = new Stack<bool>();
        /// <summary>
        /// These two hold the bits gathered but not yet written and how many of them (0 to 7) are
        /// filled; both carry over from one write call to the next.
        /// </summary>
        private int currentByte = 0;
        private int currentBitPos = 0;

        public JsonBinaryWriter(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            this.stream = stream;
        }

        /// <summary>
        /// Example: value 5, count 3, at bit position 6. The first 1 sets bit 6, the 0 fills
        /// position 7 and the byte is written, and the last 1 goes into bit 0 of a fresh byte.
        /// </summary>
        private void WriteBits(int value, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (((value >> i) & 1) != 0)
                {
                    currentByte |= 1 << currentBitPos;
                }
                if (++currentBitPos == 8)
                {
                    stream.WriteByte((byte)currentByte);
                    currentByte = 0;
                    currentBitPos = 0;
                }
            }
        }

        /// <summary>
        /// Seven value bits a byte in its high bits, low-order groups first; the low bit tells
        /// that another byte follows.
        /// </summary>
        private void WriteSize(uint size)
        {
            // The do-while gives size 0 one byte. Example: 300 gives 44, shifted to 88, plus the
            // continue bit, so 89; then 2, shifted to 4, so the bytes are 89 and 4.
            do
            {
                int part = (int)(size & 127) << 1;
                size >>= 7;
                WriteBits(size != 0 ? part | 1 : part, 8);
            } while (size != 0);
        }

        /// <summary>
        /// Writes the element flag when inside an array, then the type code.
        /// </summary>
        private void WriteToken(BinaryToken token)
        {
            // Object members get their flag from WritePropertyName, and a top-level value gets
            // none.
            if (containers.Count > 0 && containers.Peek())
            {
                WriteBits(1, 1);
            }
            WriteBits((int)token, Binary.TokenBits);
        }

        public void Reset()
        {
            // Only the nesting is cleared; bits in currentByte stay and still go out on the next
            // Flush.
            containers.Clear();
        }

        /// <summary>
        /// Pads the last partial byte with zero bits and writes it out.
        /// </summary>
        public void Flush()
        {
            if (currentBitPos != 0)
            {
                stream.WriteByte((byte)currentByte);
                currentByte = 0;
                currentBitPos = 0;
            }
            stream.Flush();
        }

        public void Dispose()
        {
            if (stream != null)
            {
                // Flushing before dropping the stream keeps the final partial byte; a second
                // Dispose finds stream null and does nothing.
                Flush();
                stream = null;
            }
        }

        public void Write(UInt64 number)
        {
            // Values above int.MaxValue go out as a float and keep only float precision.
            if (number <= int.MaxValue)
            {
                Write((int)number);
            }
            else
            {
                Write((float)number);
            }
        }

        public void Write(Boolean value)
        {
            WriteToken(value ? BinaryToken.True : BinaryToken.False);
        }

        public void Write(Decimal value)
        {
            Write((float)value);
        }

        /// <summary>
        /// Doubles, like decimals, are narrowed to single precision, since floats are written in
        /// one 32-bit size.
        /// </summary>
        public void Write(Double value)
        {
            Write((float)value);
        }

        public void Write(Single value)
        {
            WriteToken(BinaryToken.Float);
            // The raw IEEE bits of the float, least significant first.
            WriteBits(BitConverter.SingleToInt32Bits(value), 32);
        }

        public void Write(Int32 value)
        {
            WriteToken(BinaryToken.Int);
            // All 32 bits of the two's-complement value, so negatives keep their sign.
            WriteBits(value, 32);
        }

        public void Write(String value)
        {
            if (value == null)
            {
                WriteNull();
                return;
            }
            WriteToken(BinaryToken.String);
            WriteString(value);
        }

        public void Write(String value, Int32 start, Int32 count)
        {
            Write(value.Substring(start, count));
        }

        private void WriteString(string value)
        {
            byte[] bytes = Binary.DefaultEncoding.GetBytes(value);
            // The size counts encoded bytes, not characters.
            WriteSize((uint)bytes.Length);
            foreach (byte b in bytes)
            {
                WriteBits(b, 8);
            }
        }

        public void WriteTokenValuePair(JsonTokenValuePair tokenValuePair)
        {
            // Tokens not listed here write nothing.
            switch (tokenValuePair.Token)
            {
                case JsonToken.ObjectStart: WriteObjectStart(); break;
                case JsonToken.PropertyName: WritePropertyName((string)tokenValuePair.Value.ObjectValue); break;
                case JsonToken.ObjectEnd: WriteObjectEnd(); break;
                case JsonToken.ArrayStart: WriteArrayStart(); break;
                case JsonToken.ArrayEnd: WriteArrayEnd(); break;
                case JsonToken.Int: Write(tokenValuePair.Value.Union.I); break;
                case JsonToken.Float: Write(tokenValuePair.Value.Union.F); break;
                case JsonToken.String: Write((string)tokenValuePair.Value.ObjectValue); break;
                case JsonToken.Boolean: Write(tokenValuePair.Value.Union.U != 0); break;
                case JsonToken.Null: WriteNull(); break;
            }
        }

        public void WriteNull()
        {
            WriteToken(BinaryToken.Null);
        }

        public void WriteArrayStart()
        {
            WriteToken(BinaryToken.Array);
            containers.Push(true);
        }

        public void WriteArrayEnd()
        {
            containers.Pop();
            // This 0 bit stands where the next element's 1 flag would be, ending the container.
            WriteBits(0, 1);
        }

        public void WriteObjectStart()
        {
            WriteToken(BinaryToken.Object);
            containers.Push(false);
        }

        public void WriteObjectEnd()
        {
            containers.Pop();
            WriteBits(0, 1);
        }

        public void WritePropertyName(String name)
        {
            // The 1 bit is the member flag. The name has no type code, and the value that follows
            // gets its code with no flag because the top of containers is false.
            WriteBits(1, 1);
            WriteString(name);
        }
    }
}
