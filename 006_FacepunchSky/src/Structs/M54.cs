/*
 * Holds four five-component rows a to d, with components x, y, z, w and u, and blends them by four
 * weights applied to a, b, c and d in turn, summed per component. Mix writes the five sums to a V5
 * or a scattering_t, and MixLinear and MixSpherical pick mixer_t's linear or spherical weights for
 * either. Write emits the rows as a JSON object keyed a to d, and Read accepts that form.
 */
using Facepunch.Utility;
using UnityEngine;

namespace Facepunch.Sky.Structs
{
    public struct M54
    {
        public V5 a;
        public V5 b;
        public V5 c;
        public V5 d;

        public static void Mix(ref M54 s, ref V4 m, out V5 v)
        {
            // Weights (0, 0.5, 0.5, 0) with b.u 2 and c.u 6 give u 4.
            v.x = s.a.x*m.x + s.b.x*m.y + s.c.x*m.z + s.d.x*m.w;
            v.y = s.a.y*m.x + s.b.y*m.y + s.c.y*m.z + s.d.y*m.w;
            v.z = s.a.z*m.x + s.b.z*m.y + s.c.z*m.z + s.d.z*m.w;
            v.w = s.a.w*m.x + s.b.w*m.y + s.c.w*m.z + s.d.w*m.w;
		    v.u = s.a.u*m.x + s.b.u*m.y + s.c.u*m.z + s.d.u*m.w;
        }

	    public static void Mix(ref M54 s, ref V4 m, out scattering_t v)
        {
		    // Component x goes to rayleighConstant, y to rayleighScaleDepth, z to mieConstant, w
		    // to mieAsymmetryFactor and u to maxDistance.
		    v.rayleighConstant   = s.a.x*m.x + s.b.x*m.y + s.c.x*m.z + s.d.x*m.w;
		    v.rayleighScaleDepth = s.a.y*m.x + s.b.y*m.y + s.c.y*m.z + s.d.y*m.w;
		    v.mieConstant 		 = s.a.z*m.x + s.b.z*m.y + s.c.z*m.z + s.d.z*m.w;
		    v.mieAsymmetryFactor = s.a.w*m.x + s.b.w*m.y + s.c.w*m.z + s.d.w*m.w;
		    v.maxDistance 		 = s.a.u*m.x + s.b.u*m.y + s.c.u*m.z + s.d.u*m.w;
	    }

        /// <summary>
        /// Assigns all twenty components, as out requires.
        /// </summary>
        public static void Copy(ref M54 src, out M54 dst)
	    {
		    dst.a.x = src.a.x;
		    dst.a.y = src.a.y;
		    dst.a.z = src.a.z;
		    dst.a.w = src.a.w;
		    dst.a.u = src.a.u;

		    dst.b.x = src.b.x;
		    dst.b.y = src.b.y;
		    dst.b.z = src.b.z;
		    dst.b.w = src.b.w;
		    dst.b.u = src.b.u;

		    dst.c.x = src.c.x;
		    dst.c.y = src.c.y;
		    dst.c.z = src.c.z;
		    dst.c.w = src.c.w;
		    dst.c.u = src.c.u;

		    dst.d.x = src.d.x;
		    dst.d.y = src.d.y;
		    dst.d.z = src.d.z;
		    dst.d.w = src.d.w;
		    dst.d.u = src.d.u;
	    }

        /// <summary>
        /// Only the weight vector differs between MixLinear and MixSpherical; both end in the same
        /// Mix overload.
        /// </summary>
        public static void MixLinear(ref M54 s, ref mixer_t m, out scattering_t v)
        {
            M54.Mix(ref s, ref m.linear, out v);
        }

        public static void MixSpherical(ref M54 s, ref mixer_t m, out scattering_t v)
        {
            M54.Mix(ref s, ref m.spherical, out v);
        }

        public static void MixLinear(ref M54 s, ref mixer_t m, out V5 v)
        {
            M54.Mix(ref s, ref m.linear, out v);
        }

        public static void MixSpherical(ref M54 s, ref mixer_t m, out V5 v)
        {
            M54.Mix(ref s, ref m.spherical, out v);
        }

        #region Reader/Writer Functions

        public static void Write(JSONStream stream, ref M54 value)
        {
            stream.WriteObjectStart();

            stream.WriteProperty("a");
            V5.Write(stream, ref value.a);
            stream.WriteProperty("b");
            V5.Write(stream, ref value.b);
            stream.WriteProperty("c");
            V5.Write(stream, ref value.c);
            stream.WriteProperty("d");
            V5.Write(stream, ref value.d);

            stream.WriteObjectEnd();
        }

        public static void Read(JSONStream stream, ref M54 value)
        {
            stream.ReadObjectStart();

            string property;
            // Missing keys keep the caller's row since value is passed by ref; keys other than a
            // to d match no case.
            while (stream.ReadNextProperty(out property))
            {
                switch (property)
                {
                    case "a":
                        V5.Read(stream, ref value.a);
                        break;

                    case "b":
                        V5.Read(stream, ref value.b);
                        break;

                    case "c":
                        V5.Read(stream, ref value.c);
                        break;

                    case "d":
                        V5.Read(stream, ref value.d);
                        break;
                }
            }
        }

        #endregion
    }
}
