/*
 * Holds four four-component rows a to d and blends them with four weights, row a by x, b by y, c
 * by z and d by w, summed per component. Mix has three overloads, writing the sums to a V4, an
 * ambientmix_t or a daystate4_t. MixLinear and MixSpherical wrappers cover the V4 and ambientmix_t
 * outputs. Write emits the rows as a JSON object keyed a to d, and Read accepts that form.
 */
using Facepunch.Utility;
using UnityEngine;

namespace Facepunch.Sky.Structs
{
    public struct M44
    {
        public V4 a;
        public V4 b;
        public V4 c;
        public V4 d;

        public static void Mix(ref M44 s, ref V4 m, out V4 v)
        {
            // Weights (1, 0, 0, 0) copy row a; weights (0.5, 0.5, 0, 0) with a.w 0 and b.w 1 give
            // w 0.5.
            v.x = s.a.x*m.x + s.b.x*m.y + s.c.x*m.z + s.d.x*m.w;
            v.y = s.a.y*m.x + s.b.y*m.y + s.c.y*m.z + s.d.y*m.w;
            v.z = s.a.z*m.x + s.b.z*m.y + s.c.z*m.z + s.d.z*m.w;
            v.w = s.a.w*m.x + s.b.w*m.y + s.c.w*m.z + s.d.w*m.w;
        }

	    public static void Mix(ref M44 s, ref V4 m, out ambientmix_t v)
        {
		    // Component x becomes directMix, y becomes directIntensity, z becomes luminanceMix and
		    // w becomes luminanceIntensity.
		    v.directMix			 = s.a.x*m.x + s.b.x*m.y + s.c.x*m.z + s.d.x*m.w;
		    v.directIntensity	 = s.a.y*m.x + s.b.y*m.y + s.c.y*m.z + s.d.y*m.w;
		    v.luminanceMix		 = s.a.z*m.x + s.b.z*m.y + s.c.z*m.z + s.d.z*m.w;
		    v.luminanceIntensity = s.a.w*m.x + s.b.w*m.y + s.c.w*m.z + s.d.w*m.w;
	    }

	    public static void Mix(ref M44 s, ref V4 m, out daystate4_t v)
        {
		    // Component x becomes morning, y becomes noon, z becomes afternoon and w becomes
		    // midnight.
		    v.morning	 = s.a.x*m.x + s.b.x*m.y + s.c.x*m.z + s.d.x*m.w;
		    v.noon		 = s.a.y*m.x + s.b.y*m.y + s.c.y*m.z + s.d.y*m.w;
		    v.afternoon	 = s.a.z*m.x + s.b.z*m.y + s.c.z*m.z + s.d.z*m.w;
		    v.midnight	 = s.a.w*m.x + s.b.w*m.y + s.c.w*m.z + s.d.w*m.w;
	    }

        /// <summary>
        /// Assigns all sixteen components, as out requires.
        /// </summary>
        public static void Copy(ref M44 src, out M44 dst)
	    {
		    dst.a.x = src.a.x;
		    dst.a.y = src.a.y;
		    dst.a.z = src.a.z;
		    dst.a.w = src.a.w;

		    dst.b.x = src.b.x;
		    dst.b.y = src.b.y;
		    dst.b.z = src.b.z;
		    dst.b.w = src.b.w;

		    dst.c.x = src.c.x;
		    dst.c.y = src.c.y;
		    dst.c.z = src.c.z;
		    dst.c.w = src.c.w;

		    dst.d.x = src.d.x;
		    dst.d.y = src.d.y;
		    dst.d.z = src.d.z;
		    dst.d.w = src.d.w;
	    }

        /// <summary>
        /// Passes mixer_t's linear weights; the spherical wrapper below passes its spherical
        /// weights to the same formula.
        /// </summary>
        public static void MixLinear(ref M44 s, ref mixer_t m, out ambientmix_t v)
        {
            M44.Mix(ref s, ref m.linear, out v);
        }

        public static void MixSpherical(ref M44 s, ref mixer_t m, out ambientmix_t v)
        {
            M44.Mix(ref s, ref m.spherical, out v);
        }

        public static void MixLinear(ref M44 s, ref mixer_t m, out V4 v)
        {
            M44.Mix(ref s, ref m.linear, out v);
        }

        public static void MixSpherical(ref M44 s, ref mixer_t m, out V4 v)
        {
            M44.Mix(ref s, ref m.spherical, out v);
        }

        #region Reader/Writer Functions

        public static void Write(JSONStream stream, ref M44 value)
        {
            stream.WriteObjectStart();

            stream.WriteProperty("a");
            V4.Write(stream, ref value.a);
            stream.WriteProperty("b");
            V4.Write(stream, ref value.b);
            stream.WriteProperty("c");
            V4.Write(stream, ref value.c);
            stream.WriteProperty("d");
            V4.Write(stream, ref value.d);

            stream.WriteObjectEnd();
        }

        public static void Read(JSONStream stream, ref M44 value)
        {
            stream.ReadObjectStart();

            string property;
            // Missing keys keep the caller's row because value is passed by ref; unknown keys
            // match no case.
            while (stream.ReadNextProperty(out property))
            {
                switch (property)
                {
                    case "a":
                        V4.Read(stream, ref value.a);
                        break;

                    case "b":
                        V4.Read(stream, ref value.b);
                        break;

                    case "c":
                        V4.Read(stream, ref value.c);
                        break;

                    case "d":
                        V4.Read(stream, ref value.d);
                        break;
                }
            }
        }

        #endregion
    }
}
