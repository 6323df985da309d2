using System.Collections.Generic;
using UnityEngine;

namespace Facepunch.MeshBatch.Runtime.Sealed
{
	/// <summary>
	/// Enables the merged colliders handed in by MeshBatchPhysicalOutput.Activate one at a time, at the
	/// step of the frame that Configuration.PhysicalIntegrationMode names, so a large rebuild is
	/// spread over several steps. Made on first use on a hidden object, like the manager.
	/// </summary>
	[AddComponentMenu("")]
	internal sealed class MeshBatchPhysicalIntegration : MonoBehaviour
	{
		private static readonly Queue<MeshBatchPhysicalOutput> Pending = new Queue<MeshBatchPhysicalOutput>();
		private static GameObject Driver;
		private static int LastFixedUpdateFrame = -1;

		/// <summary>True while merged colliders wait to be enabled.</summary>
		public static bool ActivelyIntegrating
		{
			get { return Pending.Count > 0; }
		}

		internal static void Add(MeshBatchPhysicalOutput output)
		{
			if (!Driver)
				Driver = MeshBatchQuitHandler.CreateGameObject("__MESHBATCH_INTEGRATION", HideFlags.HideAndDontSave, typeof(MeshBatchPhysicalIntegration));
			Pending.Enqueue(output);
		}

		/// <summary>
		/// Enables the next output still alive, when called from the step the mode names.
		/// </summary>
		private static void IntegrateOne(PhysicalIntegrationMode mode)
		{
			if (Configuration.PhysicalIntegrationMode != mode)
				return;
			while (Pending.Count > 0)
			{
				var output = Pending.Dequeue();
				if (output)
				{
					output.Integrate();
					if (Configuration.LogPhysicalIntegration)
						Debug.Log("MeshBatch integrated " + output.name + ", " + Pending.Count + " left", output);
					return;
				}
			}
		}

		void FixedUpdate()
		{
			// Several fixed updates may run in one frame; only the first of them integrates.
			if (LastFixedUpdateFrame != Time.frameCount)
			{
				LastFixedUpdateFrame = Time.frameCount;
				IntegrateOne(PhysicalIntegrationMode.OneFixedUpdatePerFrame);
			}
			IntegrateOne(PhysicalIntegrationMode.OneEveryFixedUpdate);
		}

		void Update()
		{
			IntegrateOne(PhysicalIntegrationMode.OneEveryUpdate);
		}

		void LateUpdate()
		{
			IntegrateOne(PhysicalIntegrationMode.OneEveryLateUpdate);
		}
	}
}
