// Stand-in for the uLink networking library, which can't be had here: BitStream, an in-memory stream of values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace uLink
{
	/// <summary>Values written go to the end; reads take them back in the same order.</summary>
	public class BitStream
	{
		readonly List<byte> data = new List<byte>();
		int readPosition;

		public int bytesRemaining { get { return data.Count - readPosition; } }

		public void WriteSingle(float value)
		{
			data.AddRange(BitConverter.GetBytes(value));
		}

		public float ReadSingle()
		{
			if (bytesRemaining < 4) throw new EndOfStreamException("BitStream has no float left to read");
			float value = BitConverter.ToSingle(CollectionsMarshal.AsSpan(data).Slice(readPosition, 4));
			readPosition += 4;
			return value;
		}
	}
}
