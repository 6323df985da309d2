// Example for Facepunch.Geometry: reads shapes, colliders and pairs, prints each collider's world shape, each pair's overlap and each segment pair's closest points.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Facepunch.Geometry;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Reads one JSON file and puts the named shapes and the world shapes of the built colliders
	/// into one table. It then tests each listed pair.
	/// </summary>
	public static class Geometry
	{
		/// <summary>
		/// kind chooses which of the shape fields is used, and the others are ignored.
		/// </summary>
		[Serializable] public class Entry { public string name, kind; public Point point; public Sphere sphere; public Line line; public Capsule capsule; public Box box; }
		[Serializable] public class ColliderEntry { public string name, kind; public Vector3 position, euler, center, size; public Vector3 scale = Vector3.one; public float radius, height, length; public int direction; }
		[Serializable] public class Pair { public string a, b; }
		[Serializable] public class Input { public Entry[] shapes; public ColliderEntry[] colliders; public Pair[] pairs; }

		public static int Run(string path)
		{
			var input = new Input();
			JsonUtility.FromJsonOverwrite(File.ReadAllText(path), input);
			var shapes = new Dictionary<string, IShape>();
			// An array absent from the input stays null, so each loop falls back to an empty one.
			foreach (var e in input.shapes ?? new Entry[0])
				shapes[e.name] = e.kind == "point" ? e.point : e.kind == "sphere" ? e.sphere : e.kind == "line" ? e.line : e.kind == "capsule" ? (IShape)e.capsule : e.box;
			foreach (var c in input.colliders ?? new ColliderEntry[0])
			{
				var go = new GameObject(c.name);
				go.transform.position = c.position;
				// euler is read in degrees, as Quaternion.Euler takes them.
				go.transform.rotation = Quaternion.Euler(c.euler);
				go.transform.localScale = c.scale;
				Collider collider;
				switch (c.kind)
				{
					case "sphere": var s = go.AddComponent<SphereCollider>(); s.center = c.center; s.radius = c.radius; collider = s; break;
					case "capsule": var k = go.AddComponent<CapsuleCollider>(); k.center = c.center; k.radius = c.radius; k.height = c.height; k.direction = c.direction; collider = k; break;
					case "character": var h = go.AddComponent<CharacterController>(); h.center = c.center; h.radius = c.radius; h.height = c.height; collider = h; break;
					case "ray": var r = go.AddComponent<RaycastCollider>(); r.center = c.center; r.length = c.length; collider = r; break;
					// Any other kind, including a missing one, builds a BoxCollider.
					default: var b = go.AddComponent<BoxCollider>(); b.center = c.center; b.size = c.size; collider = b; break;
				}
				var shape = Of(collider.GetGeometricShapeWorld());
				// Colliders share the table with the shapes, so a pair may mix both, and a
				// collider replaces a shape of the same name.
				shapes[c.name] = shape;
				Console.WriteLine("collider " + c.name + " (" + collider.GetType().Name + ") in world: " + Show(shape));
			}
			foreach (var p in input.pairs ?? new Pair[0])
			{
				// A name in a pair that is in neither list throws from the dictionary.
				IShape a = shapes[p.a], b = shapes[p.b];
				Console.WriteLine(p.a + " " + a.Geometry + " / " + p.b + " " + b.Geometry + ": " + (Meet(a, b) ? "intersect" : "apart"));
				// Closest points are computed only when both shapes are lines.
				if (a is Line && b is Line)
				{
					float fa, fb; Line between;
					Solve.FiniteClosestLine((Line)a, out fa, (Line)b, out fb, out between);
					Console.WriteLine("  closest " + V(between.A) + " at " + F(fa) + " and " + V(between.B) + " at " + F(fb)
						+ ", distance " + F(Mathf.Sqrt(Solve.FiniteDistanceSquared((Line)a, (Line)b))));
				}
			}
			return 0;
		}

		/// <summary>The shape that a Shape holds, by its kind.</summary>
		static IShape Of(Shape s)
		{
			// Any Geometric value other than the four named returns the box.
			switch (s.Geometry)
			{
				case Geometric.Point: return s.Point;
				case Geometric.Sphere: return s.Sphere;
				case Geometric.Line: return s.Line;
				case Geometric.Capsule: return s.Capsule;
				default: return s.Box;
			}
		}

		static bool Meet(IShape a, IShape b)
		{
			// Dispatches on b's runtime type to choose the Intersects overload. Anything that is
			// not a box, capsule, line or sphere is cast to Point.
			if (b is Box) return a.Intersects((Box)b);
			if (b is Capsule) return a.Intersects((Capsule)b);
			if (b is Line) return a.Intersects((Line)b);
			if (b is Sphere) return a.Intersects((Sphere)b);
			return a.Intersects((Point)b);
		}

		static string Show(IShape s)
		{
			if (s is Sphere) { var v = (Sphere)s; return "Sphere center " + V(v.Center) + " radius " + F(v.Radius); }
			if (s is Capsule) { var v = (Capsule)s; return "Capsule " + V(v.Line.A) + " to " + V(v.Line.B) + " radius " + F(v.Radius); }
			if (s is Line) { var v = (Line)s; return "Line " + V(v.A) + " to " + V(v.B); }
			if (s is Point) return "Point " + V((Point)s);
			var x = (Box)s;
			// The box's size and axes are Vector3 values, turned into Points so that V can print
			// them.
			return "Box center " + V(x.Center) + " size " + V(new Point(x.Size.x, x.Size.y, x.Size.z)) + " axes " + V(new Point(x.X.x, x.X.y, x.X.z)) + " " + V(new Point(x.Y.x, x.Y.y, x.Y.z)) + " " + V(new Point(x.Z.x, x.Z.y, x.Z.z));
		}

		static string V(Point p) { return "(" + F(p.x) + ", " + F(p.y) + ", " + F(p.z) + ")"; }
		/// <summary>
		/// Rounds to three places and turns -0 into 0, so -0.0004 rounds to -0 and prints as "0",
		/// like other near-zero values.
		/// </summary>
		static string F(float f) { double r = Math.Round(f, 3); return (r == 0 ? 0 : r).ToString(CultureInfo.InvariantCulture); }
	}
}
