/*
 * Holds a per-axis extent, as filled by GetBounds, with a componentwise conversion from Vector3.
 */
using UnityEngine;

namespace Facepunch.Geometry
{
    /// <summary>
    /// Extent along each axis.
    /// </summary>
    public struct Scale
    {
        public float x, y, z;

        public Scale(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Components pass through unchecked, so negative extents are kept as they are.
        /// </summary>
        public static implicit operator Scale(Vector3 value)
        {
            Scale s;
            s.x = value.x;
            s.y = value.y;
            s.z = value.z;
            return s;
        }

        public override string ToString()
        {
            return "{Scale}";
        }
    }
}
