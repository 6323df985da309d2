/*
 * Checks the mesh batcher at two levels. MeshBatchMergeTests fills a Layout with instances and
 * passes it to Merge, which starts a Job on the layout's batch array, polls it and finishes it.
 * The tests then compare the merged Result arrays, batch splitting, the job queue's abort and a
 * separate example run against traced numbers. MeshBatchSceneTests loads a one-quad model with two
 * materials from JSON, places instances that point at graphical or physical targets, steps the
 * StandIn engine until it settles, and reads what was drawn or hit. Its Dispose restores the
 * static pause flag and dynamic start distance and destroys every instance and target, so each
 * test starts from the same global state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Facepunch.MeshBatch;
using Facepunch.MeshBatch.Internal;
using Facepunch.MeshBatch.Runtime.Sealed;
using UnityEngine;
using Xunit;
using Runtime = Facepunch.MeshBatch.Runtime;
using Sample = Example.MeshBatch;

namespace Facepunch.Tests
{
	public class MeshBatchMergeTests
	{
		/// <summary>
		/// Two triangles, 0-1-2 and 0-2-3, that together cover the four quad corners.
		/// </summary>
		static readonly int[] QuadIndices = { 0, 1, 2, 0, 2, 3 };

		/// <summary>
		/// Builds a unit quad in the z = 0 plane with every attribute array filled, so the flags
		/// alone decide which attributes the merge is asked to keep; corners run (0,0), (1,0),
		/// (1,1), (0,1) and match the UVs.
		/// </summary>
		static MeshBuffer Quad(VertexFlags flags)
		{
			var positions = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1, 0) };
			var uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) };
			var normals = Enumerable.Repeat(new Vector3(0, 0, -1), 4).ToArray();
			var tangents = Enumerable.Repeat(new Vector4(1, 0, 0, -1), 4).ToArray();
			var colors = Enumerable.Repeat(Color.red, 4).ToArray();
			return new MeshBuffer(positions, uv, normals, tangents, colors, QuadIndices, flags, Topology.Triangles, 4, 6, 1);
		}

		/// <summary>Runs the layout's job on the scheduler's workers; a job that never ends fails instead of hanging.</summary>
		static Result[] Merge(Layout layout)
		{
			Job job;
			// Start must accept the layout's batches; any other status fails at once rather than
			// polling a job that never began.
			Assert.Equal(LaunchStatus.Started, Job.Start(layout.ToBatchArray(), out job));
			var clock = Stopwatch.StartNew();
			// Polls every millisecond; the 10-second cap turns a stuck worker into an assertion
			// failure instead of a hung run.
			while (!job.IsDone())
			{
				Assert.True(clock.ElapsedMilliseconds < 10000, "the job never ended");
				Thread.Sleep(1);
			}
			Result[] results;
			// The finish call must report the processed state before its results are read.
			Assert.Equal(ResultCode.State_Processed, job.SynchronousFinish(true, out results));
			return results;
		}

		const VertexFlags All = VertexFlags.Position | VertexFlags.Texcoord | VertexFlags.Normal | VertexFlags.Tangent | VertexFlags.Color;

		[Fact]
		public void MergedMeshIsInWorldSpaceWithRebasedIndicesAndItsAttributes()
		{
			var layout = new Layout(BatchMode.Graphical);
			// Vertices 0-3 come from the first quad shifted by +10 in x; vertices 4-7 come from
			// the second, scaled by 2 and then shifted +5 in z.
			layout.AddGraphical(Quad(All), Matrix4x4.TRS(new Vector3(10, 0, 0), Quaternion.identity, Vector3.one), "first");
			layout.AddGraphical(Quad(All), Matrix4x4.TRS(new Vector3(0, 0, 5), Quaternion.identity, Vector3.one * 2), "second");
			var results = Merge(layout);

			var r = Assert.Single(results);
			// Vertex 1 is (1,0,0) + (10,0,0) = (11,0,0); vertex 6 is the second quad's corner
			// (1,1,0) × 2 + (0,0,5) = (2,2,5).
			Assert.Equal(new Vector3(11, 0, 0), r.Position[1]);
			Assert.Equal(new Vector3(2, 2, 5), r.Position[6]);
			// The second quad's indices are offset by the first quad's four vertices.
			Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 4, 5, 6, 4, 6, 7 }, r.Indices);
			// Neither vector is renormalised: under scale 2 the normal doubles to length 2 while
			// the tangent's xyz halves to 0.5, and its w sign of -1 passes through unchanged.
			Assert.Equal(new Vector3(0, 0, -2), r.Normal[4]);
			Assert.Equal(new Vector4(0.5f, 0, 0, -1), r.Tangent[4]);
			Assert.Equal(new Vector2(1, 1), r.Texcoord[6]);
			Assert.Equal(Color.red, r.Color[7]);
			// Bounds span both quads: x runs from 0 (second quad) to 11 (first), and y up to 2 and
			// z up to 5 come from the scaled, shifted second quad.
			Assert.Equal(new Vector3(0, 0, 0), r.Bounds.min);
			Assert.Equal(new Vector3(11, 2, 5), r.Bounds.max);

			// Building a Unity mesh from the results must carry over the vertex count, the index
			// list and the bounds unchanged.
			var mesh = RenderMesh.Create(results)[0].Data;
			Assert.Equal(8, mesh.vertexCount);
			Assert.Equal(r.Indices, mesh.triangles);
			Assert.Equal(r.Bounds, mesh.bounds);
		}

		[Fact]
		public void LayoutSplitsPastTheVertexLimitInInsertionOrder()
		{
			var layout = new Layout(BatchMode.Graphical);
			var buffers = new MeshBuffer[3];
			for (int i = 0; i < 3; i++)
				layout.AddGraphical(buffers[i] = new MeshBuffer(30000, 0, VertexFlags.Position, Topology.Triangles), Matrix4x4.identity, null);
			var batches = layout.ToBatchArray();

			// Three buffers of 30000 vertices give one batch holding the first buffer alone and
			// one holding the last two, 60000 in all.
			Assert.Equal(new[] { 30000, 60000 }, batches.Select(b => b.VertexCount));
			// The first batch's instance is the very buffer that was added, not a copy.
			Assert.Same(buffers[0], batches[0].MeshInstanceArray[0].MeshBuffer);
			// Instances keep their insertion order, so buffer 2 is the second instance of the
			// second batch.
			Assert.Same(buffers[2], batches[1].MeshInstanceArray[1].MeshBuffer);

			// Four meshes of 40000 take four batches, so the last does not get 80000.
			layout = new Layout(BatchMode.Graphical);
			for (int i = 0; i < 4; i++)
				layout.AddGraphical(new MeshBuffer(40000, 0, VertexFlags.Position, Topology.Triangles), Matrix4x4.identity, null);
			Assert.Equal(new[] { 40000, 40000, 40000, 40000 }, layout.ToBatchArray().Select(b => b.VertexCount));
		}

		[Fact]
		public void PhysicalMergeWritesEachInstancesTexcoordEvenWithoutTheFlag()
		{
			// Each quad carries only the Position flag, yet gets its own Vector2 (i, 0) and a
			// value i passed alongside it.
			var layout = new Layout(BatchMode.Physical);
			for (int i = 1; i <= 3; i++)
				layout.AddPhysical(Quad(VertexFlags.Position), Matrix4x4.identity, new Vector2(i, 0), i);
			var r = Assert.Single(Merge(layout));

			Assert.Equal(new[] { 2, 4 }, r.FaceToOrder);
			// Vertices 0-3 belong to the first instance, 4-7 to the second and 8-11 to the third,
			// so indices 3, 4 and 11 read (1,0), (2,0) and (3,0).
			Assert.Equal(new Vector2(1, 0), r.Texcoord[3]);
			Assert.Equal(new Vector2(2, 0), r.Texcoord[4]);
			Assert.Equal(new Vector2(3, 0), r.Texcoord[11]);
		}

		[Fact]
		public void TangentsStayFiniteWhereAPivotIsZero()
		{
			// A quarter turn about y that sends +x to -z; with m00 set to zero, the first pivot of
			// the matrix is zero.
			var yaw = Matrix4x4.identity;
			yaw.m00 = 0; yaw.m02 = 1; yaw.m20 = -1; yaw.m22 = 0;
			var layout = new Layout(BatchMode.Graphical);
			layout.AddGraphical(Quad(VertexFlags.Position | VertexFlags.Tangent), yaw, null);
			var r = Assert.Single(Merge(layout));

			// The +x tangent turns to -z and keeps its w of -1, with no non-finite value from the
			// zero pivot.
			Assert.Equal(new Vector4(0, 0, -1, -1), r.Tangent[0]);
			// Swapping the z and w rows leaves a zero third pivot until the rows swap back.
			var zw = Matrix4x4.identity;
			zw.m22 = 0; zw.m23 = 1; zw.m32 = 1; zw.m33 = 0;
			layout = new Layout(BatchMode.Graphical);
			layout.AddGraphical(Quad(VertexFlags.Position | VertexFlags.Tangent), zw, null);
			// Tangent x lies outside the swapped z and w rows, so it comes back as (1,0,0,-1).
			Assert.Equal(new Vector4(1, 0, 0, -1), Assert.Single(Merge(layout)).Tangent[0]);
		}

		[Fact]
		public void QueueAbortedWithJobsStillQueuedLetsTheWorkersLeave()
		{
			var queue = new JobQueue();
			// Jobs come from Job's non-public constructor with a one-slot batch array, and the
			// queue must accept both.
			for (int i = 0; i < 2; i++)
				Assert.True(queue.Enqueue((Job)Activator.CreateInstance(typeof(Job), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { new Batch[1] }, null)));
			// Abort runs on its own task so the test thread can wait for the queue to report
			// Exiting before any worker exists; the worker then drains the still-queued jobs until
			// Dequeue returns false.
			var abort = Task.Run(() => queue.Abort());
			while (!queue.TAKE_SAMPLE().Exiting)
				Thread.Sleep(1);
			var worker = Task.Run(() => { Job job; while (queue.Dequeue(out job)) { } });

			// If Abort or the dequeue loop blocks for good, the five-second wait fails instead of
			// hanging; Abort must also return true.
			Assert.True(Task.WaitAll(new Task[] { abort, worker }, 5000), "abort or the worker waited for ever");
			Assert.True(abort.Result);
		}

		[Fact]
		public void ExampleRunQuitsWithoutAHang()
		{
			var dir = new DirectoryInfo(AppContext.BaseDirectory);
			// Climbs from the output folder until a parent holds the sample JSON.
			while (!File.Exists(Path.Combine(dir.FullName, "Example", "samples", "meshbatch.json")))
				dir = dir.Parent;
			// Runs the built assembly under dotnet with the meshbatch command and the sample path
			// as arguments.
			var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
			start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Assembly-CSharp.dll"));
			start.ArgumentList.Add("meshbatch");
			start.ArgumentList.Add(Path.Combine(dir.FullName, "Example", "samples", "meshbatch.json"));
			using (var run = Process.Start(start))
			{
				// Both streams are read asynchronously before waiting, so a full output pipe
				// cannot stall the child process.
				var output = run.StandardOutput.ReadToEndAsync();
				run.StandardError.ReadToEndAsync();
				Assert.True(run.WaitForExit(60000), "the run hung");
				Assert.Equal(0, run.ExitCode);
				Assert.Contains("instance b", output.Result);
				Assert.EndsWith("quit", output.Result.TrimEnd());
			}
		}
	}

	/// <summary>
	/// Shares the scene collection with the sky tests, so xUnit never runs them in parallel over
	/// the shared StandIn state and static settings.
	/// </summary>
	[Collection("scene")]
	public class MeshBatchSceneTests : IDisposable
	{
		/// <summary>
		/// One quad model centred on the origin, side 1 in x and y, plus stone and moss materials
		/// and a rock physic material; Put refers to these names.
		/// </summary>
		const string Json = "{\"models\":[{\"name\":\"quad\",\"FLAGS\":1,\"VERTEX_COUNT\":4,\"INDEX_COUNT\":6,\"INDICES\":[0,2,1,0,3,2],"
			+ "\"POSITION\":[{\"x\":-0.5,\"y\":-0.5},{\"x\":0.5,\"y\":-0.5},{\"x\":0.5,\"y\":0.5},{\"x\":-0.5,\"y\":0.5}]}],"
			+ "\"materials\":[{\"name\":\"stone\",\"FLAGS\":1},{\"name\":\"moss\",\"FLAGS\":1}],\"physicMaterials\":[{\"name\":\"rock\",\"FLAGS\":1}]}";

		readonly Sample.Assets assets;
		readonly GameObject camera;

		public MeshBatchSceneTests()
		{
			StandIn.Reset();
			var input = new Sample.Input();
			JsonUtility.FromJsonOverwrite(Json, input);
			assets = Sample.LoadAssets(input);
			camera = new GameObject("camera", typeof(Camera), typeof(MeshBatchLayer));
		}

		/// <summary>Destroys what the test made, so the part's registers let go of it.</summary>
		public void Dispose()
		{
			// Static settings outlive the test instance, so they go back to their defaults before
			// the next test.
			MeshBatchPhysics.PauseNewProcessing = false;
			Configuration.DynamicStartDistance = Runtime.MeshBatchInstanceDynamic.kDefaultMinimumToDistance;
			foreach (var instance in UnityEngine.Object.FindObjectsOfType<MeshBatchInstance>())
				UnityEngine.Object.DestroyImmediate(instance.gameObject);
			foreach (var target in UnityEngine.Object.FindObjectsOfType<MeshBatchTarget>())
				UnityEngine.Object.DestroyImmediate(target.gameObject);
		}

		MeshBatchInstance Put(string name, string material, Vector3 position, bool dynamic = false)
		{
			// Every placement uses the quad model and the rock physic material; only the name,
			// material, position and dynamic flag vary.
			return Sample.Place(assets, new Sample.Placement { name = name, model = "quad", material = material, physicMaterial = "rock", position = position, dynamic = dynamic });
		}

		static T Target<T>(Type derivative) where T : MeshBatchTarget
		{
			// Adds the given type by reflection and casts it to T, so a derivative that is not a T
			// throws here.
			return (T)new GameObject(derivative.Name).AddComponent(derivative);
		}

		/// <summary>Vertex counts drawn this frame with this test's materials, by material.</summary>
		string Drawn()
		{
			// Clears recorded calls and steps one 60 fps frame, so only this frame's draws count.
			// Filtering to this test's materials ignores other renderers, and sorting makes the
			// string independent of draw order, e.g. moss:4 stone:8.
			Graphics.DrawMeshCalls.Clear();
			StandIn.Step(1f / 60f);
			var mine = assets.Materials.Values.Cast<Runtime.MeshBatchMaterial>().Select(m => m.Material).ToList();
			return string.Join(" ", Graphics.DrawMeshCalls.Where(c => mine.Contains(c.material)).Select(c => c.material.name + ":" + c.mesh.vertexCount).OrderBy(s => s));
		}

		[Fact]
		public void GraphicalTargetMergesPerMaterialDrawsOnPreCullAndRebuildsOnChange()
		{
			var target = Target<Runtime.MeshBatchGraphicalTarget>(Runtime.MeshBatchGraphicalTarget.kDerivative);
			Put("a", "stone", Vector3.zero).graphicalTarget = target;
			var b = Put("b", "stone", Vector3.right * 3);
			b.graphicalTarget = target;
			Put("c", "moss", Vector3.right * 6).graphicalTarget = target;
			Sample.StepUntilSettled();
			// a and b share stone and merge into one 8-vertex mesh; c's moss gets its own 4-vertex
			// mesh.
			Assert.Equal("moss:4 stone:8", Drawn());

			// Destroying b must make the target rebuild stone from a alone.
			UnityEngine.Object.DestroyImmediate(b.gameObject);
			Sample.StepUntilSettled();
			Assert.Equal("moss:4 stone:4", Drawn());
		}

		[Fact]
		public void DynamicInstancesAreBatchedOnlyBeyondTheStartDistanceFromTheCamera()
		{
			// Dynamic instances batch only from 10 units out, measured from the camera at the
			// origin.
			Configuration.DynamicStartDistance = 10;
			var target = Target<Runtime.MeshBatchGraphicalTarget>(Runtime.MeshBatchGraphicalTarget.kDerivative);
			var near = Put("near", "stone", new Vector3(0, 0, 5), true);
			var far = Put("far", "moss", new Vector3(0, 0, 20), true);
			near.graphicalTarget = target;
			far.graphicalTarget = target;
			Sample.StepUntilSettled();
			// near is 5 units away and stays out; far at 20 is batched, moved to layer 22 and
			// drawn only through the moss batch.
			Assert.False(near.allowedGraphically);
			Assert.True(far.allowedGraphically);
			Assert.Equal(22, far.gameObject.layer);
			Assert.Equal("moss:4", Drawn());

			// With the camera at z = 20 the distances swap to 15 and 0, so near batches, far
			// returns to layer 0 and only stone is drawn.
			camera.transform.position = new Vector3(0, 0, 20);
			Sample.StepUntilSettled();
			Assert.True(near.allowedGraphically);
			Assert.False(far.allowedGraphically);
			Assert.Equal(0, far.gameObject.layer);
			Assert.Equal("stone:4", Drawn());
		}

		[Fact]
		public void PhysicalTargetReplacesCollidersAndQueriesFindTheMergedInstance()
		{
			var target = Target<Runtime.MeshBatchPhysicalTarget>(Runtime.MeshBatchPhysicalTarget.kDerivative);
			var a = Put("a", "stone", Vector3.zero);
			var b = Put("b", "stone", Vector3.right * 3);
			a.physicalTarget = target;
			b.physicalTarget = target;
			Sample.StepUntilSettled();
			// Once merged, the instance's own collider is turned off; queries hit the merged
			// collider and map back to the instance.
			Assert.False(a.physicalColliderEnabled);

			RaycastHit hit;
			bool merged;
			MeshBatchInstance found;
			// x = 3.2 lies inside b's quad (2.5 to 3.5), so the ray reports a merged hit on b.
			Assert.True(MeshBatchPhysics.Raycast(new Vector3(3.2f, 0, -5), Vector3.forward, out hit, out merged, out found));
			Assert.True(merged);
			Assert.Same(b, found);
			// The segment crosses z = 0 at x = 0, inside a.
			Assert.True(MeshBatchPhysics.Linecast(new Vector3(0, 0.1f, -1), new Vector3(0, 0.1f, 1), out merged, out found));
			Assert.Same(a, found);
			// The sphere reaches x 2.5 to 3.5, which covers b's quad but not a's, which ends at
			// 0.5; the result is b's reference collider alone.
			Assert.Equal(new Collider[] { b.physicalColliderReferenceOnly }, MeshBatchPhysics.OverlapSphere(new Vector3(3, 0, -0.2f), 0.5f));
		}

		[Fact]
		public void PausedProcessingHoldsTargetsAndCountsThem()
		{
			// While paused, the target counts as both paused and awaiting application, and nothing
			// it owns is drawn.
			MeshBatchPhysics.PauseNewProcessing = true;
			var target = Target<Runtime.MeshBatchGraphicalTarget>(Runtime.MeshBatchGraphicalTarget.kDerivative);
			Put("a", "stone", Vector3.zero).graphicalTarget = target;
			for (int i = 0; i < 3; i++)
				StandIn.Step(1f / 60f);
			Assert.Equal(1, MeshBatchPhysics.CountTargetsPaused);
			Assert.Equal(1, MeshBatchPhysics.CountTargetsAwaitingApplication);
			Assert.Equal("", Drawn());

			MeshBatchPhysics.PauseNewProcessing = false;
			Sample.StepUntilSettled();
			// After unpausing, every counter drains to zero and the stone batch draws.
			Assert.Equal(0, MeshBatchPhysics.CountTargetsPaused + MeshBatchPhysics.CountTargetsAwaitingApplication + MeshBatchPhysics.CountTargetsApplyingJobs);
			Assert.Equal("stone:4", Drawn());
		}
	}
}
