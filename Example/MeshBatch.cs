// Example for Facepunch.MeshBatch: loads models, materials and placements, merges them on a graphical and a physical target, prints the merged meshes, the draws and one ray's instance, then quits.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Facepunch.MeshBatch;
using Facepunch.MeshBatch.Runtime.Sealed;
using UnityEngine;
using Runtime = Facepunch.MeshBatch.Runtime;

namespace Facepunch.MeshBatch
{
	// The game's concrete classes that MeshBatchUtility.FindRuntimeDerivative looks up.
	public sealed class MeshBatchGraphicalTarget : Runtime.MeshBatchGraphicalTarget { }
	public sealed class MeshBatchPhysicalTarget : Runtime.MeshBatchPhysicalTarget { }
	public sealed class MeshBatchInstanceDynamic : Runtime.MeshBatchInstanceDynamic { }
	public sealed class MeshBatchInstanceManual : Runtime.MeshBatchInstanceManual { }
	public sealed class MeshBatchModel : Runtime.MeshBatchModel { }
	public sealed class MeshBatchMaterial : Runtime.MeshBatchMaterial { }
	public sealed class MeshBatchPhysicMaterial : Runtime.MeshBatchPhysicMaterial { }
	public sealed class MeshBatchGeneratedBoxModel : Runtime.MeshBatchGeneratedBoxModel { }
}

namespace Example
{
	public static class MeshBatch
	{
		[Serializable] public class Named { public string name; }
		[Serializable] public class Shape { public Vector3[] POSITION; public int[] INDICES; }
		[Serializable] public class Placement { public string name, model, material, physicMaterial; public bool dynamic; public Vector3 position, euler; }
		[Serializable] public class Input { public string[] models; public string[] materials; public string[] physicMaterials; public Placement[] instances; public Vector3 camera, rayOrigin, rayDirection; }

		public static int Run(string path)
		{
			var input = new Input();
			JsonUtility.FromJsonOverwrite(File.ReadAllText(path), input);

			var assets = LoadAssets(input);
			var camera = new GameObject("camera", typeof(Camera), typeof(MeshBatchLayer));
			camera.transform.position = input.camera;
			var graphical = (Runtime.MeshBatchGraphicalTarget)new GameObject("graphical").AddComponent(Runtime.MeshBatchGraphicalTarget.kDerivative);
			var physical = (Runtime.MeshBatchPhysicalTarget)new GameObject("physical").AddComponent(Runtime.MeshBatchPhysicalTarget.kDerivative);
			foreach (var p in input.instances)
			{
				var instance = Place(assets, p);
				instance.graphicalTarget = graphical;
				instance.physicalTarget = physical;
			}
			StepUntilSettled();

			Graphics.DrawMeshCalls.Clear();
			StandIn.Step(1f / 60f);
			// Jobs end in any order, so the draws are listed by material.
			foreach (var call in Graphics.DrawMeshCalls.OrderBy(c => c.material.name))
				Console.WriteLine("draw " + call.material.name + ": " + call.mesh.vertexCount + " vertices, " + call.mesh.triangles.Length / 3 + " triangles, layer " + call.layer);
			foreach (var go in GameObject.FindGameObjectsWithTag("mBC"))
			{
				var mesh = go.GetComponent<MeshCollider>().sharedMesh;
				Console.WriteLine("collider " + go.GetComponent<MeshCollider>().sharedMaterial.name + ": " + mesh.vertexCount + " vertices, " + mesh.triangles.Length / 3 + " triangles");
			}

			RaycastHit hit;
			bool merged;
			MeshBatchInstance hitInstance;
			if (MeshBatchPhysics.Raycast(input.rayOrigin, input.rayDirection, out hit, out merged, out hitInstance))
				Console.WriteLine("ray hit " + hit.collider.name + " at " + hit.point + ", triangle " + hit.triangleIndex + ": " + (merged ? "instance " + hitInstance.name : "no merged instance"));
			else
				Console.WriteLine("ray hit nothing");

			StandIn.Quit();
			Console.WriteLine("quit");
			return 0;
		}

		/// <summary>The input's assets by name, and each model's POSITION and INDICES as a Mesh for the originals' colliders.</summary>
		public sealed class Assets
		{
			public Dictionary<string, ScriptableObject> Models, Materials, PhysicMaterials;
			public readonly Dictionary<string, Mesh> Meshes = new Dictionary<string, Mesh>();
		}

		public static Assets LoadAssets(Input input)
		{
			var assets = new Assets();
			assets.Models = Load(input.models, Runtime.MeshBatchModel.kDerivative, assets.Meshes);
			assets.Materials = Load(input.materials, Runtime.MeshBatchMaterial.kDerivative, null);
			foreach (var m in assets.Materials.Values) Program.Serialized(m, "SOURCE_MATERIAL", new Material(Shader.Find("Diffuse")) { name = m.name });
			assets.PhysicMaterials = Load(input.physicMaterials, Runtime.MeshBatchPhysicMaterial.kDerivative, null);
			foreach (var m in assets.PhysicMaterials.Values) Program.Serialized(m, "SOURCE_MATERIAL", new PhysicMaterial(m.name));
			return assets;
		}

		/// <summary>An object with a MeshCollider and an instance, its references filled in as the engine fills a scene before Awake.</summary>
		public static MeshBatchInstance Place(Assets assets, Placement p)
		{
			var go = new GameObject(p.name);
			go.SetActive(false);
			go.transform.position = p.position;
			go.transform.rotation = Quaternion.Euler(p.euler);
			var collider = go.AddComponent<MeshCollider>();
			collider.sharedMesh = assets.Meshes[p.model];
			var instance = (MeshBatchInstance)go.AddComponent(p.dynamic ? Runtime.MeshBatchInstanceDynamic.kDerivative : Runtime.MeshBatchInstanceManual.kDerivative);
			Program.Serialized(instance, "_graphicalModel", assets.Models[p.model]);
			Program.Serialized(instance, "_physicalModel", assets.Models[p.model]);
			Program.Serialized(instance, "_graphicalMaterial", assets.Materials[p.material]);
			Program.Serialized(instance, "_physicalMaterial", assets.PhysicMaterials[p.physicMaterial]);
			Program.Serialized(instance, "_physicalCollider", collider);
			go.SetActive(true);
			return instance;
		}

		/// <summary>Steps frames until the targets have applied their jobs and the merged colliders are in (30 s at most).</summary>
		public static void StepUntilSettled()
		{
			var clock = Stopwatch.StartNew();
			do
			{
				StandIn.Step(1f / 60f);
				System.Threading.Thread.Sleep(1);
			}
			while ((MeshBatchPhysics.AnyTargetsAwaitingApplication || MeshBatchPhysics.AnyTargetsApplyingJobs || MeshBatchPhysics.AnyPhysicalTargetsPendingIntegration) && clock.Elapsed.TotalSeconds < 30);
		}

		/// <summary>Assets named by their entries' "name", filled from the JSON; with meshes, each entry's POSITION and INDICES as a Mesh too.</summary>
		static Dictionary<string, ScriptableObject> Load(string[] entries, Type type, Dictionary<string, Mesh> meshes)
		{
			var assets = new Dictionary<string, ScriptableObject>();
			foreach (var raw in entries)
			{
				var named = new Named();
				JsonUtility.FromJsonOverwrite(raw, named);
				var asset = ScriptableObject.CreateInstance(type);
				asset.name = named.name;
				JsonUtility.FromJsonOverwrite(raw, asset);
				assets[named.name] = asset;
				if (meshes == null) continue;
				var shape = new Shape();
				JsonUtility.FromJsonOverwrite(raw, shape);
				meshes[named.name] = new Mesh { name = named.name, vertices = shape.POSITION, triangles = shape.INDICES };
			}
			return assets;
		}
	}
}
