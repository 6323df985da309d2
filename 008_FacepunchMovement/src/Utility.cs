/*
 * Converts a blend duration in seconds to a per-second rate.
 */
using UnityEngine;

namespace Facepunch.Movement
{
    public static class Utility
    {
        /// <summary>
        /// Zero gives an infinite rate, and either infinity gives zero. A negative duration uses
        /// its magnitude, so -0.5 gives 2. A duration of 0.25 gives 4.
        /// </summary>
        public static void DurationToRateSafe(float seconds, out float perSecond)
        {
            if (Mathf.Approximately(seconds, 0.0f))
                perSecond = float.PositiveInfinity;
            else if ((double)seconds < 0.0)
            {
                if (float.IsNegativeInfinity(seconds))
                    perSecond = 0.0f;
                else
                    perSecond = (float)(-1.0 / (double)seconds);
            }
            else if (float.IsPositiveInfinity(seconds))
                perSecond = 0.0f;
            else
                perSecond = (float)(1.0 / (double)seconds);
        }
    }
}
