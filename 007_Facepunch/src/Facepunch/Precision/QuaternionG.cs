using UnityEngine;

namespace Facepunch.Precision
{
    /// <summary>
    /// Double-precision quaternion. The operations read all of their input before they write, so
    /// the same variable may be passed in and out.
    /// </summary>
    public struct QuaternionG
    {
        public double x;
        public double y;
        public double z;
        public double w;

        public QuaternionG(Quaternion q)
        {
            x = q.x;
            y = q.y;
            z = q.z;
            w = q.w;
        }

        /// <summary>
        /// Rotates v by q.
        /// </summary>
        public static void Mult(ref QuaternionG q, ref Vector3G v, out Vector3G o)
        {
            double x2 = q.x * 2, y2 = q.y * 2, z2 = q.z * 2;
            double xx = q.x * x2, yy = q.y * y2, zz = q.z * z2;
            double xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
            double wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
            double vx = v.x, vy = v.y, vz = v.z;
            o.x = (1 - (yy + zz)) * vx + (xy - wz) * vy + (xz + wy) * vz;
            o.y = (xy + wz) * vx + (1 - (xx + zz)) * vy + (yz - wx) * vz;
            o.z = (xz - wy) * vx + (yz + wx) * vy + (1 - (xx + yy)) * vz;
        }

        /// <summary>
        /// The product lhs * rhs: rotating by it rotates by rhs first, then by lhs.
        /// </summary>
        public static void Mult(ref QuaternionG lhs, ref QuaternionG rhs, out QuaternionG o)
        {
            double lx = lhs.x, ly = lhs.y, lz = lhs.z, lw = lhs.w;
            double rx = rhs.x, ry = rhs.y, rz = rhs.z, rw = rhs.w;
            o.x = lw * rx + lx * rw + ly * rz - lz * ry;
            o.y = lw * ry + ly * rw + lz * rx - lx * rz;
            o.z = lw * rz + lz * rw + lx * ry - ly * rx;
            o.w = lw * rw - lx * rx - ly * ry - lz * rz;
        }

        /// <summary>
        /// The conjugate over the squared length, so q times its inverse is the identity.
        /// </summary>
        public static void Invert(ref QuaternionG q, out QuaternionG o)
        {
            double n = 1 / (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            o.x = -q.x * n;
            o.y = -q.y * n;
            o.z = -q.z * n;
            o.w = q.w * n;
        }
    }
}
