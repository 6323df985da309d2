/*
 * Holds four two-component rows a to d and blends them with four weights: Mix multiplies row a by
 * weight x, b by y, c by z and d by w, and sums per component. MixLinear and MixSpherical only
 * choose which weight vector of a mixer_t to pass. Write emits the rows as a JSON object keyed a
 * to d, and Read accepts that form.
 */
using Facepunch.Utility;
using UnityEngine;

namespace Facepunch.Sky.Structs
{
    public struct M24
    {
        public V2 a;
        public V2 b;
        public V2 c;
        public V2 d;

        public static void Mix(ref M24 s, ref V4 m, out V2 v)
        {
            // Weights (0.25, 0.75, 0, 0) with a.x 0 and b.x 4 give 3, and weights (1, 0, 0, 0)
            // return row a unchanged.
            v.x = s.a.x * m.x + s.b.x * m.y + s.c.x * m.z + s.d.x * m.w;
            v.y = s.a.y * m.x + s.b.y * m.y + s.c.y * m.z + s.d.y * m.w;
        }

        /// <summary>
        /// Assigns every component, because out requires dst to be fully set before returning.
        /// </summary>
        public static void Copy(ref M24 src, out M24 dst)
        {
            dst.a.x = src.a.x;
            dst.a.y = src.a.y;
            dst.b.x = src.b.x;
            dst.b.y = src.b.y;
            dst.c.x = src.c.x;
            dst.c.y = src.c.y;
            dst.d.x = src.d.x;
            dst.d.y = src.d.y;
        }

        public static void MixLinear(ref M24 s, ref mixer_t m, out V2 v)
        {
            M24.Mix(ref s, ref m.linear, out v);
        }

        public static void MixSpherical(ref M24 s, ref mixer_t m, out V2 v)
        {
            M24.Mix(ref s, ref m.spherical, out v);
        }

        #region Reader/Writer Functions

        public static void Write(JSONStream stream, ref M24 value)
        {
            stream.WriteObjectStart();

            stream.WriteProperty("a");
            V2.Write(stream, ref value.a);
            stream.WriteProperty("b");
            V2.Write(stream, ref value.b);
            stream.WriteProperty("c");
            V2.Write(stream, ref value.c);
            stream.WriteProperty("d");
            V2.Write(stream, ref value.d);

            stream.WriteObjectEnd();
        }

        public static void Read(JSONStream stream, ref M24 value)
        {
            stream.ReadObjectStart();

            string property;
            // Keys may come in any order. A key that is absent leaves that row as the caller
            // passed it, since value is taken by ref, and other keys match no case.
            while (stream.ReadNextProperty(out property))
            {
                switch (property)
                {
                    case "a":
                        V2.Read(stream, ref value.a);
                        break;

                    case "b":
                        V2.Read(stream, ref value.b);
                        break;

                    case "c":
                        V2.Read(stream, ref value.c);
                        break;

                    case "d":
                        V2.Read(stream, ref value.d);
                        break;
                }
            }
        }

        #endregion
    }
}
