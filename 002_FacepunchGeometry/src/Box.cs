/*
 * A box that can be oriented is stored as a center, a size and three local axis vectors, and each
 * corner is Center plus or minus half of each axis scaled by its size. The indexer, GetBounds and
 * the BoxCorners and PlaneBox conversions all build corners or faces from that same rule, so they
 * agree on the box's extent. OrthoNormalized and Transform rescale the axes to unit length and
 * fold their lengths into Size, so the box covers the same space. The explicit conversions to
 * Capsule, Line, Sphere and Point pick sizes and axes by comparing the three Size components.
 * Intersection tests hand off to Solve.Intersect overloads.
 */
using System;
using UnityEngine;

namespace Facepunch.Geometry
{
    public struct Box : IBox, IShape<Box>, IShape, IEquatable<Box>
    {
        /// <summary>
        /// Midpoint of the box; every corner, bound and face below is an offset from it.
        /// </summary>
        public Point Center;
        /// <summary>
        /// Full edge lengths along X, Y and Z; corner offsets use half of each, multiplied by the
        /// matching axis vector.
        /// </summary>
        public Scale Size;

        /// <summary>
        /// Local axes need not be unit length or orthogonal: the corner math uses axis times size
        /// as is, so an axis of length 2 doubles that extent. OrthoNormalized and Transform return
        /// boxes whose axes have been divided by their lengths.
        /// </summary>
        public Vector X;
        public Vector Y;
        public Vector Z;

        /// <summary>
        /// Corner index is a bit mask: a set kBitX, kBitY or kBitZ bit selects the plus half of
        /// that axis, and a clear bit selects the minus half. For example, with Center at the
        /// origin, X=(1,0,0) and Size.x=2, a set X bit gives x=+1 and a clear one gives x=-1.
        /// </summary>
        public Point this[int corner]
        {
            get
            {
                // Locals shadow the fields, so this.X and its siblings are needed here to read the
                // stored axes.
                Vector X, Y, Z;
                if ((corner & Solve.kBitX) == Solve.kBitX) { X.x = this.X.x * +0.5f; X.y = this.X.y * +0.5f; X.z = this.X.z * +0.5f; }
                else { X.x = this.X.x * -0.5f; X.y = this.X.y * -0.5f; X.z = this.X.z * -0.5f; }
                if ((corner & Solve.kBitY) == Solve.kBitY) { Y.x = this.Y.x * +0.5f; Y.y = this.Y.y * +0.5f; Y.z = this.Y.z * +0.5f; }
                else { Y.x = this.Y.x * -0.5f; Y.y = this.Y.y * -0.5f; Y.z = this.Y.z * -0.5f; }
                if ((corner & Solve.kBitZ) == Solve.kBitZ) { Z.x = this.Z.x * +0.5f; Z.y = this.Z.y * +0.5f; Z.z = this.Z.z * +0.5f; }
                else { Z.x = this.Z.x * -0.5f; Z.y = this.Z.y * -0.5f; Z.z = this.Z.z * -0.5f; }
                Point result;
                // Each half axis is multiplied by its own size component, so this matches the
                // half-size offsets used by GetBounds and the BoxCorners conversion.
                result.x = Center.x + X.x * Size.x + Y.x * Size.y + Z.x * Size.z;
                result.y = Center.y + X.y * Size.x + Y.y * Size.y + Z.y * Size.z;
                result.z = Center.z + X.z * Size.x + Y.z * Size.y + Z.z * Size.z;
                return result;
            }
        }

        /// <summary>
        /// Geometry and MinimalGeometry both report Box, because this shape needs no simpler kind
        /// to describe it.
        /// </summary>
        public Geometric Geometry
        {
            get { return Geometric.Box; }
        }

        Vector IBox.X
        {
            get { return this.X; }
        }

        Vector IBox.Y
        {
            get { return this.Y; }
        }

        Vector IBox.Z
        {
            get { return this.Z; }
        }

        Scale IBox.Size
        {
            get { return this.Size; }
        }

        Point IBox.Center
        {
            get { return this.Center; }
        }

        public Geometric MinimalGeometry
        {
            get { return Geometric.Box; }
        }

        /// <summary>
        /// Produces the world-aligned bounding box of all corners. The parameters Center and Size
        /// shadow the fields, so the fields are read through this and the bare names are the
        /// outputs.
        /// </summary>
        public void GetBounds(out Point Center, out Scale Size)
        {
            Vector _X, _Y, _Z, _mX, _mY, _mZ;
            Scale _h;

            float
                minX, minY, minZ,
                maxX, maxY, maxZ;

            _h.x = this.Size.x * 0.5f;
            _h.y = this.Size.y * 0.5f;
            _h.z = this.Size.z * 0.5f;

            // Each line stores the plus half axis and its negation at once, so the corner loop
            // only adds and never multiplies.
            _mX.x = -(_X.x = X.x * _h.x);
            _mX.y = -(_X.y = X.y * _h.x);
            _mX.z = -(_X.z = X.z * _h.x);

            _mY.x = -(_Y.x = Y.x * _h.y);
            _mY.y = -(_Y.y = Y.y * _h.y);
            _mY.z = -(_Y.z = Y.z * _h.y);

            _mZ.x = -(_Z.x = Z.x * _h.z);
            _mZ.y = -(_Z.y = Z.y * _h.z);
            _mZ.z = -(_Z.z = Z.z * _h.z);

            // Starting at the infinities lets the first corner set both min and max on every
            // coordinate.
            minX = minY = minZ = float.PositiveInfinity;
            maxX = maxY = maxZ = float.NegativeInfinity;

            // Walks the corner masks from kCornerBegin to kCornerEnd, rebuilding each corner with
            // the same bit rule as the indexer.
            for (int corner = Solve.kCornerBegin; corner < Solve.kCornerEnd; corner++)
            {
                Point point;
                point.x = this.Center.x;
                point.y = this.Center.y;
                point.z = this.Center.z;

                if ((corner & Solve.kBitX) == Solve.kBitX) { point.x += _X.x; point.y += _X.y; point.z += _X.z; }
                else { point.x += _mX.x; point.y += _mX.y; point.z += _mX.z; }
                if ((corner & Solve.kBitY) == Solve.kBitY) { point.x += _Y.x; point.y += _Y.y; point.z += _Y.z; }
                else { point.x += _mY.x; point.y += _mY.y; point.z += _mY.z; }
                if ((corner & Solve.kBitZ) == Solve.kBitZ) { point.x += _Z.x; point.y += _Z.y; point.z += _Z.z; }
                else { point.x += _mZ.x; point.y += _mZ.y; point.z += _mZ.z; }

                if (minX > point.x)
                    minX = point.x;

                if (maxX < point.x)
                    maxX = point.x;

                if (minY > point.y)
                    minY = point.y;

                if (maxY < point.y)
                    maxY = point.y;

                if (minZ > point.z)
                    minZ = point.z;

                if (maxZ < point.z)
                    maxZ = point.z;
            }

            // Example: unit axes turned 45 degrees about Z, X=(0.707,0.707,0), Y=(-0.707,0.707,0),
            // Size=(2,2,2), give corner x values up to 0.707+0.707=1.414. So Size.x here comes out
            // as 2.828.
            Size.x = maxX - minX;
            Size.y = maxY - minY;
            Size.z = maxZ - minZ;

            // The center is rebuilt from min plus half the span rather than copied. For a
            // symmetric box it equals the input center, up to rounding.
            Center.x = minX + Size.x * 0.5f;
            Center.y = minY + Size.y * 0.5f;
            Center.z = minZ + Size.z * 0.5f;
        }
        /// <summary>
        /// Builds all eight corners by name. Per the sums below, L/R take the minus/plus X half,
        /// D/U the minus/plus Y half and B/F the minus/plus Z half.
        /// </summary>
        public static implicit operator BoxCorners(Box value)
        {
            BoxCorners corners = default(BoxCorners);

            Vector x, y, z, xHalf, yHalf, zHalf;

            Scale halfSize;

            halfSize.x = value.Size.x * 0.5f;
            halfSize.y = value.Size.y * 0.5f;
            halfSize.z = value.Size.z * 0.5f;

            // Despite the name, xHalf holds the negated half axis and x holds the positive one,
            // and likewise for y and z.
            xHalf.x = -(x.x = value.X.x * halfSize.x);
            xHalf.y = -(x.y = value.X.y * halfSize.x);
            xHalf.z = -(x.z = value.X.z * halfSize.x);

            yHalf.x = -(y.x = value.Y.x * halfSize.y);
            yHalf.y = -(y.y = value.Y.y * halfSize.y);
            yHalf.z = -(y.z = value.Y.z * halfSize.y);

            zHalf.x = -(z.x = value.Z.x * halfSize.z);
            zHalf.y = -(z.y = value.Z.y * halfSize.z);
            zHalf.z = -(z.z = value.Z.z * halfSize.z);

            corners.LDB.x = value.Center.x + xHalf.x + yHalf.x + zHalf.x;
            corners.LDB.y = value.Center.y + xHalf.y + yHalf.y + zHalf.y;
            corners.LDB.z = value.Center.z + xHalf.z + yHalf.z + zHalf.z;

            corners.RDB.x = value.Center.x + x.x + yHalf.x + zHalf.x;
            corners.RDB.y = value.Center.y + x.y + yHalf.y + zHalf.y;
            corners.RDB.z = value.Center.z + x.z + yHalf.z + zHalf.z;

            corners.LUB.x = value.Center.x + xHalf.x + y.x + zHalf.x;
            corners.LUB.y = value.Center.y + xHalf.y + y.y + zHalf.y;
            corners.LUB.z = value.Center.z + xHalf.z + y.z + zHalf.z;

            corners.RUB.x = value.Center.x + x.x + y.x + zHalf.x;
            corners.RUB.y = value.Center.y + x.y + y.y + zHalf.y;
            corners.RUB.z = value.Center.z + x.z + y.z + zHalf.z;

            corners.LDF.x = value.Center.x + xHalf.x + yHalf.x + z.x;
            corners.LDF.y = value.Center.y + xHalf.y + yHalf.y + z.y;
            corners.LDF.z = value.Center.z + xHalf.z + yHalf.z + z.z;

            corners.RDF.x = value.Center.x + x.x + yHalf.x + z.x;
            corners.RDF.y = value.Center.y + x.y + yHalf.y + z.y;
            corners.RDF.z = value.Center.z + x.z + yHalf.z + z.z;

            corners.LUF.x = value.Center.x + xHalf.x + y.x + z.x;
            corners.LUF.y = value.Center.y + xHalf.y + y.y + z.y;
            corners.LUF.z = value.Center.z + xHalf.z + y.z + z.z;

            corners.RUF.x = value.Center.x + x.x + y.x + z.x;
            corners.RUF.y = value.Center.y + x.y + y.y + z.y;
            corners.RUF.z = value.Center.z + x.z + y.z + z.z;

            return corners;
        }
        /// <summary>
        /// An axis-aligned box keeps its center and size and gets the identity axes, so its corners
        /// land exactly where the AABox spans.
        /// </summary>
        public static implicit operator Box(AABox value)
        {
            Box box = default(Box);

            box.Center.x = value.Center.x;
            box.Center.y = value.Center.y;
            box.Center.z = value.Center.z;

            box.Size.x = value.Size.x;
            box.Size.y = value.Size.y;
            box.Size.z = value.Size.z;

            // Sets the diagonal of the axis triple to 1 and all six off-diagonal components to 0.
            box.X.x = box.Y.y = box.Z.z = 1f;
            box.X.y = box.Y.z = box.Z.x = box.X.z = box.Y.x = box.Z.y = 0f;

            return box;
        }
        /// <summary>
        /// Returns the same box with unit-length axes. Each axis is divided by its length and that
        /// length is multiplied into Size, so every corner stays put. Example: X=(2,0,0), Size.x=3
        /// becomes X=(1,0,0), Size.x=6, and the corner offset is 3 in both cases.
        /// </summary>
        public Box OrthoNormalized()
        {
            Box result = default(Box);

            result.Center.x = this.Center.x;
            result.Center.y = this.Center.y;
            result.Center.z = this.Center.z;

            Scale scale;

            scale.x = Solve.Length(X.x, X.y, X.z);
            scale.y = Solve.Length(Y.x, Y.y, Y.z);
            scale.z = Solve.Length(Z.x, Z.y, Z.z);

            // Rescale the local vectors to unit-scale
            result.Size.x = scale.x * Size.x;
            result.Size.y = scale.y * Size.y;
            result.Size.z = scale.z * Size.z;

            Scale iScale;

            // A zero-length axis makes this infinite, and the axis components then become NaN (0
            // times infinity).
            iScale.x = 1f / scale.x;
            iScale.y = 1f / scale.y;
            iScale.z = 1f / scale.z;

            result.X.x = X.x * iScale.x;
            result.X.y = X.y * iScale.x;
            result.X.z = X.z * iScale.x;

            result.Y.x = Y.x * iScale.y;
            result.Y.y = Y.y * iScale.y;
            result.Y.z = Y.z * iScale.y;

            result.Z.x = Z.x * iScale.z;
            result.Z.y = Z.y * iScale.z;
            result.Z.z = Z.z * iScale.z;

            return result;
        }
        /// <summary>
        /// Applies the matrix to the center and to each axis, then splits each moved axis into a
        /// unit direction and a length folded into Size. Scaling in the matrix therefore shows up
        /// in Size and not in the axes.
        /// </summary>
        public Box Transform(Matrix transform)
        {
            Box result = default(Box);

            // Translate the origin
            result.Center = transform * this.Center;

            // Translate the local vectors
            Vector localX = transform * this.X;
            Vector localY = transform * this.Y;
            Vector localZ = transform * this.Z;

            Scale scale;

            // Lengths are measured after transforming, so a matrix that stretches along one local
            // axis grows only that Size component.
            scale.x = Solve.Length(localX.x, localX.y, localX.z);
            scale.y = Solve.Length(localY.x, localY.y, localY.z);
            scale.z = Solve.Length(localZ.x, localZ.y, localZ.z);

            // Rescale the local vectors to unit-scale
            result.Size.x = Size.x * scale.x;
            result.Size.y = Size.y * scale.y;
            result.Size.z = Size.z * scale.z;

            Scale iScale;

            // As in OrthoNormalized, an axis the matrix collapses to zero length yields an
            // infinite inverse and NaN axis components.
            iScale.x = 1f / scale.x;
            iScale.y = 1f / scale.y;
            iScale.z = 1f / scale.z;

            result.X.x = localX.x * iScale.x;
            result.X.y = localX.y * iScale.x;
            result.X.z = localX.z * iScale.x;

            result.Y.x = localY.x * iScale.y;
            result.Y.y = localY.y * iScale.y;
            result.Y.z = localY.z * iScale.y;

            result.Z.x = localZ.x * iScale.z;
            result.Z.y = localZ.y * iScale.z;
            result.Z.z = localZ.z * iScale.z;

            return result;
        }
        /// <summary>
        /// Interface versions go through the typed Transform and then the explicit Shape
        /// conversion.
        /// </summary>
        Shape IShape.Transform(Matrix transform)
        {
            return (Shape)this.Transform(transform);
        }
        Shape IShape.ToShape()
        {
            return (Shape)this;
        }
        Box IShape<Box>.ToShape()
        {
            return this;
        }
        /// <summary>
        /// Compares all fifteen floats exactly, with no tolerance. A box that differs only by
        /// rounding is unequal, and any NaN component makes a box unequal to itself.
        /// </summary>
        public bool Equals(Box other)
        {
            return
                this.Center.x == other.Center.x && this.Size.x == other.Size.x && this.X.x == other.X.x && this.Y.x == other.Y.x && this.Z.x == other.Z.x &&
                this.Center.y == other.Center.y && this.Size.y == other.Size.y && this.X.y == other.X.y && this.Y.y == other.Y.y && this.Z.y == other.Z.y &&
                this.Center.z == other.Center.z && this.Size.z == other.Size.z && this.X.z == other.X.z && this.Y.z == other.Y.z && this.Z.z == other.Z.z;
        }

        public override bool Equals(object obj)
        {
            // Unboxes only when obj is a Box; any other type, null included, returns false.
            return obj is Box && this.Equals((Box)obj);
        }
        public override string ToString()
        {
            // Gives a fixed text that carries no field values.
            return "{Box}";
        }

        /// <summary>
        /// Implicit conversion from a Box to a plane set of the axises
        /// </summary>
        public static implicit operator PlaneBox(Box value)
        {
            // For each axis, Back sits at Center minus half the scaled axis and faces along the
            // axis, and Front sits at Center plus half and faces against it. Both normals
            // therefore point toward the center, and Depth records the full size between them.
            PlaneBox output = default(PlaneBox);

            output.X.Back = Plane.DirectionPoint(value.X, value.Center - value.X * (value.Size.x * .5f));
            output.X.Front = Plane.DirectionPoint(-value.X, value.Center + value.X * (value.Size.x * .5f));
            output.X.Depth = value.Size.x;

            output.Y.Back = Plane.DirectionPoint(value.Y, value.Center - value.Y * (value.Size.y * .5f));
            output.Y.Front = Plane.DirectionPoint(-value.Y, value.Center + value.Y * (value.Size.y * .5f));
            output.Y.Depth = value.Size.y;

            output.Z.Back = Plane.DirectionPoint(value.Z, value.Center - value.Z * (value.Size.z * .5f));
            output.Z.Front = Plane.DirectionPoint(-value.Z, value.Center + value.Z * (value.Size.z * .5f));
            output.Z.Depth = value.Size.z;

            return output;
        }

        public void Gizmo()
        {
            // Saves the current gizmo matrix so it can be restored at the end. Without that, later
            // gizmo drawing would inherit this box's transform.
            Matrix4x4 originalGizmoMatrix = Gizmos.matrix;

            // Axis lengths become the TRS scale, so a box whose axes are not unit length draws at
            // the extent its corners actually have.
            float
                lx = Solve.Length(X.x, X.y, X.z),
                ly = Solve.Length(Y.x, Y.y, Y.z),
                lz = Solve.Length(Z.x, Z.y, Z.z);

            // The rotation comes from Z as forward and Y as up. X contributes only its length, so
            // its direction is not used in drawing.
            Gizmos.matrix = Matrix4x4.TRS(Center, Quaternion.LookRotation(Z, Y), new Vector3(lx, ly, lz)) * originalGizmoMatrix;

            Editor.GizmoHelper.DrawWireCube(Vector3.zero, Size);

            Gizmos.matrix = originalGizmoMatrix;
        }
        /// <summary>
        /// Each Intersects overload passes this box and the other shape straight to the matching
        /// Solve.Intersect overload.
        /// </summary>
        public bool Intersects(Box Box)
        {
            return Solve.Intersect(this, Box);
        }
        public bool Intersects(Capsule Capsule)
        {
            return Solve.Intersect(this, Capsule);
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
        /// <summary>
        /// The longest size becomes the height and its axis the segment direction, with tied sizes
        /// falling to the later branches. Example: Size=(1,4,2) takes x&lt;y and x&lt;z, so
        /// radius=1; y&lt;z fails, so height=4 along Y, and the endpoints sit at Center plus or
        /// minus Y times (2-1).
        /// </summary>
        public static explicit operator Capsule(Box value)
        {
            Vector unitvector;
            float radius, height;
            if (value.Size.x < value.Size.y)
            {
                if (value.Size.x < value.Size.z)
                {
                    radius = value.Size.x;

                    // Y or Z
                    if (value.Size.y < value.Size.z)
                    {
                        height = value.Size.z;
                        unitvector = value.Z;
                    }
                    else
                    {
                        height = value.Size.y;
                        unitvector = value.Y;
                    }
                }
                else
                {
                    // Z <= X < Y
                    radius = value.Size.z;
                    height = value.Size.y;
                    unitvector = value.Y;
                }
            }
            else if (value.Size.x < value.Size.z)
            {
                radius = value.Size.y;
                height = value.Size.z;
                unitvector = value.Z;
            }
            else
            {
                height = value.Size.x;
                unitvector = value.X;
                if (value.Size.y < value.Size.z)
                    radius = value.Size.y;
                else
                    radius = value.Size.z;
            }

            Capsule output = default(Capsule);

            output.Radius = radius;

            // Endpoints are pulled in from the half height by the radius. The segment is measured
            // along the axis vector as stored, without dividing by its length.
            output.Line.A.x = value.Center.x - unitvector.x * ((height * .5f) - radius);
            output.Line.B.x = value.Center.x + unitvector.x * ((height * .5f) - radius);

            output.Line.A.y = value.Center.y - unitvector.y * ((height * .5f) - radius);
            output.Line.B.y = value.Center.y + unitvector.y * ((height * .5f) - radius);

            output.Line.A.z = value.Center.z - unitvector.z * ((height * .5f) - radius);
            output.Line.B.z = value.Center.z + unitvector.z * ((height * .5f) - radius);

            return output;
        }
        /// <summary>
        /// Selects the longest size and its axis by the same comparisons as the Capsule conversion.
        /// The segment runs through Center and spans that full size. Example: Size=(3,1,2) fails
        /// both x&lt;y and x&lt;z, so the line is Center plus or minus 1.5 times X.
        /// </summary>
        public static explicit operator Line(Box value)
        {
            float length;
            Vector unitvector;

            if (value.Size.x < value.Size.y)
            {
                if (value.Size.x < value.Size.z)
                {
                    // Y or Z
                    if (value.Size.y < value.Size.z)
                    {
                        length = value.Size.z;
                        unitvector = value.Z;
                    }
                    else
                    {
                        length = value.Size.y;
                        unitvector = value.Y;
                    }
                }
                else
                {
                    // Z <= X < Y
                    length = value.Size.y;
                    unitvector = value.Y;
                }
            }
            else if (value.Size.x < value.Size.z)
            {
                length = value.Size.z;
                unitvector = value.Z;
            }
            else
            {
                length = value.Size.x;
                unitvector = value.X;
            }

            Line output = default(Line);

            output.A.x = value.Center.x - unitvector.x * (length * .5f);
            output.B.x = value.Center.x + unitvector.x * (length * .5f);

            output.A.y = value.Center.y - unitvector.y * (length * .5f);
            output.B.y = value.Center.y + unitvector.y * (length * .5f);

            output.A.z = value.Center.z - unitvector.z * (length * .5f);
            output.B.z = value.Center.z + unitvector.z * (length * .5f);

            return output;
        }
        /// <summary>
        /// Checked case by case, the branches pick the middle of the three sizes as the diameter,
        /// ties included. Example: Size=(1,2,3) gives diameter 2 and radius 1, and so does (3,2,1)
        /// through the last branch. The center is kept and the axes are dropped.
        /// </summary>
        public static explicit operator Sphere(Box value)
        {
            float diameter;

            if (value.Size.x < value.Size.y)
            {
                if (value.Size.x < value.Size.z)
                {
                    if (value.Size.y < value.Size.z)
                        diameter = value.Size.y;
                    else
                        diameter = value.Size.z;
                }
                else
                    diameter = value.Size.x;
            }
            else if (value.Size.x < value.Size.z)
            {
                diameter = value.Size.x;
            }
            else if (value.Size.y < value.Size.z)
                diameter = value.Size.z;
            else
                diameter = value.Size.y;

            Sphere result = default(Sphere);

            result.Radius = diameter * 0.5f;

            result.Center.x = value.Center.x;
            result.Center.y = value.Center.y;
            result.Center.z = value.Center.z;

            return result;
        }
        /// <summary>
        /// Keeps only the center and drops size and orientation.
        /// </summary>
        public static explicit operator Point(Box value)
        {
            Point output;

            output.x = value.Center.x;
            output.y = value.Center.y;
            output.z = value.Center.z;

            return output;
        }
    }
}
