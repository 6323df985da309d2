/*
 * Merges the mesh instances of each Batch into one mesh buffer per batch, and tracks that work
 * through a lock-guarded state. Start builds a Job and hands it to Scheduler.Process; Run then
 * allocates one output MeshBuffer, face-boundary table and bounds record per batch and fills them
 * batch by batch in RunIndex. Abort can cancel only while the state is below Running, and
 * SetState(Running) reports whether to proceed. Callers collect output through AsyncFinish, which
 * returns at once, or SynchronousFinish, which blocks on StateLock until SetState(Complete) pulses
 * it; both turn the per-batch buffers into Result values.
 */
using System;
using System.Threading;
using UnityEngine;

namespace Facepunch.MeshBatch.Internal
{
	internal sealed class Job
	{
		/// <summary>
		/// Running axis-aligned min and max of the transformed positions for one batch, kept as
		/// plain floats and turned into a Bounds only in FinishOne.
		/// </summary>
		private struct XYZBounds
		{
			public float XMin;
			public float YMin;
			public float ZMin;
			public float XMax;
			public float YMax;
			public float ZMax;
		}
		/// <summary>
		/// Guarded by StateLock; comparisons such as __State &lt; JobState.Running rely on the
		/// declared order of JobState values.
		/// </summary>
		private bool __Aborted;
		private JobState __State;
		/// <summary>
		/// Incremented by SynchronousFinish each time a caller has to block for completion.
		/// </summary>
		private int __WaitCount;
		internal object RunLock;
		/// <summary>
		/// Monitor object for state changes: the state members lock it, and SynchronousFinish waits
		/// on it for the PulseAll sent at Complete.
		/// </summary>
		internal object StateLock;
		[NonSerialized]
		private MeshBuffer[] Meshes;
		[NonSerialized]
		private int[][] FaceToOrder;
		[NonSerialized]
		private Job.XYZBounds[] Bounds;
		[NonSerialized]
		public object MainLock;
		public readonly Batch[] Batches;
		internal Job Next;
		internal bool InList;
		internal Job ProcessorNext;
		internal bool EnteredQueue;
		internal Processor Processor;
		internal TimeSpan ProcessDuration;
		/// <summary>
		/// Cancels only if the job is not already aborted and has not reached Running; once running
		/// or complete it returns false and the work goes on to finish.
		/// </summary>
		public bool Abort()
		{
			bool result;
			lock (StateLock)
			{
				if (__Aborted)
				{
					result = false;
				}
				else
				{
					if (__State < JobState.Running)
					{
						DoAbort();
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}
		private void DoAbort()
		{
			__Aborted = true;
			FreeBuffers();
		}
		/// <summary>
		/// Entering Complete wakes every SynchronousFinish waiter. Entering Running returns false
		/// if the job was aborted earlier, so the caller can tell not to continue. Repeating the
		/// current state changes nothing and returns true.
		/// </summary>
		public bool SetState(JobState STATE)
		{
			lock (StateLock)
			{
				if (__State != STATE)
				{
					__State = STATE;
					if (STATE == JobState.Complete)
					{
						Monitor.PulseAll(StateLock);
					}
					else if (STATE == JobState.Running)
					{
						return !__Aborted;
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Returns Failure for a null or empty array, if the constructor throws, or if
		/// Scheduler.Process throws or reports Failure, with exceptions logged through
		/// Debug.LogException. On Failure job is null; otherwise the job comes back with whatever
		/// status the scheduler gave.
		/// </summary>
		public static LaunchStatus Start(Batch[] batches, out Job job)
		{
			if (batches == null || batches.Length == 0)
			{
				job = null;
				return LaunchStatus.Failure;
			}
			try
			{
				job = new Job(batches);
			}
			catch (Exception ex)
			{
				job = null;
				Debug.LogException(ex);
				return LaunchStatus.Failure;
			}
			LaunchStatus launchStatus;
			try
			{
				launchStatus = Scheduler.Process(job);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
				launchStatus = LaunchStatus.Failure;
			}
			if (launchStatus == LaunchStatus.Failure)
			{
				job = null;
			}
			return launchStatus;
		}
		private Job(Batch[] batches)
		{
			// New jobs begin in PendingAssignment; no output buffers exist until Run calls
			// AllocBuffers.
			__State = JobState.PendingAssignment;
			Batches = batches;
			StateLock = new object();
			RunLock = new object();
		}
		/// <summary>
		/// Sizes each output from its Batch: the MeshBuffer from the batch's counts and flags, and
		/// the face table with one slot per boundary between consecutive instances, so 3 instances
		/// give 2 slots.
		/// </summary>
		private void AllocBuffers()
		{
			FaceToOrder = new int[Batches.Length][];
			Meshes = new MeshBuffer[Batches.Length];
			for (int i = 0; i < Batches.Length; i++)
			{
				Meshes[i] = Batches[i].AllocMeshBuffer();
				FaceToOrder[i] = new int[Batches[i].MeshInstanceCount - 1];
			}
			Bounds = new Job.XYZBounds[Batches.Length];
		}
		private void FreeBuffers()
		{
			Meshes = null;
			FaceToOrder = null;
		}
		public bool IsDone()
		{
			bool result;
			lock (StateLock)
			{
				result = (__State == JobState.Complete);
			}
			return result;
		}
		/// <summary>
		/// Returns false only when the job completed without being aborted. A completed but aborted
		/// job and an unfinished job both return true, and an unfinished job that is still below
		/// Running and not yet aborted is aborted here as a side effect.
		/// </summary>
		public bool AbortWhereUnsuccessfullyCompleted()
		{
			bool result;
			lock (StateLock)
			{
				if (__State == JobState.Complete)
				{
					result = __Aborted;
				}
				else
				{
					if (!__Aborted && __State < JobState.Running)
					{
						DoAbort();
					}
					result = true;
				}
			}
			return result;
		}
		private void FinishOne(int BATCH_INDEX, out Result result)
		{
			// Turns the float min/max record into a UnityEngine Bounds; when the batch has no
			// Position flag the record still holds its starting infinities.
			Bounds bounds = default(Bounds);
			bounds.SetMinMax(new Vector3(Bounds[BATCH_INDEX].XMin, Bounds[BATCH_INDEX].YMin, Bounds[BATCH_INDEX].ZMin), new Vector3(Bounds[BATCH_INDEX].XMax, Bounds[BATCH_INDEX].YMax, Bounds[BATCH_INDEX].ZMax));
			result = new Result(Meshes[BATCH_INDEX], FaceToOrder[BATCH_INDEX], bounds, Batches[BATCH_INDEX].BatchMode);
		}
		private ResultCode Finish(bool deleteBuffers, out Result[] result)
		{
			// An aborted job yields no results; otherwise there is one Result per batch, in
			// Batches order.
			if (__Aborted)
			{
				result = null;
				return ResultCode.Error_Aborted;
			}
			result = new Result[Batches.Length];
			for (int i = 0; i < Batches.Length; i++)
			{
				FinishOne(i, out result[i]);
			}
			return ResultCode.State_Processed;
		}
		/// <summary>
		/// Returns results only once the state is Complete; before that it reports State_Pending,
		/// or PendingAbortion if an abort has already been recorded.
		/// </summary>
		public ResultCode AsyncFinish(bool deleteBuffers, out Result[] result)
		{
			ResultCode code;
			lock (StateLock)
			{
				if (__State == JobState.Complete)
				{
					code = Finish(deleteBuffers, out result);
				}
				else
				{
					result = null;
					code = ((!__Aborted) ? ResultCode.State_Pending : ResultCode.PendingAbortion);
				}
			}
			return code;
		}
		/// <summary>
		/// Monitor.Wait releases StateLock while sleeping, so SetState can take it and pulse, and
		/// the loop rechecks the state after each wake-up. Finish then runs while the lock is still
		/// held.
		/// </summary>
		public ResultCode SynchronousFinish(bool deleteBuffers, out Result[] result)
		{
			lock (StateLock)
			{
				if (__State < JobState.Complete)
				{
					__WaitCount++;
					while (__State != JobState.Complete)
					{
						Monitor.Wait(StateLock);
					}
				}
				return Finish(deleteBuffers, out result);
			}
		}
		/// <summary>
		/// Each RunIndex writes only its own slot of Meshes, FaceToOrder and Bounds, so batches do
		/// not affect one another.
		/// </summary>
		internal void Run()
		{
			AllocBuffers();
			for (int i = 0; i < Batches.Length; i++)
			{
				RunIndex(i);
			}
		}
		/// <summary>
		/// Swaps two four-element matrix rows in place. The tangent code calls it in pairs, so the
		/// working matrix and the matrix that starts as identity always get the same row exchange.
		/// </summary>
		private static void SwapRows(ref float a0, ref float a1, ref float a2, ref float a3, ref float b0, ref float b1, ref float b2, ref float b3)
		{
			float t0 = a0;
			float t1 = a1;
			float t2 = a2;
			float t3 = a3;
			a0 = b0;
			a1 = b1;
			a2 = b2;
			a3 = b3;
			b0 = t0;
			b1 = t1;
			b2 = t2;
			b3 = t3;
		}
		private void RunIndex(int BATCH_INDEX)
		{
			// Bounds start inverted, so the first transformed position sets both min and max on
			// every axis.
			Bounds[BATCH_INDEX].XMin = (Bounds[BATCH_INDEX].YMin = (Bounds[BATCH_INDEX].ZMin = float.PositiveInfinity));
			Bounds[BATCH_INDEX].XMax = (Bounds[BATCH_INDEX].YMax = (Bounds[BATCH_INDEX].ZMax = float.NegativeInfinity));
			// Concatenates the index lists, shifting each instance's indices by the number of
			// vertices already emitted. Example: instance 0 has 4 vertices, so index 0 of instance
			// 1 becomes 4 and its index 2 becomes 6.
			int vertexOffset = 0;
			int indexCursor = 0;
			for (int instance = 0; instance < Batches[BATCH_INDEX].MeshInstanceCount; instance++)
			{
				for (int index = 0; index < Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.IndexCount; index++)
				{
					Meshes[BATCH_INDEX].Indices[indexCursor++] = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Indices[index] + vertexOffset;
				}
				vertexOffset += Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.VertexCount;
			}
			// Records where each instance's triangles end in the merged mesh, as a running
			// triangle count. Index counts 6, 9 and 3 give FaceToOrder = [2, 5], so triangles 0-1
			// came from instance 0, 2-4 from instance 1, and 5 onward from instance 2; the last
			// instance needs no entry.
			if (Batches[BATCH_INDEX].BatchMode == BatchMode.Physical)
			{
				int indexTotal = 0;
				for (int instance = 0; instance < Batches[BATCH_INDEX].MeshInstanceCount - 1; instance++)
				{
					indexTotal += Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.IndexCount;
					FaceToOrder[BATCH_INDEX][instance] = indexTotal / 3;
				}
			}
			// Positions use the full 4x4 transform with a divide by the computed w; for an affine
			// matrix (bottom row 0,0,0,1) inverseW is 1. Every channel uses one running cursor
			// across instances, in the same order as the index offsets above.
			if ((Batches[BATCH_INDEX].VertexFlags & VertexFlags.Position) == VertexFlags.Position)
			{
				int positionCursor = 0;
				for (int instance = 0; instance < Batches[BATCH_INDEX].MeshInstanceCount; instance++)
				{
					float m00 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m00;
					float m10 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m10;
					float m20 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m20;
					float m30 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m30;
					float m01 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m01;
					float m11 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m11;
					float m21 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m21;
					float m31 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m31;
					float m02 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m02;
					float m12 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m12;
					float m22 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m22;
					float m32 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m32;
					float m03 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m03;
					float m13 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m13;
					float m23 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m23;
					float m33 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m33;
					for (int vertex = 0; vertex < Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.VertexCount; vertex++)
					{
						float x = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Position[vertex].x;
						float y = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Position[vertex].y;
						float z = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Position[vertex].z;
						float inverseW = 1f / (m30 * x + m31 * y + m32 * z + m33);
						float px = (m00 * x + m01 * y + m02 * z + m03) * inverseW;
						Meshes[BATCH_INDEX].Position[positionCursor].x = px;
						float py = (m10 * x + m11 * y + m12 * z + m13) * inverseW;
						Meshes[BATCH_INDEX].Position[positionCursor].y = py;
						float pz = (m20 * x + m21 * y + m22 * z + m23) * inverseW;
						Meshes[BATCH_INDEX].Position[positionCursor].z = pz;
						positionCursor++;
						if (px < Bounds[BATCH_INDEX].XMin)
						{
							Bounds[BATCH_INDEX].XMin = px;
						}
						if (px > Bounds[BATCH_INDEX].XMax)
						{
							Bounds[BATCH_INDEX].XMax = px;
						}
						if (py < Bounds[BATCH_INDEX].YMin)
						{
							Bounds[BATCH_INDEX].YMin = py;
						}
						if (py > Bounds[BATCH_INDEX].YMax)
						{
							Bounds[BATCH_INDEX].YMax = py;
						}
						if (pz < Bounds[BATCH_INDEX].ZMin)
						{
							Bounds[BATCH_INDEX].ZMin = pz;
						}
						if (pz > Bounds[BATCH_INDEX].ZMax)
						{
							Bounds[BATCH_INDEX].ZMax = pz;
						}
					}
				}
			}
			// Normals use only the upper-left 3x3, so translation does not move them; each result
			// is written as computed, without normalizing.
			if ((Batches[BATCH_INDEX].VertexFlags & VertexFlags.Normal) == VertexFlags.Normal)
			{
				int normalCursor = 0;
				for (int instance = 0; instance < Batches[BATCH_INDEX].MeshInstanceCount; instance++)
				{
					float m00 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m00;
					float m10 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m10;
					float m20 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m20;
					float m01 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m01;
					float m11 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m11;
					float m21 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m21;
					float m02 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m02;
					float m12 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m12;
					float m22 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m22;
					for (int vertex = 0; vertex < Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.VertexCount; vertex++)
					{
						float x = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Normal[vertex].x;
						float y = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Normal[vertex].y;
						float z = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Normal[vertex].z;
						Meshes[BATCH_INDEX].Normal[normalCursor].x = m00 * x + m01 * y + m02 * z;
						Meshes[BATCH_INDEX].Normal[normalCursor].y = m10 * x + m11 * y + m12 * z;
						Meshes[BATCH_INDEX].Normal[normalCursor].z = m20 * x + m21 * y + m22 * z;
						normalCursor++;
					}
				}
			}
			// Tangents are mapped with the inverse of each instance transform, built here by
			// Gaussian elimination with partial pivoting: the a-values are reduced to
			// upper-triangular form, while the same row operations turn the identity held in the
			// i-values into the inverse.
			if ((Batches[BATCH_INDEX].VertexFlags & VertexFlags.Tangent) == VertexFlags.Tangent)
			{
				int tangentCursor = 0;
				for (int instance = 0; instance < Batches[BATCH_INDEX].MeshInstanceCount; instance++)
				{
					float a00 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m00;
					float a10 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m10;
					float a20 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m20;
					float a30 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m30;
					float a01 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m01;
					float a11 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m11;
					float a21 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m21;
					float a31 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m31;
					float a02 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m02;
					float a12 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m12;
					float a22 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m22;
					float a32 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m32;
					float a03 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m03;
					float a13 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m13;
					float a23 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m23;
					float a33 = Batches[BATCH_INDEX].MeshInstanceArray[instance].Transform.m33;
					float i00 = 1f, i01 = 0f, i02 = 0f, i03 = 0f;
					float i10 = 0f, i11 = 1f, i12 = 0f, i13 = 0f;
					float i20 = 0f, i21 = 0f, i22 = 1f, i23 = 0f;
					float i30 = 0f, i31 = 0f, i32 = 0f, i33 = 1f;
					// One bottom-up pass of adjacent swaps leaves the row with the largest
					// column-0 magnitude in row 0 as the first pivot; comparing squares avoids
					// calling Abs.
					if (a30 * a30 > a20 * a20)
					{
						SwapRows(ref a30, ref a31, ref a32, ref a33, ref a20, ref a21, ref a22, ref a23);
						SwapRows(ref i30, ref i31, ref i32, ref i33, ref i20, ref i21, ref i22, ref i23);
					}
					if (a20 * a20 > a10 * a10)
					{
						SwapRows(ref a10, ref a11, ref a12, ref a13, ref a20, ref a21, ref a22, ref a23);
						SwapRows(ref i10, ref i11, ref i12, ref i13, ref i20, ref i21, ref i22, ref i23);
					}
					if (a10 * a10 > a00 * a00)
					{
						SwapRows(ref a10, ref a11, ref a12, ref a13, ref a00, ref a01, ref a02, ref a03);
						SwapRows(ref i10, ref i11, ref i12, ref i13, ref i00, ref i01, ref i02, ref i03);
					}
					// Eliminates column 0 below the pivot. Column 0 of rows 1-3 is not updated
					// because it is never read again.
					float factor1 = a10 / a00;
					float factor2 = a20 / a00;
					float factor3 = a30 / a00;
					a11 -= factor1 * a01;
					a21 -= factor2 * a01;
					a31 -= factor3 * a01;
					a12 -= factor1 * a02;
					a22 -= factor2 * a02;
					a32 -= factor3 * a02;
					a13 -= factor1 * a03;
					a23 -= factor2 * a03;
					a33 -= factor3 * a03;
					// The identity side gets the same row operations; a zero entry in the pivot
					// row would make the subtraction a no-op, so it is skipped.
					if (i00 != 0f)
					{
						i10 -= factor1 * i00;
						i20 -= factor2 * i00;
						i30 -= factor3 * i00;
					}
					if (i01 != 0f)
					{
						i11 -= factor1 * i01;
						i21 -= factor2 * i01;
						i31 -= factor3 * i01;
					}
					if (i02 != 0f)
					{
						i12 -= factor1 * i02;
						i22 -= factor2 * i02;
						i32 -= factor3 * i02;
					}
					if (i03 != 0f)
					{
						i13 -= factor1 * i03;
						i23 -= factor2 * i03;
						i33 -= factor3 * i03;
					}
					// Same pivot search for column 1, now among rows 1-3 only.
					if (a31 * a31 > a21 * a21)
					{
						SwapRows(ref a30, ref a31, ref a32, ref a33, ref a20, ref a21, ref a22, ref a23);
						SwapRows(ref i30, ref i31, ref i32, ref i33, ref i20, ref i21, ref i22, ref i23);
					}
					if (a21 * a21 > a11 * a11)
					{
						SwapRows(ref a10, ref a11, ref a12, ref a13, ref a20, ref a21, ref a22, ref a23);
						SwapRows(ref i10, ref i11, ref i12, ref i13, ref i20, ref i21, ref i22, ref i23);
					}
					factor2 = a21 / a11;
					factor3 = a31 / a11;
					a22 -= factor2 * a12;
					a32 -= factor3 * a12;
					a23 -= factor2 * a13;
					a33 -= factor3 * a13;
					if (i10 != 0f)
					{
						i20 -= factor2 * i10;
						i30 -= factor3 * i10;
					}
					if (i11 != 0f)
					{
						i21 -= factor2 * i11;
						i31 -= factor3 * i11;
					}
					if (i12 != 0f)
					{
						i22 -= factor2 * i12;
						i32 -= factor3 * i12;
					}
					if (i13 != 0f)
					{
						i23 -= factor2 * i13;
						i33 -= factor3 * i13;
					}
					// Last pivot choice, between rows 2 and 3; after this elimination a33 is the
					// final diagonal entry.
					if (a32 * a32 > a22 * a22)
					{
						SwapRows(ref a30, ref a31, ref a32, ref a33, ref a20, ref a21, ref a22, ref a23);
						SwapRows(ref i30, ref i31, ref i32, ref i33, ref i20, ref i21, ref i22, ref i23);
					}
					factor3 = a32 / a22;
					a33 -= factor3 * a23;
					i30 -= factor3 * i20;
					i31 -= factor3 * i21;
					i32 -= factor3 * i22;
					i33 -= factor3 * i23;
					// Back substitution from the bottom row up: each row has the already-solved
					// rows' contributions removed and is divided by its diagonal entry, leaving
					// the full inverse in the i-values.
					float scale = 1f / a33;
					i30 *= scale;
					i31 *= scale;
					i32 *= scale;
					i33 *= scale;
					scale = 1f / a22;
					i20 = scale * (i20 - i30 * a23);
					i21 = scale * (i21 - i31 * a23);
					i22 = scale * (i22 - i32 * a23);
					i23 = scale * (i23 - i33 * a23);
					i10 -= i30 * a13;
					i11 -= i31 * a13;
					i12 -= i32 * a13;
					i13 -= i33 * a13;
					i00 -= i30 * a03;
					i01 -= i31 * a03;
					i02 -= i32 * a03;
					i03 -= i33 * a03;
					scale = 1f / a11;
					i10 = scale * (i10 - i20 * a12);
					i11 = scale * (i11 - i21 * a12);
					i12 = scale * (i12 - i22 * a12);
					i13 = scale * (i13 - i23 * a12);
					i00 -= i20 * a02;
					i01 -= i21 * a02;
					i02 -= i22 * a02;
					i03 -= i23 * a02;
					scale = 1f / a00;
					i00 = scale * (i00 - i10 * a01);
					i01 = scale * (i01 - i11 * a01);
					i02 = scale * (i02 - i12 * a01);
					i03 = scale * (i03 - i13 * a01);
					// The x output reads i00, i10, i20, a column of the inverse, so tangents are
					// multiplied by the transpose of the inverse's upper 3x3. The w component,
					// which Unity uses as the tangent handedness sign, is copied unchanged.
					for (int vertex = 0; vertex < Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.VertexCount; vertex++)
					{
						float x = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Tangent[vertex].x;
						float y = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Tangent[vertex].y;
						float z = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Tangent[vertex].z;
						Meshes[BATCH_INDEX].Tangent[tangentCursor].x = i00 * x + i10 * y + i20 * z;
						Meshes[BATCH_INDEX].Tangent[tangentCursor].y = i01 * x + i11 * y + i21 * z;
						Meshes[BATCH_INDEX].Tangent[tangentCursor].z = i02 * x + i12 * y + i22 * z;
						Meshes[BATCH_INDEX].Tangent[tangentCursor].w = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Tangent[vertex].w;
						tangentCursor++;
					}
				}
			}
			// In Physical mode every vertex of an instance gets that instance's PhysicsTexcoord,
			// in the channel AllocMeshBuffer added; source texcoords are not copied in this mode.
			if (Batches[BATCH_INDEX].BatchMode == BatchMode.Physical)
			{
				int texcoordCursor = 0;
				for (int instance = 0; instance < Batches[BATCH_INDEX].MeshInstanceCount; instance++)
				{
					Vector2 physicsTexcoord = Batches[BATCH_INDEX].MeshInstanceArray[instance].PhysicsTexcoord;
					for (int vertex = 0; vertex < Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.VertexCount; vertex++)
					{
						Meshes[BATCH_INDEX].Texcoord[texcoordCursor].x = physicsTexcoord.x;
						Meshes[BATCH_INDEX].Texcoord[texcoordCursor].y = physicsTexcoord.y;
						texcoordCursor++;
					}
				}
			}
			else if ((Batches[BATCH_INDEX].VertexFlags & VertexFlags.Texcoord) == VertexFlags.Texcoord)
			{
				// Otherwise source texcoords are copied only when the batch's flags ask for them.
				int texcoordCursor = 0;
				for (int instance = 0; instance < Batches[BATCH_INDEX].MeshInstanceCount; instance++)
				{
					for (int vertex = 0; vertex < Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.VertexCount; vertex++)
					{
						Meshes[BATCH_INDEX].Texcoord[texcoordCursor].x = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Texcoord[vertex].x;
						Meshes[BATCH_INDEX].Texcoord[texcoordCursor].y = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Texcoord[vertex].y;
						texcoordCursor++;
					}
				}
			}
			// Colors are copied in the same instance-then-vertex order as every other channel, so
			// vertex i lines up across all the channels.
			if ((Batches[BATCH_INDEX].VertexFlags & VertexFlags.Color) == VertexFlags.Color)
			{
				int colorCursor = 0;
				for (int instance = 0; instance < Batches[BATCH_INDEX].MeshInstanceCount; instance++)
				{
					for (int vertex = 0; vertex < Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.VertexCount; vertex++)
					{
						Meshes[BATCH_INDEX].Color[colorCursor].r = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Color[vertex].r;
						Meshes[BATCH_INDEX].Color[colorCursor].g = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Color[vertex].g;
						Meshes[BATCH_INDEX].Color[colorCursor].b = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Color[vertex].b;
						Meshes[BATCH_INDEX].Color[colorCursor].a = Batches[BATCH_INDEX].MeshInstanceArray[instance].MeshBuffer.Color[vertex].a;
						colorCursor++;
					}
				}
			}
		}
		public override string ToString()
		{
			return "\"Job\"";
		}
	}
}
