/*
 * Holds four six-component rows a to d, with components x, y, z, w, u and v, and blends them by
 * four weights, x on a, y on b, z on c and w on d, summed per component. Mix writes the six sums
 * to a V6 or a fog_t, and the MixLinear and MixSpherical wrappers pick mixer_t's linear or
 * spherical weights. Write emits the rows as a JSON object keyed a to d, and Read accepts that
 * form.
 */
using Facepunch.Utility;
using UnityEngine;

namespace Facepunch.Sky.Structs
{
    public struct M64
    {
        public V6 a;
        public V6 b;
        public V6 c;
        public V6 d;

        public static void Mix(ref M64 s, ref V4 m, out V6 v)
        {
            // Weights (0.25, 0.25, 0.25, 0.25) average the four rows, so x values 0, 4, 4 and 8
            // give 4.
            v.x = s.a.x*m.x + s.b.x*m.y + s.c.x*m.z + s.d.x*m.w;
            v.y = s.a.y*m.x + s.b.y*m.y + s.c.y*m.z + s.d.y*m.w;
            v.z = s.a.z*m.x + s.b.z*m.y + s.c.z*m.z + s.d.z*m.w;
            v.w = s.a.w*m.x + s.b.w*m.y + s.c.w*m.z + s.d.w*m.w;
		    v.u = s.a.u*m.x + s.b.u*m.y + s.c.u*m.z + s.d.u*m.w;
	        v.v = s.a.v*m.x + s.b.v*m.y + s.c.v*m.z + s.d.v*m.w;
        }

	    public static void Mix(ref M64 s, ref V4 m, out fog_t v)
        {
		    // Component x becomes density, y angle, z mix, w desaturation, u value and v alpha.
		    v.density 	   = s.a.x*m.x + s.b.x*m.y + s.c.x*m.z + s.d.x*m.w;
		    v.angle 	   = s.a.y*m.x + s.b.y*m.y + s.c.y*m.z + s.d.y*m.w;
		    v.mix 		   = s.a.z*m.x + s.b.z*m.y + s.c.z*m.z + s.d.z*m.w;
		    v.desaturation = s.a.w*m.x + s.b.w*m.y + s.c.w*m.z + s.d.w*m.w;
		    v.value 	   = s.a.u*m.x + s.b.u*m.y + s.c.u*m.z + s.d.u*m.w;
		    v.alpha 	   = s.a.v*m.x + s.b.v*m.y + s.c.v*m.z + s.d.v*m.w;
	    }

        /// <summary>
        /// Assigns all twenty-four components, as out requires.
        /// </summary>
        public static void Copy(ref M64 src, out M64 dst)
	    {
		    dst.a.x = src.a.x;
		    dst.a.y = src.a.y;
		    dst.a.z = src.a.z;
		    dst.a.w = src.a.w;
		    dst.a.u = src.a.u;
		    dst.a.v = src.a.v;

		    dst.b.x = src.b.x;
		    dst.b.y = src.b.y;
		    dst.b.z = src.b.z;
		    dst.b.w = src.b.w;
		    dst.b.u = src.b.u;
		    dst.b.v = src.b.v;

		    dst.c.x = src.c.x;
		    dst.c.y = src.c.y;
		    dst.c.z = src.c.z;
		    dst.c.w = src.c.w;
		    dst.c.u = src.c.u;
		    dst.c.v = src.c.v;

		    dst.d.x = src.d.x;
		    dst.d.y = src.d.y;
		    dst.d.z = src.d.z;
		    dst.d.w = src.d.w;
		    dst.d.u = src.d.u;
		    dst.d.v = src.d.v;
	    }

        /// <summary>
        /// Feeds mixer_t's linear weights; MixSpherical below feeds its spherical weights into the
        /// same sum.
        /// </summary>
        public static void MixLinear(ref M64 s, ref mixer_t m, out fog_t v)
        {
            M64.Mix(ref s, ref m.linear, out v);
        }

        public static void MixSpherical(ref M64 s, ref mixer_t m, out fog_t v)
        {
            M64.Mix(ref s, ref m.spherical, out v);
        }

        public static void MixLinear(ref M64 s, ref mixer_t m, out V6 v)
        {
            M64.Mix(ref s, ref m.linear, out v);
        }

        public static void MixSpherical(ref M64 s, ref mixer_t m, out V6 v)
        {
            M64.Mix(ref s, ref m.spherical, out v);
        }

        #region Reader/Writer Functions

        public static void Write(JSONStream stream, ref M64 value)
        {
            stream.WriteObjectStart();

            stream.WriteProperty("a");
            V6.Write(stream, ref value.a);
            stream.WriteProperty("b");
            V6.Write(stream, ref value.b);
            stream.WriteProperty("c");
            V6.Write(stream, ref value.c);
            stream.WriteProperty("d");
            V6.Write(stream, ref value.d);

            stream.WriteObjectEnd();
        }

        public static void Read(JSONStream stream, ref M64 value)
        {
            stream.ReadObjectStart();

            string property;
            // Missing keys keep the caller's row because value is passed by ref; keys other than a
            // to d match no case.
            while (stream.ReadNextProperty(out property))
            {
                switch (property)
                {
                    case "a":
                        V6.Read(stream, ref value.a);
                        break;

                    case "b":
                        V6.Read(stream, ref value.b);
                        break;

                    case "c":
                        V6.Read(stream, ref value.c);
                        break;

                    case "d":
                        V6.Read(stream, ref value.d);
                        break;
                }
            }
        }

        #endregion
    }
}
