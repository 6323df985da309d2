/*
 * Wraps a SkinnedMeshRenderer together with the rig and the rig-ordered bone transforms it was
 * made for, so mesh infos of that rig can be swapped onto it. CreateOn builds a fresh child
 * GameObject carrying both components, while Replace adds this component beside an existing
 * SkinnedMeshRenderer. Both first settle the bone array, rebuilding it by path lookups through the
 * rig when the given one is null or of the wrong length. Bind then checks the mesh info belongs to
 * the same rig, enables the renderer and hands it the bone array.
 */
using System;
using Object = UnityEngine.Object;
using Type = System.Type;
using Transform = UnityEngine.Transform;
using Vector3 = UnityEngine.Vector3;
using Quaternion = UnityEngine.Quaternion;
using GameObject = UnityEngine.GameObject;
using Material = UnityEngine.Material;
using Renderer = UnityEngine.Renderer;
using SkinnedMeshRenderer = UnityEngine.SkinnedMeshRenderer;
using MonoBehaviour = UnityEngine.MonoBehaviour;
using Debug = UnityEngine.Debug;

namespace Facepunch.Actor
{
	public sealed class ActorMeshRenderer : MonoBehaviour
	{
		// data collection
		[NonSerialized] private ActorRig rig;
		/// <summary>
		/// Rig-ordered bone transforms, checked against the rig's bone count when the renderer is
		/// created.
		/// </summary>
		[NonSerialized] private Transform[] boneList;
		[NonSerialized] private SkinnedMeshRenderer smr;
		[NonSerialized] private ActorMeshInfo _actorMeshInfo;

		// rebake structure
		[NonSerialized] private Transform parent;

		// toggle state
		[NonSerialized] private bool activated;

		// actually deprecate oops - use .renderer.enabled
		[Obsolete("Use .renderer.enabled")] public new bool enabled { get { return this.smr.enabled; } set { this.smr.enabled = value; } }

		// getters
		public SkinnedMeshRenderer renderer { get { return this.smr; } }
		public ActorRig actorRig { get { return this.rig; } }
		public ActorMeshInfo actorMeshInfo { get { return this._actorMeshInfo; } }

		// attach values
		public bool Bind(ActorMeshInfo value)
		{
			// Binding the same info again, or a null or destroyed one, does nothing and returns
			// false.
			if (_actorMeshInfo != value && value)
			{
				// A mismatched rig leaves the current binding untouched.
				if (value.m_ActorRig != rig)
				{
					Debug.LogError("The actorMeshInfo set " + value + " does not match the rig this renderer was created for! " + actorRig, this);
					return false;
				}
				if (!smr.enabled)
				{
					smr.enabled = true;
				}
				try
				{
					value.BindToRenderer(boneList, smr);
				}
				finally
				{
					// The info is recorded even if BindToRenderer throws, so retrying with that
					// same info is then treated as already bound and returns false.
					_actorMeshInfo = value;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// The material is applied before Bind runs, so it stays even when Bind returns false; a
		/// null material keeps the existing one.
		/// </summary>
		public bool Bind(ActorMeshInfo value, Material sharedMaterial)
		{
			if (sharedMaterial)
			{
				smr.sharedMaterial = sharedMaterial;
			}
			return Bind(value);
		}

		public bool Bind(ActorMeshInfo value, Material[] sharedMaterials)
		{
			if (sharedMaterials != null)
			{
				smr.sharedMaterials = sharedMaterials;
			}
			return Bind(value);
		}

		// cast a bake
		public ActorMeshRenderer CloneBlank(string name) { return CreateOn(parent, name ?? this.name, rig, boneList, gameObject.layer); }

		/// <summary>
		/// The given transform becomes both the new object's parent and the root for path lookups;
		/// the child starts at identity position, rotation and unit scale.
		/// </summary>
		public static ActorMeshRenderer CreateOn(Transform transform, string name, ActorRig actorRig, Transform[] boneList, int layer)
		{
			if (boneList == null || actorRig.boneCount != boneList.Length)
			{
				boneList = actorRig.BuildBoneTransformArray(transform);
			}
			var gameObject = new GameObject(name);
			gameObject.layer = layer;
			gameObject.transform.parent = transform;
			gameObject.transform.localScale = Vector3.one;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localRotation = Quaternion.identity;
			var actor = gameObject.AddComponent<ActorMeshRenderer>();
			actor.smr = gameObject.AddComponent<SkinnedMeshRenderer>();
			actor.boneList = boneList;
			actor.rig = actorRig;
			actor.parent = transform;
			return actor;
		}

		/// <summary>
		/// Bone fallback order: the caller's array, then the renderer's own bones, then path
		/// lookups from the hierarchy root, each used only if its length matches the rig.
		/// </summary>
		public static ActorMeshRenderer Replace(SkinnedMeshRenderer renderer, ActorRig actorRig, Transform[] boneList)
		{
			if (boneList == null || actorRig.boneCount != boneList.Length)
			{
				boneList = renderer.bones;
				if (actorRig.boneCount != boneList.Length)
				{
					boneList = actorRig.BuildBoneTransformArray(renderer.transform.root);
				}
			}
			var actor = renderer.gameObject.AddComponent<ActorMeshRenderer>();
			actor.smr = renderer;
			actor.boneList = boneList;
			actor.rig = actorRig;
			actor.parent = renderer.transform.parent;
			// A top-level renderer has no parent, so its own transform is used as the clone
			// parent.
			if (!actor.parent)
			{
				actor.parent = renderer.transform;
			}
			return actor;
		}

		public static ActorMeshRenderer Replace(SkinnedMeshRenderer renderer, ActorRig actorRig, Transform[] boneList, string rename)
		{
			var actor = Replace(renderer, actorRig, boneList);
			if (rename != null)
			{
				actor.name = rename;
			}
			return actor;
		}

		// data source
		static class Values
		{
			public static readonly Type[] Components = new Type[]
			{
				typeof(ActorMeshRenderer),
				typeof(SkinnedMeshRenderer)
			};
		}
	}
}
