using System.Collections.Generic;
using Facepunch.MeshBatch.Internal;
using Facepunch.MeshBatch.Runtime.Sealed;
using UnityEngine;

namespace Facepunch.MeshBatch.Runtime
{
	/// <summary>
	/// One merged collider of a physical target: a hidden object tagged mBC with a MeshCollider over
	/// one Result, which maps a face back to the instance it came from.
	/// </summary>
	[AddComponentMenu("")]
	public class MeshBatchPhysicalOutput : MonoBehaviour
	{
		private const HideFlags kHideFlags = HideFlags.HideAndDontSave;
		private const string kTag = "mBC";

		/// <summary>
		/// What Setup reads (In...) and what it made (OutPhysical, one output per result).
		/// </summary>
		internal struct SetupConfiguration
		{
			public readonly MeshBatchPhysicalTarget InTarget;
			public readonly int InLayer;
			public readonly MeshBatchPhysicMaterial InMaterial;
			public readonly Result[] InResults;
			public readonly Layout InLayout;
			public readonly bool InActivateAtOnce;
			public MeshBatchPhysicalOutput[] OutPhysical;

			public SetupConfiguration(MeshBatchPhysicalTarget TARGET, int LAYER, MeshBatchPhysicMaterial MATERIAL, Result[] RESULTS, Layout LAYOUT, bool ACTIVATE_AT_ONCE)
			{
				InTarget = TARGET;
				InLayer = LAYER;
				InMaterial = MATERIAL;
				InResults = RESULTS;
				InLayout = LAYOUT;
				InActivateAtOnce = ACTIVATE_AT_ONCE;
				OutPhysical = null;
			}
		}

		[System.NonSerialized] private MeshBatchPhysicalTarget Target;
		[System.NonSerialized] private MeshCollider MeshCollider;
		[System.NonSerialized] private MeshBatchInstance[] Instances;
		[System.NonSerialized] private int FirstInstance;
		[System.NonSerialized] private int[] FaceToOrder;
		[System.NonSerialized] private int FaceCount;
		[System.NonSerialized] private bool DestroyingFromPhysicalMerger;
		[System.NonSerialized] public Mesh generatedMesh;

		/// <summary>
		/// Builds one output per result, its collider left disabled until Activate. The results
		/// split the layout's instances in order, so each takes the next FaceToOrder.Length + 1.
		/// </summary>
		internal static bool Setup(ref SetupConfiguration CONFIGURATION)
		{
			if (!CONFIGURATION.InTarget || CONFIGURATION.InResults == null)
				return false;

			// The layout chain runs newest first; the instances are put back in insertion order.
			var INSTANCES = new MeshBatchInstance[CONFIGURATION.InLayout.MeshCount];
			var LINK = CONFIGURATION.InLayout.Last;
			for (int i = INSTANCES.Length - 1; i >= 0; i--, LINK = LINK.Node.Prev)
				INSTANCES[i] = (MeshBatchInstance)LINK.Node.Pair.Tag;

			var OUTPUT = new MeshBatchPhysicalOutput[CONFIGURATION.InResults.Length];
			int FIRST = 0;
			for (int r = 0; r < OUTPUT.Length; r++)
			{
				Result RESULT = CONFIGURATION.InResults[r];
				var GAMEOBJECT = MeshBatchQuitHandler.CreateGameObject(kTag, kHideFlags, typeof(MeshCollider), typeof(MeshBatchPhysicalOutput));
				if (!GAMEOBJECT)
					return false;
				GAMEOBJECT.layer = CONFIGURATION.InLayer;
				GAMEOBJECT.tag = kTag;

				var MESH = new Mesh { name = "PHYSICAL_MESH", hideFlags = kHideFlags };
				MESH.vertices = RESULT.Position;
				MESH.uv = RESULT.Texcoord;
				MESH.SetIndices(RESULT.Indices, (MeshTopology)RESULT.Topology, 0);
				MESH.bounds = RESULT.Bounds;

				var COLLIDER = GAMEOBJECT.GetComponent<MeshCollider>();
				COLLIDER.enabled = false;
				COLLIDER.sharedMaterial = CONFIGURATION.InMaterial ? CONFIGURATION.InMaterial.Material : null;
				COLLIDER.sharedMesh = MESH;

				var ONE = OUTPUT[r] = GAMEOBJECT.GetComponent<MeshBatchPhysicalOutput>();
				ONE.Target = CONFIGURATION.InTarget;
				ONE.MeshCollider = COLLIDER;
				ONE.generatedMesh = MESH;
				ONE.Instances = INSTANCES;
				ONE.FirstInstance = FIRST;
				ONE.FaceToOrder = RESULT.FaceToOrder;
				ONE.FaceCount = RESULT.IndexCount / 3;
				FIRST += RESULT.FaceToOrder.Length + 1;

				if (CONFIGURATION.InActivateAtOnce)
					ONE.Activate();
			}
			CONFIGURATION.OutPhysical = OUTPUT;
			return true;
		}

		/// <summary>
		/// Hands the collider to MeshBatchPhysicalIntegration, which enables it.
		/// </summary>
		internal void Activate()
		{
			MeshBatchPhysicalIntegration.Add(this);
		}

		internal void Integrate()
		{
			MeshCollider.enabled = true;
		}

		/// <summary>
		/// The merger already dropped this output, so the target is not told again.
		/// </summary>
		internal void DestroyFromPhysicalMerger()
		{
			if (!this)
				return;
			DestroyingFromPhysicalMerger = true;
			var GAMEOBJECT = gameObject;
			MeshBatchQuitHandler.DestroyGameObject(ref GAMEOBJECT);
		}

		private void OnDestroy()
		{
			if (generatedMesh)
				DestroyImmediate(generatedMesh);
			if (Target)
				Target.RemovePhysicalOutput(this, DestroyingFromPhysicalMerger);
		}

		/// <summary>
		/// FaceToOrder holds the first face of each instance after the first, ascending; the faces
		/// below an entry belong to the instances before it.
		/// </summary>
		public bool GetMeshBatchInstanceForFaceIndex(int faceIndex, out MeshBatchInstance instance)
		{
			if (Instances == null || faceIndex < 0 || faceIndex >= FaceCount)
			{
				instance = null;
				return false;
			}
			int lo = 0, hi = FaceToOrder.Length;
			while (lo < hi)
			{
				int mid = (lo + hi) >> 1;
				if (FaceToOrder[mid] <= faceIndex) lo = mid + 1;
				else hi = mid;
			}
			return instance = Instances[FirstInstance + lo];
		}

		/// <summary>
		/// The original colliders of this output's instances whose bounds reach into the sphere.
		/// </summary>
		public IEnumerable<Collider> EnumerateOverlapSphere(Vector3 worldPoint, float radius)
		{
			if (Instances == null)
				yield break;
			for (int i = FirstInstance, end = FirstInstance + FaceToOrder.Length + 1; i < end; i++)
			{
				var instance = Instances[i];
				if (instance && instance._physicalCollider && instance.physicalBounds.SqrDistance(worldPoint) <= radius * radius)
					yield return instance._physicalCollider;
			}
		}
	}
}
