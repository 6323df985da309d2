/*
 * Keeps a rig (A) and the matching transforms (B) in rig bone order on a GameObject, and exposes
 * them as read-only lists. Reset fills B by path lookups against the rig when one is set.
 * ParentDownOrdered and ChildUpOrdered are lightweight views over the same array that reorder it
 * through the rig's m_BoneDepthSorted table, forwards and backwards, with IndexOf mapping back
 * through m_BoneDepthUnSort. Every mutating list member throws NotSupportedException. The editor
 * helper adds or refreshes the component, but only in the editor outside play mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Type = System.Type;
using Transform = UnityEngine.Transform;
using Vector3 = UnityEngine.Vector3;
using Quaternion = UnityEngine.Quaternion;
using GameObject = UnityEngine.GameObject;

namespace Facepunch.Actor
{
	public sealed class BoneStructure : MonoBehaviour, IList<Transform>
	{
		// structure
		[SerializeField] internal ActorRig A;
		/// <summary>
		/// Indexed like the rig's bone paths; an entry is null where the path lookup found no
		/// transform.
		/// </summary>
		[SerializeField] internal Transform[] B;

		// populate
		void Reset()
		{
			// With a rig, B is rebuilt from paths under this object; without one, an existing
			// array is kept and a missing one becomes a shared empty array so Length reads never
			// hit null.
			if (A)
			{
				this.B = this.A.BuildBoneTransformArray(this.transform);
			}
			else if (this.B == null)
			{
				this.B = Empty.Array;
			}
		}

		// value accessors
		public Transform[] rigOrderedTransformArray { get { return this.B; } }
		public ActorRig actorRig { get { return this.A; } }

		/// <summary>
		/// Each read creates a new view struct that only wraps this component, so it is cheap and
		/// always reflects the current B.
		/// </summary>
		public ParentDownOrdered parentDown { get { return new ParentDownOrdered(this); } }
		public ChildUpOrdered childUp { get { return new ChildUpOrdered(this); } }

		// interface
		public Enumerator GetEnumerator() { return new Enumerator(this); }
		IEnumerator<Transform> IEnumerable<Transform>.GetEnumerator() { return new Enumerator(this); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return new Enumerator(this); }

		public int IndexOf(Transform item) { return Array.IndexOf(this.B, item); }
		/// <summary>
		/// Reachable only through the IList interface; reads go straight to rig order and any write
		/// throws.
		/// </summary>
		Transform IList<Transform>.this[int index] { get { return B[index]; } set { throw new NotSupportedException("Read only"); } }

		public bool Contains(Transform item) { return Array.IndexOf(this.B, item) != -1; }

		public void CopyTo(Transform[] array, int arrayIndex) { this.B.CopyTo(array, arrayIndex); }
		int ICollection<Transform>.Count { get { return this.B.Length; } }
		public bool IsReadOnly { get { return true; } }
		void IList<Transform>.Insert(int index, Transform item) { throw new NotSupportedException("Read only"); }
		void IList<Transform>.RemoveAt(int index) { throw new NotSupportedException("Read only"); }
		void ICollection<Transform>.Add(Transform item) { throw new NotSupportedException("Read only"); }
		void ICollection<Transform>.Clear() { throw new NotSupportedException("Read only"); }
		bool ICollection<Transform>.Remove(Transform item) { throw new NotSupportedException("Read only"); }

		// editor utility
		public static void EditorOnly_AddOrUpdateBoneStructure(GameObject gameObject, ActorRig rig)
		{
			if (Application.isEditor && !Application.isPlaying)
			{
				var boneStructure = gameObject.GetComponent<BoneStructure>();
				if (!boneStructure)
				{
					boneStructure = gameObject.AddComponent<BoneStructure>();
				}
				boneStructure.A = rig;
				// Reset is called directly so B is rebuilt right after the rig is assigned.
				boneStructure.Reset();
			}
			else
			{
				Debug.LogError("Cannot use now", gameObject);
			}
		}

		// data storage
		static class Empty
		{
			/// <summary>
			/// One zero-length array shared by all empty structures.
			/// </summary>
			public static readonly Transform[] Array = new Transform[0];
		}

		// rig order enumeration
		public struct Enumerator : IEnumerator<Transform>
		{
			[NonSerialized] BoneStructure owner;
			/// <summary>
			/// Positions are stored as short, so the cast limits enumeration to 32767 entries.
			/// </summary>
			[NonSerialized] short pos;
			[NonSerialized] short end;

			/// <summary>
			/// Once past the end, Current yields null instead of throwing.
			/// </summary>
			public Transform Current { get { return pos >= end ? null : owner.B[pos]; } }
			object System.Collections.IEnumerator.Current { get { return pos >= end ? null : owner.B[pos]; } }

			internal Enumerator(BoneStructure owner)
			{
				this.owner = owner;
				this.pos = -1;
				// A null or destroyed owner gives an end of 0, so enumeration yields nothing.
				this.end = (short)(owner ? owner.B.Length : 0);
			}

			public void Reset()
			{
				this.pos = -1;
				this.end = (short)(owner ? owner.B.Length : 0);
			}

			public void Dispose()
			{
				owner = null;
				// Setting end to pos makes every later MoveNext return false, because ++pos then
				// exceeds end.
				end = pos;
			}

			public bool MoveNext() { return ++pos < end; }
		}

		// parent down enumeration
		public struct ParentDownOrdered : IDisposable, IList<Transform>
		{
			BoneStructure owner;

			// standard structure
			internal ParentDownOrdered(BoneStructure owner)
			{
				this.owner = owner;
			}

			// interface
			public Enumerator GetEnumerator() { return new Enumerator(owner); }
			IEnumerator<Transform> IEnumerable<Transform>.GetEnumerator() { return new Enumerator(owner); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return new Enumerator(owner); }

			/// <summary>
			/// Returns the depth-sorted position of the item's rig index; this agrees with the
			/// indexer only when m_BoneDepthUnSort and m_BoneDepthSorted are inverse orderings.
			/// </summary>
			public int IndexOf(Transform item) { var index = Array.IndexOf(owner.B, item); return index == -1 ? -1 : owner.A.m_BoneDepthUnSort[index]; }
			/// <summary>
			/// Position i maps to B[m_BoneDepthSorted[i]], so position 0 is the first entry of the
			/// sorted table.
			/// </summary>
			public Transform this[int index] { get { return owner.B[owner.A.m_BoneDepthSorted[index]]; } set { throw new NotSupportedException("Read only"); } }

			public bool Contains(Transform item) { return Array.IndexOf(owner.B, item) != -1; }

			/// <summary>
			/// Writes Count entries from arrayIndex onward in sorted order; the target must have
			/// room for all of them.
			/// </summary>
			public void CopyTo(Transform[] array, int arrayIndex) { for (int i = 0, n = owner.B.Length; i < n; ++i) { array[arrayIndex++] = owner.B[owner.A.m_BoneDepthSorted[i]]; } }

			public int Count { get { return owner.B.Length; } }
			public bool IsReadOnly { get { return true; } }
			void IList<Transform>.Insert(int index, Transform item) { throw new NotSupportedException("Read only"); }
			void IList<Transform>.RemoveAt(int index) { throw new NotSupportedException("Read only"); }
			void ICollection<Transform>.Add(Transform item) { throw new NotSupportedException("Read only"); }
			void ICollection<Transform>.Clear() { throw new NotSupportedException("Read only"); }
			bool ICollection<Transform>.Remove(Transform item) { throw new NotSupportedException("Read only"); }

			// blank out
			public void Dispose()
			{
				// Clears only this copy of the struct; other copies still hold the owner.
				owner = null;
			}

			// enumeration
			public struct Enumerator : IEnumerator<Transform>
			{
				[NonSerialized] BoneStructure owner;
				[NonSerialized] short pos;
				[NonSerialized] short end;

				/// <summary>
				/// Reads through the sorted table, so iteration visits bones in the same order as
				/// the view's indexer.
				/// </summary>
				public Transform Current { get { return pos >= end ? null : owner.B[owner.A.m_BoneDepthSorted[pos]]; } }
				object System.Collections.IEnumerator.Current { get { return pos >= end ? null : owner.B[owner.A.m_BoneDepthSorted[pos]]; } }

				internal Enumerator(BoneStructure owner)
				{
					this.owner = owner;
					this.pos = -1;
					this.end = (short)(owner ? owner.B.Length : 0);
				}

				public void Reset()
				{
					this.pos = -1;
					this.end = (short)(owner ? owner.B.Length : 0);
				}

				public void Dispose()
				{
					owner = null;
					end = pos;
				}

				public bool MoveNext() { return ++pos < end; }
			}
		}

		// child up enumeration
		public struct ChildUpOrdered : IDisposable, IList<Transform>
		{
			BoneStructure owner;

			// standard structure
			internal ChildUpOrdered(BoneStructure owner)
			{
				this.owner = owner;
			}

			// interface
			public Enumerator GetEnumerator() { return new Enumerator(owner); }
			IEnumerator<Transform> IEnumerable<Transform>.GetEnumerator() { return new Enumerator(owner); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return new Enumerator(owner); }

			/// <summary>
			/// Mirrors the parent-down position: with 5 bones and a sorted position of 1, the
			/// result is 5 - 1 - 1 = 3.
			/// </summary>
			public int IndexOf(Transform item) { var index = Array.IndexOf(owner.B, item); return index == -1 ? -1 : (owner.B.Length - 1 - owner.A.m_BoneDepthUnSort[index]); }
			/// <summary>
			/// Index 0 reads the last sorted entry; with 5 bones it uses m_BoneDepthSorted[4].
			/// </summary>
			public Transform this[int index] { get { return owner.B[owner.A.m_BoneDepthSorted[owner.B.Length - 1 - index]]; } set { throw new NotSupportedException("Read only"); } }

			public bool Contains(Transform item) { return Array.IndexOf(owner.B, item) != -1; }

			/// <summary>
			/// Fills the target in reverse sorted order, starting at arrayIndex.
			/// </summary>
			public void CopyTo(Transform[] array, int arrayIndex) { for (int i = owner.B.Length - 1; i >= 0; --i) { array[arrayIndex++] = owner.B[owner.A.m_BoneDepthSorted[i]]; } }

			public int Count { get { return owner.B.Length; } }
			public bool IsReadOnly { get { return true; } }
			void IList<Transform>.Insert(int index, Transform item) { throw new NotSupportedException("Read only"); }
			void IList<Transform>.RemoveAt(int index) { throw new NotSupportedException("Read only"); }
			void ICollection<Transform>.Add(Transform item) { throw new NotSupportedException("Read only"); }
			void ICollection<Transform>.Clear() { throw new NotSupportedException("Read only"); }
			bool ICollection<Transform>.Remove(Transform item) { throw new NotSupportedException("Read only"); }

			// blank out
			public void Dispose()
			{
				owner = null;
			}

			// enumeration
			public struct Enumerator : IEnumerator<Transform>
			{
				[NonSerialized] BoneStructure owner;
				[NonSerialized] short pos;

				/// <summary>
				/// A negative position means the enumerator is exhausted or disposed, so Current
				/// yields null.
				/// </summary>
				public Transform Current { get { return pos < 0 ? null : owner.B[owner.A.m_BoneDepthSorted[pos]]; } }
				object System.Collections.IEnumerator.Current { get { return pos < 0 ? null : owner.B[owner.A.m_BoneDepthSorted[pos]]; } }

				internal Enumerator(BoneStructure owner)
				{
					this.owner = owner;
					// Starts one past the last index, so the first MoveNext lands on the final
					// sorted entry.
					this.pos = (short)(owner ? owner.B.Length : 0);
				}

				public void Reset()
				{
					this.pos = (short)(owner ? owner.B.Length : 0);
				}

				public void Dispose()
				{
					owner = null;
					// -1 makes MoveNext fail immediately and keeps Current null.
					pos = -1;
				}

				/// <summary>
				/// Compares first, then decrements: with 3 bones pos goes 3→2, 2→1, 1→0 returning
				/// true, visiting sorted entries 2, 1, 0, then 0→-1 returns false.
				/// </summary>
				public bool MoveNext() { return pos-- > 0; }
			}
		}
	}
}
