/*
 * Walks a BodyPartMask's parts in ascending order, group a first, then b, c and d, keeping all
 * progress in one packed uint. MoveNext decodes that uint, moves to the next nonempty group when
 * the current one is used up, scans upward for the next set bit and writes the new position back.
 * Current decodes the same uint. Enumeration ends once the group index passes 4 or Count parts
 * have been yielded.
 */
using System;
using System.Collections.Generic;

public partial struct BodyPartMask {
	/// <summary>
	/// Used for enumerating over all body parts contained inside a hitboxmask.
	/// </summary>
	public struct Enumerator : IEnumerator<BodyPart> {

		/// <summary>
		/// A copy of the struct taken at construction, so later changes to the source mask are not
		/// seen.
		/// </summary>
		private readonly BodyPartMask mask;
		/// <summary>
		/// Packed position. Bits 0-4 hold 31 minus the bit index last returned. Bits 5-7 hold the
		/// group: 1 to 4 for a to d, 0 before the first call, 5 when finished. Bits 13-20 count the
		/// parts yielded from this group, and bits 21-28 count all parts yielded.
		/// </summary>
		private uint data;

		/// <inheritdoc/>
		public BodyPart Current {
			get {
				// This is group minus one, times 32, plus the bit index. For example, group 2 with
				// low bits 28 gives 32 + 3 = 35.
				return (BodyPart)(((((data >> 5) & 7)-1) * 32) + (31 - (data & 31)));
			}
		}
		/// <inheritdoc/>
		object System.Collections.IEnumerator.Current {
			get {
				return (BodyPart)(((((data >> 5) & 7) - 1) * 32) + (31 - (data & 31)));
			}
		}

		public Enumerator(BodyPartMask mask) {
			this.mask = mask;
			this.data = 0;
		}

		/// <summary>
		/// Takes the raw fields of a serializable mask; a null reference gives an empty mask.
		/// </summary>
		public Enumerator(BodyPartMaskSerializable mask) {
			if (!ReferenceEquals(mask, null)) {
				mask.CopyInternalData(out this.mask.a, out this.mask.b, out this.mask.c, out this.mask.d, out this.mask.data);
			} else {
				this.mask = new BodyPartMask();
			}
			this.data = 0;
		}


		/// <inheritdoc/>
		public void Reset() {
			data = 0;
		}
		/// <inheritdoc/>
		void IDisposable.Dispose() { }


		/// <inheritdoc/>
		public bool MoveNext() {
			// A fresh state of 0 and a just-returned bit 31 both give 31 here, and 31 sends
			// control to the group-advance branch.
			int bitshift = 31 - ((int)data & 31);
			uint nodecounter = (data >> 21) & 255;
			uint iterationcounter, totalcounter;
			int groupbits, groupcount;
			while (true) {
				if (bitshift == 31) {
					iterationcounter = (data >> 5) & 7;
					if (iterationcounter >= 4) {
						return false;
					}
					// Stops once as many parts as the mask's Count have been yielded.
					if (nodecounter >= (uint)((mask.data >> 20) & 2047)) {
						return false;
					}
					// Picks the first nonempty group after the current one. If none is left, the
					// group field becomes 5, so later calls keep returning false.
					switch (iterationcounter + 1) {
						case 1:
							if (mask.a != 0) {
								iterationcounter = 1;
							} else if (mask.b != 0) {
								iterationcounter = 2;
							} else if (mask.c != 0) {
								iterationcounter = 3;
							} else if (mask.d != 0) {
								iterationcounter = 4;
							} else {
								data = 160;
								return false;
							}
							break;
						case 2:
							if (mask.b != 0) {
								iterationcounter = 2;
							} else if (mask.c != 0) {
								iterationcounter = 3;
							} else if (mask.d != 0) {
								iterationcounter = 4;
							} else {
								data = (data & 534773760u) | 160u;
								return false;
							}
							break;
						case 3:
							if (mask.c != 0) {
								iterationcounter = 3;
							} else if (mask.d != 0) {
								iterationcounter = 4;
							} else {
								data = (data & 534773760u) | 160u;
								return false;
							}
							break;
						case 4:
							if (mask.d != 0) {
								iterationcounter = 4;
							} else {
								data = (data & 534773760u) | 160u;
								return false;
							}
							break;
						default:
							data = (data & 534773760u) | 160u;
							return false;
					}
					// Begins the new group with its per-group counter at 0. Setting bitshift to -1
					// makes the scan start at bit 0, and the yielded total survives in the local
					// nodecounter.
					data = (iterationcounter << 5) | 31;
					totalcounter = 0;
					bitshift = -1;
				} else {
					totalcounter = (data >> 13) & 255;
					iterationcounter = (data >> 5) & 7;
				}
				switch (iterationcounter) {
					case 1:
						groupbits = mask.a;
						groupcount = mask.data & 31;
						break;
					case 2:
						groupbits = mask.b;
						groupcount = (mask.data >> 5) & 31;
						break;
					case 3:
						groupbits = mask.c;
						groupcount = (mask.data >> 10) & 31;
						break;
					case 4:
						groupbits = mask.d;
						groupcount = (mask.data >> 15) & 31;
						break;
					default:
						throw new InvalidProgramException("Enumerator has gone awol");
				}
				// The group field stores size minus one. A group of 3 parts stores 2, so it allows
				// yields while 0, 1 or 2 parts have been taken.
				if (totalcounter++ <= (uint)groupcount) {
					while (++bitshift <= 31) {
						if ((groupbits & (1 << bitshift)) == (1 << bitshift)) {
							// Saves the totals, the group and 31 minus the found bit, so the next
							// call resumes just above this bit.
							data = (((nodecounter + 1) & 255) << 21) | ((totalcounter << 13) & 2088960) | (iterationcounter << 5) | (uint)(31 - bitshift);
							return true;
						}
					}
				}
				// No set bit remains in this group, so 31 forces a move to the next group.
				bitshift = 31;
			}
		}
	}
}
