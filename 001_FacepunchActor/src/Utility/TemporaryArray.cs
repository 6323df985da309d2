/*
 * Lends out arrays of an exact length from a static per-element-type cache indexed by size, so
 * repeated requests reuse the same storage. ForSize returns a wrapper, and Dispose clears its
 * contents and drops its reference. Wrappers of equal size share one array, so one must be
 * disposed before the next is used.
 */
using System;
using Object = UnityEngine.Object;
using Type = System.Type;
using Transform = UnityEngine.Transform;
using Vector3 = UnityEngine.Vector3;
using Quaternion = UnityEngine.Quaternion;
using Matrix4x4 = UnityEngine.Matrix4x4;
using Component = UnityEngine.Component;
using GameObject = UnityEngine.GameObject;
using Debug = UnityEngine.Debug;
using Application = UnityEngine.Application;

namespace Facepunch.Actor.Utility
{
	public struct TemporaryArray<T> : IDisposable
	{
		static T[][] bySize;

		static int bySizeSize;

		bool active;

		public readonly int size;

		public T[] array;

		TemporaryArray(int size, T[] array)
		{
			this.size = size;
			this.array = array;
			this.active = true;
		}

		public void Dispose()
		{
			if (active)
			{
				Array.Clear(array, 0, size);
				array = null;
				active = false;
			}
		}

		public static TemporaryArray<T> ForSize(int size)
		{
			if (size < 0)
			{
				throw new ArgumentOutOfRangeException("size", "size<0");
			}
			T[] array;
			if (bySizeSize <= size)
			{
				// Growing to size + 1 slots makes index size valid: with 4 slots and a request for
				// 6, a 7-slot table is made, slots 0–3 are copied over and slot 6 gets a new
				// array.
				var grown = new T[size + 1][];
				for (int i = 0; i < bySizeSize; i++)
				{
					grown[i] = bySize[i];
				}
				bySize = grown;
				bySizeSize = grown.Length;
				array = bySize[size] = new T[size];
			}
			else
			{
				array = bySize[size];
				if (array == null)
				{
					array = bySize[size] = new T[size];
				}
			}
			return new TemporaryArray<T>(size, array);
		}
	}
}
