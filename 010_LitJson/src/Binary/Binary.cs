#region Header
/**
 * Binary.cs
 *   Constant values for standard binary encoding.
 **/
#endregion

using System;
using System.Text;

namespace LitJson.Binary
{
    static class Binary
    {
		/// <summary>
		/// Number of bits used to encode a token kind: the written kinds are BinaryToken values,
		/// and all eight of them, 0 to 7, fit in 3 bits.
		/// </summary>
		public const Int32 TokenBits = 3;
		
        public static Encoding DefaultEncoding { get { return Encoding.UTF8; } }
	}
}
