/*
 * Holds four three-component rows a to d and blends them with four weights, row a by x, b by y, c
 * by z and d by w, summed per component. Mix has three overloads that differ only in where the
 * three sums go: a V3, a radii_t or an rgb_t. Six MixLinear and MixSpherical wrappers choose a
 * mixer_t weight vector for each overload. Write emits the rows as a JSON object keyed a to d, and
 * Read accepts that form.
 */
using Facepunch.Utility;
using UnityEngine;

namespace Facepunch.Sky.Structs
{
    public struct M34
    {
        public V3 a;
        public V3 b;
        public V3 c;
        public V3 d;

        public static void Mix(ref M34 s, ref V4 m, out V3 v)
        {
            // Weights (0, 0, 1, 0) return row c; weights (0.5, 0, 0, 0.5) with a.x 2 and d.x 4
            // give 3.
            v.x = s.a.x * m.x + s.b.x * m.y + s.c.x * m.z + s.d.x * m.w;
            v.y = s.a.y * m.x + s.b.y * m.y + s.c.y * m.z + s.d.y * m.w;
            v.z = s.a.z * m.x + s.b.z * m.y + s.c.z * m.z + s.d.z * m.w;
        }

        public static void Mix(ref M34 s, ref V4 m, out radii_t v)
        {
            // Component x becomes planet, y becomes atmosphere and z becomes camera.
            v.planet = s.a.x * m.x + s.b.x * m.y + s.c.x * m.z + s.d.x * m.w;
            v.atmosphere = s.a.y * m.x + s.b.y * m.y + s.c.y * m.z + s.d.y * m.w;
            v.camera = s.a.z * m.x + s.b.z * m.y + s.c.z * m.z + s.d.z * m.w;
        }

        public static void Mix(ref M34 s, ref V4 m, out rgb_t v)
        {
            // Component x becomes r, y becomes g and z becomes b.
            v.r = s.a.x * m.x + s.b.x * m.y + s.c.x * m.z + s.d.x * m.w;
            v.g = s.a.y * m.x + s.b.y * m.y + s.c.y * m.z + s.d.y * m.w;
            v.b = s.a.z * m.x + s.b.z * m.y + s.c.z * m.z + s.d.z * m.w;
        }

        /// <summary>
        /// Assigns all twelve components, as out requires.
        /// </summary>
        public static void Copy(ref M34 src, out M34 dst)
        {
            dst.a.x = src.a.x;
            dst.a.y = src.a.y;
            dst.a.z = src.a.z;
            dst.b.x = src.b.x;
            dst.b.y = src.b.y;
            dst.b.z = src.b.z;
            dst.c.x = src.c.x;
            dst.c.y = src.c.y;
            dst.c.z = src.c.z;
            dst.d.x = src.d.x;
            dst.d.y = src.d.y;
            dst.d.z = src.d.z;
        }

        /// <summary>
        /// The linear and spherical wrappers differ only in which mixer_t weight vector reaches
        /// Mix; the blend formula is the same.
        /// </summary>
        public static void MixLinear(ref M34 s, ref mixer_t m, out radii_t v)
        {
            M34.Mix(ref s, ref m.linear, out v);
        }

        public static void MixSpherical(ref M34 s, ref mixer_t m, out radii_t v)
        {
            M34.Mix(ref s, ref m.spherical, out v);
        }

        public static void MixLinear(ref M34 s, ref mixer_t m, out V3 v)
        {
            M34.Mix(ref s, ref m.linear, out v);
        }

        public static void MixSpherical(ref M34 s, ref mixer_t m, out V3 v)
        {
            M34.Mix(ref s, ref m.spherical, out v);
        }

        public static void MixLinear(ref M34 s, ref mixer_t m, out rgb_t v)
        {
            M34.Mix(ref s, ref m.linear, out v);
        }

        public static void MixSpherical(ref M34 s, ref mixer_t m, out rgb_t v)
        {
            M34.Mix(ref s, ref m.spherical, out v);
        }

        #region Reader/Writer Functions

        public static void Write(JSONStream stream, ref M34 value)
        {
            stream.WriteObjectStart();

            stream.WriteProperty("a");
            V3.Write(stream, ref value.a);
            stream.WriteProperty("b");
            V3.Write(stream, ref value.b);
            stream.WriteProperty("c");
            V3.Write(stream, ref value.c);
            stream.WriteProperty("d");
            V3.Write(stream, ref value.d);

            stream.WriteObjectEnd();
        }

        public static void Read(JSONStream stream, ref M34 value)
        {
            stream.ReadObjectStart();

            string property;
            // Absent keys leave the caller's rows untouched because value is passed by ref, and
            // unknown keys match no case.
            while (stream.ReadNextProperty(out property))
            {
                switch (property)
                {
                    case "a":
                        V3.Read(stream, ref value.a);
                        break;

                    case "b":
                        V3.Read(stream, ref value.b);
                        break;

                    case "c":
                        V3.Read(stream, ref value.c);
                        break;

                    case "d":
                        V3.Read(stream, ref value.d);
                        break;
                }
            }
        }

        #endregion
    }
}
