/*
 * Carries the linear and spherical weights that the MixLinear and MixSpherical methods read, plus
 * day-slice and time values.
 */
using UnityEngine;

namespace Facepunch.Sky.Structs
{
    public struct mixer_t
    {
        public V4 linear;
        public V4 spherical;
        public int daySlice;
        public float daySliceT;
        public float daySliceIT;
        public float sin;
        public float cos;
        public float time24;
        public float time01;
    }
}
