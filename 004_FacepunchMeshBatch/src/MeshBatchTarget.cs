/*
 * Keeps the set of mesh batch instances bound to one target, counts those allowed in its Mode, and
 * defers rebuilding their batched meshes to a per-target coroutine that runs at the end of a
 * frame. Binding, unbinding and allow changes set PendingChanges and start the coroutine only if
 * none is waiting or applying, so several changes in one frame cause one rebuild. The coroutine
 * has the graphical or physical subclass, picked by Mode, queue jobs, then drains the job list
 * across frames and hands each finished job back to that subclass. AbortPending and OnDestroy
 * reset the flags and shared static counters themselves.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Facepunch.MeshBatch.Internal;
using Facepunch.MeshBatch.Runtime.Sealed;

namespace Facepunch.MeshBatch
{
	/// <summary>
	/// This component is attachable and automatically bound to what it is parented under, or it can be created at any time by using <code>gameObject.AddComponent(MeshBatchGraphicalTarget.kDerivative);</code>
	/// </summary>
	public abstract class MeshBatchTarget : IDLocal
	{
		#region Fields

		private const bool kDeleteBuffersOnResults = true;
		/// <summary>
		/// The coroutine is started and stopped by this string, so it must match the iterator
		/// method's name; StopCoroutine by name only stops coroutines started by name.
		/// </summary>
		private const string kUpdateMeshesCoroutineName = "UpdateMeshesAtEndOfFrame";

		/// <summary>
		/// This is the perspective of the mesh batch, whether it is intended to be graphical (renders meshes) or physical (collides meshes).
		/// </summary>
		[System.NonSerialized] internal readonly BatchMode Mode;
		
		[System.NonSerialized] internal MeshBatchInstance.Set BatchInstanceCollection;
		[System.NonSerialized] internal int BatchInstanceCount;
		/// <summary>
		/// Counts only bound instances whose Allowed flag for this Mode is set; with three bound
		/// and one disallowed, BatchInstanceCount is 3 and this is 2.
		/// </summary>
		[System.NonSerialized] internal int BatchInstanceAllowedCount;

		/// <summary>
		/// AwaitingFrameEnd and ApplyingChanges each move in step with a static counter below and
		/// must be cleared together with it.
		/// </summary>
		[System.NonSerialized] protected bool PendingChanges, ApplyingChanges, AwaitingFrameEnd;
		/// <summary>
		/// StartingMeshUpdate is true only while StartCoroutine runs; ShuttingDown makes binding,
		/// unbinding and aborting return early.
		/// </summary>
		[System.NonSerialized] protected bool StartingMeshUpdate, ShuttingDown;
		[System.NonSerialized] internal bool InitializedTarget;
		[System.NonSerialized] private bool CoroutinePaused;
		
		[System.NonSerialized] internal JobList ProcessingJobs;
		/// <summary>
		/// The graphical subclass compares an instance's bound target against this before notifying
		/// it.
		/// </summary>
		[System.NonSerialized] internal int InstanceID;
		
		[System.NonSerialized] private Coroutine CurrentCoroutine;
		
		/// <summary>
		/// When set, every target's coroutine holds at end of frame until cleared; each counter
		/// below counts targets in one state, and a target adds at most one to each.
		/// </summary>
		internal static bool PauseMeshUpdates;
		internal static int GlobalNumCoroutinePaused;
		internal static int GlobalNumCoroutineApplying;
		internal static int GlobalNumCoroutineAwaiting;
		#endregion
		#region Functions

		internal void InitializeTarget()
		{
			InstanceID = GetInstanceID();
			InitializedTarget = true;
		}
		/// <summary>
		/// Every switch below casts this by Mode, so Graphical needs a MeshBatchGraphicalTarget and
		/// Physical a MeshBatchPhysicalTarget, or the cast throws.
		/// </summary>
		internal MeshBatchTarget( BatchMode MODE )
		{
			this.Mode = MODE;
		}
		/// <summary>
		/// Skipped when InitializeTarget already ran earlier.
		/// </summary>
		void Awake()
		{
			if (!InitializedTarget) InitializeTarget();
		}

		/// <summary>
		/// Returns false, leaving any coroutine running, when shutting down or no jobs remain.
		/// Otherwise the job list is aborted, jobs it hands back are finished at once and passed to
		/// the subclass, and the coroutine is stopped.
		/// </summary>
		public bool AbortPending( bool applyAlreadyFinished )
		{
			if (ShuttingDown || ProcessingJobs.Remaining == 0) return false;

			List<Job> immediateJobs = ProcessingJobs.Abort( applyAlreadyFinished );
			if (immediateJobs != null) //it's time for instant evaluation
			{
				ResultCode resultCode;
				Result[] resultsIfAny;

				switch (Mode)
				{
					case BatchMode.Graphical:
						var graph = (Runtime.MeshBatchGraphicalTarget)this;
						foreach (var job in immediateJobs)
						{
							resultCode = job.AsyncFinish( true, out resultsIfAny );
							graph.OnJobAccomplished( job, resultCode, resultsIfAny );
						}
						break;
					case BatchMode.Physical:
						var phys = (Runtime.MeshBatchPhysicalTarget)this;
						foreach (var job in immediateJobs)
						{
							resultCode = job.AsyncFinish( true, out resultsIfAny );
							phys.OnJobAccomplished( job, resultCode, resultsIfAny );
						}
						break;
					default:
						throw new System.NotImplementedException();
				}
			}
			// A stopped coroutine never runs its own cleanup, so its counters are decremented here
			// to stay balanced.
			if (AwaitingFrameEnd || ApplyingChanges)
			{
				if (CoroutinePaused)
				{
					GlobalNumCoroutinePaused--;
					CoroutinePaused = false;
				}
				StopCoroutine( kUpdateMeshesCoroutineName );
				PendingChanges = false;
				if (AwaitingFrameEnd)
				{
					AwaitingFrameEnd = false;
					GlobalNumCoroutineAwaiting--;
				}
				if (ApplyingChanges)
				{
					ApplyingChanges = false;
					GlobalNumCoroutineApplying--;
				}
			}
			return true;
		}

		/// <summary>
		/// The first instance creates the set and turns the target on; if that Add throws, the
		/// exception is logged and the set dropped so the target stays off. Counts change only on
		/// success.
		/// </summary>
		internal bool BindBatchInstance( MeshBatchInstance instance )
		{
			if (ShuttingDown) return false;
			if (BatchInstanceCount == 0)
			{
				this.BatchInstanceCollection = new MeshBatchInstance.Set();
				try
				{
					this.BatchInstanceCollection.Add( instance );
				}
				catch (Exception ex)
				{
					Debug.LogException( ex, this );
					this.BatchInstanceCollection = null;
					return false;
				}
				MeshBatchManager.TurnOn( this );
			}
			else
			{
				if (!BatchInstanceCollection.Add( instance )) return false;
			}
			BatchInstanceCount++;

			// A disallowed instance is tracked but neither counted as allowed nor scheduled.
			if ( (Mode == BatchMode.Graphical ? instance.Graphical.Allowed : instance.Physical.Allowed) )
			{
				this.BatchInstanceAllowedCount++;
				StartUpdatingMeshesAtEndOfFrame();
			}
			return true;
		}
		private void StartUpdatingMeshesAtEndOfFrame()
		{
			// Repeated calls set the flag once; if a coroutine is already waiting or applying,
			// only the flag is raised and that coroutine picks it up.
			if (PendingChanges) return;
			PendingChanges = true;

			if (AwaitingFrameEnd || ApplyingChanges) return;

			if(!AwaitingFrameEnd)
			{
				AwaitingFrameEnd = true;
				GlobalNumCoroutineAwaiting++;
			}

			StartingMeshUpdate = true;
			// The enumerator runs up to its first yield inside this call, which StartingMeshUpdate
			// brackets.
			CurrentCoroutine = StartCoroutine( kUpdateMeshesCoroutineName );
			StartingMeshUpdate = false;
		}
		/// <summary>
		/// Finishes jobs without yielding until the advance bits are anything but Advance_Continue,
		/// and returns that last instruction for the coroutine to act on.
		/// </summary>
		private JobListOrder ProcessUntilWait()
		{
			if (ProcessingJobs.Remaining == 0) return JobListOrder.NoJobs;
			Job justCompleted;
			Result[] resultsIfAny;
			JobListOrder instruction;
			for(;;)
			{
				instruction = ProcessingJobs.AsyncFinishNext( true, out justCompleted, out resultsIfAny );

				// Masked with JobListOrder.Mask_Job and compared against Advance_Continue; only when
				// that holds did a job finish this step, and its result is passed to the derived
				// target.
				if ( (instruction & JobListOrder.Mask_Job) == JobListOrder.Advance_Continue )
				{
					switch (Mode)
					{
					case BatchMode.Graphical: ((Runtime.MeshBatchGraphicalTarget)this).OnJobAccomplished( justCompleted, (ResultCode)(instruction & JobListOrder.Mask_ConvertToResultCode), resultsIfAny ); break;
					case BatchMode.Physical: ((Runtime.MeshBatchPhysicalTarget)this).OnJobAccomplished( justCompleted, (ResultCode)(instruction & JobListOrder.Mask_ConvertToResultCode), resultsIfAny ); break;
					default: throw new System.NotImplementedException();
					}
				}
				if ((instruction & JobListOrder.Mask_Advance) != JobListOrder.Advance_Continue) break;
			}
			return instruction;
		}
		/// <summary>
		/// AppendJobs fills the static IDToLayout; clearing it in finally leaves it empty for the
		/// next target even if AppendJobs throws.
		/// </summary>
		private bool QueueJobList()
		{
			try
			{
				switch (Mode)
				{
					case BatchMode.Graphical: ((Runtime.MeshBatchGraphicalTarget)this).AppendJobs(); break;
					case BatchMode.Physical: ((Runtime.MeshBatchPhysicalTarget)this).AppendJobs(); break;
					default: throw new System.NotImplementedException();
				}
			}
			finally
			{
				Temporary.IDToLayout.Clear();
			}
			return ProcessingJobs.Remaining > 0; //Okay to check only once, because this IEnumerator cannot possibly add new jobs
		}

		IEnumerator UpdateMeshesAtEndOfFrame()
		{
			yield return YieldStatement.WaitFrameEnd;
			// Only if the flag is still set on resuming does the coroutine wait one more whole
			// frame.
			if (StartingMeshUpdate)
			{
				StartingMeshUpdate = false;
				yield return YieldStatement.AdvanceFrame;
				yield return YieldStatement.WaitFrameEnd;
			}

			if (PauseMeshUpdates) //when we want the frame to stabilize before anything weird happens, like pausing Time.timeScale or we're about to nuke the scene and want an empty scene
			{
				if (!CoroutinePaused)
				{
					CoroutinePaused = true;
					GlobalNumCoroutinePaused++;
				}
				do
				{
					yield return YieldStatement.AdvanceFrame;
					yield return YieldStatement.WaitFrameEnd;
				}
				while (PauseMeshUpdates);
				if (CoroutinePaused)
				{
					GlobalNumCoroutinePaused--;
					CoroutinePaused = false;
				}
			}

			if (AwaitingFrameEnd)
			{
				GlobalNumCoroutineAwaiting--;
				AwaitingFrameEnd = false;
			}
			if (PendingChanges)
			{
				bool ANY_WAITING;
				// Repeats only when processing yielded at least one frame and PendingChanges was
				// set again meanwhile, so changes made during a wait are rebuilt by this same
				// coroutine.
				do
				{
					PendingChanges = false;
					ANY_WAITING = false;

					if (QueueJobList())
					{
						if (!ApplyingChanges)
						{
							ApplyingChanges = true;
							++GlobalNumCoroutineApplying;
						}
						bool CONTINUE_LOOP;
						do
						{
							JobListOrder ADVANCEMENT = ProcessUntilWait();
							// Advance_Wait resumes at the next frame's end and retries,
							// Advance_Continue retries at once, and anything else ends processing.
							switch (ADVANCEMENT & JobListOrder.Mask_Advance)
							{
								case JobListOrder.Advance_Wait:
									yield return YieldStatement.AdvanceFrame;
									yield return YieldStatement.WaitFrameEnd;
									ANY_WAITING = true;
									CONTINUE_LOOP = true;
									break;
								case JobListOrder.Advance_Continue:
									CONTINUE_LOOP = true;
									break;
								default:
									CONTINUE_LOOP = false;
									break;
							}
						}
						while (CONTINUE_LOOP);

						if (ApplyingChanges)
						{
							--GlobalNumCoroutineApplying;
							ApplyingChanges = false;
						}
					}
					else NoMoreJobs(); //no more work
				}
				while (ANY_WAITING && PendingChanges);
			}

			CurrentCoroutine = null;
		}
		private void NoMoreJobs()
		{
			switch (Mode)
			{
				case BatchMode.Graphical: ((Runtime.MeshBatchGraphicalTarget)this).OnNoMoreJobs(); return;
				case BatchMode.Physical: ((Runtime.MeshBatchPhysicalTarget)this).OnNoMoreJobs(); return;
				default: throw new System.NotImplementedException();
			}
		}

		/// <summary>
		/// Does nothing when shutting down, when nothing is bound, or when the instance was not in
		/// the set. With 3 bound and 2 allowed, removing an allowed one leaves 2 and 1 and
		/// schedules a rebuild; removing the last allowed one aborts jobs and clears output
		/// instead.
		/// </summary>
		internal void UnbindBatchInstance( MeshBatchInstance instance )
		{
			if (ShuttingDown || BatchInstanceCount == 0 || !BatchInstanceCollection.Remove( instance )) return;

			if ( (Mode == BatchMode.Graphical ? instance.Graphical.Allowed : instance.Physical.Allowed) )
			{
				if (--BatchInstanceAllowedCount == 0)
				{
					this.AbortPending( false );
					NoMoreJobs();
				}
			}
			if (--BatchInstanceCount == 0)
			{
				MeshBatchManager.TurnOff( this );
			}
			else if (BatchInstanceAllowedCount > 0)
			{
				StartUpdatingMeshesAtEndOfFrame();
			}
		}


		/// <summary>
		/// Takes the new Allowed value of one bound instance; reaching zero aborts and clears
		/// without scheduling, while any other change schedules a rebuild.
		/// </summary>
		internal void RefreshAllowed( bool allowing )
		{
			if (BatchInstanceCount > 0)
			{
				if (allowing)
				{
					BatchInstanceAllowedCount++;
				}
				else if (--BatchInstanceAllowedCount == 0)
				{
					AbortPending( false );
					NoMoreJobs();
					return;
				}
				StartUpdatingMeshesAtEndOfFrame();
			}
		}
		/// <summary>
		/// ShuttingDown is set first so any UnbindBatchInstance call reached while instances remove
		/// themselves returns before touching the set being enumerated; the finally block balances
		/// the counters even if removal throws.
		/// </summary>
		internal void OnDestroy() //Takes care of ending the coroutine and cleaning up resources.
		{
			ShuttingDown = true;
			if (CoroutinePaused)
			{
				GlobalNumCoroutinePaused--;
				CoroutinePaused = false;
			}
			try
			{
				if (BatchInstanceCount > 0)
				{
					MeshBatchManager.TurnOff( this );

					switch (Mode)
					{
						case BatchMode.Graphical:
							foreach (var item in BatchInstanceCollection) item.RemoveGraphicalTarget();
							break;
						case BatchMode.Physical:
							foreach (var item in BatchInstanceCollection) item.RemovePhysicalTarget();
							break;
						default: throw new System.NotImplementedException();
					}
				}
			}
			finally
			{
				if (AwaitingFrameEnd)
				{
					GlobalNumCoroutineAwaiting--;
					AwaitingFrameEnd = false;
				}
				if (ApplyingChanges)
				{
					GlobalNumCoroutineApplying--;
					ApplyingChanges = false;
				}
			}
		}

		#endregion
		#region Sub-classes

		private static class YieldStatement
		{
			public static readonly WaitForEndOfFrame WaitFrameEnd = new WaitForEndOfFrame();
			public static readonly YieldInstruction AdvanceFrame = null; //the same thing as "yield return null;" in an IEnumerator/Coroutine.
		}
		protected static class Temporary
		{
			/// <summary>
			/// Shared by all targets and filled only for the span of one QueueJobList call.
			/// </summary>
			internal static readonly Dictionary<int, Layout> IDToLayout = new Dictionary<int, Layout>();
		}

		#endregion
	}
}
