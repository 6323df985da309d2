/*
 * Models an axis-aligned box stored only as a center and a full per-axis size. It works out
 * extents, corners, resizing, union, growth by a point, overlap and containment tests, and ray and
 * segment hit tests from those two values. Every extent is taken on demand as center plus or minus
 * half the size, so nothing else needs to be kept in sync. A negative size component is handled
 * specially: growing by a point restarts that axis at the point, both overlap tests report false,
 * unary minus produces such a box and unary plus removes the sign. The segment test builds on the
 * ray test, which reports the entry parameter along the direction vector.
 */
using UnityEngine;

// <summary>
// Axis Aligned Bounding Box
// </summary>
namespace Facepunch.Geometry
{
    /// <summary>
    /// Size holds full edge lengths, not half extents: a box centered at 0 with size 2 spans -1 to
    /// 1 on that axis.
    /// </summary>
    public struct AABox
    {
        public Point Center;
        /// <summary>
        /// Components may be negative; each operator below decides for itself how to treat that
        /// sign.
        /// </summary>
        public Scale Size;

        /// <summary>
        /// No normalization happens here, so with a negative size component Min lies above Max on
        /// that axis.
        /// </summary>
        public Point Min
        {
            get
            {
                Point min;
                min.x = Center.x - Size.x * 0.5f;
                min.y = Center.y - Size.y * 0.5f;
                min.z = Center.z - Size.z * 0.5f;
                return min;
            }
        }

        public Point Max
        {
            get
            {
                Point max;
                max.x = Center.x + Size.x * 0.5f;
                max.y = Center.y + Size.y * 0.5f;
                max.z = Center.z + Size.z * 0.5f;
                return max;
            }
        }

        /// <summary>
        /// Each axis flag from Solve that is set in corner picks the max side on that axis, and a
        /// clear flag picks the min side; bits outside those flags do not change the result.
        /// </summary>
        public Point this[int corner]
        {
            get
            {
                Point point;
                point.x = (corner & Solve.kBitX) == Solve.kBitX ? Center.x + Size.x * 0.5f : Center.x - Size.x * 0.5f;
                point.y = (corner & Solve.kBitY) == Solve.kBitY ? Center.y + Size.y * 0.5f : Center.y - Size.y * 0.5f;
                point.z = (corner & Solve.kBitZ) == Solve.kBitZ ? Center.z + Size.z * 0.5f : Center.z - Size.z * 0.5f;
                return point;
            }
        }

        /// <summary>
        /// Scales the extent about the fixed center, axis by axis: size (2,4,6) times scale
        /// (1,0.5,2) gives (2,2,12) with the same center. A negative factor flips the sign of that
        /// axis's size.
        /// </summary>
        public static AABox operator *(AABox bounds, Scale scale)
        {
            var resized = new AABox();
            resized.Center.x = bounds.Center.x;
            resized.Center.y = bounds.Center.y;
            resized.Center.z = bounds.Center.z;
            resized.Size.x = bounds.Size.x * scale.x;
            resized.Size.y = bounds.Size.y * scale.y;
            resized.Size.z = bounds.Size.z * scale.z;
            return resized;
        }

        /// <summary>
        /// Uniform version of the scaling above: size (2,4,6) times 0.5 gives (1,2,3), center
        /// unchanged.
        /// </summary>
        public static AABox operator *(AABox bounds, float scale)
        {
            var resized = new AABox();
            resized.Center.x = bounds.Center.x;
            resized.Center.y = bounds.Center.y;
            resized.Center.z = bounds.Center.z;
            resized.Size.x = bounds.Size.x * scale;
            resized.Size.y = bounds.Size.y * scale;
            resized.Size.z = bounds.Size.z * scale;
            return resized;
        }

        /// <summary>
        /// Keeps the center and makes every size component non-negative, which undoes unary minus.
        /// </summary>
        public static AABox operator +(AABox value)
        {
            var bounds = new AABox();
            bounds.Center.x = value.Center.x;
            bounds.Center.y = value.Center.y;
            bounds.Center.z = value.Center.z;
            bounds.Size.x = value.Size.x < 0 ? -value.Size.x : value.Size.x;
            bounds.Size.y = value.Size.y < 0 ? -value.Size.y : value.Size.y;
            bounds.Size.z = value.Size.z < 0 ? -value.Size.z : value.Size.z;
            return bounds;
        }

        /// <summary>
        /// Keeps the center and negates each size, producing the negative-size form that point
        /// growth and both &amp; operators handle specially.
        /// </summary>
        public static AABox operator -(AABox value)
        {
            var bounds = new AABox();
            bounds.Center.x = value.Center.x;
            bounds.Center.y = value.Center.y;
            bounds.Center.z = value.Center.z;
            bounds.Size.x = -value.Size.x;
            bounds.Size.y = -value.Size.y;
            bounds.Size.z = -value.Size.z;
            return bounds;
        }

        /// <summary>
        /// Union of two boxes, axis by axis. Half sizes are taken as absolute values so that min is
        /// always at or below max on each box.
        /// </summary>
        public static AABox operator |(AABox a, AABox b)
        {
            // Worked example on x: a at 0 with size 2 spans -1 to 1; b at 3 with size -2 gets half
            // size 1 and spans 2 to 4; the union spans -1 to 4, so size 5 and center 1.5.
            var c = new AABox();
            Vector a_half_size;
            Vector a_min;
            Vector a_max;

            // A size of zero or less is multiplied by -0.5, so the half size is the absolute
            // value; zero gives negative zero, which still passes the >= 0 tests further down.
            if (a.Size.x <= 0)
                a_half_size.x = a.Size.x * -0.5f;
            else
                a_half_size.x = a.Size.x * 0.5f;

            if (a.Size.y <= 0)
                a_half_size.y = a.Size.y * -0.5f;
            else
                a_half_size.y = a.Size.y * 0.5f;

            if (a.Size.z <= 0)
                a_half_size.z = a.Size.z * -0.5f;
            else
                a_half_size.z = a.Size.z * 0.5f;

            a_min.x = a.Center.x - a_half_size.x;
            a_max.x = a.Center.x + a_half_size.x;

            a_min.y = a.Center.y - a_half_size.y;
            a_max.y = a.Center.y + a_half_size.y;

            a_min.z = a.Center.z - a_half_size.z;
            a_max.z = a.Center.z + a_half_size.z;

            Vector b_half_size;
            Vector b_min;
            Vector b_max;

            if (b.Size.x <= 0)
                b_half_size.x = b.Size.x * -0.5f;
            else
                b_half_size.x = b.Size.x * 0.5f;

            if (b.Size.y <= 0)
                b_half_size.y = b.Size.y * -0.5f;
            else
                b_half_size.y = b.Size.y * 0.5f;

            if (b.Size.z <= 0)
                b_half_size.z = b.Size.z * -0.5f;
            else
                b_half_size.z = b.Size.z * 0.5f;

            b_min.x = b.Center.x - b_half_size.x;
            b_max.x = b.Center.x + b_half_size.x;

            b_min.y = b.Center.y - b_half_size.y;
            b_max.y = b.Center.y + b_half_size.y;

            b_min.z = b.Center.z - b_half_size.z;
            b_max.z = b.Center.z + b_half_size.z;

            Vector new_min;
            Vector new_max;

            // For any non-NaN sizes both half sizes are non-negative here, so this first branch
            // takes the smaller min and the larger max; the other branches run only when a half
            // size fails the comparison.
            if (a_half_size.x >= 0)
            {
                if (b_half_size.x >= 0)
                {
                    new_min.x = a_min.x < b_min.x ? a_min.x : b_min.x;
                    new_max.x = a_max.x > b_max.x ? a_max.x : b_max.x;
                }
                else
                {
                    new_min.x = a_min.x;
                    new_max.x = a_max.x;
                }
            }
            else if (b_half_size.x >= 0)
            {
                new_min.x = b_min.x;
                new_max.x = b_max.x;
            }
            else
            {
                new_max.x = a_min.x < b_min.x ? a_min.x : b_min.x;
                new_min.x = a_max.x > b_max.x ? a_max.x : b_max.x;
            }

            if (a_half_size.y >= 0)
            {
                if (b_half_size.y >= 0)
                {
                    new_min.y = a_min.y < b_min.y ? a_min.y : b_min.y;
                    new_max.y = a_max.y > b_max.y ? a_max.y : b_max.y;
                }
                else
                {
                    new_min.y = a_min.y;
                    new_max.y = a_max.y;
                }
            }
            else if (b_half_size.y >= 0)
            {
                new_min.y = b_min.y;
                new_max.y = b_max.y;
            }
            else
            {
                new_max.y = a_min.y < b_min.y ? a_min.y : b_min.y;
                new_min.y = a_max.y > b_max.y ? a_max.y : b_max.y;
            }

            if (a_half_size.z >= 0)
            {
                if (b_half_size.z >= 0)
                {
                    new_min.z = a_min.z < b_min.z ? a_min.z : b_min.z;
                    new_max.z = a_max.z > b_max.z ? a_max.z : b_max.z;
                }
                else
                {
                    new_min.z = a_min.z;
                    new_max.z = a_max.z;
                }
            }
            else if (b_half_size.z >= 0)
            {
                new_min.z = b_min.z;
                new_max.z = b_max.z;
            }
            else
            {
                new_max.z = a_min.z < b_min.z ? a_min.z : b_min.z;
                new_min.z = a_max.z > b_max.z ? a_max.z : b_max.z;
            }

            // Rebuilds center and size from the merged extent, so the center is the midpoint of
            // new_min and new_max.
            c.Size.x = new_max.x - new_min.x;
            c.Size.y = new_max.y - new_min.y;
            c.Size.z = new_max.z - new_min.z;
            c.Center.x = new_min.x + c.Size.x * 0.5f;
            c.Center.y = new_min.y + c.Size.y * 0.5f;
            c.Center.z = new_min.z + c.Size.z * 0.5f;

            return c;
        }

        /// <summary>
        /// Grows the box per axis just enough to include the point. Example on x: a box at 0 with
        /// size 2 spans -1 to 1; point x = 3 gives size 3 - (-1) = 4 and center -1 + 2 = 1.
        /// </summary>
        public static AABox operator |(AABox bounds, Point point)
        {
            var grown = new AABox();

            // A negative size counts as empty on this axis, so the result collapses to the point
            // with zero size. Zero itself is not negative, so a zero-size box is extended from its
            // center instead.
            if (bounds.Size.x < 0f)
            {
                grown.Center.x = point.x;
                grown.Size.x = 0f;
            }
            else
            {
                var hsize = bounds.Size.x * 0.5f;
                var min = bounds.Center.x - hsize;
                var max = bounds.Center.x + hsize;

                // The far edge stays fixed and only the near edge moves out to the point, so size
                // and center are rebuilt from that pair; a point already inside leaves the axis
                // unchanged.
                if (point.x < min)
                {
                    grown.Size.x = max - point.x;
                    grown.Center.x = point.x + (grown.Size.x * 0.5f);
                }
                else if (point.x > max)
                {
                    grown.Size.x = point.x - min;
                    grown.Center.x = min + (grown.Size.x * 0.5f);
                }
                else
                {
                    grown.Center.x = bounds.Center.x;
                    grown.Size.x = bounds.Size.x;
                }
            }

            if (bounds.Size.y < 0)
            {
                grown.Center.y = point.y;
                grown.Size.y = 0;
            }
            else
            {
                var hsize = bounds.Size.y * 0.5f;
                var min = bounds.Center.y - hsize;
                var max = bounds.Center.y + hsize;

                if (point.y < min)
                {
                    grown.Size.y = max - point.y;
                    grown.Center.y = point.y + grown.Size.y * 0.5f;
                }
                else if (point.y > max)
                {
                    grown.Size.y = point.y - min;
                    grown.Center.y = min + grown.Size.y * 0.5f;
                }
                else
                {
                    grown.Center.y = bounds.Center.y;
                    grown.Size.y = bounds.Size.y;
                }
            }

            if (bounds.Size.z < 0)
            {
                grown.Center.z = point.z;
                grown.Size.z = 0f;
            }
            else
            {
                var hsize = bounds.Size.z * 0.5f;
                var min = bounds.Center.z - hsize;
                var max = bounds.Center.z + hsize;

                if (point.z < min)
                {
                    grown.Size.z = max - point.z;
                    grown.Center.z = point.z + (grown.Size.z * 0.5f);
                }
                else if (point.z > max)
                {
                    grown.Size.z = point.z - min;
                    grown.Center.z = min + (grown.Size.z * 0.5f);
                }
                else
                {
                    grown.Center.z = bounds.Center.z;
                    grown.Size.z = bounds.Size.z;
                }
            }

            return grown;
        }

        /// <summary>
        /// Overlap test in which touching faces count as overlapping.
        /// </summary>
        public static bool operator &(AABox a, AABox b)
        {
            if(a.Size.x < 0 || b.Size.x < 0 || a.Size.y < 0 || b.Size.y < 0 || a.Size.z < 0 || b.Size.z < 0) return false;

            Vector a_max;
            Vector b_min;
            
            // we assume that, if we're here, the sizes are not negative

            if (a.Center.x < b.Center.x)
            {
                // When a's center is lower, only a's max against b's min needs checking: for
                // non-negative sizes b's max is at least b's center, which exceeds a's center and
                // therefore a's min.
                a_max.x = a.Center.x + a.Size.x * 0.5f;
                b_min.x = b.Center.x + b.Size.x * -0.5f;
            }
            else
            {
                // The roles swap while the variable names stay: b is the lower box, so b's max
                // goes into a_max and a's min into b_min. Equal centers land here and always pass
                // this axis.
                a_max.x = b.Center.x + b.Size.x * 0.5f;
                b_min.x = a.Center.x + a.Size.x * -0.5f;
            }

            if (a.Center.y < b.Center.y)
            {
                a_max.y = a.Center.y + a.Size.y * 0.5f;
                b_min.y = b.Center.y + b.Size.y * -0.5f;
            }
            else
            {
                a_max.y = b.Center.y + b.Size.y * 0.5f;
                b_min.y = a.Center.y + a.Size.y * -0.5f;
            }

            if (a.Center.z < b.Center.z)
            {
                a_max.z = a.Center.z + a.Size.z * 0.5f;
                b_min.z = b.Center.z + b.Size.z * -0.5f;
            }
            else
            {
                a_max.z = b.Center.z + b.Size.z * 0.5f;
                b_min.z = a.Center.z + a.Size.z * -0.5f;
            }

            // Example on x: a at 0 with size 2 and b at 3 with size 4 give 1 >= 1, so the boxes
            // touch and count as overlapping.
            return (a_max.x >= b_min.x && a_max.y >= b_min.y && a_max.z >= b_min.z);
        }

        public static bool operator &(AABox bounds, Point point)
        {
            // Boundary-inclusive containment: each axis compares the absolute offset from the
            // center with half the size, and any negative size reports false.
            return bounds.Size.x >= 0
                && bounds.Size.y >= 0
                && bounds.Size.z >= 0
                && (point.x < bounds.Center.x ? bounds.Center.x - point.x : point.x - bounds.Center.x) <= bounds.Size.x * 0.5f
                && (point.y < bounds.Center.y ? bounds.Center.y - point.y : point.y - bounds.Center.y) <= bounds.Size.y * 0.5f
                && (point.z < bounds.Center.z ? bounds.Center.z - point.z : point.z - bounds.Center.z) <= bounds.Size.z * 0.5f;
        }

        public void GetBounds(out Point Center, out Scale Size)
        {
            // The parameters shadow the fields, hence the this qualifier on the source side.
            Center.x = this.Center.x;
            Center.y = this.Center.y;
            Center.z = this.Center.z;
            Size.x = this.Size.x;
            Size.y = this.Size.y;
            Size.z = this.Size.z;
        }

        /// <summary>
        /// By the assignments below, L and R take min and max x, D and U min and max y, and B and F
        /// min and max z. Sizes are used as signed, so a negative size swaps which side each letter
        /// lands on.
        /// </summary>
        public static implicit operator BoxCorners(AABox value)
        {
            var corners = new BoxCorners();
            Vector hsize;
            
            hsize.x = value.Size.x * 0.5f;
            hsize.y = value.Size.y * 0.5f;
            hsize.z = value.Size.z * 0.5f;
            corners.LUF.x = corners.LUB.x = corners.LDF.x = corners.LDB.x = value.Center.x - hsize.x;
            corners.RUF.x = corners.RUB.x = corners.RDF.x = corners.RDB.x = value.Center.x + hsize.x;
            corners.LDF.y = corners.LDB.y = corners.RDF.y = corners.RDB.y = value.Center.y - hsize.y;
            corners.LUF.y = corners.LUB.y = corners.RUF.y = corners.RUB.y = value.Center.y + hsize.y;
            corners.LDB.z = corners.LUB.z = corners.RDB.z = corners.RUB.z = value.Center.z - hsize.z;
            corners.LUF.z = corners.LDF.z = corners.RDF.z = corners.RUF.z = value.Center.z + hsize.z;

            return corners;
        }

        /// <summary>
        /// This overload and the box overload below forward to the &amp; operators and share their
        /// inclusive boundaries and negative-size rules.
        /// </summary>
        public bool Intersects(Point Point)
        {
            return this & Point;
        }

        public bool Intersects(AABox Bounds)
        {
            return this & Bounds;
        }

        /// <summary>
        /// Slab test: each axis gives the range of parameters along RayDirection where the ray lies
        /// between that axis's two planes, and the ranges are intersected. The parameter is in
        /// units of RayDirection's length, not a normalized distance.
        /// </summary>
        public bool Intersects(Point RayOrigin, Vector RayDirection, out float fraction)
        {
            Point min;
            Point max;
            Scale hsize;

            hsize.x = Size.x * 0.5f;
            hsize.y = Size.y * 0.5f;
            hsize.z = Size.z * 0.5f;

            min.x = Center.x - hsize.x;
            min.y = Center.y - hsize.y;
            min.z = Center.z - hsize.z;

            max.x = Center.x + hsize.x;
            max.y = Center.y + hsize.y;
            max.z = Center.z + hsize.z;

            Vector tmin = default(Vector);
            Vector tmax = default(Vector);

            // A zero direction component divides by zero; with the origin between the planes this
            // gives minus and plus infinity, so that axis imposes no limit.
            tmin.x = (min.x - RayOrigin.x) / RayDirection.x;
            tmax.x = (max.x - RayOrigin.x) / RayDirection.x;

            // A negative direction component meets the max plane first, so the pair is swapped to
            // keep tmin at or below tmax.
            if (tmax.x < tmin.x)
            {
                var swap = tmax.x;
                tmax.x = tmin.x;
                tmin.x = swap;
            }

            tmin.y = (min.y - RayOrigin.y) / RayDirection.y;
            tmax.y = (max.y - RayOrigin.y) / RayDirection.y;

            if (tmax.y < tmin.y)
            {
                var swap = tmax.y;
                tmax.y = tmin.y;
                tmin.y = swap;
            }

            // Ranges that do not overlap mean the ray misses; fraction is then set to infinity.
            if (tmin.x > tmax.y || tmin.y > tmax.x)
            {
                fraction = Mathf.Infinity;
                return false;
            }

            // The running range is kept in tmin.x and tmax.x and narrowed to the overlap with this
            // axis.
            if (tmin.y > tmin.x)
                tmin.x = tmin.y;

            if (tmax.y < tmax.x)
                tmax.x = tmax.y;

            tmin.z = (min.z - RayOrigin.z) / RayDirection.z;
            tmax.z = (max.z - RayOrigin.z) / RayDirection.z;

            if (tmax.z < tmin.z)
            {
                var swap = tmax.z;
                tmax.z = tmin.z;
                tmin.z = swap;
            }

            if (tmin.x > tmax.z || tmin.z > tmax.x)
            {
                fraction = Mathf.Infinity;
                return false;
            }

            if (tmin.z > tmin.x)
                tmin.x = tmin.z;

            if (tmax.z < tmax.x)
                tmax.x = tmax.z;

            // Example: a box at the origin with size 2, origin (-3,0,0) and direction (1,0,0).
            // Here x gives 2 to 4, y and z give minus to plus infinity, so fraction is 2. The
            // value is negative when the origin is inside or the box lies behind it.
            fraction = tmin.x;

            return true;
        }

        public bool Intersects(Point RayOrigin, Vector RayDirection)
        {
            var fraction = 0f;
            // Only the slab result is returned, so a box lying wholly behind the origin still
            // counts as a hit.
            return Intersects(RayOrigin, RayDirection, out fraction);
        }

        /// <summary>
        /// The segment counts as hit when the entry fraction along A to B lies within 0 to 1
        /// inclusive, so both end points count, or when it is negative and A lies inside the box.
        /// </summary>
        public bool Intersects(Line Line)
        {
            var fraction = 0f;
            if (!Intersects(Line.A, Line.AB, out fraction)) return false;
            // The negated comparison !(fraction <= 1) also rejects a NaN fraction.
            if (!(fraction <= 1) || (fraction < 0 && !(this & Line.A))) return false;
            return true;
        }

        public static AABox CenterSize(Point Center, Scale Size)
        {
            // Arguments are copied as given, so a negative size is stored unchanged.
            var box = new AABox();

            box.Center.x = Center.x;
            box.Center.y = Center.y;
            box.Center.z = Center.z;

            box.Size.x = Size.x;
            box.Size.y = Size.y;
            box.Size.z = Size.z;

            return box;
        }

        /// <summary>
        /// Builds a cube with edge length Size on every axis around Center.
        /// </summary>
        public static AABox CenterSize(Point Center, float Size)
        {
            var box = new AABox();

            box.Center.x = Center.x;
            box.Center.y = Center.y;
            box.Center.z = Center.z;

            box.Size.x = Size;
            box.Size.y = Size;
            box.Size.z = Size;

            return box;
        }

        /// <summary>
        /// Same as CenterSize with the center fixed at the origin.
        /// </summary>
        public static AABox OriginSize(Scale Size)
        {
            var box = new AABox();

            box.Center.x = 0f;
            box.Center.y = 0f;
            box.Center.z = 0f;

            box.Size.x = Size.x;
            box.Size.y = Size.y;
            box.Size.z = Size.z;

            return box;
        }

        /// <summary>
        /// Cube with edge length Size, centered at the origin.
        /// </summary>
        public static AABox OriginSize(float Size)
        {
            var box = new AABox();

            box.Center.x = 0f;
            box.Center.y = 0f;
            box.Center.z = 0f;

            box.Size.x = Size;
            box.Size.y = Size;
            box.Size.z = Size;

            return box;
        }

        public override string ToString()
        {
            // Returns fixed text that includes neither the center nor the size.
            return "{AABox}";
        }
    }
}
