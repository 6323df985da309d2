/*
 * Maps body parts to values. The base class keeps a serialized BodyPartMaskSerializable of keys,
 * and BodyPartMap<T> keeps a List<T> whose positions match the mask's positions one for one. Every
 * key change goes through the Mask_ helpers, which bump a version counter; the derived class then
 * inserts, removes or replaces the value at the index the mask reported. BodyPartIndex handles
 * store a position, that version and a weak reference to the map, so handle-based access can
 * reject a stale or foreign handle. Enumeration walks the mask and the list together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

/// <summary>
/// Owns the key set and the versioning that validates BodyPartIndex handles; it holds no values.
/// </summary>
[Serializable]
public abstract class BodyPartMapBase {
	[SerializeField, HideInInspector] BodyPartMaskSerializable mask;
	[NonSerialized] WeakReference _weakRefThis;
	/// <summary>
	/// Bumped by each mask change to the key set; a handle whose stored version differs is treated
	/// as stale.
	/// </summary>
	[NonSerialized] uint version;
	/// <summary>
	/// Lets checks tell "no weak reference yet" apart from a match with a handle whose weakRef is
	/// also null.
	/// </summary>
	[NonSerialized] bool madeWeakRef;
	
	public int Count {
		get {
			return mask.Count;
		}
	}
	
	/// <summary>
	/// Created on first use and then reused, so every handle from this map shares one WeakReference
	/// and reference comparison identifies the map without the handle keeping the map alive.
	/// </summary>
	WeakReference weakRefThis {
		get {
			if (!madeWeakRef) {
				_weakRefThis = new WeakReference(this);
				madeWeakRef = true;
			}
			return _weakRefThis;
		}
	}
	
	public BodyPartMapBase() {
		mask = new BodyPartMaskSerializable();
	}

    /// <summary>
    /// True only when part was newly added, with index as its new position; false with the existing
    /// position otherwise. Only additions bump version.
    /// </summary>
    internal bool Mask_AddOrGetIndex(BodyPart part, out int index) {
        if (mask.AddOrGetIndex(part, out index)) {
            ++version;
            return true;
        }

        return false;
    }

	/// <summary>
	/// Bumps version only if something was removed; removing an absent part leaves handles valid.
	/// </summary>
	internal bool Mask_Remove(BodyPart part) {
        if (mask.Remove(part)) {
            ++version;
            return true;
        }

        return false;
    }

    internal bool Mask_Remove(BodyPart part, out int index) {
        if (mask.Remove(part, out index)) {
            ++version;
            return true;
        }
        
        return false;
    }

    internal int Mask_IndexOf(BodyPart part) {
        return mask.IndexOf(part);
    }
    
    internal int Mask_Count {
        get {
            return mask.Count;
        }
    }
    
    internal BodyPart Mask_Item(int index) {
        return mask[index];
    }

	
	internal bool Mask_Item(BodyPart bodyPart) {
		return mask[bodyPart];
	}
    
    internal BodyPartMask Mask_ToUnserialized {
        get {
            return mask.ToUnserializable();
        }
    }
    
    internal BodyPartMask.Enumerator Mask_GetEnumerator() {
        return mask.GetEnumerator();
    }
	
    /// <summary>
    /// Bumps version even if the mask was already empty.
    /// </summary>
    internal void Mask_Clear() {
        mask.Clear();
        ++version;
    }

	/// <summary>
	/// Throws rather than returning, checking in order: stale version, a handle from another map
	/// (or none ever issued here), then a handle whose own valid flag is false.
	/// </summary>
	internal void ValidateBodyPartIndex(ref BodyPartIndex bpi) {
		if (bpi.version != version)
			throw new ArgumentException("The BodyPartIndex is no longer valid. Avoid modifying a BodyPartMap after accquiring a BodyPartIndex, or use ProcessBodyPartIndex and make sure it returns true before calling", "bpi");
		
		if (!madeWeakRef || !object.ReferenceEquals(bpi.weakRef, _weakRefThis))
			throw new ArgumentException("The BodyPartIndex was not made for this instance. Avoid modifying a BodyPartMap after accquiring a BodyPartIndex, or use ProcessBodyPartIndex and make sure it returns true before calling", "bpi");
		
		if (!bpi.valid)
			throw new ArgumentException("The BodyPartIndex was not .valid. Avoid modifying a BodyPartMap after accquiring a BodyPartIndex, or use ProcessBodyPartIndex and make sure it returns true before calling.");
	}

	/// <summary>
	/// Rebuilds a stale or foreign handle in place against the current version and its bodyPart's
	/// current position. For example, a part at position 3 moves to 2 after an earlier part is
	/// removed, and the handle then points at 2. Check the returned flag before using the indexer.
	/// </summary>
	public bool ProcessBodyPartIndex(ref BodyPartIndex bpi) {
		if (!madeWeakRef || bpi.version != version || !object.ReferenceEquals(bpi.weakRef, _weakRefThis))
			bpi = new BodyPartIndex(weakRefThis, version, bpi.bodyPart, mask.IndexOf(bpi.bodyPart));
		
		return bpi.valid;
	}
	
	/// <summary>
	/// A part that is absent gives position -1; the result is the new handle's valid flag.
	/// </summary>
	public bool MakeBodyPartIndex(BodyPart bodyPart, out BodyPartIndex bpi) {
		return CreateBodyPartIndex(bodyPart, mask.IndexOf(bodyPart), out bpi);
	}
	
	public bool MakeBodyPartIndex(int index, out BodyPartIndex bpi) {
		return CreateBodyPartIndex(mask[index], index, out bpi);
	}
	
	internal bool CreateBodyPartIndex(BodyPart bodyPart, int index, out BodyPartIndex bpi) {
		bpi = new BodyPartIndex(weakRefThis, version, bodyPart, index);
		return bpi.valid;
	}

	public int IndexOfBodyPart(BodyPart bodypart) {
		return Mask_IndexOf(bodypart);
	}
	
	public bool ContainsKey(BodyPart key) {
		return mask[key];
	}
	
	public BodyPartMask Keys {
		get {
			return mask.ToUnserializable();
		}
	}
}

/// <summary>
/// Adds the value list paired with the base mask: list[i] belongs to the part at mask position i,
/// and the methods below update both together.
/// </summary>
public class BodyPartMap<T> : BodyPartMapBase, ICollection<BodyPartPair<T>>, IDictionary<BodyPart, T>, ICollection<KeyValuePair<BodyPart, T>> {
	[SerializeField, HideInInspector] List<T> list;
	
	/// <summary>
	/// Struct enumerator for foreach. It advances the list and then the mask, stopping when either
	/// runs out; only the list enumerator is disposed, and Reset is not supported.
	/// </summary>
	public struct Enumerator : IEnumerator<BodyPartPair<T>> {
		BodyPartMask.Enumerator bodyPartEnumerator;
		List<T>.Enumerator valueEnumerator;
		
		internal Enumerator(BodyPartMap<T> map) {
			this.bodyPartEnumerator = map.Mask_GetEnumerator();
			this.valueEnumerator = map.list.GetEnumerator();
		}

        public bool MoveNext() {
			return valueEnumerator.MoveNext() && bodyPartEnumerator.MoveNext();
        }

        public void Dispose() {
			valueEnumerator.Dispose();
        }

        void IEnumerator.Reset() {
			throw new NotImplementedException();
        }

		public BodyPartPair<T> Current {
			get {
				return new BodyPartPair<T>(
					bodyPartEnumerator.Current,
					valueEnumerator.Current
				);
			}
		}

		object IEnumerator.Current {
			get {
				return this.Current;
			}
		}
	}

	/// <summary>
	/// Same paired walk, yielding KeyValuePair for the IDictionary and non-generic IEnumerable
	/// views.
	/// </summary>
	private class KeyValuePairEnumerator : IEnumerator<KeyValuePair<BodyPart, T>> {
		BodyPartMask.Enumerator bodyPartEnumerator;
		List<T>.Enumerator valueEnumerator;
		
		internal KeyValuePairEnumerator(BodyPartMap<T> map) {
			this.bodyPartEnumerator = map.Mask_GetEnumerator();
			this.valueEnumerator = map.list.GetEnumerator();
		}
		
        public bool MoveNext() {
			return valueEnumerator.MoveNext() && bodyPartEnumerator.MoveNext();
        }

        public void Dispose() {
			valueEnumerator.Dispose();
        }

        void IEnumerator.Reset() {
			throw new NotImplementedException();
        }

		public KeyValuePair<BodyPart, T> Current {
			get {
				return new KeyValuePair<BodyPart, T>(
					bodyPartEnumerator.Current,
					valueEnumerator.Current
				);
			}
		}

		object IEnumerator.Current {
			get {
				return this.Current;
			}
		}	
	}

	public BodyPartMap() : base() {
		list = new List<T>();
	}

	public BodyPartPair<T> this[int i] {
        get {
            return new BodyPartPair<T>(Mask_Item(i), list[i]);
        }
    }
	
	/// <summary>
	/// ValidateBodyPartIndex throws for a stale, foreign or invalid handle, so list[bpi.index] is
	/// reached only through a handle made since the last key change.
	/// </summary>
	public T this[BodyPartIndex bpi] {
		get {
			ValidateBodyPartIndex(ref bpi);
			
			return list[bpi.index];
		}
		
		set {
			ValidateBodyPartIndex(ref bpi);
			
			list[bpi.index] = value;
		}
	}

    /// <summary>
    /// Throws when part is absent; TryGetValue avoids that.
    /// </summary>
    public T this[BodyPart part] {
        get {
            int index = Mask_IndexOf(part);
            if (index == -1)
                throw new ArgumentOutOfRangeException("part", part, "there was no value given for part");
            return list[index];
        }
        set {
            int index;
            if (Mask_AddOrGetIndex(part, out index)) {
                // The mask already counts the new part, so index == Mask_Count-1 means it was
                // appended. With 3 parts, a fourth at position 3 is added at the end, while one
                // landing at position 1 is inserted there and later values shift up.
                if (index == Mask_Count-1) {
                    list.Add(value);
                } else {
                    list.Insert(index, value);
                }
            } else {
                // Overwrites in place; no position moves, so version and existing handles are
                // unaffected.
                list[index] = value;
            }
        }
    }
	
	#region Dictionary methods
	public bool TryGetValue(BodyPart part, out T value) {
		int i = Mask_IndexOf(part);
		if (i == -1) {
			value = default(T);
			return false;
		}
		
		value = list[i];
		return true;
	}
	
	public bool Remove(BodyPart part) {
		int index;
		if (Mask_Remove(part, out index)) {
			list.RemoveAt(index);
			return true;
		}
		return false;
	}

	public bool Remove(BodyPart part, out int indexRemoved) {
		if (Mask_Remove(part, out indexRemoved)) {
			list.RemoveAt(indexRemoved);
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// True when part was new, false when a value was replaced. The list has not grown yet, so
	/// index == list.Count is the append case, the same test as Mask_Count-1 in the indexer setter.
	/// </summary>
	public bool AddOrReplace(BodyPart part, T value) {
        int index;
        if (Mask_AddOrGetIndex(part, out index)) {
            if (index == list.Count) {
                list.Add(value);
            } else {
                list.Insert(index, value);
            }
            return true;
        } else {
            list[index] = value;
            return false;
        }
	}
	
	public bool AddOrReplace(BodyPart part, T value, out int addedOrOriginalIndex) {
        if (Mask_AddOrGetIndex(part, out addedOrOriginalIndex)) {
            if (addedOrOriginalIndex == list.Count) {
                list.Add(value);
            } else {
                list.Insert(addedOrOriginalIndex, value);
            }
            return true;
        } else {
            list[addedOrOriginalIndex] = value;
            return false;
        }
	}
	
	/// <summary>
	/// Leaves an existing value untouched and returns false; the interface Add overloads turn that
	/// false into ArgumentException.
	/// </summary>
	public bool Add(BodyPart part, T value) {
		int index;
		if (Mask_AddOrGetIndex(part, out index)) {
            if (index == list.Count) {
                list.Add(value);
            } else {
                list.Insert(index, value);
            }
			return true;
        }
        return false;
	}
	
	/// <summary>
	/// On an empty map nothing happens, so version is not bumped.
	/// </summary>
	public void Clear() {
		if (list.Count > 0) {
			list.Clear();
			Mask_Clear();
		}
	}
	
	/// <summary>
	/// The live list: adding or removing through it breaks the pairing with the mask, while
	/// assigning list[i] keeps it.
	/// </summary>
	public List<T> Values {
		get {
			return list;
		}
	}
	
	public Enumerator GetEnumerator() {
		return new Enumerator(this);
	}
	
	IEnumerator<BodyPartPair<T>> IEnumerable<BodyPartPair<T>>.GetEnumerator() {
		return new Enumerator(this);
	}
	
	void IDictionary<BodyPart, T>.Add(BodyPart key, T value) {
		if (!Add(key, value))
			throw new ArgumentException("An element with the same key already exists", "key");
	}
	
	ICollection<BodyPart> IDictionary<BodyPart, T>.Keys {
		get {
			return Keys;
		}
	}
	
	ICollection<T> IDictionary<BodyPart, T>.Values {
		get {
			return list.AsReadOnly();
		}
	}
	
	bool ICollection<KeyValuePair<BodyPart, T>>.IsReadOnly {
		get {
			return false;
		}
	}
	
	void ICollection<KeyValuePair<BodyPart, T>>.Add(KeyValuePair<BodyPart, T> item) {
		if (!Add(item.Key, item.Value))
			throw new ArgumentException("An element with the same key already exists", "key");
	}
	
	/// <summary>
	/// IndexOf(value, index, 1) searches only the slot at index, so this is true only when that
	/// key's own value equals item.Value; the same value under another key does not count.
	/// </summary>
	bool ICollection<KeyValuePair<BodyPart, T>>.Contains(KeyValuePair<BodyPart, T> item) {
		int index = Mask_IndexOf(item.Key);
		if (index != -1)
			return list.IndexOf(item.Value, index, 1) == index;
		
		return false;
	}
	
	void ICollection<KeyValuePair<BodyPart, T>>.CopyTo(KeyValuePair<BodyPart, T>[] array, int arrayIndex) {
		var partEnumerator = Mask_GetEnumerator();
		using (var valueEnumerator = list.GetEnumerator()) {
			while (valueEnumerator.MoveNext() && partEnumerator.MoveNext()) {
				array[arrayIndex++] = new KeyValuePair<BodyPart, T>(
					partEnumerator.Current,
					valueEnumerator.Current
				);
			}
		}
	}
	
	/// <summary>
	/// Removes only when the key's own value equals item.Value; the mask goes first, bumping
	/// version, then the list entry at the same index.
	/// </summary>
	bool ICollection<KeyValuePair<BodyPart, T>>.Remove(KeyValuePair<BodyPart, T> item) {
		int index = Mask_IndexOf(item.Key);
		if (index != -1 && list.IndexOf(item.Value, index, 1) == index) {
			Mask_Remove(item.Key);
			list.RemoveAt(index);
			return true;
		}
		
		return false;
	}
	
	bool ICollection<BodyPartPair<T>>.IsReadOnly {
		get {
			return false;
		}
	}
	
	void ICollection<BodyPartPair<T>>.Add(BodyPartPair<T> item) {
		if (!Add(item.key, item.value))
			throw new ArgumentException("An element with the same key already exists", "key");
	}
	
	bool ICollection<BodyPartPair<T>>.Contains(BodyPartPair<T> item) {
		int index = Mask_IndexOf(item.key);
		if (index != -1)
			return list.IndexOf(item.value, index, 1) == index;
		
		return false;
	}
	
	void ICollection<BodyPartPair<T>>.CopyTo(BodyPartPair<T>[] array, int arrayIndex) {
		var partEnumerator = Mask_GetEnumerator();
		using (var valueEnumerator = list.GetEnumerator()) {
			while (valueEnumerator.MoveNext() && partEnumerator.MoveNext()) {
				array[arrayIndex++] = new BodyPartPair<T>(
					partEnumerator.Current,
					valueEnumerator.Current
				);
			}
		}
	}
	
	bool ICollection<BodyPartPair<T>>.Remove(BodyPartPair<T> item) {
		int index = Mask_IndexOf(item.key);
		if (index != -1 && list.IndexOf(item.value, index, 1) == index) {
			Mask_Remove(item.key);
			list.RemoveAt(index);
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Both the generic KeyValuePair and non-generic enumeration use KeyValuePairEnumerator;
	/// foreach on the concrete type uses the struct Enumerator.
	/// </summary>
	IEnumerator<KeyValuePair<BodyPart, T>> IEnumerable<KeyValuePair<BodyPart, T>>.GetEnumerator() {
		return new KeyValuePairEnumerator(this);
	}
	
	IEnumerator IEnumerable.GetEnumerator() {
		return new KeyValuePairEnumerator(this);
	}
	#endregion
	
	public int IndexOf(T value) {
		return list.IndexOf(value);
	}
	
	/// <summary>
	/// Takes the first matching value in list order and reads the part at that mask position; with
	/// no match it gives BodyPart.Undefined and false.
	/// </summary>
	public bool BodyPartOf(T value, out BodyPart bodypart) {
		int index = list.IndexOf(value);
		
		if (index == -1) {
			bodypart = BodyPart.Undefined;
			return false;
		}

		bodypart = Mask_Item(index);
		return true;
	}

	public BodyPart? BodyPartOf(T value) {
		BodyPart x;
		if (BodyPartOf(value, out x))
			return x;
		
		return null;
	}
}

/// <summary>
/// Closed, non-generic subclass so an IDRemoteBodyPart map is a concrete type carrying
/// [Serializable].
/// </summary>
[Serializable]
public class IDRemoteBodyPartCollection : BodyPartMap<IDRemoteBodyPart> {}
