using UnityEngine;

namespace Facepunch.Geometry
{
    /// <summary>
    /// An affine transform laid out as Matrix4x4: row r, column c is mRC, and the translation is
    /// the last column (m03, m13, m23).
    /// </summary>
    public struct Matrix
    {
        public float m00, m01, m02, m03;
        public float m10, m11, m12, m13;
        public float m20, m21, m22, m23;
        public float m30, m31, m32, m33;

        /// <summary>
        /// Turns and moves a point.
        /// </summary>
        public static Point operator *(Matrix m, Point p)
        {
            Point r;
            r.x = m.m00 * p.x + m.m01 * p.y + m.m02 * p.z + m.m03;
            r.y = m.m10 * p.x + m.m11 * p.y + m.m12 * p.z + m.m13;
            r.z = m.m20 * p.x + m.m21 * p.y + m.m22 * p.z + m.m23;
            return r;
        }

        /// <summary>
        /// Turns a direction; the translation is not applied.
        /// </summary>
        public static Vector operator *(Matrix m, Vector v)
        {
            Vector r;
            r.x = m.m00 * v.x + m.m01 * v.y + m.m02 * v.z;
            r.y = m.m10 * v.x + m.m11 * v.y + m.m12 * v.z;
            r.z = m.m20 * v.x + m.m21 * v.y + m.m22 * v.z;
            return r;
        }

        /// <summary>
        /// Every component made non-negative.
        /// </summary>
        public static Matrix operator +(Matrix m)
        {
            Matrix r;
            r.m00 = m.m00 < 0 ? -m.m00 : m.m00; r.m01 = m.m01 < 0 ? -m.m01 : m.m01; r.m02 = m.m02 < 0 ? -m.m02 : m.m02; r.m03 = m.m03 < 0 ? -m.m03 : m.m03;
            r.m10 = m.m10 < 0 ? -m.m10 : m.m10; r.m11 = m.m11 < 0 ? -m.m11 : m.m11; r.m12 = m.m12 < 0 ? -m.m12 : m.m12; r.m13 = m.m13 < 0 ? -m.m13 : m.m13;
            r.m20 = m.m20 < 0 ? -m.m20 : m.m20; r.m21 = m.m21 < 0 ? -m.m21 : m.m21; r.m22 = m.m22 < 0 ? -m.m22 : m.m22; r.m23 = m.m23 < 0 ? -m.m23 : m.m23;
            r.m30 = m.m30 < 0 ? -m.m30 : m.m30; r.m31 = m.m31 < 0 ? -m.m31 : m.m31; r.m32 = m.m32 < 0 ? -m.m32 : m.m32; r.m33 = m.m33 < 0 ? -m.m33 : m.m33;
            return r;
        }

        /// <summary>
        /// Maps a radius: the distance times the longest of the three axis columns, so that a
        /// sphere still covers what the transform makes of it.
        /// </summary>
        public static float operator *(Matrix m, float distance)
        {
            float x = Solve.SquareLength(m.m00, m.m10, m.m20);
            float y = Solve.SquareLength(m.m01, m.m11, m.m21);
            float z = Solve.SquareLength(m.m02, m.m12, m.m22);
            float max = x > y ? (x > z ? x : z) : (y > z ? y : z);
            return Solve.SquareRoot(max) * distance;
        }

        public static implicit operator Matrix(Matrix4x4 value)
        {
            Matrix m;
            m.m00 = value.m00; m.m01 = value.m01; m.m02 = value.m02; m.m03 = value.m03;
            m.m10 = value.m10; m.m11 = value.m11; m.m12 = value.m12; m.m13 = value.m13;
            m.m20 = value.m20; m.m21 = value.m21; m.m22 = value.m22; m.m23 = value.m23;
            m.m30 = value.m30; m.m31 = value.m31; m.m32 = value.m32; m.m33 = value.m33;
            return m;
        }

        public override string ToString()
        {
            return "{Matrix}";
        }
    }
}
