/*
 * Holds one mesh's data bound to an ActorRig: the bind-pose mesh, the bone index mapping, the root
 * bone index, the local bounds and one posed mesh per rig pose. Each FindPose overload asks the
 * rig to resolve a pose by name or clip. It then uses the returned index in m_PosedMeshes and in
 * the rig's m_PoseNames, m_PoseClips and m_PoseTimes, so these arrays must share order and length.
 * BindToRenderer applies the data to a SkinnedMeshRenderer. After a model reimport, the
 * post-import callback relinks m_Mesh by name.
 */
using System;
using UnityEngine;

namespace Facepunch.Actor
{
	public sealed class ActorMeshInfo : ScriptableObject, IActorPostImportResponder
	{
		[SerializeField]
		internal ActorRig m_ActorRig;

		[SerializeField]
		internal string m_MeshName;

		/// <summary>
		/// Entry i gives the position in the rig-ordered bone transform array for renderer bone
		/// slot i. For example, {4, 0} makes bones[0] = boneTransforms[4] and bones[1] =
		/// boneTransforms[0].
		/// </summary>
		[SerializeField]
		internal int[] m_BoneIndices;

		/// <summary>
		/// Indexes the rig-ordered boneTransforms array directly, not m_BoneIndices.
		/// </summary>
		[SerializeField]
		internal int m_RootBoneIndex;

		[SerializeField]
		internal Mesh m_Mesh;

		[SerializeField]
		internal Bounds m_LocalBounds;

		/// <summary>
		/// Indexed by the pose index that the rig's FindPoseByName and FindPoseByClip return.
		/// </summary>
		[SerializeField]
		internal Mesh[] m_PosedMeshes;

		/// <summary>
		/// Attach any UnityEngine.Object as 'user' data
		/// This will be serialized
		/// </summary>
		[SerializeField]
		public UnityEngine.Object user;

		public ActorRig actorRig
		{
			get
			{
				return m_ActorRig;
			}
		}

		public string meshName
		{
			get
			{
				return m_MeshName;
			}
		}

		/// <summary>
		/// Gets the mesh to use for simulation.
		/// This mesh is the 'bind-pose' mesh, no matter what actual pose the actors maybe at.
		/// </summary>
		/// <value>The shared mesh.</value>
		public Mesh sharedMesh
		{
			get
			{
				return m_Mesh;
			}
		}

		/// <summary>
		/// When the lookup fails, every overload returns false and sets its outputs to null,
		/// string.Empty or 0.
		/// </summary>
		public bool FindPose(string poseName, out Mesh mesh)
		{
			int index;
			if (m_ActorRig.FindPoseByName(poseName, out index))
			{
				mesh = m_PosedMeshes[index];
				return true;
			}

			mesh = null;
			return false;
		}

		public bool FindPose(AnimationClip poseClip, out Mesh mesh)
		{
			int index;
			if (m_ActorRig.FindPoseByClip(poseClip, out index))
			{
				mesh = m_PosedMeshes[index];
				return true;
			}

			mesh = null;
			return false;
		}

		public bool FindPose(AnimationClip poseClip, out Mesh mesh, out string poseName)
		{
			int index;
			if (m_ActorRig.FindPoseByClip(poseClip, out index))
			{
				mesh = m_PosedMeshes[index];
				poseName = m_ActorRig.m_PoseNames[index];
				return true;
			}

			poseName = string.Empty;
			mesh = null;
			return false;
		}

		public bool FindPose(AnimationClip poseClip, out Mesh mesh, out string poseName, out float poseClipTime)
		{
			int index;
			if (m_ActorRig.FindPoseByClip(poseClip, out index))
			{
				mesh = m_PosedMeshes[index];
				poseName = m_ActorRig.m_PoseNames[index];
				poseClipTime = m_ActorRig.m_PoseTimes[index];
				return true;
			}

			poseName = string.Empty;
			mesh = null;
			poseClipTime = 0f;
			return false;
		}

		public bool FindPose(string poseName, out Mesh mesh, out AnimationClip poseClip)
		{
			int index;
			if (m_ActorRig.FindPoseByName(poseName, out index))
			{
				mesh = m_PosedMeshes[index];
				poseClip = m_ActorRig.m_PoseClips[index];
				return true;
			}

			mesh = null;
			poseClip = null;
			return false;
		}

		public bool FindPose(string poseName, out Mesh mesh, out AnimationClip poseClip, out float poseClipTime)
		{
			int index;
			if (m_ActorRig.FindPoseByName(poseName, out index))
			{
				mesh = m_PosedMeshes[index];
				poseClip = m_ActorRig.m_PoseClips[index];
				poseClipTime = m_ActorRig.m_PoseTimes[index];
				return true;
			}

			mesh = null;
			poseClip = null;
			poseClipTime = 0f;
			return false;
		}

		/// <summary>
		/// boneTransforms must follow the rig's bone order and be long enough for every value in
		/// m_BoneIndices and for m_RootBoneIndex, or an index exception is thrown.
		/// </summary>
		internal void BindToRenderer(Transform[] boneTransforms, SkinnedMeshRenderer renderer)
		{
			renderer.sharedMesh = m_Mesh;
			renderer.rootBone = boneTransforms[m_RootBoneIndex];

			// Fills a temporary array sized to this mesh's bone count, then assigns it to
			// renderer.bones in one step.
			using (var tempArray = Utility.TemporaryArray<Transform>.ForSize(m_BoneIndices.Length))
			{
				for (int i = 0; i < m_BoneIndices.Length; i++)
				{
					tempArray.array[i] = boneTransforms[m_BoneIndices[i]];
				}

				renderer.bones = tempArray.array;
			}

			// Applies the stored bounds instead of computing them from the current pose.
			renderer.localBounds = m_LocalBounds;
			renderer.sharedMesh = m_Mesh;
		}

		/// <summary>
		/// Returns true only when m_Mesh was reassigned, including set to null. The owner ORs this
		/// result into its change flag.
		/// </summary>
		bool IActorPostImportResponder.OnPostReimportOfAsset(string guid, UnityEngine.Object[] allImportedObjectRepresentations)
		{
			int actualIndex = -1;
			int actualNameIndex = -1;

			for (int i = 0; i < allImportedObjectRepresentations.Length; i++)
			{
				var representation = allImportedObjectRepresentations[i];

				if (representation != null && representation is Mesh)
				{
					// Because of the else, a mesh that is both m_Mesh and still named m_MeshName
					// sets only actualNameIndex; that case ends in the actualNameIndex branch below
					// and reports a change.
					if (representation.name == m_MeshName)
					{
						actualNameIndex = i;
					}
					else if (representation == m_Mesh)
					{
						actualIndex = i;
					}
				}
			}

			// For example, if the old mesh was renamed from "A" to "B" and a new mesh is named
			// "A", both indices are set. m_Mesh then switches to the new mesh and the method
			// returns true.
			if (actualIndex != -1)
			{
				if (allImportedObjectRepresentations[actualIndex].name == m_MeshName)
				{
					return false;
				}
				else
				{
					Debug.Log("The mesh i was pointing at no longer has my name", this);
					Debug.Log("Name was " + m_MeshName, m_Mesh);

					if (actualNameIndex != -1)
					{
						Debug.Log("But i have found a new mesh", this);
						m_Mesh = (Mesh)allImportedObjectRepresentations[actualNameIndex];
						Debug.Log("So i will use it", m_Mesh);
						return true;
					}
					else
					{
						Debug.Log("And there was no other mesh with the name so i'm setting my mesh to null.", this);
						m_Mesh = null;
						return true;
					}
				}
			}
			else if (actualNameIndex != -1)
			{
				m_Mesh = (Mesh)allImportedObjectRepresentations[actualNameIndex];
				return true;
			}
			else
			{
				Debug.LogWarning("I do not have a mesh named " + m_MeshName, this);
				return false;
			}
		}
	}
}
