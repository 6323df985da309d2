/*
 * Checks the body-part tables, the part mask and map, the 2D and 3D intersection math, and hit box
 * ray casts against small scenes built in code. The scene tests place a soldier of three shaped
 * hit boxes at a fresh place, sometimes with a wall behind it. They cast rays of known geometry
 * and compare distances, points, normals and body parts with values worked out from the shape
 * sizes. World casts through Physics2 are set against the engine's own Physics casts to show which
 * layers each one includes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Facepunch.Intersect;
using UnityEngine;
using Xunit;
using Scene = Example.Intersect;
using Object = UnityEngine.Object;

namespace Facepunch.Tests
{
	public class IntersectTests
	{
		/// <summary>
		/// Counts the scenes placed so far. It is shared by every test in the class and never
		/// reset, so each call moves 50 units further along x.
		/// </summary>
		static int places;

		// Each test's scene stands at its own place, away from everything else.
		static Vector3 Place() { return new Vector3(1000f + 50f * places++, 0f, 1000f); }

		/// <summary>
		/// Builds one hit box part on the character's up axis, named after its enum value. The
		/// scale test later finds a transform named Head.
		/// </summary>
		static Scene.Part Part(BodyPart bodyPart, string shape, float y, float radius, float height, int priority)
		{
			return new Scene.Part { name = bodyPart.ToString(), bodyPart = bodyPart, shape = shape, position = new Vector3(0f, y, 0f), radius = radius, height = height, priority = priority };
		}

		// A head (sphere), a chest (capsule, 0.85 to 1.65 high) and hips (box, 0.5 x 0.2 x 0.5).
		static Scene.Soldier Soldier(Vector3 at)
		{
			// Priorities run head 2, chest 1, hips 0. The upward cast relies on the head having
			// the highest priority.
			return Scene.Build(new Scene.Character { name = "Soldier", position = at, parts = new[] {
				Part(BodyPart.Head, "sphere", 1.7f, 0.15f, 0f, 2), Part(BodyPart.Spine3, "capsule", 1.25f, 0.25f, 0.8f, 1), Part(BodyPart.Hip, "box", 0.7f, 0.25f, 0.2f, 0) } });
		}

		static BoxCollider Wall(Vector3 center)
		{
			// The wall is 4 wide, 3 tall and 0.5 deep, so a wall centred at z 4 has its near face
			// at z 3.75.
			var wall = new GameObject("Wall").AddComponent<BoxCollider>();
			wall.center = center;
			wall.size = new Vector3(4f, 3f, 0.5f);
			return wall;
		}

		static void Near(Vector3 expected, Vector3 actual)
		{
			// Allows a distance of 0.001, since points and normals come from float math.
			Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", got " + actual);
		}

		[Fact]
		public void BodyPartFactsFollowTheEnumLayout()
		{
			// Side, organ and bone facts come from the part itself. R_Lung's info names L_Lung as
			// its other side and Spine5 as its parent.
			Assert.True(BodyPart.L_Lung.IsLeft());
			Assert.Equal(BodyPart.R_Lung, BodyPart.L_Lung.SwapSide());
			Assert.Equal(BodyPart.R_Hand, BodyPart.L_Hand.GetRight());
			Assert.Equal(BodyPart.Head, BodyPart.Head.SwapSide());
			Assert.True(BodyPart.Heart.IsOrgan() && !BodyPart.Head.IsSided());
			var info = BodyPart.R_Lung.GetInfo();
			Assert.True(info.defined && info.organ && info.sided && info.right && !info.left && !info.bone);
			Assert.True(BodyPart.Hip.GetInfo().bone && BodyPart.L_Clavical.IsBone() && BodyPart.R_Foot.GetInfo().bone && !BodyPart.Undefined.IsBone());
			Assert.Equal(BodyPart.Spine5, info.parent);
			Assert.Equal(BodyPart.R_Lung, info.part);
			Assert.Equal(BodyPart.L_Lung, info.other);
			Assert.Equal(BodyPart.L_EyeLidLower, BodyPart.R_EyeLidLower.GetInfo().other);
			Assert.Equal(BodyPart.TongueRear, BodyPart.TongueFront.GetParent());
			Assert.Equal("left calve", BodyPart.L_Thigh1.GetNiceName());
			Assert.Equal("heart", BodyPart.Heart.GetNiceName());
		}

		[Fact]
		public void MasksAddRemoveIndexEnumerateAndPrint()
		{
			// The constructor takes parts in any order. Enumeration and indexes follow part order,
			// in which Neck comes before Head and L_Hand before L_Thigh0.
			var mask = new BodyPartMask(BodyPart.R_LipCorner, BodyPart.Head, BodyPart.L_Hand, BodyPart.L_Thigh0);
			Assert.False(mask.Add(BodyPart.Head));
			int index;
			// An index is a position among the parts that are set. Neck takes 0; L_Hand sat at 2,
			// after Neck and Head, when it was removed.
			Assert.True(mask.AddOrGetIndex(BodyPart.Neck, out index));
			Assert.Equal(0, index);
			Assert.True(mask.Remove(BodyPart.L_Hand, out index));
			Assert.Equal(2, index);
			var parts = new List<BodyPart>();
			foreach (var part in mask) parts.Add(part);
			Assert.Equal(new[] { BodyPart.Neck, BodyPart.Head, BodyPart.L_Thigh0, BodyPart.R_LipCorner }, parts);
			Assert.Equal(BodyPart.R_LipCorner, mask[3]);
			Assert.Equal(2, mask.IndexOf(BodyPart.L_Thigh0));
			Assert.Equal("{\"bodyparts\":[\"Neck\",\"Head\",\"L_Thigh0\",\"R_LipCorner\"]}", mask.ToString());

			// The serializable copy must equal the mask it came from and print the same text.
			// Removing Neck shifts L_Thigh0 from index 2 to 1.
			var twin = new BodyPartMaskSerializable(mask);
			Assert.True(twin.Equals(mask));
			Assert.Equal(mask.ToString(), twin.ToString());
			Assert.Equal(BodyPart.L_Thigh0, twin[2]);
			Assert.True(twin.Contains(BodyPart.Neck) && twin.Remove(BodyPart.Neck) && !twin.Contains(BodyPart.Neck));
			Assert.Equal(1, twin.IndexOf(BodyPart.L_Thigh0));
			Assert.Equal(3, twin.Count);

			// Masks that differ only in parts 96-119 are not equal.
			var other = new BodyPartMask(mask);
			other.Remove(BodyPart.R_LipCorner);
			other.Add(BodyPart.L_LipCorner);
			Assert.False(new BodyPartMaskSerializable(other).Equals(mask));
			Assert.True(twin.Equals((object)twin));
		}

		[Fact]
		public void BodyPartMapKeepsValuesInPartOrderAndChecksIndexHandles()
		{
			// Values come back in part order, not insertion order: neck, head, foot.
			var map = new BodyPartMap<string>();
			map[BodyPart.L_Foot] = "foot";
			map[BodyPart.Head] = "head";
			Assert.True(map.Add(BodyPart.Neck, "neck"));
			Assert.False(map.Add(BodyPart.Head, "again"));
			Assert.Equal(new[] { "neck", "head", "foot" }, map.Values);
			Assert.Equal(BodyPart.L_Foot, map.BodyPartOf("foot"));
			BodyPartIndex handle;
			// The handle records Head's index at the time it was made. Removing Neck makes the
			// handle stale, so using it throws until ProcessBodyPartIndex moves it to 0.
			Assert.True(map.MakeBodyPartIndex(BodyPart.Head, out handle));
			map[handle] = "HEAD";
			Assert.Equal("HEAD", map[BodyPart.Head]);
			Assert.True(map.Remove(BodyPart.Neck));
			Assert.Throws<ArgumentException>(() => map[handle]);
			Assert.True(map.ProcessBodyPartIndex(ref handle));
			Assert.Equal(0, handle.index);
			Assert.Equal("HEAD", map[handle]);
			// Reading a part that is not in the map throws instead of giving a default.
			Assert.Throws<ArgumentOutOfRangeException>(() => map[BodyPart.Neck]);
		}

		[Fact]
		public void CircleTests2D()
		{
			// The ray runs from the origin to (10,0), and the fractions are of that length. A
			// circle at x 5 with radius 2 is entered at 3/10 and left at 7/10.
			var ray = new Ray2D(Vector2.zero, new Vector2(10f, 0f));
			float p1, p2;
			Assert.Equal(IntersectHint.Thru, Intersect2D.RayCircle(ray, new Vector2(5f, 0f), 2f, out p1, out p2));
			Assert.Equal(0.3f, p1, 4);
			Assert.Equal(0.7f, p2, 4);
			Line2D inside;
			// The circle at x 9 covers x 7 to 11, so the line ends inside it. The part inside runs
			// from 7 to the line's end at 10.
			Assert.Equal(IntersectHint.Exit, Intersect2D.LineCircle(ray.line, new Vector2(9f, 0f), 2f, out inside));
			Assert.Equal(new Vector2(7f, 0f), inside.origin);
			Assert.Equal(new Vector2(10f, 0f), inside.destination);
			// A circle 2.4 off the line with radius 2 is missed, but a thickness of 0.5 reaches
			// it. A zero-length line counts as a point, 1 from the centre.
			Assert.False(Intersect2D.LineCircle(ray, new Vector2(5f, 2.4f), 2f));
			Assert.True(Intersect2D.LineCircle(new Vector2(5f, 1f), new Vector2(5f, 1f), new Vector2(5f, 0f), 2f));
			Assert.True(Intersect2D.ThickLineCircle(ray, 0.5f, new Vector2(5f, 2.4f), 2f));
		}

		[Fact]
		public void SphereAndCapsuleTests3DAndClosestPoints()
		{
			float p1, p2, cap0, cap1;
			Assert.Equal(IntersectHint.Thru, Intersect3D.RayCircle(new Ray3D(Vector3.zero, new Vector3(10f, 0f, 0f)), new Vector3(5f, 0f, 0f), 2f, out p1, out p2));
			Assert.Equal(0.3f, p1, 4);
			Assert.True(Intersect3D.LineCircle(new Vector3(5f, 1f, 0f), new Vector3(5f, 1f, 0f), new Vector3(5f, 0f, 0f), 2f));
			// Starting at the centre, the forward ray only leaves the sphere, at distance 2 along
			// the unit direction.
			Assert.Equal(IntersectHint.Exit, Intersect3D.RayCircleInfiniteForward(new Ray3D(new Vector3(5f, 0f, 0f), Vector3.right), new Vector3(5f, 0f, 0f), 2f, out p1, out p2));
			Assert.Equal(2f, p1, 4);
			Line3D inside;
			Assert.Equal(IntersectHint.Thru, Intersect3D.LineCircle(new Line3D(Vector3.zero, new Vector3(10f, 0f, 0f)), new Vector3(5f, 0f, 0f), 2f, out inside));
			Near(new Vector3(3f, 0f, 0f), inside.origin);
			Near(new Vector3(7f, 0f, 0f), inside.destination);

			// A capsule up the y axis from 0 to 2 of radius 0.5: through the side, then over the top.
			var axis = new Line3D(Vector3.zero, new Vector3(0f, 2f, 0f));
			// At y 1 the ray meets the side at x -0.5 and x 0.5, which is 4.5 and 5.5 from x -5.
			// That height is halfway up the axis, so cap0 is 0.5.
			var side = new Ray(new Vector3(-5f, 1f, 0f), Vector3.right);
			Assert.Equal(IntersectHint.Thru, Intersect3D.RayCapsuleInfinite(side, axis, 0.5f, out p1, out p2, out cap0, out cap1));
			Assert.Equal(4.5f, p1, 4);
			Assert.Equal(5.5f, p2, 4);
			Assert.Equal(0.5f, cap0, 4);
			// At y 2.3 the ray is 0.3 above the top end, so it meets the end sphere at x -0.4,
			// since 0.4 squared plus 0.3 squared is 0.5 squared. That point is 4.6 from the start,
			// at cap0 1.
			var top = new Ray(new Vector3(-5f, 2.3f, 0f), Vector3.right);
			Assert.Equal(IntersectHint.Thru, Intersect3D.RayCapsuleInfiniteForward(top, axis, 0.5f, out p1, out p2, out cap0, out cap1));
			Assert.Equal(4.6f, p1, 4);
			Assert.Equal(1f, cap0);
			// The expected normal is the offset from the end point (0,2,0) to the hit, and its
			// length is 0.5, the radius.
			Near(new Vector3(-0.4f, 0.3f, 0f), Intersect3D.RayCapsuleGetNormal(top, axis, 0.5f, p1, cap0));

			Vector2 fractions;
			Vector3 pa, pb;
			// The segment on the x axis and the segment along y at x 1, z 1 come closest at their
			// midpoints, (1,0,0) and (1,0,1). Parallel segments give false.
			Assert.True(Intersect3D.ShortestFractionsBetweenLines(Vector3.zero, new Vector3(2f, 0f, 0f), new Vector3(1f, -1f, 1f), new Vector3(1f, 1f, 1f), out fractions));
			Assert.Equal(new Vector2(0.5f, 0.5f), fractions);
			Assert.True(Intersect3D.ShortestLineBetweenLines(Vector3.zero, new Vector3(2f, 0f, 0f), new Vector3(1f, -1f, 1f), new Vector3(1f, 1f, 1f), out pa, out pb));
			Near(new Vector3(1f, 0f, 0f), pa);
			Near(new Vector3(1f, 0f, 1f), pb);
			Assert.False(Intersect3D.ShortestFractionsBetweenLines(Vector3.zero, Vector3.right, Vector3.up, Vector3.up + Vector3.right, out fractions));
		}

		[Fact]
		public void HitBoxRaycastGivesShapePointNormalAndBodyPart()
		{
			var at = Place();
			var soldier = Soldier(at);
			var system = soldier.GetComponentInChildren<HitBoxSystem>();
			HitShapeHit test;
			// The direction has length 2, yet the distance is in world units: 5 to the head centre
			// less its 0.15 radius.
			Vector3 origin = at + new Vector3(0f, 1.7f, -5f), direction = Vector3.forward * 2f;
			Assert.True(system.Raycast(ref origin, ref direction, out test));
			Assert.Equal(BodyPart.Head, test.shape.hitBox.bodyPart);
			Assert.Equal(HitShapeKind.Sphere, test.shape.kind);
			Assert.Equal(4.85f, test.distance, 3);
			Near(at + new Vector3(0f, 1.7f, -0.15f), test.point);
			Near(Vector3.back, test.normal);

			// From below the chest is nearer, but the head has the higher priority.
			var up = new Ray(at + new Vector3(0f, -1f, 0f), Vector3.up);
			// The ray passes the hips and the chest first. Only the head's priority makes it the
			// result, at its bottom, 1.7 - 0.15 = 1.55.
			Assert.True(system.Raycast(ref up, out test));
			Assert.Equal(BodyPart.Head, test.shape.hitBox.bodyPart);
			Near(at + new Vector3(0f, 1.55f, 0f), test.point);

			// The hips by their slabs, turned with the character: the normal comes back in world space.
			soldier.transform.rotation = Quaternion.Euler(0f, 45f, 0f);
			// Turned 45 degrees, the hips' 0.5 square becomes a diamond that reaches 0.25 times
			// root 2 along x. At z 0.1 the ray enters 0.1 sooner and meets the face whose world
			// normal is (-1,0,1) normalized.
			var side = new Ray(at + new Vector3(-3f, 0.7f, 0.1f), Vector3.right);
			Assert.True(system.Raycast(ref side, out test));
			Assert.Equal(HitShapeKind.Box, test.shape.kind);
			Assert.Equal(BodyPart.Hip, test.shape.hitBox.bodyPart);
			Assert.Equal(3f + 0.1f - 0.25f * Mathf.Sqrt(2f), test.distance, 3);
			Near(new Vector3(-1f, 0f, 1f).normalized, test.normal);
			// At y 0.2 the ray passes below the hips, the lowest shape, whose bottom is at 0.6.
			var past = new Ray(at + new Vector3(-3f, 0.2f, 0f), Vector3.right);
			Assert.False(system.Raycast(ref past, out test));
		}

		[Fact]
		public void Raycast2PicksTheNearestOfWorldAndHitBoxHits()
		{
			var at = Place();
			var soldier = Soldier(at);
			var wall = Wall(at + new Vector3(0f, 1f, 4f));
			RaycastHit2 hit;
			// Raycast2 gives the head hit at 4.85, with its owning main, ahead of the wall 8.75
			// away.
			Assert.True(Physics2.Raycast2(at + new Vector3(0f, 1.7f, -5f), Vector3.forward, out hit, 50f, Physics2.kDefaultRaycast2Layers));
			Assert.True(hit.isHitboxHit);
			Assert.Equal(BodyPart.Head, hit.bodyPart);
			Assert.Same(soldier, hit.idMain);
			Assert.Equal(4.85f, hit.distance, 3);
			// At an x offset of 0.6 the line clears all three shapes. It meets the wall's near
			// face at z 3.75, 8.75 from the start, as a plain hit with no body part.
			Assert.True(Physics2.LineCast2(at + new Vector3(0.6f, 1.5f, -5f), at + new Vector3(0.6f, 1.5f, 10f), out hit));
			Assert.True(hit.isRaycastHit);
			Assert.Same(wall, hit.collider);
			Assert.Equal(BodyPart.Undefined, hit.bodyPart);
			Assert.Equal(8.75f, hit.distance, 3);
			// A line that stops at z -1 ends before the head's front at -0.15.
			Assert.False(Physics2.LineCast2(at + new Vector3(0f, 1.7f, -5f), at + new Vector3(0f, 1.7f, -1f), out hit));

			// Physics2's plain casts leave the hit box layer out by default; Physics' own do not.
			var system = soldier.GetComponentInChildren<HitBoxSystem>();
			RaycastHit plain;
			// At y 1.2, Physics2 skips the hit box layer and reaches the wall, while Physics stops
			// on the system's collider first.
			Assert.True(Physics2.Raycast(at + new Vector3(0f, 1.2f, -5f), Vector3.forward, out plain));
			Assert.Same(wall, plain.collider);
			Assert.True(Physics.Raycast(at + new Vector3(0f, 1.2f, -5f), Vector3.forward, out plain));
			Assert.Same(system.collider, plain.collider);
			Assert.Empty(Physics2.OverlapSphere(at + new Vector3(0f, 1.2f, 0f), 0.1f));
			Assert.Contains(system.collider, Physics.OverlapSphere(at + new Vector3(0f, 1.2f, 0f), 0.1f));
			// A sphere of radius 0.2 meets the wall 0.2 earlier than a ray would: 8.75 - 0.2 =
			// 8.55.
			Assert.True(Physics2.SphereCast(at + new Vector3(0f, 1.2f, -5f), 0.2f, Vector3.forward, out plain));
			Assert.Equal(8.55f, plain.distance, 2);
			Assert.True(Physics2.CheckSphere(at + new Vector3(0f, 1f, 4f), 0.1f));

			// From inside the hit box system's capsule, which the cast along the ray does not report.
			Assert.True(Physics2.Raycast2(at + new Vector3(0f, 1.7f, -0.3f), Vector3.forward, out hit, 50f, Physics2.hitBoxLayerMask));
			Assert.Equal(BodyPart.Head, hit.bodyPart);
			Assert.Equal(0.15f, hit.distance, 3);
		}

		[Fact]
		public void Raycast2IgnoreSpecificSeesTheWallBehindTwoOfTheEntitysHitBoxes()
		{
			var at = Place();
			var soldier = Soldier(at);
			// A second set of hit boxes of the same soldier stands in front of it.
			var front = Soldier(at + new Vector3(0f, 0f, -1.5f));
			// Every remote of the front copy now points at the first soldier, so both sets of hit
			// boxes belong to one main.
			foreach (var id in front.GetComponentsInChildren<IDRemote>()) id.idMain = soldier;
			var wall = Wall(at + new Vector3(0f, 1f, 4f));
			RaycastHit2 hit;
			var ray = new Ray3D(at + new Vector3(0f, 1.7f, -5f), Vector3.forward);
			// Ignoring the soldier skips both sets and leaves the wall. Ignoring the front main
			// skips nothing, because its hit boxes were moved away, so the front head is hit at 5
			// - 1.5 - 0.15 = 3.35.
			Assert.True(Physics2.Raycast2IgnoreSpecific(ray, out hit, 50f, Physics2.kDefaultRaycast2Layers, soldier));
			Assert.Same(wall, hit.collider);
			Assert.True(Physics2.Raycast2IgnoreSpecific(ray, out hit, 50f, Physics2.kDefaultRaycast2Layers, front));
			Assert.Equal(3.35f, hit.distance, 3);
			Assert.Equal(BodyPart.Head, hit.bodyPart);
		}

		[Fact]
		public void ImportKeepsPlainBodyPartsAndLeavesTheSystemCapsuleOutOfItsBounds()
		{
			var soldier = Soldier(Place());
			var system = soldier.GetComponentInChildren<HitBoxSystem>();
			// Radius and height are read before the import, to show afterwards that the import
			// leaves the capsule unchanged.
			var capsule = (CapsuleCollider)system.collider;
			float radius = capsule.radius, height = capsule.height;
			var spine = new GameObject("Spine");
			spine.transform.SetParent(soldier.transform, false);
			var plain = spine.AddComponent<IDRemoteBodyPart>();
			plain.bodyPart = BodyPart.Spine1;
			// The plain part has no shape, but it joins the body part map. The shape list keeps
			// the three shaped parts, and the first shape's own collider is disabled.
			system.BuildFromImport();
			Assert.Same(plain, system.bodyParts[BodyPart.Spine1]);
			Assert.Equal(radius, capsule.radius);
			Assert.Equal(height, capsule.height);
			Assert.Equal(new[] { BodyPart.Head, BodyPart.Spine3, BodyPart.Hip }, Array.ConvertAll(system.shapes, s => s.hitBox.bodyPart));
			Assert.False(system.shapes[0].hitBox.collider.enabled);
		}

		[Fact]
		public void HitBoxSystemSwitchesItsColliderAndSetsUpItsShapesOnAwake()
		{
			var at = Place();
			var soldier = Soldier(at);
			var system = soldier.GetComponentInChildren<HitBoxSystem>();
			// Disabling the system disables its collider, and enabling the system enables the
			// collider again.
			system.enabled = false;
			Assert.False(system.collider.enabled);
			system.enabled = true;
			Assert.True(system.collider.enabled);

			// A copy at twice the size wakes with its shapes scaled.
			soldier.transform.localScale = Vector3.one * 2f;
			// At scale 2 the head sits at y 3.4 with radius 0.3, so from z -5 the hit is 4.7 away.
			// The hit names the copy's own Head.
			var copy = Object.Instantiate(soldier.gameObject, at + new Vector3(10f, 0f, 0f), Quaternion.identity);
			HitShapeHit test;
			var ray = new Ray(at + new Vector3(10f, 3.4f, -5f), Vector3.forward);
			Assert.True(copy.GetComponentInChildren<HitBoxSystem>().Raycast(ref ray, out test));
			Assert.Equal(4.7f, test.distance, 3);
			Assert.Same(copy.transform.Find("Head"), test.transform);
		}

		[Fact]
		public void TestComponentsCastEveryFrame()
		{
			var at = Place();
			var soldier = Soldier(at);
			var gun = new GameObject("Gun");
			gun.transform.position = at + new Vector3(0f, 1.7f, -5f);
			var cast = gun.AddComponent<HitBoxesTestCast>();
			var boxes = gun.AddComponent<HitBoxesTest>();
			boxes.hitboxes = soldier.GetComponentInChildren<HitBoxSystem>();
			// HitBoxesTest keeps its result in a private field named test, which is read here by
			// reflection.
			var result = typeof(HitBoxesTest).GetField("test", BindingFlags.Instance | BindingFlags.NonPublic);
			// One step of 0.02 lets both components cast from the gun, which sits at head height.
			StandIn.Step(0.02f);
			Assert.Same(soldier.transform.Find("Head").GetComponent<HitBox>(), cast.hitObject);
			Assert.Equal(BodyPart.Head, ((HitShapeHit)result.GetValue(boxes)).shape.hitBox.bodyPart);
			// One unit up, at y 2.7, the gun is above the head's top at 1.85, so both components
			// report no hit.
			gun.transform.position += Vector3.up;
			StandIn.Step(0.02f);
			Assert.Null(cast.hitObject);
			Assert.False(((HitShapeHit)result.GetValue(boxes)).didHit);
		}
	}
}
