/*
 * Refers to one entry of a body-part map through a weak reference, so holding the handle does not
 * keep the map alive; the default value serves as the invalid handle and reports index -1 and no
 * map.
 */
using System;
using System.Runtime.CompilerServices;

public struct BodyPartIndex
{
	internal readonly WeakReference weakRef;

	internal readonly uint version;

	private readonly sbyte _index;

	private readonly byte _bodyPart;

	private readonly bool constructed;

	public readonly bool valid;

	public int index
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		get
		{
			if (!constructed)
			{
				return -1;
			}
			return _index;
		}
	}

	public BodyPart bodyPart
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		get
		{
			return (BodyPart)_bodyPart;
		}
	}

	public BodyPartMapBase map
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		get
		{
			// Returns null both for a default handle and once the referenced map has been
			// collected.
			if (!constructed || !weakRef.IsAlive)
			{
				return null;
			}
			return (BodyPartMapBase)weakRef.Target;
		}
	}

	public bool hasMap
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		get
		{
			return constructed && weakRef.IsAlive;
		}
	}

	public static BodyPartIndex invalid
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		get
		{
			return default(BodyPartIndex);
		}
	}

	internal BodyPartIndex(WeakReference weakRef, uint version, BodyPart bodyPart, int index)
	{
		if (weakRef == null)
		{
			throw new ArgumentNullException("Internal error, something misused BodyPartIndex in Facepunch.Intersect.dll");
		}
		this.weakRef = weakRef;
		this.version = version;
		_index = (sbyte)index;
		_bodyPart = (byte)bodyPart;
		// An index of -1 makes the handle invalid, yet constructed stays true, so hasMap can still
		// report a live map.
		valid = _index != -1;
		constructed = true;
	}
}
