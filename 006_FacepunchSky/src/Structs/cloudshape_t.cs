/*
 * Holds four float settings, two for coverage and two for glow.
 */
using UnityEngine;

namespace Facepunch.Sky.Structs
{
    public struct cloudshape_t
    {
        public float coverageAdd;
        public float coverageMod;
        public float glowValue;
        public float glowFactor;
    }
}
