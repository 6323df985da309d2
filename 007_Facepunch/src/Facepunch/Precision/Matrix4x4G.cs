/*
 * Holds a 4x4 matrix of doubles stored column by column, with conversion to and from Unity's float
 * Matrix4x4 and the transform math built on it: inversion, transposition, matrix and vector
 * products, and builders for scale, TRS, projection, oblique clipping and reflection. Static
 * methods take operands by ref and return results through out parameters. Inverse, Transpose,
 * Mult, Mult3x4 and Mult3x3 finish reading each input value before overwriting it. That lets their
 * in-place overloads and the instance Multiply helpers pass one variable as both input and output.
 * ObliqueMatrix depends on Inverse, and the Multiply helpers forward this by ref to the static
 * Mult methods.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Facepunch.Precision
{
    /// <summary>
    /// Explicit offsets place the sixteen doubles column by column, 8 bytes apart (16 * 8 = 128),
    /// so byte offset 8 * i holds the entry that this[i] returns; reordering the fields or offsets
    /// would break that match.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 128)]
    public struct Matrix4x4G
    {
        /// <summary>
        /// Field names read m&lt;row&gt;&lt;column&gt;, so m10 is row 1, column 0 and sits at
        /// offset 8, directly after m00 in column 0.
        /// </summary>
        [FieldOffset(0)] public double m00;
        [FieldOffset(8)] public double m10;
        [FieldOffset(16)] public double m20;
        [FieldOffset(24)] public double m30;
        [FieldOffset(32)] public double m01;
        [FieldOffset(40)] public double m11;
        [FieldOffset(48)] public double m21;
        [FieldOffset(56)] public double m31;
        [FieldOffset(64)] public double m02;
        [FieldOffset(72)] public double m12;
        [FieldOffset(80)] public double m22;
        [FieldOffset(88)] public double m32;
        [FieldOffset(96)] public double m03;
        [FieldOffset(104)] public double m13;
        [FieldOffset(112)] public double m23;
        [FieldOffset(120)] public double m33;

        /// <summary>
        /// Each colN property reads or writes column N from top to bottom, with x as row 0 and w as
        /// row 3. Vector4G comes back by value, so changing a component of the result does not
        /// touch the matrix; assign a whole vector through the setter instead.
        /// </summary>
        public Vector4G col0
        {
            get
            {
                Vector4G value;

                value.x = m00;
                value.y = m10;
                value.z = m20;
                value.w = m30;

                return value;
            }

            set
            {
                m00 = value.x;
                m10 = value.y;
                m20 = value.z;
                m30 = value.w;
            }
        }

        public Vector4G col1
        {
            get
            {
                Vector4G value;

                value.x = m01;
                value.y = m11;
                value.z = m21;
                value.w = m31;

                return value;
            }

            set
            {
                m01 = value.x;
                m11 = value.y;
                m21 = value.z;
                m31 = value.w;
            }
        }

        public Vector4G col2
        {
            get
            {
                Vector4G value;

                value.x = m02;
                value.y = m12;
                value.z = m22;
                value.w = m32;

                return value;
            }

            set
            {
                m02 = value.x;
                m12 = value.y;
                m22 = value.z;
                m32 = value.w;
            }
        }

        public Vector4G col3
        {
            get
            {
                Vector4G value;

                value.x = m03;
                value.y = m13;
                value.z = m23;
                value.w = m33;

                return value;
            }

            set
            {
                m03 = value.x;
                m13 = value.y;
                m23 = value.z;
                m33 = value.w;
            }
        }

        /// <summary>
        /// Each rowN property reads or writes row N from left to right, with x as column 0, so a
        /// row setter changes one entry in every column.
        /// </summary>
        public Vector4G row0
        {
            get
            {
                Vector4G value;

                value.x = m00;
                value.y = m01;
                value.z = m02;
                value.w = m03;

                return value;
            }

            set
            {
                m00 = value.x;
                m01 = value.y;
                m02 = value.z;
                m03 = value.w;
            }
        }

        public Vector4G row1
        {
            get
            {
                Vector4G value;

                value.x = m10;
                value.y = m11;
                value.z = m12;
                value.w = m13;

                return value;
            }

            set
            {
                m10 = value.x;
                m11 = value.y;
                m12 = value.z;
                m13 = value.w;
            }
        }

        public Vector4G row2
        {
            get
            {
                Vector4G value;

                value.x = m20;
                value.y = m21;
                value.z = m22;
                value.w = m23;

                return value;
            }

            set
            {
                m20 = value.x;
                m21 = value.y;
                m22 = value.z;
                m23 = value.w;
            }
        }

        public Vector4G row3
        {
            get
            {
                Vector4G value;

                value.x = m30;
                value.y = m31;
                value.z = m32;
                value.w = m33;

                return value;
            }

            set
            {
                m30 = value.x;
                m31 = value.y;
                m32 = value.z;
                m33 = value.w;
            }
        }

        /// <summary>
        /// The getter narrows each double to float, so entries are rounded and magnitudes beyond
        /// the float range become infinity. The setter widens exactly, so m.f = m.f leaves m
        /// holding the float-rounded values.
        /// </summary>
        public Matrix4x4 f
        {
            get
            {
                Matrix4x4 value;

                value.m00 = (float)m00;
                value.m01 = (float)m01;
                value.m02 = (float)m02;
                value.m03 = (float)m03;
                value.m10 = (float)m10;
                value.m11 = (float)m11;
                value.m12 = (float)m12;
                value.m13 = (float)m13;
                value.m20 = (float)m20;
                value.m21 = (float)m21;
                value.m22 = (float)m22;
                value.m23 = (float)m23;
                value.m30 = (float)m30;
                value.m31 = (float)m31;
                value.m32 = (float)m32;
                value.m33 = (float)m33;

                return value;
            }
            set
            {

                m00 = value.m00;
                m01 = value.m01;
                m02 = value.m02;
                m03 = value.m03;

                m10 = value.m10;
                m11 = value.m11;
                m12 = value.m12;
                m13 = value.m13;

                m20 = value.m20;
                m21 = value.m21;
                m22 = value.m22;
                m23 = value.m23;

                m30 = value.m30;
                m31 = value.m31;
                m32 = value.m32;
                m33 = value.m33;
            }
        }

        /// <summary>
        /// Both constructors widen every float entry to double exactly. The ref overload reads the
        /// Unity matrix in place instead of receiving a copy, and neither writes back to it.
        /// </summary>
        public Matrix4x4G(ref Matrix4x4 value)
        {
            m00 = value.m00;
            m01 = value.m01;
            m02 = value.m02;
            m03 = value.m03;

            m10 = value.m10;
            m11 = value.m11;
            m12 = value.m12;
            m13 = value.m13;

            m20 = value.m20;
            m21 = value.m21;
            m22 = value.m22;
            m23 = value.m23;

            m30 = value.m30;
            m31 = value.m31;
            m32 = value.m32;
            m33 = value.m33;
        }

        public Matrix4x4G(Matrix4x4 value)
        {
            m00 = value.m00;
            m01 = value.m01;
            m02 = value.m02;
            m03 = value.m03;

            m10 = value.m10;
            m11 = value.m11;
            m12 = value.m12;
            m13 = value.m13;

            m20 = value.m20;
            m21 = value.m21;
            m22 = value.m22;
            m23 = value.m23;

            m30 = value.m30;
            m31 = value.m31;
            m32 = value.m32;
            m33 = value.m33;
        }

        /// <summary>
        /// Gauss-Jordan elimination with partial pivoting: the four rows of m are reduced to
        /// upper-triangular form, and every swap and subtraction is repeated on id0..id3, which
        /// start as the identity. Back substitution then turns the id vectors into the rows of the
        /// inverse. Returns false with o set to the zero matrix when a pivot is exactly 0; a tiny
        /// but non-zero pivot still goes ahead.
        /// </summary>
        public static bool Inverse(ref Matrix4x4G m, out Matrix4x4G o)
        {
            Vector4G SwapWorkVector;
            // Column0..Column3 hold rows 0..3 of m (Column0 is m00, m01, m02, m03), so each swap
            // and subtraction below is a row operation. m is copied into these locals before o is
            // written, which is why Inverse(ref m) can pass m as o.
            Vector4G Column0 = new Vector4G(m.m00, m.m01, m.m02, m.m03);
            Vector4G Column1 = new Vector4G(m.m10, m.m11, m.m12, m.m13);
            Vector4G Column2 = new Vector4G(m.m20, m.m21, m.m22, m.m23);
            Vector4G Column3 = new Vector4G(m.m30, m.m31, m.m32, m.m33);
            Vector4G id0 = new Vector4G(1.0d, 0.0d, 0.0d, 0.0d);
            Vector4G id1 = new Vector4G(0.0d, 1.0d, 0.0d, 0.0d);
            Vector4G id2 = new Vector4G(0.0d, 0.0d, 1.0d, 0.0d);
            Vector4G id3 = new Vector4G(0.0d, 0.0d, 0.0d, 1.0d);

            // Pivot on Column0
            if (Column3.x * Column3.x > Column2.x * Column2.x)
            {
                // The three compare-and-swap steps bubble the row whose x has the largest
                // magnitude up into Column0, comparing squares so sign does not matter, and swap
                // the matching id rows so the recorded operations stay aligned. Example: x values
                // 1, 5, -7, 2 leave -7, 1, 5, 2.
                SwapWorkVector = Column2;
                Column2 = Column3;
                Column3 = SwapWorkVector;

                SwapWorkVector = id2;
                id2 = id3;
                id3 = SwapWorkVector;
            }
            if (Column2.x * Column2.x > Column1.x * Column1.x)
            {
                SwapWorkVector = Column1;
                Column1 = Column2;
                Column2 = SwapWorkVector;

                SwapWorkVector = id1;
                id1 = id2;
                id2 = SwapWorkVector;
            }
            if (Column1.x * Column1.x > Column0.x * Column0.x)
            {
                SwapWorkVector = Column0;
                Column0 = Column1;
                Column1 = SwapWorkVector;

                SwapWorkVector = id0;
                id0 = id1;
                id1 = SwapWorkVector;
            }
            // After pivoting, Column0.x has the largest magnitude in column 0, so an exact 0 here
            // means the whole column is zero and m has no inverse.
            if (0.0 == Column0.x)
            {
                o = new Matrix4x4G();
                return false;
            }
            // FactorNN is the multiple of the pivot row that zeroes row N's x. The x components of
            // rows 1..3 are not updated because nothing reads them again.
            var Factor01 = Column1.x / Column0.x;
            var Factor02 = Column2.x / Column0.x;
            var Factor03 = Column3.x / Column0.x;
            Column1.y = Column1.y - Factor01 * Column0.y;
            Column2.y = Column2.y - Factor02 * Column0.y;
            Column3.y = Column3.y - Factor03 * Column0.y;
            Column1.z = Column1.z - Factor01 * Column0.z;
            Column2.z = Column2.z - Factor02 * Column0.z;
            Column3.z = Column3.z - Factor03 * Column0.z;
            Column1.w = Column1.w - Factor01 * Column0.w;
            Column2.w = Column2.w - Factor02 * Column0.w;
            Column3.w = Column3.w - Factor03 * Column0.w;

            // Post-multiply id with Factors
            if (id0.x != 0.0)
            {
                // When a component of the pivot id row is 0, the subtraction would change nothing,
                // so its block is skipped; the result equals running all four blocks.
                id1.x = id1.x - Factor01 * id0.x;
                id2.x = id2.x - Factor02 * id0.x;
                id3.x = id3.x - Factor03 * id0.x;
            }
            if (id0.y != 0.0)
            {
                id1.y = id1.y - Factor01 * id0.y;
                id2.y = id2.y - Factor02 * id0.y;
                id3.y = id3.y - Factor03 * id0.y;
            }
            if (id0.z != 0.0)
            {
                id1.z = id1.z - Factor01 * id0.z;
                id2.z = id2.z - Factor02 * id0.z;
                id3.z = id3.z - Factor03 * id0.z;
            }
            if (id0.w != 0.0)
            {
                id1.w = id1.w - Factor01 * id0.w;
                id2.w = id2.w - Factor02 * id0.w;
                id3.w = id3.w - Factor03 * id0.w;
            }

            // Pivot on Column1
            if (Column3.y * Column3.y > Column2.y * Column2.y)
            {
                // The second pivot chooses among rows 1..3 by the magnitude of y. Row 0 is
                // finished and keeps its place.
                SwapWorkVector = Column2;
                Column2 = Column3;
                Column3 = SwapWorkVector;

                SwapWorkVector = id2;
                id2 = id3;
                id3 = SwapWorkVector;
            }
            if (Column2.y * Column2.y > Column1.y * Column1.y)
            {
                SwapWorkVector = Column1;
                Column1 = Column2;
                Column2 = SwapWorkVector;

                SwapWorkVector = id1;
                id1 = id2;
                id2 = SwapWorkVector;
            }
            // An exact 0 here means rows 1..3 all have zero y after the first elimination, so m is
            // singular.
            if (0.0 == Column1.y)
            {
                o = new Matrix4x4G();
                return false;
            }
            // Only z and w of rows 2 and 3 are updated; their y would become 0 and is never read.
            Factor02 = Column2.y / Column1.y;
            Factor03 = Column3.y / Column1.y;
            Column2.z = Column2.z - Factor02 * Column1.z;
            Column3.z = Column3.z - Factor03 * Column1.z;
            Column2.w = Column2.w - Factor02 * Column1.w;
            Column3.w = Column3.w - Factor03 * Column1.w;

            // Post-multiply id with Factors
            if (id1.x != 0.0)
            {
                id2.x = id2.x - Factor02 * id1.x;
                id3.x = id3.x - Factor03 * id1.x;
            }
            if (id1.y != 0.0)
            {
                id2.y = id2.y - Factor02 * id1.y;
                id3.y = id3.y - Factor03 * id1.y;
            }
            if (id1.z != 0.0)
            {
                id2.z = id2.z - Factor02 * id1.z;
                id3.z = id3.z - Factor03 * id1.z;
            }
            if (id1.w != 0.0)
            {
                id2.w = id2.w - Factor02 * id1.w;
                id3.w = id3.w - Factor03 * id1.w;
            }
            // The third pivot is a single compare-and-swap of rows 2 and 3 on z, written on one
            // line, with id2 and id3 swapped alongside.
            if (Column3.z * Column3.z > Column2.z * Column2.z)
            { SwapWorkVector = Column2; Column2 = Column3; Column3 = SwapWorkVector; SwapWorkVector = id2; id2 = id3; id3 = SwapWorkVector; }
            if (0.0 == Column2.z)
            {
                o = new Matrix4x4G();
                return false;
            }
            // Row 3 now has only w left. id3 takes the same subtraction in all four components,
            // this time without the zero-skip checks.
            Factor03 = Column3.z / Column2.z;
            Column3.w = Column3.w - Factor03 * Column2.w;
            // Post-multiply id with Factors
            id3.x = id3.x - Factor03 * id2.x;
            id3.y = id3.y - Factor03 * id2.y;
            id3.z = id3.z - Factor03 * id2.z;
            id3.w = id3.w - Factor03 * id2.w;
            // Column3.w is the last diagonal entry. Once it passes, all four diagonal values
            // (Column0.x, Column1.y, Column2.z, Column3.w) are non-zero, so the divisions below
            // cannot divide by zero.
            if (0.0 == Column3.w)
            {
                o = new Matrix4x4G();
                return false;
            }
            // Back substitution runs from the bottom up. id3 is divided by its diagonal, then
            // id3's multiple is removed from id2, id1 and id0 using the w entries of those rows,
            // and id2 is divided by its own diagonal in the same step.
            var Invert = 1.0 / Column3.w;
            id3.x = id3.x * Invert;
            id3.y = id3.y * Invert;
            id3.z = id3.z * Invert;
            id3.w = id3.w * Invert;
            // From here, Factor00, Factor01 and Factor02 hold above-diagonal entries of the
            // reduced rows, not elimination multiples.
            Factor02 = Column2.w;
            Invert = 1.0 / Column2.z;
            id2.x = Invert * (id2.x - id3.x * Factor02);
            id2.y = Invert * (id2.y - id3.y * Factor02);
            id2.z = Invert * (id2.z - id3.z * Factor02);
            id2.w = Invert * (id2.w - id3.w * Factor02);
            Factor01 = Column1.w;
            id1.x = id1.x - id3.x * Factor01;
            id1.y = id1.y - id3.y * Factor01;
            id1.z = id1.z - id3.z * Factor01;
            id1.w = id1.w - id3.w * Factor01;
            var Factor00 = Column0.w;
            id0.x = id0.x - id3.x * Factor00;
            id0.y = id0.y - id3.y * Factor00;
            id0.z = id0.z - id3.z * Factor00;
            id0.w = id0.w - id3.w * Factor00;
            // With id2 final, its share through the z entries is removed from id1 and id0. id1 is
            // then divided by Column1.y.
            Factor01 = Column1.z;
            Invert = 1.0 / Column1.y;
            id1.x = Invert * (id1.x - id2.x * Factor01);
            id1.y = Invert * (id1.y - id2.y * Factor01);
            id1.z = Invert * (id1.z - id2.z * Factor01);
            id1.w = Invert * (id1.w - id2.w * Factor01);
            Factor00 = Column0.z;
            id0.x = id0.x - id2.x * Factor00;
            id0.y = id0.y - id2.y * Factor00;
            id0.z = id0.z - id2.z * Factor00;
            id0.w = id0.w - id2.w * Factor00;
            // The last step removes id1's share through Column0.y and divides by the first pivot,
            // Column0.x.
            Factor00 = Column0.y;
            Invert = 1.0 / Column0.x;
            id0.x = Invert * (id0.x - id1.x * Factor00);
            id0.y = Invert * (id0.y - id1.y * Factor00);
            id0.z = Invert * (id0.z - id1.z * Factor00);
            id0.w = Invert * (id0.w - id1.w * Factor00);
            // The id vectors now form the matrix E with E * m = identity, so idN is written out as
            // row N of o.
            o.m00 = id0.x; o.m01 = id0.y; o.m02 = id0.z; o.m03 = id0.w;
            o.m10 = id1.x; o.m11 = id1.y; o.m12 = id1.z; o.m13 = id1.w;
            o.m20 = id2.x; o.m21 = id2.y; o.m22 = id2.z; o.m23 = id2.w;
            o.m30 = id3.x; o.m31 = id3.y; o.m32 = id3.z; o.m33 = id3.w;
            return true;
        }

        /// <summary>
        /// Passes m as both input and output. This works because Inverse copies m into locals
        /// first; on a false return m itself becomes the zero matrix.
        /// </summary>
        public static bool Inverse(ref Matrix4x4G m)
        {
            return Inverse(ref m, out m);
        }

        public static void Transpose(ref Matrix4x4G m, out Matrix4x4G o)
        {
            // Off-diagonal entries are saved to locals before any write so Transpose(ref m) can
            // pass one variable as both arguments. The diagonal is copied directly because it does
            // not move.
            var m01 = m.m01;
            var m02 = m.m02;
            var m03 = m.m03;
            var m10 = m.m10;
            var m12 = m.m12;
            var m13 = m.m13;
            var m20 = m.m20;
            var m21 = m.m21;
            var m23 = m.m23;
            var m30 = m.m30;
            var m31 = m.m31;
            var m32 = m.m32;
            o.m00 = m.m00;
            o.m11 = m.m11;
            o.m22 = m.m22;
            o.m33 = m.m33;
            o.m01 = m10;
            o.m02 = m20;
            o.m03 = m30;
            o.m10 = m01;
            o.m12 = m21;
            o.m13 = m31;
            o.m20 = m02;
            o.m21 = m12;
            o.m23 = m32;
            o.m30 = m03;
            o.m31 = m13;
            o.m32 = m23;
        }

        public static void Transpose(ref Matrix4x4G m)
        {
            Transpose(ref m, out m);
        }

        /// <summary>
        /// Computes lhs * rhs: entry (r, c) is row r of lhs dotted with column c of rhs. The output
        /// is built in a local and written last, so it may be the same variable as lhs or rhs.
        /// </summary>
        public static void Mult(ref Matrix4x4G lhs, ref Matrix4x4G rhs, out Matrix4x4G result)
        {
            Matrix4x4G matrixx;
            matrixx.m00 = lhs.m00 * rhs.m00 + lhs.m01 * rhs.m10 + lhs.m02 * rhs.m20 + lhs.m03 * rhs.m30;
            matrixx.m01 = lhs.m00 * rhs.m01 + lhs.m01 * rhs.m11 + lhs.m02 * rhs.m21 + lhs.m03 * rhs.m31;
            matrixx.m02 = lhs.m00 * rhs.m02 + lhs.m01 * rhs.m12 + lhs.m02 * rhs.m22 + lhs.m03 * rhs.m32;
            matrixx.m03 = lhs.m00 * rhs.m03 + lhs.m01 * rhs.m13 + lhs.m02 * rhs.m23 + lhs.m03 * rhs.m33;
            matrixx.m10 = lhs.m10 * rhs.m00 + lhs.m11 * rhs.m10 + lhs.m12 * rhs.m20 + lhs.m13 * rhs.m30;
            matrixx.m11 = lhs.m10 * rhs.m01 + lhs.m11 * rhs.m11 + lhs.m12 * rhs.m21 + lhs.m13 * rhs.m31;
            matrixx.m12 = lhs.m10 * rhs.m02 + lhs.m11 * rhs.m12 + lhs.m12 * rhs.m22 + lhs.m13 * rhs.m32;
            matrixx.m13 = lhs.m10 * rhs.m03 + lhs.m11 * rhs.m13 + lhs.m12 * rhs.m23 + lhs.m13 * rhs.m33;
            matrixx.m20 = lhs.m20 * rhs.m00 + lhs.m21 * rhs.m10 + lhs.m22 * rhs.m20 + lhs.m23 * rhs.m30;
            matrixx.m21 = lhs.m20 * rhs.m01 + lhs.m21 * rhs.m11 + lhs.m22 * rhs.m21 + lhs.m23 * rhs.m31;
            matrixx.m22 = lhs.m20 * rhs.m02 + lhs.m21 * rhs.m12 + lhs.m22 * rhs.m22 + lhs.m23 * rhs.m32;
            matrixx.m23 = lhs.m20 * rhs.m03 + lhs.m21 * rhs.m13 + lhs.m22 * rhs.m23 + lhs.m23 * rhs.m33;
            matrixx.m30 = lhs.m30 * rhs.m00 + lhs.m31 * rhs.m10 + lhs.m32 * rhs.m20 + lhs.m33 * rhs.m30;
            matrixx.m31 = lhs.m30 * rhs.m01 + lhs.m31 * rhs.m11 + lhs.m32 * rhs.m21 + lhs.m33 * rhs.m31;
            matrixx.m32 = lhs.m30 * rhs.m02 + lhs.m31 * rhs.m12 + lhs.m32 * rhs.m22 + lhs.m33 * rhs.m32;
            matrixx.m33 = lhs.m30 * rhs.m03 + lhs.m31 * rhs.m13 + lhs.m32 * rhs.m23 + lhs.m33 * rhs.m33;
            result = matrixx;
        }

        /// <summary>
        /// With a treated as a column vector, result component r is row r of b dotted with a, i.e.
        /// b * a. The sum is built in v, so result may be the same variable as a.
        /// </summary>
        public static void Mult(ref Vector4G a, ref Matrix4x4G b, out Vector4G result)
        {
            Vector4G v;
            v.x = b.m00 * a.x + b.m01 * a.y + b.m02 * a.z + b.m03 * a.w;
            v.y = b.m10 * a.x + b.m11 * a.y + b.m12 * a.z + b.m13 * a.w;
            v.z = b.m20 * a.x + b.m21 * a.y + b.m22 * a.z + b.m23 * a.w;
            v.w = b.m30 * a.x + b.m31 * a.y + b.m32 * a.z + b.m33 * a.w;
            result = v;
        }

        /// <summary>
        /// Entries not listed default to 0. A static readonly field cannot be passed to a ref
        /// parameter outside a static constructor, so copy identity into a local before handing it
        /// to these methods.
        /// </summary>
        public static readonly Matrix4x4G identity = new Matrix4x4G
        {
            m00 = 1,
            m11 = 1,
            m22 = 1,
            m33 = 1,
        };

        /// <summary>
        /// Transforms a point with an implied w of 1, then divides by the resulting w. For an
        /// affine matrix (bottom row 0, 0, 0, 1) inverseW is 1. If the w sum is 0, the double divide
        /// gives infinity rather than an exception, and the components become infinite or NaN.
        /// </summary>
        public static void Mult(ref Vector3G a, ref Matrix4x4G b, out Vector3G result)
        {
            Vector3G v;
            var inverseW = 1.0 / (b.m30 * a.x + b.m31 * a.y + b.m32 * a.z + b.m33);
            v.x = inverseW * (b.m00 * a.x + b.m01 * a.y + b.m02 * a.z + b.m03);
            v.y = inverseW * (b.m10 * a.x + b.m11 * a.y + b.m12 * a.z + b.m13);
            v.z = inverseW * (b.m20 * a.x + b.m21 * a.y + b.m22 * a.z + b.m23);
            result = v;
        }

        /// <summary>
        /// Treats a as a point with w = 1 and ignores the bottom row, so there is no w sum or
        /// divide. For a matrix whose bottom row is 0, 0, 0, 1 this gives the same result as the
        /// dividing Mult.
        /// </summary>
        public static void Mult3x4(ref Vector3G a, ref Matrix4x4G b, out Vector3G result)
        {
            Vector3G v;
            v.x = b.m00 * a.x + b.m01 * a.y + b.m02 * a.z + b.m03;
            v.y = b.m10 * a.x + b.m11 * a.y + b.m12 * a.z + b.m13;
            v.z = b.m20 * a.x + b.m21 * a.y + b.m22 * a.z + b.m23;
            result = v;
        }

        /// <summary>
        /// Uses only the upper-left 3x3 block, so the translation in column 3 never applies. Suits
        /// directions and offsets rather than positions.
        /// </summary>
        public static void Mult3x3(ref Vector3G a, ref Matrix4x4G b, out Vector3G result)
        {
            Vector3G v;
            v.x = b.m00 * a.x + b.m01 * a.y + b.m02 * a.z;
            v.y = b.m10 * a.x + b.m11 * a.y + b.m12 * a.z;
            v.z = b.m20 * a.x + b.m21 * a.y + b.m22 * a.z;
            result = v;
        }

        /// <summary>
        /// Builds a diagonal matrix of scale.x, scale.y, scale.z and 1, writing all sixteen entries
        /// as the out parameter requires.
        /// </summary>
        public static void Scale(ref Vector3G scale, out Matrix4x4G v)
        {
            v.m00 = scale.x;
            v.m10 = 0;
            v.m20 = 0;
            v.m30 = 0;
            v.m01 = 0;
            v.m11 = scale.y;
            v.m21 = 0;
            v.m31 = 0;
            v.m02 = 0;
            v.m12 = 0;
            v.m22 = scale.z;
            v.m32 = 0;
            v.m03 = 0;
            v.m13 = 0;
            v.m23 = 0;
            v.m33 = 1;
        }

        /// <summary>
        /// MultiplyPoint divides by the transformed w, MultiplyPoint3x4 assumes a bottom row of 0,
        /// 0, 0, 1, and MultiplyVector drops translation. Each passes this by ref, so the matrix is
        /// read in place.
        /// </summary>
        public void MultiplyPoint(ref Vector3G a, out Vector3G v)
        {
            Mult(ref a, ref this, out v);
        }

        public void MultiplyPoint3x4(ref Vector3G a, out Vector3G v)
        {
            Mult3x4(ref a, ref this, out v);
        }

        public void MultiplyVector(ref Vector3G a, out Vector3G v)
        {
            Mult3x3(ref a, ref this, out v);
        }

        /// <summary>
        /// These overloads overwrite a with its transformed value. Mult, Mult3x4 and Mult3x3
        /// compute into a local before assigning the output, so a is fully read before it changes.
        /// </summary>
        public void MultiplyPoint(ref Vector3G a)
        {
            Mult(ref a, ref this, out a);
        }

        public void MultiplyPoint3x4(ref Vector3G a)
        {
            Mult3x4(ref a, ref this, out a);
        }

        public void MultiplyVector(ref Vector3G a)
        {
            Mult3x3(ref a, ref this, out a);
        }

        /// <summary>
        /// Forwards to the Vector4G Mult, which computes this * row with row treated as a column
        /// vector.
        /// </summary>
        public void MultiplyRow(ref Vector4G row, out Vector4G v)
        {
            Mult(ref row, ref this, out v);
        }

        /// <summary>
        /// Builds translation * rotation * scale. The 3x3 block is the rotation matrix of the
        /// quaternion with column j multiplied by scale component j. Translation fills column 3 and
        /// the bottom row is 0, 0, 0, 1. The quaternion is used as given, without normalising.
        /// </summary>
        public static bool TRS(ref Vector3G translation, ref QuaternionG rotation, ref Vector3G scale, out Matrix4x4G v)
        {
            // Example: the identity quaternion (0, 0, 0, 1) makes all nine products 0, giving a
            // diagonal of scale.x, scale.y, scale.z.
            var xx = rotation.x * rotation.x;
            var xy = rotation.x * rotation.y;
            var xz = rotation.x * rotation.z;
            var xw = rotation.x * rotation.w;
            var yy = rotation.y * rotation.y;
            var yz = rotation.y * rotation.z;
            var yw = rotation.y * rotation.w;
            var zz = rotation.z * rotation.z;
            var zw = rotation.z * rotation.w;
            v.m00 = (1.0 - 2.0 * (yy + zz)) * scale.x;
            v.m01 = 2.0 * (xy - zw) * scale.y;
            v.m02 = 2.0 * (xz + yw) * scale.z;
            v.m10 = 2.0 * (xy + zw) * scale.x;
            v.m11 = (1.0 - 2.0 * (xx + zz)) * scale.y;
            v.m12 = 2.0 * (yz - xw) * scale.z;
            v.m20 = 2.0 * (xz - yw) * scale.x;
            v.m21 = 2.0 * (yz + xw) * scale.y;
            v.m22 = (1.0 - 2.0 * (xx + yy)) * scale.z;
            v.m03 = translation.x;
            v.m13 = translation.y;
            v.m23 = translation.z;
            v.m30 = 0;
            v.m31 = 0;
            v.m32 = 0;
            v.m33 = 1;
            // The matrix is written whatever the outcome. The bool only reports whether the
            // squared length lies strictly between 0.99980001 and 1.00020001, which are 0.9999
            // squared and 1.0001 squared; the identity quaternion gives 1 and returns true.
            var lengthSquared = xx + yy + zz + rotation.w * rotation.w;
            return lengthSquared > 0.99980001 && lengthSquared < 1.00020001;
        }

        /// <summary>
        /// The flat index follows the memory layout: 0..3 is column 0 from top to bottom, 4..7 is
        /// column 1, and so on, so index 6 is m21. Other values throw IndexOutOfRangeException, and
        /// there is no setter.
        /// </summary>
        public double this[int i]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        return m00;

                    case 1:
                        return m10;

                    case 2:
                        return m20;

                    case 3:
                        return m30;

                    case 4:
                        return m01;

                    case 5:
                        return m11;

                    case 6:
                        return m21;

                    case 7:
                        return m31;

                    case 8:
                        return m02;

                    case 9:
                        return m12;

                    case 10:
                        return m22;

                    case 11:
                        return m32;

                    case 12:
                        return m03;

                    case 13:
                        return m13;

                    case 14:
                        return m23;

                    case 15:
                        return m33;

                    default:
                        throw new IndexOutOfRangeException("Invalid matrix index!");
                }
            }
        }

        /// <summary>
        /// Maps (row, col) to row + col * 4. Example: row 1, col 2 gives 9, which is m12. A
        /// combined value below 0 or above 15 throws from the flat indexer.
        /// </summary>
        public double this[int row, int col]
        {
            get
            {
                return this[row + (col * 4)];
            }
        }

        /// <summary>
        /// right == left, top == bottom or far == near make the matching divide infinite or NaN.
        /// Example: left -1 and right 1 give m00 = 1 and m03 = 0. The ref parameters are only read.
        /// </summary>
        public static void Orthographic(ref double left, ref double right, ref double bottom, ref double top, ref double near, ref double far, out Matrix4x4G v)
        {
            var width = right - left;
            v.m00 = 2 / width;
            v.m10 = 0;
            v.m20 = 0;
            v.m30 = 0;
            var height = top - bottom;
            v.m01 = 0;
            v.m11 = 2 / height;
            v.m21 = 0;
            v.m31 = 0;
            double depth = far - near;
            v.m02 = 0;
            v.m12 = 0f;
            // The negative depth term maps eye-space z = -near to -1 and z = -far to +1. Example:
            // near 1, far 3 gives m22 = -1 and m23 = -2, so z = -1 becomes 1 - 2 = -1 and z = -3
            // becomes 3 - 2 = 1.
            v.m22 = -2 / depth;
            v.m32 = 0;
            // The translation column recentres each range. Example: left 0, right 4 gives width 4,
            // m00 = 0.5 and m03 = -1, so x = 0 maps to -1 and x = 4 maps to +1.
            v.m03 = -((right + left) / width);
            v.m13 = -((top + bottom) / height);
            v.m23 = -((far + near) / depth);
            v.m33 = 1;
        }

        public static void Perspective(ref double fovyInDegrees, ref double aspectRatio, ref double znear, ref double zfar, out Matrix4x4G v)
        {
            // fovyInDegrees * PI / 360 is half the vertical angle in radians, so halfHeight is half
            // the near-plane height. Example: 90 degrees gives tan 45° = 1, so halfHeight = znear,
            // m11 = 1, and m00 = 1 / aspectRatio.
            var halfHeight = znear * Math.Tan(fovyInDegrees * Math.PI / 360.0);
            var halfWidth = halfHeight * aspectRatio;
            // twoNear / width reduces to znear / halfWidth, so m11 = 1 / tan(half angle) and m00 =
            // m11 / aspectRatio; the float literal 2f widens exactly to double.
            var twoNear = 2f * znear;
            var width = halfWidth * 2f;
            var height = halfHeight * 2f;
            var depth = zfar - znear;
            v.m00 = twoNear / width;
            v.m10 = 0f;
            v.m20 = 0f;
            v.m30 = 0f;
            v.m01 = 0f;
            v.m11 = twoNear / height;
            v.m21 = 0f;
            v.m31 = 0f;
            // These entries are 0 for any finite non-zero width or height; if the size is 0, 0 / 0
            // gives NaN.
            v.m02 = 0f / width;
            v.m12 = 0f / height;
            // m32 = -1 makes clip w equal -z, which supplies the later divide by w. Example: near
            // 1, far 3 gives m22 = -2 and m23 = -3, so z = -1 ends at -1 / 1 = -1 and z = -3 at 3
            // / 3 = 1. zfar equal to znear makes depth 0.
            v.m22 = (-zfar - znear) / depth;
            v.m32 = -1f;
            v.m03 = 0f;
            v.m13 = 0f;
            v.m23 = (-twoNear * zfar) / depth;
            v.m33 = 0f;
        }

        /// <summary>
        /// Replaces row 2 of the projection so that row 2 + row 3 equals a scaled copy of
        /// clipPlane, turning the clip test z &gt;= -w into a test against that plane. Rows 0, 1
        /// and 3 are copied unchanged into v.
        /// </summary>
        public static void ObliqueMatrix(ref Matrix4x4G projection, ref Vector4G clipPlane, out Matrix4x4G v)
        {
            Vector4G vector;
            double scale;
            Vector4G vector2;
            Matrix4x4G projectionInverse;
            // If Inverse returns false, projectionInverse is all zeros, vector2 stays zero, and
            // scale below becomes infinite, spreading infinity or NaN into row 2.
            Inverse(ref projection, out projectionInverse);
            // vector2 becomes inverse(projection) * (sign x, sign y, 1, 1): inverse columns 0 and
            // 1 are added or subtracted by the sign of the plane component, or left out when it is
            // 0, and columns 2 and 3 are always added.
            if (clipPlane.x < 0.0)
            {
                vector2.x = -projectionInverse.m00;
                vector2.y = -projectionInverse.m10;
                vector2.z = -projectionInverse.m20;
                vector2.w = -projectionInverse.m30;
            }
            else if (clipPlane.x > 0.0)
            {
                vector2.x = projectionInverse.m00;
                vector2.y = projectionInverse.m10;
                vector2.z = projectionInverse.m20;
                vector2.w = projectionInverse.m30;
            }
            else
            {
                vector2.x = 0.0;
                vector2.y = 0.0;
                vector2.z = 0.0;
                vector2.w = 0.0;
            }
            if (clipPlane.y < 0.0)
            {
                vector2.x = vector2.x + -projectionInverse.m01;
                vector2.y = vector2.y + -projectionInverse.m11;
                vector2.z = vector2.z + -projectionInverse.m21;
                vector2.w = vector2.w + -projectionInverse.m31;
            }
            else if (clipPlane.y > 0.0)
            {
                vector2.x = vector2.x + projectionInverse.m01;
                vector2.y = vector2.y + projectionInverse.m11;
                vector2.z = vector2.z + projectionInverse.m21;
                vector2.w = vector2.w + projectionInverse.m31;
            }
            vector2.x = vector2.x + projectionInverse.m02 + projectionInverse.m03;
            vector2.y = vector2.y + projectionInverse.m12 + projectionInverse.m13;
            vector2.z = vector2.z + projectionInverse.m22 + projectionInverse.m23;
            vector2.w = vector2.w + projectionInverse.m32 + projectionInverse.m33;
            // scale makes vector · vector2 equal 2. Because projection * vector2 is (sign x, sign
            // y, 1, 1), row 3 · vector2 is 1, so the new row 2 · vector2 is 2 - 1 = 1 and that
            // corner stays at depth 1. A zero dot product gives an infinite scale.
            scale = 2.0 / (clipPlane.x * vector2.x + clipPlane.y * vector2.y + clipPlane.z * vector2.z + clipPlane.w * vector2.w);
            vector.x = clipPlane.x * scale;
            vector.y = clipPlane.y * scale;
            vector.z = clipPlane.z * scale;
            vector.w = clipPlane.w * scale;
            v.m00 = projection.m00;
            v.m10 = projection.m10;
            // Row 2 becomes vector minus row 3, so row 2 + row 3 = vector and the near test z + w
            // >= 0 becomes vector · p >= 0.
            v.m20 = vector.x - projection.m30;
            v.m30 = projection.m30;
            v.m01 = projection.m01;
            v.m11 = projection.m11;
            v.m21 = vector.y - projection.m31;
            v.m31 = projection.m31;
            v.m02 = projection.m02;
            v.m12 = projection.m12;
            v.m22 = vector.z - projection.m32;
            v.m32 = projection.m32;
            v.m03 = projection.m03;
            v.m13 = projection.m13;
            v.m23 = vector.w - projection.m33;
            v.m33 = projection.m33;
        }

        /// <summary>
        /// In-place form of the overload above with the same vector2 and scale, but only row 2 of
        /// projection is overwritten. The inverse is taken before any write, and row 3, which the
        /// new row is built from, is left unchanged.
        /// </summary>
        public static void ObliqueMatrix(ref Matrix4x4G projection, ref Vector4G clipPlane)
        {
            Vector4G vector;
            double scale;
            Vector4G vector2;
            Matrix4x4G projectionInverse;
            Inverse(ref projection, out projectionInverse);
            if (clipPlane.x < 0.0)
            {
                vector2.x = -projectionInverse.m00;
                vector2.y = -projectionInverse.m10;
                vector2.z = -projectionInverse.m20;
                vector2.w = -projectionInverse.m30;
            }
            else if (clipPlane.x > 0.0)
            {
                vector2.x = projectionInverse.m00;
                vector2.y = projectionInverse.m10;
                vector2.z = projectionInverse.m20;
                vector2.w = projectionInverse.m30;
            }
            else
            {
                vector2.x = 0.0;
                vector2.y = 0.0;
                vector2.z = 0.0;
                vector2.w = 0.0;
            }
            if (clipPlane.y < 0.0)
            {
                vector2.x = vector2.x + -projectionInverse.m01;
                vector2.y = vector2.y + -projectionInverse.m11;
                vector2.z = vector2.z + -projectionInverse.m21;
                vector2.w = vector2.w + -projectionInverse.m31;
            }
            else if (clipPlane.y > 0.0)
            {
                vector2.x = vector2.x + projectionInverse.m01;
                vector2.y = vector2.y + projectionInverse.m11;
                vector2.z = vector2.z + projectionInverse.m21;
                vector2.w = vector2.w + projectionInverse.m31;
            }
            vector2.x = vector2.x + projectionInverse.m02 + projectionInverse.m03;
            vector2.y = vector2.y + projectionInverse.m12 + projectionInverse.m13;
            vector2.z = vector2.z + projectionInverse.m22 + projectionInverse.m23;
            vector2.w = vector2.w + projectionInverse.m32 + projectionInverse.m33;
            scale = 2.0 / (clipPlane.x * vector2.x + clipPlane.y * vector2.y + clipPlane.z * vector2.z + clipPlane.w * vector2.w);
            vector.x = clipPlane.x * scale;
            vector.y = clipPlane.y * scale;
            vector.z = clipPlane.z * scale;
            vector.w = clipPlane.w * scale;
            projection.m20 = vector.x - projection.m30;
            projection.m21 = vector.y - projection.m31;
            projection.m22 = vector.z - projection.m32;
            projection.m23 = vector.w - projection.m33;
        }

        /// <summary>
        /// Builds I - 2nnᵀ in the 3x3 block and -2wn in column 3, with n = (plane.x, plane.y,
        /// plane.z), which reflects across n · p + w = 0 when n has length 1. Example: plane (0, 1,
        /// 0, -2), the plane y = 2, gives m11 = -1 and m13 = 4, so y = 0 maps to 4.
        /// </summary>
        public static void ReflectionMatrix(ref Vector4G plane, out Matrix4x4G v)
        {
            v.m00 = 1.0f - 2.0f * plane.x * plane.x;
            v.m01 = -2.0f * plane.x * plane.y;
            v.m02 = -2.0f * plane.x * plane.z;
            v.m03 = -2.0f * plane.w * plane.x;
            v.m10 = -2.0f * plane.y * plane.x;
            v.m11 = 1.0f - 2.0f * plane.y * plane.y;
            v.m12 = -2.0f * plane.y * plane.z;
            v.m13 = -2.0f * plane.w * plane.y;
            v.m20 = -2.0f * plane.z * plane.x;
            v.m21 = -2.0f * plane.z * plane.y;
            v.m22 = 1.0f - 2.0f * plane.z * plane.z;
            v.m23 = -2.0f * plane.w * plane.z;
            v.m30 = 0.0f;
            v.m31 = 0.0f;
            v.m32 = 0.0f;
            v.m33 = 1.0f;
        }

        /// <summary>
        /// Compares every entry with exact ==, so a NaN entry makes a matrix unequal even to
        /// itself, and -0 equals 0. The &amp;&amp; chain stops at the first mismatch. This overload
        /// reads both operands in place.
        /// </summary>
        public static bool Equals(ref Matrix4x4G a, ref Matrix4x4G b)
        {
            return a.m30 == b.m30 && a.m22 == b.m22 && a.m32 == b.m32 && a.m11 == b.m11 && a.m31 == b.m31 && a.m00 == b.m00 && a.m21 == b.m21 && a.m10 == b.m10 && a.m01 == b.m01 && a.m20 == b.m20 && a.m12 == b.m12 && a.m02 == b.m02 && a.m23 == b.m23 && a.m03 == b.m03 && a.m13 == b.m13 && a.m33 == b.m33;
        }

        /// <summary>
        /// Same comparison as the ref overload, but both 128-byte matrices arrive as copies.
        /// </summary>
        public static bool Equals(Matrix4x4G a, Matrix4x4G b)
        {
            return a.m30 == b.m30 && a.m22 == b.m22 && a.m32 == b.m32 && a.m11 == b.m11 && a.m31 == b.m31 && a.m00 == b.m00 && a.m21 == b.m21 && a.m10 == b.m10 && a.m01 == b.m01 && a.m20 == b.m20 && a.m12 == b.m12 && a.m02 == b.m02 && a.m23 == b.m23 && a.m03 == b.m03 && a.m13 == b.m13 && a.m33 == b.m33;
        }
    }
}
