/*
 * Tests the geometry shapes: every pair of shape kinds meeting or missing, closest points between
 * segments (including clamped and parallel cases), capsule and rotated-box overlaps, axis-aligned
 * box union, overlap and ray tests, box conversions, colliders turned into world shapes, gizmo
 * drawing, and a shape read from JSON. The helpers L, C, S and B fill the shape structs field by
 * field, and B takes the box axes by rotating the unit vectors. Near compares floats to three
 * decimal places.
 */
using System.Linq;
using Facepunch.Geometry;
using UnityEngine;
using Xunit;

namespace Facepunch.Tests
{
	public class GeometryTests
	{
		static Line L(float ax, float ay, float az, float bx, float by, float bz) { Line l; l.A = new Point(ax, ay, az); l.B = new Point(bx, by, bz); return l; }
		static Capsule C(Line line, float radius) { Capsule c; c.Line = line; c.Radius = radius; return c; }
		static Sphere S(float x, float y, float z, float radius) { Sphere s; s.Center = new Point(x, y, z); s.Radius = radius; return s; }
		static Box B(Point center, Scale size, Quaternion rotation)
		{
			Vector3 x = rotation * Vector3.right, y = rotation * Vector3.up, z = rotation * Vector3.forward;
			Box b; b.Center = center; b.Size = size;
			b.X = new Vector(x.x, x.y, x.z); b.Y = new Vector(y.x, y.y, y.z); b.Z = new Vector(z.x, z.y, z.z);
			return b;
		}
		static void Near(float expected, float actual) { Assert.Equal(expected, actual, 3); }
		static void Near(float x, float y, float z, Point p) { Near(x, p.x); Near(y, p.y); Near(z, p.z); }

		/// <summary>
		/// The five shapes of different kinds around (dx, 0, 0) all overlap; for example, the point
		/// lies 0.71 from the sphere's centre, inside its radius 0.8. Set(10) is far enough off
		/// that none of its shapes reaches any of Set(0).
		/// </summary>
		static IShape[] Set(float dx)
		{
			return new IShape[]
			{
				new Point(dx + 0.5f, 0, 0),
				S(dx, 0.5f, 0, 0.8f),
				L(dx - 1, 0, 0, dx + 1, 0, 0),
				C(L(dx, -1, 0, dx, 1, 0), 0.6f),
				B(new Point(dx, 0, 0), new Scale(2, 2, 2), Quaternion.identity),
			};
		}

		[Fact]
		public void EveryPairOfKindsMeetsWhenOverlappingAndNotWhenApart()
		{
			var near = Set(0); var far = Set(10);
			foreach (var a in near)
				foreach (var b in near)
					Assert.True(a.Intersects((dynamic)b), a + " / " + b);
			foreach (var a in near)
				foreach (var b in far)
					Assert.False(a.Intersects((dynamic)b), a + " / " + b);
		}

		[Fact]
		public void FiniteClosestFindsThePointsOnBothSegments()
		{
			float fa, fb; Line between;
			// The x segment 0..2 and the z-direction segment at x = 1, y = 1 come closest at their
			// midpoints, (1, 0, 0) and (1, 1, 0).
			Solve.FiniteClosestLine(L(0, 0, 0, 2, 0, 0), out fa, L(1, 1, -1, 1, 1, 1), out fb, out between);
			Near(0.5f, fa); Near(0.5f, fb); Near(1, 0, 0, between.A); Near(1, 1, 0, between.B);
			// beyond the ends: clamped to A's end B and B's end A
			Solve.FiniteClosestLine(L(0, 0, 0, 1, 0, 0), out fa, L(2, 1, 0, 2, 3, 0), out fb, out between);
			// The clamped ends (1, 0, 0) and (2, 1, 0) are 1 apart on x and 1 on y, for a squared
			// distance of 2.
			Near(1, fa); Near(0, fb); Near(2, Solve.FiniteDistanceSquared(L(0, 0, 0, 1, 0, 0), L(2, 1, 0, 2, 3, 0)));
		}

		[Fact]
		public void ParallelSegmentsGetRealClosestPoints()
		{
			// Parallel capsules 0.8 apart with radii of 0.5 each overlap, since 0.8 < 1.
			Assert.True(Solve.Intersect(C(L(0, 0, 0, 0, 2, 0), 0.5f), C(L(0.8f, 0, 0, 0.8f, 2, 0), 0.5f)));
			// As finite segments, the nearest ends are (0, 2, 0) and (1, 3, 0), squared distance
			// 2. InfiniteClosest returns false for parallel lines, and as infinite lines only the
			// x offset remains, squared 1.
			Near(2, Solve.FiniteDistanceSquared(L(0, 0, 0, 0, 2, 0), L(1, 5, 0, 1, 3, 0)));
			float fa, fb;
			Assert.False(Solve.InfiniteClosest(L(0, 0, 0, 0, 2, 0), out fa, L(1, 5, 0, 1, 3, 0), out fb));
			Near(1, Solve.InfiniteDistanceSquared(L(0, 0, 0, 0, 2, 0), L(1, 5, 0, 1, 3, 0)));
			var box = B(new Point(0, 0, 0), new Scale(2, 2, 2), Quaternion.identity);
			Assert.True(Solve.Intersect(box, C(L(-0.5f, 0, 0, 0.5f, 0, 0), 0.1f)));
			// Thin capsules across the box, 0.07 beside its corner and 0.21 beside it.
			Assert.True(Solve.Intersect(box, C(L(-5, 3.5f, 0, 3.5f, -5, 0), 0.1f)));
			// The line x + y = 2.1 passes the corner (1, 1) at 0.1 / √2 ≈ 0.07, within the radius
			// 0.1. With x + y = 2.3 the gap is 0.3 / √2 ≈ 0.21.
			Assert.True(Solve.Intersect(box, C(L(-5, 7.1f, 0, 7.1f, -5, 0), 0.1f)));
			Assert.False(Solve.Intersect(box, C(L(-5, 7.3f, 0, 7.3f, -5, 0), 0.1f)));
		}

		[Fact]
		public void RotatedBoxesMeetWhereACornerReachesIn()
		{
			var crate = B(new Point(0, 0, 0), new Scale(2, 2, 2), Quaternion.identity);
			// The plank's half-length 2 along (cos 30°, sin 30°) puts its lower end near (0.47,
			// 0.2), inside the crate's half-size 1. Moved to x = 4, that end is near x = 2.27 and
			// misses.
			var plank = B(new Point(2.2f, 1.2f, 0), new Scale(4, 0.5f, 0.5f), Quaternion.Euler(0, 0, 30));
			Assert.True(Solve.Intersect(crate, plank));
			plank.Center.x = 4;
			Assert.False(Solve.Intersect(crate, plank));
		}

		[Fact]
		public void AABoxAlgebraAndRayTest()
		{
			var a = AABox.CenterSize(new Point(0, 0, 0), 2);
			// The union of -1..1 and 4..6 on x spans -1..6, giving centre 2.5 and size 7. Adding
			// the point 3 instead spans -1..3, giving centre 1 and size 4.
			var u = a | AABox.CenterSize(new Point(5, 0, 0), 2);
			Near(2.5f, 0, 0, u.Center); Near(7, u.Size.x);
			var g = a | new Point(3, 0, 0);
			Near(1, g.Center.x); Near(4, g.Size.x);
			// A box at 1.5 of size 1 spans 1..2 and only touches a at 1, which counts as meeting;
			// one at 3 spans 2.5..3.5 and misses.
			Assert.True(a & AABox.CenterSize(new Point(1.5f, 0, 0), 1));
			Assert.False(a & AABox.CenterSize(new Point(3, 0, 0), 1));
			Assert.False(a & -a);
			Assert.True(a & new Point(1, 1, 1));
			float fraction;
			// The ray from x = -5 along 10 enters at x = -1, a fraction (-1 + 5) / 10 = 0.4 of the
			// vector. A miss leaves the fraction at positive infinity.
			Assert.True(a.Intersects(new Point(-5, 0, 0), new Vector(10, 0, 0), out fraction));
			Near(0.4f, fraction);
			Assert.False(a.Intersects(new Point(-5, 5, 0), new Vector(10, 0, 0), out fraction));
			Assert.True(float.IsPositiveInfinity(fraction));
		}

		[Fact]
		public void AABoxUnionTakesANegativeSizeAlikeOnEveryAxis()
		{
			// The size is negative on x and y but not on z, and since those two inputs are alike,
			// the union must come out the same on x and y.
			Scale size; size.x = -2; size.y = -2; size.z = 2;
			var u = AABox.CenterSize(new Point(0, 0, 0), 2) | AABox.CenterSize(new Point(5, 5, 0), size);
			Near(u.Size.y, u.Size.x); Near(u.Center.y, u.Center.x);
		}

		[Fact]
		public void SegmentStartingInsideABoxHitsIt()
		{
			var a = AABox.CenterSize(new Point(0, 0, 0), 2);
			// A segment counts as hitting when it starts or ends inside, not only when it crosses
			// a face.
			Assert.True(a.Intersects(L(0, 0, 0, 5, 0, 0)));
			Assert.False(a.Intersects(L(3, 0, 0, 5, 0, 0)));
			Assert.True(a.Intersects(L(-3, 0, 0, -0.5f, 0, 0)));
			Assert.True(Solve.Intersect(B(new Point(0, 0, 0), new Scale(2, 2, 2), Quaternion.Euler(0, 45, 0)), L(-0.5f, 0, 0, 0.5f, 0, 0)));
		}

		[Fact]
		public void BoxBoundsCornersAndConversions()
		{
			var box = B(new Point(1, 0, 0), new Scale(2, 2, 2), Quaternion.Euler(0, 0, 45));
			Point c; Scale s;
			box.GetBounds(out c, out s);
			// Turned 45° about z, the 2 by 2 square's bounds grow to its diagonal, 2√2 ≈ 2.828, on
			// x and y; z stays 2.
			Near(1, 0, 0, c); Near(2.828f, s.x); Near(2.828f, s.y); Near(2, s.z);
			var axis = B(new Point(0, 0, 0), new Scale(2, 4, 6), Quaternion.identity);
			Near(1, -2, 3, axis[5]);
			BoxCorners corners = axis;
			Near(1, -2, 3, corners[5]); Near(-1, -2, -3, corners.LDB);
			// From a 1 × 2 × 6 box, the capsule runs along z with radius 1 and line ends at ±2,
			// which is 1 short of the half-length 3. The line conversion keeps the full 3.
			var capsule = (Capsule)B(new Point(0, 0, 0), new Scale(1, 2, 6), Quaternion.identity);
			Near(1, capsule.Radius); Near(0, 0, -2, capsule.Line.A); Near(0, 0, 2, capsule.Line.B);
			Near(1, ((Sphere)B(new Point(0, 0, 0), new Scale(1, 2, 6), Quaternion.identity)).Radius);
			Near(0, 0, 3, ((Line)B(new Point(0, 0, 0), new Scale(1, 2, 6), Quaternion.identity)).B);
			// Moved 5 on z and scaled 2 on x: size x doubles to 4, while the X axis stays the unit
			// (1, 0, 0).
			var moved = axis.Transform(Matrix4x4.TRS(new Vector3(0, 0, 5), Quaternion.identity, new Vector3(2, 1, 1)));
			Near(0, 0, 5, moved.Center); Near(4, moved.Size.x); Near(1, moved.X.x);
			var planes = (PlaneBox)axis;
			Near(-1, 0, 0, planes.X.Back.Point); Near(-1, planes.X.Front.Direction.x); Near(6, planes.Z.Depth);
		}

		[Fact]
		public void CollidersBecomeWorldShapes()
		{
			var go = new GameObject("geometry-crate");
			go.transform.position = new Vector3(1, 2, 3);
			go.transform.rotation = Quaternion.Euler(0, 90, 0);
			go.transform.localScale = new Vector3(2, 2, 2);
			var box = go.AddComponent<BoxCollider>();
			box.center = new Vector3(0, 0, 1); box.size = new Vector3(1, 2, 3);
			Box world;
			Assert.True(box.GetGeometricShapeWorld(out world));
			// The local centre (0, 0, 1) scales to (0, 0, 2), and the 90° turn about y maps local
			// z to world x, giving (1 + 2, 2, 3). The sizes double, and local x maps to world -z.
			Near(3, 2, 3, world.Center); Near(2, world.Size.x); Near(4, world.Size.y); Near(6, world.Size.z); Near(-1, world.X.z);
			var sphere = go.AddComponent<SphereCollider>();
			sphere.radius = 0.5f;
			Shape shape = ((Collider)sphere).GetGeometricShapeWorld();
			Assert.Equal(Geometric.Sphere, shape.Geometry);
			// The radius 0.5 scales by 2 to 1.
			Near(1, 2, 3, shape.Sphere.Center); Near(1, shape.Sphere.Radius);
			var ray = go.AddComponent<RaycastCollider>();
			ray.length = 2;
			Line beam = ((Collider)ray).GetGeometricShapeWorld().Line;
			// The beam runs along world x from -1 to 3: length 2 doubled to 4, centred on the
			// object's x of 1.
			Near(-1, 2, 3, beam.A); Near(3, 2, 3, beam.B);
			box.enabled = false;
			Assert.Equal(Geometric.Null, ((Collider)box).GetGeometricShapeWorld().Geometry);
			// Destroyed at once, since the scene is shared by every test.
			Object.DestroyImmediate(go);
		}

		[Fact]
		public void CharacterControllerAxisTurnsOnceWithItsObject()
		{
			var go = new GameObject("geometry-player");
			go.transform.rotation = Quaternion.Euler(0, 0, 90);
			var cc = go.AddComponent<CharacterController>();
			cc.center = new Vector3(0, 1, 0); cc.radius = 0.4f; cc.height = 2;
			Capsule capsule;
			Assert.True(cc.GetGeometricShapeWorld(out capsule));
			// Turned 90° about z, local up becomes world -x, so the centre (0, 1, 0) lands at (-1,
			// 0, 0). The segment reaches 2 / 2 - 0.4 = 0.6 each way, from -0.4 to -1.6.
			Near(-0.4f, 0, 0, capsule.Line.A); Near(-1.6f, 0, 0, capsule.Line.B); Near(0.4f, capsule.Radius);
			Object.DestroyImmediate(go);
		}

		[Fact]
		public void GizmosDrawTheShapes()
		{
			var box = B(new Point(1, 2, 3), new Scale(2, 4, 6), Quaternion.Euler(0, 90, 0));
			box.Gizmo();
			C(L(0, 0, 0, 0, 5, 0), 0.25f).Gizmo();
			Assert.Equal(Matrix4x4.identity, Gizmos.matrix);
			var calls = Gizmos.Calls.ToList();
			var cube = calls.Single(c => c.kind == "WireCube" && c.b == new Vector3(2, 4, 6));
			Assert.Equal(new Vector3(1, 2, 3), cube.matrix.MultiplyPoint(Vector3.zero));
			// Local (3, 0, 0) under the 90° y turn becomes (0, 0, -3); adding the centre (1, 2, 3)
			// gives (1, 2, 0).
			Near(1, 2, 0, cube.matrix.MultiplyPoint(new Vector3(3, 0, 0)));
			// The capsule is drawn as two end spheres of its radius and four side lines of its
			// length 5.
			Assert.Equal(2, calls.Count(c => c.kind == "WireSphere" && c.radius == 0.25f));
			Assert.Equal(4, calls.Count(c => c.kind == "Line" && (c.b - c.a) == new Vector3(0, 5, 0)));
		}

		[Fact]
		public void ShapeDefinitionReadsAsShape()
		{
			var def = new ShapeDefinition();
			// The fields are expected to read as a sphere centred at (1, 2, 3) with radius 0.5.
			JsonUtility.FromJsonOverwrite("{\"geo\":64,\"m0\":1,\"m1\":2,\"m2\":3,\"m3\":0.5}", def);
			Shape shape = def;
			Assert.Equal(Geometric.Sphere, shape.Geometry);
			Near(1, 2, 3, shape.Sphere.Center); Near(0.5f, shape.Sphere.Radius);
			var moved = shape.Transform(Matrix4x4.TRS(new Vector3(1, 0, 0), Quaternion.identity, new Vector3(3, 1, 1)));
			// Moved 1 on x and scaled 3 on x: the centre goes to 1 × 3 + 1 = 4 and the radius from
			// 0.5 to 1.5.
			Near(4, 2, 3, moved.Sphere.Center); Near(1.5f, moved.Sphere.Radius);
			// A null definition converts to a Null shape rather than throwing.
			Assert.Equal(Geometric.Null, ((Shape)(ShapeDefinition)null).Geometry);
		}
	}
}
