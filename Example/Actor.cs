// Example for Facepunch.Actor: loads a rig and a mesh info, builds the bone hierarchy from the rig's paths, binds skinned renderers.
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using Facepunch.Actor;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Loads one JSON file and prints the rig's bones and poses. It then builds transform trees
	/// from the bone paths to try coordinate copies, renderer binding and BoneStructure.
	/// </summary>
	public static class Actor
	{
		/// <summary>
		/// Filled from the "extra" part. offsets holds one local position per bone index, and
		/// riggedIndices and riggedRoot go to BindBonesToRenderer.
		/// </summary>
		[Serializable] class Extra { public Vector3[] offsets; public int[] riggedIndices; public int riggedRoot; }

		public static int Run(string path)
		{
			// System.Text.Json only splits the file. Each part goes back as raw text to
			// JsonUtility, which fills an object already created, since the ScriptableObjects must
			// be made through CreateInstance.
			var root = JsonDocument.Parse(File.ReadAllText(path)).RootElement;
			var rig = ScriptableObject.CreateInstance<ActorRig>();
			var info = ScriptableObject.CreateInstance<ActorMeshInfo>();
			var extra = new Extra();
			JsonUtility.FromJsonOverwrite(root.GetProperty("rig").GetRawText(), rig);
			JsonUtility.FromJsonOverwrite(root.GetProperty("meshInfo").GetRawText(), info);
			JsonUtility.FromJsonOverwrite(root.GetProperty("extra").GetRawText(), extra);
			// the assets' object references, which the engine links when it loads them: clips and meshes made here, one per pose
			var poses = root.GetProperty("rig").GetProperty("m_PoseNames").EnumerateArray().Select(p => p.GetString()).ToArray();
			Program.Serialized(rig, "m_PoseClips", poses.Select(p => new AnimationClip { name = p }).ToArray());
			Program.Serialized(info, "m_ActorRig", rig);
			Program.Serialized(info, "m_Mesh", new Mesh { name = info.meshName });
			// Each posed mesh is named after the mesh and the pose, e.g. "body@idle" for mesh body
			// and pose idle.
			Program.Serialized(info, "m_PosedMeshes", poses.Select(p => new Mesh { name = info.meshName + "@" + p }).ToArray());

			Console.WriteLine("bones: " + rig.boneCount);
			for (int i = 0; i < rig.boneCount; i++) Console.WriteLine("  [" + i + "] " + rig[i].name + "  " + rig[i].path);
			foreach (var name in new[] { "head", "missing" }) Console.WriteLine("by name " + name + ": " + Show(rig.GetBoneByName(name)));
			// The last bone's path is looked up again by path, so the print shows whether path
			// lookup finds that same bone.
			Console.WriteLine("by path " + rig[rig.boneCount - 1].path + ": " + Show(rig.GetBoneByPath(rig[rig.boneCount - 1].path)));
			// "missing" is added so that the not-found branch of each pose lookup prints too.
			foreach (var pose in poses.Concat(new[] { "missing" }))
			{
				AnimationClip clip; float time; Mesh mesh;
				bool found = rig.FindPoseClip(pose, out clip, out time);
				Console.WriteLine("pose " + pose + ": contains " + rig.ContainsPose(pose) + ", clip " + (found ? clip.name + " at " + time : "none")
					+ ", mesh " + (info.FindPose(pose, out mesh) ? mesh.name : "none"));
			}

			var model = BuildHierarchy("model", rig, extra.offsets);
#pragma warning disable 618
			var bones = rig.BuildBoneTransformArray(model);
			// Without offsets, every worker transform keeps its default local position.
			var workerRoot = BuildHierarchy("worker", rig, null);
			var worker = rig.BuildBoneTransformArray(workerRoot);
#pragma warning restore 618
			// The worker root is moved after building, so the print after copying world
			// coordinates and the one after copying locals can differ.
			workerRoot.position = new Vector3(3, 0, 0);
			rig.CopyBoneTransformWorldCoordinates(bones, worker);
			Console.WriteLine("worker (root at " + workerRoot.position + ") world: " + string.Join(" ", worker.Select(t => t.name + t.position)));
			rig.CopyBoneTransformLocalCoordinates(bones, worker);
			Console.WriteLine("after copying locals: " + string.Join(" ", worker.Select(t => t.name + t.position)));

			var body = ActorMeshRenderer.CreateOn(model, info.meshName, rig, null, 0);
			Console.WriteLine("bind " + info.meshName + ": " + body.Bind(info) + ", again: " + body.Bind(info));
			Console.WriteLine("  bound: " + Names(body.renderer.bones) + "  root " + body.renderer.rootBone.name + "  mesh " + body.renderer.sharedMesh.name);
			var clone = body.CloneBlank(info.meshName + "-clone");
			// The clone takes its bones from the model's array through the index list, not through
			// Bind.
			ActorRig.BindBonesToRenderer(clone.renderer, bones, extra.riggedIndices, extra.riggedRoot);
			Console.WriteLine("clone " + clone.name + " under " + clone.transform.parent.name + ", rigged: " + Names(clone.renderer.bones) + "  root " + clone.renderer.rootBone.name);

			var structure = model.gameObject.AddComponent<BoneStructure>();
			Program.Serialized(structure, "A", rig);
			Program.Serialized(structure, "B", bones);
			Console.WriteLine("rig order:   " + Names(structure));
			Console.WriteLine("parent down: " + Names(structure.parentDown));
			Console.WriteLine("child up:    " + Names(structure.childUp));
			return 0;
		}

		/// <summary>Makes the transforms named by the rig's bone paths under a new root, with the given local offsets.</summary>
		public static Transform BuildHierarchy(string name, ActorRig rig, Vector3[] offsets)
		{
			var root = new GameObject(name).transform;
			for (int i = 0; i < rig.boneCount; i++)
			{
				var t = root;
				// Find reuses a child already made, so paths that share a prefix share transforms.
				// "hips/spine" and "hips/spine/head" make hips, spine and head once each.
				foreach (var part in rig[i].path.Split('/'))
				{
					var child = t.Find(part);
					if (!child) { child = new GameObject(part).transform; child.parent = t; }
					t = child;
				}
				// The offset goes to the last transform of the path. When offsets is given, it
				// needs an entry for every bone index.
				if (offsets != null) t.localPosition = offsets[i];
			}
			return root;
		}

		static string Show(Bone b) { return b.valid ? "#" + b.index + " " + b.path : "none"; }
		/// <summary>
		/// A null or destroyed transform prints as "-".
		/// </summary>
		static string Names(System.Collections.Generic.IEnumerable<Transform> ts) { return string.Join(" ", ts.Select(t => t ? t.name : "-")); }
	}
}
