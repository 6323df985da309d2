/*
 * Resolves eight compound sky, cloud and weather properties from the entries in array, each
 * property made of 16, 20 or 24 floats. Each method scans downward from just below a given index
 * for the highest entry whose flags carry that property's flag. It takes that entry's interp data,
 * and if the entry's fade is below 1 it blends that data over the result the same method resolves
 * from the entries beneath it. A stack of partly faded entries therefore composes like layered
 * alpha blending. The methods only read array and share no other state, so they can be called in
 * any order. When no entry qualifies, a method returns false with every component zeroed.
 */
using UnityEngine;
using uLink;
using Facepunch;
using Facepunch.Sky;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
    /// <summary>
    /// Allows you to interpolate between two different settings.
    /// </summary>
    public sealed partial class ModInterpolator
    {
        /// <summary>
        /// Resolves the cloud_ColorVariance value seen from just below index upto. Passing the
        /// number of entries resolves the whole stack. The recursive call passes the index of the
        /// entry it just found, which excludes that entry and everything above it. On success it
        /// returns true with the topmost flagged entry's value, blended by fade with what lies
        /// beneath. Otherwise it returns false with zeros.
        /// </summary>
        bool __interp_up_cloud_ColorVariance__(int upto, out M324 value)
        {
            // The loop walks downward so the highest-index flagged entry wins. If upto is zero or
            // negative the loop never runs, and the method falls through to the zero result. Only
            // indices upto - 1 down to 0 are read, so upto must not exceed the number of entries.
            for (int n = upto - 1; n >= 0; n--)
            {
                // An entry counts only if every bit of ModFlags.cloud_ColorVariance is set in its
                // flags. Entries lacking them are transparent for this property, and the scan
                // keeps going down whatever their fade is.
                if ((array[n].flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
                {
                    // Copies all 24 floats into value: groups i, j, k and l, each with a and b,
                    // each with x, y and z. This copy is the entry's own value and is returned as
                    // it stands if no blend follows.
                    value.i.a.x = array[n].interp.cloud_ColorVariance.i.a.x;
                    value.i.a.y = array[n].interp.cloud_ColorVariance.i.a.y;
                    value.i.a.z = array[n].interp.cloud_ColorVariance.i.a.z;
                    value.i.b.x = array[n].interp.cloud_ColorVariance.i.b.x;
                    value.i.b.y = array[n].interp.cloud_ColorVariance.i.b.y;
                    value.i.b.z = array[n].interp.cloud_ColorVariance.i.b.z;
                    value.j.a.x = array[n].interp.cloud_ColorVariance.j.a.x;
                    value.j.a.y = array[n].interp.cloud_ColorVariance.j.a.y;
                    value.j.a.z = array[n].interp.cloud_ColorVariance.j.a.z;
                    value.j.b.x = array[n].interp.cloud_ColorVariance.j.b.x;
                    value.j.b.y = array[n].interp.cloud_ColorVariance.j.b.y;
                    value.j.b.z = array[n].interp.cloud_ColorVariance.j.b.z;
                    value.k.a.x = array[n].interp.cloud_ColorVariance.k.a.x;
                    value.k.a.y = array[n].interp.cloud_ColorVariance.k.a.y;
                    value.k.a.z = array[n].interp.cloud_ColorVariance.k.a.z;
                    value.k.b.x = array[n].interp.cloud_ColorVariance.k.b.x;
                    value.k.b.y = array[n].interp.cloud_ColorVariance.k.b.y;
                    value.k.b.z = array[n].interp.cloud_ColorVariance.k.b.z;
                    value.l.a.x = array[n].interp.cloud_ColorVariance.l.a.x;
                    value.l.a.y = array[n].interp.cloud_ColorVariance.l.a.y;
                    value.l.a.z = array[n].interp.cloud_ColorVariance.l.a.z;
                    value.l.b.x = array[n].interp.cloud_ColorVariance.l.b.x;
                    value.l.b.y = array[n].interp.cloud_ColorVariance.l.b.y;
                    value.l.b.z = array[n].interp.cloud_ColorVariance.l.b.z;
                    
                    // A separate local for the lower result, so the recursive call never
                    // overwrites value while value still holds this entry's components.
                    M324 other;

                    // A fade of 1 or more means this entry fully covers those below it, and the &&
                    // skips the recursive search entirely. Otherwise the search restarts strictly
                    // below n. Each level starts under the previous hit, so a chain of blends
                    // visits each index at most once in total, and recursion depth is at most
                    // upto. If the lower search returns false, value keeps this entry's unblended
                    // components rather than fading toward zero. For example, a fade of 0 with
                    // nothing below still yields the entry's full value.
                    if (array[n].fade < 1.0f && __interp_up_cloud_ColorVariance__(n, out other))
                    {
                        // s weights this entry and r = 1 - s weights the result from below.
                        // Example: lower i.a.x = 10, this entry's i.a.x = 20, fade 0.25 gives 10 *
                        // 0.75 + 20 * 0.25 = 12.5. A fade of 0 gives exactly the lower value.
                        var s = array[n].fade;
                        var r = 1.0f - s;

                        // Each component is rebuilt only from its own old value and the same
                        // component of other. The order of these in-place assignments therefore
                        // does not change the result.
                        value.i.a.x = other.i.a.x * r + value.i.a.x * s;
                        value.i.a.y = other.i.a.y * r + value.i.a.y * s;
                        value.i.a.z = other.i.a.z * r + value.i.a.z * s;
                        value.i.b.x = other.i.b.x * r + value.i.b.x * s;
                        value.i.b.y = other.i.b.y * r + value.i.b.y * s;
                        value.i.b.z = other.i.b.z * r + value.i.b.z * s;
                        value.j.a.x = other.j.a.x * r + value.j.a.x * s;
                        value.j.a.y = other.j.a.y * r + value.j.a.y * s;
                        value.j.a.z = other.j.a.z * r + value.j.a.z * s;
                        value.j.b.x = other.j.b.x * r + value.j.b.x * s;
                        value.j.b.y = other.j.b.y * r + value.j.b.y * s;
                        value.j.b.z = other.j.b.z * r + value.j.b.z * s;
                        value.k.a.x = other.k.a.x * r + value.k.a.x * s;
                        value.k.a.y = other.k.a.y * r + value.k.a.y * s;
                        value.k.a.z = other.k.a.z * r + value.k.a.z * s;
                        value.k.b.x = other.k.b.x * r + value.k.b.x * s;
                        value.k.b.y = other.k.b.y * r + value.k.b.y * s;
                        value.k.b.z = other.k.b.z * r + value.k.b.z * s;
                        value.l.a.x = other.l.a.x * r + value.l.a.x * s;
                        value.l.a.y = other.l.a.y * r + value.l.a.y * s;
                        value.l.a.z = other.l.a.z * r + value.l.a.z * s;
                        value.l.b.x = other.l.b.x * r + value.l.b.x * s;
                        value.l.b.y = other.l.b.y * r + value.l.b.y * s;
                        value.l.b.z = other.l.b.z * r + value.l.b.z * s;
                    }

                    // True means some entry below upto supplied the value, whether or not a blend
                    // happened.
                    return true;
                }
            }

            // No entry below upto carries the flag. Every component is zeroed so the out parameter
            // is fully assigned before returning.
            value.i.a.x = 0.0f;
            value.i.a.y = 0.0f;
            value.i.a.z = 0.0f;
            value.i.b.x = 0.0f;
            value.i.b.y = 0.0f;
            value.i.b.z = 0.0f;
            value.j.a.x = 0.0f;
            value.j.a.y = 0.0f;
            value.j.a.z = 0.0f;
            value.j.b.x = 0.0f;
            value.j.b.y = 0.0f;
            value.j.b.z = 0.0f;
            value.k.a.x = 0.0f;
            value.k.a.y = 0.0f;
            value.k.a.z = 0.0f;
            value.k.b.x = 0.0f;
            value.k.b.y = 0.0f;
            value.k.b.z = 0.0f;
            value.l.a.x = 0.0f;
            value.l.a.y = 0.0f;
            value.l.a.z = 0.0f;
            value.l.b.x = 0.0f;
            value.l.b.y = 0.0f;
            value.l.b.z = 0.0f;
            
            // A recursive caller that gets false keeps its own copied value and skips the blend.
            return false;
        }

        /// <summary>
        /// Same resolution as the cloud_ColorVariance method, but driven by the
        /// cloud_NearColorVariance flag and field. It finds the nearest flagged entry below upto,
        /// blends it by fade over the result beneath, or returns zeros and false.
        /// </summary>
        bool __interp_up_cloud_NearColorVariance__(int upto, out M324 value)
        {
            // Starting at upto - 1 means a recursive call made with n cannot find entry n again.
            // The search always moves strictly downward and terminates.
            for (int n = upto - 1; n >= 0; n--)
            {
                // Only the near-variance flag is tested here. An entry flagged just for
                // cloud_ColorVariance is skipped by this method and vice versa, so the two
                // properties can resolve to different entries and different fades.
                if ((array[n].flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
                {
                    // Same 24-float layout as the other M324 method (i, j, k, l; a, b; x, y, z),
                    // read from the entry's cloud_NearColorVariance data.
                    value.i.a.x = array[n].interp.cloud_NearColorVariance.i.a.x;
                    value.i.a.y = array[n].interp.cloud_NearColorVariance.i.a.y;
                    value.i.a.z = array[n].interp.cloud_NearColorVariance.i.a.z;
                    value.i.b.x = array[n].interp.cloud_NearColorVariance.i.b.x;
                    value.i.b.y = array[n].interp.cloud_NearColorVariance.i.b.y;
                    value.i.b.z = array[n].interp.cloud_NearColorVariance.i.b.z;
                    value.j.a.x = array[n].interp.cloud_NearColorVariance.j.a.x;
                    value.j.a.y = array[n].interp.cloud_NearColorVariance.j.a.y;
                    value.j.a.z = array[n].interp.cloud_NearColorVariance.j.a.z;
                    value.j.b.x = array[n].interp.cloud_NearColorVariance.j.b.x;
                    value.j.b.y = array[n].interp.cloud_NearColorVariance.j.b.y;
                    value.j.b.z = array[n].interp.cloud_NearColorVariance.j.b.z;
                    value.k.a.x = array[n].interp.cloud_NearColorVariance.k.a.x;
                    value.k.a.y = array[n].interp.cloud_NearColorVariance.k.a.y;
                    value.k.a.z = array[n].interp.cloud_NearColorVariance.k.a.z;
                    value.k.b.x = array[n].interp.cloud_NearColorVariance.k.b.x;
                    value.k.b.y = array[n].interp.cloud_NearColorVariance.k.b.y;
                    value.k.b.z = array[n].interp.cloud_NearColorVariance.k.b.z;
                    value.l.a.x = array[n].interp.cloud_NearColorVariance.l.a.x;
                    value.l.a.y = array[n].interp.cloud_NearColorVariance.l.a.y;
                    value.l.a.z = array[n].interp.cloud_NearColorVariance.l.a.z;
                    value.l.b.x = array[n].interp.cloud_NearColorVariance.l.b.x;
                    value.l.b.y = array[n].interp.cloud_NearColorVariance.l.b.y;
                    value.l.b.z = array[n].interp.cloud_NearColorVariance.l.b.z;
                    
                    M324 other;

                    // Trace with upto = 4 on i.a.x. Entry 0 is flagged with value 0 and fade 1,
                    // entry 1 is flagged with value 10 and fade 0.4, entry 2 is unflagged, and
                    // entry 3 is flagged with value 30 and fade 0.5. Entry 1 resolves to 0 * 0.6 +
                    // 10 * 0.4 = 4. Entry 3 then gives 4 * 0.5 + 30 * 0.5 = 17.
                    if (array[n].fade < 1.0f && __interp_up_cloud_NearColorVariance__(n, out other))
                    {
                        var s = array[n].fade;
                        var r = 1.0f - s;

                        // For fades between 0 and 1, each blended component lies between the lower
                        // result and this entry's component. Fades outside that range are used as
                        // given.
                        value.i.a.x = other.i.a.x * r + value.i.a.x * s;
                        value.i.a.y = other.i.a.y * r + value.i.a.y * s;
                        value.i.a.z = other.i.a.z * r + value.i.a.z * s;
                        value.i.b.x = other.i.b.x * r + value.i.b.x * s;
                        value.i.b.y = other.i.b.y * r + value.i.b.y * s;
                        value.i.b.z = other.i.b.z * r + value.i.b.z * s;
                        value.j.a.x = other.j.a.x * r + value.j.a.x * s;
                        value.j.a.y = other.j.a.y * r + value.j.a.y * s;
                        value.j.a.z = other.j.a.z * r + value.j.a.z * s;
                        value.j.b.x = other.j.b.x * r + value.j.b.x * s;
                        value.j.b.y = other.j.b.y * r + value.j.b.y * s;
                        value.j.b.z = other.j.b.z * r + value.j.b.z * s;
                        value.k.a.x = other.k.a.x * r + value.k.a.x * s;
                        value.k.a.y = other.k.a.y * r + value.k.a.y * s;
                        value.k.a.z = other.k.a.z * r + value.k.a.z * s;
                        value.k.b.x = other.k.b.x * r + value.k.b.x * s;
                        value.k.b.y = other.k.b.y * r + value.k.b.y * s;
                        value.k.b.z = other.k.b.z * r + value.k.b.z * s;
                        value.l.a.x = other.l.a.x * r + value.l.a.x * s;
                        value.l.a.y = other.l.a.y * r + value.l.a.y * s;
                        value.l.a.z = other.l.a.z * r + value.l.a.z * s;
                        value.l.b.x = other.l.b.x * r + value.l.b.x * s;
                        value.l.b.y = other.l.b.y * r + value.l.b.y * s;
                        value.l.b.z = other.l.b.z * r + value.l.b.z * s;
                    }

                    // Reports success to the outer caller, which may itself be a higher entry
                    // waiting to blend over this result.
                    return true;
                }
            }

            // Zeroed output for the case where no entry below upto has the near-variance flag.
            value.i.a.x = 0.0f;
            value.i.a.y = 0.0f;
            value.i.a.z = 0.0f;
            value.i.b.x = 0.0f;
            value.i.b.y = 0.0f;
            value.i.b.z = 0.0f;
            value.j.a.x = 0.0f;
            value.j.a.y = 0.0f;
            value.j.a.z = 0.0f;
            value.j.b.x = 0.0f;
            value.j.b.y = 0.0f;
            value.j.b.z = 0.0f;
            value.k.a.x = 0.0f;
            value.k.a.y = 0.0f;
            value.k.a.z = 0.0f;
            value.k.b.x = 0.0f;
            value.k.b.y = 0.0f;
            value.k.b.z = 0.0f;
            value.l.a.x = 0.0f;
            value.l.a.y = 0.0f;
            value.l.a.z = 0.0f;
            value.l.b.x = 0.0f;
            value.l.b.y = 0.0f;
            value.l.b.z = 0.0f;
            
            return false;
        }

        /// <summary>
        /// Resolves the weather_Fog value by the same top-down search and fade blend. M64 holds
        /// four groups a to d, each with six components x, y, z, w, u and v, 24 floats in all. The
        /// result is true with the resolved value, or false with zeros when no entry below upto has
        /// the fog flag.
        /// </summary>
        bool __interp_up_weather_Fog__(int upto, out M64 value)
        {
            // Downward scan from upto - 1. An upto of 0 returns false at once with zeros.
            for (int n = upto - 1; n >= 0; n--)
            {
                // Requires every bit of ModFlags.weather_Fog in the entry's flags. Other flags on
                // the same entry have no effect on this test.
                if ((array[n].flags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
                {
                    // Copies the 24 fog components from the entry's interp data. Fields under
                    // interp for other properties are not read here.
                    value.a.x = array[n].interp.weather_Fog.a.x;
                    value.a.y = array[n].interp.weather_Fog.a.y;
                    value.a.z = array[n].interp.weather_Fog.a.z;
                    value.a.w = array[n].interp.weather_Fog.a.w;
                    value.a.u = array[n].interp.weather_Fog.a.u;
                    value.a.v = array[n].interp.weather_Fog.a.v;
                    value.b.x = array[n].interp.weather_Fog.b.x;
                    value.b.y = array[n].interp.weather_Fog.b.y;
                    value.b.z = array[n].interp.weather_Fog.b.z;
                    value.b.w = array[n].interp.weather_Fog.b.w;
                    value.b.u = array[n].interp.weather_Fog.b.u;
                    value.b.v = array[n].interp.weather_Fog.b.v;
                    value.c.x = array[n].interp.weather_Fog.c.x;
                    value.c.y = array[n].interp.weather_Fog.c.y;
                    value.c.z = array[n].interp.weather_Fog.c.z;
                    value.c.w = array[n].interp.weather_Fog.c.w;
                    value.c.u = array[n].interp.weather_Fog.c.u;
                    value.c.v = array[n].interp.weather_Fog.c.v;
                    value.d.x = array[n].interp.weather_Fog.d.x;
                    value.d.y = array[n].interp.weather_Fog.d.y;
                    value.d.z = array[n].interp.weather_Fog.d.z;
                    value.d.w = array[n].interp.weather_Fog.d.w;
                    value.d.u = array[n].interp.weather_Fog.d.u;
                    value.d.v = array[n].interp.weather_Fog.d.v;
                    
                    M64 other;

                    // At a fade of 1 or above, flagged fog entries lower in the stack have no
                    // influence at all. For example, with a fade of 1.5 the copied value is
                    // returned unchanged. Below 1, the fog resolved from indices under n is
                    // fetched into other.
                    if (array[n].fade < 1.0f && __interp_up_weather_Fog__(n, out other))
                    {
                        // Example on a.w: lower value 2, this entry 6, fade 0.5. Then r = 0.5 and
                        // the result is 2 * 0.5 + 6 * 0.5 = 4.
                        var s = array[n].fade;
                        var r = 1.0f - s;

                        // All 24 components use the same pair of weights. The blend can't move one
                        // group, such as c, by a different amount than the others.
                        value.a.x = other.a.x * r + value.a.x * s;
                        value.a.y = other.a.y * r + value.a.y * s;
                        value.a.z = other.a.z * r + value.a.z * s;
                        value.a.w = other.a.w * r + value.a.w * s;
                        value.a.u = other.a.u * r + value.a.u * s;
                        value.a.v = other.a.v * r + value.a.v * s;
                        value.b.x = other.b.x * r + value.b.x * s;
                        value.b.y = other.b.y * r + value.b.y * s;
                        value.b.z = other.b.z * r + value.b.z * s;
                        value.b.w = other.b.w * r + value.b.w * s;
                        value.b.u = other.b.u * r + value.b.u * s;
                        value.b.v = other.b.v * r + value.b.v * s;
                        value.c.x = other.c.x * r + value.c.x * s;
                        value.c.y = other.c.y * r + value.c.y * s;
                        value.c.z = other.c.z * r + value.c.z * s;
                        value.c.w = other.c.w * r + value.c.w * s;
                        value.c.u = other.c.u * r + value.c.u * s;
                        value.c.v = other.c.v * r + value.c.v * s;
                        value.d.x = other.d.x * r + value.d.x * s;
                        value.d.y = other.d.y * r + value.d.y * s;
                        value.d.z = other.d.z * r + value.d.z * s;
                        value.d.w = other.d.w * r + value.d.w * s;
                        value.d.u = other.d.u * r + value.d.u * s;
                        value.d.v = other.d.v * r + value.d.v * s;
                    }

                    // True whether the value came straight from one entry or from a blended chain.
                    return true;
                }
            }

            // No fog entry below upto: all 24 components are set to 0 and false is returned.
            value.a.x = 0.0f;
            value.a.y = 0.0f;
            value.a.z = 0.0f;
            value.a.w = 0.0f;
            value.a.u = 0.0f;
            value.a.v = 0.0f;
            value.b.x = 0.0f;
            value.b.y = 0.0f;
            value.b.z = 0.0f;
            value.b.w = 0.0f;
            value.b.u = 0.0f;
            value.b.v = 0.0f;
            value.c.x = 0.0f;
            value.c.y = 0.0f;
            value.c.z = 0.0f;
            value.c.w = 0.0f;
            value.c.u = 0.0f;
            value.c.v = 0.0f;
            value.d.x = 0.0f;
            value.d.y = 0.0f;
            value.d.z = 0.0f;
            value.d.w = 0.0f;
            value.d.u = 0.0f;
            value.d.v = 0.0f;
            
            return false;
        }

        /// <summary>
        /// Resolves daySky_Scattering with the same search and blend. M54 has groups a to d, each
        /// with x, y, z, w and u, 20 floats in all. It returns false with zeros when no entry below
        /// upto has the flag.
        /// </summary>
        bool __interp_up_daySky_Scattering__(int upto, out M54 value)
        {
            // Scans from the top down. The first flagged entry met ends the scan, apart from the
            // nested search for blending.
            for (int n = upto - 1; n >= 0; n--)
            {
                // Tests for every bit of ModFlags.daySky_Scattering. Entries flagged only for
                // night scattering are skipped.
                if ((array[n].flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
                {
                    // Copies the 20 scattering components of the chosen entry into value.
                    value.a.x = array[n].interp.daySky_Scattering.a.x;
                    value.a.y = array[n].interp.daySky_Scattering.a.y;
                    value.a.z = array[n].interp.daySky_Scattering.a.z;
                    value.a.w = array[n].interp.daySky_Scattering.a.w;
                    value.a.u = array[n].interp.daySky_Scattering.a.u;
                    value.b.x = array[n].interp.daySky_Scattering.b.x;
                    value.b.y = array[n].interp.daySky_Scattering.b.y;
                    value.b.z = array[n].interp.daySky_Scattering.b.z;
                    value.b.w = array[n].interp.daySky_Scattering.b.w;
                    value.b.u = array[n].interp.daySky_Scattering.b.u;
                    value.c.x = array[n].interp.daySky_Scattering.c.x;
                    value.c.y = array[n].interp.daySky_Scattering.c.y;
                    value.c.z = array[n].interp.daySky_Scattering.c.z;
                    value.c.w = array[n].interp.daySky_Scattering.c.w;
                    value.c.u = array[n].interp.daySky_Scattering.c.u;
                    value.d.x = array[n].interp.daySky_Scattering.d.x;
                    value.d.y = array[n].interp.daySky_Scattering.d.y;
                    value.d.z = array[n].interp.daySky_Scattering.d.z;
                    value.d.w = array[n].interp.daySky_Scattering.d.w;
                    value.d.u = array[n].interp.daySky_Scattering.d.u;
                    
                    M54 other;

                    // The lower day-scattering result is looked up only when this entry's fade is
                    // below 1. That search covers indices under n alone.
                    if (array[n].fade < 1.0f && __interp_up_daySky_Scattering__(n, out other))
                    {
                        // Example on c.u: lower value 1, this entry 3, fade 0.75. Then r = 0.25
                        // and the result is 1 * 0.25 + 3 * 0.75 = 2.5.
                        var s = array[n].fade;
                        var r = 1.0f - s;

                        // Each of the 20 components is a weighted sum of the lower and this
                        // entry's component, rewritten in place.
                        value.a.x = other.a.x * r + value.a.x * s;
                        value.a.y = other.a.y * r + value.a.y * s;
                        value.a.z = other.a.z * r + value.a.z * s;
                        value.a.w = other.a.w * r + value.a.w * s;
                        value.a.u = other.a.u * r + value.a.u * s;
                        value.b.x = other.b.x * r + value.b.x * s;
                        value.b.y = other.b.y * r + value.b.y * s;
                        value.b.z = other.b.z * r + value.b.z * s;
                        value.b.w = other.b.w * r + value.b.w * s;
                        value.b.u = other.b.u * r + value.b.u * s;
                        value.c.x = other.c.x * r + value.c.x * s;
                        value.c.y = other.c.y * r + value.c.y * s;
                        value.c.z = other.c.z * r + value.c.z * s;
                        value.c.w = other.c.w * r + value.c.w * s;
                        value.c.u = other.c.u * r + value.c.u * s;
                        value.d.x = other.d.x * r + value.d.x * s;
                        value.d.y = other.d.y * r + value.d.y * s;
                        value.d.z = other.d.z * r + value.d.z * s;
                        value.d.w = other.d.w * r + value.d.w * s;
                        value.d.u = other.d.u * r + value.d.u * s;
                    }

                    // Returns true once any flagged entry was found at or below upto - 1.
                    return true;
                }
            }

            // Zero result for 20 components when no entry below upto has day scattering.
            value.a.x = 0.0f;
            value.a.y = 0.0f;
            value.a.z = 0.0f;
            value.a.w = 0.0f;
            value.a.u = 0.0f;
            value.b.x = 0.0f;
            value.b.y = 0.0f;
            value.b.z = 0.0f;
            value.b.w = 0.0f;
            value.b.u = 0.0f;
            value.c.x = 0.0f;
            value.c.y = 0.0f;
            value.c.z = 0.0f;
            value.c.w = 0.0f;
            value.c.u = 0.0f;
            value.d.x = 0.0f;
            value.d.y = 0.0f;
            value.d.z = 0.0f;
            value.d.w = 0.0f;
            value.d.u = 0.0f;
            
            return false;
        }

        /// <summary>
        /// Resolves nightSky_Scattering with the same M54 layout and the same search and blend. It
        /// is keyed to its own flag, so night and day scattering can come from different entries
        /// with different fades.
        /// </summary>
        bool __interp_up_nightSky_Scattering__(int upto, out M54 value)
        {
            // Walks downward from upto - 1 and ends with zeros when nothing matches.
            for (int n = upto - 1; n >= 0; n--)
            {
                // Requires every bit of ModFlags.nightSky_Scattering. An entry without them
                // doesn't stop the scan, even if its fade is 1.
                if ((array[n].flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
                {
                    // Copies the 20 night-scattering components from the chosen entry.
                    value.a.x = array[n].interp.nightSky_Scattering.a.x;
                    value.a.y = array[n].interp.nightSky_Scattering.a.y;
                    value.a.z = array[n].interp.nightSky_Scattering.a.z;
                    value.a.w = array[n].interp.nightSky_Scattering.a.w;
                    value.a.u = array[n].interp.nightSky_Scattering.a.u;
                    value.b.x = array[n].interp.nightSky_Scattering.b.x;
                    value.b.y = array[n].interp.nightSky_Scattering.b.y;
                    value.b.z = array[n].interp.nightSky_Scattering.b.z;
                    value.b.w = array[n].interp.nightSky_Scattering.b.w;
                    value.b.u = array[n].interp.nightSky_Scattering.b.u;
                    value.c.x = array[n].interp.nightSky_Scattering.c.x;
                    value.c.y = array[n].interp.nightSky_Scattering.c.y;
                    value.c.z = array[n].interp.nightSky_Scattering.c.z;
                    value.c.w = array[n].interp.nightSky_Scattering.c.w;
                    value.c.u = array[n].interp.nightSky_Scattering.c.u;
                    value.d.x = array[n].interp.nightSky_Scattering.d.x;
                    value.d.y = array[n].interp.nightSky_Scattering.d.y;
                    value.d.z = array[n].interp.nightSky_Scattering.d.z;
                    value.d.w = array[n].interp.nightSky_Scattering.d.w;
                    value.d.u = array[n].interp.nightSky_Scattering.d.u;
                    
                    M54 other;

                    // The && makes the recursive search depend on fade. Only a fade below 1 lets
                    // entries beneath n contribute.
                    if (array[n].fade < 1.0f && __interp_up_nightSky_Scattering__(n, out other))
                    {
                        // Example on b.x: lower value 8, this entry 0, fade 0.5. Then r = 0.5 and
                        // the result is 8 * 0.5 + 0 * 0.5 = 4.
                        var s = array[n].fade;
                        var r = 1.0f - s;

                        // The blend reads other for the lower contribution and value for this
                        // entry's own, component by component.
                        value.a.x = other.a.x * r + value.a.x * s;
                        value.a.y = other.a.y * r + value.a.y * s;
                        value.a.z = other.a.z * r + value.a.z * s;
                        value.a.w = other.a.w * r + value.a.w * s;
                        value.a.u = other.a.u * r + value.a.u * s;
                        value.b.x = other.b.x * r + value.b.x * s;
                        value.b.y = other.b.y * r + value.b.y * s;
                        value.b.z = other.b.z * r + value.b.z * s;
                        value.b.w = other.b.w * r + value.b.w * s;
                        value.b.u = other.b.u * r + value.b.u * s;
                        value.c.x = other.c.x * r + value.c.x * s;
                        value.c.y = other.c.y * r + value.c.y * s;
                        value.c.z = other.c.z * r + value.c.z * s;
                        value.c.w = other.c.w * r + value.c.w * s;
                        value.c.u = other.c.u * r + value.c.u * s;
                        value.d.x = other.d.x * r + value.d.x * s;
                        value.d.y = other.d.y * r + value.d.y * s;
                        value.d.z = other.d.z * r + value.d.z * s;
                        value.d.w = other.d.w * r + value.d.w * s;
                        value.d.u = other.d.u * r + value.d.u * s;
                    }

                    // Found a flagged entry, so the possibly blended value is valid.
                    return true;
                }
            }

            // No night-scattering entry below upto: 20 zeros and false.
            value.a.x = 0.0f;
            value.a.y = 0.0f;
            value.a.z = 0.0f;
            value.a.w = 0.0f;
            value.a.u = 0.0f;
            value.b.x = 0.0f;
            value.b.y = 0.0f;
            value.b.z = 0.0f;
            value.b.w = 0.0f;
            value.b.u = 0.0f;
            value.c.x = 0.0f;
            value.c.y = 0.0f;
            value.c.z = 0.0f;
            value.c.w = 0.0f;
            value.c.u = 0.0f;
            value.d.x = 0.0f;
            value.d.y = 0.0f;
            value.d.z = 0.0f;
            value.d.w = 0.0f;
            value.d.u = 0.0f;
            
            return false;
        }

        /// <summary>
        /// Resolves daySky_LightIntensity, an M44 of groups a to d with x, y, z and w, 16 floats in
        /// all. It uses the same top-down search and fade blend as the other methods here, with
        /// zeros and false when nothing is flagged.
        /// </summary>
        bool __interp_up_daySky_LightIntensity__(int upto, out M44 value)
        {
            // Downward scan bounded by upto. Entries at index upto and above are never read.
            for (int n = upto - 1; n >= 0; n--)
            {
                // Requires every bit of ModFlags.daySky_LightIntensity in the entry's flags.
                if ((array[n].flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
                {
                    // Copies the 16 light-intensity components from the chosen entry.
                    value.a.x = array[n].interp.daySky_LightIntensity.a.x;
                    value.a.y = array[n].interp.daySky_LightIntensity.a.y;
                    value.a.z = array[n].interp.daySky_LightIntensity.a.z;
                    value.a.w = array[n].interp.daySky_LightIntensity.a.w;
                    value.b.x = array[n].interp.daySky_LightIntensity.b.x;
                    value.b.y = array[n].interp.daySky_LightIntensity.b.y;
                    value.b.z = array[n].interp.daySky_LightIntensity.b.z;
                    value.b.w = array[n].interp.daySky_LightIntensity.b.w;
                    value.c.x = array[n].interp.daySky_LightIntensity.c.x;
                    value.c.y = array[n].interp.daySky_LightIntensity.c.y;
                    value.c.z = array[n].interp.daySky_LightIntensity.c.z;
                    value.c.w = array[n].interp.daySky_LightIntensity.c.w;
                    value.d.x = array[n].interp.daySky_LightIntensity.d.x;
                    value.d.y = array[n].interp.daySky_LightIntensity.d.y;
                    value.d.z = array[n].interp.daySky_LightIntensity.d.z;
                    value.d.w = array[n].interp.daySky_LightIntensity.d.w;
                    
                    M44 other;

                    // Blending happens only for fade below 1 and only if some lower entry also
                    // carries this flag. Otherwise the copied value is final.
                    if (array[n].fade < 1.0f && __interp_up_daySky_LightIntensity__(n, out other))
                    {
                        // Example on d.z: lower value 4, this entry 1, fade 0.2. Then r = 0.8 and
                        // the result is 4 * 0.8 + 1 * 0.2 = 3.4.
                        var s = array[n].fade;
                        var r = 1.0f - s;

                        // Each of the 16 components uses the same s and r.
                        value.a.x = other.a.x * r + value.a.x * s;
                        value.a.y = other.a.y * r + value.a.y * s;
                        value.a.z = other.a.z * r + value.a.z * s;
                        value.a.w = other.a.w * r + value.a.w * s;
                        value.b.x = other.b.x * r + value.b.x * s;
                        value.b.y = other.b.y * r + value.b.y * s;
                        value.b.z = other.b.z * r + value.b.z * s;
                        value.b.w = other.b.w * r + value.b.w * s;
                        value.c.x = other.c.x * r + value.c.x * s;
                        value.c.y = other.c.y * r + value.c.y * s;
                        value.c.z = other.c.z * r + value.c.z * s;
                        value.c.w = other.c.w * r + value.c.w * s;
                        value.d.x = other.d.x * r + value.d.x * s;
                        value.d.y = other.d.y * r + value.d.y * s;
                        value.d.z = other.d.z * r + value.d.z * s;
                        value.d.w = other.d.w * r + value.d.w * s;
                    }

                    // True with the resolved day light intensity.
                    return true;
                }
            }

            // No entry below upto has the flag, so all 16 components are set to 0.
            value.a.x = 0.0f;
            value.a.y = 0.0f;
            value.a.z = 0.0f;
            value.a.w = 0.0f;
            value.b.x = 0.0f;
            value.b.y = 0.0f;
            value.b.z = 0.0f;
            value.b.w = 0.0f;
            value.c.x = 0.0f;
            value.c.y = 0.0f;
            value.c.z = 0.0f;
            value.c.w = 0.0f;
            value.d.x = 0.0f;
            value.d.y = 0.0f;
            value.d.z = 0.0f;
            value.d.w = 0.0f;
            
            return false;
        }

        /// <summary>
        /// Resolves nightSky_LightIntensity with the M44 layout. It finds the nearest flagged entry
        /// below upto, blends by its fade over the result beneath, or returns zeros and false.
        /// </summary>
        bool __interp_up_nightSky_LightIntensity__(int upto, out M44 value)
        {
            // Starts at upto - 1 so a recursive call never sees the entry that triggered it.
            for (int n = upto - 1; n >= 0; n--)
            {
                // Requires every bit of ModFlags.nightSky_LightIntensity. The result is
                // independent of the day light-intensity flag.
                if ((array[n].flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
                {
                    // Copies the 16 night light-intensity components from the chosen entry.
                    value.a.x = array[n].interp.nightSky_LightIntensity.a.x;
                    value.a.y = array[n].interp.nightSky_LightIntensity.a.y;
                    value.a.z = array[n].interp.nightSky_LightIntensity.a.z;
                    value.a.w = array[n].interp.nightSky_LightIntensity.a.w;
                    value.b.x = array[n].interp.nightSky_LightIntensity.b.x;
                    value.b.y = array[n].interp.nightSky_LightIntensity.b.y;
                    value.b.z = array[n].interp.nightSky_LightIntensity.b.z;
                    value.b.w = array[n].interp.nightSky_LightIntensity.b.w;
                    value.c.x = array[n].interp.nightSky_LightIntensity.c.x;
                    value.c.y = array[n].interp.nightSky_LightIntensity.c.y;
                    value.c.z = array[n].interp.nightSky_LightIntensity.c.z;
                    value.c.w = array[n].interp.nightSky_LightIntensity.c.w;
                    value.d.x = array[n].interp.nightSky_LightIntensity.d.x;
                    value.d.y = array[n].interp.nightSky_LightIntensity.d.y;
                    value.d.z = array[n].interp.nightSky_LightIntensity.d.z;
                    value.d.w = array[n].interp.nightSky_LightIntensity.d.w;
                    
                    M44 other;

                    // Recursion depth grows by one for each consecutive partly faded entry with
                    // this flag, and it stops at the first entry with fade 1 or more or when no
                    // lower entry exists.
                    if (array[n].fade < 1.0f && __interp_up_nightSky_LightIntensity__(n, out other))
                    {
                        // Example on a.y: lower value 0, this entry 5, fade 0.6. Then r = 0.4 and
                        // the result is 0 * 0.4 + 5 * 0.6 = 3.
                        var s = array[n].fade;
                        var r = 1.0f - s;

                        // Each component mixes the lower result and this entry's own component.
                        value.a.x = other.a.x * r + value.a.x * s;
                        value.a.y = other.a.y * r + value.a.y * s;
                        value.a.z = other.a.z * r + value.a.z * s;
                        value.a.w = other.a.w * r + value.a.w * s;
                        value.b.x = other.b.x * r + value.b.x * s;
                        value.b.y = other.b.y * r + value.b.y * s;
                        value.b.z = other.b.z * r + value.b.z * s;
                        value.b.w = other.b.w * r + value.b.w * s;
                        value.c.x = other.c.x * r + value.c.x * s;
                        value.c.y = other.c.y * r + value.c.y * s;
                        value.c.z = other.c.z * r + value.c.z * s;
                        value.c.w = other.c.w * r + value.c.w * s;
                        value.d.x = other.d.x * r + value.d.x * s;
                        value.d.y = other.d.y * r + value.d.y * s;
                        value.d.z = other.d.z * r + value.d.z * s;
                        value.d.w = other.d.w * r + value.d.w * s;
                    }

                    // True: a night light-intensity value was found below upto.
                    return true;
                }
            }

            // Nothing flagged below upto: 16 zeros and false.
            value.a.x = 0.0f;
            value.a.y = 0.0f;
            value.a.z = 0.0f;
            value.a.w = 0.0f;
            value.b.x = 0.0f;
            value.b.y = 0.0f;
            value.b.z = 0.0f;
            value.b.w = 0.0f;
            value.c.x = 0.0f;
            value.c.y = 0.0f;
            value.c.z = 0.0f;
            value.c.w = 0.0f;
            value.d.x = 0.0f;
            value.d.y = 0.0f;
            value.d.z = 0.0f;
            value.d.w = 0.0f;
            
            return false;
        }

        /// <summary>
        /// Resolves sky_ambientIntensity, also an M44 of 16 floats. The search and fade blend match
        /// the light-intensity methods, with zeros and false when no entry below upto has the flag.
        /// </summary>
        bool __interp_up_sky_ambientIntensity__(int upto, out M44 value)
        {
            // Downward scan from upto - 1. An empty range skips straight to the zero result.
            for (int n = upto - 1; n >= 0; n--)
            {
                // Requires every bit of ModFlags.sky_ambientIntensity in the entry's flags.
                if ((array[n].flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
                {
                    // Copies the 16 ambient-intensity components from the chosen entry.
                    value.a.x = array[n].interp.sky_ambientIntensity.a.x;
                    value.a.y = array[n].interp.sky_ambientIntensity.a.y;
                    value.a.z = array[n].interp.sky_ambientIntensity.a.z;
                    value.a.w = array[n].interp.sky_ambientIntensity.a.w;
                    value.b.x = array[n].interp.sky_ambientIntensity.b.x;
                    value.b.y = array[n].interp.sky_ambientIntensity.b.y;
                    value.b.z = array[n].interp.sky_ambientIntensity.b.z;
                    value.b.w = array[n].interp.sky_ambientIntensity.b.w;
                    value.c.x = array[n].interp.sky_ambientIntensity.c.x;
                    value.c.y = array[n].interp.sky_ambientIntensity.c.y;
                    value.c.z = array[n].interp.sky_ambientIntensity.c.z;
                    value.c.w = array[n].interp.sky_ambientIntensity.c.w;
                    value.d.x = array[n].interp.sky_ambientIntensity.d.x;
                    value.d.y = array[n].interp.sky_ambientIntensity.d.y;
                    value.d.z = array[n].interp.sky_ambientIntensity.d.z;
                    value.d.w = array[n].interp.sky_ambientIntensity.d.w;
                    
                    M44 other;

                    // When this entry's fade is below 1, the ambient value resolved from the
                    // entries under n is fetched into other.
                    if (array[n].fade < 1.0f && __interp_up_sky_ambientIntensity__(n, out other))
                    {
                        // Example on b.w: lower value 10, this entry 2, fade 0.5. Then r = 0.5 and
                        // the result is 10 * 0.5 + 2 * 0.5 = 6.
                        var s = array[n].fade;
                        var r = 1.0f - s;

                        // Each of the 16 components is blended with the same weights, in place.
                        value.a.x = other.a.x * r + value.a.x * s;
                        value.a.y = other.a.y * r + value.a.y * s;
                        value.a.z = other.a.z * r + value.a.z * s;
                        value.a.w = other.a.w * r + value.a.w * s;
                        value.b.x = other.b.x * r + value.b.x * s;
                        value.b.y = other.b.y * r + value.b.y * s;
                        value.b.z = other.b.z * r + value.b.z * s;
                        value.b.w = other.b.w * r + value.b.w * s;
                        value.c.x = other.c.x * r + value.c.x * s;
                        value.c.y = other.c.y * r + value.c.y * s;
                        value.c.z = other.c.z * r + value.c.z * s;
                        value.c.w = other.c.w * r + value.c.w * s;
                        value.d.x = other.d.x * r + value.d.x * s;
                        value.d.y = other.d.y * r + value.d.y * s;
                        value.d.z = other.d.z * r + value.d.z * s;
                        value.d.w = other.d.w * r + value.d.w * s;
                    }

                    // True with the resolved ambient intensity, blended or taken whole.
                    return true;
                }
            }

            // No ambient-intensity entry below upto: all 16 components become 0 before returning
            // false.
            value.a.x = 0.0f;
            value.a.y = 0.0f;
            value.a.z = 0.0f;
            value.a.w = 0.0f;
            value.b.x = 0.0f;
            value.b.y = 0.0f;
            value.b.z = 0.0f;
            value.b.w = 0.0f;
            value.c.x = 0.0f;
            value.c.y = 0.0f;
            value.c.z = 0.0f;
            value.c.w = 0.0f;
            value.d.x = 0.0f;
            value.d.y = 0.0f;
            value.d.z = 0.0f;
            value.d.w = 0.0f;
            
            return false;
        }
    }
}
