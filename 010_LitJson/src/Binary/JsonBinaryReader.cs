/*
 * Decodes a bit-packed binary form of JSON from a stream and hands it out one JsonToken at a time;
 * scalars and property names also fill a JsonValue. Bits are taken lowest first through ReadBits,
 * which tracks the position inside the current byte, so token codes, the one-bit "another item
 * follows" flags of arrays and objects, and payloads can start anywhere within a byte. Read drives
 * a stack of states (blank, array, object, property) kept in FastStack. Spare FastStack nodes live
 * in a static pool shared by every reader unless thread safety is switched on. Strings carry a
 * 7-bits-per-byte length before their bytes, while ints and floats take 32 bits each. After a root
 * value ends, Read returns false once with EndOfJson set, and the next call starts on a following
 * document in the same stream.
 */
using System;
using System.IO;
using System.Text;
using LitJson;

namespace LitJson.Binary
{
    #region JsonBinaryReader
    /// <summary>
    /// Reader state lives in three places: the bit cursor (currentByte, currentBitPos), the
    /// automaton stack, and three flags. The flags record whether the current document's root token
    /// was taken, whether its root value is complete, and whether the input is exhausted or closed.
    /// No member takes a lock, and every read moves the shared bit cursor.
    /// </summary>
    public class JsonBinaryReader : IJsonReader, IDisposable
    {
        #region Internal classes
        /// <summary>
        /// Private signal for running out of data. Inside this class the name hides
        /// System.IO.EndOfStreamException, so the catch in Read turns only these throws into end of
        /// input; every other exception still propagates out of Read.
        /// </summary>
        private class EndOfStreamException : Exception
        {
        }
        
        /// <summary>
        /// Linked stack of one-byte automaton states. It is a struct held in the automaton_stack
        /// field and mutated in place. A copy would share the node chain while keeping its own
        /// length, so it is only used through that field. Popped nodes go into a static pool shared
        /// by all instances, so later pushes reuse them instead of allocating.
        /// </summary>
        private struct FastStack
        {
            #region Private classes
            /// <summary>
            /// Stack node. bottom links to the node beneath, or to the next free node while the
            /// node sits in the pool.
            /// </summary>
            private class Top
            {
                public Top bottom;
                public byte state;
            }
            #endregion
            
            #region Private constants
            /// <summary>
            /// Cap on pooled nodes. A node released while the pool already holds this many is left
            /// for the garbage collector.
            /// </summary>
            private const int maxrecycle = 1024;
            #endregion
            
            #region Private static fields
            /// <summary>
            /// Head of the free-node pool. It is static and therefore shared by every reader. It is
            /// touched without locks, which is why it is emptied and no longer refilled while
            /// thread safety is on.
            /// </summary>
            private static Top recycle;
            /// <summary>
            /// Number of nodes in the pool. Push takes from the pool only while this is above zero.
            /// </summary>
            private static int numrecycle;
            #endregion
            
            #region Public fields
            /// <summary>
            /// Number of states currently on the stack.
            /// </summary>
            public int length;
            #endregion
            
            #region Private fields
            private Top top;
            #endregion

            #region Static methods
            /// <summary>
            /// Drops the whole pool; called when thread safety is switched on. Pop and Dispose stop
            /// returning nodes in that mode, so the count stays at zero and Push always allocates
            /// afterwards.
            /// </summary>
            public static void Dump()
            {
                numrecycle = 0;
                recycle = null;
            }
            #endregion

            #region Public methods
            /// <summary>
            /// Takes a node from the pool when one is available, otherwise allocates one, then
            /// links it above the current top and stores the state.
            /// </summary>
            public void Push(byte inState)
            {
                Top newtop;
                if (numrecycle > 0)
                {
                    newtop = recycle;
                    // The pool head moves to the next free node. The reused node's old link is
                    // overwritten just below.
                    recycle = newtop.bottom;
                    numrecycle--;
                }
                else
                {
                    newtop = new Top();
                }
                newtop.bottom = top;
                newtop.state = inState;
                length++;
                top = newtop;
            }

            public byte Peek()
            {
                // An empty stack throws rather than returning a default state.
                if (length == 0) throw new IndexOutOfRangeException();
                return top.state;
            }

            /// <summary>
            /// Unlinks the top node and returns its state. Outside thread-safe mode the node is
            /// then offered to the pool.
            /// </summary>
            public byte Pop()
            {
                // length is decremented before the check, so popping an empty stack throws.
                if (--length < 0) throw new IndexOutOfRangeException();
                byte result = top.state;
                Top bottom = top.bottom;
                if (!threadsafe)
                {
                    // Incrementing first and clamping back keeps numrecycle at maxrecycle when the
                    // pool is full, and in that case the node is not pooled.
                    if (++numrecycle > maxrecycle)
                    {
                        numrecycle = maxrecycle;
                    }
                    else
                    {
                        top.bottom = recycle;
                        recycle = top;
                    }
                }
                top = bottom;
                return result;
            }
            
            /// <summary>
            /// Empties the stack. Outside thread-safe mode each node moves to the pool from the top
            /// down. Once the pool fills, the rest of the chain is abandoned in one step by
            /// clearing top and length. In thread-safe mode the chain is dropped whole.
            /// </summary>
            public void Dispose()
            {
                if (!threadsafe)
                {
                    while (length > 0)
                    {
                        length--;
                        // The link below is saved first, because moving the node into the pool
                        // overwrites its bottom field.
                        Top bottom = top.bottom;
                        if (++numrecycle > maxrecycle)
                        {
                            numrecycle = maxrecycle;
                            top = null;
                            length = 0;
                            return;
                        }
                        top.bottom = recycle;
                        recycle = top;
                        top = bottom;
                    }
                }
                else
                {
                    top = null;
                    length = 0;
                }
            }
            
            /// <summary>
            /// Cuts the stack down to one node for the next document. With a non-empty stack, the
            /// current top node is kept with the state it already holds, and everything beneath it
            /// is released through Dispose; newBottom is only pushed when the stack is empty. Read
            /// calls this after CheckEnd found InBlank on top, so the node kept there is InBlank.
            /// </summary>
            public void Reset(byte newBottom)
            {
                if (length > 0)
                {
                    Top tmp = top;
                    length--;
                    top = top.bottom;
                    // Clearing the link stops the kept node from pointing at nodes that Dispose is
                    // about to move into the pool.
                    tmp.bottom = null;
                    if (length > 0)
                    {
                        // At this point top and length describe only the nodes below the kept one,
                        // so Dispose releases exactly those.
                        Dispose();
                    }
                    top = tmp;
                    length = 1;
                }
                else
                {
                    Push(newBottom);
                }
            }
            #endregion
        }
        #endregion
        
        #region Private constants
        /// <summary>
        /// Automaton states held in FastStack. InBlank sits at the bottom and means no container is
        /// open, so seeing it on top after the first token means the root value is complete.
        /// InArray and InObject mark open containers. InProperty means a property name was read and
        /// its value comes next.
        /// </summary>
        private const byte InBlank = 0;
        private const byte InArray = 1;
        private const byte InObject = 2;
        private const byte InProperty = 3;
        #endregion
        
        #region Private static fields
        /// <summary>
        /// Mirrors the library-wide thread-safety switch through OnThreadSafetyChange. While true,
        /// the static node pool is neither filled nor drawn from.
        /// </summary>
        private static bool threadsafe;
        #endregion

        #region Private fields
        /// <summary>
        /// Kept as a field so the mutable struct's methods change it in place. The constructor
        /// seeds it with InBlank.
        /// </summary>
        private FastStack automaton_stack;
        /// <summary>
        /// Set when the current document's root value has been fully read. The next Read clears it
        /// and starts a new document.
        /// </summary>
        private bool end_of_json;
        /// <summary>
        /// Set when the stream ran out or Close was called. From then on Read and ReadToken return
        /// false at once.
        /// </summary>
        private bool end_of_input;
        /// <summary>
        /// False until the current document's root token has been read. While false, Read skips the
        /// end check and the state dispatch.
        /// </summary>
        private bool read_started;
        private Stream stream;
        /// <summary>
        /// True only for streams this reader built from a byte array. Only then do Dispose and
        /// Close release the stream.
        /// </summary>
        private bool stream_is_owned;
        private JsonToken token;
        /// <summary>
        /// Raw code of the last token. It is kept because True and False both map to
        /// JsonToken.Boolean, and ValueRead needs to tell them apart.
        /// </summary>
        private BinaryToken bintoken;
        /// <summary>
        /// Encoding used for property names and string values.
        /// </summary>
        private Encoding encoding;
        /// <summary>
        /// Byte currently being consumed bit by bit. It only matters while currentBitPos is not
        /// zero.
        /// </summary>
        private int currentByte = 0;
        /// <summary>
        /// Number of bits already consumed from currentByte, from 0 to 7. Zero means the cursor is
        /// on a byte boundary, and the next bit comes from a freshly read byte.
        /// </summary>
        private int currentBitPos = 0;
        #endregion

        #region Public fields
        /// <summary>
        /// Value of the last token. Read replaces it with an empty JsonValue before each step, so
        /// it carries data only after String, Int, Float, Boolean and PropertyName tokens.
        /// </summary>
        public JsonValue Value;
        #endregion
    
        #region Public properties
        public bool EndOfInput {
            get { return end_of_input; }
        }

        /// <summary>
        /// True for exactly one false result of Read after each root value ends; the following Read
        /// clears it.
        /// </summary>
        public bool EndOfJson {
            get { return end_of_json; }
        }

        public JsonToken Token {
            get { return token; }
        }
        #endregion
        
        #region Constructors
        /// <summary>
        /// Wraps the array in a read-only MemoryStream that this reader owns and disposes.
        /// </summary>
        public JsonBinaryReader(byte[] data) :
            this(new MemoryStream(data, false), true, null)
        {
        }
        
        public JsonBinaryReader(byte[] data, Encoding stringEncoding) :
            this(new MemoryStream(data, false), true, stringEncoding)
        {
        }
        
        /// <summary>
        /// The caller keeps ownership of the stream, so Dispose leaves it open.
        /// </summary>
        public JsonBinaryReader(Stream stream, Encoding stringEncoding) :
            this(stream, false, stringEncoding)
        {
        }
        
        public JsonBinaryReader(Stream stream) :
            this(stream, false, null)
        {
        }
        
        /// <summary>
        /// Shared constructor. A null encoding falls back to Binary.DefaultEncoding. InBlank is
        /// pushed so that Peek has a state to return and CheckEnd can work from the first Read on.
        /// </summary>
        protected JsonBinaryReader(Stream stream, bool owned, Encoding stringEncoding)
        {
            read_started = false;
            end_of_input = false;
            end_of_json = false;
            
            this.stream = stream;
            this.stream_is_owned = owned;
            this.encoding = stringEncoding ?? Binary.DefaultEncoding;
            
            this.token = JsonToken.None;

            automaton_stack.Push(InBlank);
        }

        /// <summary>
        /// Subscribes once per type rather than per instance, because threadsafe and the node pool
        /// are static.
        /// </summary>
        static JsonBinaryReader()
        {
            JsonThreadSafety.onThreadSafeChanged += OnThreadSafetyChange;
        }
        #endregion
        
        #region Private methods
        /// <summary>
        /// Reads the next whole byte straight from the stream without touching the bit cursor.
        /// Callers in ReadBits either call it at a byte boundary or store the result in currentByte
        /// themselves.
        /// </summary>
        private int GET_BYTES_1()
        {
            int result = stream.ReadByte();
            if (result < 0)
            {
                throw new EndOfStreamException();
            }
            return result;
        }
        /// <summary>
        /// Scratch buffer for the two-, three- and four-byte reads, overwritten on each call.
        /// </summary>
        private byte[] getBuf = new byte[8];
        /// <summary>
        /// Reads until count bytes are in, so a stream that returns partial reads is waited for;
        /// only the end of the stream throws.
        /// </summary>
        private void FillBytes(byte[] bytes, int count)
        {
            int readed = 0;
            while (readed < count)
            {
                int n = stream.Read(bytes, readed, count - readed);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                readed += n;
            }
        }
        /// <summary>
        /// Assembles two bytes as a little-endian value: the first byte read is the low one,
        /// matching the low-bits-first order of the cursor.
        /// </summary>
        private int GET_BYTES_2()
        {
            FillBytes(getBuf, 2);
            return (getBuf[1] << 8) | getBuf[0];
        }
        private int GET_BYTES_3()
        {
            FillBytes(getBuf, 3);
            return (getBuf[2] << 16) | (getBuf[1] << 8) | getBuf[0];
        }
        /// <summary>
        /// Little-endian like the shorter reads. A set top bit in the fourth byte lands in the
        /// int's sign bit.
        /// </summary>
        private int GET_BYTES_4()
        {
            FillBytes(getBuf, 4);
            return (getBuf[3] << 24) | (getBuf[2] << 16) | (getBuf[1] << 8) | getBuf[0];
        }
        /// <summary>
        /// Single-bit read, equivalent to ReadBits(1). Bits leave a byte lowest first, so bit 0 of
        /// a fresh byte comes out first, and the position wraps to 0 after bit 7.
        /// </summary>
        private bool ReadBit()
        {
            if (currentBitPos == 0)
            {
                currentByte = GET_BYTES_1();
                currentBitPos = 1;
                return (currentByte & 1) == 1;
            }
            else
            {
                bool res = ((currentByte & (1 << currentBitPos)) != 0);
                if (++currentBitPos == 8)
                {
                    currentBitPos = 0;
                }
                return res;
            }
        }
        /// <summary>
        /// Reads eight bits from the cursor; they need not line up with a stream byte.
        /// </summary>
        private uint ReadByte()
        {
            return (uint)ReadBits(8);
        }
        /// <summary>
        /// Returns the next count bits (0 to 32) as an int, lowest bit first, with each later bit
        /// placed above the earlier ones. Counts up to 8 are handled inline for every start
        /// position. Larger counts are built from three pieces: a ReadBits call that finishes the
        /// partial byte, whole bytes via GET_BYTES_n at the boundary, and a ReadBits call for the
        /// leftover high bits. These expressions rely on C# evaluating the operands of | from left
        /// to right, so the pieces must stay in that order.
        /// </summary>
        private int ReadBits(int count)
        {
            switch(count)
            {
                case 0:
                    return 0;
                // currentBitPos says how many low bits of currentByte are used up, so the wanted
                // bit is currentByte shifted right by the position.
                case 1:
                    switch (currentBitPos)
                    {
                        // At a boundary a fresh byte is loaded first and becomes currentByte for
                        // the reads that follow.
                        case 0:
                            currentBitPos = 1;
                            currentByte = GET_BYTES_1();
                            return (currentByte) & 1;
                            
                        case 1:
                            currentBitPos = 2;
                            return (currentByte >> 1) & 1;

                        case 2:
                            currentBitPos = 3;
                            return (currentByte >> 2) & 1;

                        case 3:
                            currentBitPos = 4;
                            return (currentByte >> 3) & 1;

                        case 4:
                            currentBitPos = 5;
                            return (currentByte >> 4) & 1;

                        case 5:
                            currentBitPos = 6;
                            return (currentByte >> 5) & 1;

                        case 6:
                            currentBitPos = 7;
                            return (currentByte >> 6) & 1;

                        case 7:
                            currentBitPos = 0;
                            return (currentByte >> 7) & 1;
                    }
                    break;
                case 2:
                    switch (currentBitPos)
                    {
                        case 0:
                            currentBitPos = 2;
                            currentByte = GET_BYTES_1();
                            return (currentByte) & 3;

                        case 1:
                            currentBitPos = 3;
                            return (currentByte >> 1) & 3;

                        case 2:
                            currentBitPos = 4;
                            return (currentByte >> 2) & 3;

                        case 3:
                            currentBitPos = 5;
                            return (currentByte >> 3) & 3;

                        case 4:
                            currentBitPos = 6;
                            return (currentByte >> 4) & 3;

                        case 5:
                            currentBitPos = 7;
                            return (currentByte >> 5) & 3;

                        case 6:
                            currentBitPos = 0;
                            return (currentByte >> 6) & 3;

                        // Only bit 7 is left. It becomes result bit 0. A fresh byte is then
                        // loaded, and its bit 0, shifted left once and masked with 2, becomes
                        // result bit 1; the cursor ends one bit into the new byte.
                        case 7:
                            currentBitPos = 1;
                            return ((currentByte >> 7) & 1) | (((currentByte = GET_BYTES_1()) << 1) & 2);
                    }
                    break;
                case 3:
                    switch (currentBitPos)
                    {
                        case 0:
                            currentBitPos = 3;
                            currentByte = GET_BYTES_1();
                            return (currentByte) & 7;

                        case 1:
                            currentBitPos = 4;
                            return (currentByte >> 1) & 7;

                        case 2:
                            currentBitPos = 5;
                            return (currentByte >> 2) & 7;

                        case 3:
                            currentBitPos = 6;
                            return (currentByte >> 3) & 7;

                        case 4:
                            currentBitPos = 7;
                            return (currentByte >> 4) & 7;

                        case 5:
                            currentBitPos = 0;
                            return (currentByte >> 5) & 7;

                        case 6:
                            currentBitPos = 1;
                            // Bits 6 and 7 give result bits 0 and 1. Bit 0 of the new byte,
                            // shifted left 2 and masked with 4, gives result bit 2.
                            return ((currentByte >> 6) & 3) | (((currentByte = GET_BYTES_1()) << 2) & 4);
                            
                        case 7:
                            currentBitPos = 2;
                            return ((currentByte >> 7) & 1) | (((currentByte = GET_BYTES_1()) << 1) & 6);
                    }
                    break;
                case 4:
                    switch (currentBitPos)
                    {
                        case 0:
                            currentBitPos = 4;
                            currentByte = GET_BYTES_1();
                            return (currentByte) & 15;

                        case 1:
                            currentBitPos = 5;
                            return (currentByte >> 1) & 15;

                        case 2:
                            currentBitPos = 6;
                            return (currentByte >> 2) & 15;

                        case 3:
                            currentBitPos = 7;
                            return (currentByte >> 3) & 15;

                        case 4:
                            currentBitPos = 0;
                            return (currentByte >> 4) & 15;

                        case 5:
                            currentBitPos = 1;
                            // The mask applied after shifting the new byte keeps only its lowest
                            // bits, placed just above the leftover ones. With count 4 at position
                            // 5, three old bits fill result bits 0–2, and mask 8 takes one new
                            // bit.
                            return ((currentByte >> 5) & 7) | (((currentByte = GET_BYTES_1()) << 3) & 8);

                        case 6:
                            currentBitPos = 2;
                            return ((currentByte >> 6) & 3) | (((currentByte = GET_BYTES_1()) << 2) & 12);
                
                        case 7:
                            currentBitPos = 3;
                            return ((currentByte >> 7) & 1) | (((currentByte = GET_BYTES_1()) << 1) & 14);
                    }
                    break;
                case 5:
                    switch (currentBitPos)
                    {
                        case 0:
                            currentBitPos = 5;
                            currentByte = GET_BYTES_1();
                            return (currentByte) & 31;
                
                        case 1:
                            currentBitPos = 6;
                            return (currentByte >> 1) & 31;
                
                        case 2:
                            currentBitPos = 7;
                            return (currentByte >> 2) & 31;
                
                        case 3:
                            currentBitPos = 0;
                            return (currentByte >> 3) & 31;
                            
                        case 4:
                            currentBitPos = 1;
                            return ((currentByte >> 4) & 15) | (((currentByte = GET_BYTES_1()) << 4) & 16);
                
                        case 5:
                            currentBitPos = 2;
                            return ((currentByte >> 5) & 7) | (((currentByte = GET_BYTES_1()) << 3) & 24);
                        
                        case 6:
                            currentBitPos = 3;
                            return ((currentByte >> 6) & 3) | (((currentByte = GET_BYTES_1()) << 2) & 28);
                
                        case 7:
                            currentBitPos = 4;
                            return ((currentByte >> 7) & 1) | (((currentByte = GET_BYTES_1()) << 1) & 30);
                    }
                    break;
                case 6:
                    switch (currentBitPos)
                    {
                        case 0:
                            currentBitPos = 6;
                            currentByte = GET_BYTES_1();
                            return (currentByte) & 63;
                
                        case 1:
                            currentBitPos = 7;
                            return (currentByte >> 1) & 63;
                
                        case 2:
                            currentBitPos = 0;
                            return (currentByte >> 2) & 63;
                            
                        case 3:
                            currentBitPos = 1;
                            return ((currentByte >> 3) & 31) | (((currentByte = GET_BYTES_1()) << 5) & 32);
                
                        case 4:
                            currentBitPos = 2;
                            return ((currentByte >> 4) & 15) | (((currentByte = GET_BYTES_1()) << 4) & 48);
                
                        case 5:
                            currentBitPos = 3;
                            return ((currentByte >> 5) & 7) | (((currentByte = GET_BYTES_1()) << 3) & 56);
                        
                        case 6:
                            currentBitPos = 4;
                            return ((currentByte >> 6) & 3) | (((currentByte = GET_BYTES_1()) << 2) & 60);
                
                        case 7:
                            currentBitPos = 5;
                            return ((currentByte >> 7) & 1) | (((currentByte = GET_BYTES_1()) << 1) & 62);
                    }
                    break;
                case 7:
                    switch (currentBitPos)
                    {
                        case 0:
                            currentBitPos = 7;
                            currentByte = GET_BYTES_1();
                            return (currentByte) & 127;
                
                        case 1:
                            currentBitPos = 0;
                            return (currentByte >> 1) & 127;
                            
                        case 2:
                            currentBitPos = 1;
                            return ((currentByte >> 2) & 63) | (((currentByte = GET_BYTES_1()) << 6) & 64);
                
                        case 3:
                            currentBitPos = 2;
                            return ((currentByte >> 3) & 31) | (((currentByte = GET_BYTES_1()) << 5) & 96);
                
                        case 4:
                            currentBitPos = 3;
                            return ((currentByte >> 4) & 15) | (((currentByte = GET_BYTES_1()) << 4) & 112);
                        
                        case 5:
                            currentBitPos = 4;
                            return ((currentByte >> 5) & 7) | (((currentByte = GET_BYTES_1()) << 3) & 120);
                
                        case 6:
                            currentBitPos = 5;
                            return ((currentByte >> 6) & 3) | (((currentByte = GET_BYTES_1()) << 2) & 124);

                        case 7:
                            currentBitPos = 6;
                            return ((currentByte >> 7) & 1) | (((currentByte = GET_BYTES_1()) << 1) & 126);
                    }
                    break;
                // Reading eight bits leaves the position unchanged, so no case here updates
                // currentBitPos. From a mid-byte start the high part comes from the newly loaded
                // byte, which replaces currentByte. Example at position 3: bits 3–7 of the old
                // byte give result bits 0–4, and bits 0–2 of the new byte, shifted left 5 and
                // masked with 224, give bits 5–7.
                case 8:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_1();
                            
                        case 1:
                            return (currentByte >> 1) & 127 | ((currentByte = GET_BYTES_1()) << 7) & 128;
                            
                        case 2:
                            return (currentByte >> 2) & 63 | ((currentByte = GET_BYTES_1()) << 6) & 192;
                            
                        case 3:
                            return (currentByte >> 3) & 31 | ((currentByte = GET_BYTES_1()) << 5) & 224;
                            
                        case 4:
                            return (currentByte >> 4) & 15 | ((currentByte = GET_BYTES_1()) << 4) & 240;
                            
                        case 5:
                            return (currentByte >> 5) & 7 | ((currentByte = GET_BYTES_1()) << 3) & 248;
                            
                        case 6:
                            return (currentByte >> 6) & 3 | ((currentByte = GET_BYTES_1()) << 2) & 252;
                            
                        case 7:
                            return (currentByte >> 7) & 1 | ((currentByte = GET_BYTES_1()) << 1) & 254;
                    }
                    break;
                // From here on, each case first consumes the 8 minus position bits still in the
                // current byte, which leaves the cursor on a boundary. It then takes whole bytes
                // and finally the remaining bits. Example, count 9 at position 7: ReadBits(1)
                // yields bit 7 of the current byte, then GET_BYTES_1 supplies result bits 1–8.
                case 9:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_1() | (ReadBits(1) << 8);

                        case 1:
                            return (ReadBits(7)) | (ReadBits(2) << 7);
                            
                        case 2:
                            return (ReadBits(6)) | (ReadBits(3) << 6);
                            
                        case 3:
                            return (ReadBits(5)) | (ReadBits(4) << 5);
                            
                        case 4:
                            return (ReadBits(4)) | (ReadBits(5) << 4);
                            
                        case 5:
                            return (ReadBits(3)) | (ReadBits(6) << 3);
                            
                        case 6:
                            return (ReadBits(2)) | (ReadBits(7) << 2);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_1() << 1);
                    }
                    break;
                case 10:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_1() | (ReadBits(2) << 8);

                        case 1:
                            return (ReadBits(7)) | (ReadBits(3) << 7);
                            
                        case 2:
                            return (ReadBits(6)) | (ReadBits(4) << 6);
                            
                        case 3:
                            return (ReadBits(5)) | (ReadBits(5) << 5);
                            
                        case 4:
                            return (ReadBits(4)) | (ReadBits(6) << 4);
                            
                        case 5:
                            return (ReadBits(3)) | (ReadBits(7) << 3);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_1() << 2);
                            
                        case 7:
                            // Example, count 10 at position 7: one old bit, a whole byte as bits
                            // 1–8, then one bit of a fresh byte as bit 9. The cursor ends at
                            // position 1 of that byte.
                            return (ReadBits(1)) | (GET_BYTES_1() << 1) | (ReadBits(1) << 9);
                    }
                    break;
                case 11:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_1() | (ReadBits(3) << 8);

                        case 1:
                            return (ReadBits(7)) | (ReadBits(4) << 7);
                            
                        case 2:
                            return (ReadBits(6)) | (ReadBits(5) << 6);
                            
                        case 3:
                            return (ReadBits(5)) | (ReadBits(6) << 5);
                            
                        case 4:
                            return (ReadBits(4)) | (ReadBits(7) << 4);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_1() << 3);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_1() << 2) | (ReadBits(1) << 10);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_1() << 1) | (ReadBits(2) << 9);
                    }
                    break;
                case 12:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_1() | (ReadBits(4) << 8);

                        case 1:
                            return (ReadBits(7)) | (ReadBits(5) << 7);
                            
                        case 2:
                            return (ReadBits(6)) | (ReadBits(6) << 6);
                            
                        case 3:
                            return (ReadBits(5)) | (ReadBits(7) << 5);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_1() << 4);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_1() << 3) | (ReadBits(1) << 11);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_1() << 2) | (ReadBits(2) << 10);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_1() << 1) | (ReadBits(3) << 9);
                    }
                    break;
                case 13:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_1() | (ReadBits(5) << 8);

                        case 1:
                            return (ReadBits(7)) | (ReadBits(6) << 7);
                            
                        case 2:
                            return (ReadBits(6)) | (ReadBits(7) << 6);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_1() << 5);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_1() << 4) | (ReadBits(1) << 12);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_1() << 3) | (ReadBits(2) << 11);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_1() << 2) | (ReadBits(3) << 10);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_1() << 1) | (ReadBits(4) << 9);
                    }
                    break;
                case 14:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_1() | (ReadBits(6) << 8);

                        case 1:
                            return (ReadBits(7)) | (ReadBits(7) << 7);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_1() << 6);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_1() << 5) | (ReadBits(1) << 13);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_1() << 4) | (ReadBits(2) << 12);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_1() << 3) | (ReadBits(3) << 11);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_1() << 2) | (ReadBits(4) << 10);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_1() << 1) | (ReadBits(5) << 9);
                    }
                    break;
                case 15:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_1() | (ReadBits(7) << 8);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_1() << 7);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_1() << 6) | (ReadBits(1) << 14);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_1() << 5) | (ReadBits(2) << 13);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_1() << 4) | (ReadBits(3) << 12);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_1() << 3) | (ReadBits(4) << 11);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_1() << 2) | (ReadBits(5) << 10);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_1() << 1) | (ReadBits(6) << 9);
                    }
                    break;
                // Sixteen bits from a boundary come straight from GET_BYTES_2. From a mid-byte
                // position the whole-byte part is one byte shorter, because the split bits at both
                // ends fill the rest.
                case 16:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_2();

                        case 1:
                            // Seven leftover bits give result bits 0–6, one whole byte gives bits
                            // 7–14, and bit 0 of a fresh byte gives bit 15.
                            return (ReadBits(7)) | (GET_BYTES_1() << 7) | (ReadBits(1) << 15);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_1() << 6) | (ReadBits(2) << 14);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_1() << 5) | (ReadBits(3) << 13);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_1() << 4) | (ReadBits(4) << 12);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_1() << 3) | (ReadBits(5) << 11);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_1() << 2) | (ReadBits(6) << 10);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_1() << 1) | (ReadBits(7) << 9);
                    }
                    break;
                case 17:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_2() | (ReadBits(1) << 16);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_1() << 7) | (ReadBits(2) << 15);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_1() << 6) | (ReadBits(3) << 14);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_1() << 5) | (ReadBits(4) << 13);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_1() << 4) | (ReadBits(5) << 12);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_1() << 3) | (ReadBits(6) << 11);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_1() << 2) | (ReadBits(7) << 10);
                            
                        // One old bit plus sixteen whole bits ends exactly on a boundary, so no
                        // trailing read is needed. currentByte keeps an old value, but it is not
                        // used while the position is 0.
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_2() << 1);
                    }
                    break;
                case 18:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_2() | (ReadBits(2) << 16);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_1() << 7) | (ReadBits(3) << 15);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_1() << 6) | (ReadBits(4) << 14);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_1() << 5) | (ReadBits(5) << 13);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_1() << 4) | (ReadBits(6) << 12);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_1() << 3) | (ReadBits(7) << 11);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_2() << 2);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_2() << 1) | (ReadBits(1) << 17);
                    }
                    break;
                case 19:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_2() | (ReadBits(3) << 16);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_1() << 7) | (ReadBits(4) << 15);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_1() << 6) | (ReadBits(5) << 14);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_1() << 5) | (ReadBits(6) << 13);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_1() << 4) | (ReadBits(7) << 12);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_2() << 3);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_2() << 2) | (ReadBits(1) << 18);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_2() << 1) | (ReadBits(2) << 17);
                    }
                    break;
                case 20:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_2() | (ReadBits(4) << 16);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_1() << 7) | (ReadBits(5) << 15);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_1() << 6) | (ReadBits(6) << 14);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_1() << 5) | (ReadBits(7) << 13);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_2() << 4);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_2() << 3) | (ReadBits(1) << 19);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_2() << 2) | (ReadBits(2) << 18);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_2() << 1) | (ReadBits(3) << 17);
                    }
                    break;
                case 21:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_2() | (ReadBits(5) << 16);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_1() << 7) | (ReadBits(6) << 15);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_1() << 6) | (ReadBits(7) << 14);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_2() << 5);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_2() << 4) | (ReadBits(1) << 20);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_2() << 3) | (ReadBits(2) << 19);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_2() << 2) | (ReadBits(3) << 18);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_2() << 1) | (ReadBits(4) << 17);
                    }
                    break;
                case 22:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_2() | (ReadBits(6) << 16);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_1() << 7) | (ReadBits(7) << 15);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_2() << 6);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_2() << 5) | (ReadBits(1) << 21);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_2() << 4) | (ReadBits(2) << 20);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_2() << 3) | (ReadBits(3) << 19);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_2() << 2) | (ReadBits(4) << 18);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_2() << 1) | (ReadBits(5) << 17);
                    }
                    break;
                case 23:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_2() | (ReadBits(7) << 16);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_2() << 7);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_2() << 6) | (ReadBits(1) << 22);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_2() << 5) | (ReadBits(2) << 21);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_2() << 4) | (ReadBits(3) << 20);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_2() << 3) | (ReadBits(4) << 19);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_2() << 2) | (ReadBits(5) << 18);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_2() << 1) | (ReadBits(6) << 17);
                    }
                    break;
                case 24:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_3();

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_2() << 7) | (ReadBits(1) << 23);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_2() << 6) | (ReadBits(2) << 22);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_2() << 5) | (ReadBits(3) << 21);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_2() << 4) | (ReadBits(4) << 20);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_2() << 3) | (ReadBits(5) << 19);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_2() << 2) | (ReadBits(6) << 18);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_2() << 1) | (ReadBits(7) << 17);
                    }
                    break;
                case 25:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_3() | (ReadBits(1) << 24);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_2() << 7) | (ReadBits(2) << 23);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_2() << 6) | (ReadBits(3) << 22);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_2() << 5) | (ReadBits(4) << 21);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_2() << 4) | (ReadBits(5) << 20);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_2() << 3) | (ReadBits(6) << 19);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_2() << 2) | (ReadBits(7) << 18);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_3() << 1);
                    }
                    break;
                case 26:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_3() | (ReadBits(2) << 24);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_2() << 7) | (ReadBits(3) << 23);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_2() << 6) | (ReadBits(4) << 22);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_2() << 5) | (ReadBits(5) << 21);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_2() << 4) | (ReadBits(6) << 20);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_2() << 3) | (ReadBits(7) << 19);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_3() << 2);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_3() << 1) | (ReadBits(1) << 25);
                    }
                    break;
                case 27:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_3() | (ReadBits(3) << 24);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_2() << 7) | (ReadBits(4) << 23);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_2() << 6) | (ReadBits(5) << 22);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_2() << 5) | (ReadBits(6) << 21);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_2() << 4) | (ReadBits(7) << 20);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_3() << 3);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_3() << 2) | (ReadBits(1) << 26);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_3() << 1) | (ReadBits(2) << 25);
                    }
                    break;
                case 28:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_3() | (ReadBits(4) << 24);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_2() << 7) | (ReadBits(5) << 23);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_2() << 6) | (ReadBits(6) << 22);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_2() << 5) | (ReadBits(7) << 21);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_3() << 4);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_3() << 3) | (ReadBits(1) << 27);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_3() << 2) | (ReadBits(2) << 26);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_3() << 1) | (ReadBits(3) << 25);
                    }
                    break;
                case 29:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_3() | (ReadBits(5) << 24);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_2() << 7) | (ReadBits(6) << 23);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_2() << 6) | (ReadBits(7) << 22);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_3() << 5);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_3() << 4) | (ReadBits(1) << 28);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_3() << 3) | (ReadBits(2) << 27);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_3() << 2) | (ReadBits(3) << 26);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_3() << 1) | (ReadBits(4) << 25);
                    }
                    break;
                case 30:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_3() | (ReadBits(6) << 24);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_2() << 7) | (ReadBits(7) << 23);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_3() << 6);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_3() << 5) | (ReadBits(1) << 29);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_3() << 4) | (ReadBits(2) << 28);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_3() << 3) | (ReadBits(3) << 27);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_3() << 2) | (ReadBits(4) << 26);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_3() << 1) | (ReadBits(5) << 25);
                    }
                    break;
                case 31:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_3() | (ReadBits(7) << 24);

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_3() << 7);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_3() << 6) | (ReadBits(1) << 30);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_3() << 5) | (ReadBits(2) << 29);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_3() << 4) | (ReadBits(3) << 28);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_3() << 3) | (ReadBits(4) << 27);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_3() << 2) | (ReadBits(5) << 26);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_3() << 1) | (ReadBits(6) << 25);
                    }
                    break;
                // For 32 bits the top piece lands in bit 31, so the returned int can be negative.
                // Callers that split it into bytes mask each one.
                case 32:
                    switch (currentBitPos)
                    {
                        case 0:
                            // at byte boundary
                            return GET_BYTES_4();

                        case 1:
                            return (ReadBits(7)) | (GET_BYTES_3() << 7) | (ReadBits(1) << 31);
                            
                        case 2:
                            return (ReadBits(6)) | (GET_BYTES_3() << 6) | (ReadBits(2) << 30);
                            
                        case 3:
                            return (ReadBits(5)) | (GET_BYTES_3() << 5) | (ReadBits(3) << 29);
                            
                        case 4:
                            return (ReadBits(4)) | (GET_BYTES_3() << 4) | (ReadBits(4) << 28);
                            
                        case 5:
                            return (ReadBits(3)) | (GET_BYTES_3() << 3) | (ReadBits(5) << 27);
                            
                        case 6:
                            return (ReadBits(2)) | (GET_BYTES_3() << 2) | (ReadBits(6) << 26);
                            
                        case 7:
                            return (ReadBits(1)) | (GET_BYTES_3() << 1) | (ReadBits(7) << 25);
                    }
                    break;
                // Counts outside 0–32 are rejected.
                default:
                    throw new ArgumentOutOfRangeException("count", "!( count >= 0 && count <= 32 )");
            }
            // Reached only if currentBitPos were outside 0–7, and every assignment in this class
            // keeps it within that range.
            throw new InvalidProgramException("missing pair");
        }

        /// <summary>
        /// Largest single allocation when the stream's length cannot be checked. Longer byte runs
        /// are read in pieces of this size.
        /// </summary>
        private const int readChunkSize = 81920;

        /// <summary>
        /// Returns count bytes taken through the bit cursor. Before allocating, a seekable stream's
        /// remaining length bounds the count. On an unseekable stream a large count is read chunk
        /// by chunk, so a corrupt size runs into end of stream before one huge array is allocated.
        /// Example: 200000 bytes from an unseekable stream arrive as 81920, 81920 and 36160.
        /// </summary>
        private byte[] ReadBytes(int count)
        {
            if (count == 0)
            {
                // The same empty array is returned for every zero-length read, so empty strings
                // allocate nothing.
                return emptyBytes;
            }
            // A negative count is treated as running out of data.
            if (count < 0)
            {
                throw new EndOfStreamException();
            }
            if (stream.CanSeek)
            {
                // The extra 1 counts the partly consumed current byte. When the cursor is
                // mid-byte, a count that passes this check can still run short in the bit reads
                // below, which throw the same exception.
                long remaining = stream.Length - stream.Position + (currentBitPos == 0 ? 0 : 1);
                if (count > remaining)
                {
                    throw new EndOfStreamException();
                }
            }
            else if (count > readChunkSize)
            {
                using (MemoryStream collected = new MemoryStream())
                {
                    while (count > 0)
                    {
                        int chunk = Math.Min(count, readChunkSize);
                        // Each chunk is at most readChunkSize, so this recursive call takes the
                        // normal path and recurses no further.
                        collected.Write(ReadBytes(chunk), 0, chunk);
                        count -= chunk;
                    }
                    return collected.ToArray();
                }
            }
            byte[] bytes = new byte[count];
            // Aligned data is copied straight from the stream. Otherwise every output byte
            // straddles two stream bytes and is assembled from bits.
            if (currentBitPos == 0)
            {
                FillBytes(bytes, count);
            }
            else
            {
                int i = 0;
                // Bits are pulled in 32-bit groups and unpacked low byte first, then 24, 16 and 8
                // bits for the tail. Fewer than four bytes remain after this loop, so each later
                // loop runs at most once. Seven bytes, for example, come as one 32-bit group and
                // one 24-bit group.
                while (count >= 4)
                {
                    int v = ReadBits(32);
                    bytes[i++] = (byte)((v	 )&255);
                    bytes[i++] = (byte)((v>>8)&255);
                    bytes[i++] = (byte)((v>>16)&255);
                    bytes[i++] = (byte)((v>>24)&255);
                    count -= 4;
                }
                while (count >= 3)
                {
                    int v = ReadBits(24);
                    bytes[i++] = (byte)((v	 )&255);
                    bytes[i++] = (byte)((v>>8)&255);
                    bytes[i++] = (byte)((v>>16)&255);
                    count -= 3;
                }
                while (count >= 2)
                {
                    int v = ReadBits(16);
                    bytes[i++] = (byte)((v	 )&255);
                    bytes[i++] = (byte)((v>>8)&255);
                    count -= 2;
                }
                while (count >= 1)
                {
                    bytes[i++] = (byte)((ReadBits(8))&255);
                    count -= 1;
                }
            }
            return bytes;
        }

        static readonly byte[] emptyBytes = new byte[0];
        
        /// <summary>
        /// Created lazily per reader and reused for every int and float read.
        /// </summary>
        private byte[] _tempBuffer32;
        private byte[] tempBuffer32 {
            get {
                return _tempBuffer32 ?? ( _tempBuffer32 = new byte[4] );
            }
        }

        /// <summary>
        /// Puts the next 32 bits into the reused four-byte buffer, low byte first. The same array
        /// comes back on every call, so its contents must be consumed before the next int or float
        /// read.
        /// </summary>
        private byte[] ReadToTemp32BitBuffer()
        {
            byte[] bytes = tempBuffer32;
            if (currentBitPos == 0)
            {
                FillBytes(bytes, 4);
            }
            else
            {
                int v = ReadBits(32);
                bytes[0] = (byte)((v	 )&255);
                bytes[1] = (byte)((v>>8)&255);
                bytes[2] = (byte)((v>>16)&255);
                bytes[3] = (byte)((v>>24)&255);
            }
            return bytes;
        }

        /// <summary>
        /// Decodes a length. Each byte holds 7 payload bits in its upper bits and a continuation
        /// flag in bit 0, with the least significant group first. Example: bytes 3 then 4 give
        /// 3&gt;&gt;1 = 1, and the set flag asks for more. Then 4&gt;&gt;1 = 2 shifted left by 7
        /// adds 256, and the clear flag stops, giving 257.
        /// </summary>
        private uint ReadSize()
        {
            uint sizeByte = ReadByte();
            uint result = (sizeByte >> 1);
            int shift = 7;
            while ((sizeByte & 1) == 1)
            {
                sizeByte = ReadByte();
                result |= ((sizeByte >> 1) << shift);
                shift += 7;
            }
            return result;
        }

        /// <summary>
        /// Reads one token code of Binary.TokenBits bits and maps it to token. Both boolean codes
        /// map to Boolean, leaving bintoken to tell them apart. An unknown code returns false
        /// without changing token.
        /// </summary>
        private bool ReadToken()
        {
            if (end_of_input)
            {
                return false;
            }

            bintoken = (BinaryToken)ReadBits(Binary.TokenBits);
            switch (bintoken)
            {
                case BinaryToken.Array:
                    token = JsonToken.ArrayStart;
                    break;
            
                case BinaryToken.Object:
                    token = JsonToken.ObjectStart;
                    break;
                
                case BinaryToken.String:
                    token = JsonToken.String;
                    break;
                    
                case BinaryToken.Int:
                    token = JsonToken.Int;
                    break;
                
                case BinaryToken.Float:
                    token = JsonToken.Float;
                    break;
                
                case BinaryToken.Null:
                    token = JsonToken.Null;
                    break;
                
                case BinaryToken.False:
                case BinaryToken.True:
                    token = JsonToken.Boolean;
                    break;
                
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Handler for the library-wide thread-safety switch. Turning it on empties the shared pool
        /// so nodes stop passing between readers. Turning it off lets Pop and Dispose refill the
        /// pool.
        /// </summary>
        private static void OnThreadSafetyChange(bool value)
        {
            threadsafe = value;
            if (threadsafe)
            {
                FastStack.Dump();
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Returns the stack's nodes to the pool, and disposes the stream only if this reader
        /// created it. After Close the stream reference is already null, so that step is skipped.
        /// </summary>
        public void Dispose()
        {
            automaton_stack.Dispose();
            if (this.stream_is_owned)
            {
                if (this.stream != null)
                {
                    this.stream.Dispose();
                    this.stream = null;
                }
                this.stream_is_owned = false;
            }
        }

        /// <summary>
        /// Sets both end flags, so Read returns false from then on. The stream is closed only when
        /// owned, but the reference is dropped either way. A second call returns at once because
        /// end_of_input is already set.
        /// </summary>
        public void Close()
        {
            if (end_of_input)
            {
                return;
            }

            end_of_input = true;
            end_of_json = true;

            if (this.stream_is_owned)
            {
                this.stream.Close();
            }
            this.stream = null;
        }
        
        /// <summary>
        /// Reads the payload that follows the current token code. Scalars fill Value. Container
        /// starts push their state, so the next Read expects a continuation bit. Null has no
        /// payload, so Value stays the empty JsonValue set by Read.
        /// </summary>
        private void ValueRead()
        {
            switch (token)
            {
                case JsonToken.Boolean:
                    // Only the True code yields true.
                    Value = new JsonValue(bintoken == BinaryToken.True);
                    return;
                
                case JsonToken.Float:
                    Value = new JsonValue(ReadFloat());
                    return;
                
                case JsonToken.Int:
                    Value = new JsonValue(ReadInt());
                    return;
                
                case JsonToken.ArrayStart:
                    automaton_stack.Push(InArray);
                    return;
                
                case JsonToken.String:
                    Value = new JsonValue(ReadString());
                    return;
                
                case JsonToken.ObjectStart:
                    automaton_stack.Push(InObject);
                    return;

            }
        }
        
        /// <summary>
        /// Reads a length-prefixed string: a ReadSize length, then that many bytes decoded with the
        /// reader's encoding.
        /// </summary>
        private string ReadString()
        {
            // Sizes of 2^31 or more turn negative in this cast, and ReadBytes then ends the input.
            int size = (int)ReadSize();
            return encoding.GetString(ReadBytes(size), 0, size);
        }
        
        /// <summary>
        /// Reads 32 bits through the temp buffer. BitConverter interprets the buffer in the
        /// machine's byte order.
        /// </summary>
        private int ReadInt()
        {
            return BitConverter.ToInt32(ReadToTemp32BitBuffer(), 0);
        }
        
        private float ReadFloat()
        {
            return BitConverter.ToSingle(ReadToTemp32BitBuffer(), 0);
        }
        
        /// <summary>
        /// Advances by one token. Returns false at end of input, and also once when the root value
        /// is complete. The call after that resets the stack to a single InBlank and reads the next
        /// document's root token. Inside a container, the state on top decides what comes next.
        /// Example for {"a":1}: ObjectStart, PropertyName "a", Int 1, ObjectEnd, then false with
        /// EndOfJson set.
        /// </summary>
        public bool Read()
        {
            if (end_of_input)
            {
                return false;
            }

            if (end_of_json)
            {
                end_of_json = false;
                automaton_stack.Reset(InBlank);
                read_started = false;
            }
            
            // Cleared before reading, so a failed step leaves None and no stale value.
            token = JsonToken.None;
            Value = new JsonValue();
            
            try
            {
                // The root token has no continuation bit before it. A scalar root is complete
                // after this call.
                if (!read_started)
                {
                    read_started = true;
                    if (!ReadToken()) return false;
                    ValueRead();
                    return true;
                }

                // InBlank on top after the first token means the root scalar was already returned
                // or the root container has been closed.
                if (CheckEnd())
                {
                    end_of_json = true;
                    return false;
                }

                switch (automaton_stack.Peek())
                {
                    case InBlank:
                        if (ReadToken()) ValueRead();
                        break;

                    case InObject:
                        // A set bit means another property follows; a clear bit closes the object.
                        if (ReadBit())
                        {
                            // property
                            token = JsonToken.PropertyName;
                            // The property name uses the same length-prefixed encoding as string
                            // values.
                            Value = new JsonValue(ReadString());
                            // InProperty makes the next Read take this property's value.
                            automaton_stack.Push(InProperty);
                        }
                        else
                        {
                            automaton_stack.Pop();
                            token = JsonToken.ObjectEnd;
                        }
                        break;

                    case InProperty:
                        // The property state is popped before the value is read, so a nested
                        // container pushes its own state directly above InObject.
                        automaton_stack.Pop();
                        ReadToken();
                        ValueRead();
                        if (automaton_stack.Peek() == InProperty) automaton_stack.Pop();
                        break;

                    case InArray:
                        // Same continuation-bit scheme as objects, but each element is a bare
                        // value with no name.
                        if (ReadBit())
                        {
                            // element
                            ReadToken();
                            ValueRead();
                        }
                        else
                        {
                            automaton_stack.Pop();
                            token = JsonToken.ArrayEnd;
                        }
                        break;

                }
            }
            catch (EndOfStreamException)
            {
                // Running out of data anywhere in this step, even mid-value, ends the whole input
                // and discards the partial token.
                token = JsonToken.None;
                Value = new JsonValue();
                end_of_input = true;
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// True when no container is open, which after the first token means the root value is
        /// finished.
        /// </summary>
        private bool CheckEnd()
        {
            return automaton_stack.Peek() == InBlank;
        }

        /// <summary>
        /// Calls Read, then takes a snapshot of Token and Value right after it.
        /// </summary>
        public bool Read(out JsonTokenValuePair tokenValuePair)
        {
            bool result = Read();
            tokenValuePair = new JsonTokenValuePair{
                Token = Token,
                Value = Value
            };
            return result;
        }
        #endregion

        
        /// <summary>
        /// Builds a new pair from the current Token and Value on each access.
        /// </summary>
        public JsonTokenValuePair TokenValuePair {
            get { return new JsonTokenValuePair{
                Token = Token,
                Value = Value
            }; }
        }

        /// <summary>
        /// Explicit interface member returning the public Value field.
        /// </summary>
        JsonValue IJsonReader.Value
        {
            get { return Value; }
        }
    }
    #endregion
}
