using UnityEngine;

namespace Facepunch.Sky
{
    public sealed partial class ModInterpolator
    {
        /// <summary>
        /// Advances every layer's fade by dt and commits each property whose fade finished into
        /// current. Then, for each property in controlling, it rebuilds current from the newest
        /// layer that has that property active, blended with the value beneath while the property
        /// is still fading. Layers left with no flags are dropped. The return value says whether
        /// anything was fading when the call began, not whether anything still is.
        /// </summary>
        public bool Step(float dt)
        {
            // One zeroed buffer per property group, each used by a single block below. Every field
            // is overwritten from a layer before it is read, so the zero start never reaches
            // current. buffer04 serves day scattering and buffer03 night scattering; the pairing
            // is by use, not by number.
            var buffer00 = default(Structs.M324);
            var buffer01 = default(Structs.M324);
            var buffer02 = default(Structs.M64);
            var buffer03 = default(Structs.M54);
            var buffer04 = default(Structs.M54);
            var buffer05 = default(Structs.M44);
            var buffer06 = default(Structs.M44);
            var buffer07 = default(Structs.M44);
            var buffer08 = default(Structs.M34);
            var buffer09 = default(Structs.M34);
            var buffer0A = default(Structs.M34);
            var buffer0B = default(Structs.M34);
            var buffer0C = default(Structs.M34);
            var buffer0D = default(Structs.M34);
            var buffer0E = default(Structs.M14);
            var buffer0F = default(Structs.M14);

            // Captured before the first pass clears finished properties from interpolating. So the
            // step in which the last fade completes still returns true, and only the following
            // step returns false.
            bool a00 = interpolating != ModFlags.None;
            int b00 = maxImportance + 1, c00 = -1; bool c01 = false;

            // First pass, bottom layer (index 0) to top. It drops idle layers, advances fades and
            // commits finished ones. Blending comes after it, so the blend sees this step's fade
            // values and this step's interpolating set.
            for (int i00 = 0; i00 < size; ++i00)
            {
                // A layer with no active properties is still kept while any of its flags is being
                // faded.
                if (array[i00].activeFlags == ModFlags.None)
                {
                    // True exactly when flags and interpolating share no bit. Example: flags
                    // 0b0110 with interpolating 0b0100 leaves 0b0010, which differs from flags, so
                    // the layer stays. With interpolating 0b1000 the result equals flags and the
                    // layer goes.
                    if ((array[i00].flags & ~interpolating)
                        == array[i00].flags)
                    {
                        // Stepping the index back makes the next iteration examine this same slot
                        // again instead of the one after it. The continue skips the fade update
                        // for the removed entry.
                        Remove(i00--);
                        continue;
                    }
                }
                else if (b00 > array[i00].importance)
                {
                    b00 = c00 = array[i00].importance;
                }
                else if (c01 == false && c00 >= array[i00].importance)
                {
                    c01 = true;
                }

                // This also runs for layers whose activeFlags is None but survived the check
                // above. Fade rises by dt * fadeRate per step. With fadeRate 0.5 and dt 0.02 it
                // gains 0.01 a step and crosses 1 around the 100th step, about 2 seconds of summed
                // dt. With dt 0 nothing advances, but the blend pass below still rewrites fading
                // properties with the same weights.
                if (array[i00].fade < 1.0f)
                {
                    array[i00].fade += (dt * array[i00].fadeRate);
                    // A fade completes only in the step where it crosses 1. Afterwards the check
                    // above fails, so this commit block never runs twice for the same layer.
                    if (array[i00].fade >= 1.0f)
                    {
                        // Leaves fade at exactly 1 rather than an overshoot such as 1.04. Any
                        // later read of this layer's fade then stays within 0..1.
                        array[i00].fade = 1.0f;
                        // Complement of the layer's active set; ANDing with it clears exactly
                        // those properties. Example: activeFlags 0b0101 turns interpolating 0b0111
                        // into 0b0010.
                        ModFlags b01 = (ModFlags)~(int)array[i00].activeFlags;
                        // Once these bits are cleared, the blend pass below neither mixes nor
                        // writes these properties. The values committed next are what current
                        // keeps until another fade touches them.
                        interpolating &= b01;
                        // Commit: each property the layer has active is copied field by field from
                        // its interp into current, whether or not it is in controlling. Layers are
                        // visited bottom to top. If several finish in the same step, the newest
                        // one's values are left in current.
                        if ((array[i00].activeFlags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
                        { current.cloud_ColorVariance.i.a.x = array[i00].interp.cloud_ColorVariance.i.a.x;
                            current.cloud_ColorVariance.i.a.y = array[i00].interp.cloud_ColorVariance.i.a.y;
                            current.cloud_ColorVariance.i.a.z = array[i00].interp.cloud_ColorVariance.i.a.z;
                            current.cloud_ColorVariance.i.b.x = array[i00].interp.cloud_ColorVariance.i.b.x;
                            current.cloud_ColorVariance.i.b.y = array[i00].interp.cloud_ColorVariance.i.b.y;
                            current.cloud_ColorVariance.i.b.z = array[i00].interp.cloud_ColorVariance.i.b.z;
                            current.cloud_ColorVariance.j.a.x = array[i00].interp.cloud_ColorVariance.j.a.x;
                            current.cloud_ColorVariance.j.a.y = array[i00].interp.cloud_ColorVariance.j.a.y;
                            current.cloud_ColorVariance.j.a.z = array[i00].interp.cloud_ColorVariance.j.a.z;
                            current.cloud_ColorVariance.j.b.x = array[i00].interp.cloud_ColorVariance.j.b.x;
                            current.cloud_ColorVariance.j.b.y = array[i00].interp.cloud_ColorVariance.j.b.y;
                            current.cloud_ColorVariance.j.b.z = array[i00].interp.cloud_ColorVariance.j.b.z;
                            current.cloud_ColorVariance.k.a.x = array[i00].interp.cloud_ColorVariance.k.a.x;
                            current.cloud_ColorVariance.k.a.y = array[i00].interp.cloud_ColorVariance.k.a.y;
                            current.cloud_ColorVariance.k.a.z = array[i00].interp.cloud_ColorVariance.k.a.z;
                            current.cloud_ColorVariance.k.b.x = array[i00].interp.cloud_ColorVariance.k.b.x;
                            current.cloud_ColorVariance.k.b.y = array[i00].interp.cloud_ColorVariance.k.b.y;
                            current.cloud_ColorVariance.k.b.z = array[i00].interp.cloud_ColorVariance.k.b.z;
                            current.cloud_ColorVariance.l.a.x = array[i00].interp.cloud_ColorVariance.l.a.x;
                            current.cloud_ColorVariance.l.a.y = array[i00].interp.cloud_ColorVariance.l.a.y;
                            current.cloud_ColorVariance.l.a.z = array[i00].interp.cloud_ColorVariance.l.a.z;
                            current.cloud_ColorVariance.l.b.x = array[i00].interp.cloud_ColorVariance.l.b.x;
                            current.cloud_ColorVariance.l.b.y = array[i00].interp.cloud_ColorVariance.l.b.y;
                            current.cloud_ColorVariance.l.b.z = array[i00].interp.cloud_ColorVariance.l.b.z;
                        }
                        if ((array[i00].activeFlags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
                        { current.cloud_NearColorVariance.i.a.x = array[i00].interp.cloud_NearColorVariance.i.a.x;
                            current.cloud_NearColorVariance.i.a.y = array[i00].interp.cloud_NearColorVariance.i.a.y;
                            current.cloud_NearColorVariance.i.a.z = array[i00].interp.cloud_NearColorVariance.i.a.z;
                            current.cloud_NearColorVariance.i.b.x = array[i00].interp.cloud_NearColorVariance.i.b.x;
                            current.cloud_NearColorVariance.i.b.y = array[i00].interp.cloud_NearColorVariance.i.b.y;
                            current.cloud_NearColorVariance.i.b.z = array[i00].interp.cloud_NearColorVariance.i.b.z;
                            current.cloud_NearColorVariance.j.a.x = array[i00].interp.cloud_NearColorVariance.j.a.x;
                            current.cloud_NearColorVariance.j.a.y = array[i00].interp.cloud_NearColorVariance.j.a.y;
                            current.cloud_NearColorVariance.j.a.z = array[i00].interp.cloud_NearColorVariance.j.a.z;
                            current.cloud_NearColorVariance.j.b.x = array[i00].interp.cloud_NearColorVariance.j.b.x;
                            current.cloud_NearColorVariance.j.b.y = array[i00].interp.cloud_NearColorVariance.j.b.y;
                            current.cloud_NearColorVariance.j.b.z = array[i00].interp.cloud_NearColorVariance.j.b.z;
                            current.cloud_NearColorVariance.k.a.x = array[i00].interp.cloud_NearColorVariance.k.a.x;
                            current.cloud_NearColorVariance.k.a.y = array[i00].interp.cloud_NearColorVariance.k.a.y;
                            current.cloud_NearColorVariance.k.a.z = array[i00].interp.cloud_NearColorVariance.k.a.z;
                            current.cloud_NearColorVariance.k.b.x = array[i00].interp.cloud_NearColorVariance.k.b.x;
                            current.cloud_NearColorVariance.k.b.y = array[i00].interp.cloud_NearColorVariance.k.b.y;
                            current.cloud_NearColorVariance.k.b.z = array[i00].interp.cloud_NearColorVariance.k.b.z;
                            current.cloud_NearColorVariance.l.a.x = array[i00].interp.cloud_NearColorVariance.l.a.x;
                            current.cloud_NearColorVariance.l.a.y = array[i00].interp.cloud_NearColorVariance.l.a.y;
                            current.cloud_NearColorVariance.l.a.z = array[i00].interp.cloud_NearColorVariance.l.a.z;
                            current.cloud_NearColorVariance.l.b.x = array[i00].interp.cloud_NearColorVariance.l.b.x;
                            current.cloud_NearColorVariance.l.b.y = array[i00].interp.cloud_NearColorVariance.l.b.y;
                            current.cloud_NearColorVariance.l.b.z = array[i00].interp.cloud_NearColorVariance.l.b.z;
                        }
                        // Fog groups a to d each have six components, x, y, z, w, u and v, so 24
                        // floats are committed.
                        if ((array[i00].activeFlags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
                        { current.weather_Fog.a.x = array[i00].interp.weather_Fog.a.x;
                            current.weather_Fog.a.y = array[i00].interp.weather_Fog.a.y;
                            current.weather_Fog.a.z = array[i00].interp.weather_Fog.a.z;
                            current.weather_Fog.a.w = array[i00].interp.weather_Fog.a.w;
                            current.weather_Fog.a.u = array[i00].interp.weather_Fog.a.u;
                            current.weather_Fog.a.v = array[i00].interp.weather_Fog.a.v;
                            current.weather_Fog.b.x = array[i00].interp.weather_Fog.b.x;
                            current.weather_Fog.b.y = array[i00].interp.weather_Fog.b.y;
                            current.weather_Fog.b.z = array[i00].interp.weather_Fog.b.z;
                            current.weather_Fog.b.w = array[i00].interp.weather_Fog.b.w;
                            current.weather_Fog.b.u = array[i00].interp.weather_Fog.b.u;
                            current.weather_Fog.b.v = array[i00].interp.weather_Fog.b.v;
                            current.weather_Fog.c.x = array[i00].interp.weather_Fog.c.x;
                            current.weather_Fog.c.y = array[i00].interp.weather_Fog.c.y;
                            current.weather_Fog.c.z = array[i00].interp.weather_Fog.c.z;
                            current.weather_Fog.c.w = array[i00].interp.weather_Fog.c.w;
                            current.weather_Fog.c.u = array[i00].interp.weather_Fog.c.u;
                            current.weather_Fog.c.v = array[i00].interp.weather_Fog.c.v;
                            current.weather_Fog.d.x = array[i00].interp.weather_Fog.d.x;
                            current.weather_Fog.d.y = array[i00].interp.weather_Fog.d.y;
                            current.weather_Fog.d.z = array[i00].interp.weather_Fog.d.z;
                            current.weather_Fog.d.w = array[i00].interp.weather_Fog.d.w;
                            current.weather_Fog.d.u = array[i00].interp.weather_Fog.d.u;
                            current.weather_Fog.d.v = array[i00].interp.weather_Fog.d.v;
                        }
                        // Day scattering groups a to d carry five components each, x to u, so 20
                        // floats are committed.
                        if ((array[i00].activeFlags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
                        { current.daySky_Scattering.a.x = array[i00].interp.daySky_Scattering.a.x;
                            current.daySky_Scattering.a.y = array[i00].interp.daySky_Scattering.a.y;
                            current.daySky_Scattering.a.z = array[i00].interp.daySky_Scattering.a.z;
                            current.daySky_Scattering.a.w = array[i00].interp.daySky_Scattering.a.w;
                            current.daySky_Scattering.a.u = array[i00].interp.daySky_Scattering.a.u;
                            current.daySky_Scattering.b.x = array[i00].interp.daySky_Scattering.b.x;
                            current.daySky_Scattering.b.y = array[i00].interp.daySky_Scattering.b.y;
                            current.daySky_Scattering.b.z = array[i00].interp.daySky_Scattering.b.z;
                            current.daySky_Scattering.b.w = array[i00].interp.daySky_Scattering.b.w;
                            current.daySky_Scattering.b.u = array[i00].interp.daySky_Scattering.b.u;
                            current.daySky_Scattering.c.x = array[i00].interp.daySky_Scattering.c.x;
                            current.daySky_Scattering.c.y = array[i00].interp.daySky_Scattering.c.y;
                            current.daySky_Scattering.c.z = array[i00].interp.daySky_Scattering.c.z;
                            current.daySky_Scattering.c.w = array[i00].interp.daySky_Scattering.c.w;
                            current.daySky_Scattering.c.u = array[i00].interp.daySky_Scattering.c.u;
                            current.daySky_Scattering.d.x = array[i00].interp.daySky_Scattering.d.x;
                            current.daySky_Scattering.d.y = array[i00].interp.daySky_Scattering.d.y;
                            current.daySky_Scattering.d.z = array[i00].interp.daySky_Scattering.d.z;
                            current.daySky_Scattering.d.w = array[i00].interp.daySky_Scattering.d.w;
                            current.daySky_Scattering.d.u = array[i00].interp.daySky_Scattering.d.u;
                        }
                        if ((array[i00].activeFlags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
                        { current.nightSky_Scattering.a.x = array[i00].interp.nightSky_Scattering.a.x;
                            current.nightSky_Scattering.a.y = array[i00].interp.nightSky_Scattering.a.y;
                            current.nightSky_Scattering.a.z = array[i00].interp.nightSky_Scattering.a.z;
                            current.nightSky_Scattering.a.w = array[i00].interp.nightSky_Scattering.a.w;
                            current.nightSky_Scattering.a.u = array[i00].interp.nightSky_Scattering.a.u;
                            current.nightSky_Scattering.b.x = array[i00].interp.nightSky_Scattering.b.x;
                            current.nightSky_Scattering.b.y = array[i00].interp.nightSky_Scattering.b.y;
                            current.nightSky_Scattering.b.z = array[i00].interp.nightSky_Scattering.b.z;
                            current.nightSky_Scattering.b.w = array[i00].interp.nightSky_Scattering.b.w;
                            current.nightSky_Scattering.b.u = array[i00].interp.nightSky_Scattering.b.u;
                            current.nightSky_Scattering.c.x = array[i00].interp.nightSky_Scattering.c.x;
                            current.nightSky_Scattering.c.y = array[i00].interp.nightSky_Scattering.c.y;
                            current.nightSky_Scattering.c.z = array[i00].interp.nightSky_Scattering.c.z;
                            current.nightSky_Scattering.c.w = array[i00].interp.nightSky_Scattering.c.w;
                            current.nightSky_Scattering.c.u = array[i00].interp.nightSky_Scattering.c.u;
                            current.nightSky_Scattering.d.x = array[i00].interp.nightSky_Scattering.d.x;
                            current.nightSky_Scattering.d.y = array[i00].interp.nightSky_Scattering.d.y;
                            current.nightSky_Scattering.d.z = array[i00].interp.nightSky_Scattering.d.z;
                            current.nightSky_Scattering.d.w = array[i00].interp.nightSky_Scattering.d.w;
                            current.nightSky_Scattering.d.u = array[i00].interp.nightSky_Scattering.d.u;
                        }
                        // Light intensity groups a to d carry x, y, z, w, so 16 floats are
                        // committed.
                        if ((array[i00].activeFlags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
                        { current.daySky_LightIntensity.a.x = array[i00].interp.daySky_LightIntensity.a.x;
                            current.daySky_LightIntensity.a.y = array[i00].interp.daySky_LightIntensity.a.y;
                            current.daySky_LightIntensity.a.z = array[i00].interp.daySky_LightIntensity.a.z;
                            current.daySky_LightIntensity.a.w = array[i00].interp.daySky_LightIntensity.a.w;
                            current.daySky_LightIntensity.b.x = array[i00].interp.daySky_LightIntensity.b.x;
                            current.daySky_LightIntensity.b.y = array[i00].interp.daySky_LightIntensity.b.y;
                            current.daySky_LightIntensity.b.z = array[i00].interp.daySky_LightIntensity.b.z;
                            current.daySky_LightIntensity.b.w = array[i00].interp.daySky_LightIntensity.b.w;
                            current.daySky_LightIntensity.c.x = array[i00].interp.daySky_LightIntensity.c.x;
                            current.daySky_LightIntensity.c.y = array[i00].interp.daySky_LightIntensity.c.y;
                            current.daySky_LightIntensity.c.z = array[i00].interp.daySky_LightIntensity.c.z;
                            current.daySky_LightIntensity.c.w = array[i00].interp.daySky_LightIntensity.c.w;
                            current.daySky_LightIntensity.d.x = array[i00].interp.daySky_LightIntensity.d.x;
                            current.daySky_LightIntensity.d.y = array[i00].interp.daySky_LightIntensity.d.y;
                            current.daySky_LightIntensity.d.z = array[i00].interp.daySky_LightIntensity.d.z;
                            current.daySky_LightIntensity.d.w = array[i00].interp.daySky_LightIntensity.d.w;
                        }
                        if ((array[i00].activeFlags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
                        { current.nightSky_LightIntensity.a.x = array[i00].interp.nightSky_LightIntensity.a.x;
                            current.nightSky_LightIntensity.a.y = array[i00].interp.nightSky_LightIntensity.a.y;
                            current.nightSky_LightIntensity.a.z = array[i00].interp.nightSky_LightIntensity.a.z;
                            current.nightSky_LightIntensity.a.w = array[i00].interp.nightSky_LightIntensity.a.w;
                            current.nightSky_LightIntensity.b.x = array[i00].interp.nightSky_LightIntensity.b.x;
                            current.nightSky_LightIntensity.b.y = array[i00].interp.nightSky_LightIntensity.b.y;
                            current.nightSky_LightIntensity.b.z = array[i00].interp.nightSky_LightIntensity.b.z;
                            current.nightSky_LightIntensity.b.w = array[i00].interp.nightSky_LightIntensity.b.w;
                            current.nightSky_LightIntensity.c.x = array[i00].interp.nightSky_LightIntensity.c.x;
                            current.nightSky_LightIntensity.c.y = array[i00].interp.nightSky_LightIntensity.c.y;
                            current.nightSky_LightIntensity.c.z = array[i00].interp.nightSky_LightIntensity.c.z;
                            current.nightSky_LightIntensity.c.w = array[i00].interp.nightSky_LightIntensity.c.w;
                            current.nightSky_LightIntensity.d.x = array[i00].interp.nightSky_LightIntensity.d.x;
                            current.nightSky_LightIntensity.d.y = array[i00].interp.nightSky_LightIntensity.d.y;
                            current.nightSky_LightIntensity.d.z = array[i00].interp.nightSky_LightIntensity.d.z;
                            current.nightSky_LightIntensity.d.w = array[i00].interp.nightSky_LightIntensity.d.w;
                        }
                        if ((array[i00].activeFlags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
                        { current.sky_ambientIntensity.a.x = array[i00].interp.sky_ambientIntensity.a.x;
                            current.sky_ambientIntensity.a.y = array[i00].interp.sky_ambientIntensity.a.y;
                            current.sky_ambientIntensity.a.z = array[i00].interp.sky_ambientIntensity.a.z;
                            current.sky_ambientIntensity.a.w = array[i00].interp.sky_ambientIntensity.a.w;
                            current.sky_ambientIntensity.b.x = array[i00].interp.sky_ambientIntensity.b.x;
                            current.sky_ambientIntensity.b.y = array[i00].interp.sky_ambientIntensity.b.y;
                            current.sky_ambientIntensity.b.z = array[i00].interp.sky_ambientIntensity.b.z;
                            current.sky_ambientIntensity.b.w = array[i00].interp.sky_ambientIntensity.b.w;
                            current.sky_ambientIntensity.c.x = array[i00].interp.sky_ambientIntensity.c.x;
                            current.sky_ambientIntensity.c.y = array[i00].interp.sky_ambientIntensity.c.y;
                            current.sky_ambientIntensity.c.z = array[i00].interp.sky_ambientIntensity.c.z;
                            current.sky_ambientIntensity.c.w = array[i00].interp.sky_ambientIntensity.c.w;
                            current.sky_ambientIntensity.d.x = array[i00].interp.sky_ambientIntensity.d.x;
                            current.sky_ambientIntensity.d.y = array[i00].interp.sky_ambientIntensity.d.y;
                            current.sky_ambientIntensity.d.z = array[i00].interp.sky_ambientIntensity.d.z;
                            current.sky_ambientIntensity.d.w = array[i00].interp.sky_ambientIntensity.d.w;
                        }
                        // Speed, light frequency and radii groups carry x, y, z for a to d, so 12
                        // floats each.
                        if ((array[i00].activeFlags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
                        { current.cloud_NearSpeed.a.x = array[i00].interp.cloud_NearSpeed.a.x;
                            current.cloud_NearSpeed.a.y = array[i00].interp.cloud_NearSpeed.a.y;
                            current.cloud_NearSpeed.a.z = array[i00].interp.cloud_NearSpeed.a.z;
                            current.cloud_NearSpeed.b.x = array[i00].interp.cloud_NearSpeed.b.x;
                            current.cloud_NearSpeed.b.y = array[i00].interp.cloud_NearSpeed.b.y;
                            current.cloud_NearSpeed.b.z = array[i00].interp.cloud_NearSpeed.b.z;
                            current.cloud_NearSpeed.c.x = array[i00].interp.cloud_NearSpeed.c.x;
                            current.cloud_NearSpeed.c.y = array[i00].interp.cloud_NearSpeed.c.y;
                            current.cloud_NearSpeed.c.z = array[i00].interp.cloud_NearSpeed.c.z;
                            current.cloud_NearSpeed.d.x = array[i00].interp.cloud_NearSpeed.d.x;
                            current.cloud_NearSpeed.d.y = array[i00].interp.cloud_NearSpeed.d.y;
                            current.cloud_NearSpeed.d.z = array[i00].interp.cloud_NearSpeed.d.z;
                        }
                        if ((array[i00].activeFlags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
                        { current.cloud_Speed.a.x = array[i00].interp.cloud_Speed.a.x;
                            current.cloud_Speed.a.y = array[i00].interp.cloud_Speed.a.y;
                            current.cloud_Speed.a.z = array[i00].interp.cloud_Speed.a.z;
                            current.cloud_Speed.b.x = array[i00].interp.cloud_Speed.b.x;
                            current.cloud_Speed.b.y = array[i00].interp.cloud_Speed.b.y;
                            current.cloud_Speed.b.z = array[i00].interp.cloud_Speed.b.z;
                            current.cloud_Speed.c.x = array[i00].interp.cloud_Speed.c.x;
                            current.cloud_Speed.c.y = array[i00].interp.cloud_Speed.c.y;
                            current.cloud_Speed.c.z = array[i00].interp.cloud_Speed.c.z;
                            current.cloud_Speed.d.x = array[i00].interp.cloud_Speed.d.x;
                            current.cloud_Speed.d.y = array[i00].interp.cloud_Speed.d.y;
                            current.cloud_Speed.d.z = array[i00].interp.cloud_Speed.d.z;
                        }
                        if ((array[i00].activeFlags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
                        { current.daySky_LightFrequencies.a.x = array[i00].interp.daySky_LightFrequencies.a.x;
                            current.daySky_LightFrequencies.a.y = array[i00].interp.daySky_LightFrequencies.a.y;
                            current.daySky_LightFrequencies.a.z = array[i00].interp.daySky_LightFrequencies.a.z;
                            current.daySky_LightFrequencies.b.x = array[i00].interp.daySky_LightFrequencies.b.x;
                            current.daySky_LightFrequencies.b.y = array[i00].interp.daySky_LightFrequencies.b.y;
                            current.daySky_LightFrequencies.b.z = array[i00].interp.daySky_LightFrequencies.b.z;
                            current.daySky_LightFrequencies.c.x = array[i00].interp.daySky_LightFrequencies.c.x;
                            current.daySky_LightFrequencies.c.y = array[i00].interp.daySky_LightFrequencies.c.y;
                            current.daySky_LightFrequencies.c.z = array[i00].interp.daySky_LightFrequencies.c.z;
                            current.daySky_LightFrequencies.d.x = array[i00].interp.daySky_LightFrequencies.d.x;
                            current.daySky_LightFrequencies.d.y = array[i00].interp.daySky_LightFrequencies.d.y;
                            current.daySky_LightFrequencies.d.z = array[i00].interp.daySky_LightFrequencies.d.z;
                        }
                        if ((array[i00].activeFlags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
                        { current.daySky_Radii.a.x = array[i00].interp.daySky_Radii.a.x;
                            current.daySky_Radii.a.y = array[i00].interp.daySky_Radii.a.y;
                            current.daySky_Radii.a.z = array[i00].interp.daySky_Radii.a.z;
                            current.daySky_Radii.b.x = array[i00].interp.daySky_Radii.b.x;
                            current.daySky_Radii.b.y = array[i00].interp.daySky_Radii.b.y;
                            current.daySky_Radii.b.z = array[i00].interp.daySky_Radii.b.z;
                            current.daySky_Radii.c.x = array[i00].interp.daySky_Radii.c.x;
                            current.daySky_Radii.c.y = array[i00].interp.daySky_Radii.c.y;
                            current.daySky_Radii.c.z = array[i00].interp.daySky_Radii.c.z;
                            current.daySky_Radii.d.x = array[i00].interp.daySky_Radii.d.x;
                            current.daySky_Radii.d.y = array[i00].interp.daySky_Radii.d.y;
                            current.daySky_Radii.d.z = array[i00].interp.daySky_Radii.d.z;
                        }
                        if ((array[i00].activeFlags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
                        { current.nightSky_LightFrequencies.a.x = array[i00].interp.nightSky_LightFrequencies.a.x;
                            current.nightSky_LightFrequencies.a.y = array[i00].interp.nightSky_LightFrequencies.a.y;
                            current.nightSky_LightFrequencies.a.z = array[i00].interp.nightSky_LightFrequencies.a.z;
                            current.nightSky_LightFrequencies.b.x = array[i00].interp.nightSky_LightFrequencies.b.x;
                            current.nightSky_LightFrequencies.b.y = array[i00].interp.nightSky_LightFrequencies.b.y;
                            current.nightSky_LightFrequencies.b.z = array[i00].interp.nightSky_LightFrequencies.b.z;
                            current.nightSky_LightFrequencies.c.x = array[i00].interp.nightSky_LightFrequencies.c.x;
                            current.nightSky_LightFrequencies.c.y = array[i00].interp.nightSky_LightFrequencies.c.y;
                            current.nightSky_LightFrequencies.c.z = array[i00].interp.nightSky_LightFrequencies.c.z;
                            current.nightSky_LightFrequencies.d.x = array[i00].interp.nightSky_LightFrequencies.d.x;
                            current.nightSky_LightFrequencies.d.y = array[i00].interp.nightSky_LightFrequencies.d.y;
                            current.nightSky_LightFrequencies.d.z = array[i00].interp.nightSky_LightFrequencies.d.z;
                        }
                        if ((array[i00].activeFlags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
                        { current.nightSky_Radii.a.x = array[i00].interp.nightSky_Radii.a.x;
                            current.nightSky_Radii.a.y = array[i00].interp.nightSky_Radii.a.y;
                            current.nightSky_Radii.a.z = array[i00].interp.nightSky_Radii.a.z;
                            current.nightSky_Radii.b.x = array[i00].interp.nightSky_Radii.b.x;
                            current.nightSky_Radii.b.y = array[i00].interp.nightSky_Radii.b.y;
                            current.nightSky_Radii.b.z = array[i00].interp.nightSky_Radii.b.z;
                            current.nightSky_Radii.c.x = array[i00].interp.nightSky_Radii.c.x;
                            current.nightSky_Radii.c.y = array[i00].interp.nightSky_Radii.c.y;
                            current.nightSky_Radii.c.z = array[i00].interp.nightSky_Radii.c.z;
                            current.nightSky_Radii.d.x = array[i00].interp.nightSky_Radii.d.x;
                            current.nightSky_Radii.d.y = array[i00].interp.nightSky_Radii.d.y;
                            current.nightSky_Radii.d.z = array[i00].interp.nightSky_Radii.d.z;
                        }
                        // The cover, glow, precipitation, view distance and moon size values each
                        // hold four fields: morning, noon, afternoon and midnight. All four are
                        // committed together.
                        if ((array[i00].activeFlags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
                        { current.cloud_Cover.morning = array[i00].interp.cloud_Cover.morning;
                            current.cloud_Cover.noon = array[i00].interp.cloud_Cover.noon;
                            current.cloud_Cover.afternoon = array[i00].interp.cloud_Cover.afternoon;
                            current.cloud_Cover.midnight = array[i00].interp.cloud_Cover.midnight;
                        }
                        if ((array[i00].activeFlags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
                        { current.cloud_GlowVariance.morning = array[i00].interp.cloud_GlowVariance.morning;
                            current.cloud_GlowVariance.noon = array[i00].interp.cloud_GlowVariance.noon;
                            current.cloud_GlowVariance.afternoon = array[i00].interp.cloud_GlowVariance.afternoon;
                            current.cloud_GlowVariance.midnight = array[i00].interp.cloud_GlowVariance.midnight;
                        }
                        if ((array[i00].activeFlags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
                        { current.cloud_NearCover.morning = array[i00].interp.cloud_NearCover.morning;
                            current.cloud_NearCover.noon = array[i00].interp.cloud_NearCover.noon;
                            current.cloud_NearCover.afternoon = array[i00].interp.cloud_NearCover.afternoon;
                            current.cloud_NearCover.midnight = array[i00].interp.cloud_NearCover.midnight;
                        }
                        if ((array[i00].activeFlags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
                        { current.cloud_NearGlowVariance.morning = array[i00].interp.cloud_NearGlowVariance.morning;
                            current.cloud_NearGlowVariance.noon = array[i00].interp.cloud_NearGlowVariance.noon;
                            current.cloud_NearGlowVariance.afternoon = array[i00].interp.cloud_NearGlowVariance.afternoon;
                            current.cloud_NearGlowVariance.midnight = array[i00].interp.cloud_NearGlowVariance.midnight;
                        }
                        if ((array[i00].activeFlags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
                        { current.cloud_NearPrecipitationLevel.morning = array[i00].interp.cloud_NearPrecipitationLevel.morning;
                            current.cloud_NearPrecipitationLevel.noon = array[i00].interp.cloud_NearPrecipitationLevel.noon;
                            current.cloud_NearPrecipitationLevel.afternoon = array[i00].interp.cloud_NearPrecipitationLevel.afternoon;
                            current.cloud_NearPrecipitationLevel.midnight = array[i00].interp.cloud_NearPrecipitationLevel.midnight;
                        }
                        if ((array[i00].activeFlags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
                        { current.cloud_NearViewDistance.morning = array[i00].interp.cloud_NearViewDistance.morning;
                            current.cloud_NearViewDistance.noon = array[i00].interp.cloud_NearViewDistance.noon;
                            current.cloud_NearViewDistance.afternoon = array[i00].interp.cloud_NearViewDistance.afternoon;
                            current.cloud_NearViewDistance.midnight = array[i00].interp.cloud_NearViewDistance.midnight;
                        }
                        if ((array[i00].activeFlags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
                        { current.cloud_PrecipitationLevel.morning = array[i00].interp.cloud_PrecipitationLevel.morning;
                            current.cloud_PrecipitationLevel.noon = array[i00].interp.cloud_PrecipitationLevel.noon;
                            current.cloud_PrecipitationLevel.afternoon = array[i00].interp.cloud_PrecipitationLevel.afternoon;
                            current.cloud_PrecipitationLevel.midnight = array[i00].interp.cloud_PrecipitationLevel.midnight;
                        }
                        if ((array[i00].activeFlags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
                        { current.cloud_ViewDistance.morning = array[i00].interp.cloud_ViewDistance.morning;
                            current.cloud_ViewDistance.noon = array[i00].interp.cloud_ViewDistance.noon;
                            current.cloud_ViewDistance.afternoon = array[i00].interp.cloud_ViewDistance.afternoon;
                            current.cloud_ViewDistance.midnight = array[i00].interp.cloud_ViewDistance.midnight;
                        }
                        // Only the x component of a to d is committed. The blend pass for this
                        // property also reads and writes only x, so the two stay consistent.
                        if ((array[i00].activeFlags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
                        { current.daySky_LightBrightness.a.x = array[i00].interp.daySky_LightBrightness.a.x;
                            current.daySky_LightBrightness.b.x = array[i00].interp.daySky_LightBrightness.b.x;
                            current.daySky_LightBrightness.c.x = array[i00].interp.daySky_LightBrightness.c.x;
                            current.daySky_LightBrightness.d.x = array[i00].interp.daySky_LightBrightness.d.x;
                        }
                        if ((array[i00].activeFlags & ModFlags.moon_Size) == ModFlags.moon_Size)
                        { current.moon_Size.morning = array[i00].interp.moon_Size.morning;
                            current.moon_Size.noon = array[i00].interp.moon_Size.noon;
                            current.moon_Size.afternoon = array[i00].interp.moon_Size.afternoon;
                            current.moon_Size.midnight = array[i00].interp.moon_Size.midnight;
                        }
                        if ((array[i00].activeFlags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
                        { current.nightSky_LightBrightness.a.x = array[i00].interp.nightSky_LightBrightness.a.x;
                            current.nightSky_LightBrightness.b.x = array[i00].interp.nightSky_LightBrightness.b.x;
                            current.nightSky_LightBrightness.c.x = array[i00].interp.nightSky_LightBrightness.c.x;
                            current.nightSky_LightBrightness.d.x = array[i00].interp.nightSky_LightBrightness.d.x;
                        }
                        if ((array[i00].activeFlags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
                        { current.rainCloud_Cover.morning = array[i00].interp.rainCloud_Cover.morning;
                            current.rainCloud_Cover.noon = array[i00].interp.rainCloud_Cover.noon;
                            current.rainCloud_Cover.afternoon = array[i00].interp.rainCloud_Cover.afternoon;
                            current.rainCloud_Cover.midnight = array[i00].interp.rainCloud_Cover.midnight;
                        }
                        // The rain and lightning properties hold a single x value each.
                        if ((array[i00].activeFlags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
                        {
                            current.weather_DropletLevel.x = array[i00].interp.weather_DropletLevel.x;
                        }
                        if ((array[i00].activeFlags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
                        {
                            current.weather_HeavyRainLevel.x = array[i00].interp.weather_HeavyRainLevel.x;
                        }
                        if ((array[i00].activeFlags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
                        {
                            current.weather_LightningFrequency.x = array[i00].interp.weather_LightningFrequency.x;
                        }
                        if ((array[i00].activeFlags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
                        {
                            current.weather_LightRainLevel.x = array[i00].interp.weather_LightRainLevel.x;
                        }
                        // Layers beneath this one lose every property it now owns, so an older
                        // layer can no longer supply them. This loop only reaches slots already
                        // visited in this pass. A layer whose flags drop to None here is therefore
                        // removed by the last pass, not by the check at the top. Example: layer 2
                        // finishes with fog active, so layer 1, holding only fog, ends with flags
                        // None.
                        for (int i01 = i00 - 1; i01 >= 0; --i01)
                            array[i01].flags &= b01;
                    }
                }
            }

            // Blend pass, one block per property, each gated by controlling. A property outside
            // controlling is never written here; it changes only through the commit in the first
            // pass.
            if ((controlling & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
            {
                // Searches from the top index down, so the newest layer with the property active
                // wins. If no layer has it active, the index ends at -1 and current keeps its
                // previous value for this property.
                int i02 = size - 1;
                for (; i02 >= 0; --i02)
                {
                    if ((array[i02].activeFlags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
                        break;
                }

                if (i02 != -1)
                {
                    int i03 = i02;
                    // Start from the top layer's own values. They stand as they are unless the
                    // property is mid-fade and a value beneath is found.
                    buffer00.i.a.x = array[i03].interp.cloud_ColorVariance.i.a.x; buffer00.i.a.y = array[i03].interp.cloud_ColorVariance.i.a.y; buffer00.i.a.z = array[i03].interp.cloud_ColorVariance.i.a.z; buffer00.i.b.x = array[i03].interp.cloud_ColorVariance.i.b.x; buffer00.i.b.y = array[i03].interp.cloud_ColorVariance.i.b.y; buffer00.i.b.z = array[i03].interp.cloud_ColorVariance.i.b.z; buffer00.j.a.x = array[i03].interp.cloud_ColorVariance.j.a.x; buffer00.j.a.y = array[i03].interp.cloud_ColorVariance.j.a.y; buffer00.j.a.z = array[i03].interp.cloud_ColorVariance.j.a.z; buffer00.j.b.x = array[i03].interp.cloud_ColorVariance.j.b.x; buffer00.j.b.y = array[i03].interp.cloud_ColorVariance.j.b.y; buffer00.j.b.z = array[i03].interp.cloud_ColorVariance.j.b.z; buffer00.k.a.x = array[i03].interp.cloud_ColorVariance.k.a.x; buffer00.k.a.y = array[i03].interp.cloud_ColorVariance.k.a.y; buffer00.k.a.z = array[i03].interp.cloud_ColorVariance.k.a.z; buffer00.k.b.x = array[i03].interp.cloud_ColorVariance.k.b.x; buffer00.k.b.y = array[i03].interp.cloud_ColorVariance.k.b.y; buffer00.k.b.z = array[i03].interp.cloud_ColorVariance.k.b.z; buffer00.l.a.x = array[i03].interp.cloud_ColorVariance.l.a.x; buffer00.l.a.y = array[i03].interp.cloud_ColorVariance.l.a.y; buffer00.l.a.z = array[i03].interp.cloud_ColorVariance.l.a.z; buffer00.l.b.x = array[i03].interp.cloud_ColorVariance.l.b.x; buffer00.l.b.y = array[i03].interp.cloud_ColorVariance.l.b.y; buffer00.l.b.z = array[i03].interp.cloud_ColorVariance.l.b.z;


                    // current is written only while the property is fading. Outside a fade it is
                    // left alone; the finished value was already stored by the commit in the first
                    // pass.
                    if ((interpolating & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
                    {
                        Structs.M324 buffer10;
                        // Fetches the value beneath the top layer for this property. When this
                        // returns false, the top layer's values are written unblended, so the
                        // property jumps straight to them.
                        if (__interp_up_cloud_ColorVariance__(i03, out buffer10))
                        {
                            // fade weights the top layer and 1 - fade weights the value beneath.
                            // At fade 0 the result equals the value beneath, so a new layer starts
                            // without a visible jump, and at fade 1 it equals the top layer.
                            // Example: fade 0.25, beneath 10, top 30 gives 10 * 0.75 + 30 * 0.25 =
                            // 15.
                            float f00 = array[i03].fade;
                            float f01 = 1.0f - f00;

                            // Each field is read and replaced in one statement, and no field reads
                            // another. The statements can therefore run in any order without
                            // mixing old and new values.
                            buffer00.i.a.x = (buffer10.i.a.x * f01) + (buffer00.i.a.x * f00);
                buffer00.i.a.y = (buffer10.i.a.y * f01) + (buffer00.i.a.y * f00);
                buffer00.i.a.z = (buffer10.i.a.z * f01) + (buffer00.i.a.z * f00);
                buffer00.i.b.x = (buffer10.i.b.x * f01) + (buffer00.i.b.x * f00);
                buffer00.i.b.y = (buffer10.i.b.y * f01) + (buffer00.i.b.y * f00);
                buffer00.i.b.z = (buffer10.i.b.z * f01) + (buffer00.i.b.z * f00);
                buffer00.j.a.x = (buffer10.j.a.x * f01) + (buffer00.j.a.x * f00);
                buffer00.j.a.y = (buffer10.j.a.y * f01) + (buffer00.j.a.y * f00);
                buffer00.j.a.z = (buffer10.j.a.z * f01) + (buffer00.j.a.z * f00);
                buffer00.j.b.x = (buffer10.j.b.x * f01) + (buffer00.j.b.x * f00);
                buffer00.j.b.y = (buffer10.j.b.y * f01) + (buffer00.j.b.y * f00);
                buffer00.j.b.z = (buffer10.j.b.z * f01) + (buffer00.j.b.z * f00);
                buffer00.k.a.x = (buffer10.k.a.x * f01) + (buffer00.k.a.x * f00);
                buffer00.k.a.y = (buffer10.k.a.y * f01) + (buffer00.k.a.y * f00);
                buffer00.k.a.z = (buffer10.k.a.z * f01) + (buffer00.k.a.z * f00);
                buffer00.k.b.x = (buffer10.k.b.x * f01) + (buffer00.k.b.x * f00);
                buffer00.k.b.y = (buffer10.k.b.y * f01) + (buffer00.k.b.y * f00);
                buffer00.k.b.z = (buffer10.k.b.z * f01) + (buffer00.k.b.z * f00);
                buffer00.l.a.x = (buffer10.l.a.x * f01) + (buffer00.l.a.x * f00);
                buffer00.l.a.y = (buffer10.l.a.y * f01) + (buffer00.l.a.y * f00);
                buffer00.l.a.z = (buffer10.l.a.z * f01) + (buffer00.l.a.z * f00);
                buffer00.l.b.x = (buffer10.l.b.x * f01) + (buffer00.l.b.x * f00);
                buffer00.l.b.y = (buffer10.l.b.y * f01) + (buffer00.l.b.y * f00);
                buffer00.l.b.z = (buffer10.l.b.z * f01) + (buffer00.l.b.z * f00);
                
                        }
                        current.cloud_ColorVariance.i.a.x = buffer00.i.a.x; current.cloud_ColorVariance.i.a.y = buffer00.i.a.y; current.cloud_ColorVariance.i.a.z = buffer00.i.a.z; current.cloud_ColorVariance.i.b.x = buffer00.i.b.x; current.cloud_ColorVariance.i.b.y = buffer00.i.b.y; current.cloud_ColorVariance.i.b.z = buffer00.i.b.z; current.cloud_ColorVariance.j.a.x = buffer00.j.a.x; current.cloud_ColorVariance.j.a.y = buffer00.j.a.y; current.cloud_ColorVariance.j.a.z = buffer00.j.a.z; current.cloud_ColorVariance.j.b.x = buffer00.j.b.x; current.cloud_ColorVariance.j.b.y = buffer00.j.b.y; current.cloud_ColorVariance.j.b.z = buffer00.j.b.z; current.cloud_ColorVariance.k.a.x = buffer00.k.a.x; current.cloud_ColorVariance.k.a.y = buffer00.k.a.y; current.cloud_ColorVariance.k.a.z = buffer00.k.a.z; current.cloud_ColorVariance.k.b.x = buffer00.k.b.x; current.cloud_ColorVariance.k.b.y = buffer00.k.b.y; current.cloud_ColorVariance.k.b.z = buffer00.k.b.z; current.cloud_ColorVariance.l.a.x = buffer00.l.a.x; current.cloud_ColorVariance.l.a.y = buffer00.l.a.y; current.cloud_ColorVariance.l.a.z = buffer00.l.a.z; current.cloud_ColorVariance.l.b.x = buffer00.l.b.x; current.cloud_ColorVariance.l.b.y = buffer00.l.b.y; current.cloud_ColorVariance.l.b.z = buffer00.l.b.z;
                    }
                }
            }

            // Same scheme as the block above, for the near colour variance, using buffer01 and its
            // own 24 floats.
            if ((controlling & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
            {
                int j00 = size - 1;
                for (; j00 >= 0; --j00)
                {
                    if ((array[j00].activeFlags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
                        break;
                }

                if (j00 != -1)
                {
                    int j01 = j00;
                    buffer01.i.a.x = array[j01].interp.cloud_NearColorVariance.i.a.x; buffer01.i.a.y = array[j01].interp.cloud_NearColorVariance.i.a.y; buffer01.i.a.z = array[j01].interp.cloud_NearColorVariance.i.a.z; buffer01.i.b.x = array[j01].interp.cloud_NearColorVariance.i.b.x; buffer01.i.b.y = array[j01].interp.cloud_NearColorVariance.i.b.y; buffer01.i.b.z = array[j01].interp.cloud_NearColorVariance.i.b.z; buffer01.j.a.x = array[j01].interp.cloud_NearColorVariance.j.a.x; buffer01.j.a.y = array[j01].interp.cloud_NearColorVariance.j.a.y; buffer01.j.a.z = array[j01].interp.cloud_NearColorVariance.j.a.z; buffer01.j.b.x = array[j01].interp.cloud_NearColorVariance.j.b.x; buffer01.j.b.y = array[j01].interp.cloud_NearColorVariance.j.b.y; buffer01.j.b.z = array[j01].interp.cloud_NearColorVariance.j.b.z; buffer01.k.a.x = array[j01].interp.cloud_NearColorVariance.k.a.x; buffer01.k.a.y = array[j01].interp.cloud_NearColorVariance.k.a.y; buffer01.k.a.z = array[j01].interp.cloud_NearColorVariance.k.a.z; buffer01.k.b.x = array[j01].interp.cloud_NearColorVariance.k.b.x; buffer01.k.b.y = array[j01].interp.cloud_NearColorVariance.k.b.y; buffer01.k.b.z = array[j01].interp.cloud_NearColorVariance.k.b.z; buffer01.l.a.x = array[j01].interp.cloud_NearColorVariance.l.a.x; buffer01.l.a.y = array[j01].interp.cloud_NearColorVariance.l.a.y; buffer01.l.a.z = array[j01].interp.cloud_NearColorVariance.l.a.z; buffer01.l.b.x = array[j01].interp.cloud_NearColorVariance.l.b.x; buffer01.l.b.y = array[j01].interp.cloud_NearColorVariance.l.b.y; buffer01.l.b.z = array[j01].interp.cloud_NearColorVariance.l.b.z;


                    if ((interpolating & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
                    {
                        Structs.M324 buffer11;
                        if (__interp_up_cloud_NearColorVariance__(j01, out buffer11))
                        {
                            float f02 = array[j01].fade;
                            float f03 = 1.0f - f02;

                            buffer01.i.a.x = (buffer11.i.a.x * f03) + (buffer01.i.a.x * f02);
                buffer01.i.a.y = (buffer11.i.a.y * f03) + (buffer01.i.a.y * f02);
                buffer01.i.a.z = (buffer11.i.a.z * f03) + (buffer01.i.a.z * f02);
                buffer01.i.b.x = (buffer11.i.b.x * f03) + (buffer01.i.b.x * f02);
                buffer01.i.b.y = (buffer11.i.b.y * f03) + (buffer01.i.b.y * f02);
                buffer01.i.b.z = (buffer11.i.b.z * f03) + (buffer01.i.b.z * f02);
                buffer01.j.a.x = (buffer11.j.a.x * f03) + (buffer01.j.a.x * f02);
                buffer01.j.a.y = (buffer11.j.a.y * f03) + (buffer01.j.a.y * f02);
                buffer01.j.a.z = (buffer11.j.a.z * f03) + (buffer01.j.a.z * f02);
                buffer01.j.b.x = (buffer11.j.b.x * f03) + (buffer01.j.b.x * f02);
                buffer01.j.b.y = (buffer11.j.b.y * f03) + (buffer01.j.b.y * f02);
                buffer01.j.b.z = (buffer11.j.b.z * f03) + (buffer01.j.b.z * f02);
                buffer01.k.a.x = (buffer11.k.a.x * f03) + (buffer01.k.a.x * f02);
                buffer01.k.a.y = (buffer11.k.a.y * f03) + (buffer01.k.a.y * f02);
                buffer01.k.a.z = (buffer11.k.a.z * f03) + (buffer01.k.a.z * f02);
                buffer01.k.b.x = (buffer11.k.b.x * f03) + (buffer01.k.b.x * f02);
                buffer01.k.b.y = (buffer11.k.b.y * f03) + (buffer01.k.b.y * f02);
                buffer01.k.b.z = (buffer11.k.b.z * f03) + (buffer01.k.b.z * f02);
                buffer01.l.a.x = (buffer11.l.a.x * f03) + (buffer01.l.a.x * f02);
                buffer01.l.a.y = (buffer11.l.a.y * f03) + (buffer01.l.a.y * f02);
                buffer01.l.a.z = (buffer11.l.a.z * f03) + (buffer01.l.a.z * f02);
                buffer01.l.b.x = (buffer11.l.b.x * f03) + (buffer01.l.b.x * f02);
                buffer01.l.b.y = (buffer11.l.b.y * f03) + (buffer01.l.b.y * f02);
                buffer01.l.b.z = (buffer11.l.b.z * f03) + (buffer01.l.b.z * f02);
                
                        }
                        current.cloud_NearColorVariance.i.a.x = buffer01.i.a.x; current.cloud_NearColorVariance.i.a.y = buffer01.i.a.y; current.cloud_NearColorVariance.i.a.z = buffer01.i.a.z; current.cloud_NearColorVariance.i.b.x = buffer01.i.b.x; current.cloud_NearColorVariance.i.b.y = buffer01.i.b.y; current.cloud_NearColorVariance.i.b.z = buffer01.i.b.z; current.cloud_NearColorVariance.j.a.x = buffer01.j.a.x; current.cloud_NearColorVariance.j.a.y = buffer01.j.a.y; current.cloud_NearColorVariance.j.a.z = buffer01.j.a.z; current.cloud_NearColorVariance.j.b.x = buffer01.j.b.x; current.cloud_NearColorVariance.j.b.y = buffer01.j.b.y; current.cloud_NearColorVariance.j.b.z = buffer01.j.b.z; current.cloud_NearColorVariance.k.a.x = buffer01.k.a.x; current.cloud_NearColorVariance.k.a.y = buffer01.k.a.y; current.cloud_NearColorVariance.k.a.z = buffer01.k.a.z; current.cloud_NearColorVariance.k.b.x = buffer01.k.b.x; current.cloud_NearColorVariance.k.b.y = buffer01.k.b.y; current.cloud_NearColorVariance.k.b.z = buffer01.k.b.z; current.cloud_NearColorVariance.l.a.x = buffer01.l.a.x; current.cloud_NearColorVariance.l.a.y = buffer01.l.a.y; current.cloud_NearColorVariance.l.a.z = buffer01.l.a.z; current.cloud_NearColorVariance.l.b.x = buffer01.l.b.x; current.cloud_NearColorVariance.l.b.y = buffer01.l.b.y; current.cloud_NearColorVariance.l.b.z = buffer01.l.b.z;
                    }
                }
            }

            // Fog blends all six components of a to d. Example: fade 0.5, beneath 0.2, top 0.8
            // gives 0.2 * 0.5 + 0.8 * 0.5 = 0.5.
            if ((controlling & ModFlags.weather_Fog) == ModFlags.weather_Fog)
            {
                int j02 = size - 1;
                for (; j02 >= 0; --j02)
                {
                    if ((array[j02].activeFlags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
                        break;
                }

                if (j02 != -1)
                {
                    int j03 = j02;
                    buffer02.a.x = array[j03].interp.weather_Fog.a.x; buffer02.a.y = array[j03].interp.weather_Fog.a.y; buffer02.a.z = array[j03].interp.weather_Fog.a.z; buffer02.a.w = array[j03].interp.weather_Fog.a.w; buffer02.a.u = array[j03].interp.weather_Fog.a.u; buffer02.a.v = array[j03].interp.weather_Fog.a.v; buffer02.b.x = array[j03].interp.weather_Fog.b.x; buffer02.b.y = array[j03].interp.weather_Fog.b.y; buffer02.b.z = array[j03].interp.weather_Fog.b.z; buffer02.b.w = array[j03].interp.weather_Fog.b.w; buffer02.b.u = array[j03].interp.weather_Fog.b.u; buffer02.b.v = array[j03].interp.weather_Fog.b.v; buffer02.c.x = array[j03].interp.weather_Fog.c.x; buffer02.c.y = array[j03].interp.weather_Fog.c.y; buffer02.c.z = array[j03].interp.weather_Fog.c.z; buffer02.c.w = array[j03].interp.weather_Fog.c.w; buffer02.c.u = array[j03].interp.weather_Fog.c.u; buffer02.c.v = array[j03].interp.weather_Fog.c.v; buffer02.d.x = array[j03].interp.weather_Fog.d.x; buffer02.d.y = array[j03].interp.weather_Fog.d.y; buffer02.d.z = array[j03].interp.weather_Fog.d.z; buffer02.d.w = array[j03].interp.weather_Fog.d.w; buffer02.d.u = array[j03].interp.weather_Fog.d.u; buffer02.d.v = array[j03].interp.weather_Fog.d.v;


                    if ((interpolating & ModFlags.weather_Fog) == ModFlags.weather_Fog)
                    {
                        Structs.M64 buffer12;
                        if (__interp_up_weather_Fog__(j03, out buffer12))
                        {
                            float f04 = array[j03].fade;
                            float f05 = 1.0f - f04;

                            buffer02.a.x = (buffer12.a.x * f05) + (buffer02.a.x * f04);
                buffer02.a.y = (buffer12.a.y * f05) + (buffer02.a.y * f04);
                buffer02.a.z = (buffer12.a.z * f05) + (buffer02.a.z * f04);
                buffer02.a.w = (buffer12.a.w * f05) + (buffer02.a.w * f04);
                buffer02.a.u = (buffer12.a.u * f05) + (buffer02.a.u * f04);
                buffer02.a.v = (buffer12.a.v * f05) + (buffer02.a.v * f04);
                buffer02.b.x = (buffer12.b.x * f05) + (buffer02.b.x * f04);
                buffer02.b.y = (buffer12.b.y * f05) + (buffer02.b.y * f04);
                buffer02.b.z = (buffer12.b.z * f05) + (buffer02.b.z * f04);
                buffer02.b.w = (buffer12.b.w * f05) + (buffer02.b.w * f04);
                buffer02.b.u = (buffer12.b.u * f05) + (buffer02.b.u * f04);
                buffer02.b.v = (buffer12.b.v * f05) + (buffer02.b.v * f04);
                buffer02.c.x = (buffer12.c.x * f05) + (buffer02.c.x * f04);
                buffer02.c.y = (buffer12.c.y * f05) + (buffer02.c.y * f04);
                buffer02.c.z = (buffer12.c.z * f05) + (buffer02.c.z * f04);
                buffer02.c.w = (buffer12.c.w * f05) + (buffer02.c.w * f04);
                buffer02.c.u = (buffer12.c.u * f05) + (buffer02.c.u * f04);
                buffer02.c.v = (buffer12.c.v * f05) + (buffer02.c.v * f04);
                buffer02.d.x = (buffer12.d.x * f05) + (buffer02.d.x * f04);
                buffer02.d.y = (buffer12.d.y * f05) + (buffer02.d.y * f04);
                buffer02.d.z = (buffer12.d.z * f05) + (buffer02.d.z * f04);
                buffer02.d.w = (buffer12.d.w * f05) + (buffer02.d.w * f04);
                buffer02.d.u = (buffer12.d.u * f05) + (buffer02.d.u * f04);
                buffer02.d.v = (buffer12.d.v * f05) + (buffer02.d.v * f04);
                
                        }
                        current.weather_Fog.a.x = buffer02.a.x; current.weather_Fog.a.y = buffer02.a.y; current.weather_Fog.a.z = buffer02.a.z; current.weather_Fog.a.w = buffer02.a.w; current.weather_Fog.a.u = buffer02.a.u; current.weather_Fog.a.v = buffer02.a.v; current.weather_Fog.b.x = buffer02.b.x; current.weather_Fog.b.y = buffer02.b.y; current.weather_Fog.b.z = buffer02.b.z; current.weather_Fog.b.w = buffer02.b.w; current.weather_Fog.b.u = buffer02.b.u; current.weather_Fog.b.v = buffer02.b.v; current.weather_Fog.c.x = buffer02.c.x; current.weather_Fog.c.y = buffer02.c.y; current.weather_Fog.c.z = buffer02.c.z; current.weather_Fog.c.w = buffer02.c.w; current.weather_Fog.c.u = buffer02.c.u; current.weather_Fog.c.v = buffer02.c.v; current.weather_Fog.d.x = buffer02.d.x; current.weather_Fog.d.y = buffer02.d.y; current.weather_Fog.d.z = buffer02.d.z; current.weather_Fog.d.w = buffer02.d.w; current.weather_Fog.d.u = buffer02.d.u; current.weather_Fog.d.v = buffer02.d.v;
                    }
                }
            }

            // Day scattering fills buffer04. The night block below uses buffer03, so the two never
            // share a buffer.
            if ((controlling & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
            {
                int j04 = size - 1;
                for (; j04 >= 0; --j04)
                {
                    if ((array[j04].activeFlags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
                        break;
                }

                if (j04 != -1)
                {
                    int j05 = j04;
                    buffer04.a.x = array[j05].interp.daySky_Scattering.a.x; buffer04.a.y = array[j05].interp.daySky_Scattering.a.y; buffer04.a.z = array[j05].interp.daySky_Scattering.a.z; buffer04.a.w = array[j05].interp.daySky_Scattering.a.w; buffer04.a.u = array[j05].interp.daySky_Scattering.a.u; buffer04.b.x = array[j05].interp.daySky_Scattering.b.x; buffer04.b.y = array[j05].interp.daySky_Scattering.b.y; buffer04.b.z = array[j05].interp.daySky_Scattering.b.z; buffer04.b.w = array[j05].interp.daySky_Scattering.b.w; buffer04.b.u = array[j05].interp.daySky_Scattering.b.u; buffer04.c.x = array[j05].interp.daySky_Scattering.c.x; buffer04.c.y = array[j05].interp.daySky_Scattering.c.y; buffer04.c.z = array[j05].interp.daySky_Scattering.c.z; buffer04.c.w = array[j05].interp.daySky_Scattering.c.w; buffer04.c.u = array[j05].interp.daySky_Scattering.c.u; buffer04.d.x = array[j05].interp.daySky_Scattering.d.x; buffer04.d.y = array[j05].interp.daySky_Scattering.d.y; buffer04.d.z = array[j05].interp.daySky_Scattering.d.z; buffer04.d.w = array[j05].interp.daySky_Scattering.d.w; buffer04.d.u = array[j05].interp.daySky_Scattering.d.u;


                    if ((interpolating & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
                    {
                        Structs.M54 buffer14;
                        if (__interp_up_daySky_Scattering__(j05, out buffer14))
                        {
                            float f06 = array[j05].fade;
                            float f07 = 1.0f - f06;

                            buffer04.a.x = (buffer14.a.x * f07) + (buffer04.a.x * f06);
                buffer04.a.y = (buffer14.a.y * f07) + (buffer04.a.y * f06);
                buffer04.a.z = (buffer14.a.z * f07) + (buffer04.a.z * f06);
                buffer04.a.w = (buffer14.a.w * f07) + (buffer04.a.w * f06);
                buffer04.a.u = (buffer14.a.u * f07) + (buffer04.a.u * f06);
                buffer04.b.x = (buffer14.b.x * f07) + (buffer04.b.x * f06);
                buffer04.b.y = (buffer14.b.y * f07) + (buffer04.b.y * f06);
                buffer04.b.z = (buffer14.b.z * f07) + (buffer04.b.z * f06);
                buffer04.b.w = (buffer14.b.w * f07) + (buffer04.b.w * f06);
                buffer04.b.u = (buffer14.b.u * f07) + (buffer04.b.u * f06);
                buffer04.c.x = (buffer14.c.x * f07) + (buffer04.c.x * f06);
                buffer04.c.y = (buffer14.c.y * f07) + (buffer04.c.y * f06);
                buffer04.c.z = (buffer14.c.z * f07) + (buffer04.c.z * f06);
                buffer04.c.w = (buffer14.c.w * f07) + (buffer04.c.w * f06);
                buffer04.c.u = (buffer14.c.u * f07) + (buffer04.c.u * f06);
                buffer04.d.x = (buffer14.d.x * f07) + (buffer04.d.x * f06);
                buffer04.d.y = (buffer14.d.y * f07) + (buffer04.d.y * f06);
                buffer04.d.z = (buffer14.d.z * f07) + (buffer04.d.z * f06);
                buffer04.d.w = (buffer14.d.w * f07) + (buffer04.d.w * f06);
                buffer04.d.u = (buffer14.d.u * f07) + (buffer04.d.u * f06);
                
                        }
                        current.daySky_Scattering.a.x = buffer04.a.x; current.daySky_Scattering.a.y = buffer04.a.y; current.daySky_Scattering.a.z = buffer04.a.z; current.daySky_Scattering.a.w = buffer04.a.w; current.daySky_Scattering.a.u = buffer04.a.u; current.daySky_Scattering.b.x = buffer04.b.x; current.daySky_Scattering.b.y = buffer04.b.y; current.daySky_Scattering.b.z = buffer04.b.z; current.daySky_Scattering.b.w = buffer04.b.w; current.daySky_Scattering.b.u = buffer04.b.u; current.daySky_Scattering.c.x = buffer04.c.x; current.daySky_Scattering.c.y = buffer04.c.y; current.daySky_Scattering.c.z = buffer04.c.z; current.daySky_Scattering.c.w = buffer04.c.w; current.daySky_Scattering.c.u = buffer04.c.u; current.daySky_Scattering.d.x = buffer04.d.x; current.daySky_Scattering.d.y = buffer04.d.y; current.daySky_Scattering.d.z = buffer04.d.z; current.daySky_Scattering.d.w = buffer04.d.w; current.daySky_Scattering.d.u = buffer04.d.u;
                    }
                }
            }

            // Night scattering, 20 floats in buffer03, blended the same way as the day block.
            if ((controlling & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
            {
                int j06 = size - 1;
                for (; j06 >= 0; --j06)
                {
                    if ((array[j06].activeFlags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
                        break;
                }

                if (j06 != -1)
                {
                    int j07 = j06;
                    buffer03.a.x = array[j07].interp.nightSky_Scattering.a.x; buffer03.a.y = array[j07].interp.nightSky_Scattering.a.y; buffer03.a.z = array[j07].interp.nightSky_Scattering.a.z; buffer03.a.w = array[j07].interp.nightSky_Scattering.a.w; buffer03.a.u = array[j07].interp.nightSky_Scattering.a.u; buffer03.b.x = array[j07].interp.nightSky_Scattering.b.x; buffer03.b.y = array[j07].interp.nightSky_Scattering.b.y; buffer03.b.z = array[j07].interp.nightSky_Scattering.b.z; buffer03.b.w = array[j07].interp.nightSky_Scattering.b.w; buffer03.b.u = array[j07].interp.nightSky_Scattering.b.u; buffer03.c.x = array[j07].interp.nightSky_Scattering.c.x; buffer03.c.y = array[j07].interp.nightSky_Scattering.c.y; buffer03.c.z = array[j07].interp.nightSky_Scattering.c.z; buffer03.c.w = array[j07].interp.nightSky_Scattering.c.w; buffer03.c.u = array[j07].interp.nightSky_Scattering.c.u; buffer03.d.x = array[j07].interp.nightSky_Scattering.d.x; buffer03.d.y = array[j07].interp.nightSky_Scattering.d.y; buffer03.d.z = array[j07].interp.nightSky_Scattering.d.z; buffer03.d.w = array[j07].interp.nightSky_Scattering.d.w; buffer03.d.u = array[j07].interp.nightSky_Scattering.d.u;


                    if ((interpolating & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
                    {
                        Structs.M54 buffer15;
                        if (__interp_up_nightSky_Scattering__(j07, out buffer15))
                        {
                            float f08 = array[j07].fade;
                            float f09 = 1.0f - f08;

                            buffer03.a.x = (buffer15.a.x * f09) + (buffer03.a.x * f08);
                buffer03.a.y = (buffer15.a.y * f09) + (buffer03.a.y * f08);
                buffer03.a.z = (buffer15.a.z * f09) + (buffer03.a.z * f08);
                buffer03.a.w = (buffer15.a.w * f09) + (buffer03.a.w * f08);
                buffer03.a.u = (buffer15.a.u * f09) + (buffer03.a.u * f08);
                buffer03.b.x = (buffer15.b.x * f09) + (buffer03.b.x * f08);
                buffer03.b.y = (buffer15.b.y * f09) + (buffer03.b.y * f08);
                buffer03.b.z = (buffer15.b.z * f09) + (buffer03.b.z * f08);
                buffer03.b.w = (buffer15.b.w * f09) + (buffer03.b.w * f08);
                buffer03.b.u = (buffer15.b.u * f09) + (buffer03.b.u * f08);
                buffer03.c.x = (buffer15.c.x * f09) + (buffer03.c.x * f08);
                buffer03.c.y = (buffer15.c.y * f09) + (buffer03.c.y * f08);
                buffer03.c.z = (buffer15.c.z * f09) + (buffer03.c.z * f08);
                buffer03.c.w = (buffer15.c.w * f09) + (buffer03.c.w * f08);
                buffer03.c.u = (buffer15.c.u * f09) + (buffer03.c.u * f08);
                buffer03.d.x = (buffer15.d.x * f09) + (buffer03.d.x * f08);
                buffer03.d.y = (buffer15.d.y * f09) + (buffer03.d.y * f08);
                buffer03.d.z = (buffer15.d.z * f09) + (buffer03.d.z * f08);
                buffer03.d.w = (buffer15.d.w * f09) + (buffer03.d.w * f08);
                buffer03.d.u = (buffer15.d.u * f09) + (buffer03.d.u * f08);
                
                        }
                        current.nightSky_Scattering.a.x = buffer03.a.x; current.nightSky_Scattering.a.y = buffer03.a.y; current.nightSky_Scattering.a.z = buffer03.a.z; current.nightSky_Scattering.a.w = buffer03.a.w; current.nightSky_Scattering.a.u = buffer03.a.u; current.nightSky_Scattering.b.x = buffer03.b.x; current.nightSky_Scattering.b.y = buffer03.b.y; current.nightSky_Scattering.b.z = buffer03.b.z; current.nightSky_Scattering.b.w = buffer03.b.w; current.nightSky_Scattering.b.u = buffer03.b.u; current.nightSky_Scattering.c.x = buffer03.c.x; current.nightSky_Scattering.c.y = buffer03.c.y; current.nightSky_Scattering.c.z = buffer03.c.z; current.nightSky_Scattering.c.w = buffer03.c.w; current.nightSky_Scattering.c.u = buffer03.c.u; current.nightSky_Scattering.d.x = buffer03.d.x; current.nightSky_Scattering.d.y = buffer03.d.y; current.nightSky_Scattering.d.z = buffer03.d.z; current.nightSky_Scattering.d.w = buffer03.d.w; current.nightSky_Scattering.d.u = buffer03.d.u;
                    }
                }
            }

            // Day light intensity, 16 floats in buffer05. Example: fade 0.1, beneath 2, top 4
            // gives 2 * 0.9 + 4 * 0.1 = 2.2.
            if ((controlling & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
            {
                int j08 = size - 1;
                for (; j08 >= 0; --j08)
                {
                    if ((array[j08].activeFlags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
                        break;
                }

                if (j08 != -1)
                {
                    int j09 = j08;
                    buffer05.a.x = array[j09].interp.daySky_LightIntensity.a.x; buffer05.a.y = array[j09].interp.daySky_LightIntensity.a.y; buffer05.a.z = array[j09].interp.daySky_LightIntensity.a.z; buffer05.a.w = array[j09].interp.daySky_LightIntensity.a.w; buffer05.b.x = array[j09].interp.daySky_LightIntensity.b.x; buffer05.b.y = array[j09].interp.daySky_LightIntensity.b.y; buffer05.b.z = array[j09].interp.daySky_LightIntensity.b.z; buffer05.b.w = array[j09].interp.daySky_LightIntensity.b.w; buffer05.c.x = array[j09].interp.daySky_LightIntensity.c.x; buffer05.c.y = array[j09].interp.daySky_LightIntensity.c.y; buffer05.c.z = array[j09].interp.daySky_LightIntensity.c.z; buffer05.c.w = array[j09].interp.daySky_LightIntensity.c.w; buffer05.d.x = array[j09].interp.daySky_LightIntensity.d.x; buffer05.d.y = array[j09].interp.daySky_LightIntensity.d.y; buffer05.d.z = array[j09].interp.daySky_LightIntensity.d.z; buffer05.d.w = array[j09].interp.daySky_LightIntensity.d.w;


                    if ((interpolating & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
                    {
                        Structs.M44 buffer16;
                        if (__interp_up_daySky_LightIntensity__(j09, out buffer16))
                        {
                            float f0A = array[j09].fade;
                            float f0B = 1.0f - f0A;

                            buffer05.a.x = (buffer16.a.x * f0B) + (buffer05.a.x * f0A);
                buffer05.a.y = (buffer16.a.y * f0B) + (buffer05.a.y * f0A);
                buffer05.a.z = (buffer16.a.z * f0B) + (buffer05.a.z * f0A);
                buffer05.a.w = (buffer16.a.w * f0B) + (buffer05.a.w * f0A);
                buffer05.b.x = (buffer16.b.x * f0B) + (buffer05.b.x * f0A);
                buffer05.b.y = (buffer16.b.y * f0B) + (buffer05.b.y * f0A);
                buffer05.b.z = (buffer16.b.z * f0B) + (buffer05.b.z * f0A);
                buffer05.b.w = (buffer16.b.w * f0B) + (buffer05.b.w * f0A);
                buffer05.c.x = (buffer16.c.x * f0B) + (buffer05.c.x * f0A);
                buffer05.c.y = (buffer16.c.y * f0B) + (buffer05.c.y * f0A);
                buffer05.c.z = (buffer16.c.z * f0B) + (buffer05.c.z * f0A);
                buffer05.c.w = (buffer16.c.w * f0B) + (buffer05.c.w * f0A);
                buffer05.d.x = (buffer16.d.x * f0B) + (buffer05.d.x * f0A);
                buffer05.d.y = (buffer16.d.y * f0B) + (buffer05.d.y * f0A);
                buffer05.d.z = (buffer16.d.z * f0B) + (buffer05.d.z * f0A);
                buffer05.d.w = (buffer16.d.w * f0B) + (buffer05.d.w * f0A);
                
                        }
                        current.daySky_LightIntensity.a.x = buffer05.a.x; current.daySky_LightIntensity.a.y = buffer05.a.y; current.daySky_LightIntensity.a.z = buffer05.a.z; current.daySky_LightIntensity.a.w = buffer05.a.w; current.daySky_LightIntensity.b.x = buffer05.b.x; current.daySky_LightIntensity.b.y = buffer05.b.y; current.daySky_LightIntensity.b.z = buffer05.b.z; current.daySky_LightIntensity.b.w = buffer05.b.w; current.daySky_LightIntensity.c.x = buffer05.c.x; current.daySky_LightIntensity.c.y = buffer05.c.y; current.daySky_LightIntensity.c.z = buffer05.c.z; current.daySky_LightIntensity.c.w = buffer05.c.w; current.daySky_LightIntensity.d.x = buffer05.d.x; current.daySky_LightIntensity.d.y = buffer05.d.y; current.daySky_LightIntensity.d.z = buffer05.d.z; current.daySky_LightIntensity.d.w = buffer05.d.w;
                    }
                }
            }

            // Night light intensity, 16 floats in buffer06.
            if ((controlling & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
            {
                int j0A = size - 1;
                for (; j0A >= 0; --j0A)
                {
                    if ((array[j0A].activeFlags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
                        break;
                }

                if (j0A != -1)
                {
                    int j0B = j0A;
                    buffer06.a.x = array[j0B].interp.nightSky_LightIntensity.a.x; buffer06.a.y = array[j0B].interp.nightSky_LightIntensity.a.y; buffer06.a.z = array[j0B].interp.nightSky_LightIntensity.a.z; buffer06.a.w = array[j0B].interp.nightSky_LightIntensity.a.w; buffer06.b.x = array[j0B].interp.nightSky_LightIntensity.b.x; buffer06.b.y = array[j0B].interp.nightSky_LightIntensity.b.y; buffer06.b.z = array[j0B].interp.nightSky_LightIntensity.b.z; buffer06.b.w = array[j0B].interp.nightSky_LightIntensity.b.w; buffer06.c.x = array[j0B].interp.nightSky_LightIntensity.c.x; buffer06.c.y = array[j0B].interp.nightSky_LightIntensity.c.y; buffer06.c.z = array[j0B].interp.nightSky_LightIntensity.c.z; buffer06.c.w = array[j0B].interp.nightSky_LightIntensity.c.w; buffer06.d.x = array[j0B].interp.nightSky_LightIntensity.d.x; buffer06.d.y = array[j0B].interp.nightSky_LightIntensity.d.y; buffer06.d.z = array[j0B].interp.nightSky_LightIntensity.d.z; buffer06.d.w = array[j0B].interp.nightSky_LightIntensity.d.w;


                    if ((interpolating & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
                    {
                        Structs.M44 buffer17;
                        if (__interp_up_nightSky_LightIntensity__(j0B, out buffer17))
                        {
                            float f0C = array[j0B].fade;
                            float f0D = 1.0f - f0C;

                            buffer06.a.x = (buffer17.a.x * f0D) + (buffer06.a.x * f0C);
                buffer06.a.y = (buffer17.a.y * f0D) + (buffer06.a.y * f0C);
                buffer06.a.z = (buffer17.a.z * f0D) + (buffer06.a.z * f0C);
                buffer06.a.w = (buffer17.a.w * f0D) + (buffer06.a.w * f0C);
                buffer06.b.x = (buffer17.b.x * f0D) + (buffer06.b.x * f0C);
                buffer06.b.y = (buffer17.b.y * f0D) + (buffer06.b.y * f0C);
                buffer06.b.z = (buffer17.b.z * f0D) + (buffer06.b.z * f0C);
                buffer06.b.w = (buffer17.b.w * f0D) + (buffer06.b.w * f0C);
                buffer06.c.x = (buffer17.c.x * f0D) + (buffer06.c.x * f0C);
                buffer06.c.y = (buffer17.c.y * f0D) + (buffer06.c.y * f0C);
                buffer06.c.z = (buffer17.c.z * f0D) + (buffer06.c.z * f0C);
                buffer06.c.w = (buffer17.c.w * f0D) + (buffer06.c.w * f0C);
                buffer06.d.x = (buffer17.d.x * f0D) + (buffer06.d.x * f0C);
                buffer06.d.y = (buffer17.d.y * f0D) + (buffer06.d.y * f0C);
                buffer06.d.z = (buffer17.d.z * f0D) + (buffer06.d.z * f0C);
                buffer06.d.w = (buffer17.d.w * f0D) + (buffer06.d.w * f0C);
                
                        }
                        current.nightSky_LightIntensity.a.x = buffer06.a.x; current.nightSky_LightIntensity.a.y = buffer06.a.y; current.nightSky_LightIntensity.a.z = buffer06.a.z; current.nightSky_LightIntensity.a.w = buffer06.a.w; current.nightSky_LightIntensity.b.x = buffer06.b.x; current.nightSky_LightIntensity.b.y = buffer06.b.y; current.nightSky_LightIntensity.b.z = buffer06.b.z; current.nightSky_LightIntensity.b.w = buffer06.b.w; current.nightSky_LightIntensity.c.x = buffer06.c.x; current.nightSky_LightIntensity.c.y = buffer06.c.y; current.nightSky_LightIntensity.c.z = buffer06.c.z; current.nightSky_LightIntensity.c.w = buffer06.c.w; current.nightSky_LightIntensity.d.x = buffer06.d.x; current.nightSky_LightIntensity.d.y = buffer06.d.y; current.nightSky_LightIntensity.d.z = buffer06.d.z; current.nightSky_LightIntensity.d.w = buffer06.d.w;
                    }
                }
            }

            // Ambient intensity, 16 floats in buffer07.
            if ((controlling & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
            {
                int j0C = size - 1;
                for (; j0C >= 0; --j0C)
                {
                    if ((array[j0C].activeFlags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
                        break;
                }

                if (j0C != -1)
                {
                    int j0D = j0C;
                    buffer07.a.x = array[j0D].interp.sky_ambientIntensity.a.x; buffer07.a.y = array[j0D].interp.sky_ambientIntensity.a.y; buffer07.a.z = array[j0D].interp.sky_ambientIntensity.a.z; buffer07.a.w = array[j0D].interp.sky_ambientIntensity.a.w; buffer07.b.x = array[j0D].interp.sky_ambientIntensity.b.x; buffer07.b.y = array[j0D].interp.sky_ambientIntensity.b.y; buffer07.b.z = array[j0D].interp.sky_ambientIntensity.b.z; buffer07.b.w = array[j0D].interp.sky_ambientIntensity.b.w; buffer07.c.x = array[j0D].interp.sky_ambientIntensity.c.x; buffer07.c.y = array[j0D].interp.sky_ambientIntensity.c.y; buffer07.c.z = array[j0D].interp.sky_ambientIntensity.c.z; buffer07.c.w = array[j0D].interp.sky_ambientIntensity.c.w; buffer07.d.x = array[j0D].interp.sky_ambientIntensity.d.x; buffer07.d.y = array[j0D].interp.sky_ambientIntensity.d.y; buffer07.d.z = array[j0D].interp.sky_ambientIntensity.d.z; buffer07.d.w = array[j0D].interp.sky_ambientIntensity.d.w;


                    if ((interpolating & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
                    {
                        Structs.M44 buffer18;
                        if (__interp_up_sky_ambientIntensity__(j0D, out buffer18))
                        {
                            float f0E = array[j0D].fade;
                            float f0F = 1.0f - f0E;

                            buffer07.a.x = (buffer18.a.x * f0F) + (buffer07.a.x * f0E);
                buffer07.a.y = (buffer18.a.y * f0F) + (buffer07.a.y * f0E);
                buffer07.a.z = (buffer18.a.z * f0F) + (buffer07.a.z * f0E);
                buffer07.a.w = (buffer18.a.w * f0F) + (buffer07.a.w * f0E);
                buffer07.b.x = (buffer18.b.x * f0F) + (buffer07.b.x * f0E);
                buffer07.b.y = (buffer18.b.y * f0F) + (buffer07.b.y * f0E);
                buffer07.b.z = (buffer18.b.z * f0F) + (buffer07.b.z * f0E);
                buffer07.b.w = (buffer18.b.w * f0F) + (buffer07.b.w * f0E);
                buffer07.c.x = (buffer18.c.x * f0F) + (buffer07.c.x * f0E);
                buffer07.c.y = (buffer18.c.y * f0F) + (buffer07.c.y * f0E);
                buffer07.c.z = (buffer18.c.z * f0F) + (buffer07.c.z * f0E);
                buffer07.c.w = (buffer18.c.w * f0F) + (buffer07.c.w * f0E);
                buffer07.d.x = (buffer18.d.x * f0F) + (buffer07.d.x * f0E);
                buffer07.d.y = (buffer18.d.y * f0F) + (buffer07.d.y * f0E);
                buffer07.d.z = (buffer18.d.z * f0F) + (buffer07.d.z * f0E);
                buffer07.d.w = (buffer18.d.w * f0F) + (buffer07.d.w * f0E);
                
                        }
                        current.sky_ambientIntensity.a.x = buffer07.a.x; current.sky_ambientIntensity.a.y = buffer07.a.y; current.sky_ambientIntensity.a.z = buffer07.a.z; current.sky_ambientIntensity.a.w = buffer07.a.w; current.sky_ambientIntensity.b.x = buffer07.b.x; current.sky_ambientIntensity.b.y = buffer07.b.y; current.sky_ambientIntensity.b.z = buffer07.b.z; current.sky_ambientIntensity.b.w = buffer07.b.w; current.sky_ambientIntensity.c.x = buffer07.c.x; current.sky_ambientIntensity.c.y = buffer07.c.y; current.sky_ambientIntensity.c.z = buffer07.c.z; current.sky_ambientIntensity.c.w = buffer07.c.w; current.sky_ambientIntensity.d.x = buffer07.d.x; current.sky_ambientIntensity.d.y = buffer07.d.y; current.sky_ambientIntensity.d.z = buffer07.d.z; current.sky_ambientIntensity.d.w = buffer07.d.w;
                    }
                }
            }

            // Near cloud speed, 12 floats in buffer08.
            if ((controlling & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
            {
                int j0E = size - 1;
                for (; j0E >= 0; --j0E)
                {
                    if ((array[j0E].activeFlags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
                        break;
                }

                if (j0E != -1)
                {
                    int j0F = j0E;
                    buffer08.a.x = array[j0F].interp.cloud_NearSpeed.a.x; buffer08.a.y = array[j0F].interp.cloud_NearSpeed.a.y; buffer08.a.z = array[j0F].interp.cloud_NearSpeed.a.z; buffer08.b.x = array[j0F].interp.cloud_NearSpeed.b.x; buffer08.b.y = array[j0F].interp.cloud_NearSpeed.b.y; buffer08.b.z = array[j0F].interp.cloud_NearSpeed.b.z; buffer08.c.x = array[j0F].interp.cloud_NearSpeed.c.x; buffer08.c.y = array[j0F].interp.cloud_NearSpeed.c.y; buffer08.c.z = array[j0F].interp.cloud_NearSpeed.c.z; buffer08.d.x = array[j0F].interp.cloud_NearSpeed.d.x; buffer08.d.y = array[j0F].interp.cloud_NearSpeed.d.y; buffer08.d.z = array[j0F].interp.cloud_NearSpeed.d.z;


                    if ((interpolating & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
                    {
                        Structs.M34 buffer19;
                        if (__interp_up_cloud_NearSpeed__(j0F, out buffer19))
                        {
                            float f10 = array[j0F].fade;
                            float f11 = 1.0f - f10;

                            buffer08.a.x = (buffer19.a.x * f11) + (buffer08.a.x * f10);
                buffer08.a.y = (buffer19.a.y * f11) + (buffer08.a.y * f10);
                buffer08.a.z = (buffer19.a.z * f11) + (buffer08.a.z * f10);
                buffer08.b.x = (buffer19.b.x * f11) + (buffer08.b.x * f10);
                buffer08.b.y = (buffer19.b.y * f11) + (buffer08.b.y * f10);
                buffer08.b.z = (buffer19.b.z * f11) + (buffer08.b.z * f10);
                buffer08.c.x = (buffer19.c.x * f11) + (buffer08.c.x * f10);
                buffer08.c.y = (buffer19.c.y * f11) + (buffer08.c.y * f10);
                buffer08.c.z = (buffer19.c.z * f11) + (buffer08.c.z * f10);
                buffer08.d.x = (buffer19.d.x * f11) + (buffer08.d.x * f10);
                buffer08.d.y = (buffer19.d.y * f11) + (buffer08.d.y * f10);
                buffer08.d.z = (buffer19.d.z * f11) + (buffer08.d.z * f10);
                
                        }
                        current.cloud_NearSpeed.a.x = buffer08.a.x; current.cloud_NearSpeed.a.y = buffer08.a.y; current.cloud_NearSpeed.a.z = buffer08.a.z; current.cloud_NearSpeed.b.x = buffer08.b.x; current.cloud_NearSpeed.b.y = buffer08.b.y; current.cloud_NearSpeed.b.z = buffer08.b.z; current.cloud_NearSpeed.c.x = buffer08.c.x; current.cloud_NearSpeed.c.y = buffer08.c.y; current.cloud_NearSpeed.c.z = buffer08.c.z; current.cloud_NearSpeed.d.x = buffer08.d.x; current.cloud_NearSpeed.d.y = buffer08.d.y; current.cloud_NearSpeed.d.z = buffer08.d.z;
                    }
                }
            }

            // Cloud speed, 12 floats in buffer09.
            if ((controlling & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
            {
                int j10 = size - 1;
                for (; j10 >= 0; --j10)
                {
                    if ((array[j10].activeFlags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
                        break;
                }

                if (j10 != -1)
                {
                    int j11 = j10;
                    buffer09.a.x = array[j11].interp.cloud_Speed.a.x; buffer09.a.y = array[j11].interp.cloud_Speed.a.y; buffer09.a.z = array[j11].interp.cloud_Speed.a.z; buffer09.b.x = array[j11].interp.cloud_Speed.b.x; buffer09.b.y = array[j11].interp.cloud_Speed.b.y; buffer09.b.z = array[j11].interp.cloud_Speed.b.z; buffer09.c.x = array[j11].interp.cloud_Speed.c.x; buffer09.c.y = array[j11].interp.cloud_Speed.c.y; buffer09.c.z = array[j11].interp.cloud_Speed.c.z; buffer09.d.x = array[j11].interp.cloud_Speed.d.x; buffer09.d.y = array[j11].interp.cloud_Speed.d.y; buffer09.d.z = array[j11].interp.cloud_Speed.d.z;


                    if ((interpolating & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
                    {
                        Structs.M34 buffer1A;
                        if (__interp_up_cloud_Speed__(j11, out buffer1A))
                        {
                            float f12 = array[j11].fade;
                            float f13 = 1.0f - f12;

                            buffer09.a.x = (buffer1A.a.x * f13) + (buffer09.a.x * f12);
                buffer09.a.y = (buffer1A.a.y * f13) + (buffer09.a.y * f12);
                buffer09.a.z = (buffer1A.a.z * f13) + (buffer09.a.z * f12);
                buffer09.b.x = (buffer1A.b.x * f13) + (buffer09.b.x * f12);
                buffer09.b.y = (buffer1A.b.y * f13) + (buffer09.b.y * f12);
                buffer09.b.z = (buffer1A.b.z * f13) + (buffer09.b.z * f12);
                buffer09.c.x = (buffer1A.c.x * f13) + (buffer09.c.x * f12);
                buffer09.c.y = (buffer1A.c.y * f13) + (buffer09.c.y * f12);
                buffer09.c.z = (buffer1A.c.z * f13) + (buffer09.c.z * f12);
                buffer09.d.x = (buffer1A.d.x * f13) + (buffer09.d.x * f12);
                buffer09.d.y = (buffer1A.d.y * f13) + (buffer09.d.y * f12);
                buffer09.d.z = (buffer1A.d.z * f13) + (buffer09.d.z * f12);
                
                        }
                        current.cloud_Speed.a.x = buffer09.a.x; current.cloud_Speed.a.y = buffer09.a.y; current.cloud_Speed.a.z = buffer09.a.z; current.cloud_Speed.b.x = buffer09.b.x; current.cloud_Speed.b.y = buffer09.b.y; current.cloud_Speed.b.z = buffer09.b.z; current.cloud_Speed.c.x = buffer09.c.x; current.cloud_Speed.c.y = buffer09.c.y; current.cloud_Speed.c.z = buffer09.c.z; current.cloud_Speed.d.x = buffer09.d.x; current.cloud_Speed.d.y = buffer09.d.y; current.cloud_Speed.d.z = buffer09.d.z;
                    }
                }
            }

            // Day light frequencies, 12 floats in buffer0A.
            if ((controlling & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
            {
                int j12 = size - 1;
                for (; j12 >= 0; --j12)
                {
                    if ((array[j12].activeFlags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
                        break;
                }

                if (j12 != -1)
                {
                    int j13 = j12;
                    buffer0A.a.x = array[j13].interp.daySky_LightFrequencies.a.x; buffer0A.a.y = array[j13].interp.daySky_LightFrequencies.a.y; buffer0A.a.z = array[j13].interp.daySky_LightFrequencies.a.z; buffer0A.b.x = array[j13].interp.daySky_LightFrequencies.b.x; buffer0A.b.y = array[j13].interp.daySky_LightFrequencies.b.y; buffer0A.b.z = array[j13].interp.daySky_LightFrequencies.b.z; buffer0A.c.x = array[j13].interp.daySky_LightFrequencies.c.x; buffer0A.c.y = array[j13].interp.daySky_LightFrequencies.c.y; buffer0A.c.z = array[j13].interp.daySky_LightFrequencies.c.z; buffer0A.d.x = array[j13].interp.daySky_LightFrequencies.d.x; buffer0A.d.y = array[j13].interp.daySky_LightFrequencies.d.y; buffer0A.d.z = array[j13].interp.daySky_LightFrequencies.d.z;


                    if ((interpolating & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
                    {
                        Structs.M34 buffer1B;
                        if (__interp_up_daySky_LightFrequencies__(j13, out buffer1B))
                        {
                            float f14 = array[j13].fade;
                            float f15 = 1.0f - f14;

                            buffer0A.a.x = (buffer1B.a.x * f15) + (buffer0A.a.x * f14);
                buffer0A.a.y = (buffer1B.a.y * f15) + (buffer0A.a.y * f14);
                buffer0A.a.z = (buffer1B.a.z * f15) + (buffer0A.a.z * f14);
                buffer0A.b.x = (buffer1B.b.x * f15) + (buffer0A.b.x * f14);
                buffer0A.b.y = (buffer1B.b.y * f15) + (buffer0A.b.y * f14);
                buffer0A.b.z = (buffer1B.b.z * f15) + (buffer0A.b.z * f14);
                buffer0A.c.x = (buffer1B.c.x * f15) + (buffer0A.c.x * f14);
                buffer0A.c.y = (buffer1B.c.y * f15) + (buffer0A.c.y * f14);
                buffer0A.c.z = (buffer1B.c.z * f15) + (buffer0A.c.z * f14);
                buffer0A.d.x = (buffer1B.d.x * f15) + (buffer0A.d.x * f14);
                buffer0A.d.y = (buffer1B.d.y * f15) + (buffer0A.d.y * f14);
                buffer0A.d.z = (buffer1B.d.z * f15) + (buffer0A.d.z * f14);
                
                        }
                        current.daySky_LightFrequencies.a.x = buffer0A.a.x; current.daySky_LightFrequencies.a.y = buffer0A.a.y; current.daySky_LightFrequencies.a.z = buffer0A.a.z; current.daySky_LightFrequencies.b.x = buffer0A.b.x; current.daySky_LightFrequencies.b.y = buffer0A.b.y; current.daySky_LightFrequencies.b.z = buffer0A.b.z; current.daySky_LightFrequencies.c.x = buffer0A.c.x; current.daySky_LightFrequencies.c.y = buffer0A.c.y; current.daySky_LightFrequencies.c.z = buffer0A.c.z; current.daySky_LightFrequencies.d.x = buffer0A.d.x; current.daySky_LightFrequencies.d.y = buffer0A.d.y; current.daySky_LightFrequencies.d.z = buffer0A.d.z;
                    }
                }
            }

            // Day radii, 12 floats in buffer0B.
            if ((controlling & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
            {
                int j14 = size - 1;
                for (; j14 >= 0; --j14)
                {
                    if ((array[j14].activeFlags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
                        break;
                }

                if (j14 != -1)
                {
                    int j15 = j14;
                    buffer0B.a.x = array[j15].interp.daySky_Radii.a.x; buffer0B.a.y = array[j15].interp.daySky_Radii.a.y; buffer0B.a.z = array[j15].interp.daySky_Radii.a.z; buffer0B.b.x = array[j15].interp.daySky_Radii.b.x; buffer0B.b.y = array[j15].interp.daySky_Radii.b.y; buffer0B.b.z = array[j15].interp.daySky_Radii.b.z; buffer0B.c.x = array[j15].interp.daySky_Radii.c.x; buffer0B.c.y = array[j15].interp.daySky_Radii.c.y; buffer0B.c.z = array[j15].interp.daySky_Radii.c.z; buffer0B.d.x = array[j15].interp.daySky_Radii.d.x; buffer0B.d.y = array[j15].interp.daySky_Radii.d.y; buffer0B.d.z = array[j15].interp.daySky_Radii.d.z;


                    if ((interpolating & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
                    {
                        Structs.M34 buffer1C;
                        if (__interp_up_daySky_Radii__(j15, out buffer1C))
                        {
                            float f16 = array[j15].fade;
                            float f17 = 1.0f - f16;

                            buffer0B.a.x = (buffer1C.a.x * f17) + (buffer0B.a.x * f16);
                buffer0B.a.y = (buffer1C.a.y * f17) + (buffer0B.a.y * f16);
                buffer0B.a.z = (buffer1C.a.z * f17) + (buffer0B.a.z * f16);
                buffer0B.b.x = (buffer1C.b.x * f17) + (buffer0B.b.x * f16);
                buffer0B.b.y = (buffer1C.b.y * f17) + (buffer0B.b.y * f16);
                buffer0B.b.z = (buffer1C.b.z * f17) + (buffer0B.b.z * f16);
                buffer0B.c.x = (buffer1C.c.x * f17) + (buffer0B.c.x * f16);
                buffer0B.c.y = (buffer1C.c.y * f17) + (buffer0B.c.y * f16);
                buffer0B.c.z = (buffer1C.c.z * f17) + (buffer0B.c.z * f16);
                buffer0B.d.x = (buffer1C.d.x * f17) + (buffer0B.d.x * f16);
                buffer0B.d.y = (buffer1C.d.y * f17) + (buffer0B.d.y * f16);
                buffer0B.d.z = (buffer1C.d.z * f17) + (buffer0B.d.z * f16);
                
                        }
                        current.daySky_Radii.a.x = buffer0B.a.x; current.daySky_Radii.a.y = buffer0B.a.y; current.daySky_Radii.a.z = buffer0B.a.z; current.daySky_Radii.b.x = buffer0B.b.x; current.daySky_Radii.b.y = buffer0B.b.y; current.daySky_Radii.b.z = buffer0B.b.z; current.daySky_Radii.c.x = buffer0B.c.x; current.daySky_Radii.c.y = buffer0B.c.y; current.daySky_Radii.c.z = buffer0B.c.z; current.daySky_Radii.d.x = buffer0B.d.x; current.daySky_Radii.d.y = buffer0B.d.y; current.daySky_Radii.d.z = buffer0B.d.z;
                    }
                }
            }

            // Night light frequencies, 12 floats in buffer0C.
            if ((controlling & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
            {
                int j16 = size - 1;
                for (; j16 >= 0; --j16)
                {
                    if ((array[j16].activeFlags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
                        break;
                }

                if (j16 != -1)
                {
                    int j17 = j16;
                    buffer0C.a.x = array[j17].interp.nightSky_LightFrequencies.a.x; buffer0C.a.y = array[j17].interp.nightSky_LightFrequencies.a.y; buffer0C.a.z = array[j17].interp.nightSky_LightFrequencies.a.z; buffer0C.b.x = array[j17].interp.nightSky_LightFrequencies.b.x; buffer0C.b.y = array[j17].interp.nightSky_LightFrequencies.b.y; buffer0C.b.z = array[j17].interp.nightSky_LightFrequencies.b.z; buffer0C.c.x = array[j17].interp.nightSky_LightFrequencies.c.x; buffer0C.c.y = array[j17].interp.nightSky_LightFrequencies.c.y; buffer0C.c.z = array[j17].interp.nightSky_LightFrequencies.c.z; buffer0C.d.x = array[j17].interp.nightSky_LightFrequencies.d.x; buffer0C.d.y = array[j17].interp.nightSky_LightFrequencies.d.y; buffer0C.d.z = array[j17].interp.nightSky_LightFrequencies.d.z;


                    if ((interpolating & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
                    {
                        Structs.M34 buffer1D;
                        if (__interp_up_nightSky_LightFrequencies__(j17, out buffer1D))
                        {
                            float f18 = array[j17].fade;
                            float f19 = 1.0f - f18;

                            buffer0C.a.x = (buffer1D.a.x * f19) + (buffer0C.a.x * f18);
                buffer0C.a.y = (buffer1D.a.y * f19) + (buffer0C.a.y * f18);
                buffer0C.a.z = (buffer1D.a.z * f19) + (buffer0C.a.z * f18);
                buffer0C.b.x = (buffer1D.b.x * f19) + (buffer0C.b.x * f18);
                buffer0C.b.y = (buffer1D.b.y * f19) + (buffer0C.b.y * f18);
                buffer0C.b.z = (buffer1D.b.z * f19) + (buffer0C.b.z * f18);
                buffer0C.c.x = (buffer1D.c.x * f19) + (buffer0C.c.x * f18);
                buffer0C.c.y = (buffer1D.c.y * f19) + (buffer0C.c.y * f18);
                buffer0C.c.z = (buffer1D.c.z * f19) + (buffer0C.c.z * f18);
                buffer0C.d.x = (buffer1D.d.x * f19) + (buffer0C.d.x * f18);
                buffer0C.d.y = (buffer1D.d.y * f19) + (buffer0C.d.y * f18);
                buffer0C.d.z = (buffer1D.d.z * f19) + (buffer0C.d.z * f18);
                
                        }
                        current.nightSky_LightFrequencies.a.x = buffer0C.a.x; current.nightSky_LightFrequencies.a.y = buffer0C.a.y; current.nightSky_LightFrequencies.a.z = buffer0C.a.z; current.nightSky_LightFrequencies.b.x = buffer0C.b.x; current.nightSky_LightFrequencies.b.y = buffer0C.b.y; current.nightSky_LightFrequencies.b.z = buffer0C.b.z; current.nightSky_LightFrequencies.c.x = buffer0C.c.x; current.nightSky_LightFrequencies.c.y = buffer0C.c.y; current.nightSky_LightFrequencies.c.z = buffer0C.c.z; current.nightSky_LightFrequencies.d.x = buffer0C.d.x; current.nightSky_LightFrequencies.d.y = buffer0C.d.y; current.nightSky_LightFrequencies.d.z = buffer0C.d.z;
                    }
                }
            }

            // Night radii, 12 floats in buffer0D.
            if ((controlling & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
            {
                int j18 = size - 1;
                for (; j18 >= 0; --j18)
                {
                    if ((array[j18].activeFlags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
                        break;
                }

                if (j18 != -1)
                {
                    int j19 = j18;
                    buffer0D.a.x = array[j19].interp.nightSky_Radii.a.x; buffer0D.a.y = array[j19].interp.nightSky_Radii.a.y; buffer0D.a.z = array[j19].interp.nightSky_Radii.a.z; buffer0D.b.x = array[j19].interp.nightSky_Radii.b.x; buffer0D.b.y = array[j19].interp.nightSky_Radii.b.y; buffer0D.b.z = array[j19].interp.nightSky_Radii.b.z; buffer0D.c.x = array[j19].interp.nightSky_Radii.c.x; buffer0D.c.y = array[j19].interp.nightSky_Radii.c.y; buffer0D.c.z = array[j19].interp.nightSky_Radii.c.z; buffer0D.d.x = array[j19].interp.nightSky_Radii.d.x; buffer0D.d.y = array[j19].interp.nightSky_Radii.d.y; buffer0D.d.z = array[j19].interp.nightSky_Radii.d.z;


                    if ((interpolating & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
                    {
                        Structs.M34 buffer1E;
                        if (__interp_up_nightSky_Radii__(j19, out buffer1E))
                        {
                            float f1A = array[j19].fade;
                            float f1B = 1.0f - f1A;

                            buffer0D.a.x = (buffer1E.a.x * f1B) + (buffer0D.a.x * f1A);
                buffer0D.a.y = (buffer1E.a.y * f1B) + (buffer0D.a.y * f1A);
                buffer0D.a.z = (buffer1E.a.z * f1B) + (buffer0D.a.z * f1A);
                buffer0D.b.x = (buffer1E.b.x * f1B) + (buffer0D.b.x * f1A);
                buffer0D.b.y = (buffer1E.b.y * f1B) + (buffer0D.b.y * f1A);
                buffer0D.b.z = (buffer1E.b.z * f1B) + (buffer0D.b.z * f1A);
                buffer0D.c.x = (buffer1E.c.x * f1B) + (buffer0D.c.x * f1A);
                buffer0D.c.y = (buffer1E.c.y * f1B) + (buffer0D.c.y * f1A);
                buffer0D.c.z = (buffer1E.c.z * f1B) + (buffer0D.c.z * f1A);
                buffer0D.d.x = (buffer1E.d.x * f1B) + (buffer0D.d.x * f1A);
                buffer0D.d.y = (buffer1E.d.y * f1B) + (buffer0D.d.y * f1A);
                buffer0D.d.z = (buffer1E.d.z * f1B) + (buffer0D.d.z * f1A);
                
                        }
                        current.nightSky_Radii.a.x = buffer0D.a.x; current.nightSky_Radii.a.y = buffer0D.a.y; current.nightSky_Radii.a.z = buffer0D.a.z; current.nightSky_Radii.b.x = buffer0D.b.x; current.nightSky_Radii.b.y = buffer0D.b.y; current.nightSky_Radii.b.z = buffer0D.b.z; current.nightSky_Radii.c.x = buffer0D.c.x; current.nightSky_Radii.c.y = buffer0D.c.y; current.nightSky_Radii.c.z = buffer0D.c.z; current.nightSky_Radii.d.x = buffer0D.d.x; current.nightSky_Radii.d.y = buffer0D.d.y; current.nightSky_Radii.d.z = buffer0D.d.z;
                    }
                }
            }

            // From here the time-of-day properties use a local buffer that is not zeroed. All four
            // fields are assigned from the top layer before any read, as C# definite assignment
            // requires.
            if ((controlling & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
            {
                Structs.daystate4_t buffer1F;
                int j1A = size - 1;
                for (; j1A >= 0; --j1A)
                {
                    if ((array[j1A].activeFlags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
                        break;
                }

                if (j1A != -1)
                {
                    int j1B = j1A;
                    buffer1F.morning = array[j1B].interp.cloud_Cover.morning; buffer1F.noon = array[j1B].interp.cloud_Cover.noon; buffer1F.afternoon = array[j1B].interp.cloud_Cover.afternoon; buffer1F.midnight = array[j1B].interp.cloud_Cover.midnight;


                    if ((interpolating & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
                    {
                        Structs.daystate4_t buffer20;
                        if (__interp_up_cloud_Cover__(j1B, out buffer20))
                        {
                            // Example: fade 0.75, beneath 0.2, top 0.6 gives 0.2 * 0.25 + 0.6 *
                            // 0.75 = 0.5 for each of the four fields.
                            float f1C = array[j1B].fade;
                            float f1D = 1.0f - f1C;

                            buffer1F.morning = (buffer20.morning * f1D) + (buffer1F.morning * f1C); buffer1F.noon = (buffer20.noon * f1D) + (buffer1F.noon * f1C); buffer1F.afternoon = (buffer20.afternoon * f1D) + (buffer1F.afternoon * f1C); buffer1F.midnight = (buffer20.midnight * f1D) + (buffer1F.midnight * f1C);
                        }
                        current.cloud_Cover.morning = buffer1F.morning; current.cloud_Cover.noon = buffer1F.noon; current.cloud_Cover.afternoon = buffer1F.afternoon; current.cloud_Cover.midnight = buffer1F.midnight;
                    }
                }
            }

            // Glow variance, four time-of-day fields.
            if ((controlling & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
            {
                Structs.daystate4_t buffer21;
                int j1C = size - 1;
                for (; j1C >= 0; --j1C)
                {
                    if ((array[j1C].activeFlags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
                        break;
                }

                if (j1C != -1)
                {
                    int j1D = j1C;
                    buffer21.morning = array[j1D].interp.cloud_GlowVariance.morning; buffer21.noon = array[j1D].interp.cloud_GlowVariance.noon; buffer21.afternoon = array[j1D].interp.cloud_GlowVariance.afternoon; buffer21.midnight = array[j1D].interp.cloud_GlowVariance.midnight;


                    if ((interpolating & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
                    {
                        Structs.daystate4_t buffer22;
                        if (__interp_up_cloud_GlowVariance__(j1D, out buffer22))
                        {
                            float f1E = array[j1D].fade;
                            float f1F = 1.0f - f1E;

                            buffer21.morning = (buffer22.morning * f1F) + (buffer21.morning * f1E); buffer21.noon = (buffer22.noon * f1F) + (buffer21.noon * f1E); buffer21.afternoon = (buffer22.afternoon * f1F) + (buffer21.afternoon * f1E); buffer21.midnight = (buffer22.midnight * f1F) + (buffer21.midnight * f1E);
                        }
                        current.cloud_GlowVariance.morning = buffer21.morning; current.cloud_GlowVariance.noon = buffer21.noon; current.cloud_GlowVariance.afternoon = buffer21.afternoon; current.cloud_GlowVariance.midnight = buffer21.midnight;
                    }
                }
            }

            // Near cover, four time-of-day fields.
            if ((controlling & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
            {
                Structs.daystate4_t buffer23;
                int j1E = size - 1;
                for (; j1E >= 0; --j1E)
                {
                    if ((array[j1E].activeFlags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
                        break;
                }

                if (j1E != -1)
                {
                    int j1F = j1E;
                    buffer23.morning = array[j1F].interp.cloud_NearCover.morning; buffer23.noon = array[j1F].interp.cloud_NearCover.noon; buffer23.afternoon = array[j1F].interp.cloud_NearCover.afternoon; buffer23.midnight = array[j1F].interp.cloud_NearCover.midnight;


                    if ((interpolating & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
                    {
                        Structs.daystate4_t buffer24;
                        if (__interp_up_cloud_NearCover__(j1F, out buffer24))
                        {
                            float f20 = array[j1F].fade;
                            float f21 = 1.0f - f20;

                            buffer23.morning = (buffer24.morning * f21) + (buffer23.morning * f20); buffer23.noon = (buffer24.noon * f21) + (buffer23.noon * f20); buffer23.afternoon = (buffer24.afternoon * f21) + (buffer23.afternoon * f20); buffer23.midnight = (buffer24.midnight * f21) + (buffer23.midnight * f20);
                        }
                        current.cloud_NearCover.morning = buffer23.morning; current.cloud_NearCover.noon = buffer23.noon; current.cloud_NearCover.afternoon = buffer23.afternoon; current.cloud_NearCover.midnight = buffer23.midnight;
                    }
                }
            }

            // Near glow variance, four time-of-day fields.
            if ((controlling & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
            {
                Structs.daystate4_t buffer25;
                int j20 = size - 1;
                for (; j20 >= 0; --j20)
                {
                    if ((array[j20].activeFlags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
                        break;
                }

                if (j20 != -1)
                {
                    int j21 = j20;
                    buffer25.morning = array[j21].interp.cloud_NearGlowVariance.morning; buffer25.noon = array[j21].interp.cloud_NearGlowVariance.noon; buffer25.afternoon = array[j21].interp.cloud_NearGlowVariance.afternoon; buffer25.midnight = array[j21].interp.cloud_NearGlowVariance.midnight;


                    if ((interpolating & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
                    {
                        Structs.daystate4_t buffer26;
                        if (__interp_up_cloud_NearGlowVariance__(j21, out buffer26))
                        {
                            float f22 = array[j21].fade;
                            float f23 = 1.0f - f22;

                            buffer25.morning = (buffer26.morning * f23) + (buffer25.morning * f22); buffer25.noon = (buffer26.noon * f23) + (buffer25.noon * f22); buffer25.afternoon = (buffer26.afternoon * f23) + (buffer25.afternoon * f22); buffer25.midnight = (buffer26.midnight * f23) + (buffer25.midnight * f22);
                        }
                        current.cloud_NearGlowVariance.morning = buffer25.morning; current.cloud_NearGlowVariance.noon = buffer25.noon; current.cloud_NearGlowVariance.afternoon = buffer25.afternoon; current.cloud_NearGlowVariance.midnight = buffer25.midnight;
                    }
                }
            }

            // Near precipitation level, four time-of-day fields.
            if ((controlling & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
            {
                Structs.daystate4_t buffer27;
                int j22 = size - 1;
                for (; j22 >= 0; --j22)
                {
                    if ((array[j22].activeFlags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
                        break;
                }

                if (j22 != -1)
                {
                    int j23 = j22;
                    buffer27.morning = array[j23].interp.cloud_NearPrecipitationLevel.morning; buffer27.noon = array[j23].interp.cloud_NearPrecipitationLevel.noon; buffer27.afternoon = array[j23].interp.cloud_NearPrecipitationLevel.afternoon; buffer27.midnight = array[j23].interp.cloud_NearPrecipitationLevel.midnight;


                    if ((interpolating & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
                    {
                        Structs.daystate4_t buffer28;
                        if (__interp_up_cloud_NearPrecipitationLevel__(j23, out buffer28))
                        {
                            float f24 = array[j23].fade;
                            float f25 = 1.0f - f24;

                            buffer27.morning = (buffer28.morning * f25) + (buffer27.morning * f24); buffer27.noon = (buffer28.noon * f25) + (buffer27.noon * f24); buffer27.afternoon = (buffer28.afternoon * f25) + (buffer27.afternoon * f24); buffer27.midnight = (buffer28.midnight * f25) + (buffer27.midnight * f24);
                        }
                        current.cloud_NearPrecipitationLevel.morning = buffer27.morning; current.cloud_NearPrecipitationLevel.noon = buffer27.noon; current.cloud_NearPrecipitationLevel.afternoon = buffer27.afternoon; current.cloud_NearPrecipitationLevel.midnight = buffer27.midnight;
                    }
                }
            }

            // Near view distance, four time-of-day fields.
            if ((controlling & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
            {
                Structs.daystate4_t buffer29;
                int j24 = size - 1;
                for (; j24 >= 0; --j24)
                {
                    if ((array[j24].activeFlags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
                        break;
                }

                if (j24 != -1)
                {
                    int j25 = j24;
                    buffer29.morning = array[j25].interp.cloud_NearViewDistance.morning; buffer29.noon = array[j25].interp.cloud_NearViewDistance.noon; buffer29.afternoon = array[j25].interp.cloud_NearViewDistance.afternoon; buffer29.midnight = array[j25].interp.cloud_NearViewDistance.midnight;


                    if ((interpolating & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
                    {
                        Structs.daystate4_t buffer2A;
                        if (__interp_up_cloud_NearViewDistance__(j25, out buffer2A))
                        {
                            float f26 = array[j25].fade;
                            float f27 = 1.0f - f26;

                            buffer29.morning = (buffer2A.morning * f27) + (buffer29.morning * f26); buffer29.noon = (buffer2A.noon * f27) + (buffer29.noon * f26); buffer29.afternoon = (buffer2A.afternoon * f27) + (buffer29.afternoon * f26); buffer29.midnight = (buffer2A.midnight * f27) + (buffer29.midnight * f26);
                        }
                        current.cloud_NearViewDistance.morning = buffer29.morning; current.cloud_NearViewDistance.noon = buffer29.noon; current.cloud_NearViewDistance.afternoon = buffer29.afternoon; current.cloud_NearViewDistance.midnight = buffer29.midnight;
                    }
                }
            }

            // Precipitation level, four time-of-day fields.
            if ((controlling & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
            {
                Structs.daystate4_t buffer2B;
                int j26 = size - 1;
                for (; j26 >= 0; --j26)
                {
                    if ((array[j26].activeFlags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
                        break;
                }

                if (j26 != -1)
                {
                    int j27 = j26;
                    buffer2B.morning = array[j27].interp.cloud_PrecipitationLevel.morning; buffer2B.noon = array[j27].interp.cloud_PrecipitationLevel.noon; buffer2B.afternoon = array[j27].interp.cloud_PrecipitationLevel.afternoon; buffer2B.midnight = array[j27].interp.cloud_PrecipitationLevel.midnight;


                    if ((interpolating & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
                    {
                        Structs.daystate4_t buffer2C;
                        if (__interp_up_cloud_PrecipitationLevel__(j27, out buffer2C))
                        {
                            float f28 = array[j27].fade;
                            float f29 = 1.0f - f28;

                            buffer2B.morning = (buffer2C.morning * f29) + (buffer2B.morning * f28); buffer2B.noon = (buffer2C.noon * f29) + (buffer2B.noon * f28); buffer2B.afternoon = (buffer2C.afternoon * f29) + (buffer2B.afternoon * f28); buffer2B.midnight = (buffer2C.midnight * f29) + (buffer2B.midnight * f28);
                        }
                        current.cloud_PrecipitationLevel.morning = buffer2B.morning; current.cloud_PrecipitationLevel.noon = buffer2B.noon; current.cloud_PrecipitationLevel.afternoon = buffer2B.afternoon; current.cloud_PrecipitationLevel.midnight = buffer2B.midnight;
                    }
                }
            }

            // View distance, four time-of-day fields.
            if ((controlling & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
            {
                Structs.daystate4_t buffer2D;
                int j28 = size - 1;
                for (; j28 >= 0; --j28)
                {
                    if ((array[j28].activeFlags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
                        break;
                }

                if (j28 != -1)
                {
                    int j29 = j28;
                    buffer2D.morning = array[j29].interp.cloud_ViewDistance.morning; buffer2D.noon = array[j29].interp.cloud_ViewDistance.noon; buffer2D.afternoon = array[j29].interp.cloud_ViewDistance.afternoon; buffer2D.midnight = array[j29].interp.cloud_ViewDistance.midnight;


                    if ((interpolating & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
                    {
                        Structs.daystate4_t buffer2E;
                        if (__interp_up_cloud_ViewDistance__(j29, out buffer2E))
                        {
                            float f2A = array[j29].fade;
                            float f2B = 1.0f - f2A;

                            buffer2D.morning = (buffer2E.morning * f2B) + (buffer2D.morning * f2A); buffer2D.noon = (buffer2E.noon * f2B) + (buffer2D.noon * f2A); buffer2D.afternoon = (buffer2E.afternoon * f2B) + (buffer2D.afternoon * f2A); buffer2D.midnight = (buffer2E.midnight * f2B) + (buffer2D.midnight * f2A);
                        }
                        current.cloud_ViewDistance.morning = buffer2D.morning; current.cloud_ViewDistance.noon = buffer2D.noon; current.cloud_ViewDistance.afternoon = buffer2D.afternoon; current.cloud_ViewDistance.midnight = buffer2D.midnight;
                    }
                }
            }

            // Only x of a to d is blended and written here. Any other components of the day light
            // brightness in current are left as they were.
            if ((controlling & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
            {
                int j2A = size - 1;
                for (; j2A >= 0; --j2A)
                {
                    if ((array[j2A].activeFlags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
                        break;
                }

                if (j2A != -1)
                {
                    int j2B = j2A;
                    buffer0E.a.x = array[j2B].interp.daySky_LightBrightness.a.x; buffer0E.b.x = array[j2B].interp.daySky_LightBrightness.b.x; buffer0E.c.x = array[j2B].interp.daySky_LightBrightness.c.x; buffer0E.d.x = array[j2B].interp.daySky_LightBrightness.d.x;


                    if ((interpolating & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
                    {
                        Structs.M14 buffer2F;
                        if (__interp_up_daySky_LightBrightness__(j2B, out buffer2F))
                        {
                            float f2C = array[j2B].fade;
                            float f2D = 1.0f - f2C;

                            buffer0E.a.x = (buffer2F.a.x * f2D) + (buffer0E.a.x * f2C); buffer0E.b.x = (buffer2F.b.x * f2D) + (buffer0E.b.x * f2C); buffer0E.c.x = (buffer2F.c.x * f2D) + (buffer0E.c.x * f2C); buffer0E.d.x = (buffer2F.d.x * f2D) + (buffer0E.d.x * f2C);
                        }
                        current.daySky_LightBrightness.a.x = buffer0E.a.x; current.daySky_LightBrightness.b.x = buffer0E.b.x; current.daySky_LightBrightness.c.x = buffer0E.c.x; current.daySky_LightBrightness.d.x = buffer0E.d.x;
                    }
                }
            }

            // Moon size, four time-of-day fields.
            if ((controlling & ModFlags.moon_Size) == ModFlags.moon_Size)
            {
                Structs.daystate4_t buffer30;
                int j2E = size - 1;
                for (; j2E >= 0; --j2E)
                {
                    if ((array[j2E].activeFlags & ModFlags.moon_Size) == ModFlags.moon_Size)
                        break;
                }

                if (j2E != -1)
                {
                    int j2F = j2E;
                    buffer30.morning = array[j2F].interp.moon_Size.morning; buffer30.noon = array[j2F].interp.moon_Size.noon; buffer30.afternoon = array[j2F].interp.moon_Size.afternoon; buffer30.midnight = array[j2F].interp.moon_Size.midnight;


                    if ((interpolating & ModFlags.moon_Size) == ModFlags.moon_Size)
                    {
                        Structs.daystate4_t buffer31;
                        if (__interp_up_moon_Size__(j2F, out buffer31))
                        {
                            float f2E = array[j2F].fade;
                            float f2F = 1.0f - f2E;

                            buffer30.morning = (buffer31.morning * f2F) + (buffer30.morning * f2E); buffer30.noon = (buffer31.noon * f2F) + (buffer30.noon * f2E); buffer30.afternoon = (buffer31.afternoon * f2F) + (buffer30.afternoon * f2E); buffer30.midnight = (buffer31.midnight * f2F) + (buffer30.midnight * f2E);
                        }
                        current.moon_Size.morning = buffer30.morning; current.moon_Size.noon = buffer30.noon; current.moon_Size.afternoon = buffer30.afternoon; current.moon_Size.midnight = buffer30.midnight;
                    }
                }
            }

            // Night light brightness, x of a to d only, in buffer0F.
            if ((controlling & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
            {
                int j30 = size - 1;
                for (; j30 >= 0; --j30)
                {
                    if ((array[j30].activeFlags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
                        break;
                }

                if (j30 != -1)
                {
                    int j31 = j30;
                    buffer0F.a.x = array[j31].interp.nightSky_LightBrightness.a.x; buffer0F.b.x = array[j31].interp.nightSky_LightBrightness.b.x; buffer0F.c.x = array[j31].interp.nightSky_LightBrightness.c.x; buffer0F.d.x = array[j31].interp.nightSky_LightBrightness.d.x;


                    if ((interpolating & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
                    {
                        Structs.M14 buffer32;
                        if (__interp_up_nightSky_LightBrightness__(j31, out buffer32))
                        {
                            float f30 = array[j31].fade;
                            float f31 = 1.0f - f30;

                            buffer0F.a.x = (buffer32.a.x * f31) + (buffer0F.a.x * f30); buffer0F.b.x = (buffer32.b.x * f31) + (buffer0F.b.x * f30); buffer0F.c.x = (buffer32.c.x * f31) + (buffer0F.c.x * f30); buffer0F.d.x = (buffer32.d.x * f31) + (buffer0F.d.x * f30);
                        }
                        current.nightSky_LightBrightness.a.x = buffer0F.a.x; current.nightSky_LightBrightness.b.x = buffer0F.b.x; current.nightSky_LightBrightness.c.x = buffer0F.c.x; current.nightSky_LightBrightness.d.x = buffer0F.d.x;
                    }
                }
            }

            // Rain cloud cover, four time-of-day fields.
            if ((controlling & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
            {
                Structs.daystate4_t buffer33;
                int j32 = size - 1;
                for (; j32 >= 0; --j32)
                {
                    if ((array[j32].activeFlags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
                        break;
                }

                if (j32 != -1)
                {
                    int j33 = j32;
                    buffer33.morning = array[j33].interp.rainCloud_Cover.morning; buffer33.noon = array[j33].interp.rainCloud_Cover.noon; buffer33.afternoon = array[j33].interp.rainCloud_Cover.afternoon; buffer33.midnight = array[j33].interp.rainCloud_Cover.midnight;


                    if ((interpolating & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
                    {
                        Structs.daystate4_t buffer34;
                        if (__interp_up_rainCloud_Cover__(j33, out buffer34))
                        {
                            float f32 = array[j33].fade;
                            float f33 = 1.0f - f32;

                            buffer33.morning = (buffer34.morning * f33) + (buffer33.morning * f32); buffer33.noon = (buffer34.noon * f33) + (buffer33.noon * f32); buffer33.afternoon = (buffer34.afternoon * f33) + (buffer33.afternoon * f32); buffer33.midnight = (buffer34.midnight * f33) + (buffer33.midnight * f32);
                        }
                        current.rainCloud_Cover.morning = buffer33.morning; current.rainCloud_Cover.noon = buffer33.noon; current.rainCloud_Cover.afternoon = buffer33.afternoon; current.rainCloud_Cover.midnight = buffer33.midnight;
                    }
                }
            }

            // Single-value properties. Example: fade 0.5, beneath 0, top 1 gives 0.5.
            if ((controlling & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
            {
                Structs.V1 buffer35;
                int j34 = size - 1;
                for (; j34 >= 0; --j34)
                {
                    if ((array[j34].activeFlags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
                        break;
                }

                if (j34 != -1)
                {
                    int j35 = j34;
                    buffer35.x = array[j35].interp.weather_DropletLevel.x;

                    if ((interpolating & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
                    {
                        Structs.V1 buffer36;
                        if (__interp_up_weather_DropletLevel__(j35, out buffer36))
                        {
                            float f34 = array[j35].fade;
                            float f35 = 1.0f - f34;

                            // Same weighting for a single value: fade 0.2, beneath 5, top 10 gives
                            // 5 * 0.8 + 10 * 0.2 = 6.
                            buffer35.x = (buffer36.x * f35) + (buffer35.x * f34);
                        }
                        current.weather_DropletLevel.x = buffer35.x;
                    }
                }
            }

            // Heavy rain level, one value.
            if ((controlling & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
            {
                Structs.V1 buffer37;
                int j36 = size - 1;
                for (; j36 >= 0; --j36)
                {
                    if ((array[j36].activeFlags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
                        break;
                }

                if (j36 != -1)
                {
                    int j37 = j36;
                    buffer37.x = array[j37].interp.weather_HeavyRainLevel.x;

                    if ((interpolating & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
                    {
                        Structs.V1 buffer38;
                        if (__interp_up_weather_HeavyRainLevel__(j37, out buffer38))
                        {
                            float f36 = array[j37].fade;
                            float f37 = 1.0f - f36;

                            buffer37.x = (buffer38.x * f37) + (buffer37.x * f36);
                        }
                        current.weather_HeavyRainLevel.x = buffer37.x;
                    }
                }
            }

            // Lightning frequency, one value.
            if ((controlling & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
            {
                Structs.V1 buffer39;
                int j38 = size - 1;
                for (; j38 >= 0; --j38)
                {
                    if ((array[j38].activeFlags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
                        break;
                }

                if (j38 != -1)
                {
                    int j39 = j38;
                    buffer39.x = array[j39].interp.weather_LightningFrequency.x;

                    if ((interpolating & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
                    {
                        Structs.V1 buffer3A;
                        if (__interp_up_weather_LightningFrequency__(j39, out buffer3A))
                        {
                            float f38 = array[j39].fade;
                            float f39 = 1.0f - f38;

                            buffer39.x = (buffer3A.x * f39) + (buffer39.x * f38);
                        }
                        current.weather_LightningFrequency.x = buffer39.x;
                    }
                }
            }

            // Light rain level, one value.
            if ((controlling & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
            {
                Structs.V1 buffer3B;
                int j3A = size - 1;
                for (; j3A >= 0; --j3A)
                {
                    if ((array[j3A].activeFlags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
                        break;
                }

                if (j3A != -1)
                {
                    int j3B = j3A;
                    buffer3B.x = array[j3B].interp.weather_LightRainLevel.x;

                    if ((interpolating & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
                    {
                        Structs.V1 buffer3C;
                        if (__interp_up_weather_LightRainLevel__(j3B, out buffer3C))
                        {
                            float f3A = array[j3B].fade;
                            float f3B = 1.0f - f3A;

                            buffer3B.x = (buffer3C.x * f3B) + (buffer3B.x * f3A);
                        }
                        current.weather_LightRainLevel.x = buffer3B.x;
                    }
                }
            }

            // Removes layers left with no flags at all, including those emptied by the stripping
            // loop in this same step. The first pass could not catch those, because it had already
            // visited them.
            for (int i090 = 0; i090 < size; ++i090)
            {
                // Unlike the first pass, this removal does not depend on interpolating. A layer
                // with flags None holds nothing that a fade could still need.
                if (array[i090].flags == ModFlags.None)
                    Remove(i090--);
            }

            // Reflects the state at entry, captured before any fade finished in this step.
            return a00;
        }
    }
}
