/*
 * Holds the eight corner points of a box as separate fields and offers two ways to work with them.
 * GetBounds reduces the corners to an axis-aligned center and size, and the indexer reads or
 * writes one corner picked by three flag bits from Solve. The two paths share only the eight
 * fields, and nothing is cached, so GetBounds reflects the corners as they are at the moment of
 * the call. The bounds come from whatever coordinates the corners hold, so they also enclose
 * corners that form a rotated or skewed box.
 */
using System;
using UnityEngine;

namespace Facepunch.Geometry
{
    public struct BoxCorners
    {
        /// <summary>
        /// One field per corner. The indexer maps flag bits onto these names: kBitX picks an R
        /// field over an L one, kBitY a U field over a D one, and kBitZ an F field over a B one.
        /// </summary>
        public Point LDB;
        public Point RDB;
        public Point LUB;
        public Point RUB;
        public Point LDF;
        public Point RDF;
        public Point LUF;
        public Point RUF;

        /// <summary>
        /// Finds the smallest and largest coordinate on each axis across all eight corners, then
        /// turns that range into a center and a full extent. The corners need not be in any order,
        /// because every corner is compared on every axis.
        /// </summary>
        public void GetBounds(out Point Center, out Scale Size)
        {
            Vector Min;
            Vector Max;
            // Min and max are seeded from LDB rather than from infinities, so the result is always
            // a range the corners actually reach. A NaN in a later corner fails both comparisons
            // and is skipped. A NaN in LDB stays in both min and max.
            Max.x = Min.x = this.LDB.x;
            if (this.RDB.x < Min.x)
            {
                Min.x = this.RDB.x;
            }
            if (this.RDB.x > Max.x)
            {
                Max.x = this.RDB.x;
            }
            if (this.LUB.x < Min.x)
            {
                Min.x = this.LUB.x;
            }
            if (this.LUB.x > Max.x)
            {
                Max.x = this.LUB.x;
            }
            if (this.RUB.x < Min.x)
            {
                Min.x = this.RUB.x;
            }
            if (this.RUB.x > Max.x)
            {
                Max.x = this.RUB.x;
            }
            if (this.LDF.x < Min.x)
            {
                Min.x = this.LDF.x;
            }
            if (this.LDF.x > Max.x)
            {
                Max.x = this.LDF.x;
            }
            if (this.RDF.x < Min.x)
            {
                Min.x = this.RDF.x;
            }
            if (this.RDF.x > Max.x)
            {
                Max.x = this.RDF.x;
            }
            if (this.LUF.x < Min.x)
            {
                Min.x = this.LUF.x;
            }
            if (this.LUF.x > Max.x)
            {
                Max.x = this.LUF.x;
            }
            if (this.RUF.x < Min.x)
            {
                Min.x = this.RUF.x;
            }
            if (this.RUF.x > Max.x)
            {
                Max.x = this.RUF.x;
            }
            // Same scan as for x, repeated for the y axis.
            Max.y = Min.y = this.LDB.y;
            if (this.RDB.y < Min.y)
            {
                Min.y = this.RDB.y;
            }
            if (this.RDB.y > Max.y)
            {
                Max.y = this.RDB.y;
            }
            if (this.LUB.y < Min.y)
            {
                Min.y = this.LUB.y;
            }
            if (this.LUB.y > Max.y)
            {
                Max.y = this.LUB.y;
            }
            if (this.RUB.y < Min.y)
            {
                Min.y = this.RUB.y;
            }
            if (this.RUB.y > Max.y)
            {
                Max.y = this.RUB.y;
            }
            if (this.LDF.y < Min.y)
            {
                Min.y = this.LDF.y;
            }
            if (this.LDF.y > Max.y)
            {
                Max.y = this.LDF.y;
            }
            if (this.RDF.y < Min.y)
            {
                Min.y = this.RDF.y;
            }
            if (this.RDF.y > Max.y)
            {
                Max.y = this.RDF.y;
            }
            if (this.LUF.y < Min.y)
            {
                Min.y = this.LUF.y;
            }
            if (this.LUF.y > Max.y)
            {
                Max.y = this.LUF.y;
            }
            if (this.RUF.y < Min.y)
            {
                Min.y = this.RUF.y;
            }
            if (this.RUF.y > Max.y)
            {
                Max.y = this.RUF.y;
            }
            // Same scan again for the z axis.
            Max.z = Min.z = this.LDB.z;
            if (this.RDB.z < Min.z)
            {
                Min.z = this.RDB.z;
            }
            if (this.RDB.z > Max.z)
            {
                Max.z = this.RDB.z;
            }
            if (this.LUB.z < Min.z)
            {
                Min.z = this.LUB.z;
            }
            if (this.LUB.z > Max.z)
            {
                Max.z = this.LUB.z;
            }
            if (this.RUB.z < Min.z)
            {
                Min.z = this.RUB.z;
            }
            if (this.RUB.z > Max.z)
            {
                Max.z = this.RUB.z;
            }
            if (this.LDF.z < Min.z)
            {
                Min.z = this.LDF.z;
            }
            if (this.LDF.z > Max.z)
            {
                Max.z = this.LDF.z;
            }
            if (this.RDF.z < Min.z)
            {
                Min.z = this.RDF.z;
            }
            if (this.RDF.z > Max.z)
            {
                Max.z = this.RDF.z;
            }
            if (this.LUF.z < Min.z)
            {
                Min.z = this.LUF.z;
            }
            if (this.LUF.z > Max.z)
            {
                Max.z = this.LUF.z;
            }
            if (this.RUF.z < Min.z)
            {
                Min.z = this.RUF.z;
            }
            if (this.RUF.z > Max.z)
            {
                Max.z = this.RUF.z;
            }
            // The span is the full extent per axis, not a half extent.
            Vector Span;
            Span.x = Max.x - Min.x;
            Span.y = Max.y - Min.y;
            Span.z = Max.z - Min.z;
            // Example: x values ranging from -1 to 3 give a span of 4 and a center of -1 + 4 * 0.5
            // = 1, with Size.x set to 4.
            Center.x = Min.x + Span.x * 0.5F;
            Center.y = Min.y + Span.y * 0.5F;
            Center.z = Min.z + Span.z * 0.5F;
            Size.x = Span.x;
            Size.y = Span.y;
            Size.z = Span.z;
        }
        /// <summary>
        /// Each of the three masks is tested on its own, so the eight bit combinations map one to
        /// one onto the eight fields. Any bits in corner outside the masks have no effect, so every
        /// int selects some corner.
        /// </summary>
        public Point this[Int32 corner]
        {
            get
            {
                // The comparison with the mask, rather than with zero, means the corner counts as
                // having the bit only when every bit of kBitX is set.
                if ((corner & Solve.kBitX) == Solve.kBitX)
                {
                    if ((corner & Solve.kBitY) == Solve.kBitY)
                    {
                        if ((corner & Solve.kBitZ) == Solve.kBitZ)
                            return this.RUF;
                        else
                            return this.RUB;
                    }
                    else
                    {
                        if ((corner & Solve.kBitZ) == Solve.kBitZ)
                            return this.RDF;
                        else
                            return this.RDB;
                    }
                }
                else
                {
                    if ((corner & Solve.kBitY) == Solve.kBitY)
                    {
                        if ((corner & Solve.kBitZ) == Solve.kBitZ)
                            return this.LUF;
                        else
                            return this.LUB;
                    }
                    else
                    {
                        if ((corner & Solve.kBitZ) == Solve.kBitZ)
                            return this.LDF;
                        else
                            return this.LDB;
                    }
                }

            }
            // Uses the same bit tests as the getter, so writing a corner and then reading it with
            // the same index returns the new coordinates. Only x, y and z of the chosen field are
            // written. The other seven corners are untouched.
            set
            {
                if ((corner & Solve.kBitX) == Solve.kBitX)
                {
                    if ((corner & Solve.kBitY) == Solve.kBitY)
                    {
                        if ((corner & Solve.kBitZ) == Solve.kBitZ)
                        {
                            this.RUF.x = value.x;
                            this.RUF.y = value.y;
                            this.RUF.z = value.z;
                        }
                        else
                        {
                            this.RUB.x = value.x;
                            this.RUB.y = value.y;
                            this.RUB.z = value.z;
                        }
                    }
                    else
                    {
                        if ((corner & Solve.kBitZ) == Solve.kBitZ)
                        {
                            this.RDF.x = value.x;
                            this.RDF.y = value.y;
                            this.RDF.z = value.z;
                        }
                        else
                        {
                            this.RDB.x = value.x;
                            this.RDB.y = value.y;
                            this.RDB.z = value.z;
                        }
                    }
                }
                else
                {
                    if ((corner & Solve.kBitY) == Solve.kBitY)
                    {
                        if ((corner & Solve.kBitZ) == Solve.kBitZ)
                        {
                            this.LUF.x = value.x;
                            this.LUF.y = value.y;
                            this.LUF.z = value.z;
                        }
                        else
                        {
                            this.LUB.x = value.x;
                            this.LUB.y = value.y;
                            this.LUB.z = value.z;
                        }
                    }
                    else
                    {
                        if ((corner & Solve.kBitZ) == Solve.kBitZ)
                        {
                            this.LDF.x = value.x;
                            this.LDF.y = value.y;
                            this.LDF.z = value.z;
                        }
                        else
                        {
                            this.LDB.x = value.x;
                            this.LDB.y = value.y;
                            this.LDB.z = value.z;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns a fixed tag and does not list any coordinates, so it cannot be used to inspect
        /// the corner values.
        /// </summary>
        public override String ToString()
        {
            return "{BoxCorners}";
        }
    }
}
