using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Stores up to 128 BodyPart values as bits: part 0-31 in a, 32-63 in b, 64-95 in c and 96-127 in
/// d. The counts are kept in data so that Count, the index lookups and the listing do not have to
/// scan the bits.
/// </summary>
[Serializable]
public sealed class BodyPartMaskSerializable
    : IList<BodyPart>
{
    const string toStringFormatterStart = "{\"bodyparts\":[\"";
    const string toStringFormatterJoin  = "\",\"";
    const string toStringFormatterEnd   = "\"]}";
    const string toStringEmpty          = "{\"bodyparts\":[]}";
    /// <summary>
    /// Layout of data: bits 0-4, 5-9, 10-14 and 15-19 each hold one less than the number of parts
    /// in a, b, c and d. Bits 20-30 hold the total. A chunk field is read only while its chunk is
    /// nonzero, and it must be 0 whenever the chunk is empty, because the first Add into a chunk
    /// leaves it untouched and it then means one part. Example: a = {1,4,7} gives bits 0-4 = 2 and,
    /// if nothing else is held, total = 3.
    /// </summary>
    [SerializeField]
    int a, b, c, d, data;
    /// <summary>
    /// Raw copy of the bits and packed counts, used to move state between this type and
    /// BodyPartMask without re-adding each part.
    /// </summary>
    internal void CopyInternalData(out int a, out int b, out int c, out int d, out int data)
    {
        a = this.a;
        b = this.b;
        c = this.c;
        d = this.d;
        data = this.data;
    }
    /// <summary>
    /// The five values are stored without any check. The counts in data must agree with the bits in
    /// a-d, because Count, both indexers, IndexOf, ToString and CopyTo trust them.
    /// </summary>
    internal void SetInternalData(int a, int b, int c, int d, int data)
    {
        this.a = a;
        this.b = b;
        this.c = c;
        this.d = d;
        this.data = data;
    }
    /// <summary>
    /// Eleven bits give 0-2047, so the total of at most 128 always fits.
    /// </summary>
    public int Count
    {
        get { return data >> 20 & 0x7FF; } // gets count from bits 20-30 of data
        // Rewrites only bits 20-30 and leaves the per-chunk fields alone; values above 2047 are
        // cut to their low 11 bits.
        private set { data = (data & ~0x7FF00000) | ((value & 0x7FF) << 20); } // sets count to bits 20-30 of data
    }
    public BodyPartMaskSerializable()
    {
    }
    /// <summary>
    /// Every constructor goes through Add, so a repeated part is stored once, and values of 128 or
    /// more throw.
    /// </summary>
    public BodyPartMaskSerializable(BodyPart part0)
    {
        Add(part0);
    }
    public BodyPartMaskSerializable(BodyPart part0, BodyPart part1)
    {
        Add(part0);
        Add(part1);
    }
    public BodyPartMaskSerializable(BodyPart part0, BodyPart part1, BodyPart part2)
    {
        Add(part0);
        Add(part1);
        Add(part2);
    }
    public BodyPartMaskSerializable(BodyPart part0, BodyPart part1, BodyPart part2, BodyPart part3)
    {
        Add(part0);
        Add(part1);
        Add(part2);
        Add(part3);
    }
    public BodyPartMaskSerializable(BodyPart part0, BodyPart part1, BodyPart part2, BodyPart part3, BodyPart part4)
    {
        Add(part0);
        Add(part1);
        Add(part2);
        Add(part3);
        Add(part4);
    }
    public BodyPartMaskSerializable(BodyPart part0, BodyPart part1, BodyPart part2, BodyPart part3, BodyPart part4, BodyPart part5)
    {
        Add(part0);
        Add(part1);
        Add(part2);
        Add(part3);
        Add(part4);
        Add(part5);
    }
    public BodyPartMaskSerializable(BodyPart part0, BodyPart part1, BodyPart part2, BodyPart part3, BodyPart part4, BodyPart part5
        , BodyPart part6)
    {
        Add(part0);
        Add(part1);
        Add(part2);
        Add(part3);
        Add(part4);
        Add(part5);
        Add(part6);
    }
    public BodyPartMaskSerializable(BodyPart part0, BodyPart part1, BodyPart part2, BodyPart part3, BodyPart part4, BodyPart part5
        , BodyPart part6, BodyPart part7)
    {
        Add(part0);
        Add(part1);
        Add(part2);
        Add(part3);
        Add(part4);
        Add(part5);
        Add(part6);
        Add(part7);
    }
    public BodyPartMaskSerializable(BodyPart part0, BodyPart part1, BodyPart part2, BodyPart part3, BodyPart part4, BodyPart part5
        , BodyPart part6, BodyPart part7, params BodyPart[] moreParts)
    {
        Add(part0);
        Add(part1);
        Add(part2);
        Add(part3);
        Add(part4);
        Add(part5);
        Add(part6);
        Add(part7);
        foreach (var part in moreParts)
            Add(part);
    }
    /// <summary>
    /// Duplicates in the array are stored once, so Count can be lower than the array length.
    /// </summary>
    public BodyPartMaskSerializable(BodyPart[] parts)
    {
        foreach (var part in parts)
            Add(part);
    }

    /// <summary>
    /// Instantiates a NON-SERIALIZABLE instance of a BodyPartMask based off of the
    /// values of this instance and return it.
    /// </summary>
    public BodyPartMask ToUnserializable()
    {
        BodyPartMask mask;
        BodyPartMask.CreateInternal(a, b, c, d, data, out mask);
        return mask;
    }
    /// <summary>
    /// Construct a copy of a BodyPartMask.
    /// </summary>
    public BodyPartMaskSerializable(BodyPartMask copy) : this(ref copy) { }
    /// <summary>
    /// Construct a copy of a BodyPartMask.
    /// </summary>
    public BodyPartMaskSerializable(ref BodyPartMask copy)
    {
        // Takes the bits and counts as they are from the source mask.
        copy.CopyInternalData(out a, out b, out c, out d, out data);
    }
    /// <summary>
    /// Copies the BodyParts from an IEnumerable instance.
    /// </summary>
    public BodyPartMaskSerializable(IEnumerable<BodyPart> parts)
    {
        // Arrays are walked directly. Either mask type has its raw bits and counts copied, so no
        // per-part Add is done. Any other sequence goes through Add, which ignores duplicates. A
        // null sequence matches no branch and fails in the final foreach.
        if (parts is BodyPart[])
            foreach (var part in (BodyPart[])parts)
                Add(part);
        else if (parts is BodyPartMask)
            ((BodyPartMask)parts).CopyInternalData(out a, out b, out c, out d, out data);
        else if (parts is BodyPartMaskSerializable)
            ((BodyPartMaskSerializable)parts).CopyInternalData(out a, out b, out c, out d, out data);
        else
            foreach (var part in parts)
                Add(part);
    }

    /// <summary>
    /// Setting true adds and setting false removes. Setting a value the set already has does
    /// nothing.
    /// </summary>
    public bool this[BodyPart part]
    {
        get { return Contains(part); }
        set
        {
            if (value)
                Add(part);
            else
                Remove(part);
        }
    }
    /// <summary>
    /// Position order is ascending part value: every part in a comes before every part in b, and so
    /// on. An index therefore becomes a chunk by subtracting whole chunk counts, then a bit by
    /// counting set bits.
    /// </summary>
    public BodyPart this[int i]
    {
        get
        {
            // Check bounds
            if (i < 0 || i >= (data >> 20 & 0x7FF))
                throw new ArgumentOutOfRangeException("i", i, "i<0||i>=Count");
            // Within each chunk, t is the chunk count minus one, so i <= t means the index falls
            // in this chunk.
            int t;
            // An empty chunk is skipped entirely, because its count field is 0, which would
            // otherwise read as one part.
            if (a != 0)
            {
                // Gets count of a (bits 0-4 in data)
                t = data & 0x1F;
                // Inner iterator for a (index 0-31)
                // Zero based index, so if i is less than or equal to the count then its in this chunk
                if (i <= t)
                {
                    // Iterate bits 0-31 in a
                    for (var j = 0; j < 32; j++)
                        // Check if bit j is 1
                        if ((a & 1 << j) == 1 << j)
                            // Check if i is 0, then i--
                            if (i-- == 0)
                                // This should only be hit for the item at index 'i'
                                return (BodyPart)j;
                }
                // If the hit is not on this chunk, update the index
                else
                    i -= (t + 1);
            }
            if (b != 0)
            {
                // Gets count of b (bits 5-9 in data)
                t = data >> 5 & 0x1F;
                // Inner iterator for b (index 32-63)
                if (i <= t)
                {
                    // Iterate bits 0-31 in b
                    for (var j = 0; j < 32; j++)
                        // Check if bit j is 1
                        if ((b & 1 << j) == 1 << j)
                            // Check if i is 0, then i--
                            if (i-- == 0)
                                // This should only be hit for the item at index 'i'
                                return (BodyPart)j + 32;
                }
                // If the hit is not on this chunk, update the index
                else
                    i -= (t + 1);
            }
            if (c != 0)
            {
                // Gets count of c (bits 10-14 in data)
                t = data >> 10 & 0x1F;
                // Inner iterator for c (index 64-95)
                if (i <= t)
                {
                    // Iterate bits 0-31 in c
                    for (var j = 0; j < 32; j++)
                        // Check if bit j is 1
                        if ((c & 1 << j) == 1 << j)
                            // Check if i is 0, then i--
                            if (i-- == 0)
                                // This should only be hit for the item at index 'i'
                                return (BodyPart)j + 64;
                }
                // If the hit is not on this chunk, update the index
                else
                    i -= (t + 1);
            }
            // Gets count of d (bits 15-19 in data)
            t = data >> 15 & 0x1F;
            // Inner iterator for d (index 96-127)
            // This is the last chunk of bits, so if we hit this code it has to be in this chunk
            if (i <= t)
            {
                // Iterate bits 0-31 in d
                for (var j = 0; j < 32; j++)
                    // Check if bit j is 1
                    if ((d & 1 << j) == 1 << j)
                        // Check if i is 0, then i--
                        if (i-- == 0)
                            // This should only be hit for the item at index 'i'
                            return (BodyPart)j + 96;
            }
            // We should never reach this point, return an invalid BodyPart
            return BodyPart.NONE;
        }
    }

    public bool Add(BodyPart part)
    {
        switch ((int)part / 32)
        {
            case 0:
            {
                // Init a (Count handled below)
                var mask = 1 << (int)part;
                // Check if part already contained
                if ((a & mask) == mask)
                    return false;
                else if (a != 0) // Check if there's already BodyParts in part A
                    // Set data(0-4) count of a, and increment overall count
                    data = (data & ~0x7FF0001F) | (1 + (data & 0x1F) & 0x1F) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                else // This is the first of counti, increment overall count
                    // Zero all non count ((int)Count<<20)
                    data = (data & ~0x7FF00000) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                // The bit is set only after the a != 0 test, because that test decides whether the
                // chunk field is bumped or left at 0 to mean one part. Setting it earlier would
                // make the first part of a chunk count as two.
                a |= mask;
                return true;
            }
            // Shift binds looser than subtraction in C#, so in this case and the ones below, 1 <<
            // (int)part - 32 is 1 << ((int)part - 32).
            case 1:
            {
                // Init b (Count handled below)
                var mask = 1 << (int)part - 32;
                // Check if part already contained
                if ((b & mask) == mask)
                    return false;
                else if (b != 0) // Check if there's already BodyParts in part B
                    // Set data(5-9) count of b, and increment overall count
                    data = (data & ~0x7FF003E0) | ((1 + (data >> 5 & 0x1F) & 0x1F) << 5) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                else // This is the first of counti, increment overall count
                    // Zero all non count ((int)Count<<20)
                    data = (data & ~0x7FF00000) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                b |= mask;
                return true;
            }
            case 2:
            {
                // Init C (Count handled below)
                var mask = 1 << (int)part - 64;
                // Check if part already contained
                if ((c & mask) == mask)
                    return false;
                else if (c != 0) // Check if there's already BodyParts in part C
                    // Set data(10-14) count of c, and increment overall count
                    data = (data & ~0x7FF07C00) | ((1 + (data >> 10 & 0x1F) & 0x1F) << 10) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                else // This is the first of counti, increment overall count
                    // Zero all non count ((int)Count<<20)
                    data = (data & ~0x7FF00000) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                c |= mask;
                return true;
            }
            case 3:
            {
                // Init d (Count handled below)
                var mask = 1 << ((int)part - 96);
                // Check if part already contained
                if ((d & mask) == mask)
                    return false;
                else if (d != 0) // Check if there's already BodyParts in part D
                    // Set data(15-19) count of d, and increment overall count
                    data = (data & ~0x7FFF8000) | ((1 + (data >> 15 & 0x1F) & 0x1F) << 15) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                else // This is the first of counti, increment overall count
                    // Zero all non count ((int)Count<<20)
                    data = (data & ~0x7FF00000) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                d |= mask;
                return true;
            }
            // Reached for values whose division by 32 falls outside 0-3, such as 128 and above.
            default:
                throw new ArgumentOutOfRangeException("part", part, "part<0||part>255");
        }
    }
    /// <summary>
    /// Adds part if it does not exist and sets the index where part exists,
    /// or -1 if unable to retrieve the index.
    /// </summary>
    public bool AddOrGetIndex(BodyPart part, out int index)
    {
        switch ((int)part / 32)
        {
            case 0:
            {
                // Init a (Count handled below)
                var mask = 1 << (int)part;
                // Count of parts in a whose bit is below this part. That count is the part's
                // position, whether it is already held or about to be added. Example: a = {1,4,7}
                // and part 5 gives 2.
                index = 0;
                // Check if part already contained
                if ((a & mask) == mask)
                {
                    for (var i = 0; i < 32; i++)
                    {
                        if (mask == 1 << i)
                            break;
                        if ((a & 1 << i) == 1 << i)
                            index++;
                    }
                    // On a duplicate, index still reports where the existing part sits, and
                    // nothing is changed.
                    return false;
                }
                else if (a != 0) // Check if there's already BodyParts in part A
                {
                    for (var i = 0; i < 32; i++)
                    {
                        if (mask == 1 << i)
                            break;
                        if ((a & 1 << i) == 1 << i)
                            index++;
                    }
                    // Set data(0-4) count of a, and increment overall count
                    data = (data & ~0x7FF0001F) | (1 + (data & 0x1F) & 0x1F) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                }
                else // This is the first of counti, increment overall count
                    // Zero all non count ((int)Count<<20)
                    data = (data & ~0x7FF00000) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                a |= mask;
                return true;
            }
            case 1:
            {
                // Init b (Count handled below)
                var mask = 1 << (int)part - 32;
                // Base index is the number of parts in a: 0 when a is empty, otherwise its field
                // plus one.
                index = a == 0 ? 0 : 1 + (data & 0x1F);
                // Check if part already contained
                if ((b & mask) == mask)
                {
                    for (var i = 0; i < 32; i++)
                    {
                        if (mask == 1 << i)
                            break;
                        if ((b & 1 << i) == 1 << i)
                            index++;
                    }
                    return false;
                }
                else if (b != 0) // Check if there's already BodyParts in part B
                {
                    for (var i = 0; i < 32; i++)
                    {
                        if (mask == 1 << i)
                            break;
                        if ((b & 1 << i) == 1 << i)
                            index++;
                    }
                    // Set data(5-9) count of b, and increment overall count
                    data = (data & ~0x7FF003E0) | ((1 + (data >> 5 & 0x1F) & 0x1F) << 5) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                }
                else // This is the first of counti, increment overall count
                    // Zero all non count ((int)Count<<20)
                    data = (data & ~0x7FF00000) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                b |= mask;
                return true;
            }
            case 2:
            {
                // Init C (Count handled below)
                var mask = 1 << (int)part - 64;
                // Base index is the number of parts in a and b together. Example: fields 2 and 4
                // with both chunks nonzero give 3 + 5 = 8.
                index = (a == 0)
                              ? (b == 0)
                                    ? 0
                                    : 1 + (data >> 5 & 0x1F)
                              : ((b == 0)
                                     ? 1 + (data & 0x1F)
                                     : (data >> 5 & 0x1F) + (data & 0x1F) + 2);
                // Check if part already contained
                if ((c & mask) == mask)
                {
                    for (var i = 0; i < 32; i++)
                    {
                        if (mask == 1 << i)
                            break;
                        if ((c & 1 << i) == 1 << i)
                            index++;
                    }
                    return false;
                }
                else if (c != 0) // Check if there's already BodyParts in part C
                {
                    for (var i = 0; i < 32; i++)
                    {
                        if (mask == 1 << i)
                            break;
                        if ((c & 1 << i) == 1 << i)
                            index++;
                    }
                    // Set data(10-14) count of c, and increment overall count
                    data = (data & ~0x7FF07C00) | ((1 + (data >> 10 & 0x1F) & 0x1F) << 10) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                }
                else // This is the first of counti, increment overall count
                    // Zero all non count ((int)Count<<20)
                    data = (data & ~0x7FF00000) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                c |= mask;
                return true;
            }
            case 3:
            {
                // Init d (Count handled below)
                var mask = 1 << ((int)part - 96);
                // Taken before the total is incremented, so this is the count of parts outside d.
                // When d is empty, all held parts come before the new one.
                index = d == 0
                            ? (data >> 20 & 0x7FF)
                            : (data >> 20 & 0x7FF) - (1 + (data >> 15 & 0x1F));
                // Check if part already contained
                if ((d & mask) == mask)
                {
                    for (var i = 0; i < 32; i++)
                    {
                        if (mask == 1 << i)
                            break;
                        if ((d & 1 << i) == 1 << i)
                            index++;
                    }
                    return false;
                }
                else if (d != 0) // Check if there's already BodyParts in part D
                {
                    for (var i = 0; i < 32; i++)
                    {
                        if (mask == 1 << i)
                            break;
                        if ((d & 1 << i) == 1 << i)
                            index++;
                    }
                    // Set data(15-19) count of d, and increment overall count
                    data = (data & ~0x7FFF8000) | ((1 + (data >> 15 & 0x1F) & 0x1F) << 15) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                }
                else // This is the first of counti, increment overall count
                    // Zero all non count ((int)Count<<20)
                    data = (data & ~0x7FF00000) | ((1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                d |= mask;
                return true;
            }
            default:
                throw new ArgumentOutOfRangeException("part", part, "part<0||part>255");
        }
    }

    /// <summary>
    /// Mirror of Add. A part that is not held returns false and leaves data unchanged.
    /// </summary>
    public bool Remove(BodyPart part)
    {
        switch ((int)part / 32)
        {
            case 0:
            {
                // Init a
                var mask = 1 << (int)part;
                // Check if part already contained
                if ((a & mask) != mask)
                    return false;

                // Remove part from chunk a
                a &= ~mask;

                // Decrement count, and check if there are any more parts in this chunk
                if (a != 0)
                    // Set count of a and decrement overall count in data
                    data = (data & ~0x7FF0001F) | (-1 + (data & 0x1F) & 0x1F) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                else // count of a is zero so don't set any count, just update overall count
                    data = (data & ~0x7FF00000) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                return true;
            }
            case 1:
            {
                // Init b
                var mask = 1 << (int)part - 32;
                // Check if part already contained
                if ((b & mask) != mask)
                    return false;

                // Remove part from chunk b
                b &= ~mask;

                // Decrement Count, and handle updating data
                if (b != 0)
                    // Set count of b and decrement overall count in data
                    data = (data & ~0x7FF003E0) | ((-1 + (data >> 5 & 0x1F) & 0x1F) << 5) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                else // count of b is zero so don't set any count, just update overall count
                    data = (data & ~0x7FF00000) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                return true;
            }
            case 2:
            {
                // Init c
                var mask = 1 << (int)part - 64;
                // Check if part already contained
                if ((c & mask) != mask)
                    return false;

                // Remove part from chunk c
                c &= ~mask;

                // Decrement count, and handle updating data
                if (c != 0)
                    // Set count of c and decrement overall count in data
                    data = (data & ~0x7FF07C00) | ((-1 + (data >> 10 & 0x1F) & 0x1F) << 10) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                else // count of c is zero so don't set any count, just update overall count
                    data = (data & ~0x7FF00000) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                return true;
            }
            case 3:
            {
                // Init d
                var mask = 1 << (int)part - 96;
                // Check if part already contained
                if ((d & mask) != mask)
                    return false;

                // Remove part from chunk d
                d &= ~mask;

                // Decrement count, and handle updating data
                if (d != 0)
                    // Set count of d and decrement overall count in data
                    data = (data & ~0x7FFF8000) | ((-1 + (data >> 15 & 0x1F) & 0x1F) << 15) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                else // count of d is zero so don't set any count, just update overall count
                    data = (data & ~0x7FF00000) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                return true;
            }
            default:
                throw new IndexOutOfRangeException();
        }
    }
    /// <summary>
    /// Removes part if it exists and sets the index where part existed,
    /// or -1 if it did not exist.
    /// </summary>
    public bool Remove(BodyPart part, out int index)
    {
        switch ((int)part / 32)
        {
            case 0:
            {
                // Init a
                var mask = 1 << (int)part;
                // Check if part already contained
                if ((a & mask) != mask)
                {
                    index = -1;
                    return false;
                }
                // Parts in a come first, so the base index here is 0.
                index = 0;

                // Remove part from chunk a
                a &= ~mask;

                // Decrement count, and check if there are any more parts in this chunk
                if (a != 0)
                {
                    // The bit has already been cleared, so this counts only the remaining parts
                    // below the removed one. That number is the position the part held before
                    // removal.
                    for (var i = 0; i < 32; i++)
                    {
                        if (mask == 1 << i)
                            break;
                        if ((a & 1 << i) == 1 << i)
                            index++;
                    }
                    // Set count of a and decrement overall count in data
                    data = (data & ~0x7FF0001F) | (-1 + (data & 0x1F) & 0x1F) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                }
                else // count of a is zero so don't set any count, just update overall count
                    data = (data & ~0x7FF00000) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                return true;
            }
            case 1:
            {
                // Init b
                var mask = 1 << (int)part - 32;
                // Check if part already contained
                if ((b & mask) != mask)
                {
                    index = -1;
                    return false;
                }
                index = a == 0 ? 0 : 1 + (data & 0x1F);

                // Remove part from chunk b
                b &= ~mask;

                // Decrement Count, and handle updating data
                if (b != 0)
                {
                    for (var i = 0; i < 32; i++)
                    {
                        if (mask == 1 << i)
                            break;
                        if ((b & 1 << i) == 1 << i)
                            index++;
                    }
                    // Set count of b and decrement overall count in data
                    data = (data & ~0x7FF003E0) | ((-1 + (data >> 5 & 0x1F) & 0x1F) << 5) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                }
                else // count of b is zero so don't set any count, just update overall count
                    data = (data & ~0x7FF00000) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                return true;
            }
            case 2:
            {
                // Init c
                var mask = 1 << (int)part - 64;
                // Check if part already contained
                if ((c & mask) != mask)
                {
                    index = -1;
                    return false;
                }
                index = (a == 0)
                            ? (b == 0)
                                  ? 0
                                  : 1 + (data >> 5 & 0x1F)
                            : ((b == 0)
                                   ? 1 + (data & 0x1F)
                                   : (data >> 5 & 0x1F) + (data & 0x1F) + 2);

                // Remove part from chunk c
                c &= ~mask;

                // Decrement count, and handle updating data
                if (c != 0)
                {
                    for (var i = 0; i < 32; i++)
                    {
                        if (mask == 1 << i)
                            break;
                        if ((c & 1 << i) == 1 << i)
                            index++;
                    }
                    // Set count of c and decrement overall count in data
                    data = (data & ~0x7FF07C00) | ((-1 + (data >> 10 & 0x1F) & 0x1F) << 10) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                }
                else // count of c is zero so don't set any count, just update overall count
                    data = (data & ~0x7FF00000) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                return true;
            }
            case 3:
            {
                // Init d
                var mask = 1 << (int)part - 96;
                // Check if part already contained
                if ((d & mask) != mask)
                {
                    index = -1;
                    return false;
                }
                // The part is held, so d is nonzero here. The base is the pre-removal total minus
                // d's pre-removal count.
                index = d == 0
                            ? (data >> 20 & 0x7FF)
                            : (data >> 20 & 0x7FF) - (1 + (data >> 15 & 0x1F));

                // Remove part from chunk d
                d &= ~mask;

                // Decrement count, and handle updating data
                if (d != 0)
                {
                    for (var i = 0; i < 32; i++)
                    {
                        if (mask == 1 << i)
                            break;
                        if ((d & 1 << i) == 1 << i)
                            index++;
                    }
                    // Set count of d and decrement overall count in data
                    data = (data & ~0x7FFF8000) | ((-1 + (data >> 15 & 0x1F) & 0x1F) << 15) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                }
                else // count of d is zero so don't set any count, just update overall count
                    data = (data & ~0x7FF00000) | ((-1 + (data >> 20 & 0x7FF) & 0x7FF) << 20);
                return true;
            }
            default:
                throw new IndexOutOfRangeException();
        }
    }

    /// <summary>
    /// Throws for values whose division by 32 falls outside 0-3, such as 128 and above.
    /// </summary>
    public bool Contains(BodyPart part)
    {
        switch ((int)part / 32)
        {
            case 0:
                return !((a & (1 << (int)part)) == 0);
            case 1:
                return !((b & (1 << ((int)part - 32))) == 0);
            case 2:
                return !((c & (1 << ((int)part - 64))) == 0);
            case 3:
                return !((d & (1 << ((int)part - 96))) == 0);
            default:
                throw new IndexOutOfRangeException();
        }
    }
    /// <summary>
    /// Returns -1 when the part is not held. Otherwise the result is the base offset of earlier
    /// chunks plus the number of set bits below the part in its own chunk.
    /// </summary>
    public int IndexOf(BodyPart part)
    {
        //
        // This whole thing is coded to retrieve the index from data in the quickest way possible,
        // and avoid accessing anything in an arrays index (for speed). This means there's some amount of repetition.
        //
        int mask, chunk, count, partI, t;
        uint v;

        switch ((int)part / 32)
        {
            case 0:
                partI = (int)part;
                mask = 1 << partI;
                if ((a & mask) == 0)
                    return -1;
                // The field holds count minus one, so adding one gives 1-32.
                count = 1 + (data & 0x1F);
                chunk = a;
                t = 0;
                break;
            case 1:
                partI = (int)part - 32;
                mask = 1 << partI;
                if ((b & mask) == 0)
                    return -1;
                count = 1 + (data >> 5 & 0x1F);
                chunk = b;
                t = a == 0 ? 0 : 1 + (data & 0x1F);
                break;
            case 2:
                partI = (int)part - 64;
                mask = 1 << partI;
                if ((c & mask) == 0)
                    return -1;
                count = 1 + (data >> 10 & 0x1F);
                chunk = c;
                t = (a == 0
                         ? (b == 0)
                               ? 0
                               : 1 + (data >> 5 & 0x1F)
                         : (b == 0)
                               ? 1 + (data & 0x1F)
                               : (data & 0x1F) + (data >> 5 & 0x1F) + 2);
                break;
            case 3:
                partI = (int)part - 96;
                mask = 1 << partI;
                if ((d & mask) == 0)
                    return -1;
                count = 1 + (data >> 15 & 0x1F);
                chunk = d;
                // Parts in d come last, so the offset is the total minus d's count.
                t = (data >> 20 & 0x7FF) - count;
                break;
            default:
                throw new IndexOutOfRangeException();
        }

        // Shortcuts for the cases that need no bit counting. Only the default case counts bits.
        switch (count)
        {
            case 0x01:
                // If there is only one bodypart in the chunk, return the index
                return t;
            // With two bits set, the sign bit must be tested apart from the others, because as an
            // int it compares as the smallest value. Example: chunk 0b1010 with mask 0b0010 leaves
            // 0b1000 > 2, so the part is first.
            case 0x02:
                // If the part is the highest bit in the chunk, it is the 2nd item
                if (mask == int.MinValue)
                    return t + 1;
                // If the highest bit in the chunk is set, the part is the 1st item
                if ((chunk & (int.MinValue)) == int.MinValue)
                    return t;
                // If the chunk, after zeroing the part, is greater than the mask
                // the part is the 1st item
                if ((chunk & (~mask)) > mask)
                    return t;
                // Otherwise, this is the 2nd value
                return t + 1;
            case 0x20:
                // If the chunk is full, the index within the chunk is the bit position
                return t + partI;
            // Keeps only the bits below the part and counts them. Example: chunk 0b10110 with mask
            // 0b10000 leaves 0b0110, which adds 2 to t.
            default:
            {
                // Zero all the int values after the mask in the chunk but not it
                if (mask == int.MinValue)
                    chunk &= int.MaxValue; // Remove the MinValue bit from anything bigger than it ('mask-1')
                else
                    chunk &= (mask - 1);
                // If the chunk is negative cast the significant 32nd bit back on
                v = (uint)((chunk < 0) ? ((chunk & int.MaxValue) | (int.MinValue)) : chunk);
                // While there is still stuff left in the chunk, iterate it closer to zero
                while (v != 0u)
                {
                    // Each step clears the lowest set bit, so the loop runs once per part below
                    // this one.
                    v &= v - 1u;
                    ++t;
                }
                // Return t, which is now equal to the index, which is also equal to the number of BodyParts in the chunk before the BodyPart
                return t;
            }
        }
    }

    public override bool Equals(object obj)
    {
        var other = obj as BodyPartMaskSerializable;
        if (other != null)
            return a == other.a && b == other.b && c == other.c && d == other.d && data == other.data;
        return obj is BodyPartMask && Equals((BodyPartMask)obj);
    }
    /// <summary>
    /// Built only from the stored bits and counts, so instances holding the same parts in a
    /// consistent state hash alike.
    /// </summary>
    public override int GetHashCode()
    {
        return data ^ ((a | b) & (c | d));
    }
    public override string ToString()
    {
        var count = data >> 20 & 0x7FF;
        if (count == 0)
            return toStringEmpty;

        var dot = false;
        // Capacity is only an estimate of about six characters per name; the builder grows if the
        // names are longer. Output looks like {"bodyparts":["X","Y"]}, with the fixed empty form
        // returned above when the total is 0.
        var builder = new StringBuilder(toStringFormatterStart, (count * 6) + toStringFormatterStart.Length + toStringFormatterEnd.Length);
        // a
        if (a != 0)
        {
            var t = data & 0x1F;
            for (var i = 0; i < 32; ++i)
                if ((a & 1 << i) == 1 << i)
                {
                    // The join text goes before every name except the first.
                    if (dot)
                        builder.Append(toStringFormatterJoin);
                    else
                        dot = true;
                    builder.Append(((BodyPart)i).ToString());
                    // Returns as soon as the last held part is written, so later chunks are not
                    // scanned.
                    if (--count == 0)
                    {
                        builder.Append(toStringFormatterEnd);
                        return builder.ToString();
                    }
                    // Stops this chunk after its last set bit, so the rest of its high bits are
                    // not scanned.
                    if (t-- == 0)
                        break;
                }
        }
        // b
        if (b != 0)
        {
            var t = data >> 5 & 0x1F;
            for (var i = 0; i < 32; ++i)
                if ((b & 1 << i) == 1 << i)
                {
                    if (dot)
                        builder.Append(toStringFormatterJoin);
                    else
                        dot = true;
                    builder.Append(((BodyPart)i + 32).ToString());
                    if (--count == 0)
                    {
                        builder.Append(toStringFormatterEnd);
                        return builder.ToString();
                    }
                    if (t-- == 0)
                        break;
                }
        }
        // c
        if (c != 0)
        {
            var t = data >> 10 & 0x1F;
            for (var i = 0; i < 32; ++i)
                if ((c & 1 << i) == 1 << i)
                {
                    if (dot)
                        builder.Append(toStringFormatterJoin);
                    else
                        dot = true;
                    builder.Append(((BodyPart)i + 64).ToString());
                    if (--count == 0)
                    {
                        builder.Append(toStringFormatterEnd);
                        return builder.ToString();
                    }
                    if (t-- == 0)
                        break;
                }
        }
        // d
        if (d != 0)
        {
            var t = data >> 15 & 0x1F;
            for (var i = 0; i < 32; ++i)
                if ((d & 1 << i) == 1 << i)
                {
                    if (dot)
                        builder.Append(toStringFormatterJoin);
                    else
                        dot = true;
                    builder.Append(((BodyPart)i + 96).ToString());
                    if (--count == 0)
                    {
                        builder.Append(toStringFormatterEnd);
                        return builder.ToString();
                    }
                    if (t-- == 0)
                        break;
                }
        }
        // Reached only if the counts in data claim more parts than the bits hold.
        throw new InvalidProgramException("this should never hit");
    }

    public bool Equals(BodyPartMask other)
    {
        return other.EqualsInternal(a, b, c, d, data);
    }
    /// <summary>
    /// All zeros is the valid empty state: no bits, total 0 and every chunk field 0.
    /// </summary>
    public void Clear()
    {
        a = b = c = d = data = 0;
    }
    /// <summary>
    /// The array must have room for Count items starting at arrayIndex. A short array throws from
    /// the element write partway through, after some items are already written. Items are written
    /// in ascending part order.
    /// </summary>
    public void CopyTo(BodyPart[] array, int arrayIndex)
    {
        var count = data >> 20 & 0x7FF;
        if (count == 0)
            return;

        // a
        if (a != 0)
        {
            var t = data & 0x1F; // Tracker to not iterate over more than this many items
            for (var i = 0; i < 32; ++i)
                if ((a & 1 << i) == 1 << i)
                {
                    array[arrayIndex++] = (BodyPart)i;
                    if (--count == 0)
                        return;
                    if (t-- == 0)
                        break;
                }
        }
        // b
        if (b != 0)
        {
            var t = data >> 5 & 0x1F; // Tracker to not iterate over more than this many items
            for (var i = 0; i < 32; ++i)
                if ((b & 1 << i) == 1 << i)
                {
                    array[arrayIndex++] = (BodyPart)i + 32;
                    if (--count == 0)
                        return;
                    if (t-- == 0)
                        break;
                }
        }
        // c
        if (c != 0)
        {
            var t = data >> 10 & 0x1F; // Tracker to not iterate over more than this many items
            for (var i = 0; i < 32; ++i)
                if ((c & 1 << i) == 1 << i)
                {
                    array[arrayIndex++] = (BodyPart)i + 64;
                    if (--count == 0)
                        return;
                    if (t-- == 0)
                        break;
                }
        }
        // d
        if (d != 0)
        {
            var t = data >> 15 & 0x1F; // Tracker to not iterate over more than this many items
            for (var i = 0; i < 32; ++i)
                if ((d & 1 << i) == 1 << i)
                {
                    array[arrayIndex++] = (BodyPart)i + 96;
                    if (--count == 0)
                        break;
                    if (t-- == 0)
                        return;
                }
        }
    }

    /// <summary>
    /// Drops the bool result, so the interface caller cannot tell a duplicate from a new part.
    /// </summary>
    void ICollection<BodyPart>.Add(BodyPart item)
    {
        Add(item);
    }
    bool ICollection<BodyPart>.IsReadOnly
    {
        get { return false; }
    }
    /// <summary>
    /// Because this public method has a concrete return type, foreach over this type binds to it
    /// rather than to the interface versions below.
    /// </summary>
    public BodyPartMask.Enumerator GetEnumerator()
    {
        return new BodyPartMask.Enumerator(this);
    }
    IEnumerator<BodyPart> IEnumerable<BodyPart>.GetEnumerator()
    {
        return GetEnumerator();
    }
    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
    /// <summary>
    /// Position is fixed by part value, so a caller cannot choose where a part goes.
    /// </summary>
    void IList<BodyPart>.Insert(int index, BodyPart item)
    {
        throw new NotSupportedException();
    }
    void IList<BodyPart>.RemoveAt(int index)
    {
        // Looks up the part at that position, then removes it. An index outside 0 to Count-1
        // throws from the indexer.
        Remove(this[index]);
    }
    BodyPart IList<BodyPart>.this[int index]
    {
        get { return this[index]; }
        // Writing a part to a chosen position would conflict with the ordering by part value.
        set { throw new NotSupportedException(); }
    }
}
