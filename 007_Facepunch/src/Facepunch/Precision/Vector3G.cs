using UnityEngine;

namespace Facepunch.Precision
{
    /// <summary>
    /// Double-precision vector; only the fields, so callers may fill it field by field.
    /// </summary>
    public struct Vector3G
    {
        public double x;
        public double y;
        public double z;

        public Vector3G(Vector3 v)
        {
            x = v.x;
            y = v.y;
            z = v.z;
        }
    }
}
