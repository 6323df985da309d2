/*
 * Holds a location as three floats and lets it act as the simplest shape: its bounds have zero
 * size, its Transform moves it through the matrix, and its IShape members wrap it in a Shape
 * tagged Point. Adding or subtracting a Vector offsets it, and implicit conversions to and from
 * Vector3 let it pass straight into Unity calls such as Gizmos.
 */
using UnityEngine;

namespace Facepunch.Geometry
{
    /// <summary>
    /// A location; a matrix turns and moves it.
    /// </summary>
    public struct Point : IPoint, IShape<Point>, IShape
    {
        public float x, y, z;

        public Point(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Geometric Geometry
        {
            get { return Geometric.Point; }
        }

        public Geometric MinimalGeometry
        {
            get { return Geometric.Point; }
        }

        Point IPoint.Point
        {
            get { return this; }
        }

        public void GetBounds(out Point Center, out Scale Size)
        {
            Center = this;
            Size.x = Size.y = Size.z = 0f;
        }

        public Point Transform(Matrix transform)
        {
            // Unlike the Vector product, this one adds the translation column: a matrix moving by
            // (5, 0, 0) takes (1, 2, 3) to (6, 2, 3).
            return transform * this;
        }
        Shape IShape.Transform(Matrix transform)
        {
            return (Shape)this.Transform(transform);
        }
        Shape IShape.ToShape()
        {
            return (Shape)this;
        }
        Point IShape<Point>.ToShape()
        {
            return this;
        }

        /// <summary>
        /// Point comes last in each Solve call, after whichever shape this is tested against.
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
            return Solve.Intersect(Line, this);
        }
        public bool Intersects(Sphere Sphere)
        {
            return Solve.Intersect(Sphere, this);
        }
        public bool Intersects(Point Point)
        {
            return Solve.Intersect(this, Point);
        }

        public void Gizmo()
        {
            Gizmos.DrawWireSphere(this, 0f);
        }

        /// <summary>
        /// Componentwise offset: (1, 2, 3) plus (1, 0, -1) is (2, 2, 2); the minus operator below
        /// moves the other way.
        /// </summary>
        public static Point operator +(Point point, Vector offset)
        {
            Point p;
            p.x = point.x + offset.x;
            p.y = point.y + offset.y;
            p.z = point.z + offset.z;
            return p;
        }

        public static Point operator -(Point point, Vector offset)
        {
            Point p;
            p.x = point.x - offset.x;
            p.y = point.y - offset.y;
            p.z = point.z - offset.z;
            return p;
        }

        public static implicit operator Vector3(Point value)
        {
            return new Vector3(value.x, value.y, value.z);
        }

        public static implicit operator Point(Vector3 value)
        {
            Point p;
            p.x = value.x;
            p.y = value.y;
            p.z = value.z;
            return p;
        }

        /// <summary>
        /// A zero-length segment at the point.
        /// </summary>
        public static explicit operator Line(Point value)
        {
            // Both ends equal the point, so the Line's MinimalGeometry is Point and casting back
            // to Point returns the same value.
            Line l;
            l.A = value;
            l.B = value;
            return l;
        }

        public override string ToString()
        {
            return "{Point}";
        }
    }
}
