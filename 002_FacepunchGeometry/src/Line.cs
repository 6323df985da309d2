/*
 * Models a straight segment by its two end points and derives its offset, box bounds and collapsed
 * kind from them. Transform maps both ends through a matrix into a new Line, and the IShape
 * members wrap a Line in a Shape tagged Line. Every intersection query hands both shapes to Solve,
 * and Gizmo draws the segment.
 */
using System;
using UnityEngine;

namespace Facepunch.Geometry
{
    /// <summary>
    /// A segment from A to B. MinimalGeometry reports Point when the endpoints coincide.
    /// </summary>
    public struct Line : ILine, IShape<Line>, IShape
    {
        public Point A, B;

        /// <summary>
        /// The offset from A to B.
        /// </summary>
        public Vector AB
        {
            // B minus A per axis, so with A at (1, 1, 0) and B at (4, 5, 0) the offset is (3, 4,
            // 0).
            get { return new Vector(B.x - A.x, B.y - A.y, B.z - A.z); }
        }

        public Geometric Geometry
        {
            get { return Geometric.Line; }
        }

        public Geometric MinimalGeometry
        {
            get
            {
                // The same test as Capsule's: any nonzero difference makes distinct endpoints.
                Single dx = this.A.x - this.B.x;
                Single dy = this.A.y - this.B.y;
                Single dz = this.A.z - this.B.z;
                // Ends at (2, 0, 0) and (2, 0, 0) give Point, while (2, 0, 0) and (2, 0, 1) give
                // Line; a NaN difference fails every comparison and also counts as coincident.
                if (dx >= Single.Epsilon || dx <= -Single.Epsilon || dy >= Single.Epsilon || dy <= -Single.Epsilon || dz >= Single.Epsilon || dz <= -Single.Epsilon)
                    return Geometric.Line;
                return Geometric.Point;
            }
        }

        Point ILine.A
        {
            get { return this.A; }
        }
        Point ILine.B
        {
            get { return this.B; }
        }

        public void GetBounds(out Point Center, out Scale Size)
        {
            // Center is the midpoint and Size the full width per axis, not half of it: A at (1, 4,
            // 0) and B at (3, 2, 0) give center (2, 3, 0) and size (2, 2, 0).
            Center.x = (this.A.x + this.B.x) * 0.5f;
            Center.y = (this.A.y + this.B.y) * 0.5f;
            Center.z = (this.A.z + this.B.z) * 0.5f;
            Size.x = this.A.x < this.B.x ? this.B.x - this.A.x : this.A.x - this.B.x;
            Size.y = this.A.y < this.B.y ? this.B.y - this.A.y : this.A.y - this.B.y;
            Size.z = this.A.z < this.B.z ? this.B.z - this.A.z : this.A.z - this.B.z;
        }

        public Line Transform(Matrix transform)
        {
            Line line;
            // The Point product applies the translation column, so both ends move as well as turn.
            line.A = transform * this.A;
            line.B = transform * this.B;
            return line;
        }
        Shape IShape.Transform(Matrix transform)
        {
            return (Shape)this.Transform(transform);
        }
        Shape IShape.ToShape()
        {
            return (Shape)this;
        }
        Line IShape<Line>.ToShape()
        {
            return this;
        }

        /// <summary>
        /// Shapes reach Solve in the order Box, Capsule, Line, Sphere, Point whichever one this is,
        /// so both directions of a pair call the same overload.
        /// </summary>
        public bool Intersects(Box Box)
        {
            return Solve.Intersect(Box, this);
        }
        public bool Intersects(Capsule Capsule)
        {
            return Solve.Intersect(Capsule, this);
        }
        public bool Intersects(Line Line)
        {
            return Solve.Intersect(this, Line);
        }
        public bool Intersects(Sphere Sphere)
        {
            return Solve.Intersect(this, Sphere);
        }
        public bool Intersects(Point Point)
        {
            return Solve.Intersect(this, Point);
        }

        public void Gizmo()
        {
            Gizmos.DrawLine(this.A, this.B);
        }

        /// <summary>
        /// Takes endpoint A only.
        /// </summary>
        public static explicit operator Point(Line value)
        {
            return value.A;
        }

        public override string ToString()
        {
            return "{Line}";
        }
    }
}
