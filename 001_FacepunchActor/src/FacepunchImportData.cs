using System;
using UnityEngine;

namespace Facepunch.Actor
{
	/// <summary>
	/// This is a utility class built to store references to our generated actor rig/mesh data.
	/// As we currently do not have a good mechanism of tying non-monobehaviours to an asset 
	/// (i.e. ScriptableObject with an asset is supported, plain objects are not)
	/// We tie this class containing all ScriptableObject instances to a the original model prefab.
	/// </summary>
	internal sealed class FacepunchImportData : ScriptableObject
	{
		[SerializeField]
		string importedObject;
		[SerializeField]
		string[] keys;
		[SerializeField]
		UnityEngine.Object[] objects;

		[NonSerialized]
		bool subObjectsChanged;
		[NonSerialized]
		bool setLocked;
		[NonSerialized]
		int? lastFindIndex;

		/// <summary>
		/// Returns true, with the live keys and objects arrays rather than copies, when forced,
		/// when entries were added, or when the imported object guid differs.
		/// </summary>
		internal bool Save(bool force, string guidOfImportedObject, out string[] names, out UnityEngine.Object[] objects)
		{
			Clean();

			if (force || (subObjectsChanged || this.importedObject != guidOfImportedObject))
			{
				this.importedObject = guidOfImportedObject;

				objects = this.objects;
				names = this.keys;

				this.subObjectsChanged = false;
				return true;
			}

			objects = null;
			names = null;
			return false;
		}

		/// <summary>
		/// Clean removes any entries whose object is null
		/// </summary>
		internal void Clean()
		{
			if (objects == null)
			{
				return;
			}

			int resultKeyCount = 0;

			for (int i = 0; i < this.objects.Length; i++)
			{
				if (this.objects[i])
				{
					this.keys[resultKeyCount] = this.keys[i];
					this.objects[resultKeyCount] = this.objects[i];

					resultKeyCount++;
				}
				else
				{
					if (lastFindIndex.HasValue)
					{
						int invalidateIndex = lastFindIndex.Value;
						if (invalidateIndex == i)
						{
							lastFindIndex = null;
						}
						else if (invalidateIndex > i)
						{
							lastFindIndex = invalidateIndex - 1;
						}
					}
				}
			}

			if (resultKeyCount != this.objects.Length)
			{
				Array.Resize(ref this.keys, resultKeyCount);
				Array.Resize(ref this.objects, resultKeyCount);
			}
		}

		internal T Find<T>(string handle) where T : UnityEngine.Object
		{
			if (this.keys != null)
			{
				for (int i = 0; i < this.keys.Length; i++)
				{
					// The type must match T exactly; a subclass of T is not found.
					if (keys[i] == handle && this.objects[i] && this.objects[i].GetType() == typeof(T))
					{
						this.lastFindIndex = i;
						return (T)this.objects[i];
					}
				}
			}

			this.lastFindIndex = null;
			return default(T);
		}

		/// <summary>
		/// Returns true only for a new entry or for an existing handle that already holds this
		/// value. Null values, and new entries while locked, return false.
		/// </summary>
		internal bool Set<T>(string handle, T value) where T : UnityEngine.Object
		{
			if (value)
			{
				T findResult = Find<T>(handle);
				if (findResult)
				{
					return findResult == value;
				}
				if (!setLocked)
				{
					// Grows both arrays by one, so keys and objects stay the same length.
					Array.Resize(ref objects, objects == null ? 1 : objects.Length + 1);
					Array.Resize(ref keys, keys == null ? 1 : keys.Length + 1);

					objects[objects.Length - 1] = value;
					keys[objects.Length - 1] = handle;

					this.subObjectsChanged = true;
					return true;
				}
			}

			return false;
		}

		internal void OnImportReimported(string guidOfModelPrefab, UnityEngine.Object[] allAssetRepresentations)
		{
			Clean();
			var oldLockValue = setLocked;
			// Locks Set while responders run so no entries are added mid-iteration; the previous
			// value is restored even if a responder throws.
			setLocked = true;

			try
			{
				if (objects != null)
				{
					for (int i = 0; i < objects.Length; i++)
					{
						var subObject = objects[i];
						if (subObject && subObject is IActorPostImportResponder)
						{
							subObjectsChanged |= ((IActorPostImportResponder)subObject).OnPostReimportOfAsset(guidOfModelPrefab, allAssetRepresentations);
						}
					}
				}
			}
			finally
			{
				setLocked = oldLockValue;
			}
		}
	}
}
