/*
 * Bundles six HiColor values for one light; the struct derives none of them from another.
 */
using UnityEngine;

namespace Facepunch.Sky.Structs
{
    public struct LightColor
    {
        public HiColor front;
        public HiColor rayleighBase;
        public HiColor rayleigh;
        public HiColor mieBase;
        public HiColor mie;
        public HiColor sum;
    }
}
