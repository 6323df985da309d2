/*
 * Describes a capsule as a line segment swept by a radius and plugs it into the shared shape
 * interfaces. It reports a degenerate kind when the segment or the radius is zero, gives bounds by
 * growing the line's bounds, and transforms into a new capsule. Intersection tests are handed to
 * Solve, and Gizmo draws it through GizmoHelper. Explicit casts reduce it to its line, to a sphere
 * at endpoint A, or to the point A.
 */
using System;
using UnityEngine;
using Facepunch.Geometry.Editor;

namespace Facepunch.Geometry
{
    public struct Capsule : ICapsule, IShape<Capsule>, IShape
    {
        public Line Line;
        public Single Radius;

        public Geometric Geometry
        {
            get
            {
                return Geometric.Capsule;
            }
        }
        /// <summary>
        /// Classifies the capsule by which parts are nonzero. If the endpoints differ it is a
        /// Capsule or a Line, depending on the radius. If they coincide it is a Sphere or a Point.
        /// Example: A equal to B with radius 0.5 gives Sphere.
        /// </summary>
        public Geometric MinimalGeometry
        {
            get
            {
                Single dx = this.Line.A.x - this.Line.B.x;
                Single dy = this.Line.A.y - this.Line.B.y;
                Single dz = this.Line.A.z - this.Line.B.z;
                // Single.Epsilon is the smallest positive float, so this test passes for any
                // nonzero difference. A NaN difference fails it and counts as zero.
                if (dx >= Single.Epsilon || dx <= -Single.Epsilon || dy >= Single.Epsilon || dy <= -Single.Epsilon || dz >= Single.Epsilon || dz <= -Single.Epsilon)
                {

                    // A negative radius counts as nonzero here, the same as a positive one.
                    if (this.Radius >= Single.Epsilon || this.Radius <= -Single.Epsilon)
                        return Geometric.Capsule;
                    else
                        return Geometric.Line;

                }

                if (this.Radius >= Single.Epsilon || this.Radius <= -Single.Epsilon)
                    return Geometric.Sphere;
                else
                    return Geometric.Point;

            }
        }

        /// <summary>
        /// Keeps the line's center and adds the full diameter to each axis of the line's size.
        /// Example: line bounds of size 2 on x with radius 1 give a size of 4 on x. A negative
        /// radius would shrink the box.
        /// </summary>
        public void GetBounds(out Point Center, out Scale Size)
        {
            Single diameter = this.Radius + this.Radius;

            Point lineCenter;
            Scale lineSize;

            this.Line.GetBounds(out lineCenter, out lineSize);

            Center.x = lineCenter.x;
            Center.y = lineCenter.y;
            Center.z = lineCenter.z;

            Size.x = diameter + lineSize.x;
            Size.y = diameter + lineSize.y;
            Size.z = diameter + lineSize.z;
        }

        /// <summary>
        /// Keeps both endpoints and drops the radius.
        /// </summary>
        public static explicit operator Line(Capsule value)
        {
            Line l;
            l.A.x = value.Line.A.x;
            l.A.y = value.Line.A.y;
            l.A.z = value.Line.A.z;
            l.B.x = value.Line.B.x;
            l.B.y = value.Line.B.y;
            l.B.z = value.Line.B.z;

            return l;
        }

        Shape IShape.ToShape()
        {
            return (Shape)this;
        }
        Capsule IShape<Capsule>.ToShape()
        {
            return this;
        }
        Line ICapsule.Line
        {
            get
            {
                return this.Line;
            }
        }
        Single ICapsule.Radius
        {
            get
            {
                return this.Radius;
            }
        }

        /// <summary>
        /// Builds and returns a new capsule. This one is left unchanged.
        /// </summary>
        public Capsule Transform(Matrix transform)
        {
            Capsule capsule;
            capsule.Line = this.Line.Transform(transform);
            capsule.Radius = +transform * this.Radius;
            return capsule;
        }
        Shape IShape.Transform(Matrix transform)
        {
            return (Shape)this.Transform(transform);
        }

        public bool Intersects(Point Point)
        {
            return Solve.Intersect(this, Point);
        }
        public bool Intersects(Sphere Sphere)
        {
            return Solve.Intersect(this, Sphere);
        }
        public bool Intersects(Capsule Capsule)
        {
            return Solve.Intersect(this, Capsule);
        }
        public bool Intersects(Line Line)
        {
            return Solve.Intersect(this, Line);
        }
        /// <summary>
        /// The box is passed first, so the Solve overload that takes a box and then a capsule
        /// handles this test.
        /// </summary>
        public bool Intersects(Box Box)
        {
            return Solve.Intersect(Box, this);
        }

        public void Gizmo()
        {
            GizmoHelper.DrawWireCapsuleEndPoints((Vector3)this.Line.A, this.Radius, (Vector3)this.Line.B);
        }

        public override String ToString()
        {
            return "{Capsule}";
        }
        /// <summary>
        /// Centers the sphere on endpoint A only. B is ignored, so the result covers just one end
        /// of a long capsule.
        /// </summary>
        public static explicit operator Sphere(Capsule value)
        {
            Sphere s;

            s.Radius = value.Radius;
            s.Center.x = value.Line.A.x;
            s.Center.y = value.Line.A.y;
            s.Center.z = value.Line.A.z;

            return s;
        }
        /// <summary>
        /// Returns endpoint A. Both the radius and endpoint B are dropped.
        /// </summary>
        public static explicit operator Point(Capsule value)
        {
            Point p;

            p.x = value.Line.A.x;
            p.y = value.Line.A.y;
            p.z = value.Line.A.z;

            return p;
        }
    }
}
