/*
 * Holds an offset or direction as three floats, with negation, scaling and a conversion to
 * Vector3; Matrix applies to it without translation, and Point adds or subtracts it.
 */
using UnityEngine;

namespace Facepunch.Geometry
{
    /// <summary>
    /// A direction or offset; a matrix turns it without moving it.
    /// </summary>
    public struct Vector
    {
        public float x, y, z;

        public Vector(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector operator -(Vector value)
        {
            Vector v;
            v.x = -value.x;
            v.y = -value.y;
            v.z = -value.z;
            return v;
        }

        /// <summary>
        /// Scales each component: (1, -2, 0) times 3 is (3, -6, 0), and a negative factor also
        /// flips the direction.
        /// </summary>
        public static Vector operator *(Vector value, float scale)
        {
            Vector v;
            v.x = value.x * scale;
            v.y = value.y * scale;
            v.z = value.z * scale;
            return v;
        }

        public static implicit operator Vector3(Vector value)
        {
            return new Vector3(value.x, value.y, value.z);
        }

        public override string ToString()
        {
            return "{Vector}";
        }
    }
}
