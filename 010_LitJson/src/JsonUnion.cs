/*
 * Packs one 32-bit value into a struct whose fields all overlay the same storage, so the same bits
 * can be read as a signed or unsigned integer, a float, single bytes, 16-bit halves, chars or a
 * BitVector32 of flags. Writing through any field changes what every other field reads, and
 * nothing converts between them. Comparisons between two unions and truth tests go through U, so
 * two unions are equal exactly when their bit patterns match, whichever field set them. The Equals
 * overloads and mixed operators compare an outside value against the field that matches its type,
 * and ToString prints the bits as text.
 */
using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

namespace LitJson
{
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	public struct JsonUnion : IEquatable<JsonUnion>,
		IEquatable<Int32>,
		IEquatable<Int64>,
		IEquatable<double>,
		IEquatable<Boolean>,
		IEquatable<byte>,
		IEquatable<sbyte>,
		IEquatable<uint>,
		IEquatable<Int16>,
		IEquatable<ushort>,
		IEquatable<Char>,
		IEquatable<decimal>,
		IEquatable<Enum>,
		IEquatable<JsonValue>
	{
		#region Field Support
		[FieldOffset (0)]
		public Int32 I;
		[CLSCompliant (false), FieldOffset (0)]
		public UInt32 U;
		[FieldOffset (0)]
		public Single F;

		#region Byte Interface
		[FieldOffset (0)]
		public Byte UB0;
		[FieldOffset (1)]
		public Byte UB1;
		[FieldOffset (2)]
		public Byte UB2;
		[FieldOffset (3)]
		public Byte UB3;
		[CLSCompliant (false), FieldOffset (0)]
		public SByte SB0;
		[CLSCompliant (false), FieldOffset (1)]
		public SByte SB1;
		[CLSCompliant (false), FieldOffset (2)]
		public SByte SB2;
		[CLSCompliant (false), FieldOffset (3)]
		public SByte SB3;
		[CLSCompliant (false), FieldOffset (0)]
		public UInt16 US0;
		[CLSCompliant (false), FieldOffset (2)]
		public UInt16 US1;
		[FieldOffset (0)]
		public Int16 SS0;
		[FieldOffset (2)]
		public Int16 SS1;
		[FieldOffset (0)]
		public Char CS0;
		[FieldOffset (2)]
		public Char CS1;
		#endregion

		[FieldOffset (0)]
		public BitVector32 V;
		#endregion

		#region Constants
		/// <summary>
		/// Has only bit 0 set, so it can serve as the mask for the lowest flag with the JsonUnion
		/// indexer.
		/// </summary>
		public static readonly JsonUnion one = new JsonUnion { U = 1 };
		#endregion

		#region Accessors
		/// <summary>
		/// Any non-zero bits read as true. Setting true keeps an existing non-zero value, so a
		/// union holding 6 stays 6 instead of becoming 1; setting false clears all 32 bits.
		/// </summary>
		public Boolean B
		{
			get { return U != 0; }
			set { if (value) { if (U == 0) U = 1; } else { U = 0; } }
		}
		/// <summary>
		/// The getter returns the BitVector32 section's value in I, and the setter stores value.I
		/// into that section.
		/// </summary>
		public JsonUnion this[BitVector32.Section s]
		{
			get { return new JsonUnion { I = V[s] }; }
			set { V[s] = value.I; }
		}
		/// <summary>
		/// Uses mask.I as a bit mask. The getter is true only when every bit of the mask is set, so
		/// mask 0b101 over stored 0b100 gives false. The setter sets or clears all of those bits
		/// together.
		/// </summary>
		public Boolean this[JsonUnion mask]
		{
			get { return V[mask.I]; }
			set { V[mask.I] = value; }
		}

		#region Byte Interface
		/// <summary>
		/// Index 0 to 3 selects one byte. Any other index throws ArgumentOutOfRangeException in
		/// both the getter and the setter.
		/// </summary>
		public byte this[byte b]
		{
			get
			{
				switch (b)
				{
					case 0: return UB0;
					case 1: return UB1;
					case 2: return UB2;
					case 3: return UB3;
					default: throw new ArgumentOutOfRangeException("b");
				}
			}
			set
			{
				switch (b)
				{
					case 0: UB0 = value; break;
					case 1: UB1 = value; break;
					case 2: UB2 = value; break;
					case 3: UB3 = value; break;
					default: throw new ArgumentOutOfRangeException("b");
				}
			}
		}
		/// <summary>
		/// Selects bytes the same way as the byte indexer but reads and writes them as signed
		/// values.
		/// </summary>
		[CLSCompliant (false)]
		public sbyte this[sbyte b]
		{
			get
			{
				switch (b)
				{
					case 0: return SB0;
					case 1: return SB1;
					case 2: return SB2;
					case 3: return SB3;
					default: throw new ArgumentOutOfRangeException("b");
				}
			}
			set
			{
				switch (b)
				{
					case 0: SB0 = value; break;
					case 1: SB1 = value; break;
					case 2: SB2 = value; break;
					case 3: SB3 = value; break;
					default: throw new ArgumentOutOfRangeException("b");
				}
			}
		}
		/// <summary>
		/// Index 0 or 1 selects the 16-bit half at offset 0 or 2. Other indexes throw.
		/// </summary>
		public Int16 this[Int16 b]
		{
			get
			{
				switch (b)
				{
					case 0: return SS0;
					case 1: return SS1;
					default: throw new ArgumentOutOfRangeException("b");
				}
			}
			set
			{
				switch (b)
				{
					case 0: SS0 = value; break;
					case 1: SS1 = value; break;
					default: throw new ArgumentOutOfRangeException("b");
				}
			}
		}
		[CLSCompliant (false)]
		public UInt16 this[UInt16 b]
		{
			get
			{
				switch (b)
				{
					case 0: return US0;
					case 1: return US1;
					default: throw new ArgumentOutOfRangeException("b");
				}
			}
			set
			{
				switch (b)
				{
					case 0: US0 = value; break;
					case 1: US1 = value; break;
					default: throw new ArgumentOutOfRangeException("b");
				}
			}
		}
		/// <summary>
		/// The char argument is only an index, 0 or 1, that picks one of the two 16-bit halves read
		/// as chars.
		/// </summary>
		public Char this[Char b]
		{
			get
			{
				switch (b)
				{
					case (char)0: return CS0;
					case (char)1: return CS1;
					default: throw new ArgumentOutOfRangeException("b");
				}
			}
			set
			{
				switch (b)
				{
					case (char)0: CS0 = value; break;
					case (char)1: CS1 = value; break;
					default: throw new ArgumentOutOfRangeException("b");
				}
			}
		}
		#endregion

		#endregion

		#region Operators

		/// <summary>
		/// Together with operator false, this lets a union stand directly as an if or while
		/// condition, true when any bit is set.
		/// </summary>
		public static Boolean operator true(JsonUnion x)
		{
			return x.U != 0;
		}

		public static Boolean operator false(JsonUnion x)
		{
			return x.U == 0;
		}

		/// <summary>
		/// Compares raw bits, so -0.0f (sign bit only) is not equal to +0.0f here even though the
		/// two floats compare equal.
		/// </summary>
		public static Boolean operator ==(JsonUnion x, JsonUnion y)
		{
			return x.U == y.U;
		}

		public static Boolean operator !=(JsonUnion x, JsonUnion y)
		{
			return x.U != y.U;
		}

		public static Boolean operator ==(JsonUnion x, Int32 y)
		{
			return x.I == y;
		}

		[CLSCompliant (false)]
		public static Boolean operator ==(JsonUnion x, UInt32 y)
		{
			return x.U == y;
		}

		public static Boolean operator ==(JsonUnion x, Single y)
		{
			return x.F == y;
		}

		/// <summary>
		/// A bool compares by truthiness: true matches any non-zero bits, and false matches only
		/// all zeros.
		/// </summary>
		public static Boolean operator ==(JsonUnion x, Boolean y)
		{
			return y ? x.U != 0 : x.U == 0;
		}

		public static Boolean operator ==(Int32 y, JsonUnion x)
		{
			return x.I == y;
		}

		[CLSCompliant (false)]
		public static Boolean operator ==(UInt32 y, JsonUnion x)
		{
			return x.U == y;
		}

		public static Boolean operator ==(Single y, JsonUnion x)
		{
			return x.F == y;
		}

		public static Boolean operator ==(Boolean y, JsonUnion x)
		{
			return y ? x.U != 0 : x.U == 0;
		}

		public static Boolean operator !=(JsonUnion x, Int32 y)
		{
			return x.I != y;
		}

		[CLSCompliant (false)]
		public static Boolean operator !=(JsonUnion x, UInt32 y)
		{
			return x.U != y;
		}

		public static Boolean operator !=(JsonUnion x, Single y)
		{
			return x.F != y;
		}

		public static Boolean operator !=(JsonUnion x, Boolean y)
		{
			return y ? x.U == 0 : x.U != 0;
		}

		public static Boolean operator !=(Int32 y, JsonUnion x)
		{
			return x.I != y;
		}

		[CLSCompliant (false)]
		public static Boolean operator !=(UInt32 y, JsonUnion x)
		{
			return x.U != y;
		}

		public static Boolean operator !=(Single y, JsonUnion x)
		{
			return x.F != y;
		}

		public static Boolean operator !=(Boolean y, JsonUnion x)
		{
			return y ? x.U == 0 : x.U != 0;
		}

		/// <summary>
		/// Explicit conversions return the overlaid field unchanged. Converting a union made from
		/// 1.0f to Int32 gives 1065353216, the float's bits, not 1.
		/// </summary>
		public static explicit operator Int32(JsonUnion x)
		{
			return x.I;
		}

		[CLSCompliant (false)]
		public static explicit operator UInt32(JsonUnion x)
		{
			return x.U;
		}

		public static explicit operator Single(JsonUnion x)
		{
			return x.F;
		}

		public static explicit operator Boolean(JsonUnion x)
		{
			return x.U != 0;
		}

		public static implicit operator JsonUnion(Int32 i)
		{
			return new JsonUnion { I = i };
		}

		[CLSCompliant (false)]
		public static implicit operator JsonUnion(UInt32 i)
		{
			return new JsonUnion { U = i };
		}

		public static implicit operator JsonUnion(Single i)
		{
			return new JsonUnion { F = i };
		}

		public static implicit operator JsonUnion(Boolean i)
		{
			return new JsonUnion { U = (uint)(i ? 1 : 0) };
		}

		public static Boolean operator !(JsonUnion x)
		{
			return x.U == 0;
		}
		#endregion

		#region .ctors
		/// <summary>
		/// this() first zeroes the struct so the field assignment that follows is allowed, which
		/// leaves the untouched bytes at zero.
		/// </summary>
		public JsonUnion(Int32 value)
			: this()
		{
			I = value;
		}

		[CLSCompliant (false)]
		public JsonUnion(UInt32 value)
			: this()
		{
			U = value;
		}

		public JsonUnion(Single value)
			: this()
		{
			F = value;
		}

		public JsonUnion(JsonUnion copy)
			: this()
		{
			this = copy;
		}
		#endregion

		#region IEquatable implementations
		/// <summary>
		/// Bitwise equality through U, which matches operator == and GetHashCode.
		/// </summary>
		public Boolean Equals(JsonUnion other) { return other.U == U; }
		#endregion

		#region ValueType constructor
		/// <summary>
		/// Stores the boxed value's GetHashCode result in I, not its bits. For an Int32 that result
		/// is the value itself.
		/// </summary>
		public JsonUnion(ValueType value)
			: this()
		{
			I = value.GetHashCode();
		}
		#endregion

		#region Static ctor
		/// <summary>
		/// Entry i holds the eight bits of i as '0' and '1' characters, lowest bit first. For
		/// example, entry 1 is "10000000" and entry 6 is "01100000".
		/// </summary>
		static readonly string[] byteStrings;
		static JsonUnion()
		{
			byteStrings = new string[0x100];
			char[] bits = new char[8];
			for (int i = 0; i < 0x100; i++)
			{
				bits[7] = (i & 0x80) == 0x80 ? '1' : '0'; ;
				bits[6] = (i & 0x40) == 0x40 ? '1' : '0'; ;
				bits[5] = (i & 0x20) == 0x20 ? '1' : '0'; ;
				bits[4] = (i & 0x10) == 0x10 ? '1' : '0'; ;
				bits[3] = (i & 8) == 8 ? '1' : '0'; ;
				bits[2] = (i & 4) == 4 ? '1' : '0'; ;
				bits[1] = (i & 2) == 2 ? '1' : '0'; ;
				bits[0] = (i & 1) == 1 ? '1' : '0';
				byteStrings[i] = new string(bits);
			}
		}
		#endregion

		#region Object Method Overrides

		/// <summary>
		/// Returns the raw bits, so unions that are equal under == hash alike.
		/// </summary>
		public override Int32 GetHashCode()
		{
			return I;
		}

		/// <summary>
		/// Joins the four byte strings from UB3 down to UB0, 32 characters in all. Within each
		/// group of eight, the bits run lowest first, as the table stores them.
		/// </summary>
		public override String ToString()
		{
			return byteStrings[UB3] + byteStrings[UB2] + byteStrings[UB1] + byteStrings[UB0];
		}
		#endregion

		#region Standard built in IEquatable implementations

		public Boolean Equals(Int32 other)
		{
			return I == other;
		}

		[CLSCompliant (false)]
		public Boolean Equals(UInt32 other)
		{
			return U == other;
		}

		public Boolean Equals(Single other)
		{
			return F == other;
		}

		public Boolean Equals(Boolean other)
		{
			return !other ? U == 0 : U != 0;
		}

		[CLSCompliant (false)]
		public Boolean Equals(SByte other) { return other == I; }
		public Boolean Equals(Int16 other) { return other == I; }
		public Boolean Equals(Int64 other) { return other == I; }
		public Boolean Equals(double other) { return other == F; }
		public Boolean Equals(decimal other) { return other == (decimal)F; }

		/// <summary>
		/// Unsigned types and char are compared with U zero-extended, so a union holding -1 equals
		/// UInt32 4294967295 but not ulong.MaxValue.
		/// </summary>
		public Boolean Equals(Byte other) { return other == U; }
		[CLSCompliant (false)]
		public Boolean Equals(UInt16 other) { return other == U; }
		[CLSCompliant (false)]
		public Boolean Equals(UInt64 other) { return other == U; }
		public Boolean Equals(Char other) { return other == U; }
		#endregion

		public Boolean Equals(JsonValue other)
		{
			return other.Equals(this);
		}

		public Boolean Equals(Enum other)
		{
			if (other == null) return false;
			switch (other.GetTypeCode())
			{
				case TypeCode.Int16: return Convert.ToInt16(other) == I;
				case TypeCode.Int32: return Convert.ToInt32(other) == I;
				case TypeCode.Int64: return Convert.ToInt64(other) == I;
				case TypeCode.SByte: return Convert.ToSByte(other) == I;
				case TypeCode.UInt16: return Convert.ToUInt16(other) == U;
				case TypeCode.UInt32: return Convert.ToUInt32(other) == U;
				case TypeCode.UInt64: return Convert.ToUInt64(other) == U;
				case TypeCode.Byte: return Convert.ToByte(other) == U;
				default: return false;
			}
		}

		/// <summary>
		/// Routes by the argument's type code. Unsigned and char values are compared with U, signed
		/// ones with I, Single with F, and Boolean by whether any bit is set. Int64, UInt64, Double
		/// and Decimal call the argument's own Equals with the widened field. For other objects the
		/// argument's Equals decides, with JsonValue going through its own overload, and strings
		/// and DBNull never match.
		/// </summary>
		public override Boolean Equals(object o)
		{
			if (o == null) return false;
			switch (Type.GetTypeCode(o.GetType()))
			{
				case TypeCode.Char:
				case TypeCode.Byte:
				case TypeCode.UInt16:
				case TypeCode.UInt32:
					return U == Convert.ToUInt32(o);
				case TypeCode.UInt64: return o.Equals((UInt64)U);
				case TypeCode.SByte:
				case TypeCode.Int16:
				case TypeCode.Int32:
					return I == Convert.ToInt32(o);
				case TypeCode.Int64: return o.Equals((Int64)I);
				case TypeCode.Single: return F == Convert.ToSingle(o);
				case TypeCode.Decimal: return o.Equals((Decimal)F);
				case TypeCode.Double: return o.Equals((double)F);
				case TypeCode.Boolean: return ((U != 0).Equals(o));
				case TypeCode.Object:
					return (o is JsonValue) ? ((JsonValue)o).Equals(this) : o.Equals(this);
				case TypeCode.String:
				case TypeCode.DBNull:
				default:
					return false;
			}
		}
	}
}
