/*
 * Holds four M32 rows i, j, k and l, each with two three-component parts a and b, and blends them
 * with four weights x, y, z and w applied to i, j, k and l in that order. Mix has two overloads
 * that differ only in output: an M32, or an rgb2_t whose color0 takes part a and color1 takes part
 * b. The four MixLinear and MixSpherical wrappers pass a mixer_t's linear or spherical weights to
 * the matching overload. Write emits the rows as a JSON object keyed i to l, and Read accepts that
 * form.
 */
using UnityEngine;
using Facepunch.Utility;

namespace Facepunch.Sky.Structs
{
    public struct M324
    {
        public M32 i;
        public M32 j;
        public M32 k;
        public M32 l;

        /// <summary>
        /// Each of the six outputs is one component summed over the four rows; weights (0.5, 0.5,
        /// 0, 0) give the average of i and j.
        /// </summary>
        public static void Mix(ref M324 s, ref V4 m, out M32 v)
        {
            v.a.x = s.i.a.x*m.x + s.j.a.x*m.y + s.k.a.x*m.z + s.l.a.x*m.w;
            v.a.y = s.i.a.y*m.x + s.j.a.y*m.y + s.k.a.y*m.z + s.l.a.y*m.w;
            v.a.z = s.i.a.z*m.x + s.j.a.z*m.y + s.k.a.z*m.z + s.l.a.z*m.w;
  			v.b.x = s.i.b.x*m.x + s.j.b.x*m.y + s.k.b.x*m.z + s.l.b.x*m.w;
            v.b.y = s.i.b.y*m.x + s.j.b.y*m.y + s.k.b.y*m.z + s.l.b.y*m.w;
            v.b.z = s.i.b.z*m.x + s.j.b.z*m.y + s.k.b.z*m.z + s.l.b.z*m.w;
        }

        /// <summary>
        /// Uses the same sums as the M32 overload, with a.x, a.y and a.z landing in color0's r, g
        /// and b, and b.x, b.y and b.z in color1's.
        /// </summary>
        public static void Mix(ref M324 s, ref V4 m, out rgb2_t v)
        {
            v.color0.r = s.i.a.x*m.x + s.j.a.x*m.y + s.k.a.x*m.z + s.l.a.x*m.w;
            v.color0.g = s.i.a.y*m.x + s.j.a.y*m.y + s.k.a.y*m.z + s.l.a.y*m.w;
            v.color0.b = s.i.a.z*m.x + s.j.a.z*m.y + s.k.a.z*m.z + s.l.a.z*m.w;
  			v.color1.r = s.i.b.x*m.x + s.j.b.x*m.y + s.k.b.x*m.z + s.l.b.x*m.w;
            v.color1.g = s.i.b.y*m.x + s.j.b.y*m.y + s.k.b.y*m.z + s.l.b.y*m.w;
            v.color1.b = s.i.b.z*m.x + s.j.b.z*m.y + s.k.b.z*m.z + s.l.b.z*m.w;
        }

        /// <summary>
        /// All 24 components are assigned, as out requires.
        /// </summary>
        public static void Copy(ref M324 src, out M324 dst)
	    {
		    dst.i.a.x = src.i.a.x;
		    dst.i.a.y = src.i.a.y;
		    dst.i.a.z = src.i.a.z;
            dst.i.b.x = src.i.b.x;
		    dst.i.b.y = src.i.b.y;
		    dst.i.b.z = src.i.b.z;

		    dst.j.a.x = src.j.a.x;
		    dst.j.a.y = src.j.a.y;
		    dst.j.a.z = src.j.a.z;
            dst.j.b.x = src.j.b.x;
		    dst.j.b.y = src.j.b.y;
		    dst.j.b.z = src.j.b.z;

		    dst.k.a.x = src.k.a.x;
		    dst.k.a.y = src.k.a.y;
		    dst.k.a.z = src.k.a.z;
            dst.k.b.x = src.k.b.x;
		    dst.k.b.y = src.k.b.y;
		    dst.k.b.z = src.k.b.z;

		    dst.l.a.x = src.l.a.x;
		    dst.l.a.y = src.l.a.y;
		    dst.l.a.z = src.l.a.z;
            dst.l.b.x = src.l.b.x;
		    dst.l.b.y = src.l.b.y;
		    dst.l.b.z = src.l.b.z;
	    }

        public static void MixLinear(ref M324 s, ref mixer_t m, out M32 v)
        {
            M324.Mix(ref s, ref m.linear, out v);
        }

        public static void MixSpherical(ref M324 s, ref mixer_t m, out M32 v)
        {
            M324.Mix(ref s, ref m.spherical, out v);
        }

        public static void MixLinear(ref M324 s, ref mixer_t m, out rgb2_t v)
        {
            M324.Mix(ref s, ref m.linear, out v);
        }

        public static void MixSpherical(ref M324 s, ref mixer_t m, out rgb2_t v)
        {
            M324.Mix(ref s, ref m.spherical, out v);
        }

        #region Reader/Writer Functions

        public static void Write(JSONStream stream, ref M324 value)
        {
            stream.WriteObjectStart();

            stream.WriteProperty("i");
            M32.Write(stream, ref value.i);
            stream.WriteProperty("j");
            M32.Write(stream, ref value.j);
            stream.WriteProperty("k");
            M32.Write(stream, ref value.k);
            stream.WriteProperty("l");
            M32.Write(stream, ref value.l);

            stream.WriteObjectEnd();
        }

        public static void Read(JSONStream stream, ref M324 value)
        {
            stream.ReadObjectStart();

            string property;
            // Missing keys leave the caller's row in place because value is passed by ref; keys
            // other than i to l match no case.
            while (stream.ReadNextProperty(out property))
            {
                switch (property)
                {
                    case "i":
                        M32.Read(stream, ref value.i);
                        break;

                    case "j":
                        M32.Read(stream, ref value.j);
                        break;

                    case "k":
                        M32.Read(stream, ref value.k);
                        break;

                    case "l":
                        M32.Read(stream, ref value.l);
                        break;
                }
            }
        }

        #endregion
    }
}
