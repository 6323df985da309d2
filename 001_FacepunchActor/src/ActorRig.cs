using System;
using System.Collections.Generic;
using System.Reflection;
using Object = UnityEngine.Object;
using Type = System.Type;
using Transform = UnityEngine.Transform;
using Vector3 = UnityEngine.Vector3;
using Quaternion = UnityEngine.Quaternion;
using Debug = UnityEngine.Debug;
using ScriptableObject = UnityEngine.ScriptableObject;
using SkinnedMeshRenderer = UnityEngine.SkinnedMeshRenderer;
using AnimationClip = UnityEngine.AnimationClip;
using Facepunch.Actor.Utility;

namespace Facepunch.Actor
{
	/// <summary>
	/// Rig asset; name and path lookup tables are built on demand from m_BonePaths and never
	/// serialized.
	/// </summary>
	public sealed class ActorRig : ScriptableObject
	{
		internal const string kNestedKey = "ActorRig";

		// data
		[UnityEngine.SerializeField] internal string[] m_BonePaths;
		[UnityEngine.SerializeField] internal string m_GUIDOfModelPrefab;
		[UnityEngine.SerializeField] internal string m_PathToModelPrefabRenderer;
		[UnityEngine.SerializeField] internal ActorMeshInfo[] m_MeshInfos;
		[UnityEngine.SerializeField] internal AnimationClip[] m_PoseClips;

		// generated data
		[UnityEngine.SerializeField] internal int m_RootBoneIndex;
		[UnityEngine.SerializeField] internal int[] m_BoneDepthSorted;
		[UnityEngine.SerializeField] internal int[] m_BoneDepthUnSort;
		[UnityEngine.SerializeField] internal string[] m_PoseNames;
		[UnityEngine.SerializeField] internal float[] m_PoseTimes;

		// runtime
		[NonSerialized] private Dictionary<string, int> v_NameToIndexDict;
		[NonSerialized] private Dictionary<string, int> v_PathToIndexDict;
		[NonSerialized] internal string[] v_BoneNames;
		[NonSerialized] private int v_NumBones;
		[NonSerialized] private bool v_IsDataBound;

		[NonSerialized] private ActorRigEditorData _ed;

		/// <summary> The total number of bones defined in this Rig.</summary>
		public int boneCount { get { if (!v_IsDataBound) { RecalculateData(); } return v_NumBones; } }
		/// <summary> Provides a fake array of bones for the current rig definition.</summary>
		public Bone this[int index] { get { return GetBoneByIndex(index); } }

		/// <summary>
		/// Returns the bone at the given index of this Rig, or a default bone if there is none.
		/// </summary>
		public Bone GetBoneByIndex(int index)
		{
			// After m_BonePaths changes, ResetCalculatedData must run so these tables are rebuilt
			// on next use.
			if (!v_IsDataBound) { RecalculateData(); }
			try
			{
				return new Bone(index, v_BoneNames[index], m_BonePaths[index], this);
			}
			catch (IndexOutOfRangeException) { }
			catch (NullReferenceException) { }
			// Out-of-range indices or missing data give default(Bone) instead of throwing.
			return default(Bone);
		}

		/// <summary>
		/// Tries to find a bone by name, where name is the last part of the
		/// absolute path to a bone, such as `bone_shoulder` from `bone_pelvis/bone_hip/bone_shoulder`.
		/// You shouldn't have multiple bones with the same name unless they are at different depths!
		/// </summary>
		public Bone GetBoneByName(string name)
		{
			if (!v_IsDataBound) { RecalculateData(); }
			// Unknown names give default(Bone); with duplicate names the lowest index is found.
			try { return this.GetBoneByIndex(v_NameToIndexDict[name]); } catch (KeyNotFoundException) { }
			return default(Bone);
		}

		/// <summary>
		/// Tries to locate a bone by path, where path is the complete absolute path to
		/// a bone `bone_pelvis/bone_hip/bone_shoulder` etc
		/// </summary>
		public Bone GetBoneByPath(string path)
		{
			if (!v_IsDataBound) { RecalculateData(); }
			try { return this.GetBoneByIndex(v_PathToIndexDict[path]); } catch (KeyNotFoundException) { }
			return default(Bone);
		}

		/// <summary>
		/// Copies the world coordinates from the source onto the destination transforms,
		/// in depth sorted order.
		/// </summary>
		public void CopyBoneTransformWorldCoordinates(Transform[] source, Transform[] destination)
		{
			// Source and destination must hold every index in m_BoneDepthSorted. A parent written
			// after its child would drag the child already placed, so this order must put parents
			// first.
			for (int i = 0, n = m_BonePaths.Length; i < n; ++i)
			{
				int o = m_BoneDepthSorted[i];
				var d = destination[o];
				var s = source[o];
				d.position = s.position;
				d.rotation = s.rotation;
			}
		}

		/// <summary>
		/// Copies the local coordinates from one anchor space over to the destination space.
		/// Source values will be produced from the `source` array of transforms.
		/// </summary>
		public void CopyBoneTransformLocalCoordinates(Transform[] source, Transform[] destination)
		{
			// Local values do not depend on ancestors, so the write order does not change the
			// result here.
			for (int i = m_BonePaths.Length - 1; i >= 0; --i)
			{
				int o = m_BoneDepthSorted[i];
				var d = destination[o];
				var s = source[o];
				d.localPosition = s.localPosition;
				d.localRotation = s.localRotation;
			}
		}

		/// <summary>
		/// Attempts to cache the current bone structure applied against the
		/// provided root transform - i.e. used by worker/rigged skeletons.
		/// </summary>
		[Obsolete("Avoid using this as its slow, you should be able ot precache the array")]
		public Transform[] BuildBoneTransformArray(Transform pathRoot)
		{
			// Transform.Find returns null for a path it cannot find, so entries may be null.
			var bones = new Transform[boneCount];
			for (int i = 0; i < bones.Length; ++i)
			{
				bones[i] = pathRoot.Find(m_BonePaths[i]);
			}
			return bones;
		}

		internal void ResetCalculatedData()
		{
			v_NameToIndexDict = v_PathToIndexDict = null;
			v_BoneNames = null;
			v_NumBones = 0;
			v_IsDataBound = false;
		}

		internal static string PathToName(string bonePath)
		{
			// search for /
			var i = bonePath.LastIndexOf('/');
			// "a/b/c" gives "c", "c" gives "c", and "a/b/" gives an empty name.
			if (i == -1) { return bonePath; }
			if (i == bonePath.Length - 1) { return string.Empty; }
			return bonePath.Substring(i + 1);
		}

		internal void RecalculateData()
		{
			// A null m_BonePaths gives zero bones and empty tables.
			v_NumBones = m_BonePaths == null ? 0 : m_BonePaths.Length;
			v_NameToIndexDict = new Dictionary<string, int>(v_NumBones);
			v_PathToIndexDict = new Dictionary<string, int>(v_NumBones);
			v_BoneNames = new string[v_NumBones];

			// Filled from the last index down so that, for duplicate names or paths, the lowest
			// index is the one kept.
			for (int i = v_NumBones - 1; i >= 0; --i)
			{
				v_NameToIndexDict[v_BoneNames[i] = PathToName(m_BonePaths[i])] = i;
				v_PathToIndexDict[m_BonePaths[i]] = i;
			}

			v_IsDataBound = true;
		}

		public static void BindBonesToRenderer(SkinnedMeshRenderer renderer, Transform[] workerBones, int[] riggedIndices, int riggedRoot)
		{
			// riggedIndices.Length sets how many bones the renderer gets; each entry indexes
			// workerBones.
			using (var boneRepositionArray = TemporaryArray<Transform>.ForSize(riggedIndices.Length))
			{
				for (int i = 0, n = boneRepositionArray.size; i < n; ++i)
				{
					boneRepositionArray.array[i] = workerBones[riggedIndices[i]];
				}
				renderer.bones = boneRepositionArray.array;
			}
			renderer.rootBone = workerBones[riggedRoot];
		}

		internal bool FindPoseByName(string name, out int index)
		{
			index = -1;
			// Pre-increment from -1 tests index 0 first; on a miss index ends equal to the pose
			// count.
			while (++index < m_PoseNames.Length)
			{
				// The static String.Equals matches a null name against a null entry without
				// throwing.
				if (String.Equals(m_PoseNames[index], name))
				{
					return true;
				}
			}
			return false;
		}

		internal bool FindPoseByClip(AnimationClip clip, out int index)
		{
			index = -1;
			while (++index < m_PoseNames.Length)
			{
				if (m_PoseClips[index] == clip)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Queries for the existence of a pose known by this rig.
		/// </summary>
		public bool ContainsPose(string poseName)
		{
			int n;
			return FindPoseByName(poseName, out n);
		}

		/// <summary>
		/// Queries for the existence of a pose known by this rig.
		/// </summary>
		public bool ContainsPose(AnimationClip clip)
		{
			int n;
			return FindPoseByClip(clip, out n);
		}

		/// <summary>
		/// Finds the animation clip for the specified pose on this rig, if the pose exists.
		/// </summary>
		/// <returns><c>true</c>, if a clip has been loaded on this rig for the pose, <c>false</c> otherwise.</returns>
		public bool FindPoseClip(string poseName, out AnimationClip clip)
		{
			int n;
			if (FindPoseByName(poseName, out n))
			{
				// When the pose exists but its clip is null or destroyed, this returns false with
				// clip still set.
				return (clip = m_PoseClips[n]);
			}
			clip = null;
			return false;
		}

		/// <summary>
		/// Finds the animation clip and sampled time for the specified pose on this rig, if the pose exists.
		/// </summary>
		/// <returns><c>true</c>, if a clip has been loaded on this rig for the pose, <c>false</c> otherwise.</returns>
		public bool FindPoseClip(string poseName, out AnimationClip clip, out float time)
		{
			int n;
			if (FindPoseByName(poseName, out n))
			{
				clip = m_PoseClips[n];
				time = m_PoseTimes[n];
				// Returns false for a null or destroyed clip, with clip and time still set.
				return clip;
			}
			clip = null;
			time = default(float);
			return false;
		}

		/// <summary>
		/// Created on first access and never serialized.
		/// </summary>
		internal ActorRigEditorData ed { get { return this._ed ?? (this._ed = new ActorRigEditorData()); } }

		public static bool? EditorOnly_BindRigged(IActorRigged rigged, ActorRig rig)
		{
			try
			{
				// Types are found by name in the editor assembly. Outside the editor the lookup
				// throws, which is logged, and null is returned to tell "could not run" apart from
				// false.
				var type = Type.GetType("Facepunch.Actor.Editor.ActorRigUtility, Facepunch.Actor.Editor", true, false);
				return (bool)type.InvokeMember(
					"BindRigToRiggedField",
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.InvokeMethod,
					null, null,
					new object[] { rigged, rig }
				);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex, rigged as Object);
				return null;
			}
		}

		public static bool? EditorOnly_BindRigWorker(IActorRigWorker rigged, ActorRig rig)
		{
			try
			{
				var type = Type.GetType("Facepunch.Actor.Editor.ActorRigUtility, Facepunch.Actor.Editor", true, false);
				return (bool)type.InvokeMember(
					"BindRigToWorkerField",
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.InvokeMethod,
					null, null,
					new object[] { rigged, rig }
				);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex, rigged as Object);
				return null;
			}
		}
	}
}
