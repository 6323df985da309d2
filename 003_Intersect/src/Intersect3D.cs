/*
 * Geometry queries between segments, rays, spheres (named circles here) and capsules in 3D.
 * Boolean overlap tests compare squared distances, and the hint-returning ones solve a quadratic
 * in the ray parameter. RayCircleInfinite is the shared solver that the Forward, segment-range and
 * capsule variants filter or combine. The LineCircle overloads with out parameters clip a segment
 * to the sphere through HandleIntersectionToPoints. The closest-approach methods find where two
 * infinite lines come nearest, and RayCapsuleInfinite splits a capsule into a cylinder and two end
 * spheres.
 */
using UnityEngine;

public static class Intersect3D
{
	/// <summary>
	/// Threshold for the degenerate-direction and parallel-line checks. For a float component the
	/// strict test against it passes only for zero.
	/// </summary>
	private const double epsilon = 1.401298464324817E-45;

	/// <summary>
	/// Because a sphere is convex, both endpoints lying inside it means the whole segment does, so
	/// only the two ends are tested.
	/// </summary>
	public static bool LineCircleEncapsulated(Vector3 p1, Vector3 p2, Vector3 circle, float radius)
	{
		// Squaring once lets both checks use sqrMagnitude and skip square roots. Points exactly on
		// the surface count as inside.
		radius *= radius;
		return (p1 - circle).sqrMagnitude <= radius && (p2 - circle).sqrMagnitude <= radius;
	}

	public static bool LineCircleEncapsulated(Line3D line, Vector3 circle, float radius)
	{
		radius *= radius;
		return (line.origin - circle).sqrMagnitude <= radius && (line.destination - circle).sqrMagnitude <= radius;
	}

	/// <summary>
	/// The far end comes from ray.end, so the ray is treated as a finite segment.
	/// </summary>
	public static bool LineCircleEncapsulated(Ray3D ray, Vector3 circle, float radius)
	{
		radius *= radius;
		return (ray.origin - circle).sqrMagnitude <= radius && (ray.end - circle).sqrMagnitude <= radius;
	}

	/// <summary>
	/// Grows the radius by the line's radius before squaring. Example: radius 2 and lineRadius 0.5
	/// compare each endpoint's squared distance against 6.25.
	/// </summary>
	public static bool ThickLineCircleEncapsulated(Vector3 p1, Vector3 p2, float lineRadius, Vector3 circle, float radius)
	{
		radius += lineRadius;
		radius *= radius;
		return (p1 - circle).sqrMagnitude <= radius && (p2 - circle).sqrMagnitude <= radius;
	}

	public static bool ThickLineCircleEncapsulated(Line3D line, float lineRadius, Vector3 circle, float radius)
	{
		radius += lineRadius;
		radius *= radius;
		return (line.origin - circle).sqrMagnitude <= radius && (line.destination - circle).sqrMagnitude <= radius;
	}

	public static bool ThickLineCircleEncapsulated(Ray3D ray, float rayRadius, Vector3 circle, float radius)
	{
		radius += rayRadius;
		radius *= radius;
		return (ray.origin - circle).sqrMagnitude <= radius && (ray.end - circle).sqrMagnitude <= radius;
	}

	/// <summary>
	/// Tests whether the closest point of segment p1-p2 lies within radius of circle in 3D. The
	/// closest point is p1, p2 or an interior point, depending on where the projection falls.
	/// </summary>
	public static bool LineCircle(Vector3 p1, Vector3 p2, Vector3 circle, float radius)
	{
		float dx = p2.x - p1.x;
		float dy = p2.y - p1.y;
		float dz = p2.z - p1.z;
		// t is the projection of the centre onto the segment, clamped to [0,1] by the branches
		// below. Coincident p1 and p2 give 0/0, which is NaN, and the first test also accepts NaN,
		// so p1 is used.
		float t = ((circle.x - p1.x) * dx + (circle.y - p1.y) * dy + (circle.z - p1.z) * dz) / (dx * dx + dy * dy + dz * dz);
		float offsetX;
		float offsetY;
		float offsetZ;
		// Negated form: a t that is zero or negative falls back to p1, and so does NaN, because
		// every comparison with NaN is false.
		if (!(t > 0f))
		{
			offsetX = circle.x - p1.x;
			offsetY = circle.y - p1.y;
			offsetZ = circle.z - p1.z;
		}
		else if (t >= 1f)
		{
			offsetX = circle.x - p2.x;
			offsetY = circle.y - p2.y;
			offsetZ = circle.z - p2.z;
		}
		else
		{
			offsetX = circle.x - (p1.x + t * dx);
			offsetY = circle.y - (p1.y + t * dy);
			offsetZ = circle.z - (p1.z + t * dz);
		}
		// Example: p1 (0,0,0), p2 (2,0,0), circle (1,1,0), radius 1 gives t = 2/4 = 0.5. The
		// offset is (0,1,0), and 1 <= 1 returns true.
		return offsetX * offsetX + offsetY * offsetY + offsetZ * offsetZ <= radius * radius;
	}

	/// <summary>
	/// Same clamped projection as the point overload, reading the ends from line.origin and
	/// line.destination.
	/// </summary>
	public static bool LineCircle(Line3D line, Vector3 circle, float radius)
	{
		float dx = line.destination.x - line.origin.x;
		float dy = line.destination.y - line.origin.y;
		float dz = line.destination.z - line.origin.z;
		float t = ((circle.x - line.origin.x) * dx + (circle.y - line.origin.y) * dy + (circle.z - line.origin.z) * dz) / (dx * dx + dy * dy + dz * dz);
		float offsetX;
		float offsetY;
		float offsetZ;
		if (!(t > 0f))
		{
			offsetX = circle.x - line.origin.x;
			offsetY = circle.y - line.origin.y;
			offsetZ = circle.z - line.origin.z;
		}
		else if (t >= 1f)
		{
			offsetX = circle.x - line.destination.x;
			offsetY = circle.y - line.destination.y;
			offsetZ = circle.z - line.destination.z;
		}
		else
		{
			offsetX = circle.x - (line.origin.x + t * dx);
			offsetY = circle.y - (line.origin.y + t * dy);
			offsetZ = circle.z - (line.origin.z + t * dz);
		}
		return offsetX * offsetX + offsetY * offsetY + offsetZ * offsetZ <= radius * radius;
	}

	/// <summary>
	/// Treats the ray's direction as the full segment, so the far end is origin + direction and t
	/// is divided by ray.sqrMagnitude.
	/// </summary>
	public static bool LineCircle(Ray3D ray, Vector3 circle, float radius)
	{
		float t = ((circle.x - ray.origin.x) * ray.direction.x + (circle.y - ray.origin.y) * ray.direction.y + (circle.z - ray.origin.z) * ray.direction.z) / ray.sqrMagnitude;
		float offsetX;
		float offsetY;
		float offsetZ;
		if (!(t > 0f))
		{
			offsetX = circle.x - ray.origin.x;
			offsetY = circle.y - ray.origin.y;
			offsetZ = circle.z - ray.origin.z;
		}
		else if (t >= 1f)
		{
			offsetX = circle.x - (ray.origin.x + ray.direction.x);
			offsetY = circle.y - (ray.origin.y + ray.direction.y);
			offsetZ = circle.z - (ray.origin.z + ray.direction.z);
		}
		else
		{
			offsetX = circle.x - (ray.origin.x + t * ray.direction.x);
			offsetY = circle.y - (ray.origin.y + t * ray.direction.y);
			offsetZ = circle.z - (ray.origin.z + t * ray.direction.z);
		}
		return offsetX * offsetX + offsetY * offsetY + offsetZ * offsetZ <= radius * radius;
	}

	/// <summary>
	/// A thick segment reaches the sphere when its centre line comes within the sum of the two
	/// radii, so this reuses the thin test.
	/// </summary>
	public static bool ThickLineCircle(Vector3 p1, Vector3 p2, float lineRadius, Vector3 circle, float radius)
	{
		return LineCircle(p1, p2, circle, lineRadius + radius);
	}

	public static bool ThickLineCircle(Ray3D ray, float rayRadius, Vector3 circle, float radius)
	{
		return LineCircle(ray, circle, rayRadius + radius);
	}

	public static bool ThickLineCircle(Line3D line, float lineRadius, Vector3 circle, float radius)
	{
		return LineCircle(line, circle, lineRadius + radius);
	}

	/// <summary>
	/// Solves |origin + t*direction - c|² = radius² for t with no range limit. Roots come back
	/// sorted, with _p1 &lt;= _p2. A zero-length direction, a negative discriminant, or a single
	/// root (a tangent) make this report None, None or Touching respectively.
	/// </summary>
	public static IntersectHint RayCircleInfinite(Ray3D ray, Vector3 c, float radius, out float _p1, out float _p2)
	{
		float quadA = ray.sqrMagnitude;
		// Without a direction the quadratic collapses and there is nothing to solve, so this
		// reports no hit instead of dividing by zero.
		if (Mathf.Approximately(quadA, 0f))
		{
			_p1 = 0f;
			_p2 = 0f;
			return IntersectHint.None;
		}
		// quadB is 2·d·(o − c), the linear coefficient, and quadC is |o − c|² − r².
		float quadB = 2f * (ray.direction.x * (ray.origin.x - c.x) + ray.direction.y * (ray.origin.y - c.y) + ray.direction.z * (ray.origin.z - c.z));
		Vector3 offset = ray.origin - c;
		float quadC = offset.sqrMagnitude - radius * radius;
		float discriminant = quadB * quadB - 4f * quadA * quadC;
		if (discriminant < 0f)
		{
			_p1 = 0f;
			_p2 = 0f;
			return IntersectHint.None;
		}
		// Mathf.Approximately uses a tolerance relative to the size of its inputs. A near-zero
		// discriminant is therefore taken as a single tangent root.
		if (Mathf.Approximately(discriminant, 0f))
		{
			_p1 = -quadB / (2f * quadA);
			_p2 = _p1;
			return IntersectHint.Touching;
		}
		// Example: origin (0,0,0), direction (4,0,0), c (2,0,0), radius 1 give quadA 16, quadB
		// -16, quadC 3 and a discriminant of 64. The roots are (16±8)/32, that is 0.75 and 0.25.
		discriminant = Mathf.Sqrt(discriminant);
		quadA *= 2f;
		quadB = -quadB;
		_p1 = (quadB + discriminant) / quadA;
		_p2 = (quadB - discriminant) / quadA;
		// Puts the smaller root first, so the 0.75, 0.25 example becomes 0.25, 0.75. The callers
		// rely on this order.
		if (_p2 < _p1)
		{
			discriminant = _p1;
			_p1 = _p2;
			_p2 = discriminant;
		}
		return IntersectHint.Thru;
	}

	/// <summary>
	/// Keeps only the part of the infinite result at t &gt;= 0, that is, in front of the ray
	/// origin.
	/// </summary>
	public static IntersectHint RayCircleInfiniteForward(Ray3D ray, Vector3 c, float radius, out float _p1, out float _p2)
	{
		switch (RayCircleInfinite(ray, c, radius, out _p1, out _p2))
		{
		case IntersectHint.Touching:
			// A tangent behind the origin is dropped and falls through to None.
			if (!(_p1 >= 0f))
			{
				break;
			}
			return IntersectHint.Touching;
		case IntersectHint.Thru:
			if (_p1 >= 0f)
			{
				if (_p2 >= 0f)
				{
					return IntersectHint.Thru;
				}
				return IntersectHint.Entry;
			}
			// The origin lies inside the sphere: only the far root is ahead. It is moved into _p1
			// and reported as Exit.
			if (_p2 >= 0f)
			{
				_p1 = _p2;
				return IntersectHint.Exit;
			}
			break;
		}
		return IntersectHint.None;
	}

	/// <summary>
	/// Restricts the infinite result to the segment range t in [0,1]. The hint tells which roots
	/// lie inside that range, so HandleIntersectionToPoints knows which endpoints to replace.
	/// </summary>
	public static IntersectHint RayCircle(Ray3D ray, Vector3 c, float radius, out float _p1, out float _p2)
	{
		switch (RayCircleInfinite(ray, c, radius, out _p1, out _p2))
		{
		case IntersectHint.Touching:
			// A tangent counts only when it falls within the segment. Either bound failing, or
			// NaN, gives None.
			if (!(_p1 >= 0f) || !(_p1 <= 1f))
			{
				break;
			}
			return IntersectHint.Touching;
		case IntersectHint.Thru:
			if (_p1 > 1f)
			{
				if (_p2 < 0f)
				{
					return IntersectHint.Encapsulated;
				}
				if (_p2 <= 1f)
				{
					return IntersectHint.Entry;
				}
				break;
			}
			else if (_p1 >= 0f)
			{
				// The first root is on the segment. If the second lies beyond either end, this
				// reports Exit, and only the first crossing becomes a point.
				if (_p2 < 0f || _p2 > 1f)
				{
					return IntersectHint.Exit;
				}
				return IntersectHint.Thru;
			}
			// Here _p1 < 0, so the start is inside the sphere. A second root past 1 means the
			// whole segment is inside (Encapsulated). Otherwise only _p2 is on the segment
			// (Entry).
			if (_p2 >= 0f)
			{
				if (_p2 > 1f)
				{
					return IntersectHint.Encapsulated;
				}
				return IntersectHint.Entry;
			}
			break;
		}
		return IntersectHint.None;
	}

	/// <summary>
	/// Clips segment p1-p2 to the part inside the sphere. The outputs are preset to the endpoints,
	/// so any crossing that is not replaced keeps its segment end.
	/// </summary>
	public static IntersectHint LineCircle(Vector3 p1, Vector3 p2, Vector3 circle, float radius, out Vector3 intersection0, out Vector3 intersection1)
	{
		Ray3D ray = new Ray3D(p1.x, p1.y, p1.z, p2.x - p1.x, p2.y - p1.y, p2.z - p1.z);
		// Presetting is required: for Entry, Exit, Encapsulated and None,
		// HandleIntersectionToPoints leaves one or both outputs untouched. With None the outputs
		// are still the original endpoints, so callers must check the hint.
		intersection0 = p1;
		intersection1 = p2;
		float fraction0;
		float fraction1;
		return HandleIntersectionToPoints(RayCircle(ray, circle, radius, out fraction0, out fraction1), ref ray, fraction0, fraction1, ref intersection0, ref intersection1);
	}

	public static IntersectHint LineCircle(Vector3 p1, Vector3 p2, Vector3 circle, float radius, out Line3D intersection)
	{
		Ray3D ray = new Ray3D(p1.x, p1.y, p1.z, p2.x - p1.x, p2.y - p1.y, p2.z - p1.z);
		intersection.origin = p1;
		intersection.destination = p2;
		float fraction0;
		float fraction1;
		return HandleIntersectionToPoints(RayCircle(ray, circle, radius, out fraction0, out fraction1), ref ray, fraction0, fraction1, ref intersection.origin, ref intersection.destination);
	}

	/// <summary>
	/// Returns the clipped part as a Ray3D. The direction slot first holds the second clipped point
	/// and is then turned into an offset.
	/// </summary>
	public static IntersectHint LineCircle(Vector3 p1, Vector3 p2, Vector3 circle, float radius, out Ray3D intersection)
	{
		Ray3D ray = new Ray3D(p1.x, p1.y, p1.z, p2.x - p1.x, p2.y - p1.y, p2.z - p1.z);
		intersection.origin = p1;
		intersection.direction = p2;
		float fraction0;
		float fraction1;
		IntersectHint result = HandleIntersectionToPoints(RayCircle(ray, circle, radius, out fraction0, out fraction1), ref ray, fraction0, fraction1, ref intersection.origin, ref intersection.direction);
		// Converts the stored end point into a direction. This must run after
		// HandleIntersectionToPoints has written both points.
		intersection.direction.x -= intersection.origin.x;
		intersection.direction.y -= intersection.origin.y;
		intersection.direction.z -= intersection.origin.z;
		return result;
	}

	public static IntersectHint LineCircle(Line3D line, Vector3 circle, float radius, out Vector3 intersection0, out Vector3 intersection1)
	{
		// Fractions from RayCircle are turned into points with this same ray, so they are measured
		// along line.ray.
		Ray3D ray = line.ray;
		intersection0 = line.origin;
		intersection1 = line.destination;
		float fraction0;
		float fraction1;
		return HandleIntersectionToPoints(RayCircle(ray, circle, radius, out fraction0, out fraction1), ref ray, fraction0, fraction1, ref intersection0, ref intersection1);
	}

	public static IntersectHint LineCircle(Line3D line, Vector3 circle, float radius, out Line3D intersection)
	{
		Ray3D ray = line.ray;
		intersection = line;
		float fraction0;
		float fraction1;
		return HandleIntersectionToPoints(RayCircle(ray, circle, radius, out fraction0, out fraction1), ref ray, fraction0, fraction1, ref intersection.origin, ref intersection.destination);
	}

	public static IntersectHint LineCircle(Line3D line, Vector3 circle, float radius, out Ray3D intersection)
	{
		Ray3D ray = line.ray;
		intersection.origin = line.origin;
		intersection.direction = line.destination;
		float fraction0;
		float fraction1;
		IntersectHint result = HandleIntersectionToPoints(RayCircle(ray, circle, radius, out fraction0, out fraction1), ref ray, fraction0, fraction1, ref intersection.origin, ref intersection.direction);
		// As in the point-based Ray3D overload, the destination point becomes an offset from the
		// clipped origin.
		intersection.direction.x -= intersection.origin.x;
		intersection.direction.y -= intersection.origin.y;
		intersection.direction.z -= intersection.origin.z;
		return result;
	}

	/// <summary>
	/// Turns the root fractions into points on ray, based on the hint. Thru and Touching write both
	/// outputs. Exit replaces only the start and Entry only the end. Other hints leave both as the
	/// caller preset them.
	/// </summary>
	private static IntersectHint HandleIntersectionToPoints(IntersectHint result, ref Ray3D ray, float p1, float p2, ref Vector3 intersection0, ref Vector3 intersection1)
	{
		switch (result)
		{
		case IntersectHint.Thru:
			intersection0 = ray.GetPoint(p1);
			intersection1 = ray.GetPoint(p2);
			break;
		case IntersectHint.Touching:
			intersection0 = ray.GetPoint(p1);
			intersection1 = intersection0;
			break;
		case IntersectHint.Exit:
			intersection0 = ray.GetPoint(p1);
			break;
		case IntersectHint.Entry:
			intersection1 = ray.GetPoint(p2);
			break;
		}
		return result;
	}

	/// <summary>
	/// Finds the parameters where infinite lines p1-p2 and p3-p4 come closest. fractions.x is
	/// measured from p1 toward p2, and fractions.y from p3 toward p4. The values are not clamped,
	/// so they can fall outside [0,1].
	/// </summary>
	public static bool ShortestFractionsBetweenLines(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, out Vector2 fractions)
	{
		Vector3 p13 = p1 - p3;
		Vector3 p43 = p4 - p3;
		// A line whose two points coincide has no direction, so it returns false with zeroed
		// fractions.
		if (p43.x > -epsilon && p43.x < epsilon && p43.y > -epsilon && p43.y < epsilon && p43.z > -epsilon && p43.z < epsilon)
		{
			fractions = default(Vector2);
			return false;
		}
		Vector3 p21 = p2 - p1;
		if (p21.x > -epsilon && p21.x < epsilon && p21.y > -epsilon && p21.y < epsilon && p21.z > -epsilon && p21.z < epsilon)
		{
			fractions = default(Vector2);
			return false;
		}
		// Dot products are built in double to reduce cancellation when the denominator is nearly
		// zero.
		double d1343 = (double)p13.x * p43.x + (double)p13.y * p43.y + (double)p13.z * p43.z;
		double d4321 = (double)p43.x * p21.x + (double)p43.y * p21.y + (double)p43.z * p21.z;
		double d1321 = (double)p13.x * p21.x + (double)p13.y * p21.y + (double)p13.z * p21.z;
		double d4343 = (double)p43.x * p43.x + (double)p43.y * p43.y + (double)p43.z * p43.z;
		double d2121 = (double)p21.x * p21.x + (double)p21.y * p21.y + (double)p21.z * p21.z;
		double denominator = d2121 * d4343 - d4321 * d4321;
		// The denominator is |p21|²|p43|² − (p43·p21)². It vanishes for parallel lines, which have
		// no single closest pair.
		if (denominator > -epsilon && denominator < epsilon)
		{
			fractions = default(Vector2);
			return false;
		}
		// Example: p1 (0,0,0), p2 (1,0,0), p3 (0.5,1,1), p4 (0.5,1,-1) give d1343 2, d4321 0,
		// d1321 -0.5, d4343 4 and a denominator of 4. The numerator is 2, so mua is 0.5.
		double numerator = d1343 * d4321 - d1321 * d4343;
		double mua = (float)(numerator / denominator);
		fractions.x = (float)mua;
		// The second fraction is derived from the first. In the example it is (2 + 0)/4 = 0.5.
		fractions.y = (float)((d1343 + d4321 * mua) / d4343);
		return true;
	}

	/// <summary>
	/// Same solve as ShortestFractionsBetweenLines, but returns the two closest points. pa lies on
	/// p1-p2 and pb on p3-p4.
	/// </summary>
	public static bool ShortestLineBetweenLines(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, out Vector3 pa, out Vector3 pb)
	{
		Vector3 p13 = p1 - p3;
		Vector3 p43 = p4 - p3;
		if (p43.x > -epsilon && p43.x < epsilon && p43.y > -epsilon && p43.y < epsilon && p43.z > -epsilon && p43.z < epsilon)
		{
			pa = default(Vector3);
			pb = default(Vector3);
			return false;
		}
		Vector3 p21 = p2 - p1;
		if (p21.x > -epsilon && p21.x < epsilon && p21.y > -epsilon && p21.y < epsilon && p21.z > -epsilon && p21.z < epsilon)
		{
			pa = default(Vector3);
			pb = default(Vector3);
			return false;
		}
		double d1343 = (double)p13.x * p43.x + (double)p13.y * p43.y + (double)p13.z * p43.z;
		double d4321 = (double)p43.x * p21.x + (double)p43.y * p21.y + (double)p43.z * p21.z;
		double d1321 = (double)p13.x * p21.x + (double)p13.y * p21.y + (double)p13.z * p21.z;
		double d4343 = (double)p43.x * p43.x + (double)p43.y * p43.y + (double)p43.z * p43.z;
		double d2121 = (double)p21.x * p21.x + (double)p21.y * p21.y + (double)p21.z * p21.z;
		double denominator = d2121 * d4343 - d4321 * d4321;
		if (denominator > -epsilon && denominator < epsilon)
		{
			pa = default(Vector3);
			pb = default(Vector3);
			return false;
		}
		double numerator = d1343 * d4321 - d1321 * d4343;
		double mua = (float)(numerator / denominator);
		double mub = (float)((d1343 + d4321 * mua) / d4343);
		// Example: the lines from the fractions example give pa (0.5,0,0) and pb (0.5,1,0), so the
		// shortest gap has length 1.
		pa.x = (float)(p1.x + mua * p21.x);
		pa.y = (float)(p1.y + mua * p21.y);
		pa.z = (float)(p1.z + mua * p21.z);
		pb.x = (float)(p3.x + mub * p43.x);
		pb.y = (float)(p3.y + mub * p43.y);
		pb.z = (float)(p3.z + mub * p43.z);
		return true;
	}

	/// <summary>
	/// Combines both outputs of a single solve, so the dot products are computed only once.
	/// </summary>
	public static bool ShortestFractionsAndLineBetweenLines(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, out Vector2 fractions, out Vector3 pa, out Vector3 pb)
	{
		Vector3 p13 = p1 - p3;
		Vector3 p43 = p4 - p3;
		if (p43.x > -epsilon && p43.x < epsilon && p43.y > -epsilon && p43.y < epsilon && p43.z > -epsilon && p43.z < epsilon)
		{
			pa = default(Vector3);
			pb = default(Vector3);
			fractions = default(Vector2);
			return false;
		}
		Vector3 p21 = p2 - p1;
		if (p21.x > -epsilon && p21.x < epsilon && p21.y > -epsilon && p21.y < epsilon && p21.z > -epsilon && p21.z < epsilon)
		{
			fractions = default(Vector2);
			pa = default(Vector3);
			pb = default(Vector3);
			return false;
		}
		double d1343 = (double)p13.x * p43.x + (double)p13.y * p43.y + (double)p13.z * p43.z;
		double d4321 = (double)p43.x * p21.x + (double)p43.y * p21.y + (double)p43.z * p21.z;
		double d1321 = (double)p13.x * p21.x + (double)p13.y * p21.y + (double)p13.z * p21.z;
		double d4343 = (double)p43.x * p43.x + (double)p43.y * p43.y + (double)p43.z * p43.z;
		double d2121 = (double)p21.x * p21.x + (double)p21.y * p21.y + (double)p21.z * p21.z;
		double denominator = d2121 * d4343 - d4321 * d4321;
		if (denominator > -epsilon && denominator < epsilon)
		{
			fractions = default(Vector2);
			pa = default(Vector3);
			pb = default(Vector3);
			return false;
		}
		double numerator = d1343 * d4321 - d1321 * d4343;
		double mua = (float)(numerator / denominator);
		double mub = (float)((d1343 + d4321 * mua) / d4343);
		pa.x = (float)(p1.x + mua * p21.x);
		pa.y = (float)(p1.y + mua * p21.y);
		pa.z = (float)(p1.z + mua * p21.z);
		pb.x = (float)(p3.x + mub * p43.x);
		pb.y = (float)(p3.y + mub * p43.y);
		pb.z = (float)(p3.z + mub * p43.z);
		fractions.x = (float)mua;
		fractions.y = (float)mub;
		return true;
	}

	public static bool ShortestFractionsBetweenLines(Line3D a, Line3D b, out Vector2 fractions)
	{
		return ShortestFractionsBetweenLines(a.origin, a.destination, b.origin, b.destination, out fractions);
	}

	/// <summary>
	/// Writes the closest points straight into the origin and destination of between.
	/// </summary>
	public static bool ShortestLineBetweenLines(Line3D a, Line3D b, out Line3D between)
	{
		return ShortestLineBetweenLines(a.origin, a.destination, b.origin, b.destination, out between.origin, out between.destination);
	}

	public static bool ShortestFractionsAndLineBetweenLines(Line3D a, Line3D b, out Vector2 fractions, out Line3D between)
	{
		return ShortestFractionsAndLineBetweenLines(a.origin, a.destination, b.origin, b.destination, out fractions, out between.origin, out between.destination);
	}

	/// <summary>
	/// Same closest-approach solve with the directions given directly. The fractions are in
	/// multiples of each ray's direction length, with no range limit.
	/// </summary>
	public static bool ShortestFractionsBetweenRays(Ray3D x, Ray3D y, out Vector2 fractions)
	{
		Vector3 offset = x.origin - y.origin;
		// A zero direction on either ray returns false with zeroed fractions.
		if (y.direction.x > -epsilon && y.direction.x < epsilon && y.direction.y > -epsilon && y.direction.y < epsilon && y.direction.z > -epsilon && y.direction.z < epsilon)
		{
			fractions = default(Vector2);
			return false;
		}
		if (x.direction.x > -epsilon && x.direction.x < epsilon && x.direction.y > -epsilon && x.direction.y < epsilon && x.direction.z > -epsilon && x.direction.z < epsilon)
		{
			fractions = default(Vector2);
			return false;
		}
		// These are the same dot products as d1343, d4321, d1321, d4343 and d2121 in the point
		// version, with offset standing for p13.
		double dOffsetY = (double)offset.x * y.direction.x + (double)offset.y * y.direction.y + (double)offset.z * y.direction.z;
		double dYX = (double)y.direction.x * x.direction.x + (double)y.direction.y * x.direction.y + (double)y.direction.z * x.direction.z;
		double dOffsetX = (double)offset.x * x.direction.x + (double)offset.y * x.direction.y + (double)offset.z * x.direction.z;
		double dYY = (double)y.direction.x * y.direction.x + (double)y.direction.y * y.direction.y + (double)y.direction.z * y.direction.z;
		double dXX = (double)x.direction.x * x.direction.x + (double)x.direction.y * x.direction.y + (double)x.direction.z * x.direction.z;
		double denominator = dXX * dYY - dYX * dYX;
		if (denominator > -epsilon && denominator < epsilon)
		{
			fractions = default(Vector2);
			return false;
		}
		double numerator = dOffsetY * dYX - dOffsetX * dYY;
		double mua = numerator / denominator;
		fractions.x = (float)mua;
		fractions.y = (float)((dOffsetY + dYX * mua) / dYY);
		return true;
	}

	/// <summary>
	/// Intersects an infinite Unity ray with a capsule. It first solves against the infinite
	/// cylinder around the axis. Each hit's axial fraction (cap) then decides whether the hit
	/// stands or is replaced by the matching end sphere. percent values are distances along the
	/// ray, since Unity keeps Ray.direction normalised. cap 0 is the origin end and 1 the
	/// destination end. It returns None, Entry or Thru.
	/// </summary>
	public static IntersectHint RayCapsuleInfinite(Ray ray, Line3D capsuleLine, float capsuleRadius, out float percent_0, out float percent_1, out float cap_0, out float cap_1)
	{
		Vector3 axis = capsuleLine.destination - capsuleLine.origin;
		Vector3 offset = ray.origin - capsuleLine.origin;
		float axisDotDirection = Vector3.Dot(axis, ray.direction);
		float axisDotOffset = Vector3.Dot(axis, offset);
		float axisSqrLength = axis.sqrMagnitude;
		// Divides by the axis's squared length, so the axial fraction of a point comes out on a 0
		// to 1 scale from origin to destination.
		float directionRatio = axisDotDirection / axisSqrLength;
		float offsetRatio = axisDotOffset / axisSqrLength;
		// Removes the axis components, which leaves the cylinder test as a sphere-style quadratic
		// in the perpendicular plane.
		Vector3 perpendicularDirection = ray.direction - axis * directionRatio;
		Vector3 perpendicularOffset = offset - axis * offsetRatio;
		float quadA = perpendicularDirection.sqrMagnitude;
		float quadB = 2f * Vector3.Dot(perpendicularDirection, perpendicularOffset);
		float quadC = perpendicularOffset.sqrMagnitude - capsuleRadius * capsuleRadius;
		// A zero perpendicular direction means the ray runs parallel to the axis. The side wall
		// then never gives roots, so only the two end spheres decide the hit.
		if (quadA == 0f)
		{
			if (RayCircleInfinite((Ray3D)ray, capsuleLine.origin, capsuleRadius, out var originEnter, out var originExit) == IntersectHint.None || RayCircleInfinite((Ray3D)ray, capsuleLine.destination, capsuleRadius, out var destinationEnter, out var destinationExit) == IntersectHint.None)
			{
				percent_0 = 0f;
				cap_0 = 0f;
				percent_1 = 1f;
				cap_1 = 1f;
				return IntersectHint.None;
			}
			// The earlier entry of the two spheres becomes the capsule entry, and cap_0 records
			// which end it came from. The later exit is chosen the same way.
			if (originEnter < destinationEnter)
			{
				percent_0 = originEnter;
				cap_0 = 0f;
			}
			else
			{
				percent_0 = destinationEnter;
				cap_0 = 1f;
			}
			if (originExit > destinationExit)
			{
				percent_1 = originExit;
				cap_1 = 0f;
			}
			else
			{
				percent_1 = destinationExit;
				cap_1 = 1f;
			}
			return IntersectHint.Thru;
		}
		// Example: capsule (0,0,0) to (0,0,10), radius 1, ray from (-5,0,5) along +x give quadA 1,
		// quadB -10, quadC 24 and a discriminant of 4.
		float discriminant = quadB * quadB - 4f * quadA * quadC;
		if (discriminant < 0f)
		{
			percent_0 = 0f;
			cap_0 = 0f;
			percent_1 = 1f;
			cap_1 = 1f;
			return IntersectHint.None;
		}
		float root = Mathf.Sqrt(discriminant);
		// In the example, near is (10 − 2)/2 = 4 and far is (10 + 2)/2 = 6.
		float near = (0f - quadB - root) / (2f * quadA);
		float far = (0f - quadB + root) / (2f * quadA);
		if (near > far)
		{
			root = near;
			near = far;
			far = root;
		}
		// Axial fraction of the near cylinder hit. In the example it is 0·4 + 0.5 = 0.5, so the
		// side-wall hit stands.
		float nearCap = near * directionRatio + offsetRatio;
		// A near hit before the origin end means the ray meets the capsule on the origin cap. The
		// sphere's entry replaces it, and missing that sphere means no hit.
		if (nearCap < 0f)
		{
			if (RayCircleInfinite((Ray3D)ray, capsuleLine.origin, capsuleRadius, out var startEnter, out var startExit) != IntersectHint.None)
			{
				percent_0 = startEnter;
				cap_0 = 0f;
			}
			else
			{
				percent_0 = 0f;
				cap_0 = 0f;
				percent_1 = 1f;
				cap_1 = 1f;
				return IntersectHint.None;
			}
		}
		else if (nearCap > 1f)
		{
			// A near hit beyond the destination end likewise switches to the destination sphere's
			// entry.
			if (RayCircleInfinite((Ray3D)ray, capsuleLine.destination, capsuleRadius, out var endEnter, out var endExit) != IntersectHint.None)
			{
				percent_0 = endEnter;
				cap_0 = 1f;
			}
			else
			{
				percent_0 = 0f;
				cap_0 = 0f;
				percent_1 = 1f;
				cap_1 = 1f;
				return IntersectHint.None;
			}
		}
		else
		{
			percent_0 = near;
			cap_0 = nearCap;
		}
		float farCap = far * directionRatio + offsetRatio;
		// The far hit is remapped to a cap sphere's exit in the same way.
		if (farCap < 0f)
		{
			if (RayCircleInfinite((Ray3D)ray, capsuleLine.origin, capsuleRadius, out var farStartEnter, out var farStartExit) != IntersectHint.None)
			{
				percent_1 = farStartExit;
				cap_1 = 0f;
			}
			else
			{
				// The cap sphere is missed, so only the near hit is kept. percent_1 and cap_1
				// repeat it and the result is Entry.
				percent_1 = percent_0;
				cap_1 = cap_0;
				return IntersectHint.Entry;
			}
		}
		else if (farCap > 1f)
		{
			if (RayCircleInfinite((Ray3D)ray, capsuleLine.destination, capsuleRadius, out var farEndEnter, out var farEndExit) != IntersectHint.None)
			{
				percent_1 = farEndExit;
				cap_1 = 1f;
			}
			else
			{
				percent_1 = percent_0;
				cap_1 = cap_0;
				return IntersectHint.Entry;
			}
		}
		else
		{
			percent_1 = far;
			cap_1 = farCap;
		}
		// Both hits resolved. In the example this returns 4, 6 with both caps at 0.5.
		return IntersectHint.Thru;
	}

	/// <summary>
	/// Forward-only capsule test: keeps hits with t &gt;= 0. An Entry from RayCapsuleInfinite
	/// matches no case and comes back as None.
	/// </summary>
	public static IntersectHint RayCapsuleInfiniteForward(Ray ray, Line3D capsuleLine, float capsuleRadius, out float _p1, out float _p2, out float cap_0, out float cap_1)
	{
		switch (RayCapsuleInfinite(ray, capsuleLine, capsuleRadius, out _p1, out _p2, out cap_0, out cap_1))
		{
		case IntersectHint.Touching:
			if (!(_p1 >= 0f))
			{
				break;
			}
			return IntersectHint.Touching;
		case IntersectHint.Thru:
			if (_p1 >= 0f)
			{
				if (_p2 >= 0f)
				{
					return IntersectHint.Thru;
				}
				return IntersectHint.Entry;
			}
			if (_p2 >= 0f)
			{
				// The origin is inside the capsule. The exit distance and its cap fraction move
				// into the first slots together, so they stay paired.
				_p1 = _p2;
				cap_0 = cap_1;
				return IntersectHint.Exit;
			}
			break;
		}
		return IntersectHint.None;
	}

	/// <summary>
	/// Tests along the opposite direction. Ray is a struct, so the caller's ray is not changed. The
	/// returned distances are measured along the reversed ray.
	/// </summary>
	public static IntersectHint RayCapsuleInfiniteInvert(Ray ray, Line3D capsuleLine, float capsuleRadius, out float _p1, out float _p2, out float cap_0, out float cap_1)
	{
		ray.direction = -ray.direction;
		return RayCapsuleInfiniteForward(ray, capsuleLine, capsuleRadius, out _p1, out _p2, out cap_0, out cap_1);
	}

	/// <summary>
	/// Returns the vector from the axis point at cap_0 to the hit point at distance percent_0. It
	/// is not normalised, so a surface hit gives a length near the capsule radius.
	/// </summary>
	public static Vector3 RayCapsuleGetNormal(Ray ray, Line3D capsuleLine, float capsuleRadius, float percent_0, float cap_0)
	{
		return ray.GetPoint(percent_0) - capsuleLine.GetPoint(cap_0);
	}
}
