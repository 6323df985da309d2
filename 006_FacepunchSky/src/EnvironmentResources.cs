/*
 * Serves lookups of environment presets by index, name or preset reference, backed by a serialized
 * array. The first query builds a compacted copy of that array, with missing and repeated entries
 * dropped, plus a case-insensitive name-to-index dictionary, and caches them behind the validated
 * flag. Every query goes through InvalidateIfNeeded first, and EditorInvalidate rebuilds an
 * existing cache after edits.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facepunch.Sky
{
	public class EnvironmentResources : SkyObject
	{
		[SerializeField]
		internal EnvironmentPreset[] presets;

		#region Query

		/// <summary>
		/// Compacted copy of presets; every index handed out by the queries refers to this array,
		/// not to presets.
		/// </summary>
		[NonSerialized]
		private EnvironmentPreset[] groomed;

		/// <summary>
		/// Keys compare with invariant culture ignoring case, so "Rain" and "rain" resolve to the
		/// same index.
		/// </summary>
		[NonSerialized]
		private Dictionary<string, int> presetNameToIndex;

		#endregion

		#region Query

		[NonSerialized]
		private bool validated = false;

		/// <summary>
		/// Compacts in place and keeps order. A read index visits every slot, and a write index
		/// advances only for live presets seen for the first time, then the array is trimmed to the
		/// write count. Example: [A, null, A, B] becomes [A, B], logs twice and returns 2. A null
		/// array becomes an empty one.
		/// </summary>
		internal static int GroomPresetList(ref EnvironmentPreset[] presets, UnityEngine.Object caller, out HashSet<EnvironmentPreset> presetSet)
		{
			int presetWriteIndex = 0;

			presetSet = new HashSet<EnvironmentPreset>();

			if (presets != null)
			{
				for (int presetReadIndex = 0; presetReadIndex < presets.Length; ++presetReadIndex)
				{
					EnvironmentPreset preset = presets[presetReadIndex];

					if (!preset)
					{
						Debug.Log("Preset at index " + presetReadIndex + " is null or missing ( indexes above will be shifted down one more )", caller);
					}
					else if (!presetSet.Add(preset))
					{
						Debug.Log("Preset at index " + presetReadIndex + " was at a lower index ( indexes above will be shifted down one more )", caller);
					}
					else
					{
						presets[presetWriteIndex++] = presets[presetReadIndex];
					}
				}
			}

			Array.Resize(ref presets, presetWriteIndex);

			return presetWriteIndex;
		}

		private static int GroomPresetList (ref EnvironmentPreset[] presets, UnityEngine.Object caller)
		{
			HashSet<EnvironmentPreset> presetSet;

			return GroomPresetList(ref presets, caller, out presetSet);
		}

		private void InvalidatePresets()
		{
			// Grooming compacts in place, so it works on a copy and the serialized array keeps
			// its entries.
			groomed = (EnvironmentPreset[])presets?.Clone(); // copy original
			int groomedCount = GroomPresetList(ref groomed, this);

			// now rebuild dictionary:
			presetNameToIndex = new Dictionary<string, int>(groomedCount, StringComparer.InvariantCultureIgnoreCase);

			for (int i = 0; i < groomedCount; ++i)
			{
				// Add throws if two kept presets share a name ignoring case; validated then stays
				// false, so the next query tries the rebuild again.
				presetNameToIndex.Add(groomed[i].name, i);
			}
		}

		public EnvironmentPreset GetPreset (int index)
		{
			InvalidateIfNeeded();
			// Unchecked: an index outside groomed throws, while the out overload below returns
			// false instead.
			return groomed[index];
		}

		public bool GetPreset (int index, out EnvironmentPreset preset)
		{
			InvalidateIfNeeded();
			if (index < 0 || index >= groomed.Length)
			{
				preset = null;
				return false;
			}

			preset = groomed[index];
			return true;
		}

		public EnvironmentPreset GetPreset (string name)
		{
			InvalidateIfNeeded();
			return groomed[presetNameToIndex[name]];
		}

		public bool GetPreset (string name, out EnvironmentPreset preset)
		{
			InvalidateIfNeeded();
			int index;

			if (presetNameToIndex.TryGetValue(name, out index))
			{
				preset = groomed[index];

				return true;
			}

			preset = null;
			return false;
		}

		public int GetPresetIndex (string name)
		{
			InvalidateIfNeeded();
			return presetNameToIndex[name];
		}

		public bool GetPresetIndex (string name, out int index)
		{
			InvalidateIfNeeded();
			return presetNameToIndex.TryGetValue(name, out index);
		}

		public int GetPresetIndex (EnvironmentPreset preset)
		{
			InvalidateIfNeeded();
			return presetNameToIndex[preset.name];
		}

		public bool GetPresetIndex (EnvironmentPreset preset, out int index)
		{
			InvalidateIfNeeded();
			if (!preset)
			{
				// A null or destroyed preset reports false with index 0.
				index = 0;

				return false;
			}

			return presetNameToIndex.TryGetValue(preset.name, out index);
		}

		public bool ContainsPreset (int index)
		{
			InvalidateIfNeeded();
			return index >= 0 && index < groomed.Length;
		}

		public bool ContainsPreset (string name)
		{
			InvalidateIfNeeded();
			return presetNameToIndex.ContainsKey(name);
		}

		public bool ContainsPreset (EnvironmentPreset preset)
		{
			InvalidateIfNeeded();
			return preset && presetNameToIndex.ContainsKey(preset.name);
		}

		public Dictionary<string, int>.Enumerator GetEnumerator ()
		{
			InvalidateIfNeeded();
			return presetNameToIndex.GetEnumerator();
		}

		#endregion

		#region Utility
		
		private void InvalidateIfNeeded ()
		{
			if (!validated)
			{
				Invalidate();
			}
		}

		private void Invalidate ()
		{
			InvalidatePresets();

			validated = true;
		}

		/// <summary>
		/// Rebuilds at once only when a cache exists; otherwise the next query builds it lazily.
		/// </summary>
		internal void EditorInvalidate ()
		{
			if (validated)
			{
				validated = false;

				Invalidate();
			}
		}

		#endregion

		#region Unity

		/// <summary>
		/// The lookups are built here while playing in the editor; anywhere else the first query
		/// builds them.
		/// </summary>
		private void OnEnable ()
		{
			if (Application.isEditor && Application.isPlaying)
			{
				InvalidateIfNeeded();
			}
		}

		#endregion
	}
}
