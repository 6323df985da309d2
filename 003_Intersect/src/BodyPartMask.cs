/*
 * Stores a set of up to 128 BodyPart values as four 32-bit bit sets, a, b, c and d, covering parts
 * 0-31, 32-63, 64-95 and 96-127. A packed int alongside them holds each group's size minus one and
 * the total count. The set is exposed as an IList in ascending part order. Add and Remove, with
 * their index-returning forms, flip one bit and keep the packed counters in step. The indexer,
 * IndexOf, ToString, CopyTo and the enumerator rely on those counters matching the bits. Unity
 * serializes the struct through its private fields, and the internal methods move the five raw
 * fields to and from other types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using UnityEngine;

[Serializable]
public partial struct BodyPartMask : IList<BodyPart> {

	/// <summary>
	/// These are the pieces of the text ToString builds, such as {"bodyparts":["P","Q"]} filled
	/// with each part's enum name. The last constant is the whole text for an empty set.
	/// </summary>
	private const string toStringFormatterStart = @"{""bodyparts"":[""";
	private const string toStringFormatterJoin = @""",""";
	private const string toStringFormatterEnd = @"""]}";
	private const string toStringEmpty = @"{""bodyparts"":[]}";

	/// <summary>
	/// Bit i marks part i. The fields b, c and d hold parts 32+i, 64+i and 96+i in the same way.
	/// </summary>
	[SerializeField]
	private int a;
	[SerializeField]
	private int b;
	[SerializeField]
	private int c;
	[SerializeField]
	private int d;

	/// <summary>
	/// Bits 0-4, 5-9, 10-14 and 15-19 hold the sizes of a, b, c and d minus one, and bits 20-30
	/// hold Count. An empty group and a one-part group both store 0, so readers test the bit set
	/// itself before trusting its field.
	/// </summary>
	[SerializeField]
	private int data;

	#region count
	/// <inheritdoc/>
	public int Count {
		get {
			return (data >> 20) & 2047;
		}
		private set {
			// Rewrites only bits 20-30 and keeps the per-group fields.
			data = (data & -2146435073) | ((value & 2047) << 20);
		}
	}
	#endregion

	#region constructors
	/// <summary>
	/// Create a bodypart collection with one body part.
	/// </summary>
	/// <param name="part0">The first part to add.</param>
	public BodyPartMask(BodyPart part0) : this() {
		// Chaining to this() zeroes all five fields, which a struct needs before Add can run on
		// it. Add ignores duplicates, so Count can end below the number of arguments.
		Add(part0);
	}
	/// <summary>
	/// Create a bodypart collection with two body parts.
	/// </summary>
	/// <param name="part0">The first part to add.</param>
	/// <param name="part1">The second part to add.</param>
	public BodyPartMask(BodyPart part0, BodyPart part1) : this() {
		Add(part0);
		Add(part1);
	}
	/// <summary>
	/// Create a bodypart collection with three body parts.
	/// </summary>
	/// <param name="part0">The first part to add.</param>
	/// <param name="part1">The second part to add.</param>
	/// <param name="part2">The third part to add.</param>
	public BodyPartMask(BodyPart part0, BodyPart part1, BodyPart part2) : this() {
		Add(part0);
		Add(part1);
		Add(part2);
	}
	/// <summary>
	/// Create a bodypart collection with four body parts.
	/// </summary>
	/// <param name="part0">The first part to add.</param>
	/// <param name="part1">The second part to add.</param>
	/// <param name="part2">The third part to add.</param>
	/// <param name="part3">The fourth part to add.</param>
	public BodyPartMask(BodyPart part0, BodyPart part1, BodyPart part2, BodyPart part3) : this() {
		Add(part0);
		Add(part1);
		Add(part2);
		Add(part3);
	}
	/// <summary>
	/// Create a bodypart collection with five body parts.
	/// </summary>
	/// <param name="part0">The first part to add.</param>
	/// <param name="part1">The second part to add.</param>
	/// <param name="part2">The third part to add.</param>
	/// <param name="part3">The fourth part to add.</param>
	/// <param name="part4">The fifth part to add.</param>
	public BodyPartMask(BodyPart part0, BodyPart part1, BodyPart part2, BodyPart part3, BodyPart part4) : this() {
		Add(part0);
		Add(part1);
		Add(part2);
		Add(part3);
		Add(part4);
	}
	/// <summary>
	/// Create a bodypart collection with six body parts.
	/// </summary>
	/// <param name="part0">The first part to add.</param>
	/// <param name="part1">The second part to add.</param>
	/// <param name="part2">The third part to add.</param>
	/// <param name="part3">The fourth part to add.</param>
	/// <param name="part4">The fifth part to add.</param>
	/// <param name="part5">The sixth part to add.</param>
	public BodyPartMask(BodyPart part0, BodyPart part1, BodyPart part2, BodyPart part3, BodyPart part4, BodyPart part5) : this() {
		Add(part0);
		Add(part1);
		Add(part2);
		Add(part3);
		Add(part4);
		Add(part5);
	}
	/// <summary>
	/// Create a bodypart collection with seven body parts.
	/// </summary>
	/// <param name="part0">The first part to add.</param>
	/// <param name="part1">The second part to add.</param>
	/// <param name="part2">The third part to add.</param>
	/// <param name="part3">The fourth part to add.</param>
	/// <param name="part4">The fifth part to add.</param>
	/// <param name="part5">The sixth part to add.</param>
	/// <param name="part6">The seventh part to add.</param>
	public BodyPartMask(BodyPart part0, BodyPart part1, BodyPart part2, BodyPart part3, BodyPart part4, BodyPart part5, BodyPart part6) : this() {
		Add(part0);
		Add(part1);
		Add(part2);
		Add(part3);
		Add(part4);
		Add(part5);
		Add(part6);
	}
	/// <summary>
	/// Create a bodypart collection with eight body parts.
	/// </summary>
	/// <param name="part0">The first part to add.</param>
	/// <param name="part1">The second part to add.</param>
	/// <param name="part2">The third part to add.</param>
	/// <param name="part3">The fourth part to add.</param>
	/// <param name="part4">The fifth part to add.</param>
	/// <param name="part5">The sixth part to add.</param>
	/// <param name="part6">The seventh part to add.</param>
	/// <param name="part7">The eighth part to add.</param>
	public BodyPartMask(BodyPart part0, BodyPart part1, BodyPart part2, BodyPart part3, BodyPart part4, BodyPart part5, BodyPart part6, BodyPart part7) : this() {
		Add(part0);
		Add(part1);
		Add(part2);
		Add(part3);
		Add(part4);
		Add(part5);
		Add(part6);
		Add(part7);
	}
	/// <summary>
	/// Create a bodypart collection with at least eight body parts.
	/// </summary>
	/// <param name="part0">The first part to add.</param>
	/// <param name="part1">The second part to add.</param>
	/// <param name="part2">The third part to add.</param>
	/// <param name="part3">The fourth part to add.</param>
	/// <param name="part4">The fifth part to add.</param>
	/// <param name="part5">The sixth part to add.</param>
	/// <param name="part6">The seventh part to add.</param>
	/// <param name="part7">The eighth part to add.</param>
	/// <param name="moreParts">All further parts contained. If empty becomes the same as just 8 parts.</param>
	public BodyPartMask(BodyPart part0, BodyPart part1, BodyPart part2, BodyPart part3, BodyPart part4, BodyPart part5, BodyPart part6, BodyPart part7, params BodyPart[] moreParts) {
		// Zeroed by hand because this overload does not chain to this().
		a = 0;
		b = 0;
		c = 0;
		d = 0;
		data = 0;
		Add(part0);
		Add(part1);
		Add(part2);
		Add(part3);
		Add(part4);
		Add(part5);
		Add(part6);
		Add(part7);
		foreach (BodyPart part in moreParts) {
			Add(part);
		}
	}
	/// <summary>
	/// Adds each element in turn. Duplicates collapse, and the array's order is lost because parts
	/// are stored by value.
	/// </summary>
	public BodyPartMask(BodyPart[] parts) {
		a = 0;
		b = 0;
		c = 0;
		d = 0;
		data = 0;
		foreach(BodyPart part in parts) {
			Add(part);
		}
	}
	/// <summary>
	/// Field-for-field copy. The ref overload below does the same without copying the argument on
	/// the call.
	/// </summary>
	public BodyPartMask(BodyPartMask copy) {
		a = copy.a;
		b = copy.b;
		c = copy.c;
		d = copy.d;
		data = copy.data;
	}
	public BodyPartMask(ref BodyPartMask copy) {
		a = copy.a;
		b = copy.b;
		c = copy.c;
		d = copy.d;
		data = copy.data;
	}
	#endregion

	#region interface inherit
	/// <summary>
	/// Create a collection of body parts based on another collection.
	/// </summary>
	/// <param name="parts">The new collection to fill this one with.</param>
	public BodyPartMask(IEnumerable<BodyPart> parts) {
		// An array goes through the array constructor. A boxed BodyPartMask or a
		// BodyPartMaskSerializable copies the five raw fields directly, bypassing Add. Any other
		// sequence is added part by part.
		if (parts is BodyPart[]) {
			BodyPart[] bodypartarrayexpression = (BodyPart[])parts;
			this = new BodyPartMask(bodypartarrayexpression);
		} else
		if (parts is BodyPartMask) {
			BodyPartMask mask = (BodyPartMask)parts;
			mask.CopyInternalData(out a, out b, out c, out d, out data);
		} else
		if (parts is BodyPartMaskSerializable) {
			BodyPartMaskSerializable mask = (BodyPartMaskSerializable)parts;
			mask.CopyInternalData(out a, out b, out c, out d, out data);
		} else {
			a = 0;
			b = 0;
			c = 0;
			d = 0;
			data = 0;
			foreach(BodyPart part in parts) {
				Add(part);
			}
		}
	}
	#endregion

	/// <inheritdoc/>
	public bool this[BodyPart part] {
		get {
			return Contains(part);
		}
		set {
			// Setting true adds and false removes; nothing changes when the part is already in
			// that state.
			if (value)
				Add(part);
			else
				Remove(part);
		}
	}

	/// <inheritdoc/>
	public BodyPart this[int i] {
		get {
			// Rejects indexes outside 0 to Count-1 before walking the groups.
			if((i < 0) || (i >= ((data >> 20) & 2047))) {
				throw new ArgumentOutOfRangeException(nameof(i), i, $"i<0||i>={nameof(Count)}");
			}
			int partcount;
			// Each group is visited in order only when nonempty, because its field also reads 0
			// when empty. If i is at most the field, the answer lies in this group and i counts
			// down at each set bit; otherwise i drops by the group's size. Example: parts 1, 3 and
			// 32 give a field of 1 for a, so this[2] leaves i = 0 for b and returns 32.
			if (a != 0) {//=0b_0001_1111
				partcount = (data & 31);
				if(i <= partcount) {
					for (int bitshift = 0; bitshift < 32; bitshift++) {
						if ((a & (1 << bitshift)) == (1 << bitshift)) {
							if (i-- == 0) {
								return (BodyPart)bitshift;
							}
						}
					}
				} else {
					i -= (partcount + 1);
				}
			}

			if (b != 0) {//=0b_0011_1110_0000
				partcount = ((data >> 5) & 31);
				if (i <= partcount) {
					for (int bitshift = 0; bitshift < 32; bitshift++) {
						if ((b & (1 << bitshift)) == (1 << bitshift)) {
							if (i-- == 0) {
								return (BodyPart)(bitshift + 32);
							}
						}
					}
				} else {
					i -= (partcount + 1);
				}
			}

			if (c != 0) {//=0b_0111_1100_0000_0000
				partcount = ((data >> 10) & 31);
				if (i <= partcount) {
					for (int bitshift = 0; bitshift < 32; bitshift++) {
						if ((c & (1 << bitshift)) == (1 << bitshift)) {
							if (i-- == 0) {
								return (BodyPart)(bitshift + 64);
							}
						}
					}
				} else {
					i -= (partcount + 1);
				}
			}

			// Whatever index remains is looked up in group d.
			partcount = ((data >> 15) & 31);
			if (i <= partcount) {
				for (int bitshift = 0; bitshift < 31; bitshift++) {
					if ((d & (1 << bitshift)) == (1 << bitshift)) {
						if (i-- == 0) {
							return (BodyPart)(bitshift + 96);
						}
					}
				}
			}
			// Returned when no set bit matched the remaining index.
			return BodyPart._enumcount;
		}
	}

	/// <inheritdoc/>
	public bool Add(BodyPart part) {
		int result;
		// Integer division by 32 picks the group; values of 128 and above reach the default and
		// throw.
		switch (((int)part) / 32) {
			case 0:
				result = 1 << (int)part;
				if ((a & result) != result) {
					// Only a group that already has parts bumps its size field, because an empty
					// group's 0 already means one part. Count grows either way, and subtracting -1
					// adds 1. Example: from empty, Add(3) leaves a's field at 0 and Count at 1;
					// Add(5) then makes the field 1 and Count 2.
					if (a != 0) {
						// The mask clears a's field and the total so both can be rewritten with
						// their new values.
						data = (data & -2146435104) | ((((data & 31) - -1) & 31)) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					}
					a |= result;
					return true;
				}
				return false;
			case 1:
				// Groups b, c and d follow the same rule, each with a mask clearing its own field
				// and the total.
				result = 1 << ((int)part - 32);
				if ((b & result) != result) {
					if (b != 0) {
						data = (data & -2146436065) | (((((data >> 5) & 31) - -1) & 31) << 5) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					}
					b |= result;
					return true;
				}
				return false;
			case 2:
				result = 1 << ((int)part - 64);
				if ((c & result) != result) {
					if (c != 0) {
						data = (data & -2146466817) | (((((data >> 10) & 31) - -1) & 31) << 10) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					}
					c |= result;
					return true;
				}
				return false;
			case 3:
				result = 1 << ((int)part - 96);
				if ((d & result) != result) {
					if (d != 0) {
						data = (data & -2147450881) | (((((data >> 15) & 31) - -1) & 31) << 15) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					}
					d |= result;
					return true;
				}
				return false;
			default:
				throw new ArgumentOutOfRangeException(nameof(part), part, "part<0||part>255");
		}
	}
	/// <summary>
	/// Adds a body part to the current collection or gets the index for a body part.
	/// </summary>
	/// <param name="part">The body part to add or get the index for.</param>
	/// <param name="index">The index of the body part within the collection.</param>
	/// <returns>True if the body part was successfully added, otherwise false.</returns>
	public bool AddOrGetIndex(BodyPart part, out int index) {
		int result;
		// The index is the part's position in ascending order across all groups, reported whether
		// the part is new or already present. It is the sizes of the earlier nonempty groups plus
		// the set bits below the part's own bit in its group.
		switch (((int)part) / 32) {
			case 0:
				result = 1 << (int)part;
				index = 0;
				if ((a & result) != result) {
					// When a was empty, the new part comes first and the index stays 0.
					if (a != 0) {
						for(int bitshift = 0; bitshift < 32; bitshift++) {
							if (result == (1 << bitshift)) {
								break;
							}
							if ((a & (1 << bitshift)) == (1 << bitshift)) {
								index++;
							}
						}
						data = (data & -2146435104) | ((((data & 31) - -1) & 31)) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					}
					a |= result;
					return true;
				} else {
					for (int bitshift = 0; bitshift < 32; bitshift++) {
						if (result == (1 << bitshift)) {
							break;
						}
						if ((a & (1 << bitshift)) == (1 << bitshift)) {
							index++;
						}
					}
				}
				return false;
			case 1:
				// The base is the size of a when a is nonempty, that is, its field plus one.
				index = (a == 0) ? 0 : ((data & 31) + 1);
				result = 1 << ((int)part - 32);
				if ((b & result) != result) {
					if (b != 0) {
						for (int bitshift = 0; bitshift < 32; bitshift++) {
							if (result == (1 << bitshift)) {
								break;
							}
							if ((b & (1 << bitshift)) == (1 << bitshift)) {
								index++;
							}
						}
						data = (data & -2146436065) | (((((data >> 5) & 31) - -1) & 31) << 5) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					}
					b |= result;
					return true;
				} else {
					for (int bitshift = 0; bitshift < 32; bitshift++) {
						if (result == (1 << bitshift)) {
							break;
						}
						if ((b & (1 << bitshift)) == (1 << bitshift)) {
							index++;
						}
					}
				}
				return false;
			case 2:
				// The base is the total size of the nonempty groups among a and b; with both
				// present, that is the two fields plus 2. Example: a with 3 parts (field 2) and b
				// with 2 parts (field 1) gives 2 + 1 + 2 = 5.
				index = (a == 0) ? ((b == 0) ? 0 : (((data >> 5) & 31) + 1)) : ((b == 0) ? ((data & 31) + 1) : (((data >> 5) & 31) + ((data & 31) + 2)));
				result = 1 << ((int)part - 64);
				if ((c & result) != result) {
					if (c != 0) {
						for (int bitshift = 0; bitshift < 32; bitshift++) {
							if (result == (1 << bitshift)) {
								break;
							}
							if ((c & (1 << bitshift)) == (1 << bitshift)) {
								index++;
							}
						}
						data = (data & -2146466817) | (((((data >> 10) & 31) - -1) & 31) << 10) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					}
					c |= result;
					return true;
				} else {
					for (int bitshift = 0; bitshift < 32; bitshift++) {
						if (result == (1 << bitshift)) {
							break;
						}
						if ((c & (1 << bitshift)) == (1 << bitshift)) {
							index++;
						}
					}
				}
				return false;
			case 3:
				// For d the base counts every part outside d: Count when d is empty, else Count
				// minus d's size. Count is read before the update, so a new part is not yet
				// included.
				index = ((d == 0) ? ((data >> 20) & 2047) : (((data >> 20) & 2047) - (((data >> 15) & 31) + 1)));
				result = 1 << ((int)part - 96);
				if ((d & result) != result) {
					if (d != 0) {
						for (int bitshift = 0; bitshift < 32; bitshift++) {
							if (result == (1 << bitshift)) {
								break;
							}
							if ((d & (1 << bitshift)) == (1 << bitshift)) {
								index++;
							}
						}
						data = (data & -2147450881) | (((((data >> 15) & 31) - -1) & 31) << 15) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - -1) & 2047) << 20);
					}
					d |= result;
					return true;
				} else {
					for (int bitshift = 0; bitshift < 32; bitshift++) {
						if (result == (1 << bitshift)) {
							break;
						}
						if ((d & (1 << bitshift)) == (1 << bitshift)) {
							index++;
						}
					}
				}
				return false;
			default:
				throw new ArgumentOutOfRangeException(nameof(part), part, "part<0||part>255");
		}
	}
	/// <inheritdoc/>
	public bool Remove(BodyPart part) {
		int result;
		switch (((int)part) / 32) {
			case 0:
				result = 1 << (int)part;
				if ((a & result) == result) {
					a &= ~result;
					// If clearing the bit empties the group, only the total drops, since a
					// one-part group already stored 0. Otherwise the group field and the total
					// both fall by one.
					if (a != 0) {
						data = (data & -2146435104) | ((((data & 31) - ( 1)) & 31)) | (((((data >> 20) & 2047) -  1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) -  1) & 2047) << 20);
					}
					return true;
				}
				return false;
			case 1:
				result = 1 << ((int)part - 32);
				if ((b & result) == result) {
					b &= ~result;
					if (b != 0) {
						data = (data & -2146436065) | (((((data >> 5) & 31) - 1) & 31) << 5) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					}
					return true;
				}
				return false;
			case 2:
				result = 1 << ((int)part - 64);
				if ((c & result) == result) {
					c &= ~result;
					if (c != 0) {
						data = (data & -2146466817) | (((((data >> 10) & 31) - 1) & 31) << 10) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					}
					return true;
				}
				return false;
			case 3:
				result = 1 << ((int)part - 96);
				if ((d & result) == result) {
					d &= ~result;
					if (d != 0) {
						data = (data & -2147450881) | (((((data >> 15) & 31) - 1) & 31) << 15) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					}
					return true;
				}
				return false;
			default:
				throw new IndexOutOfRangeException();
		}
	}
	/// <summary>
	/// Removes a body part from the current collection and returns the index of the removed element.
	/// </summary>
	/// <param name="part">The body part to remove.</param>
	/// <param name="index">Returns the index of the removed element, if it was actually removed.</param>
	/// <returns>True if the body part was successfully removed, otherwise false.</returns>
	public bool Remove(BodyPart part, out int index) {
		int result;
		switch (((int)part) / 32) {
			case 0:
				result = 1 << (int)part;
				if ((a & result) == result) {
					// The index is counted after the bit is cleared, which finds the same lower
					// set bits, so it is the position the part held before removal.
					index = 0;
					a &= ~result;
					if (a != 0) {
						for (int bitshift = 0; bitshift < 32; bitshift++) {
							if (result == (1 << bitshift)) {
								break;
							}
							if ((a & (1 << bitshift)) == (1 << bitshift)) {
								index++;
							}
						}
						data = (data & -2146435104) | ((((data & 31) - 1) & 31)) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					}
					return true;
				}
				// -1 reports a part that was not present.
				index = -1;
				return false;
			case 1:
				result = 1 << ((int)part - 32);
				if ((b & result) == result) {
					index = ((a == 0) ? 0 : ((data & 31) + 1));
					b &= ~result;
					if (b != 0) {
						for (int bitshift = 0; bitshift < 32; bitshift++) {
							if (result == (1 << bitshift)) {
								break;
							}
							if ((b & (1 << bitshift)) == (1 << bitshift)) {
								index++;
							}
						}
						data = (data & -2146436065) | (((((data >> 5) & 31) - 1) & 31) << 5) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					}
					return true;
				}
				index = -1;
				return false;
			case 2:
				result = 1 << ((int)part - 64);
				if ((c & result) == result) {
					index = ((a == 0) ? ((b == 0) ? 0 : (((data >> 5) & 31) + 1)) : ((b == 0) ? ((data & 31) + 1) : (((data >> 5) & 31) + (((data & 31) + 2)))));
					c &= ~result;
					if (c != 0) {
						for (int bitshift = 0; bitshift < 32; bitshift++) {
							if (result == (1 << bitshift)) {
								break;
							}
							if ((c & (1 << bitshift)) == (1 << bitshift)) {
								index++;
							}
						}
						data = (data & -2146466817) | (((((data >> 10) & 31) - 1) & 31) << 10) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					}
					return true;
				}
				index = -1;
				return false;
			case 3:
				result = 1 << ((int)part - 96);
				if ((d & result) == result) {
					// Count and d still include the part here, so the base is Count minus d's size
					// before removal.
					index = ((d == 0) ? ((data >> 20) & 2047) : (((data >> 20) & 2047) - (((data >> 15) & 31) + 1)));
					d &= ~result;
					if (d != 0) {
						for (int bitshift = 0; bitshift < 32; bitshift++) {
							if (result == (1 << bitshift)) {
								break;
							}
							if ((d & (1 << bitshift)) == (1 << bitshift)) {
								index++;
							}
						}
						data = (data & -2147450881) | (((((data >> 15) & 31) - 1) & 31) << 15) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					} else {
						data = (data & -2146435073) | (((((data >> 20) & 2047) - 1) & 2047) << 20);
					}
					return true;
				}
				index = -1;
				return false;
			default:
				throw new IndexOutOfRangeException();
		}
	}

	/// <inheritdoc/>
	public bool Contains(BodyPart part) {
		switch (((int)part) / 32) {
			case 0:
				return ((a & (1 << (int)part)) != (0b00000000000000000000000000000000));
			case 1:
				// C# binds subtraction tighter than <<, so this shifts 1 by the part minus 32.
				return ((b & (1 << ((int)part)-32)) != (0b00000000000000000000000000000000));
			case 2:
				return ((c & (1 << ((int)part)-64)) != (0b00000000000000000000000000000000));
			case 3:
				return ((d & (1 << ((int)part)-96)) != (0b00000000000000000000000000000000));
			default:
				throw new IndexOutOfRangeException();
		}
	}

	/// <inheritdoc/>
	public int IndexOf(BodyPart part) {
		int partshifted;
		int partbit;
		int bitsum;
		int bitmask;
		int partcount;
		// Returns -1 when the part's bit is clear. Otherwise bitsum is set to the group's size and
		// partcount to the number of parts in earlier groups; the switch below adds the set bits
		// below partbit within the group.
		int intindex = ((int)part) / 32;
		switch (intindex) {
			case 0:
				partshifted = (int)part;
				partbit = 1 << partshifted;
				if ((a & partbit) != partbit) {
					return -1;
				} else {
					bitsum = ((data & 31) + 1);
					bitmask = a;
					partcount = 0;
				}
				break;
			case 1:
				partshifted = (int)part - 32;
				partbit = 1 << partshifted;
				if ((b & partbit) != partbit) {
					return -1;
				} else {
					bitsum = (((data >> 5) & 31) + 1);
					bitmask = b;
					partcount = ((a == 0) ? 0 : ((data & 31) + 1));
				}
				break;
			case 2:
				partshifted = (int)part - 64;
				partbit = 1 << partshifted;
				if ((c & partbit) != partbit) {
					return -1;
				} else {
					bitsum = (((data >> 10) & 31) + 1);
					bitmask = c;
					partcount = ((a == 0) ? ((b == 0) ? (0) : (((data >> 5) & 31) + 1)) : ((b == 0) ? ((data & 31) + 1) : (((data & 31) + ((data >> 5) & 31)) + 2)));
				}
				break;
			case 3:
				partshifted = (int)part - 96;
				partbit = 1 << partshifted;
				if ((d & partbit) != partbit) {
					return -1;
				} else {
					bitsum = (((data >> 15) & 31) + 1);
					bitmask = d;
					// Every part outside d comes before d's parts, so the base is Count minus d's
					// size.
					partcount = (((data >> 20) & 2047) - bitsum);
				}
				break;
			default:
				throw new IndexOutOfRangeException();
		}
		int bits = bitsum;
		// A one-part group holds only this part, and in a full group the position within the group
		// equals the bit index.
		switch (bits) {
			case 1:
				return partcount;
			case 2:
				// With two parts, the other bit decides the order. If ours is bit 31, the other is
				// lower. If the other is bit 31 (the sign bit) or numerically larger, ours comes
				// first. Example: with bits 2 and 7, asking for bit 7 gives partcount + 1.
				if (partbit == int.MinValue) {
					return partcount + 1;
				}
				if ((bitmask & int.MinValue) == int.MinValue || (bitmask & ~partbit) > partbit) {
					return partcount;
				} else {
					return partcount + 1;
				}
			case 32:
				return partcount + partshifted;
			default:
				// Keeps only the bits below partbit, all of bits 0-30 when partbit is bit 31. It
				// then counts them by clearing the lowest set bit on each pass. Example: bitmask
				// 0b101101 with partbit 0b100000 leaves 0b01101, which has three bits, so the
				// result is partcount + 3.
				if (partbit == int.MinValue) {
					bitmask &= int.MaxValue;
				} else {
					bitmask &= partbit - 1;
				}
				uint v = (uint)((bitmask < 0) ? (bitmask & int.MaxValue) | int.MinValue : bitmask);
				while (v != 0) {
					v &= (v - 1);
					partcount++;
				}
				return partcount;
		}
	}

	/// <inheritdoc/>
	public override bool Equals(object obj) {
		return obj is BodyPartMask && Equals((BodyPartMask)obj);
	}

	/// <inheritdoc/>
	public override int GetHashCode() {
		// Built only from the fields Equals compares, so equal masks give equal hashes.
		return data ^ ((a | b) & (c | d));
	}

	/// <inheritdoc/>
	public override string ToString() {
		// An empty set returns the fixed empty text. Otherwise the builder's starting capacity
		// allows six characters per part plus the opening and closing pieces.
		int numcached = (data >> 20) & 0b00000000000000000000011111111111;
		if (numcached == 0)
			return toStringEmpty;
		bool started = false;
		StringBuilder builder = new StringBuilder(toStringFormatterStart, (numcached * 6) + toStringFormatterStart.Length + toStringFormatterEnd.Length);

		BodyPart part;
		int added;
		int curindex;
		int matchindex;
		// Each nonempty group appends its set bits in ascending order, with the join text before
		// every name but the first. numcached counts down from Count and returns the closed text
		// at 0. The per-group counter breaks after field-plus-one names.
		if(a != 0) {
			curindex = data & 31;
			added = 0;
			for (int bitshift = 0; bitshift < 32; bitshift++) {
				if ((a & (1 << bitshift)) == (1 << bitshift)) {
					if (started) {
						builder.Append(toStringFormatterJoin);
					} else {
						started = true;
					}
					part = (BodyPart)bitshift;
					builder.Append(part.ToString());
					if(--numcached == 0) {
						builder.Append(toStringFormatterEnd);
						return builder.ToString();
					}
					if (added++ == curindex) {
						break;
					}
				}
			}
		}

		if (b != 0) {
			curindex = (data >> 5) & 31;
			added = 0;
			for (int bitshift = 0; bitshift < 32; bitshift++) {
				if ((b & (1 << bitshift)) == (1 << bitshift)) {
					if (started) {
						builder.Append(toStringFormatterJoin);
					} else {
						started = true;
					}
					part = (BodyPart)(bitshift + 32);
					builder.Append(part.ToString());
					if (--numcached == 0) {
						builder.Append(toStringFormatterEnd);
						return builder.ToString();
					}
					if (added++ == curindex) {
						break;
					}
				}
			}
		}

		if (c != 0) {
			int matchindexcomponents = (data >> 10) & 31;
			matchindex = 0;
			for (int bitshift = 0; bitshift < 32; bitshift++) {
				if ((c & (1 << bitshift)) == (1 << bitshift)) {
					if (started) {
						builder.Append(toStringFormatterJoin);
					} else {
						started = true;
					}
					part = (BodyPart)(bitshift + 64);
					builder.Append(part.ToString());
					if (--numcached == 0) {
						builder.Append(toStringFormatterEnd);
						return builder.ToString();
					}
					if (matchindex++ == matchindexcomponents) {
						break;
					}
				}
			}
		}

		if (d != 0) {
			int matchindexcomponents = (data >> 15) & 31;
			matchindex = 0;
			for (int bitshift = 0; bitshift < 32; bitshift++) {
				if ((d & (1 << bitshift)) == (1 << bitshift)) {
					if (started) {
						builder.Append(toStringFormatterJoin);
					} else {
						started = true;
					}
					part = (BodyPart)(bitshift + 96);
					builder.Append(part.ToString());
					if (--numcached == 0) {
						builder.Append(toStringFormatterEnd);
						return builder.ToString();
					}
					if (matchindex++ == matchindexcomponents) {
						break;
					}
				}
			}
		}

		// Reached only when the set bits found fall short of Count, that is, when the counters and
		// the bit sets disagree.
		throw new InvalidProgramException("this should never hit");
	}
	/// <summary>
	/// True only when the bit sets and the packed counters all match.
	/// </summary>
	public bool Equals(BodyPartMask other) {
		return data == other.data && a == other.a && b == other.b && c == other.c && d == other.d;
	}

	/// <summary>
	/// Compares raw field values supplied by another type, using the same rule as Equals.
	/// </summary>
	internal bool EqualsInternal(int a, int b, int c, int d, int data) {
		return data == this.data && a == this.a && b == this.b && c == this.c && d == this.d;
	}

	/// <inheritdoc/>
	public void Clear() {
		a = 0;
		b = 0;
		c = 0;
		d = 0;
		data = 0;
	}

	/// <inheritdoc/>
	public void CopyTo(BodyPart[] array, int arrayIndex) {
		// Writes the parts in the same order as ToString and the enumerator, starting at
		// arrayIndex and stopping after Count entries. An array without room for them throws on
		// the array access.
		int numcached = (data >> 20) & 0b00000000000000000000011111111111;
		if (numcached == 0)
			return;
		int curindex;
		int added;
		int matchindex;
		if (a != 0) {
			curindex = data & 31;
			added = 0;
			for (int bitshift = 0; bitshift < 32; bitshift++) {
				if ((a & (1 << bitshift)) == (1 << bitshift)) {
					array[arrayIndex++] = (BodyPart)bitshift;
					if (--numcached == 0) {
						return;
					}
					if(added++ == curindex) {
						break;
					}
				}
			}
		}
		if (b != 0) {
			curindex = (data >> 5) & 31;
			added = 0;
			for (int bitshift = 0; bitshift < 32; bitshift++) {
				if ((b & (1 << bitshift)) == (1 << bitshift)) {
					array[arrayIndex++] = (BodyPart)(bitshift + 32);
					if (--numcached == 0) {
						return;
					}
					if (added++ == curindex) {
						break;
					}
				}
			}
		}
		if (c != 0) {
			int matchindexcomponents = (data >> 10) & 31;
			matchindex = 0;
			for (int bitshift = 0; bitshift < 32; bitshift++) {
				if ((c & (1 << bitshift)) == (1 << bitshift)) {
					array[arrayIndex++] = (BodyPart)(bitshift + 64);
					if (--numcached == 0) {
						return;
					}
					if (matchindex++ == matchindexcomponents) {
						break;
					}
				}
			}
		}
		if (d != 0) {
			int matchindexcomponents = (data >> 15) & 31;
			matchindex = 0;
			for (int bitshift = 0; bitshift < 32; bitshift++) {
				if ((d & (1 << bitshift)) == (1 << bitshift)) {
					array[arrayIndex++] = (BodyPart)(bitshift + 96);
					if (--numcached == 0) {
						break;
					}
					if (matchindex++ == matchindexcomponents) {
						return;
					}
				}
			}
		}
	}

	#region interface implementations
	void ICollection<BodyPart>.Add(BodyPart item) {
		// The bool result is dropped, so a duplicate added through ICollection changes nothing and
		// reports nothing.
		Add(item);
	}
	bool ICollection<BodyPart>.IsReadOnly {
		get {
			return false;
		}
	}

	/// <inheritdoc/>
	public Enumerator GetEnumerator() {
		// Returns the struct enumerator, which foreach over a BodyPartMask uses directly; the
		// interface forms below box it.
		return new Enumerator(this);
	}
	IEnumerator<BodyPart> IEnumerable<BodyPart>.GetEnumerator() {
		return GetEnumerator();
	}
	IEnumerator IEnumerable.GetEnumerator() {
		return GetEnumerator();
	}

	void IList<BodyPart>.Insert(int index, BodyPart item) {
		// A part's position follows from its value, so inserting at a chosen index is refused.
		throw new NotSupportedException();
	}
	void IList<BodyPart>.RemoveAt(int index) {
		// Looks up the part at that index, then removes it by value.
		Remove(this[index]);
	}
	BodyPart IList<BodyPart>.this[int index] {
		get {
			return this[index];
		}
		set {
			// Writing an element is refused; only reads go through this indexer.
			throw new NotSupportedException();
		}
	}
	#endregion
	#region internal
	/// <summary>
	/// Hands out the five raw fields for other types that store or rebuild a mask.
	/// </summary>
	internal void CopyInternalData(out int a, out int b, out int c, out int d, out int data) {
		a = this.a;
		b = this.b;
		c = this.c;
		d = this.d;
		data = this.data;
	}
	/// <summary>
	/// Writes the raw fields without checks. The counters in data must match the bit sets, because
	/// the index members and the enumerator read them.
	/// </summary>
	internal void SetInternalData(int a, int b, int c, int d, int data) {
		this.a = a;
		this.b = b;
		this.c = c;
		this.d = d;
		this.data = data;
	}
	/// <summary>
	/// Builds a mask from raw fields straight into the out parameter, with the same requirement
	/// that data matches the bits.
	/// </summary>
	internal static void CreateInternal(int a, int b, int c, int d, int data, out BodyPartMask mask) {
		mask.a = a;
		mask.b = b;
		mask.c = c;
		mask.d = d;
		mask.data = data;
	}
	#endregion
}
