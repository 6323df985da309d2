/*
 * Stores one 4-byte payload that can be read as an int, a float or a bool, because integer and
 * number share offset 0. JSONValue keeps its scalar values here and records separately which view
 * is meant. Equality, hashing, truth tests and ToString all work on the raw int bits.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 4)]
internal struct JSONBlock
{
	/// <summary>
	/// Writing number overwrites integer's bits, e.g. 1.0f reads back as integer 0x3F800000.
	/// </summary>
	[FieldOffset(0)]
	public int integer;

	[FieldOffset(0)]
	public float number;

	/// <summary>
	/// True for any nonzero bit pattern, so a float such as 0.5f stored through number also reads
	/// as true.
	/// </summary>
	public bool boolean
	{
		get
		{
			return integer != 0;
		}
		set
		{
			integer = (value ? 1 : 0);
		}
	}

	public override int GetHashCode()
	{
		return integer;
	}

	public bool Equals(JSONBlock block)
	{
		return integer == block.integer;
	}

	public override bool Equals(object obj)
	{
		return obj is JSONBlock && obj.GetHashCode() == integer;
	}

	public static explicit operator JSONBlock(int integer)
	{
		return new JSONBlock
		{
			integer = integer
		};
	}

	public static explicit operator JSONBlock(float number)
	{
		return new JSONBlock
		{
			number = number
		};
	}

	public static explicit operator JSONBlock(bool boolean)
	{
		return new JSONBlock
		{
			integer = (boolean ? 1 : 0)
		};
	}

	public JSONBlock(JSONBlock copy)
	{
		this = copy;
	}

	public JSONBlock(int integer)
		: this(new JSONBlock
		{
			integer = integer
		})
	{
	}

	public JSONBlock(float number)
		: this(new JSONBlock
		{
			number = number
		})
	{
	}

	public JSONBlock(bool boolean)
		: this(new JSONBlock
		{
			integer = (boolean ? 1 : 0)
		})
	{
	}

	public static bool operator true(JSONBlock block)
	{
		return block.integer != 0;
	}

	public static bool operator false(JSONBlock block)
	{
		return block.integer == 0;
	}

	public override string ToString()
	{
		return integer.ToString("X8");
	}
}
