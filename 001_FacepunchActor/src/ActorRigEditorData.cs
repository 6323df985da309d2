/*
 * Editor-side cache of model prefab lookups. Every field is NonSerialized, so nothing persists,
 * and Reset clears all of them for a fresh check.
 */
using System;
using UnityEngine;

namespace Facepunch.Actor
{
	internal class ActorRigEditorData
	{
		[NonSerialized]
		internal GameObject modelPrefab;
		[NonSerialized]
		internal SkinnedMeshRenderer modelPrefabRenderer;
		[NonSerialized]
		internal Transform modelPrefabTransform;
		[NonSerialized]
		internal bool checkedAssets;

		internal void Reset()
		{
			modelPrefab = null;
			modelPrefabRenderer = null;
			modelPrefabTransform = null;
			checkedAssets = false;
		}
	}
}
