using UnityEngine;

namespace Facepunch.Geometry.Editor
{
    /// <summary>
    /// Wire shapes drawn through Gizmos, in Gizmos.matrix space.
    /// </summary>
    public static class GizmoHelper
    {
        /// <summary>
        /// A sphere at each end point and four lines joining them along the sides.
        /// </summary>
        public static void DrawWireCapsuleEndPoints(Vector3 a, float radius, Vector3 b)
        {
            Gizmos.DrawWireSphere(a, radius);
            Gizmos.DrawWireSphere(b, radius);
            Vector3 axis = b - a;
            Vector3 side = Vector3.Cross(axis, Mathf.Abs(axis.normalized.y) < 0.9f ? Vector3.up : Vector3.right).normalized * radius;
            Vector3 other = Vector3.Cross(axis.normalized, side);
            Gizmos.DrawLine(a + side, b + side);
            Gizmos.DrawLine(a - side, b - side);
            Gizmos.DrawLine(a + other, b + other);
            Gizmos.DrawLine(a - other, b - other);
        }

        public static void DrawWireCube(Vector3 center, Scale size)
        {
            Gizmos.DrawWireCube(center, new Vector3(size.x, size.y, size.z));
        }
    }
}
