using Facepunch.MeshBatch.Internal;
using System;
using System.Collections.Generic;

namespace Facepunch.MeshBatch.Runtime
{
	using Facepunch.MeshBatch.Runtime.Sealed;
	using UnityEngine;
	/// <summary>
	/// This component is attachable and automatically bound to what it is parented under, or it can be created at any time by using <code>gameObject.AddComponent(MeshBatchGraphicalTarget.kDerivative);</code>
	/// </summary>
	public abstract class MeshBatchGraphicalTarget : MeshBatchTarget
	{
		#region Fields

		[System.NonSerialized] private Rendering Rendering;
		[System.NonSerialized] private bool MadeRendering;

		#endregion
		#region Functions

		public MeshBatchGraphicalTarget() : base( BatchMode.Graphical ) { }

		/// <summary> Returns the type to seek for use with GameObject.AddComponent() when you wish to manually create a MeshBatchTarget. </summary>
		public static Type kDerivative { get { return MeshBatch.Internal.Utility.FindRuntimeDerivative<MeshBatchGraphicalTarget>(); } }
		
		void OnEnable()
		{
			if (MadeRendering) Rendering.Enabled = true;
		}
		void OnDisable()
		{
			if (MadeRendering) Rendering.Enabled = false;
		}

		/// <summary> Encouraged to be called before the end-of-frame. This doesn't have an asynchronous coroutine of its own, so that if you want to, you may batch multiple rendering property changes before the next frame if you wish.</summary>
		public bool castShadows
		{
			// Before Rendering exists the defaults read as true, so a setter only has to create
			// Rendering when it is given false.
			get { return MadeRendering ? Rendering.CastShadows : true; }
			set
			{
				if (ShuttingDown) return;
				if (MadeRendering)
				{
					Rendering.CastShadows = value;
				}
				else if (!value)
				{
					UpdateRenderingVariables();
					Rendering.CastShadows = false;
				}
			}
		}
		/// <summary> Encouraged to be called before the end-of-frame. This doesn't have an asynchronous coroutine of its own, so that if you want to, you may batch multiple rendering property changes before the next frame if you wish.</summary>
		public bool receiveShadows
		{
			get { return MadeRendering ? Rendering.RecvShadows : true; }
			set
			{
				if (ShuttingDown) return;
				if (MadeRendering)
				{
					Rendering.RecvShadows = value;
				}
				else if (!value)
				{
					UpdateRenderingVariables();
					Rendering.RecvShadows = false;
				}
			}
		}

		/// <summary>
		/// FOR UNITY EDITOR USE ONLY!
		/// </summary>
		internal KeyValuePair<Material, Mesh[]>[] edPair
		{
			get
			{
				if (!(MadeRendering && Rendering.Count > 0))
				{
					return new KeyValuePair<Material, Mesh[]>[0];
				}
				var list = new KeyValuePair<Material, Mesh[]>[Rendering.Count];
				RenderPairIterator iterator;
				iterator.Value = Rendering.First;
				iterator.Exists = true;
				for (int i= 0; i<Rendering.Count; i++)
				{
					var array = new Mesh[iterator.Value.RenderMeshes.Length];
					for (int ii=0; ii < iterator.Value.RenderMeshes.Length; ii++)
					{
						array[ii] = iterator.Value.RenderMeshes[ii].Data;
					}
					list[i] = new KeyValuePair<Material, Mesh[]>( iterator.Value.RenderMaterial.Reference.Material, array );
					iterator = iterator.Value.Next;
				}
				return list;
			}
		}

		/// <summary> Encouraged to be called before the end-of-frame. This doesn't have an asynchronous coroutine of its own, so that if you want to, you may batch multiple rendering property changes before the next frame if you wish. </summary>
		public void SetPropertyBlock( MaterialPropertyBlock propBlock )
		{
			if (ShuttingDown) return;
			if (propBlock == null)
			{
				// A null block with no Rendering yet changes nothing, so Rendering is not created
				// just to store null.
				if (!MadeRendering) return;
			}
			else if (!MadeRendering) UpdateRenderingVariables();
			Rendering.PropertyBlock = propBlock;
		}

		/// <summary> Encouraged to be called before the end-of-frame. This doesn't have an asynchronous coroutine of its own, so that if you want to, you may batch multiple rendering property changes before the next frame if you wish. </summary>
		private void UpdateRenderingVariables()
		{
			if (ShuttingDown) return;
			if (!MadeRendering)
			{
				this.Rendering = new Rendering();
				this.MadeRendering = true;
			}

			Rendering.LayerIndex = this.gameObject.layer;
		}

		internal void AppendJobs()
		{
			uint VERS_BEFORE, VERS_DURING;
			// Versions mark which material entries this pass touched; unchecked lets the counter
			// wrap from uint.MaxValue back to 0.
			if (MadeRendering)
			{
				VERS_BEFORE = Rendering.CurrentVersion;
				VERS_DURING = unchecked(Rendering.CurrentVersion + 1);
			}
			else VERS_DURING = VERS_BEFORE = 0;

			Layout layout;
			int matID;
			MeshBatchMaterial mat;

			// We are going over every instance
			foreach (var instance in BatchInstanceCollection)
			{
				if (!instance.Graphical.Allowed) continue;
				matID = instance.Graphical.MaterialID;

				if (!Temporary.IDToLayout.TryGetValue( matID, out layout ))
				{
					mat = instance.graphicalMaterial;
					Temporary.IDToLayout.Add( matID, layout = new Layout( BatchMode.Graphical ) { Tag = mat } );

					// Stamps each material that is still in use with the new version, so the
					// entries left on VERS_BEFORE are the ones whose instances are gone.
					if (MadeRendering) Rendering.UpdateVersion( mat, VERS_DURING, true );
				}

				layout.AddGraphical( instance.graphicalModel.MeshBuffer, instance.Matrix, instance);
			}

			if (MadeRendering)
			{
				// If the version advanced as expected, only the untouched entries are removed;
				// otherwise everything is cleared and versioning starts again from 0.
				if (Rendering.CurrentVersion == VERS_DURING)
				{
					Rendering.Remove( VERS_BEFORE );
				}
				else
				{
					Rendering.Clear();
					Rendering.CurrentVersion = 0;
				}
			}

			Job job;
			foreach (var layout_ in Temporary.IDToLayout.Values)
			{
				if ( Job.Start(layout_.ToBatchArray(), out job) != LaunchStatus.Failure )
				{
					// MainLock carries the layout, and through its Tag the material, back to
					// OnJobAccomplished.
					job.MainLock = layout_; //tag the job before adding it to the list

					// Put the job in the job list for us to process
					this.ProcessingJobs.Queue( job );
				}
				else if (MadeRendering)
				{
					// A material whose job could not launch would otherwise keep drawing meshes
					// from before.
					Rendering.Remove( (MeshBatchMaterial)layout_.Tag );
				}
			}
		}
		
		///<summary> This function MUST be called after the BatchTarget and Job have been finalized. </summary>
		internal bool OnJobAccomplished( Job JOB_DONE, ResultCode CODE, Result[] JOB_RESULTS )
		{
			// Rendering is created lazily; the first finished job creates it, which also takes the
			// current layer.
			if (!MadeRendering) UpdateRenderingVariables();

			//synchronous transform, and if not state_processed, then don't instantiate new mesh
			switch (CODE)
			{
				case ResultCode.State_Processed: break;
				case ResultCode.Error_Failure:
				// Failed or aborted jobs count as handled, but leave the existing meshes in place.
				case ResultCode.Error_Aborted: return true;
				case ResultCode.State_Pending:
				default: return false;
			}

			Layout LINK_CHAIN = (Layout)JOB_DONE.MainLock;
			MeshBatchMaterial THE_MATERIAL = (MeshBatchMaterial)LINK_CHAIN.Tag;

			// Replace material binding
			Rendering.ReplaceOrInsert( THE_MATERIAL, RenderMesh.Create( JOB_RESULTS ) );
			var LINK = LINK_CHAIN.Last;
			// Walks the layout's meshes from Last through Prev, MeshCount steps in total.
			for (int m = 0; m < LINK_CHAIN.MeshCount; m++, LINK = LINK.Node.Prev)
			{
				MeshBatchInstance REFERENCING_BATCH = (MeshBatchInstance)LINK.Node.Pair.Tag;

				if (REFERENCING_BATCH &&

						//here we also assert of the batched object is the one that's bound, which ensures proper evaluation (mostly important for Run-time, where instances can rapidly be switched on/off and enabled or disabled)
					REFERENCING_BATCH.kind == MeshBatchInstance.Kind.Dynamic &&
					!REFERENCING_BATCH.ShuttingDown &&
					REFERENCING_BATCH.Graphical.IsBound &&
					REFERENCING_BATCH.Graphical.Allowed &&
					REFERENCING_BATCH.Graphical.BoundTarget.InstanceID == this.InstanceID //in case they have tried to hot-swap into another target.

					) ((MeshBatchInstanceDynamic)REFERENCING_BATCH).OnGraphicalMeshCombined();
			}
			return true;
		}
		internal void Draw( Camera CAMERA )
		{
			if (MadeRendering)
			{
				// Layer and enabled state are copied on every draw, so changes to the GameObject
				// take effect without waiting for a rebuild.
				Rendering.LayerIndex = this.gameObject.layer;
				Rendering.Enabled = this.enabled;
				Rendering.Draw( CAMERA );
			}
		}

		internal void OnNoMoreJobs()
		{
			if (MadeRendering) Rendering.Clear();
		}
		internal new void OnDestroy()
		{
			try
			{
				// Base cleanup runs first, and the batched meshes are released even if it throws.
				base.OnDestroy();
			}
			finally
			{
				if (MadeRendering)
				{
					Rendering.Clear();
					this.Rendering = null;
					this.MadeRendering = false;
				}
			}
		}
		private new void Reset()
		{
			base.Reset();
		}
		
		#endregion
	}
}
