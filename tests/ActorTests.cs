/*
 * Tests the actor rig's bone and pose lookups, its cached data, bone transform arrays built from a
 * generated hierarchy, skinned renderer binding, and BoneStructure's parent-first and child-first
 * orderings. The constructor fills one rig and one mesh info, in which bone 0 is deeper than bones
 * 1 to 3. xUnit builds a new class instance for each test, so a test that changes the rig leaves
 * the others untouched. Bones builds a hierarchy named after its argument and returns its
 * transforms in rig order.
 */
using System.Linq;
using Facepunch.Actor;
using UnityEngine;
using Xunit;

namespace Facepunch.Tests
{
	public class ActorTests
	{
		readonly AnimationClip tpose = new AnimationClip { name = "tpose" }, sit = new AnimationClip { name = "sit" };
		readonly Mesh mesh = new Mesh(), tposeMesh = new Mesh(), sitMesh = new Mesh();
		readonly ActorRig rig = ScriptableObject.CreateInstance<ActorRig>();
		readonly ActorMeshInfo info = ScriptableObject.CreateInstance<ActorMeshInfo>();

		public ActorTests()
		{
			// bone 0 is listed before its parents; bone 4 repeats the name "head" deeper in
			rig.m_BonePaths = new[] { "root/spine/head", "root", "root/spine", "root/leg", "root/leg/foot/head" };
			// Bone indices run from shallowest to deepest: root (1), spine (2), leg (3), spine's
			// head (0), foot's head (4). The unsorted table is its inverse: bone 0 sits at place 3
			// of the sorted list, bone 1 at place 0, and so on.
			rig.m_BoneDepthSorted = new[] { 1, 2, 3, 0, 4 };
			rig.m_BoneDepthUnSort = new[] { 3, 0, 1, 2, 4 };
			rig.m_PoseNames = new[] { "tpose", "sit" };
			// Names, times and clips line up by index, so "sit" pairs with time 0.5 and the sit
			// clip.
			rig.m_PoseTimes = new[] { 0f, 0.5f };
			rig.m_PoseClips = new[] { tpose, sit };
			info.m_ActorRig = rig;
			info.m_Mesh = mesh;
			info.m_PosedMeshes = new[] { tposeMesh, sitMesh };
			// These are renderer slots given as rig bone indices; MeshRebinding expects bones 2, 0
			// and 3, with bone 1 as the root bone.
			info.m_BoneIndices = new[] { 2, 0, 3 };
			info.m_RootBoneIndex = 1;
		}

		/// <summary>
		/// Offsets, when given, are indexed by rig bone. Warning 618 (use of a member marked
		/// Obsolete) is silenced only around the call.
		/// </summary>
		Transform[] Bones(string name, Vector3[] offsets = null)
		{
#pragma warning disable 618
			return rig.BuildBoneTransformArray(Example.Actor.BuildHierarchy(name, rig, offsets));
#pragma warning restore 618
		}

		[Fact]
		public void BoneAndPoseLookups()
		{
			Assert.Equal(5, rig.boneCount);
			Assert.True(rig[0].valid);
			// A bone's name is the last segment of its path.
			Assert.Equal(("head", "root/spine/head", 0), (rig[0].name, rig[0].path, rig[0].index));
			// An index past the last bone gives an invalid bone rather than throwing.
			Assert.False(rig[5].valid);
			// Bones 0 and 4 are both named "head"; the lookup is expected to return the lower
			// index.
			Assert.Equal(0, rig.GetBoneByName("head").index);
			Assert.Equal(2, rig.GetBoneByName("spine").index);
			Assert.False(rig.GetBoneByName("arm").valid);
			Assert.Equal(4, rig.GetBoneByPath("root/leg/foot/head").index);
			// A path must match whole, so the bare name is not found as a path.
			Assert.False(rig.GetBoneByPath("head").valid);

			Assert.True(rig.ContainsPose("sit"));
			Assert.True(rig.ContainsPose(tpose));
			Assert.False(rig.ContainsPose("run"));
			AnimationClip clip; float time; Mesh posed; string poseName;
			Assert.True(rig.FindPoseClip("sit", out clip, out time));
			Assert.Same(sit, clip);
			Assert.Equal(0.5f, time);
			Assert.False(rig.FindPoseClip("run", out clip));
			Assert.Null(clip);
			Assert.True(info.FindPose("sit", out posed));
			Assert.Same(sitMesh, posed);
			Assert.True(info.FindPose(tpose, out posed, out poseName));
			Assert.Equal("tpose", poseName);
			Assert.Same(tposeMesh, posed);
			// A clip that is no pose fails and sets poseName to an empty string, not null.
			Assert.False(info.FindPose(new AnimationClip(), out posed, out poseName));
			Assert.Equal("", poseName);
		}

		[Fact]
		public void PathRebuiltAfterReset()
		{
			// Reading boneCount here makes the rig compute its data from the five paths, so the
			// later count of 2 shows that ResetCalculatedData rebuilt it.
			Assert.Equal(5, rig.boneCount);
			rig.m_BonePaths = new[] { "a/", "a" };
			rig.ResetCalculatedData();
			Assert.Equal(2, rig.boneCount);
			// "a/" ends in an empty segment, so bone 0 has an empty name and "a" is found only as
			// bone 1.
			Assert.Equal("", rig[0].name);
			Assert.Equal(1, rig.GetBoneByName("a").index);
		}

		[Fact]
		public void BoneArrayFromHierarchyAndCopies()
		{
			// The offsets are indexed by rig bone. Head (bone 0) ends up at root 1 + spine 0.6 +
			// head 0.5 = 2.1 above the model root, as checked below.
			var offsets = new[] { new Vector3(0, 0.5f, 0), new Vector3(0, 1, 0), new Vector3(0, 0.6f, 0), new Vector3(0.2f, -0.5f, 0), new Vector3(0, -0.4f, 0.1f) };
			var source = Bones("model", offsets);
			Assert.Equal(rig.m_BonePaths.Select(p => p.Split('/').Last()), source.Select(t => t.name));
			Assert.Same(source[2], source[0].parent);
			Assert.Equal(new Vector3(0, 2.1f, 0), source[0].position);
			// A hierarchy holding none of the paths gives null entries.
			Assert.Null(rig.BuildBoneTransformArray(new GameObject("empty").transform)[0]);

			var world = Bones("world");
			// Moving the root's parent shifts every world bone by 5 on x, so the copy must write
			// world positions to match.
			world[1].parent.position = new Vector3(5, 0, 0);
			rig.CopyBoneTransformWorldCoordinates(source, world);
			for (int i = 0; i < 5; i++) Assert.True((world[i].position - source[i].position).magnitude < 1e-5f, world[i].name);

			var local = Bones("local");
			// The copy is expected to overwrite this turn with the source's identity rotation.
			local[2].localRotation = Quaternion.Euler(0, 90, 0);
			rig.CopyBoneTransformLocalCoordinates(source, local);
			for (int i = 0; i < 5; i++) Assert.Equal(source[i].localPosition, local[i].localPosition);
			Assert.Equal(Quaternion.identity, local[2].localRotation);
		}

		[Fact]
		public void MeshRebinding()
		{
			var bones = Bones("model");
			var parent = bones[1].parent;
			var body = ActorMeshRenderer.CreateOn(parent, "body", rig, null, 3);
			Assert.Same(parent, body.transform.parent);
			Assert.Equal(3, body.gameObject.layer);
			Assert.True(body.Bind(info));
			// Binding the same info a second time returns false.
			Assert.False(body.Bind(info));
			Assert.Equal(new[] { bones[2], bones[0], bones[3] }, body.renderer.bones);
			Assert.Same(bones[1], body.renderer.rootBone);
			Assert.Same(mesh, body.renderer.sharedMesh);

			// A blank clone keeps the name and parent but gets its own renderer with no bones.
			var clone = body.CloneBlank(null);
			Assert.Equal("body", clone.name);
			Assert.Same(parent, clone.transform.parent);
			Assert.NotSame(body.renderer, clone.renderer);
			Assert.Empty(clone.renderer.bones);

			var stray = ScriptableObject.CreateInstance<ActorMeshInfo>();
			stray.m_ActorRig = ScriptableObject.CreateInstance<ActorRig>();
			// Mesh info on a different rig does not bind.
			Assert.False(clone.Bind(stray));

			// a renderer at the scene root with too few bones: rebuilt from the root, clones go under it
			var smr = new GameObject("loose").AddComponent<SkinnedMeshRenderer>();
			var replaced = ActorMeshRenderer.Replace(smr, rig, new Transform[2], "renamed");
			Assert.Equal("renamed", replaced.name);
			// Replace wraps the renderer it was given rather than making a new one.
			Assert.Same(smr, replaced.renderer);
			Assert.Same(smr.transform, replaced.CloneBlank("c").transform.parent);
		}

		[Fact]
		public void BindBonesToRendererTakesRiggedIndices()
		{
			var bones = Bones("model");
			var smr = new GameObject("r").AddComponent<SkinnedMeshRenderer>();
			// The slots take bones 4, 3 and 1 by rig index; the last argument picks bone 2 as the
			// root.
			ActorRig.BindBonesToRenderer(smr, bones, new[] { 4, 3, 1 }, 2);
			Assert.Equal(new[] { bones[4], bones[3], bones[1] }, smr.bones);
			Assert.Same(bones[2], smr.rootBone);
		}

		[Fact]
		public void BoneStructureOrderings()
		{
			var bones = Bones("model");
			var bs = new GameObject("s").AddComponent<BoneStructure>();
			bs.A = rig;
			bs.B = bones;
			Assert.Equal(bones, bs.ToArray());
			// parentDown follows m_BoneDepthSorted, and childUp is the same order reversed.
			var down = new[] { 1, 2, 3, 0, 4 }.Select(i => bones[i]).ToArray();
			Assert.Equal(down, bs.parentDown.ToArray());
			Assert.Equal(down.Reverse(), bs.childUp.ToArray());
			Assert.Equal(down, Enumerable.Range(0, 5).Select(i => bs.parentDown[i]));
			Assert.Equal(down.Reverse(), Enumerable.Range(0, 5).Select(i => bs.childUp[i]));
			// Bone 0 is at place 3 going down, so it is at 5 - 1 - 3 = 1 going up. A transform not
			// in the structure gives -1.
			Assert.Equal(3, bs.parentDown.IndexOf(bones[0]));
			Assert.Equal(1, bs.childUp.IndexOf(bones[0]));
			Assert.Equal(-1, bs.parentDown.IndexOf(null));
			var copy = new Transform[6];
			// CopyTo starts writing at index 1, leaving copy[0] null.
			bs.childUp.CopyTo(copy, 1);
			Assert.Equal(down.Reverse(), copy.Skip(1));
		}
	}
}
