/*
 * Describes a ball by its center and radius and derives bounds, collapsed kind and transformed
 * copies from them. Transform moves the center like a point and scales the radius by the longest
 * axis of the matrix, so the result still covers the mapped ball. The IShape members wrap it in a
 * Shape tagged Sphere, and intersection tests go to Solve.
 */
using System;
using UnityEngine;

namespace Facepunch.Geometry
{
    /// <summary>
    /// A center and a radius. MinimalGeometry reports Point when the radius is zero.
    /// </summary>
    public struct Sphere : ISphere, IShape<Sphere>, IShape
    {
        public Point Center;
        public Single Radius;

        public Geometric Geometry
        {
            get { return Geometric.Sphere; }
        }

        public Geometric MinimalGeometry
        {
            get
            {
                // The same test as Capsule's: any nonzero radius, negative included, has thickness.
                if (this.Radius >= Single.Epsilon || this.Radius <= -Single.Epsilon)
                    return Geometric.Sphere;
                return Geometric.Point;
            }
        }

        Point ISphere.Center
        {
            get { return this.Center; }
        }
        Single ISphere.Radius
        {
            get { return this.Radius; }
        }

        public void GetBounds(out Point Center, out Scale Size)
        {
            Center = this.Center;
            // Size is the diameter on every axis: a radius of 1.5 gives a box 3 wide each way, and
            // a negative radius gives a negative size.
            Size.x = Size.y = Size.z = this.Radius + this.Radius;
        }

        public Sphere Transform(Matrix transform)
        {
            Sphere sphere;
            sphere.Center = transform * this.Center;
            // The unary plus takes absolute values of the matrix first; a matrix scaling x by 2
            // and y by 3 gives column lengths 2, 3 and 1, so a radius of 1 becomes 3.
            sphere.Radius = +transform * this.Radius;
            return sphere;
        }
        Shape IShape.Transform(Matrix transform)
        {
            return (Shape)this.Transform(transform);
        }
        Shape IShape.ToShape()
        {
            return (Shape)this;
        }
        Sphere IShape<Sphere>.ToShape()
        {
            return this;
        }

        /// <summary>
        /// As elsewhere, Sphere follows Box, Capsule and Line in Solve calls and precedes Point.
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
            return Solve.Intersect(this, Sphere);
        }
        public bool Intersects(Point Point)
        {
            return Solve.Intersect(this, Point);
        }

        public void Gizmo()
        {
            Gizmos.DrawWireSphere(this.Center, this.Radius);
        }

        /// <summary>
        /// Keeps the center and drops the radius.
        /// </summary>
        public static explicit operator Point(Sphere value)
        {
            return value.Center;
        }

        public override string ToString()
        {
            return "{Sphere}";
        }
    }
}
