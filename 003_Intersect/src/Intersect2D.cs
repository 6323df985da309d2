/*
 * Tests 2D segments against circles, where a segment can come as two points, a Line2D, or a Ray2D
 * whose direction is the whole segment vector from origin to end. The boolean tests compare
 * squared distances with the squared radius. Their "thick" forms only widen the circle by the
 * line's radius. RayCircleInfinite solves the ray-circle quadratic for parameters along direction,
 * and RayCircleInfiniteForward and RayCircle classify those roots for a forward ray or for the
 * 0..1 segment. The LineCircle overloads with outputs turn that classification into the part of
 * the segment inside the circle through HandleIntersectionToPoints.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public static class Intersect2D
{

    /// <summary>
    /// For this to work, the line must be longer than the circle IF on top of it
    /// Otherwise this will return false.
    /// </summary>
    public static bool LineCircleEncapsulated(Vector2 p1, Vector2 p2, Vector2 circle, float radius)
    {
        // Squaring the radius once lets both endpoints be compared with squared distances, with no
        // square root. Because a circle is convex, both endpoints inside means the whole segment
        // is inside. For example, with radius 2 around the origin, (1,0) and (0,1) give 1 ≤ 4 and
        // pass.
        radius *= radius;
        return (Vector2.SqrMagnitude(p1 - circle) <= radius && Vector2.SqrMagnitude(p2 - circle) <= radius);
    }
    /// <summary>
    /// For this to work, the line must be longer than the circle IF on top of it
    /// Otherwise this will return false.
    /// </summary>
    public static bool LineCircleEncapsulated(Line2D line, Vector2 circle, float radius)
    {
        radius *= radius;
        return (Vector2.SqrMagnitude(line.origin - circle) <= radius && Vector2.SqrMagnitude(line.destination - circle) <= radius);
    }
    /// <summary>
    /// For this to work, the line must be longer than the circle IF on top of it
    /// Otherwise this will return false.
    /// </summary>
    public static bool LineCircleEncapsulated(Ray2D ray, Vector2 circle, float radius)
    {
        radius *= radius;
        return (Vector2.SqrMagnitude(ray.origin - circle) <= radius && Vector2.SqrMagnitude(ray.end - circle) <= radius);
    }

    /// <summary>
    /// For this to work, the line must be longer than the line width + the circle radius, IF on top of it,
    /// Otherwise this will return false.
    /// </summary>
    public static bool ThickLineCircleEncapsulated(Vector2 p1, Vector2 p2, float lineRadius, Vector2 circle, float radius)
    {
        // The radius grows by the line's radius before squaring: r=2 with lineRadius 0.5 compares
        // against 2.5² = 6.25.
        radius += lineRadius;
        radius *= radius;
        return (Vector2.SqrMagnitude(p1 - circle) <= radius && Vector2.SqrMagnitude(p2 - circle) <= radius);
    }
    /// <summary>
    /// For this to work, the line must be longer than the line width + the circle radius, IF on top of it,
    /// Otherwise this will return false.
    /// </summary>
    public static bool ThickLineCircleEncapsulated(Line2D line, float lineRadius, Vector2 circle, float radius)
    {
        radius += lineRadius;
        radius *= radius;
        return (Vector2.SqrMagnitude(line.origin - circle) <= radius && Vector2.SqrMagnitude(line.destination - circle) <= radius);
    }
    /// <summary>
    /// For this to work, the line must be longer than the line width + the circle radius, IF on top of it,
    /// Otherwise this will return false.
    /// </summary>
    public static bool ThickLineCircleEncapsulated(Ray2D ray, float rayRadius, Vector2 circle, float radius)
    {
        radius += rayRadius;
        radius *= radius;
        return (Vector2.SqrMagnitude(ray.origin - circle) <= radius && Vector2.SqrMagnitude(ray.end - circle) <= radius);
    }

    /// <summary>
    /// Segment-to-circle test. t is the projection of the centre onto the segment, clamped to the
    /// nearer endpoint outside 0..1, and the distance from that closest point is compared with the
    /// radius. A zero-length segment divides 0 by 0 here, which yields NaN, and the first test also
    /// accepts NaN, so p1 is used.
    /// </summary>
    public static bool LineCircle(Vector2 p1, Vector2 p2, Vector2 circle, float radius)
    {
        float _x = p2.x - p1.x, _y = p2.y - p1.y;
        // t is the centre's projection on the segment as a fraction of its length. For p1=(0,0),
        // p2=(10,0) and a centre at (4,3): t = 40/100 = 0.4, the closest point is (4,0), and the
        // squared distance 9 passes a radius of 3, since equality counts as a hit.
        float t = ((circle.x - p1.x) * _x + (circle.y - p1.y) * _y) / (_x * _x + _y * _y);
        float x, y;
        // Written as !(t > 0) so that t ≤ 0 and NaN both use p1.
        if (!(t > 0f))
        {
            x = circle.x - p1.x;
            y = circle.y - p1.y;
        }
        else if (t >= 1f)
        {
            x = circle.x - p2.x;
            y = circle.y - p2.y;
        }
        else
        {
            x = circle.x - (p1.x + t * _x);
            y = circle.y - (p1.y + t * _y);
        }
        return (x * x + y * y) <= radius * radius;
    }
    public static bool LineCircle(Line2D line, Vector2 circle, float radius)
    {
        float _x = line.destination.x - line.origin.x, _y = line.destination.y - line.origin.y;
        float t = ((circle.x - line.origin.x) * _x + (circle.y - line.origin.y) * _y) / (_x * _x + _y * _y);
        float x, y;
        if (!(t > 0f))
        {
            x = circle.x - line.origin.x;
            y = circle.y - line.origin.y;
        }
        else if (t >= 1f)
        {
            x = circle.x - line.destination.x;
            y = circle.y - line.destination.y;
        }
        else
        {
            x = circle.x - (line.origin.x + t * _x);
            y = circle.y - (line.origin.y + t * _y);
        }
        return (x * x + y * y) <= radius * radius;
    }
    public static bool LineCircle(Ray2D ray, Vector2 circle, float radius)
    {
        // direction is the full segment vector, so dividing by its squared length makes t run from
        // 0 at the origin to 1 at origin + direction. A zero direction gives NaN and falls to the
        // origin case.
        float t = ((circle.x - ray.origin.x) * ray.direction.x + (circle.y - ray.origin.y) * ray.direction.y) / ray.sqrMagnitude;
        float x, y;
        if (!(t > 0f))
        {
            x = circle.x - ray.origin.x;
            y = circle.y - ray.origin.y;
        }
        else if (t >= 1f)
        {
            x = circle.x - (ray.origin.x + ray.direction.x);
            y = circle.y - (ray.origin.y + ray.direction.y);
        }
        else
        {
            x = circle.x - (ray.origin.x + t * ray.direction.x);
            y = circle.y - (ray.origin.y + t * ray.direction.y);
        }
        return (x * x + y * y) <= radius * radius;
    }

    public static bool ThickLineCircle(Vector2 p1, Vector2 p2, float lineRadius, Vector2 circle, float radius)
    {
        // A thick line against a circle is the plain segment test with the two radii summed. It
        // tests the capsule around the segment against the circle.
        return LineCircle(p1, p2, circle, lineRadius + radius);
    }
    public static bool ThickLineCircle(Ray2D ray, float rayRadius, Vector2 circle, float radius)
    {
        return LineCircle(ray, circle, rayRadius + radius);
    }
    public static bool ThickLineCircle(Line2D line, float lineRadius, Vector2 circle, float radius)
    {
        return LineCircle(line, circle, lineRadius + radius);
    }
    /// <summary>
    /// Solves |origin + t·direction − c|² = r² as a·t² + b·t + n = 0 with a = |direction|², b =
    /// 2·direction·(origin − c) and n = |origin − c|² − r². The outputs are t values along
    /// direction, not distances.
    /// </summary>
    public static IntersectHint RayCircleInfinite(Ray2D ray, Vector2 c, float radius, out float _p1, out float _p2)
    {
        float a = ray.sqrMagnitude;
        // A near-zero direction makes the quadratic degenerate. The result is None with both
        // outputs zero.
        if (Mathf.Approximately(a, 0f))
        {
            _p1 = 0f;
            _p2 = 0f;
            return IntersectHint.None;
        }
        float b = 2f * (ray.direction.x * (ray.origin.x - c.x) + ray.direction.y * (ray.origin.y - c.y));
        float n = (ray.origin - c).sqrMagnitude - radius * radius;
        float det = b * b - 4f * a * n;
        if (det < 0f)
        {
            _p1 = 0f;
            _p2 = 0f;
            return IntersectHint.None;
        }
        // A near-zero discriminant is treated as a tangent: the single root −b/2a goes to both
        // outputs.
        if (Mathf.Approximately(det, 0f))
        {
            _p1 = -b / (2f * a);
            _p2 = _p1;
            return IntersectHint.Touching;
        }
        det = Mathf.Sqrt(det);
        // Example: origin (0,0), direction (4,0), centre (2,0), r=1 give a=16, b=−16, n=3 and
        // det=64→8. That yields (16+8)/32 = 0.75 and (16−8)/32 = 0.25, which are points (3,0) and
        // (1,0).
        a *= 2f;
        b = -b;
        _p1 = (b + det) / a;
        _p2 = (b - det) / a;

        // The swap makes _p1 the smaller root, so _p1 ≤ _p2 holds for every Thru result; the
        // callers' range checks rely on that order.
        if (_p2 < _p1)
        {
            det = _p1;
            _p1 = _p2;
            _p2 = det;
        }
        return IntersectHint.Thru;
    }

    /// <summary>
    /// Keeps only crossings at t ≥ 0. A tangent counts only if it is ahead; both roots ahead give
    /// Thru; both behind give None.
    /// </summary>
    public static IntersectHint RayCircleInfiniteForward(Ray2D ray, Vector2 c, float radius, out float _p1, out float _p2)
    {
        switch (RayCircleInfinite(ray, c, radius, out _p1, out _p2))
        {
            case IntersectHint.None:
                return IntersectHint.None;
            case IntersectHint.Touching:
                if (_p1 >= 0f)
                {
                    return IntersectHint.Touching;
                }
                return IntersectHint.None;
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
                    // The origin is inside the circle, so the only forward crossing is _p2. It is
                    // copied into _p1 so callers find it in the first output.
                    _p1 = _p2;
                    return IntersectHint.Exit;
                }
                return IntersectHint.None;
        }
        return IntersectHint.None;
    }

    /// <summary>
    /// Classifies the roots against the segment's 0..1 range, not the infinite line. A tangent
    /// counts only inside that range.
    /// </summary>
    public static IntersectHint RayCircle(Ray2D ray, Vector2 c, float radius, out float _p1, out float _p2)
    {
        switch (RayCircleInfinite(ray, c, radius, out _p1, out _p2))
        {
            case IntersectHint.None:
                break;
            case IntersectHint.Touching:
                if (_p1 >= 0f && _p1 <= 1f)
                {
                    return IntersectHint.Touching;
                }
                return IntersectHint.None;
            case IntersectHint.Thru:
                if (_p1 > 1f)
                {
                    if (_p2 < 0f)
                    {
                        return IntersectHint.Encapsulated;
                    }
                    return ((_p2 <= 1f) ? IntersectHint.Entry : IntersectHint.None);
                }
                // The segment starts outside: a second root past the end gives Exit, meaning it
                // crosses in at _p1 and ends inside; otherwise it crosses in and out, giving Thru.
                if (_p1 >= 0f)
                {
                    return ((_p2 < 0f || _p2 > 1f) ? IntersectHint.Exit : IntersectHint.Thru);
                }
                // Both roots lie before the start, so the whole circle is behind the segment.
                if (_p2 < 0f)
                {
                    break;
                }
                // The roots straddle the whole segment, so it lies wholly inside the circle.
                if (_p2 > 1f)
                {
                    return IntersectHint.Encapsulated;
                }
                return IntersectHint.Entry;
        }
        return IntersectHint.None;
    }

    public static IntersectHint LineCircle(Vector2 p1, Vector2 p2, Vector2 circle, float radius, out Vector2 intersection0, out Vector2 intersection1)
    {
        Ray2D ray = new Ray2D(p1.x, p1.y, p2.x - p1.x, p2.y - p1.y);
        // The outputs start as the segment's endpoints. Encapsulated and None leave them
        // unchanged, so on None they still hold p1 and p2, and callers must check the returned
        // hint.
        intersection0 = p1;
        intersection1 = p2;
        float fraction0, fraction1;
        return HandleIntersectionToPoints(RayCircle(ray, circle, radius, out fraction0, out fraction1), ref ray, fraction0, fraction1, ref intersection0, ref intersection1);
    }
    public static IntersectHint LineCircle(Vector2 p1, Vector2 p2, Vector2 circle, float radius, out Line2D intersection)
    {
        Ray2D ray = new Ray2D(p1.x, p1.y, p2.x - p1.x, p2.y - p1.y);
        intersection.origin = p1;
        intersection.destination = p2;
        float fraction0, fraction1;
        return HandleIntersectionToPoints(RayCircle(ray, circle, radius, out fraction0, out fraction1), ref ray, fraction0, fraction1, ref intersection.origin, ref intersection.destination);
    }
    public static IntersectHint LineCircle(Vector2 p1, Vector2 p2, Vector2 circle, float radius, out Ray2D intersection)
    {
        Ray2D ray = new Ray2D(p1.x, p1.y, p2.x - p1.x, p2.y - p1.y);
        intersection.origin = p1;
        // direction temporarily holds the clipped end point, so the helper can fill it like a
        // Line2D's destination.
        intersection.direction = p2;
        float fraction0, fraction1;
        IntersectHint intersect = HandleIntersectionToPoints(RayCircle(ray, circle, radius, out fraction0, out fraction1), ref ray, fraction0, fraction1, ref intersection.origin, ref intersection.direction);
        // Turns that stored end point back into a direction from the clipped origin, keeping
        // origin + direction at the clipped end.
        intersection.direction.x = intersection.direction.x - intersection.origin.x;
        intersection.direction.y = intersection.direction.y - intersection.origin.y;
        return intersect;
    }

    public static IntersectHint LineCircle(Line2D line, Vector2 circle, float radius, out Vector2 intersection0, out Vector2 intersection1)
    {
        // line.ray uses destination − origin as direction, so fractions 0..1 map onto the line's
        // two endpoints.
        Ray2D ray = line.ray;
        intersection0 = line.origin;
        intersection1 = line.destination;
        float fraction0, fraction1;
        return HandleIntersectionToPoints(RayCircle(ray, circle, radius, out fraction0, out fraction1), ref ray, fraction0, fraction1, ref intersection0, ref intersection1);
    }
    public static IntersectHint LineCircle(Line2D line, Vector2 circle, float radius, out Line2D intersection)
    {
        Ray2D ray = line.ray;
        intersection = line;
        float fraction0, fraction1;
        return HandleIntersectionToPoints(RayCircle(ray, circle, radius, out fraction0, out fraction1), ref ray, fraction0, fraction1, ref intersection.origin, ref intersection.destination);
    }
    public static IntersectHint LineCircle(Line2D line, Vector2 circle, float radius, out Ray2D intersection)
    {
        Ray2D ray = line.ray;
        intersection.origin = line.origin;
        intersection.direction = line.destination;
        float fraction0, fraction1;
        IntersectHint intersect = HandleIntersectionToPoints(RayCircle(ray, circle, radius, out fraction0, out fraction1), ref ray, fraction0, fraction1, ref intersection.origin, ref intersection.direction);
        intersection.direction.x = intersection.direction.x - intersection.origin.x;
        intersection.direction.y = intersection.direction.y - intersection.origin.y;
        return intersect;
    }

    /// <summary>
    /// Turns root fractions into points along the ray. Afterwards intersection0 to intersection1
    /// spans the part of the segment inside the circle; tangents collapse both outputs to one
    /// point.
    /// </summary>
    private static IntersectHint HandleIntersectionToPoints(IntersectHint result, ref Ray2D ray, float p1, float p2, ref Vector2 intersection0, ref Vector2 intersection1)
    {
        switch (result)
        {
            case IntersectHint.Touching:
                intersection0 = ray.GetPoint(p1);
                intersection1 = intersection0;
                break;
            case IntersectHint.Thru:
                intersection0 = ray.GetPoint(p1);
                intersection1 = ray.GetPoint(p2);
                break;
            case IntersectHint.Entry:
                // The segment starts inside the circle, so intersection0 keeps its start point and
                // only the crossing at p2 is written.
                intersection1 = ray.GetPoint(p2);
                break;
            case IntersectHint.Exit:
                // The segment ends inside the circle, so intersection1 keeps its end point and
                // only the crossing at p1 is written.
                intersection0 = ray.GetPoint(p1);
                break;
        }
        return result;
    }
}
