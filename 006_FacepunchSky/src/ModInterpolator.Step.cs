/*
 * Advances a stack of property layers by one time step and rebuilds the live values in current
 * from them. The state shared across the method is the layer array (its first size entries, index
 * 0 at the bottom), the interpolating and controlling flag sets, and current. Each layer carries
 * flags, activeFlags, fade, fadeRate and its own values in interp. Step runs three passes in a
 * fixed order. The first advances each fade and commits properties whose fade finished. The second
 * blends every property in controlling that is still fading, using the top layer's fade and the
 * value a per-property __interp_up_ helper returns for what lies beneath. The last drops layers
 * whose flags have become None.
 */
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
            // current. Each buffer is named after the property it serves.
            var cloudColorVariance = default(Structs.M324);
            // Has the same M324 shape as cloudColorVariance: groups i to l, each holding an a and
            // a b triple, so 24 floats. Each property gets its own buffer and each block fills
            // every field it later reads. A block therefore never sees values left behind by
            // another property's block.
            var cloudNearColorVariance = default(Structs.M324);
            // M64 buffer for fog: groups a to d with six components each, 24 floats. It lives for
            // the whole call but only the fog block touches it. When fog is outside controlling,
            // the buffer stays at zero and nothing reads it.
            var weatherFog = default(Structs.M64);
            // The two M54 buffers each hold groups a to d of five components, x to u. Night is
            // declared before day here, while the blocks run day first. The order has no effect,
            // because each buffer is read only by its own block.
            var nightSkyScattering = default(Structs.M54);
            var daySkyScattering = default(Structs.M54);
            // Three M44 buffers, for day light intensity, night light intensity and ambient
            // intensity. Each holds 16 floats in groups a to d of x, y, z and w.
            var daySkyLightIntensity = default(Structs.M44);
            var nightSkyLightIntensity = default(Structs.M44);
            var skyAmbientIntensity = default(Structs.M44);
            // Six M34 buffers, from cloudNearSpeed down to nightSkyRadii, each holding 12 floats
            // as x, y and z for groups a to d.
            var cloudNearSpeed = default(Structs.M34);
            var cloudSpeed = default(Structs.M34);
            var daySkyLightFrequencies = default(Structs.M34);
            var daySkyRadii = default(Structs.M34);
            var nightSkyLightFrequencies = default(Structs.M34);
            var nightSkyRadii = default(Structs.M34);
            // For the two M14 buffers, the method assigns and reads only the x component of groups
            // a to d. Any other field the type may have stays at the zero given here and is never
            // copied into current by this method.
            var daySkyLightBrightness = default(Structs.M14);
            var nightSkyLightBrightness = default(Structs.M14);

            // Captured before the first pass clears finished properties from interpolating. So the
            // step in which the last fade completes still returns true, and only the following
            // step returns false.
            bool wasInterpolating = interpolating != ModFlags.None;
            int lowestImportance = maxImportance + 1, lowestImportanceFound = -1; bool lowestImportanceShared = false;

            // First pass, bottom layer (index 0) to top. It drops idle layers, advances fades and
            // commits finished ones. Blending comes after it, so the blend sees this step's fade
            // values and this step's interpolating set.
            for (int i = 0; i < size; ++i)
            {
                // A layer with no active properties is still kept while any of its flags is being
                // faded.
                if (array[i].activeFlags == ModFlags.None)
                {
                    // True exactly when flags and interpolating share no bit. Example: flags
                    // 0b0110 with interpolating 0b0100 leaves 0b0010, which differs from flags, so
                    // the layer stays. With interpolating 0b1000 the result equals flags and the
                    // layer goes.
                    if ((array[i].flags & ~interpolating)
                        == array[i].flags)
                    {
                        // Stepping the index back makes the next iteration examine this same slot
                        // again instead of the one after it. The continue skips the fade update
                        // for the removed entry.
                        Remove(i--);
                        continue;
                    }
                }
                else if (lowestImportance > array[i].importance)
                {
                    lowestImportance = lowestImportanceFound = array[i].importance;
                }
                else if (lowestImportanceShared == false && lowestImportanceFound >= array[i].importance)
                {
                    lowestImportanceShared = true;
                }

                // This also runs for layers whose activeFlags is None but survived the check
                // above. Fade rises by dt * fadeRate per step. With fadeRate 0.5 and dt 0.02 it
                // gains 0.01 a step and crosses 1 around the 100th step, about 2 seconds of summed
                // dt. With dt 0 nothing advances, but the blend pass below still rewrites fading
                // properties with the same weights.
                if (array[i].fade < 1.0f)
                {
                    // Reached only while fade is below 1. A layer whose fade is already 1 or more
                    // when Step first sees it skips this increment and the commit below. Step then
                    // neither copies its values into current here nor clears its bits from
                    // interpolating. With fadeRate 0 the fade stays where it is, so its properties
                    // remain fading and are blended at a fixed weight each step.
                    array[i].fade += (dt * array[i].fadeRate);
                    // A fade completes only in the step where it crosses 1. Afterwards the check
                    // above fails, so this commit block never runs twice for the same layer.
                    if (array[i].fade >= 1.0f)
                    {
                        // Leaves fade at exactly 1 rather than an overshoot such as 1.04. Any
                        // later read of this layer's fade then stays within 0..1.
                        array[i].fade = 1.0f;
                        // Complement of the layer's active set; ANDing with it clears exactly
                        // those properties. Example: activeFlags 0b0101 turns interpolating 0b0111
                        // into 0b0010.
                        ModFlags inactiveFlags = ~array[i].activeFlags;
                        // Once these bits are cleared, the blend pass below neither mixes nor
                        // writes these properties. The values committed next are what current
                        // keeps until another fade touches them.
                        interpolating &= inactiveFlags;
                        // Commit: each property the layer has active is copied field by field from
                        // its interp into current, whether or not it is in controlling. Layers are
                        // visited bottom to top. If several finish in the same step, the newest
                        // one's values are left in current.
                        if ((array[i].activeFlags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
                        { current.cloud_ColorVariance.i.a.x = array[i].interp.cloud_ColorVariance.i.a.x;
                            // Each copy line reads only the finishing layer's interp and writes
                            // only current. No field depends on another, so the 24 assignments
                            // could run in any order. They are visited group by group, i then j, k
                            // and l, with a before b and x to z within each.
                            current.cloud_ColorVariance.i.a.y = array[i].interp.cloud_ColorVariance.i.a.y;
                            current.cloud_ColorVariance.i.a.z = array[i].interp.cloud_ColorVariance.i.a.z;
                            current.cloud_ColorVariance.i.b.x = array[i].interp.cloud_ColorVariance.i.b.x;
                            current.cloud_ColorVariance.i.b.y = array[i].interp.cloud_ColorVariance.i.b.y;
                            current.cloud_ColorVariance.i.b.z = array[i].interp.cloud_ColorVariance.i.b.z;
                            current.cloud_ColorVariance.j.a.x = array[i].interp.cloud_ColorVariance.j.a.x;
                            current.cloud_ColorVariance.j.a.y = array[i].interp.cloud_ColorVariance.j.a.y;
                            current.cloud_ColorVariance.j.a.z = array[i].interp.cloud_ColorVariance.j.a.z;
                            current.cloud_ColorVariance.j.b.x = array[i].interp.cloud_ColorVariance.j.b.x;
                            current.cloud_ColorVariance.j.b.y = array[i].interp.cloud_ColorVariance.j.b.y;
                            current.cloud_ColorVariance.j.b.z = array[i].interp.cloud_ColorVariance.j.b.z;
                            current.cloud_ColorVariance.k.a.x = array[i].interp.cloud_ColorVariance.k.a.x;
                            current.cloud_ColorVariance.k.a.y = array[i].interp.cloud_ColorVariance.k.a.y;
                            current.cloud_ColorVariance.k.a.z = array[i].interp.cloud_ColorVariance.k.a.z;
                            current.cloud_ColorVariance.k.b.x = array[i].interp.cloud_ColorVariance.k.b.x;
                            current.cloud_ColorVariance.k.b.y = array[i].interp.cloud_ColorVariance.k.b.y;
                            current.cloud_ColorVariance.k.b.z = array[i].interp.cloud_ColorVariance.k.b.z;
                            current.cloud_ColorVariance.l.a.x = array[i].interp.cloud_ColorVariance.l.a.x;
                            current.cloud_ColorVariance.l.a.y = array[i].interp.cloud_ColorVariance.l.a.y;
                            current.cloud_ColorVariance.l.a.z = array[i].interp.cloud_ColorVariance.l.a.z;
                            current.cloud_ColorVariance.l.b.x = array[i].interp.cloud_ColorVariance.l.b.x;
                            current.cloud_ColorVariance.l.b.y = array[i].interp.cloud_ColorVariance.l.b.y;
                            current.cloud_ColorVariance.l.b.z = array[i].interp.cloud_ColorVariance.l.b.z;
                        }
                        // Tested independently of the far colour variance block above. A layer
                        // with both bits active commits both 24-float sets in this step, and a
                        // layer with neither bit active skips both blocks.
                        if ((array[i].activeFlags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
                        { current.cloud_NearColorVariance.i.a.x = array[i].interp.cloud_NearColorVariance.i.a.x;
                            current.cloud_NearColorVariance.i.a.y = array[i].interp.cloud_NearColorVariance.i.a.y;
                            current.cloud_NearColorVariance.i.a.z = array[i].interp.cloud_NearColorVariance.i.a.z;
                            current.cloud_NearColorVariance.i.b.x = array[i].interp.cloud_NearColorVariance.i.b.x;
                            current.cloud_NearColorVariance.i.b.y = array[i].interp.cloud_NearColorVariance.i.b.y;
                            current.cloud_NearColorVariance.i.b.z = array[i].interp.cloud_NearColorVariance.i.b.z;
                            current.cloud_NearColorVariance.j.a.x = array[i].interp.cloud_NearColorVariance.j.a.x;
                            current.cloud_NearColorVariance.j.a.y = array[i].interp.cloud_NearColorVariance.j.a.y;
                            current.cloud_NearColorVariance.j.a.z = array[i].interp.cloud_NearColorVariance.j.a.z;
                            current.cloud_NearColorVariance.j.b.x = array[i].interp.cloud_NearColorVariance.j.b.x;
                            current.cloud_NearColorVariance.j.b.y = array[i].interp.cloud_NearColorVariance.j.b.y;
                            current.cloud_NearColorVariance.j.b.z = array[i].interp.cloud_NearColorVariance.j.b.z;
                            current.cloud_NearColorVariance.k.a.x = array[i].interp.cloud_NearColorVariance.k.a.x;
                            current.cloud_NearColorVariance.k.a.y = array[i].interp.cloud_NearColorVariance.k.a.y;
                            current.cloud_NearColorVariance.k.a.z = array[i].interp.cloud_NearColorVariance.k.a.z;
                            current.cloud_NearColorVariance.k.b.x = array[i].interp.cloud_NearColorVariance.k.b.x;
                            current.cloud_NearColorVariance.k.b.y = array[i].interp.cloud_NearColorVariance.k.b.y;
                            current.cloud_NearColorVariance.k.b.z = array[i].interp.cloud_NearColorVariance.k.b.z;
                            current.cloud_NearColorVariance.l.a.x = array[i].interp.cloud_NearColorVariance.l.a.x;
                            current.cloud_NearColorVariance.l.a.y = array[i].interp.cloud_NearColorVariance.l.a.y;
                            current.cloud_NearColorVariance.l.a.z = array[i].interp.cloud_NearColorVariance.l.a.z;
                            current.cloud_NearColorVariance.l.b.x = array[i].interp.cloud_NearColorVariance.l.b.x;
                            current.cloud_NearColorVariance.l.b.y = array[i].interp.cloud_NearColorVariance.l.b.y;
                            current.cloud_NearColorVariance.l.b.z = array[i].interp.cloud_NearColorVariance.l.b.z;
                        }
                        // Fog groups a to d each have six components, x, y, z, w, u and v, so 24
                        // floats are committed.
                        if ((array[i].activeFlags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
                        { current.weather_Fog.a.x = array[i].interp.weather_Fog.a.x;
                            // Copying continues through group a, then b, c and d. The component
                            // order x, y, z, w, u, v is the same one the fog blend pass uses
                            // further down.
                            current.weather_Fog.a.y = array[i].interp.weather_Fog.a.y;
                            current.weather_Fog.a.z = array[i].interp.weather_Fog.a.z;
                            current.weather_Fog.a.w = array[i].interp.weather_Fog.a.w;
                            current.weather_Fog.a.u = array[i].interp.weather_Fog.a.u;
                            current.weather_Fog.a.v = array[i].interp.weather_Fog.a.v;
                            current.weather_Fog.b.x = array[i].interp.weather_Fog.b.x;
                            current.weather_Fog.b.y = array[i].interp.weather_Fog.b.y;
                            current.weather_Fog.b.z = array[i].interp.weather_Fog.b.z;
                            current.weather_Fog.b.w = array[i].interp.weather_Fog.b.w;
                            current.weather_Fog.b.u = array[i].interp.weather_Fog.b.u;
                            current.weather_Fog.b.v = array[i].interp.weather_Fog.b.v;
                            current.weather_Fog.c.x = array[i].interp.weather_Fog.c.x;
                            current.weather_Fog.c.y = array[i].interp.weather_Fog.c.y;
                            current.weather_Fog.c.z = array[i].interp.weather_Fog.c.z;
                            current.weather_Fog.c.w = array[i].interp.weather_Fog.c.w;
                            current.weather_Fog.c.u = array[i].interp.weather_Fog.c.u;
                            current.weather_Fog.c.v = array[i].interp.weather_Fog.c.v;
                            current.weather_Fog.d.x = array[i].interp.weather_Fog.d.x;
                            current.weather_Fog.d.y = array[i].interp.weather_Fog.d.y;
                            current.weather_Fog.d.z = array[i].interp.weather_Fog.d.z;
                            current.weather_Fog.d.w = array[i].interp.weather_Fog.d.w;
                            current.weather_Fog.d.u = array[i].interp.weather_Fog.d.u;
                            current.weather_Fog.d.v = array[i].interp.weather_Fog.d.v;
                        }
                        // Day scattering groups a to d carry five components each, x to u, so 20
                        // floats are committed.
                        if ((array[i].activeFlags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
                        { current.daySky_Scattering.a.x = array[i].interp.daySky_Scattering.a.x;
                            current.daySky_Scattering.a.y = array[i].interp.daySky_Scattering.a.y;
                            current.daySky_Scattering.a.z = array[i].interp.daySky_Scattering.a.z;
                            current.daySky_Scattering.a.w = array[i].interp.daySky_Scattering.a.w;
                            current.daySky_Scattering.a.u = array[i].interp.daySky_Scattering.a.u;
                            current.daySky_Scattering.b.x = array[i].interp.daySky_Scattering.b.x;
                            current.daySky_Scattering.b.y = array[i].interp.daySky_Scattering.b.y;
                            current.daySky_Scattering.b.z = array[i].interp.daySky_Scattering.b.z;
                            current.daySky_Scattering.b.w = array[i].interp.daySky_Scattering.b.w;
                            current.daySky_Scattering.b.u = array[i].interp.daySky_Scattering.b.u;
                            current.daySky_Scattering.c.x = array[i].interp.daySky_Scattering.c.x;
                            current.daySky_Scattering.c.y = array[i].interp.daySky_Scattering.c.y;
                            current.daySky_Scattering.c.z = array[i].interp.daySky_Scattering.c.z;
                            current.daySky_Scattering.c.w = array[i].interp.daySky_Scattering.c.w;
                            current.daySky_Scattering.c.u = array[i].interp.daySky_Scattering.c.u;
                            current.daySky_Scattering.d.x = array[i].interp.daySky_Scattering.d.x;
                            current.daySky_Scattering.d.y = array[i].interp.daySky_Scattering.d.y;
                            current.daySky_Scattering.d.z = array[i].interp.daySky_Scattering.d.z;
                            current.daySky_Scattering.d.w = array[i].interp.daySky_Scattering.d.w;
                            current.daySky_Scattering.d.u = array[i].interp.daySky_Scattering.d.u;
                        }
                        // Night scattering commits 20 floats, just as the day block does. The day
                        // and night bits are separate flags. A finishing layer with only night
                        // scattering active therefore leaves the day scattering values in current
                        // untouched.
                        if ((array[i].activeFlags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
                        { current.nightSky_Scattering.a.x = array[i].interp.nightSky_Scattering.a.x;
                            current.nightSky_Scattering.a.y = array[i].interp.nightSky_Scattering.a.y;
                            current.nightSky_Scattering.a.z = array[i].interp.nightSky_Scattering.a.z;
                            current.nightSky_Scattering.a.w = array[i].interp.nightSky_Scattering.a.w;
                            current.nightSky_Scattering.a.u = array[i].interp.nightSky_Scattering.a.u;
                            current.nightSky_Scattering.b.x = array[i].interp.nightSky_Scattering.b.x;
                            current.nightSky_Scattering.b.y = array[i].interp.nightSky_Scattering.b.y;
                            current.nightSky_Scattering.b.z = array[i].interp.nightSky_Scattering.b.z;
                            current.nightSky_Scattering.b.w = array[i].interp.nightSky_Scattering.b.w;
                            current.nightSky_Scattering.b.u = array[i].interp.nightSky_Scattering.b.u;
                            current.nightSky_Scattering.c.x = array[i].interp.nightSky_Scattering.c.x;
                            current.nightSky_Scattering.c.y = array[i].interp.nightSky_Scattering.c.y;
                            current.nightSky_Scattering.c.z = array[i].interp.nightSky_Scattering.c.z;
                            current.nightSky_Scattering.c.w = array[i].interp.nightSky_Scattering.c.w;
                            current.nightSky_Scattering.c.u = array[i].interp.nightSky_Scattering.c.u;
                            current.nightSky_Scattering.d.x = array[i].interp.nightSky_Scattering.d.x;
                            current.nightSky_Scattering.d.y = array[i].interp.nightSky_Scattering.d.y;
                            current.nightSky_Scattering.d.z = array[i].interp.nightSky_Scattering.d.z;
                            current.nightSky_Scattering.d.w = array[i].interp.nightSky_Scattering.d.w;
                            current.nightSky_Scattering.d.u = array[i].interp.nightSky_Scattering.d.u;
                        }
                        // Light intensity groups a to d carry x, y, z, w, so 16 floats are
                        // committed.
                        if ((array[i].activeFlags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
                        { current.daySky_LightIntensity.a.x = array[i].interp.daySky_LightIntensity.a.x;
                            current.daySky_LightIntensity.a.y = array[i].interp.daySky_LightIntensity.a.y;
                            current.daySky_LightIntensity.a.z = array[i].interp.daySky_LightIntensity.a.z;
                            current.daySky_LightIntensity.a.w = array[i].interp.daySky_LightIntensity.a.w;
                            current.daySky_LightIntensity.b.x = array[i].interp.daySky_LightIntensity.b.x;
                            current.daySky_LightIntensity.b.y = array[i].interp.daySky_LightIntensity.b.y;
                            current.daySky_LightIntensity.b.z = array[i].interp.daySky_LightIntensity.b.z;
                            current.daySky_LightIntensity.b.w = array[i].interp.daySky_LightIntensity.b.w;
                            current.daySky_LightIntensity.c.x = array[i].interp.daySky_LightIntensity.c.x;
                            current.daySky_LightIntensity.c.y = array[i].interp.daySky_LightIntensity.c.y;
                            current.daySky_LightIntensity.c.z = array[i].interp.daySky_LightIntensity.c.z;
                            current.daySky_LightIntensity.c.w = array[i].interp.daySky_LightIntensity.c.w;
                            current.daySky_LightIntensity.d.x = array[i].interp.daySky_LightIntensity.d.x;
                            current.daySky_LightIntensity.d.y = array[i].interp.daySky_LightIntensity.d.y;
                            current.daySky_LightIntensity.d.z = array[i].interp.daySky_LightIntensity.d.z;
                            current.daySky_LightIntensity.d.w = array[i].interp.daySky_LightIntensity.d.w;
                        }
                        // If the layer has night light intensity active, its interpolating bit was
                        // cleared a few statements above. The night light intensity blend block
                        // later in this call therefore does not overwrite these 16 committed
                        // floats.
                        if ((array[i].activeFlags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
                        { current.nightSky_LightIntensity.a.x = array[i].interp.nightSky_LightIntensity.a.x;
                            current.nightSky_LightIntensity.a.y = array[i].interp.nightSky_LightIntensity.a.y;
                            current.nightSky_LightIntensity.a.z = array[i].interp.nightSky_LightIntensity.a.z;
                            current.nightSky_LightIntensity.a.w = array[i].interp.nightSky_LightIntensity.a.w;
                            current.nightSky_LightIntensity.b.x = array[i].interp.nightSky_LightIntensity.b.x;
                            current.nightSky_LightIntensity.b.y = array[i].interp.nightSky_LightIntensity.b.y;
                            current.nightSky_LightIntensity.b.z = array[i].interp.nightSky_LightIntensity.b.z;
                            current.nightSky_LightIntensity.b.w = array[i].interp.nightSky_LightIntensity.b.w;
                            current.nightSky_LightIntensity.c.x = array[i].interp.nightSky_LightIntensity.c.x;
                            current.nightSky_LightIntensity.c.y = array[i].interp.nightSky_LightIntensity.c.y;
                            current.nightSky_LightIntensity.c.z = array[i].interp.nightSky_LightIntensity.c.z;
                            current.nightSky_LightIntensity.c.w = array[i].interp.nightSky_LightIntensity.c.w;
                            current.nightSky_LightIntensity.d.x = array[i].interp.nightSky_LightIntensity.d.x;
                            current.nightSky_LightIntensity.d.y = array[i].interp.nightSky_LightIntensity.d.y;
                            current.nightSky_LightIntensity.d.z = array[i].interp.nightSky_LightIntensity.d.z;
                            current.nightSky_LightIntensity.d.w = array[i].interp.nightSky_LightIntensity.d.w;
                        }
                        // Ambient intensity commit, 16 floats. As with every block in this
                        // sequence, a property the layer does not have active is skipped, even if
                        // the layer's flags still include it.
                        if ((array[i].activeFlags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
                        { current.sky_ambientIntensity.a.x = array[i].interp.sky_ambientIntensity.a.x;
                            current.sky_ambientIntensity.a.y = array[i].interp.sky_ambientIntensity.a.y;
                            current.sky_ambientIntensity.a.z = array[i].interp.sky_ambientIntensity.a.z;
                            current.sky_ambientIntensity.a.w = array[i].interp.sky_ambientIntensity.a.w;
                            current.sky_ambientIntensity.b.x = array[i].interp.sky_ambientIntensity.b.x;
                            current.sky_ambientIntensity.b.y = array[i].interp.sky_ambientIntensity.b.y;
                            current.sky_ambientIntensity.b.z = array[i].interp.sky_ambientIntensity.b.z;
                            current.sky_ambientIntensity.b.w = array[i].interp.sky_ambientIntensity.b.w;
                            current.sky_ambientIntensity.c.x = array[i].interp.sky_ambientIntensity.c.x;
                            current.sky_ambientIntensity.c.y = array[i].interp.sky_ambientIntensity.c.y;
                            current.sky_ambientIntensity.c.z = array[i].interp.sky_ambientIntensity.c.z;
                            current.sky_ambientIntensity.c.w = array[i].interp.sky_ambientIntensity.c.w;
                            current.sky_ambientIntensity.d.x = array[i].interp.sky_ambientIntensity.d.x;
                            current.sky_ambientIntensity.d.y = array[i].interp.sky_ambientIntensity.d.y;
                            current.sky_ambientIntensity.d.z = array[i].interp.sky_ambientIntensity.d.z;
                            current.sky_ambientIntensity.d.w = array[i].interp.sky_ambientIntensity.d.w;
                        }
                        // Speed, light frequency and radii groups carry x, y, z for a to d, so 12
                        // floats each.
                        if ((array[i].activeFlags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
                        { current.cloud_NearSpeed.a.x = array[i].interp.cloud_NearSpeed.a.x;
                            current.cloud_NearSpeed.a.y = array[i].interp.cloud_NearSpeed.a.y;
                            current.cloud_NearSpeed.a.z = array[i].interp.cloud_NearSpeed.a.z;
                            current.cloud_NearSpeed.b.x = array[i].interp.cloud_NearSpeed.b.x;
                            current.cloud_NearSpeed.b.y = array[i].interp.cloud_NearSpeed.b.y;
                            current.cloud_NearSpeed.b.z = array[i].interp.cloud_NearSpeed.b.z;
                            current.cloud_NearSpeed.c.x = array[i].interp.cloud_NearSpeed.c.x;
                            current.cloud_NearSpeed.c.y = array[i].interp.cloud_NearSpeed.c.y;
                            current.cloud_NearSpeed.c.z = array[i].interp.cloud_NearSpeed.c.z;
                            current.cloud_NearSpeed.d.x = array[i].interp.cloud_NearSpeed.d.x;
                            current.cloud_NearSpeed.d.y = array[i].interp.cloud_NearSpeed.d.y;
                            current.cloud_NearSpeed.d.z = array[i].interp.cloud_NearSpeed.d.z;
                        }
                        // Cloud speed commit, 12 floats. Example: a layer whose activeFlags hold
                        // only cloud_Speed and cloud_NearSpeed runs this block and the one above.
                        // It runs no other commit block in this step, and interpolating loses just
                        // those two bits.
                        if ((array[i].activeFlags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
                        { current.cloud_Speed.a.x = array[i].interp.cloud_Speed.a.x;
                            current.cloud_Speed.a.y = array[i].interp.cloud_Speed.a.y;
                            current.cloud_Speed.a.z = array[i].interp.cloud_Speed.a.z;
                            current.cloud_Speed.b.x = array[i].interp.cloud_Speed.b.x;
                            current.cloud_Speed.b.y = array[i].interp.cloud_Speed.b.y;
                            current.cloud_Speed.b.z = array[i].interp.cloud_Speed.b.z;
                            current.cloud_Speed.c.x = array[i].interp.cloud_Speed.c.x;
                            current.cloud_Speed.c.y = array[i].interp.cloud_Speed.c.y;
                            current.cloud_Speed.c.z = array[i].interp.cloud_Speed.c.z;
                            current.cloud_Speed.d.x = array[i].interp.cloud_Speed.d.x;
                            current.cloud_Speed.d.y = array[i].interp.cloud_Speed.d.y;
                            current.cloud_Speed.d.z = array[i].interp.cloud_Speed.d.z;
                        }
                        // Day light frequencies commit, 12 floats copied from a.x through d.z.
                        if ((array[i].activeFlags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
                        { current.daySky_LightFrequencies.a.x = array[i].interp.daySky_LightFrequencies.a.x;
                            current.daySky_LightFrequencies.a.y = array[i].interp.daySky_LightFrequencies.a.y;
                            current.daySky_LightFrequencies.a.z = array[i].interp.daySky_LightFrequencies.a.z;
                            current.daySky_LightFrequencies.b.x = array[i].interp.daySky_LightFrequencies.b.x;
                            current.daySky_LightFrequencies.b.y = array[i].interp.daySky_LightFrequencies.b.y;
                            current.daySky_LightFrequencies.b.z = array[i].interp.daySky_LightFrequencies.b.z;
                            current.daySky_LightFrequencies.c.x = array[i].interp.daySky_LightFrequencies.c.x;
                            current.daySky_LightFrequencies.c.y = array[i].interp.daySky_LightFrequencies.c.y;
                            current.daySky_LightFrequencies.c.z = array[i].interp.daySky_LightFrequencies.c.z;
                            current.daySky_LightFrequencies.d.x = array[i].interp.daySky_LightFrequencies.d.x;
                            current.daySky_LightFrequencies.d.y = array[i].interp.daySky_LightFrequencies.d.y;
                            current.daySky_LightFrequencies.d.z = array[i].interp.daySky_LightFrequencies.d.z;
                        }
                        // The values come straight from interp with no weighting, so the blended
                        // value current held from the previous step is replaced by the layer's
                        // full values. Example: if the previous step blended at fade 0.98, current
                        // held beneath * 0.02 + top * 0.98. This commit moves it the last 2
                        // percent to the top value.
                        if ((array[i].activeFlags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
                        { current.daySky_Radii.a.x = array[i].interp.daySky_Radii.a.x;
                            current.daySky_Radii.a.y = array[i].interp.daySky_Radii.a.y;
                            current.daySky_Radii.a.z = array[i].interp.daySky_Radii.a.z;
                            current.daySky_Radii.b.x = array[i].interp.daySky_Radii.b.x;
                            current.daySky_Radii.b.y = array[i].interp.daySky_Radii.b.y;
                            current.daySky_Radii.b.z = array[i].interp.daySky_Radii.b.z;
                            current.daySky_Radii.c.x = array[i].interp.daySky_Radii.c.x;
                            current.daySky_Radii.c.y = array[i].interp.daySky_Radii.c.y;
                            current.daySky_Radii.c.z = array[i].interp.daySky_Radii.c.z;
                            current.daySky_Radii.d.x = array[i].interp.daySky_Radii.d.x;
                            current.daySky_Radii.d.y = array[i].interp.daySky_Radii.d.y;
                            current.daySky_Radii.d.z = array[i].interp.daySky_Radii.d.z;
                        }
                        // Night light frequencies commit, 12 floats, tested on its own bit
                        // independently of the day frequencies above.
                        if ((array[i].activeFlags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
                        { current.nightSky_LightFrequencies.a.x = array[i].interp.nightSky_LightFrequencies.a.x;
                            current.nightSky_LightFrequencies.a.y = array[i].interp.nightSky_LightFrequencies.a.y;
                            current.nightSky_LightFrequencies.a.z = array[i].interp.nightSky_LightFrequencies.a.z;
                            current.nightSky_LightFrequencies.b.x = array[i].interp.nightSky_LightFrequencies.b.x;
                            current.nightSky_LightFrequencies.b.y = array[i].interp.nightSky_LightFrequencies.b.y;
                            current.nightSky_LightFrequencies.b.z = array[i].interp.nightSky_LightFrequencies.b.z;
                            current.nightSky_LightFrequencies.c.x = array[i].interp.nightSky_LightFrequencies.c.x;
                            current.nightSky_LightFrequencies.c.y = array[i].interp.nightSky_LightFrequencies.c.y;
                            current.nightSky_LightFrequencies.c.z = array[i].interp.nightSky_LightFrequencies.c.z;
                            current.nightSky_LightFrequencies.d.x = array[i].interp.nightSky_LightFrequencies.d.x;
                            current.nightSky_LightFrequencies.d.y = array[i].interp.nightSky_LightFrequencies.d.y;
                            current.nightSky_LightFrequencies.d.z = array[i].interp.nightSky_LightFrequencies.d.z;
                        }
                        // Night radii commit, 12 floats. This is the last of the vector-shaped
                        // properties; the blocks after it copy time-of-day fields or single
                        // values.
                        if ((array[i].activeFlags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
                        { current.nightSky_Radii.a.x = array[i].interp.nightSky_Radii.a.x;
                            current.nightSky_Radii.a.y = array[i].interp.nightSky_Radii.a.y;
                            current.nightSky_Radii.a.z = array[i].interp.nightSky_Radii.a.z;
                            current.nightSky_Radii.b.x = array[i].interp.nightSky_Radii.b.x;
                            current.nightSky_Radii.b.y = array[i].interp.nightSky_Radii.b.y;
                            current.nightSky_Radii.b.z = array[i].interp.nightSky_Radii.b.z;
                            current.nightSky_Radii.c.x = array[i].interp.nightSky_Radii.c.x;
                            current.nightSky_Radii.c.y = array[i].interp.nightSky_Radii.c.y;
                            current.nightSky_Radii.c.z = array[i].interp.nightSky_Radii.c.z;
                            current.nightSky_Radii.d.x = array[i].interp.nightSky_Radii.d.x;
                            current.nightSky_Radii.d.y = array[i].interp.nightSky_Radii.d.y;
                            current.nightSky_Radii.d.z = array[i].interp.nightSky_Radii.d.z;
                        }
                        // The cover, glow, precipitation, view distance and moon size values each
                        // hold four fields: morning, noon, afternoon and midnight. All four are
                        // committed together.
                        if ((array[i].activeFlags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
                        { current.cloud_Cover.morning = array[i].interp.cloud_Cover.morning;
                            current.cloud_Cover.noon = array[i].interp.cloud_Cover.noon;
                            current.cloud_Cover.afternoon = array[i].interp.cloud_Cover.afternoon;
                            current.cloud_Cover.midnight = array[i].interp.cloud_Cover.midnight;
                        }
                        // Glow variance commit. It is tested on its own bit, like cover above, so
                        // a layer can finish with cover committed and glow variance left alone.
                        if ((array[i].activeFlags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
                        { current.cloud_GlowVariance.morning = array[i].interp.cloud_GlowVariance.morning;
                            current.cloud_GlowVariance.noon = array[i].interp.cloud_GlowVariance.noon;
                            current.cloud_GlowVariance.afternoon = array[i].interp.cloud_GlowVariance.afternoon;
                            current.cloud_GlowVariance.midnight = array[i].interp.cloud_GlowVariance.midnight;
                        }
                        // Near cover commit, four time-of-day fields. It is unrelated to the far
                        // cover block, which uses a different flag.
                        if ((array[i].activeFlags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
                        { current.cloud_NearCover.morning = array[i].interp.cloud_NearCover.morning;
                            current.cloud_NearCover.noon = array[i].interp.cloud_NearCover.noon;
                            current.cloud_NearCover.afternoon = array[i].interp.cloud_NearCover.afternoon;
                            current.cloud_NearCover.midnight = array[i].interp.cloud_NearCover.midnight;
                        }
                        // Near glow variance commit, four time-of-day fields copied as they stand
                        // in interp.
                        if ((array[i].activeFlags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
                        { current.cloud_NearGlowVariance.morning = array[i].interp.cloud_NearGlowVariance.morning;
                            current.cloud_NearGlowVariance.noon = array[i].interp.cloud_NearGlowVariance.noon;
                            current.cloud_NearGlowVariance.afternoon = array[i].interp.cloud_NearGlowVariance.afternoon;
                            current.cloud_NearGlowVariance.midnight = array[i].interp.cloud_NearGlowVariance.midnight;
                        }
                        // Near precipitation level commit, four time-of-day fields.
                        if ((array[i].activeFlags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
                        { current.cloud_NearPrecipitationLevel.morning = array[i].interp.cloud_NearPrecipitationLevel.morning;
                            current.cloud_NearPrecipitationLevel.noon = array[i].interp.cloud_NearPrecipitationLevel.noon;
                            current.cloud_NearPrecipitationLevel.afternoon = array[i].interp.cloud_NearPrecipitationLevel.afternoon;
                            current.cloud_NearPrecipitationLevel.midnight = array[i].interp.cloud_NearPrecipitationLevel.midnight;
                        }
                        // Near view distance commit, four time-of-day fields.
                        if ((array[i].activeFlags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
                        { current.cloud_NearViewDistance.morning = array[i].interp.cloud_NearViewDistance.morning;
                            current.cloud_NearViewDistance.noon = array[i].interp.cloud_NearViewDistance.noon;
                            current.cloud_NearViewDistance.afternoon = array[i].interp.cloud_NearViewDistance.afternoon;
                            current.cloud_NearViewDistance.midnight = array[i].interp.cloud_NearViewDistance.midnight;
                        }
                        // Precipitation level commit, four time-of-day fields.
                        if ((array[i].activeFlags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
                        { current.cloud_PrecipitationLevel.morning = array[i].interp.cloud_PrecipitationLevel.morning;
                            current.cloud_PrecipitationLevel.noon = array[i].interp.cloud_PrecipitationLevel.noon;
                            current.cloud_PrecipitationLevel.afternoon = array[i].interp.cloud_PrecipitationLevel.afternoon;
                            current.cloud_PrecipitationLevel.midnight = array[i].interp.cloud_PrecipitationLevel.midnight;
                        }
                        // View distance commit, four time-of-day fields. Afterwards the sequence
                        // moves on to the brightness, moon and rain cloud properties.
                        if ((array[i].activeFlags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
                        { current.cloud_ViewDistance.morning = array[i].interp.cloud_ViewDistance.morning;
                            current.cloud_ViewDistance.noon = array[i].interp.cloud_ViewDistance.noon;
                            current.cloud_ViewDistance.afternoon = array[i].interp.cloud_ViewDistance.afternoon;
                            current.cloud_ViewDistance.midnight = array[i].interp.cloud_ViewDistance.midnight;
                        }
                        // Only the x component of a to d is committed. The blend pass for this
                        // property also reads and writes only x, so the two stay consistent.
                        if ((array[i].activeFlags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
                        { current.daySky_LightBrightness.a.x = array[i].interp.daySky_LightBrightness.a.x;
                            current.daySky_LightBrightness.b.x = array[i].interp.daySky_LightBrightness.b.x;
                            current.daySky_LightBrightness.c.x = array[i].interp.daySky_LightBrightness.c.x;
                            current.daySky_LightBrightness.d.x = array[i].interp.daySky_LightBrightness.d.x;
                        }
                        // Moon size commit, placed between the two brightness blocks. Its place in
                        // the sequence changes nothing, because each block writes a different part
                        // of current.
                        if ((array[i].activeFlags & ModFlags.moon_Size) == ModFlags.moon_Size)
                        { current.moon_Size.morning = array[i].interp.moon_Size.morning;
                            current.moon_Size.noon = array[i].interp.moon_Size.noon;
                            current.moon_Size.afternoon = array[i].interp.moon_Size.afternoon;
                            current.moon_Size.midnight = array[i].interp.moon_Size.midnight;
                        }
                        // Night light brightness, again only x of groups a to d. This matches the
                        // night brightness blend block further down, which reads and writes the
                        // same four fields.
                        if ((array[i].activeFlags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
                        { current.nightSky_LightBrightness.a.x = array[i].interp.nightSky_LightBrightness.a.x;
                            current.nightSky_LightBrightness.b.x = array[i].interp.nightSky_LightBrightness.b.x;
                            current.nightSky_LightBrightness.c.x = array[i].interp.nightSky_LightBrightness.c.x;
                            current.nightSky_LightBrightness.d.x = array[i].interp.nightSky_LightBrightness.d.x;
                        }
                        // Rain cloud cover commit, four time-of-day fields, kept separate from the
                        // cloud cover flag committed earlier.
                        if ((array[i].activeFlags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
                        { current.rainCloud_Cover.morning = array[i].interp.rainCloud_Cover.morning;
                            current.rainCloud_Cover.noon = array[i].interp.rainCloud_Cover.noon;
                            current.rainCloud_Cover.afternoon = array[i].interp.rainCloud_Cover.afternoon;
                            current.rainCloud_Cover.midnight = array[i].interp.rainCloud_Cover.midnight;
                        }
                        // The rain and lightning properties hold a single x value each.
                        if ((array[i].activeFlags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
                        {
                            // One float is copied. Example: with interp.weather_DropletLevel.x at
                            // 0.3, current.weather_DropletLevel.x becomes 0.3 whatever value it
                            // held before.
                            current.weather_DropletLevel.x = array[i].interp.weather_DropletLevel.x;
                        }
                        if ((array[i].activeFlags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
                        {
                            // Heavy rain level commit, a single x value copied from the finishing
                            // layer.
                            current.weather_HeavyRainLevel.x = array[i].interp.weather_HeavyRainLevel.x;
                        }
                        if ((array[i].activeFlags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
                        {
                            // Lightning frequency commit, a single x value.
                            current.weather_LightningFrequency.x = array[i].interp.weather_LightningFrequency.x;
                        }
                        if ((array[i].activeFlags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
                        {
                            // Last commit block. After it, the stripping loop runs for this layer
                            // only, and only in the step where its fade crosses 1.
                            current.weather_LightRainLevel.x = array[i].interp.weather_LightRainLevel.x;
                        }
                        // Layers beneath this one lose every property it now owns, so an older
                        // layer can no longer supply them. This loop only reaches slots already
                        // visited in this pass. A layer whose flags drop to None here is therefore
                        // removed by the last pass, not by the check at the top. Example: layer 2
                        // finishes with fog active, so layer 1, holding only fog, ends with flags
                        // None.
                        for (int below = i - 1; below >= 0; --below)
                            array[below].flags &= inactiveFlags;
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
                int topIndex = size - 1;
                // topIndex is declared outside the loop so its final value survives the break.
                // With size 0 it starts at -1, the loop body does not run, and this block leaves
                // current alone.
                for (; topIndex >= 0; --topIndex)
                {
                    // The test uses activeFlags, not flags. A layer kept in the array only because
                    // one of its flags is still fading, with activeFlags None, is passed over and
                    // cannot become the top layer for any property.
                    if ((array[topIndex].activeFlags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
                        break;
                }

                if (topIndex != -1)
                {
                    // layer fixes the one index used for both the helper call and the fade read.
                    // The value beneath and the weight therefore both come from the same top
                    // layer.
                    int layer = topIndex;
                    // Start from the top layer's own values. They stand as they are unless the
                    // property is mid-fade and a value beneath is found.
                    cloudColorVariance.i.a.x = array[layer].interp.cloud_ColorVariance.i.a.x; cloudColorVariance.i.a.y = array[layer].interp.cloud_ColorVariance.i.a.y; cloudColorVariance.i.a.z = array[layer].interp.cloud_ColorVariance.i.a.z; cloudColorVariance.i.b.x = array[layer].interp.cloud_ColorVariance.i.b.x; cloudColorVariance.i.b.y = array[layer].interp.cloud_ColorVariance.i.b.y; cloudColorVariance.i.b.z = array[layer].interp.cloud_ColorVariance.i.b.z; cloudColorVariance.j.a.x = array[layer].interp.cloud_ColorVariance.j.a.x; cloudColorVariance.j.a.y = array[layer].interp.cloud_ColorVariance.j.a.y; cloudColorVariance.j.a.z = array[layer].interp.cloud_ColorVariance.j.a.z; cloudColorVariance.j.b.x = array[layer].interp.cloud_ColorVariance.j.b.x; cloudColorVariance.j.b.y = array[layer].interp.cloud_ColorVariance.j.b.y; cloudColorVariance.j.b.z = array[layer].interp.cloud_ColorVariance.j.b.z; cloudColorVariance.k.a.x = array[layer].interp.cloud_ColorVariance.k.a.x; cloudColorVariance.k.a.y = array[layer].interp.cloud_ColorVariance.k.a.y; cloudColorVariance.k.a.z = array[layer].interp.cloud_ColorVariance.k.a.z; cloudColorVariance.k.b.x = array[layer].interp.cloud_ColorVariance.k.b.x; cloudColorVariance.k.b.y = array[layer].interp.cloud_ColorVariance.k.b.y; cloudColorVariance.k.b.z = array[layer].interp.cloud_ColorVariance.k.b.z; cloudColorVariance.l.a.x = array[layer].interp.cloud_ColorVariance.l.a.x; cloudColorVariance.l.a.y = array[layer].interp.cloud_ColorVariance.l.a.y; cloudColorVariance.l.a.z = array[layer].interp.cloud_ColorVariance.l.a.z; cloudColorVariance.l.b.x = array[layer].interp.cloud_ColorVariance.l.b.x; cloudColorVariance.l.b.y = array[layer].interp.cloud_ColorVariance.l.b.y; cloudColorVariance.l.b.z = array[layer].interp.cloud_ColorVariance.l.b.z;


                    // current is written only while the property is fading. Outside a fade it is
                    // left alone; the finished value was already stored by the commit in the first
                    // pass.
                    if ((interpolating & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
                    {
                        // beneath starts unassigned. As an out argument, the helper must assign it
                        // before returning, and its fields are read only when the helper returns
                        // true.
                        Structs.M324 beneath;
                        // Fetches the value beneath the top layer for this property. When this
                        // returns false, the top layer's values are written unblended, so the
                        // property jumps straight to them.
                        if (__interp_up_cloud_ColorVariance__(layer, out beneath))
                        {
                            // fade weights the top layer and 1 - fade weights the value beneath.
                            // At fade 0 the result equals the value beneath, so a new layer starts
                            // without a visible jump, and at fade 1 it equals the top layer.
                            // Example: fade 0.25, beneath 10, top 30 gives 10 * 0.75 + 30 * 0.25 =
                            // 15.
                            float fade = array[layer].fade;
                            // Computed once and reused for all 24 fields, so every field of the
                            // property moves by the same share of its gap in this step. fade here
                            // already includes this step's increment from the first pass.
                            float beneathWeight = 1.0f - fade;

                            // Each field is read and replaced in one statement, and no field reads
                            // another. The statements can therefore run in any order without
                            // mixing old and new values.
                            cloudColorVariance.i.a.x = (beneath.i.a.x * beneathWeight) + (cloudColorVariance.i.a.x * fade);
                cloudColorVariance.i.a.y = (beneath.i.a.y * beneathWeight) + (cloudColorVariance.i.a.y * fade);
                cloudColorVariance.i.a.z = (beneath.i.a.z * beneathWeight) + (cloudColorVariance.i.a.z * fade);
                cloudColorVariance.i.b.x = (beneath.i.b.x * beneathWeight) + (cloudColorVariance.i.b.x * fade);
                cloudColorVariance.i.b.y = (beneath.i.b.y * beneathWeight) + (cloudColorVariance.i.b.y * fade);
                cloudColorVariance.i.b.z = (beneath.i.b.z * beneathWeight) + (cloudColorVariance.i.b.z * fade);
                cloudColorVariance.j.a.x = (beneath.j.a.x * beneathWeight) + (cloudColorVariance.j.a.x * fade);
                cloudColorVariance.j.a.y = (beneath.j.a.y * beneathWeight) + (cloudColorVariance.j.a.y * fade);
                cloudColorVariance.j.a.z = (beneath.j.a.z * beneathWeight) + (cloudColorVariance.j.a.z * fade);
                cloudColorVariance.j.b.x = (beneath.j.b.x * beneathWeight) + (cloudColorVariance.j.b.x * fade);
                cloudColorVariance.j.b.y = (beneath.j.b.y * beneathWeight) + (cloudColorVariance.j.b.y * fade);
                cloudColorVariance.j.b.z = (beneath.j.b.z * beneathWeight) + (cloudColorVariance.j.b.z * fade);
                cloudColorVariance.k.a.x = (beneath.k.a.x * beneathWeight) + (cloudColorVariance.k.a.x * fade);
                cloudColorVariance.k.a.y = (beneath.k.a.y * beneathWeight) + (cloudColorVariance.k.a.y * fade);
                cloudColorVariance.k.a.z = (beneath.k.a.z * beneathWeight) + (cloudColorVariance.k.a.z * fade);
                cloudColorVariance.k.b.x = (beneath.k.b.x * beneathWeight) + (cloudColorVariance.k.b.x * fade);
                cloudColorVariance.k.b.y = (beneath.k.b.y * beneathWeight) + (cloudColorVariance.k.b.y * fade);
                cloudColorVariance.k.b.z = (beneath.k.b.z * beneathWeight) + (cloudColorVariance.k.b.z * fade);
                cloudColorVariance.l.a.x = (beneath.l.a.x * beneathWeight) + (cloudColorVariance.l.a.x * fade);
                cloudColorVariance.l.a.y = (beneath.l.a.y * beneathWeight) + (cloudColorVariance.l.a.y * fade);
                cloudColorVariance.l.a.z = (beneath.l.a.z * beneathWeight) + (cloudColorVariance.l.a.z * fade);
                cloudColorVariance.l.b.x = (beneath.l.b.x * beneathWeight) + (cloudColorVariance.l.b.x * fade);
                cloudColorVariance.l.b.y = (beneath.l.b.y * beneathWeight) + (cloudColorVariance.l.b.y * fade);
                cloudColorVariance.l.b.z = (beneath.l.b.z * beneathWeight) + (cloudColorVariance.l.b.z * fade);
                
                        }
                        // Writes all 24 values, blended or not, into current in one go. Within the
                        // blend pass, this is the only statement that changes current's far colour
                        // variance.
                        current.cloud_ColorVariance.i.a.x = cloudColorVariance.i.a.x; current.cloud_ColorVariance.i.a.y = cloudColorVariance.i.a.y; current.cloud_ColorVariance.i.a.z = cloudColorVariance.i.a.z; current.cloud_ColorVariance.i.b.x = cloudColorVariance.i.b.x; current.cloud_ColorVariance.i.b.y = cloudColorVariance.i.b.y; current.cloud_ColorVariance.i.b.z = cloudColorVariance.i.b.z; current.cloud_ColorVariance.j.a.x = cloudColorVariance.j.a.x; current.cloud_ColorVariance.j.a.y = cloudColorVariance.j.a.y; current.cloud_ColorVariance.j.a.z = cloudColorVariance.j.a.z; current.cloud_ColorVariance.j.b.x = cloudColorVariance.j.b.x; current.cloud_ColorVariance.j.b.y = cloudColorVariance.j.b.y; current.cloud_ColorVariance.j.b.z = cloudColorVariance.j.b.z; current.cloud_ColorVariance.k.a.x = cloudColorVariance.k.a.x; current.cloud_ColorVariance.k.a.y = cloudColorVariance.k.a.y; current.cloud_ColorVariance.k.a.z = cloudColorVariance.k.a.z; current.cloud_ColorVariance.k.b.x = cloudColorVariance.k.b.x; current.cloud_ColorVariance.k.b.y = cloudColorVariance.k.b.y; current.cloud_ColorVariance.k.b.z = cloudColorVariance.k.b.z; current.cloud_ColorVariance.l.a.x = cloudColorVariance.l.a.x; current.cloud_ColorVariance.l.a.y = cloudColorVariance.l.a.y; current.cloud_ColorVariance.l.a.z = cloudColorVariance.l.a.z; current.cloud_ColorVariance.l.b.x = cloudColorVariance.l.b.x; current.cloud_ColorVariance.l.b.y = cloudColorVariance.l.b.y; current.cloud_ColorVariance.l.b.z = cloudColorVariance.l.b.z;
                    }
                }
            }

            // Same scheme as the block above, for the near colour variance, using
            // cloudNearColorVariance and its own 24 floats.
            if ((controlling & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
            {
                // Same downward search as the far colour block, run separately. The top layer
                // chosen for near colour variance can differ from the one chosen for far colour
                // variance in the same step.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    cloudNearColorVariance.i.a.x = array[layer].interp.cloud_NearColorVariance.i.a.x; cloudNearColorVariance.i.a.y = array[layer].interp.cloud_NearColorVariance.i.a.y; cloudNearColorVariance.i.a.z = array[layer].interp.cloud_NearColorVariance.i.a.z; cloudNearColorVariance.i.b.x = array[layer].interp.cloud_NearColorVariance.i.b.x; cloudNearColorVariance.i.b.y = array[layer].interp.cloud_NearColorVariance.i.b.y; cloudNearColorVariance.i.b.z = array[layer].interp.cloud_NearColorVariance.i.b.z; cloudNearColorVariance.j.a.x = array[layer].interp.cloud_NearColorVariance.j.a.x; cloudNearColorVariance.j.a.y = array[layer].interp.cloud_NearColorVariance.j.a.y; cloudNearColorVariance.j.a.z = array[layer].interp.cloud_NearColorVariance.j.a.z; cloudNearColorVariance.j.b.x = array[layer].interp.cloud_NearColorVariance.j.b.x; cloudNearColorVariance.j.b.y = array[layer].interp.cloud_NearColorVariance.j.b.y; cloudNearColorVariance.j.b.z = array[layer].interp.cloud_NearColorVariance.j.b.z; cloudNearColorVariance.k.a.x = array[layer].interp.cloud_NearColorVariance.k.a.x; cloudNearColorVariance.k.a.y = array[layer].interp.cloud_NearColorVariance.k.a.y; cloudNearColorVariance.k.a.z = array[layer].interp.cloud_NearColorVariance.k.a.z; cloudNearColorVariance.k.b.x = array[layer].interp.cloud_NearColorVariance.k.b.x; cloudNearColorVariance.k.b.y = array[layer].interp.cloud_NearColorVariance.k.b.y; cloudNearColorVariance.k.b.z = array[layer].interp.cloud_NearColorVariance.k.b.z; cloudNearColorVariance.l.a.x = array[layer].interp.cloud_NearColorVariance.l.a.x; cloudNearColorVariance.l.a.y = array[layer].interp.cloud_NearColorVariance.l.a.y; cloudNearColorVariance.l.a.z = array[layer].interp.cloud_NearColorVariance.l.a.z; cloudNearColorVariance.l.b.x = array[layer].interp.cloud_NearColorVariance.l.b.x; cloudNearColorVariance.l.b.y = array[layer].interp.cloud_NearColorVariance.l.b.y; cloudNearColorVariance.l.b.z = array[layer].interp.cloud_NearColorVariance.l.b.z;


                    // Uses interpolating as the first pass left it. If the top layer finished this
                    // step, its bits are already cleared, the check fails, and the values
                    // committed in the first pass stay in current.
                    if ((interpolating & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
                    {
                        Structs.M324 beneath;
                        // If the helper returns false, the 24 top values loaded above go to
                        // current as they are. In that case there is no partial weighting.
                        if (__interp_up_cloud_NearColorVariance__(layer, out beneath))
                        {
                            // Example: with the top layer at fade 0.6, a field with beneath 1.0
                            // and top 0.0 gets beneathWeight 0.4 and becomes 1.0 * 0.4 + 0.0 * 0.6
                            // = 0.4.
                            float fade = array[layer].fade;
                            float beneathWeight = 1.0f - fade;

                            cloudNearColorVariance.i.a.x = (beneath.i.a.x * beneathWeight) + (cloudNearColorVariance.i.a.x * fade);
                cloudNearColorVariance.i.a.y = (beneath.i.a.y * beneathWeight) + (cloudNearColorVariance.i.a.y * fade);
                cloudNearColorVariance.i.a.z = (beneath.i.a.z * beneathWeight) + (cloudNearColorVariance.i.a.z * fade);
                cloudNearColorVariance.i.b.x = (beneath.i.b.x * beneathWeight) + (cloudNearColorVariance.i.b.x * fade);
                cloudNearColorVariance.i.b.y = (beneath.i.b.y * beneathWeight) + (cloudNearColorVariance.i.b.y * fade);
                cloudNearColorVariance.i.b.z = (beneath.i.b.z * beneathWeight) + (cloudNearColorVariance.i.b.z * fade);
                cloudNearColorVariance.j.a.x = (beneath.j.a.x * beneathWeight) + (cloudNearColorVariance.j.a.x * fade);
                cloudNearColorVariance.j.a.y = (beneath.j.a.y * beneathWeight) + (cloudNearColorVariance.j.a.y * fade);
                cloudNearColorVariance.j.a.z = (beneath.j.a.z * beneathWeight) + (cloudNearColorVariance.j.a.z * fade);
                cloudNearColorVariance.j.b.x = (beneath.j.b.x * beneathWeight) + (cloudNearColorVariance.j.b.x * fade);
                cloudNearColorVariance.j.b.y = (beneath.j.b.y * beneathWeight) + (cloudNearColorVariance.j.b.y * fade);
                cloudNearColorVariance.j.b.z = (beneath.j.b.z * beneathWeight) + (cloudNearColorVariance.j.b.z * fade);
                cloudNearColorVariance.k.a.x = (beneath.k.a.x * beneathWeight) + (cloudNearColorVariance.k.a.x * fade);
                cloudNearColorVariance.k.a.y = (beneath.k.a.y * beneathWeight) + (cloudNearColorVariance.k.a.y * fade);
                cloudNearColorVariance.k.a.z = (beneath.k.a.z * beneathWeight) + (cloudNearColorVariance.k.a.z * fade);
                cloudNearColorVariance.k.b.x = (beneath.k.b.x * beneathWeight) + (cloudNearColorVariance.k.b.x * fade);
                cloudNearColorVariance.k.b.y = (beneath.k.b.y * beneathWeight) + (cloudNearColorVariance.k.b.y * fade);
                cloudNearColorVariance.k.b.z = (beneath.k.b.z * beneathWeight) + (cloudNearColorVariance.k.b.z * fade);
                cloudNearColorVariance.l.a.x = (beneath.l.a.x * beneathWeight) + (cloudNearColorVariance.l.a.x * fade);
                cloudNearColorVariance.l.a.y = (beneath.l.a.y * beneathWeight) + (cloudNearColorVariance.l.a.y * fade);
                cloudNearColorVariance.l.a.z = (beneath.l.a.z * beneathWeight) + (cloudNearColorVariance.l.a.z * fade);
                cloudNearColorVariance.l.b.x = (beneath.l.b.x * beneathWeight) + (cloudNearColorVariance.l.b.x * fade);
                cloudNearColorVariance.l.b.y = (beneath.l.b.y * beneathWeight) + (cloudNearColorVariance.l.b.y * fade);
                cloudNearColorVariance.l.b.z = (beneath.l.b.z * beneathWeight) + (cloudNearColorVariance.l.b.z * fade);
                
                        }
                        // Written even when no blending happened. A false return from the helper
                        // still replaces the near colour variance in current with the top layer's
                        // values.
                        current.cloud_NearColorVariance.i.a.x = cloudNearColorVariance.i.a.x; current.cloud_NearColorVariance.i.a.y = cloudNearColorVariance.i.a.y; current.cloud_NearColorVariance.i.a.z = cloudNearColorVariance.i.a.z; current.cloud_NearColorVariance.i.b.x = cloudNearColorVariance.i.b.x; current.cloud_NearColorVariance.i.b.y = cloudNearColorVariance.i.b.y; current.cloud_NearColorVariance.i.b.z = cloudNearColorVariance.i.b.z; current.cloud_NearColorVariance.j.a.x = cloudNearColorVariance.j.a.x; current.cloud_NearColorVariance.j.a.y = cloudNearColorVariance.j.a.y; current.cloud_NearColorVariance.j.a.z = cloudNearColorVariance.j.a.z; current.cloud_NearColorVariance.j.b.x = cloudNearColorVariance.j.b.x; current.cloud_NearColorVariance.j.b.y = cloudNearColorVariance.j.b.y; current.cloud_NearColorVariance.j.b.z = cloudNearColorVariance.j.b.z; current.cloud_NearColorVariance.k.a.x = cloudNearColorVariance.k.a.x; current.cloud_NearColorVariance.k.a.y = cloudNearColorVariance.k.a.y; current.cloud_NearColorVariance.k.a.z = cloudNearColorVariance.k.a.z; current.cloud_NearColorVariance.k.b.x = cloudNearColorVariance.k.b.x; current.cloud_NearColorVariance.k.b.y = cloudNearColorVariance.k.b.y; current.cloud_NearColorVariance.k.b.z = cloudNearColorVariance.k.b.z; current.cloud_NearColorVariance.l.a.x = cloudNearColorVariance.l.a.x; current.cloud_NearColorVariance.l.a.y = cloudNearColorVariance.l.a.y; current.cloud_NearColorVariance.l.a.z = cloudNearColorVariance.l.a.z; current.cloud_NearColorVariance.l.b.x = cloudNearColorVariance.l.b.x; current.cloud_NearColorVariance.l.b.y = cloudNearColorVariance.l.b.y; current.cloud_NearColorVariance.l.b.z = cloudNearColorVariance.l.b.z;
                    }
                }
            }

            // Fog blends all six components of a to d. Example: fade 0.5, beneath 0.2, top 0.8
            // gives 0.2 * 0.5 + 0.8 * 0.5 = 0.5.
            if ((controlling & ModFlags.weather_Fog) == ModFlags.weather_Fog)
            {
                // Starting at size - 1 tries the newest layer first. If the top two layers both
                // have fog active, index size - 1 is chosen and the search stops there.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
                        break;
                }

                // When no layer has fog active, current.weather_Fog keeps whatever the first pass
                // or an earlier step left in it, even if fog is in both controlling and
                // interpolating.
                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // weatherFog starts from the top layer's 24 values, not from current. Each
                    // step therefore computes the blend afresh from top and beneath, and the
                    // previous step's output is never fed back into it.
                    weatherFog.a.x = array[layer].interp.weather_Fog.a.x; weatherFog.a.y = array[layer].interp.weather_Fog.a.y; weatherFog.a.z = array[layer].interp.weather_Fog.a.z; weatherFog.a.w = array[layer].interp.weather_Fog.a.w; weatherFog.a.u = array[layer].interp.weather_Fog.a.u; weatherFog.a.v = array[layer].interp.weather_Fog.a.v; weatherFog.b.x = array[layer].interp.weather_Fog.b.x; weatherFog.b.y = array[layer].interp.weather_Fog.b.y; weatherFog.b.z = array[layer].interp.weather_Fog.b.z; weatherFog.b.w = array[layer].interp.weather_Fog.b.w; weatherFog.b.u = array[layer].interp.weather_Fog.b.u; weatherFog.b.v = array[layer].interp.weather_Fog.b.v; weatherFog.c.x = array[layer].interp.weather_Fog.c.x; weatherFog.c.y = array[layer].interp.weather_Fog.c.y; weatherFog.c.z = array[layer].interp.weather_Fog.c.z; weatherFog.c.w = array[layer].interp.weather_Fog.c.w; weatherFog.c.u = array[layer].interp.weather_Fog.c.u; weatherFog.c.v = array[layer].interp.weather_Fog.c.v; weatherFog.d.x = array[layer].interp.weather_Fog.d.x; weatherFog.d.y = array[layer].interp.weather_Fog.d.y; weatherFog.d.z = array[layer].interp.weather_Fog.d.z; weatherFog.d.w = array[layer].interp.weather_Fog.d.w; weatherFog.d.u = array[layer].interp.weather_Fog.d.u; weatherFog.d.v = array[layer].interp.weather_Fog.d.v;


                    if ((interpolating & ModFlags.weather_Fog) == ModFlags.weather_Fog)
                    {
                        Structs.M64 beneath;
                        // The helper receives the top index. Whatever it returns as beneath is the
                        // value the fog blend starts from at fade 0.
                        if (__interp_up_weather_Fog__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example across two steps: with fadeRate 0.5 and dt 0.1, fade moves
                            // from 0.2 to 0.25. beneathWeight falls from 0.8 to 0.75, so fog moves
                            // a further 5 percent of the gap toward the top layer.
                            float beneathWeight = 1.0f - fade;

                            weatherFog.a.x = (beneath.a.x * beneathWeight) + (weatherFog.a.x * fade);
                weatherFog.a.y = (beneath.a.y * beneathWeight) + (weatherFog.a.y * fade);
                weatherFog.a.z = (beneath.a.z * beneathWeight) + (weatherFog.a.z * fade);
                weatherFog.a.w = (beneath.a.w * beneathWeight) + (weatherFog.a.w * fade);
                weatherFog.a.u = (beneath.a.u * beneathWeight) + (weatherFog.a.u * fade);
                weatherFog.a.v = (beneath.a.v * beneathWeight) + (weatherFog.a.v * fade);
                weatherFog.b.x = (beneath.b.x * beneathWeight) + (weatherFog.b.x * fade);
                weatherFog.b.y = (beneath.b.y * beneathWeight) + (weatherFog.b.y * fade);
                weatherFog.b.z = (beneath.b.z * beneathWeight) + (weatherFog.b.z * fade);
                weatherFog.b.w = (beneath.b.w * beneathWeight) + (weatherFog.b.w * fade);
                weatherFog.b.u = (beneath.b.u * beneathWeight) + (weatherFog.b.u * fade);
                weatherFog.b.v = (beneath.b.v * beneathWeight) + (weatherFog.b.v * fade);
                weatherFog.c.x = (beneath.c.x * beneathWeight) + (weatherFog.c.x * fade);
                weatherFog.c.y = (beneath.c.y * beneathWeight) + (weatherFog.c.y * fade);
                weatherFog.c.z = (beneath.c.z * beneathWeight) + (weatherFog.c.z * fade);
                weatherFog.c.w = (beneath.c.w * beneathWeight) + (weatherFog.c.w * fade);
                weatherFog.c.u = (beneath.c.u * beneathWeight) + (weatherFog.c.u * fade);
                weatherFog.c.v = (beneath.c.v * beneathWeight) + (weatherFog.c.v * fade);
                weatherFog.d.x = (beneath.d.x * beneathWeight) + (weatherFog.d.x * fade);
                weatherFog.d.y = (beneath.d.y * beneathWeight) + (weatherFog.d.y * fade);
                weatherFog.d.z = (beneath.d.z * beneathWeight) + (weatherFog.d.z * fade);
                weatherFog.d.w = (beneath.d.w * beneathWeight) + (weatherFog.d.w * fade);
                weatherFog.d.u = (beneath.d.u * beneathWeight) + (weatherFog.d.u * fade);
                weatherFog.d.v = (beneath.d.v * beneathWeight) + (weatherFog.d.v * fade);
                
                        }
                        // All 24 fog components of current are replaced together, so no field
                        // keeps a value from an earlier blend.
                        current.weather_Fog.a.x = weatherFog.a.x; current.weather_Fog.a.y = weatherFog.a.y; current.weather_Fog.a.z = weatherFog.a.z; current.weather_Fog.a.w = weatherFog.a.w; current.weather_Fog.a.u = weatherFog.a.u; current.weather_Fog.a.v = weatherFog.a.v; current.weather_Fog.b.x = weatherFog.b.x; current.weather_Fog.b.y = weatherFog.b.y; current.weather_Fog.b.z = weatherFog.b.z; current.weather_Fog.b.w = weatherFog.b.w; current.weather_Fog.b.u = weatherFog.b.u; current.weather_Fog.b.v = weatherFog.b.v; current.weather_Fog.c.x = weatherFog.c.x; current.weather_Fog.c.y = weatherFog.c.y; current.weather_Fog.c.z = weatherFog.c.z; current.weather_Fog.c.w = weatherFog.c.w; current.weather_Fog.c.u = weatherFog.c.u; current.weather_Fog.c.v = weatherFog.c.v; current.weather_Fog.d.x = weatherFog.d.x; current.weather_Fog.d.y = weatherFog.d.y; current.weather_Fog.d.z = weatherFog.d.z; current.weather_Fog.d.w = weatherFog.d.w; current.weather_Fog.d.u = weatherFog.d.u; current.weather_Fog.d.v = weatherFog.d.v;
                    }
                }
            }

            // Day scattering fills daySkyScattering. The night block below uses nightSkyScattering,
            // so the two never share a buffer.
            if ((controlling & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
            {
                // The downward search costs at most size checks per controlled property. With 30
                // property blocks each running its own search, one step can check a layer up to 30
                // times in this pass.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    daySkyScattering.a.x = array[layer].interp.daySky_Scattering.a.x; daySkyScattering.a.y = array[layer].interp.daySky_Scattering.a.y; daySkyScattering.a.z = array[layer].interp.daySky_Scattering.a.z; daySkyScattering.a.w = array[layer].interp.daySky_Scattering.a.w; daySkyScattering.a.u = array[layer].interp.daySky_Scattering.a.u; daySkyScattering.b.x = array[layer].interp.daySky_Scattering.b.x; daySkyScattering.b.y = array[layer].interp.daySky_Scattering.b.y; daySkyScattering.b.z = array[layer].interp.daySky_Scattering.b.z; daySkyScattering.b.w = array[layer].interp.daySky_Scattering.b.w; daySkyScattering.b.u = array[layer].interp.daySky_Scattering.b.u; daySkyScattering.c.x = array[layer].interp.daySky_Scattering.c.x; daySkyScattering.c.y = array[layer].interp.daySky_Scattering.c.y; daySkyScattering.c.z = array[layer].interp.daySky_Scattering.c.z; daySkyScattering.c.w = array[layer].interp.daySky_Scattering.c.w; daySkyScattering.c.u = array[layer].interp.daySky_Scattering.c.u; daySkyScattering.d.x = array[layer].interp.daySky_Scattering.d.x; daySkyScattering.d.y = array[layer].interp.daySky_Scattering.d.y; daySkyScattering.d.z = array[layer].interp.daySky_Scattering.d.z; daySkyScattering.d.w = array[layer].interp.daySky_Scattering.d.w; daySkyScattering.d.u = array[layer].interp.daySky_Scattering.d.u;


                    // If the top layer's fade is exactly 1 while this bit is still set, the blend
                    // below returns the top values unchanged, because beneathWeight is 0.
                    if ((interpolating & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
                    {
                        Structs.M54 beneath;
                        // A true return means a value beneath was supplied. The blend then runs
                        // over all 20 day scattering floats with one weight.
                        if (__interp_up_daySky_Scattering__(layer, out beneath))
                        {
                            // A layer added with fade 0 has already gained dt * fadeRate in the
                            // first pass before this read. Its first blended step therefore leans
                            // that far toward it: with dt 0.02 and fadeRate 1, the top layer's
                            // weight is 0.02.
                            float fade = array[layer].fade;
                            float beneathWeight = 1.0f - fade;

                            daySkyScattering.a.x = (beneath.a.x * beneathWeight) + (daySkyScattering.a.x * fade);
                daySkyScattering.a.y = (beneath.a.y * beneathWeight) + (daySkyScattering.a.y * fade);
                daySkyScattering.a.z = (beneath.a.z * beneathWeight) + (daySkyScattering.a.z * fade);
                daySkyScattering.a.w = (beneath.a.w * beneathWeight) + (daySkyScattering.a.w * fade);
                daySkyScattering.a.u = (beneath.a.u * beneathWeight) + (daySkyScattering.a.u * fade);
                daySkyScattering.b.x = (beneath.b.x * beneathWeight) + (daySkyScattering.b.x * fade);
                daySkyScattering.b.y = (beneath.b.y * beneathWeight) + (daySkyScattering.b.y * fade);
                daySkyScattering.b.z = (beneath.b.z * beneathWeight) + (daySkyScattering.b.z * fade);
                daySkyScattering.b.w = (beneath.b.w * beneathWeight) + (daySkyScattering.b.w * fade);
                daySkyScattering.b.u = (beneath.b.u * beneathWeight) + (daySkyScattering.b.u * fade);
                daySkyScattering.c.x = (beneath.c.x * beneathWeight) + (daySkyScattering.c.x * fade);
                daySkyScattering.c.y = (beneath.c.y * beneathWeight) + (daySkyScattering.c.y * fade);
                daySkyScattering.c.z = (beneath.c.z * beneathWeight) + (daySkyScattering.c.z * fade);
                daySkyScattering.c.w = (beneath.c.w * beneathWeight) + (daySkyScattering.c.w * fade);
                daySkyScattering.c.u = (beneath.c.u * beneathWeight) + (daySkyScattering.c.u * fade);
                daySkyScattering.d.x = (beneath.d.x * beneathWeight) + (daySkyScattering.d.x * fade);
                daySkyScattering.d.y = (beneath.d.y * beneathWeight) + (daySkyScattering.d.y * fade);
                daySkyScattering.d.z = (beneath.d.z * beneathWeight) + (daySkyScattering.d.z * fade);
                daySkyScattering.d.w = (beneath.d.w * beneathWeight) + (daySkyScattering.d.w * fade);
                daySkyScattering.d.u = (beneath.d.u * beneathWeight) + (daySkyScattering.d.u * fade);
                
                        }
                        // Replaces the 20 day scattering floats in current with the result
                        // computed above.
                        current.daySky_Scattering.a.x = daySkyScattering.a.x; current.daySky_Scattering.a.y = daySkyScattering.a.y; current.daySky_Scattering.a.z = daySkyScattering.a.z; current.daySky_Scattering.a.w = daySkyScattering.a.w; current.daySky_Scattering.a.u = daySkyScattering.a.u; current.daySky_Scattering.b.x = daySkyScattering.b.x; current.daySky_Scattering.b.y = daySkyScattering.b.y; current.daySky_Scattering.b.z = daySkyScattering.b.z; current.daySky_Scattering.b.w = daySkyScattering.b.w; current.daySky_Scattering.b.u = daySkyScattering.b.u; current.daySky_Scattering.c.x = daySkyScattering.c.x; current.daySky_Scattering.c.y = daySkyScattering.c.y; current.daySky_Scattering.c.z = daySkyScattering.c.z; current.daySky_Scattering.c.w = daySkyScattering.c.w; current.daySky_Scattering.c.u = daySkyScattering.c.u; current.daySky_Scattering.d.x = daySkyScattering.d.x; current.daySky_Scattering.d.y = daySkyScattering.d.y; current.daySky_Scattering.d.z = daySkyScattering.d.z; current.daySky_Scattering.d.w = daySkyScattering.d.w; current.daySky_Scattering.d.u = daySkyScattering.d.u;
                    }
                }
            }

            // Night scattering, 20 floats in nightSkyScattering, blended the same way as the day block.
            if ((controlling & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
            {
                // Runs after the day scattering block but reads none of its results. Swapping the
                // two blocks would leave current the same.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // The load runs even when night scattering is not fading. In that case the
                    // check that follows fails, and current keeps what the commit or an earlier
                    // step set.
                    nightSkyScattering.a.x = array[layer].interp.nightSky_Scattering.a.x; nightSkyScattering.a.y = array[layer].interp.nightSky_Scattering.a.y; nightSkyScattering.a.z = array[layer].interp.nightSky_Scattering.a.z; nightSkyScattering.a.w = array[layer].interp.nightSky_Scattering.a.w; nightSkyScattering.a.u = array[layer].interp.nightSky_Scattering.a.u; nightSkyScattering.b.x = array[layer].interp.nightSky_Scattering.b.x; nightSkyScattering.b.y = array[layer].interp.nightSky_Scattering.b.y; nightSkyScattering.b.z = array[layer].interp.nightSky_Scattering.b.z; nightSkyScattering.b.w = array[layer].interp.nightSky_Scattering.b.w; nightSkyScattering.b.u = array[layer].interp.nightSky_Scattering.b.u; nightSkyScattering.c.x = array[layer].interp.nightSky_Scattering.c.x; nightSkyScattering.c.y = array[layer].interp.nightSky_Scattering.c.y; nightSkyScattering.c.z = array[layer].interp.nightSky_Scattering.c.z; nightSkyScattering.c.w = array[layer].interp.nightSky_Scattering.c.w; nightSkyScattering.c.u = array[layer].interp.nightSky_Scattering.c.u; nightSkyScattering.d.x = array[layer].interp.nightSky_Scattering.d.x; nightSkyScattering.d.y = array[layer].interp.nightSky_Scattering.d.y; nightSkyScattering.d.z = array[layer].interp.nightSky_Scattering.d.z; nightSkyScattering.d.w = array[layer].interp.nightSky_Scattering.d.w; nightSkyScattering.d.u = array[layer].interp.nightSky_Scattering.d.u;


                    if ((interpolating & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
                    {
                        Structs.M54 beneath;
                        // Example: three layers with night scattering active at indices 0, 1 and 2
                        // give topIndex 2. The helper is then asked for the value beneath index 2.
                        if (__interp_up_nightSky_Scattering__(layer, out beneath))
                        {
                            // Example: fade 0.3, beneath 0.5, top 1.5 gives beneathWeight 0.7 and
                            // 0.5 * 0.7 + 1.5 * 0.3 = 0.8.
                            float fade = array[layer].fade;
                            float beneathWeight = 1.0f - fade;

                            nightSkyScattering.a.x = (beneath.a.x * beneathWeight) + (nightSkyScattering.a.x * fade);
                nightSkyScattering.a.y = (beneath.a.y * beneathWeight) + (nightSkyScattering.a.y * fade);
                nightSkyScattering.a.z = (beneath.a.z * beneathWeight) + (nightSkyScattering.a.z * fade);
                nightSkyScattering.a.w = (beneath.a.w * beneathWeight) + (nightSkyScattering.a.w * fade);
                nightSkyScattering.a.u = (beneath.a.u * beneathWeight) + (nightSkyScattering.a.u * fade);
                nightSkyScattering.b.x = (beneath.b.x * beneathWeight) + (nightSkyScattering.b.x * fade);
                nightSkyScattering.b.y = (beneath.b.y * beneathWeight) + (nightSkyScattering.b.y * fade);
                nightSkyScattering.b.z = (beneath.b.z * beneathWeight) + (nightSkyScattering.b.z * fade);
                nightSkyScattering.b.w = (beneath.b.w * beneathWeight) + (nightSkyScattering.b.w * fade);
                nightSkyScattering.b.u = (beneath.b.u * beneathWeight) + (nightSkyScattering.b.u * fade);
                nightSkyScattering.c.x = (beneath.c.x * beneathWeight) + (nightSkyScattering.c.x * fade);
                nightSkyScattering.c.y = (beneath.c.y * beneathWeight) + (nightSkyScattering.c.y * fade);
                nightSkyScattering.c.z = (beneath.c.z * beneathWeight) + (nightSkyScattering.c.z * fade);
                nightSkyScattering.c.w = (beneath.c.w * beneathWeight) + (nightSkyScattering.c.w * fade);
                nightSkyScattering.c.u = (beneath.c.u * beneathWeight) + (nightSkyScattering.c.u * fade);
                nightSkyScattering.d.x = (beneath.d.x * beneathWeight) + (nightSkyScattering.d.x * fade);
                nightSkyScattering.d.y = (beneath.d.y * beneathWeight) + (nightSkyScattering.d.y * fade);
                nightSkyScattering.d.z = (beneath.d.z * beneathWeight) + (nightSkyScattering.d.z * fade);
                nightSkyScattering.d.w = (beneath.d.w * beneathWeight) + (nightSkyScattering.d.w * fade);
                nightSkyScattering.d.u = (beneath.d.u * beneathWeight) + (nightSkyScattering.d.u * fade);
                
                        }
                        // 20 floats written, the same set the first pass copies when a layer with
                        // night scattering active finishes.
                        current.nightSky_Scattering.a.x = nightSkyScattering.a.x; current.nightSky_Scattering.a.y = nightSkyScattering.a.y; current.nightSky_Scattering.a.z = nightSkyScattering.a.z; current.nightSky_Scattering.a.w = nightSkyScattering.a.w; current.nightSky_Scattering.a.u = nightSkyScattering.a.u; current.nightSky_Scattering.b.x = nightSkyScattering.b.x; current.nightSky_Scattering.b.y = nightSkyScattering.b.y; current.nightSky_Scattering.b.z = nightSkyScattering.b.z; current.nightSky_Scattering.b.w = nightSkyScattering.b.w; current.nightSky_Scattering.b.u = nightSkyScattering.b.u; current.nightSky_Scattering.c.x = nightSkyScattering.c.x; current.nightSky_Scattering.c.y = nightSkyScattering.c.y; current.nightSky_Scattering.c.z = nightSkyScattering.c.z; current.nightSky_Scattering.c.w = nightSkyScattering.c.w; current.nightSky_Scattering.c.u = nightSkyScattering.c.u; current.nightSky_Scattering.d.x = nightSkyScattering.d.x; current.nightSky_Scattering.d.y = nightSkyScattering.d.y; current.nightSky_Scattering.d.z = nightSkyScattering.d.z; current.nightSky_Scattering.d.w = nightSkyScattering.d.w; current.nightSky_Scattering.d.u = nightSkyScattering.d.u;
                    }
                }
            }

            // Day light intensity, 16 floats in daySkyLightIntensity. Example: fade 0.1, beneath 2, top 4
            // gives 2 * 0.9 + 4 * 0.1 = 2.2.
            if ((controlling & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
            {
                // If the property is in controlling but no layer holds its bit active, this search
                // ends at -1 and current.daySky_LightIntensity keeps its previous 16 values.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    daySkyLightIntensity.a.x = array[layer].interp.daySky_LightIntensity.a.x; daySkyLightIntensity.a.y = array[layer].interp.daySky_LightIntensity.a.y; daySkyLightIntensity.a.z = array[layer].interp.daySky_LightIntensity.a.z; daySkyLightIntensity.a.w = array[layer].interp.daySky_LightIntensity.a.w; daySkyLightIntensity.b.x = array[layer].interp.daySky_LightIntensity.b.x; daySkyLightIntensity.b.y = array[layer].interp.daySky_LightIntensity.b.y; daySkyLightIntensity.b.z = array[layer].interp.daySky_LightIntensity.b.z; daySkyLightIntensity.b.w = array[layer].interp.daySky_LightIntensity.b.w; daySkyLightIntensity.c.x = array[layer].interp.daySky_LightIntensity.c.x; daySkyLightIntensity.c.y = array[layer].interp.daySky_LightIntensity.c.y; daySkyLightIntensity.c.z = array[layer].interp.daySky_LightIntensity.c.z; daySkyLightIntensity.c.w = array[layer].interp.daySky_LightIntensity.c.w; daySkyLightIntensity.d.x = array[layer].interp.daySky_LightIntensity.d.x; daySkyLightIntensity.d.y = array[layer].interp.daySky_LightIntensity.d.y; daySkyLightIntensity.d.z = array[layer].interp.daySky_LightIntensity.d.z; daySkyLightIntensity.d.w = array[layer].interp.daySky_LightIntensity.d.w;


                    // The interpolating check comes after the top values are loaded. The skip
                    // therefore depends only on the flag, not on how far the top layer's fade has
                    // run.
                    if ((interpolating & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
                    {
                        Structs.M44 beneath;
                        // The index passed in is the one found by this block's own search, so the
                        // helper is asked about the newest layer with day light intensity active.
                        if (__interp_up_daySky_LightIntensity__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // fade and beneathWeight sum to 1, so blending two equal values gives
                            // that value back up to float rounding. Example: beneath 3 and top 3
                            // give 3 at any fade.
                            float beneathWeight = 1.0f - fade;

                            daySkyLightIntensity.a.x = (beneath.a.x * beneathWeight) + (daySkyLightIntensity.a.x * fade);
                daySkyLightIntensity.a.y = (beneath.a.y * beneathWeight) + (daySkyLightIntensity.a.y * fade);
                daySkyLightIntensity.a.z = (beneath.a.z * beneathWeight) + (daySkyLightIntensity.a.z * fade);
                daySkyLightIntensity.a.w = (beneath.a.w * beneathWeight) + (daySkyLightIntensity.a.w * fade);
                daySkyLightIntensity.b.x = (beneath.b.x * beneathWeight) + (daySkyLightIntensity.b.x * fade);
                daySkyLightIntensity.b.y = (beneath.b.y * beneathWeight) + (daySkyLightIntensity.b.y * fade);
                daySkyLightIntensity.b.z = (beneath.b.z * beneathWeight) + (daySkyLightIntensity.b.z * fade);
                daySkyLightIntensity.b.w = (beneath.b.w * beneathWeight) + (daySkyLightIntensity.b.w * fade);
                daySkyLightIntensity.c.x = (beneath.c.x * beneathWeight) + (daySkyLightIntensity.c.x * fade);
                daySkyLightIntensity.c.y = (beneath.c.y * beneathWeight) + (daySkyLightIntensity.c.y * fade);
                daySkyLightIntensity.c.z = (beneath.c.z * beneathWeight) + (daySkyLightIntensity.c.z * fade);
                daySkyLightIntensity.c.w = (beneath.c.w * beneathWeight) + (daySkyLightIntensity.c.w * fade);
                daySkyLightIntensity.d.x = (beneath.d.x * beneathWeight) + (daySkyLightIntensity.d.x * fade);
                daySkyLightIntensity.d.y = (beneath.d.y * beneathWeight) + (daySkyLightIntensity.d.y * fade);
                daySkyLightIntensity.d.z = (beneath.d.z * beneathWeight) + (daySkyLightIntensity.d.z * fade);
                daySkyLightIntensity.d.w = (beneath.d.w * beneathWeight) + (daySkyLightIntensity.d.w * fade);
                
                        }
                        // Writes the 16 intensity values into current in a to d order, x to w
                        // within each group.
                        current.daySky_LightIntensity.a.x = daySkyLightIntensity.a.x; current.daySky_LightIntensity.a.y = daySkyLightIntensity.a.y; current.daySky_LightIntensity.a.z = daySkyLightIntensity.a.z; current.daySky_LightIntensity.a.w = daySkyLightIntensity.a.w; current.daySky_LightIntensity.b.x = daySkyLightIntensity.b.x; current.daySky_LightIntensity.b.y = daySkyLightIntensity.b.y; current.daySky_LightIntensity.b.z = daySkyLightIntensity.b.z; current.daySky_LightIntensity.b.w = daySkyLightIntensity.b.w; current.daySky_LightIntensity.c.x = daySkyLightIntensity.c.x; current.daySky_LightIntensity.c.y = daySkyLightIntensity.c.y; current.daySky_LightIntensity.c.z = daySkyLightIntensity.c.z; current.daySky_LightIntensity.c.w = daySkyLightIntensity.c.w; current.daySky_LightIntensity.d.x = daySkyLightIntensity.d.x; current.daySky_LightIntensity.d.y = daySkyLightIntensity.d.y; current.daySky_LightIntensity.d.z = daySkyLightIntensity.d.z; current.daySky_LightIntensity.d.w = daySkyLightIntensity.d.w;
                    }
                }
            }

            // Night light intensity, 16 floats in nightSkyLightIntensity.
            if ((controlling & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
            {
                // Independent of the day intensity block. One layer can own night light intensity
                // while a different layer owns day light intensity, and each block finds its own
                // top layer.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    nightSkyLightIntensity.a.x = array[layer].interp.nightSky_LightIntensity.a.x; nightSkyLightIntensity.a.y = array[layer].interp.nightSky_LightIntensity.a.y; nightSkyLightIntensity.a.z = array[layer].interp.nightSky_LightIntensity.a.z; nightSkyLightIntensity.a.w = array[layer].interp.nightSky_LightIntensity.a.w; nightSkyLightIntensity.b.x = array[layer].interp.nightSky_LightIntensity.b.x; nightSkyLightIntensity.b.y = array[layer].interp.nightSky_LightIntensity.b.y; nightSkyLightIntensity.b.z = array[layer].interp.nightSky_LightIntensity.b.z; nightSkyLightIntensity.b.w = array[layer].interp.nightSky_LightIntensity.b.w; nightSkyLightIntensity.c.x = array[layer].interp.nightSky_LightIntensity.c.x; nightSkyLightIntensity.c.y = array[layer].interp.nightSky_LightIntensity.c.y; nightSkyLightIntensity.c.z = array[layer].interp.nightSky_LightIntensity.c.z; nightSkyLightIntensity.c.w = array[layer].interp.nightSky_LightIntensity.c.w; nightSkyLightIntensity.d.x = array[layer].interp.nightSky_LightIntensity.d.x; nightSkyLightIntensity.d.y = array[layer].interp.nightSky_LightIntensity.d.y; nightSkyLightIntensity.d.z = array[layer].interp.nightSky_LightIntensity.d.z; nightSkyLightIntensity.d.w = array[layer].interp.nightSky_LightIntensity.d.w;


                    if ((interpolating & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
                    {
                        Structs.M44 beneath;
                        // The call passes the index found for night light intensity, which may
                        // differ from the index any other block used in this step.
                        if (__interp_up_nightSky_LightIntensity__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.5, beneath 0, top 8 gives 0 * 0.5 + 8 * 0.5 = 4.
                            // Each of the 16 floats is mixed with these same two weights.
                            float beneathWeight = 1.0f - fade;

                            nightSkyLightIntensity.a.x = (beneath.a.x * beneathWeight) + (nightSkyLightIntensity.a.x * fade);
                nightSkyLightIntensity.a.y = (beneath.a.y * beneathWeight) + (nightSkyLightIntensity.a.y * fade);
                nightSkyLightIntensity.a.z = (beneath.a.z * beneathWeight) + (nightSkyLightIntensity.a.z * fade);
                nightSkyLightIntensity.a.w = (beneath.a.w * beneathWeight) + (nightSkyLightIntensity.a.w * fade);
                nightSkyLightIntensity.b.x = (beneath.b.x * beneathWeight) + (nightSkyLightIntensity.b.x * fade);
                nightSkyLightIntensity.b.y = (beneath.b.y * beneathWeight) + (nightSkyLightIntensity.b.y * fade);
                nightSkyLightIntensity.b.z = (beneath.b.z * beneathWeight) + (nightSkyLightIntensity.b.z * fade);
                nightSkyLightIntensity.b.w = (beneath.b.w * beneathWeight) + (nightSkyLightIntensity.b.w * fade);
                nightSkyLightIntensity.c.x = (beneath.c.x * beneathWeight) + (nightSkyLightIntensity.c.x * fade);
                nightSkyLightIntensity.c.y = (beneath.c.y * beneathWeight) + (nightSkyLightIntensity.c.y * fade);
                nightSkyLightIntensity.c.z = (beneath.c.z * beneathWeight) + (nightSkyLightIntensity.c.z * fade);
                nightSkyLightIntensity.c.w = (beneath.c.w * beneathWeight) + (nightSkyLightIntensity.c.w * fade);
                nightSkyLightIntensity.d.x = (beneath.d.x * beneathWeight) + (nightSkyLightIntensity.d.x * fade);
                nightSkyLightIntensity.d.y = (beneath.d.y * beneathWeight) + (nightSkyLightIntensity.d.y * fade);
                nightSkyLightIntensity.d.z = (beneath.d.z * beneathWeight) + (nightSkyLightIntensity.d.z * fade);
                nightSkyLightIntensity.d.w = (beneath.d.w * beneathWeight) + (nightSkyLightIntensity.d.w * fade);
                
                        }
                        // Only the night light intensity fields of current change here. The day
                        // and ambient intensity values are untouched by this block.
                        current.nightSky_LightIntensity.a.x = nightSkyLightIntensity.a.x; current.nightSky_LightIntensity.a.y = nightSkyLightIntensity.a.y; current.nightSky_LightIntensity.a.z = nightSkyLightIntensity.a.z; current.nightSky_LightIntensity.a.w = nightSkyLightIntensity.a.w; current.nightSky_LightIntensity.b.x = nightSkyLightIntensity.b.x; current.nightSky_LightIntensity.b.y = nightSkyLightIntensity.b.y; current.nightSky_LightIntensity.b.z = nightSkyLightIntensity.b.z; current.nightSky_LightIntensity.b.w = nightSkyLightIntensity.b.w; current.nightSky_LightIntensity.c.x = nightSkyLightIntensity.c.x; current.nightSky_LightIntensity.c.y = nightSkyLightIntensity.c.y; current.nightSky_LightIntensity.c.z = nightSkyLightIntensity.c.z; current.nightSky_LightIntensity.c.w = nightSkyLightIntensity.c.w; current.nightSky_LightIntensity.d.x = nightSkyLightIntensity.d.x; current.nightSky_LightIntensity.d.y = nightSkyLightIntensity.d.y; current.nightSky_LightIntensity.d.z = nightSkyLightIntensity.d.z; current.nightSky_LightIntensity.d.w = nightSkyLightIntensity.d.w;
                    }
                }
            }

            // Ambient intensity, 16 floats in skyAmbientIntensity.
            if ((controlling & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
            {
                // If ambient intensity is in controlling but not in interpolating, the search and
                // load below still run, but the block writes nothing to current.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    skyAmbientIntensity.a.x = array[layer].interp.sky_ambientIntensity.a.x; skyAmbientIntensity.a.y = array[layer].interp.sky_ambientIntensity.a.y; skyAmbientIntensity.a.z = array[layer].interp.sky_ambientIntensity.a.z; skyAmbientIntensity.a.w = array[layer].interp.sky_ambientIntensity.a.w; skyAmbientIntensity.b.x = array[layer].interp.sky_ambientIntensity.b.x; skyAmbientIntensity.b.y = array[layer].interp.sky_ambientIntensity.b.y; skyAmbientIntensity.b.z = array[layer].interp.sky_ambientIntensity.b.z; skyAmbientIntensity.b.w = array[layer].interp.sky_ambientIntensity.b.w; skyAmbientIntensity.c.x = array[layer].interp.sky_ambientIntensity.c.x; skyAmbientIntensity.c.y = array[layer].interp.sky_ambientIntensity.c.y; skyAmbientIntensity.c.z = array[layer].interp.sky_ambientIntensity.c.z; skyAmbientIntensity.c.w = array[layer].interp.sky_ambientIntensity.c.w; skyAmbientIntensity.d.x = array[layer].interp.sky_ambientIntensity.d.x; skyAmbientIntensity.d.y = array[layer].interp.sky_ambientIntensity.d.y; skyAmbientIntensity.d.z = array[layer].interp.sky_ambientIntensity.d.z; skyAmbientIntensity.d.w = array[layer].interp.sky_ambientIntensity.d.w;


                    if ((interpolating & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
                    {
                        Structs.M44 beneath;
                        // When the helper returns true, only the top layer's fade decides the mix.
                        // The fade of any layer beneath it plays no part in this formula.
                        if (__interp_up_sky_ambientIntensity__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example at fade 0.9: beneathWeight is 0.1, so beneath 10 and top 20
                            // give 10 * 0.1 + 20 * 0.9 = 19.
                            float beneathWeight = 1.0f - fade;

                            skyAmbientIntensity.a.x = (beneath.a.x * beneathWeight) + (skyAmbientIntensity.a.x * fade);
                skyAmbientIntensity.a.y = (beneath.a.y * beneathWeight) + (skyAmbientIntensity.a.y * fade);
                skyAmbientIntensity.a.z = (beneath.a.z * beneathWeight) + (skyAmbientIntensity.a.z * fade);
                skyAmbientIntensity.a.w = (beneath.a.w * beneathWeight) + (skyAmbientIntensity.a.w * fade);
                skyAmbientIntensity.b.x = (beneath.b.x * beneathWeight) + (skyAmbientIntensity.b.x * fade);
                skyAmbientIntensity.b.y = (beneath.b.y * beneathWeight) + (skyAmbientIntensity.b.y * fade);
                skyAmbientIntensity.b.z = (beneath.b.z * beneathWeight) + (skyAmbientIntensity.b.z * fade);
                skyAmbientIntensity.b.w = (beneath.b.w * beneathWeight) + (skyAmbientIntensity.b.w * fade);
                skyAmbientIntensity.c.x = (beneath.c.x * beneathWeight) + (skyAmbientIntensity.c.x * fade);
                skyAmbientIntensity.c.y = (beneath.c.y * beneathWeight) + (skyAmbientIntensity.c.y * fade);
                skyAmbientIntensity.c.z = (beneath.c.z * beneathWeight) + (skyAmbientIntensity.c.z * fade);
                skyAmbientIntensity.c.w = (beneath.c.w * beneathWeight) + (skyAmbientIntensity.c.w * fade);
                skyAmbientIntensity.d.x = (beneath.d.x * beneathWeight) + (skyAmbientIntensity.d.x * fade);
                skyAmbientIntensity.d.y = (beneath.d.y * beneathWeight) + (skyAmbientIntensity.d.y * fade);
                skyAmbientIntensity.d.z = (beneath.d.z * beneathWeight) + (skyAmbientIntensity.d.z * fade);
                skyAmbientIntensity.d.w = (beneath.d.w * beneathWeight) + (skyAmbientIntensity.d.w * fade);
                
                        }
                        // The 16 ambient values are written. Nothing else in current changes in
                        // this block.
                        current.sky_ambientIntensity.a.x = skyAmbientIntensity.a.x; current.sky_ambientIntensity.a.y = skyAmbientIntensity.a.y; current.sky_ambientIntensity.a.z = skyAmbientIntensity.a.z; current.sky_ambientIntensity.a.w = skyAmbientIntensity.a.w; current.sky_ambientIntensity.b.x = skyAmbientIntensity.b.x; current.sky_ambientIntensity.b.y = skyAmbientIntensity.b.y; current.sky_ambientIntensity.b.z = skyAmbientIntensity.b.z; current.sky_ambientIntensity.b.w = skyAmbientIntensity.b.w; current.sky_ambientIntensity.c.x = skyAmbientIntensity.c.x; current.sky_ambientIntensity.c.y = skyAmbientIntensity.c.y; current.sky_ambientIntensity.c.z = skyAmbientIntensity.c.z; current.sky_ambientIntensity.c.w = skyAmbientIntensity.c.w; current.sky_ambientIntensity.d.x = skyAmbientIntensity.d.x; current.sky_ambientIntensity.d.y = skyAmbientIntensity.d.y; current.sky_ambientIntensity.d.z = skyAmbientIntensity.d.z; current.sky_ambientIntensity.d.w = skyAmbientIntensity.d.w;
                    }
                }
            }

            // Near cloud speed, 12 floats in cloudNearSpeed.
            if ((controlling & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
            {
                // The six M34 blocks from here to the night radii block share one shape: 12
                // floats, as x, y and z for groups a to d.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    cloudNearSpeed.a.x = array[layer].interp.cloud_NearSpeed.a.x; cloudNearSpeed.a.y = array[layer].interp.cloud_NearSpeed.a.y; cloudNearSpeed.a.z = array[layer].interp.cloud_NearSpeed.a.z; cloudNearSpeed.b.x = array[layer].interp.cloud_NearSpeed.b.x; cloudNearSpeed.b.y = array[layer].interp.cloud_NearSpeed.b.y; cloudNearSpeed.b.z = array[layer].interp.cloud_NearSpeed.b.z; cloudNearSpeed.c.x = array[layer].interp.cloud_NearSpeed.c.x; cloudNearSpeed.c.y = array[layer].interp.cloud_NearSpeed.c.y; cloudNearSpeed.c.z = array[layer].interp.cloud_NearSpeed.c.z; cloudNearSpeed.d.x = array[layer].interp.cloud_NearSpeed.d.x; cloudNearSpeed.d.y = array[layer].interp.cloud_NearSpeed.d.y; cloudNearSpeed.d.z = array[layer].interp.cloud_NearSpeed.d.z;


                    if ((interpolating & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
                    {
                        Structs.M34 beneath;
                        // If the helper returns false, current.cloud_NearSpeed takes the top
                        // layer's 12 values directly in this step, with no easing from the value
                        // beneath.
                        if (__interp_up_cloud_NearSpeed__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.4, beneath 2, top 7 gives 2 * 0.6 + 7 * 0.4 = 4.
                            float beneathWeight = 1.0f - fade;

                            cloudNearSpeed.a.x = (beneath.a.x * beneathWeight) + (cloudNearSpeed.a.x * fade);
                cloudNearSpeed.a.y = (beneath.a.y * beneathWeight) + (cloudNearSpeed.a.y * fade);
                cloudNearSpeed.a.z = (beneath.a.z * beneathWeight) + (cloudNearSpeed.a.z * fade);
                cloudNearSpeed.b.x = (beneath.b.x * beneathWeight) + (cloudNearSpeed.b.x * fade);
                cloudNearSpeed.b.y = (beneath.b.y * beneathWeight) + (cloudNearSpeed.b.y * fade);
                cloudNearSpeed.b.z = (beneath.b.z * beneathWeight) + (cloudNearSpeed.b.z * fade);
                cloudNearSpeed.c.x = (beneath.c.x * beneathWeight) + (cloudNearSpeed.c.x * fade);
                cloudNearSpeed.c.y = (beneath.c.y * beneathWeight) + (cloudNearSpeed.c.y * fade);
                cloudNearSpeed.c.z = (beneath.c.z * beneathWeight) + (cloudNearSpeed.c.z * fade);
                cloudNearSpeed.d.x = (beneath.d.x * beneathWeight) + (cloudNearSpeed.d.x * fade);
                cloudNearSpeed.d.y = (beneath.d.y * beneathWeight) + (cloudNearSpeed.d.y * fade);
                cloudNearSpeed.d.z = (beneath.d.z * beneathWeight) + (cloudNearSpeed.d.z * fade);
                
                        }
                        // All 12 near cloud speed values in current are replaced together.
                        current.cloud_NearSpeed.a.x = cloudNearSpeed.a.x; current.cloud_NearSpeed.a.y = cloudNearSpeed.a.y; current.cloud_NearSpeed.a.z = cloudNearSpeed.a.z; current.cloud_NearSpeed.b.x = cloudNearSpeed.b.x; current.cloud_NearSpeed.b.y = cloudNearSpeed.b.y; current.cloud_NearSpeed.b.z = cloudNearSpeed.b.z; current.cloud_NearSpeed.c.x = cloudNearSpeed.c.x; current.cloud_NearSpeed.c.y = cloudNearSpeed.c.y; current.cloud_NearSpeed.c.z = cloudNearSpeed.c.z; current.cloud_NearSpeed.d.x = cloudNearSpeed.d.x; current.cloud_NearSpeed.d.y = cloudNearSpeed.d.y; current.cloud_NearSpeed.d.z = cloudNearSpeed.d.z;
                    }
                }
            }

            // Cloud speed, 12 floats in cloudSpeed.
            if ((controlling & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
            {
                // Cloud speed is a separate flag from near cloud speed. Its top layer and fading
                // state are tracked on their own, and either can fade while the other holds still.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    cloudSpeed.a.x = array[layer].interp.cloud_Speed.a.x; cloudSpeed.a.y = array[layer].interp.cloud_Speed.a.y; cloudSpeed.a.z = array[layer].interp.cloud_Speed.a.z; cloudSpeed.b.x = array[layer].interp.cloud_Speed.b.x; cloudSpeed.b.y = array[layer].interp.cloud_Speed.b.y; cloudSpeed.b.z = array[layer].interp.cloud_Speed.b.z; cloudSpeed.c.x = array[layer].interp.cloud_Speed.c.x; cloudSpeed.c.y = array[layer].interp.cloud_Speed.c.y; cloudSpeed.c.z = array[layer].interp.cloud_Speed.c.z; cloudSpeed.d.x = array[layer].interp.cloud_Speed.d.x; cloudSpeed.d.y = array[layer].interp.cloud_Speed.d.y; cloudSpeed.d.z = array[layer].interp.cloud_Speed.d.z;


                    if ((interpolating & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
                    {
                        Structs.M34 beneath;
                        // The helper is called only when cloud speed is both controlled and
                        // fading, and only after a top layer was found.
                        if (__interp_up_cloud_Speed__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example for one component: fade 0.25, beneath -4, top 4 gives -4 *
                            // 0.75 + 4 * 0.25 = -2. Negative values blend the same way as positive
                            // ones.
                            float beneathWeight = 1.0f - fade;

                            cloudSpeed.a.x = (beneath.a.x * beneathWeight) + (cloudSpeed.a.x * fade);
                cloudSpeed.a.y = (beneath.a.y * beneathWeight) + (cloudSpeed.a.y * fade);
                cloudSpeed.a.z = (beneath.a.z * beneathWeight) + (cloudSpeed.a.z * fade);
                cloudSpeed.b.x = (beneath.b.x * beneathWeight) + (cloudSpeed.b.x * fade);
                cloudSpeed.b.y = (beneath.b.y * beneathWeight) + (cloudSpeed.b.y * fade);
                cloudSpeed.b.z = (beneath.b.z * beneathWeight) + (cloudSpeed.b.z * fade);
                cloudSpeed.c.x = (beneath.c.x * beneathWeight) + (cloudSpeed.c.x * fade);
                cloudSpeed.c.y = (beneath.c.y * beneathWeight) + (cloudSpeed.c.y * fade);
                cloudSpeed.c.z = (beneath.c.z * beneathWeight) + (cloudSpeed.c.z * fade);
                cloudSpeed.d.x = (beneath.d.x * beneathWeight) + (cloudSpeed.d.x * fade);
                cloudSpeed.d.y = (beneath.d.y * beneathWeight) + (cloudSpeed.d.y * fade);
                cloudSpeed.d.z = (beneath.d.z * beneathWeight) + (cloudSpeed.d.z * fade);
                
                        }
                        // All 12 cloud speed values in current are replaced at once.
                        current.cloud_Speed.a.x = cloudSpeed.a.x; current.cloud_Speed.a.y = cloudSpeed.a.y; current.cloud_Speed.a.z = cloudSpeed.a.z; current.cloud_Speed.b.x = cloudSpeed.b.x; current.cloud_Speed.b.y = cloudSpeed.b.y; current.cloud_Speed.b.z = cloudSpeed.b.z; current.cloud_Speed.c.x = cloudSpeed.c.x; current.cloud_Speed.c.y = cloudSpeed.c.y; current.cloud_Speed.c.z = cloudSpeed.c.z; current.cloud_Speed.d.x = cloudSpeed.d.x; current.cloud_Speed.d.y = cloudSpeed.d.y; current.cloud_Speed.d.z = cloudSpeed.d.z;
                    }
                }
            }

            // Day light frequencies, 12 floats in daySkyLightFrequencies.
            if ((controlling & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
            {
                // Day light frequencies use the same search. A layer that finished this step and
                // has this property active is still picked if it is the newest, and the blend
                // below is then skipped.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    daySkyLightFrequencies.a.x = array[layer].interp.daySky_LightFrequencies.a.x; daySkyLightFrequencies.a.y = array[layer].interp.daySky_LightFrequencies.a.y; daySkyLightFrequencies.a.z = array[layer].interp.daySky_LightFrequencies.a.z; daySkyLightFrequencies.b.x = array[layer].interp.daySky_LightFrequencies.b.x; daySkyLightFrequencies.b.y = array[layer].interp.daySky_LightFrequencies.b.y; daySkyLightFrequencies.b.z = array[layer].interp.daySky_LightFrequencies.b.z; daySkyLightFrequencies.c.x = array[layer].interp.daySky_LightFrequencies.c.x; daySkyLightFrequencies.c.y = array[layer].interp.daySky_LightFrequencies.c.y; daySkyLightFrequencies.c.z = array[layer].interp.daySky_LightFrequencies.c.z; daySkyLightFrequencies.d.x = array[layer].interp.daySky_LightFrequencies.d.x; daySkyLightFrequencies.d.y = array[layer].interp.daySky_LightFrequencies.d.y; daySkyLightFrequencies.d.z = array[layer].interp.daySky_LightFrequencies.d.z;


                    if ((interpolating & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
                    {
                        Structs.M34 beneath;
                        // A false return sends the top layer's 12 frequency values straight to
                        // current.
                        if (__interp_up_daySky_LightFrequencies__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.5, beneath 400, top 700 gives 400 * 0.5 + 700 * 0.5
                            // = 550.
                            float beneathWeight = 1.0f - fade;

                            daySkyLightFrequencies.a.x = (beneath.a.x * beneathWeight) + (daySkyLightFrequencies.a.x * fade);
                daySkyLightFrequencies.a.y = (beneath.a.y * beneathWeight) + (daySkyLightFrequencies.a.y * fade);
                daySkyLightFrequencies.a.z = (beneath.a.z * beneathWeight) + (daySkyLightFrequencies.a.z * fade);
                daySkyLightFrequencies.b.x = (beneath.b.x * beneathWeight) + (daySkyLightFrequencies.b.x * fade);
                daySkyLightFrequencies.b.y = (beneath.b.y * beneathWeight) + (daySkyLightFrequencies.b.y * fade);
                daySkyLightFrequencies.b.z = (beneath.b.z * beneathWeight) + (daySkyLightFrequencies.b.z * fade);
                daySkyLightFrequencies.c.x = (beneath.c.x * beneathWeight) + (daySkyLightFrequencies.c.x * fade);
                daySkyLightFrequencies.c.y = (beneath.c.y * beneathWeight) + (daySkyLightFrequencies.c.y * fade);
                daySkyLightFrequencies.c.z = (beneath.c.z * beneathWeight) + (daySkyLightFrequencies.c.z * fade);
                daySkyLightFrequencies.d.x = (beneath.d.x * beneathWeight) + (daySkyLightFrequencies.d.x * fade);
                daySkyLightFrequencies.d.y = (beneath.d.y * beneathWeight) + (daySkyLightFrequencies.d.y * fade);
                daySkyLightFrequencies.d.z = (beneath.d.z * beneathWeight) + (daySkyLightFrequencies.d.z * fade);
                
                        }
                        // Writes the 12 day light frequency values to current.
                        current.daySky_LightFrequencies.a.x = daySkyLightFrequencies.a.x; current.daySky_LightFrequencies.a.y = daySkyLightFrequencies.a.y; current.daySky_LightFrequencies.a.z = daySkyLightFrequencies.a.z; current.daySky_LightFrequencies.b.x = daySkyLightFrequencies.b.x; current.daySky_LightFrequencies.b.y = daySkyLightFrequencies.b.y; current.daySky_LightFrequencies.b.z = daySkyLightFrequencies.b.z; current.daySky_LightFrequencies.c.x = daySkyLightFrequencies.c.x; current.daySky_LightFrequencies.c.y = daySkyLightFrequencies.c.y; current.daySky_LightFrequencies.c.z = daySkyLightFrequencies.c.z; current.daySky_LightFrequencies.d.x = daySkyLightFrequencies.d.x; current.daySky_LightFrequencies.d.y = daySkyLightFrequencies.d.y; current.daySky_LightFrequencies.d.z = daySkyLightFrequencies.d.z;
                    }
                }
            }

            // Day radii, 12 floats in daySkyRadii.
            if ((controlling & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
            {
                // Day radii have their own flag, separate from the day light frequencies above,
                // although both use the M34 shape.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // Loads the 12 radii of the newest layer with day radii active into
                    // daySkyRadii.
                    daySkyRadii.a.x = array[layer].interp.daySky_Radii.a.x; daySkyRadii.a.y = array[layer].interp.daySky_Radii.a.y; daySkyRadii.a.z = array[layer].interp.daySky_Radii.a.z; daySkyRadii.b.x = array[layer].interp.daySky_Radii.b.x; daySkyRadii.b.y = array[layer].interp.daySky_Radii.b.y; daySkyRadii.b.z = array[layer].interp.daySky_Radii.b.z; daySkyRadii.c.x = array[layer].interp.daySky_Radii.c.x; daySkyRadii.c.y = array[layer].interp.daySky_Radii.c.y; daySkyRadii.c.z = array[layer].interp.daySky_Radii.c.z; daySkyRadii.d.x = array[layer].interp.daySky_Radii.d.x; daySkyRadii.d.y = array[layer].interp.daySky_Radii.d.y; daySkyRadii.d.z = array[layer].interp.daySky_Radii.d.z;


                    if ((interpolating & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
                    {
                        Structs.M34 beneath;
                        // The helper is asked for the value beneath the same layer whose fade is
                        // read on the next statement.
                        if (__interp_up_daySky_Radii__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.8, beneath 100, top 150 gives 100 * 0.2 + 150 * 0.8
                            // = 140.
                            float beneathWeight = 1.0f - fade;

                            daySkyRadii.a.x = (beneath.a.x * beneathWeight) + (daySkyRadii.a.x * fade);
                daySkyRadii.a.y = (beneath.a.y * beneathWeight) + (daySkyRadii.a.y * fade);
                daySkyRadii.a.z = (beneath.a.z * beneathWeight) + (daySkyRadii.a.z * fade);
                daySkyRadii.b.x = (beneath.b.x * beneathWeight) + (daySkyRadii.b.x * fade);
                daySkyRadii.b.y = (beneath.b.y * beneathWeight) + (daySkyRadii.b.y * fade);
                daySkyRadii.b.z = (beneath.b.z * beneathWeight) + (daySkyRadii.b.z * fade);
                daySkyRadii.c.x = (beneath.c.x * beneathWeight) + (daySkyRadii.c.x * fade);
                daySkyRadii.c.y = (beneath.c.y * beneathWeight) + (daySkyRadii.c.y * fade);
                daySkyRadii.c.z = (beneath.c.z * beneathWeight) + (daySkyRadii.c.z * fade);
                daySkyRadii.d.x = (beneath.d.x * beneathWeight) + (daySkyRadii.d.x * fade);
                daySkyRadii.d.y = (beneath.d.y * beneathWeight) + (daySkyRadii.d.y * fade);
                daySkyRadii.d.z = (beneath.d.z * beneathWeight) + (daySkyRadii.d.z * fade);
                
                        }
                        // The 12 day radii values are written to current only while the property
                        // is fading. A finished fade was already stored by the commit.
                        current.daySky_Radii.a.x = daySkyRadii.a.x; current.daySky_Radii.a.y = daySkyRadii.a.y; current.daySky_Radii.a.z = daySkyRadii.a.z; current.daySky_Radii.b.x = daySkyRadii.b.x; current.daySky_Radii.b.y = daySkyRadii.b.y; current.daySky_Radii.b.z = daySkyRadii.b.z; current.daySky_Radii.c.x = daySkyRadii.c.x; current.daySky_Radii.c.y = daySkyRadii.c.y; current.daySky_Radii.c.z = daySkyRadii.c.z; current.daySky_Radii.d.x = daySkyRadii.d.x; current.daySky_Radii.d.y = daySkyRadii.d.y; current.daySky_Radii.d.z = daySkyRadii.d.z;
                    }
                }
            }

            // Night light frequencies, 12 floats in nightSkyLightFrequencies.
            if ((controlling & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
            {
                // Night light frequencies, searched from the top down like every other property,
                // independently of the day frequencies block.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    nightSkyLightFrequencies.a.x = array[layer].interp.nightSky_LightFrequencies.a.x; nightSkyLightFrequencies.a.y = array[layer].interp.nightSky_LightFrequencies.a.y; nightSkyLightFrequencies.a.z = array[layer].interp.nightSky_LightFrequencies.a.z; nightSkyLightFrequencies.b.x = array[layer].interp.nightSky_LightFrequencies.b.x; nightSkyLightFrequencies.b.y = array[layer].interp.nightSky_LightFrequencies.b.y; nightSkyLightFrequencies.b.z = array[layer].interp.nightSky_LightFrequencies.b.z; nightSkyLightFrequencies.c.x = array[layer].interp.nightSky_LightFrequencies.c.x; nightSkyLightFrequencies.c.y = array[layer].interp.nightSky_LightFrequencies.c.y; nightSkyLightFrequencies.c.z = array[layer].interp.nightSky_LightFrequencies.c.z; nightSkyLightFrequencies.d.x = array[layer].interp.nightSky_LightFrequencies.d.x; nightSkyLightFrequencies.d.y = array[layer].interp.nightSky_LightFrequencies.d.y; nightSkyLightFrequencies.d.z = array[layer].interp.nightSky_LightFrequencies.d.z;


                    if ((interpolating & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
                    {
                        Structs.M34 beneath;
                        // A false return writes the top layer's 12 night frequency values
                        // unblended.
                        if (__interp_up_nightSky_LightFrequencies__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.05, beneath 20, top 40 gives 20 * 0.95 + 40 * 0.05 =
                            // 21, so an early fade stays close to the value beneath.
                            float beneathWeight = 1.0f - fade;

                            nightSkyLightFrequencies.a.x = (beneath.a.x * beneathWeight) + (nightSkyLightFrequencies.a.x * fade);
                nightSkyLightFrequencies.a.y = (beneath.a.y * beneathWeight) + (nightSkyLightFrequencies.a.y * fade);
                nightSkyLightFrequencies.a.z = (beneath.a.z * beneathWeight) + (nightSkyLightFrequencies.a.z * fade);
                nightSkyLightFrequencies.b.x = (beneath.b.x * beneathWeight) + (nightSkyLightFrequencies.b.x * fade);
                nightSkyLightFrequencies.b.y = (beneath.b.y * beneathWeight) + (nightSkyLightFrequencies.b.y * fade);
                nightSkyLightFrequencies.b.z = (beneath.b.z * beneathWeight) + (nightSkyLightFrequencies.b.z * fade);
                nightSkyLightFrequencies.c.x = (beneath.c.x * beneathWeight) + (nightSkyLightFrequencies.c.x * fade);
                nightSkyLightFrequencies.c.y = (beneath.c.y * beneathWeight) + (nightSkyLightFrequencies.c.y * fade);
                nightSkyLightFrequencies.c.z = (beneath.c.z * beneathWeight) + (nightSkyLightFrequencies.c.z * fade);
                nightSkyLightFrequencies.d.x = (beneath.d.x * beneathWeight) + (nightSkyLightFrequencies.d.x * fade);
                nightSkyLightFrequencies.d.y = (beneath.d.y * beneathWeight) + (nightSkyLightFrequencies.d.y * fade);
                nightSkyLightFrequencies.d.z = (beneath.d.z * beneathWeight) + (nightSkyLightFrequencies.d.z * fade);
                
                        }
                        // Writes the 12 night light frequency values to current.
                        current.nightSky_LightFrequencies.a.x = nightSkyLightFrequencies.a.x; current.nightSky_LightFrequencies.a.y = nightSkyLightFrequencies.a.y; current.nightSky_LightFrequencies.a.z = nightSkyLightFrequencies.a.z; current.nightSky_LightFrequencies.b.x = nightSkyLightFrequencies.b.x; current.nightSky_LightFrequencies.b.y = nightSkyLightFrequencies.b.y; current.nightSky_LightFrequencies.b.z = nightSkyLightFrequencies.b.z; current.nightSky_LightFrequencies.c.x = nightSkyLightFrequencies.c.x; current.nightSky_LightFrequencies.c.y = nightSkyLightFrequencies.c.y; current.nightSky_LightFrequencies.c.z = nightSkyLightFrequencies.c.z; current.nightSky_LightFrequencies.d.x = nightSkyLightFrequencies.d.x; current.nightSky_LightFrequencies.d.y = nightSkyLightFrequencies.d.y; current.nightSky_LightFrequencies.d.z = nightSkyLightFrequencies.d.z;
                    }
                }
            }

            // Night radii, 12 floats in nightSkyRadii.
            if ((controlling & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
            {
                // Night radii, the last of the six M34 properties.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    nightSkyRadii.a.x = array[layer].interp.nightSky_Radii.a.x; nightSkyRadii.a.y = array[layer].interp.nightSky_Radii.a.y; nightSkyRadii.a.z = array[layer].interp.nightSky_Radii.a.z; nightSkyRadii.b.x = array[layer].interp.nightSky_Radii.b.x; nightSkyRadii.b.y = array[layer].interp.nightSky_Radii.b.y; nightSkyRadii.b.z = array[layer].interp.nightSky_Radii.b.z; nightSkyRadii.c.x = array[layer].interp.nightSky_Radii.c.x; nightSkyRadii.c.y = array[layer].interp.nightSky_Radii.c.y; nightSkyRadii.c.z = array[layer].interp.nightSky_Radii.c.z; nightSkyRadii.d.x = array[layer].interp.nightSky_Radii.d.x; nightSkyRadii.d.y = array[layer].interp.nightSky_Radii.d.y; nightSkyRadii.d.z = array[layer].interp.nightSky_Radii.d.z;


                    if ((interpolating & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
                    {
                        Structs.M34 beneath;
                        // The top index found above is passed to the helper, which fills beneath
                        // for night radii.
                        if (__interp_up_nightSky_Radii__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.6, beneath 50, top 100 gives 50 * 0.4 + 100 * 0.6 =
                            // 80.
                            float beneathWeight = 1.0f - fade;

                            nightSkyRadii.a.x = (beneath.a.x * beneathWeight) + (nightSkyRadii.a.x * fade);
                nightSkyRadii.a.y = (beneath.a.y * beneathWeight) + (nightSkyRadii.a.y * fade);
                nightSkyRadii.a.z = (beneath.a.z * beneathWeight) + (nightSkyRadii.a.z * fade);
                nightSkyRadii.b.x = (beneath.b.x * beneathWeight) + (nightSkyRadii.b.x * fade);
                nightSkyRadii.b.y = (beneath.b.y * beneathWeight) + (nightSkyRadii.b.y * fade);
                nightSkyRadii.b.z = (beneath.b.z * beneathWeight) + (nightSkyRadii.b.z * fade);
                nightSkyRadii.c.x = (beneath.c.x * beneathWeight) + (nightSkyRadii.c.x * fade);
                nightSkyRadii.c.y = (beneath.c.y * beneathWeight) + (nightSkyRadii.c.y * fade);
                nightSkyRadii.c.z = (beneath.c.z * beneathWeight) + (nightSkyRadii.c.z * fade);
                nightSkyRadii.d.x = (beneath.d.x * beneathWeight) + (nightSkyRadii.d.x * fade);
                nightSkyRadii.d.y = (beneath.d.y * beneathWeight) + (nightSkyRadii.d.y * fade);
                nightSkyRadii.d.z = (beneath.d.z * beneathWeight) + (nightSkyRadii.d.z * fade);
                
                        }
                        // All 12 night radii values in current are replaced.
                        current.nightSky_Radii.a.x = nightSkyRadii.a.x; current.nightSky_Radii.a.y = nightSkyRadii.a.y; current.nightSky_Radii.a.z = nightSkyRadii.a.z; current.nightSky_Radii.b.x = nightSkyRadii.b.x; current.nightSky_Radii.b.y = nightSkyRadii.b.y; current.nightSky_Radii.b.z = nightSkyRadii.b.z; current.nightSky_Radii.c.x = nightSkyRadii.c.x; current.nightSky_Radii.c.y = nightSkyRadii.c.y; current.nightSky_Radii.c.z = nightSkyRadii.c.z; current.nightSky_Radii.d.x = nightSkyRadii.d.x; current.nightSky_Radii.d.y = nightSkyRadii.d.y; current.nightSky_Radii.d.z = nightSkyRadii.d.z;
                    }
                }
            }

            // From here the time-of-day properties use a local buffer that is not zeroed. All four
            // fields are assigned from the top layer before any read, as C# definite assignment
            // requires.
            if ((controlling & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
            {
                // Declared inside the controlling block, so it exists only while cloud cover is
                // handled and is not shared with the other time-of-day blocks.
                Structs.daystate4_t cloudCover;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // All four fields are set here before the blend reads them, and the blend
                    // reads exactly these four. Nothing unassigned is ever read.
                    cloudCover.morning = array[layer].interp.cloud_Cover.morning; cloudCover.noon = array[layer].interp.cloud_Cover.noon; cloudCover.afternoon = array[layer].interp.cloud_Cover.afternoon; cloudCover.midnight = array[layer].interp.cloud_Cover.midnight;


                    if ((interpolating & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
                    {
                        Structs.daystate4_t beneath;
                        // If the helper returns false, the four top-layer values go to current as
                        // they are.
                        if (__interp_up_cloud_Cover__(layer, out beneath))
                        {
                            // Example: fade 0.75, beneath 0.2, top 0.6 gives 0.2 * 0.25 + 0.6 *
                            // 0.75 = 0.5 for each of the four fields.
                            float fade = array[layer].fade;
                            float beneathWeight = 1.0f - fade;

                            // All four fields use the same fade, so morning, noon, afternoon and
                            // midnight each move by the same share of their own gap in a step.
                            cloudCover.morning = (beneath.morning * beneathWeight) + (cloudCover.morning * fade); cloudCover.noon = (beneath.noon * beneathWeight) + (cloudCover.noon * fade); cloudCover.afternoon = (beneath.afternoon * beneathWeight) + (cloudCover.afternoon * fade); cloudCover.midnight = (beneath.midnight * beneathWeight) + (cloudCover.midnight * fade);
                        }
                        // Writes the four cloud cover values. When no layer has cloud cover
                        // active, this statement is not reached and current keeps its previous
                        // cover.
                        current.cloud_Cover.morning = cloudCover.morning; current.cloud_Cover.noon = cloudCover.noon; current.cloud_Cover.afternoon = cloudCover.afternoon; current.cloud_Cover.midnight = cloudCover.midnight;
                    }
                }
            }

            // Glow variance, four time-of-day fields.
            if ((controlling & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
            {
                // Buffer for glow variance. Like cloudCover it is not zeroed, and it is filled
                // from the top layer before any read.
                Structs.daystate4_t cloudGlowVariance;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // The four glow variance fields of the newest layer with the bit active are
                    // loaded.
                    cloudGlowVariance.morning = array[layer].interp.cloud_GlowVariance.morning; cloudGlowVariance.noon = array[layer].interp.cloud_GlowVariance.noon; cloudGlowVariance.afternoon = array[layer].interp.cloud_GlowVariance.afternoon; cloudGlowVariance.midnight = array[layer].interp.cloud_GlowVariance.midnight;


                    if ((interpolating & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
                    {
                        Structs.daystate4_t beneath;
                        if (__interp_up_cloud_GlowVariance__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.5, beneath 0.4, top 0.8 gives 0.6 for any field with
                            // those inputs.
                            float beneathWeight = 1.0f - fade;

                            cloudGlowVariance.morning = (beneath.morning * beneathWeight) + (cloudGlowVariance.morning * fade); cloudGlowVariance.noon = (beneath.noon * beneathWeight) + (cloudGlowVariance.noon * fade); cloudGlowVariance.afternoon = (beneath.afternoon * beneathWeight) + (cloudGlowVariance.afternoon * fade); cloudGlowVariance.midnight = (beneath.midnight * beneathWeight) + (cloudGlowVariance.midnight * fade);
                        }
                        // Writes the four glow variance fields to current.
                        current.cloud_GlowVariance.morning = cloudGlowVariance.morning; current.cloud_GlowVariance.noon = cloudGlowVariance.noon; current.cloud_GlowVariance.afternoon = cloudGlowVariance.afternoon; current.cloud_GlowVariance.midnight = cloudGlowVariance.midnight;
                    }
                }
            }

            // Near cover, four time-of-day fields.
            if ((controlling & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
            {
                // Near cover buffer, scoped to this block. It is a separate variable from
                // cloudCover above, so the two cover properties cannot mix.
                Structs.daystate4_t cloudNearCover;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // Loads morning to midnight from the top layer for near cover.
                    cloudNearCover.morning = array[layer].interp.cloud_NearCover.morning; cloudNearCover.noon = array[layer].interp.cloud_NearCover.noon; cloudNearCover.afternoon = array[layer].interp.cloud_NearCover.afternoon; cloudNearCover.midnight = array[layer].interp.cloud_NearCover.midnight;


                    if ((interpolating & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
                    {
                        Structs.daystate4_t beneath;
                        // The helper is called with the index found for near cover.
                        if (__interp_up_cloud_NearCover__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.1, beneath 1.0, top 0.0 gives 0.9. Cover falls
                            // toward the top layer's value slowly at the start of the fade.
                            float beneathWeight = 1.0f - fade;

                            cloudNearCover.morning = (beneath.morning * beneathWeight) + (cloudNearCover.morning * fade); cloudNearCover.noon = (beneath.noon * beneathWeight) + (cloudNearCover.noon * fade); cloudNearCover.afternoon = (beneath.afternoon * beneathWeight) + (cloudNearCover.afternoon * fade); cloudNearCover.midnight = (beneath.midnight * beneathWeight) + (cloudNearCover.midnight * fade);
                        }
                        // The four near cover fields in current are replaced.
                        current.cloud_NearCover.morning = cloudNearCover.morning; current.cloud_NearCover.noon = cloudNearCover.noon; current.cloud_NearCover.afternoon = cloudNearCover.afternoon; current.cloud_NearCover.midnight = cloudNearCover.midnight;
                    }
                }
            }

            // Near glow variance, four time-of-day fields.
            if ((controlling & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
            {
                // Near glow variance buffer, block-scoped like the others in this group.
                Structs.daystate4_t cloudNearGlowVariance;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    cloudNearGlowVariance.morning = array[layer].interp.cloud_NearGlowVariance.morning; cloudNearGlowVariance.noon = array[layer].interp.cloud_NearGlowVariance.noon; cloudNearGlowVariance.afternoon = array[layer].interp.cloud_NearGlowVariance.afternoon; cloudNearGlowVariance.midnight = array[layer].interp.cloud_NearGlowVariance.midnight;


                    if ((interpolating & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
                    {
                        Structs.daystate4_t beneath;
                        // A false return leaves cloudNearGlowVariance at the top values, and those
                        // are written below.
                        if (__interp_up_cloud_NearGlowVariance__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.7, beneath 0.2, top 0.5 gives 0.2 * 0.3 + 0.5 * 0.7
                            // = 0.41.
                            float beneathWeight = 1.0f - fade;

                            cloudNearGlowVariance.morning = (beneath.morning * beneathWeight) + (cloudNearGlowVariance.morning * fade); cloudNearGlowVariance.noon = (beneath.noon * beneathWeight) + (cloudNearGlowVariance.noon * fade); cloudNearGlowVariance.afternoon = (beneath.afternoon * beneathWeight) + (cloudNearGlowVariance.afternoon * fade); cloudNearGlowVariance.midnight = (beneath.midnight * beneathWeight) + (cloudNearGlowVariance.midnight * fade);
                        }
                        // Writes the four near glow variance fields to current.
                        current.cloud_NearGlowVariance.morning = cloudNearGlowVariance.morning; current.cloud_NearGlowVariance.noon = cloudNearGlowVariance.noon; current.cloud_NearGlowVariance.afternoon = cloudNearGlowVariance.afternoon; current.cloud_NearGlowVariance.midnight = cloudNearGlowVariance.midnight;
                    }
                }
            }

            // Near precipitation level, four time-of-day fields.
            if ((controlling & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
            {
                // Near precipitation level buffer, filled only if some layer has this property
                // active.
                Structs.daystate4_t cloudNearPrecipitationLevel;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // Loads the four time-of-day fields from the top layer.
                    cloudNearPrecipitationLevel.morning = array[layer].interp.cloud_NearPrecipitationLevel.morning; cloudNearPrecipitationLevel.noon = array[layer].interp.cloud_NearPrecipitationLevel.noon; cloudNearPrecipitationLevel.afternoon = array[layer].interp.cloud_NearPrecipitationLevel.afternoon; cloudNearPrecipitationLevel.midnight = array[layer].interp.cloud_NearPrecipitationLevel.midnight;


                    if ((interpolating & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
                    {
                        Structs.daystate4_t beneath;
                        if (__interp_up_cloud_NearPrecipitationLevel__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.5, beneath 0, top 1 gives 0.5 in each field.
                            float beneathWeight = 1.0f - fade;

                            cloudNearPrecipitationLevel.morning = (beneath.morning * beneathWeight) + (cloudNearPrecipitationLevel.morning * fade); cloudNearPrecipitationLevel.noon = (beneath.noon * beneathWeight) + (cloudNearPrecipitationLevel.noon * fade); cloudNearPrecipitationLevel.afternoon = (beneath.afternoon * beneathWeight) + (cloudNearPrecipitationLevel.afternoon * fade); cloudNearPrecipitationLevel.midnight = (beneath.midnight * beneathWeight) + (cloudNearPrecipitationLevel.midnight * fade);
                        }
                        // Four near precipitation values written to current.
                        current.cloud_NearPrecipitationLevel.morning = cloudNearPrecipitationLevel.morning; current.cloud_NearPrecipitationLevel.noon = cloudNearPrecipitationLevel.noon; current.cloud_NearPrecipitationLevel.afternoon = cloudNearPrecipitationLevel.afternoon; current.cloud_NearPrecipitationLevel.midnight = cloudNearPrecipitationLevel.midnight;
                    }
                }
            }

            // Near view distance, four time-of-day fields.
            if ((controlling & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
            {
                // Near view distance buffer for this block only.
                Structs.daystate4_t cloudNearViewDistance;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    cloudNearViewDistance.morning = array[layer].interp.cloud_NearViewDistance.morning; cloudNearViewDistance.noon = array[layer].interp.cloud_NearViewDistance.noon; cloudNearViewDistance.afternoon = array[layer].interp.cloud_NearViewDistance.afternoon; cloudNearViewDistance.midnight = array[layer].interp.cloud_NearViewDistance.midnight;


                    if ((interpolating & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
                    {
                        Structs.daystate4_t beneath;
                        // The helper is given the near view distance top index, not any index from
                        // an earlier block.
                        if (__interp_up_cloud_NearViewDistance__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.25, beneath 1000, top 2000 gives 1000 * 0.75 + 2000
                            // * 0.25 = 1250.
                            float beneathWeight = 1.0f - fade;

                            cloudNearViewDistance.morning = (beneath.morning * beneathWeight) + (cloudNearViewDistance.morning * fade); cloudNearViewDistance.noon = (beneath.noon * beneathWeight) + (cloudNearViewDistance.noon * fade); cloudNearViewDistance.afternoon = (beneath.afternoon * beneathWeight) + (cloudNearViewDistance.afternoon * fade); cloudNearViewDistance.midnight = (beneath.midnight * beneathWeight) + (cloudNearViewDistance.midnight * fade);
                        }
                        // Writes the four near view distance fields to current.
                        current.cloud_NearViewDistance.morning = cloudNearViewDistance.morning; current.cloud_NearViewDistance.noon = cloudNearViewDistance.noon; current.cloud_NearViewDistance.afternoon = cloudNearViewDistance.afternoon; current.cloud_NearViewDistance.midnight = cloudNearViewDistance.midnight;
                    }
                }
            }

            // Precipitation level, four time-of-day fields.
            if ((controlling & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
            {
                // Precipitation level buffer. It is separate from the near precipitation level
                // handled two blocks above.
                Structs.daystate4_t cloudPrecipitationLevel;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    cloudPrecipitationLevel.morning = array[layer].interp.cloud_PrecipitationLevel.morning; cloudPrecipitationLevel.noon = array[layer].interp.cloud_PrecipitationLevel.noon; cloudPrecipitationLevel.afternoon = array[layer].interp.cloud_PrecipitationLevel.afternoon; cloudPrecipitationLevel.midnight = array[layer].interp.cloud_PrecipitationLevel.midnight;


                    if ((interpolating & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
                    {
                        Structs.daystate4_t beneath;
                        // When true, all four precipitation fields are mixed with the top layer's
                        // fade.
                        if (__interp_up_cloud_PrecipitationLevel__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.4, beneath 0.5, top 0 gives 0.5 * 0.6 = 0.3, so the
                            // level eases downward toward the top layer's 0.
                            float beneathWeight = 1.0f - fade;

                            cloudPrecipitationLevel.morning = (beneath.morning * beneathWeight) + (cloudPrecipitationLevel.morning * fade); cloudPrecipitationLevel.noon = (beneath.noon * beneathWeight) + (cloudPrecipitationLevel.noon * fade); cloudPrecipitationLevel.afternoon = (beneath.afternoon * beneathWeight) + (cloudPrecipitationLevel.afternoon * fade); cloudPrecipitationLevel.midnight = (beneath.midnight * beneathWeight) + (cloudPrecipitationLevel.midnight * fade);
                        }
                        // The four precipitation level fields in current are replaced.
                        current.cloud_PrecipitationLevel.morning = cloudPrecipitationLevel.morning; current.cloud_PrecipitationLevel.noon = cloudPrecipitationLevel.noon; current.cloud_PrecipitationLevel.afternoon = cloudPrecipitationLevel.afternoon; current.cloud_PrecipitationLevel.midnight = cloudPrecipitationLevel.midnight;
                    }
                }
            }

            // View distance, four time-of-day fields.
            if ((controlling & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
            {
                // View distance buffer, the last of the cloud time-of-day properties.
                Structs.daystate4_t cloudViewDistance;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    cloudViewDistance.morning = array[layer].interp.cloud_ViewDistance.morning; cloudViewDistance.noon = array[layer].interp.cloud_ViewDistance.noon; cloudViewDistance.afternoon = array[layer].interp.cloud_ViewDistance.afternoon; cloudViewDistance.midnight = array[layer].interp.cloud_ViewDistance.midnight;


                    if ((interpolating & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
                    {
                        Structs.daystate4_t beneath;
                        // The helper is called only for a fading view distance with a top layer
                        // present.
                        if (__interp_up_cloud_ViewDistance__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.9, beneath 500, top 1500 gives 500 * 0.1 + 1500 *
                            // 0.9 = 1400.
                            float beneathWeight = 1.0f - fade;

                            cloudViewDistance.morning = (beneath.morning * beneathWeight) + (cloudViewDistance.morning * fade); cloudViewDistance.noon = (beneath.noon * beneathWeight) + (cloudViewDistance.noon * fade); cloudViewDistance.afternoon = (beneath.afternoon * beneathWeight) + (cloudViewDistance.afternoon * fade); cloudViewDistance.midnight = (beneath.midnight * beneathWeight) + (cloudViewDistance.midnight * fade);
                        }
                        // Writes the four view distance fields to current.
                        current.cloud_ViewDistance.morning = cloudViewDistance.morning; current.cloud_ViewDistance.noon = cloudViewDistance.noon; current.cloud_ViewDistance.afternoon = cloudViewDistance.afternoon; current.cloud_ViewDistance.midnight = cloudViewDistance.midnight;
                    }
                }
            }

            // Only x of a to d is blended and written here. Any other components of the day light
            // brightness in current are left as they were.
            if ((controlling & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
            {
                // Uses the method-scope daySkyLightBrightness buffer declared zeroed at the start,
                // unlike the time-of-day blocks around it, which declare their own.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // Loads four floats: x of groups a, b, c and d from the top layer.
                    daySkyLightBrightness.a.x = array[layer].interp.daySky_LightBrightness.a.x; daySkyLightBrightness.b.x = array[layer].interp.daySky_LightBrightness.b.x; daySkyLightBrightness.c.x = array[layer].interp.daySky_LightBrightness.c.x; daySkyLightBrightness.d.x = array[layer].interp.daySky_LightBrightness.d.x;


                    if ((interpolating & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
                    {
                        Structs.M14 beneath;
                        // beneath is an M14, the same type as the buffer. Only its x fields are
                        // read in the blend.
                        if (__interp_up_daySky_LightBrightness__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            float beneathWeight = 1.0f - fade;

                            // Example for group a: fade 0.5, beneath 1, top 3 gives 2. Groups b, c
                            // and d are mixed with the same weights.
                            daySkyLightBrightness.a.x = (beneath.a.x * beneathWeight) + (daySkyLightBrightness.a.x * fade); daySkyLightBrightness.b.x = (beneath.b.x * beneathWeight) + (daySkyLightBrightness.b.x * fade); daySkyLightBrightness.c.x = (beneath.c.x * beneathWeight) + (daySkyLightBrightness.c.x * fade); daySkyLightBrightness.d.x = (beneath.d.x * beneathWeight) + (daySkyLightBrightness.d.x * fade);
                        }
                        // Writes x of groups a to d into current's day light brightness.
                        current.daySky_LightBrightness.a.x = daySkyLightBrightness.a.x; current.daySky_LightBrightness.b.x = daySkyLightBrightness.b.x; current.daySky_LightBrightness.c.x = daySkyLightBrightness.c.x; current.daySky_LightBrightness.d.x = daySkyLightBrightness.d.x;
                    }
                }
            }

            // Moon size, four time-of-day fields.
            if ((controlling & ModFlags.moon_Size) == ModFlags.moon_Size)
            {
                // Moon size buffer, a daystate4_t scoped to this block.
                Structs.daystate4_t moonSize;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.moon_Size) == ModFlags.moon_Size)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // Loads the moon size fields of the newest layer with the bit active.
                    moonSize.morning = array[layer].interp.moon_Size.morning; moonSize.noon = array[layer].interp.moon_Size.noon; moonSize.afternoon = array[layer].interp.moon_Size.afternoon; moonSize.midnight = array[layer].interp.moon_Size.midnight;


                    if ((interpolating & ModFlags.moon_Size) == ModFlags.moon_Size)
                    {
                        Structs.daystate4_t beneath;
                        if (__interp_up_moon_Size__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.3, beneath 1, top 2 gives 1 * 0.7 + 2 * 0.3 = 1.3.
                            float beneathWeight = 1.0f - fade;

                            moonSize.morning = (beneath.morning * beneathWeight) + (moonSize.morning * fade); moonSize.noon = (beneath.noon * beneathWeight) + (moonSize.noon * fade); moonSize.afternoon = (beneath.afternoon * beneathWeight) + (moonSize.afternoon * fade); moonSize.midnight = (beneath.midnight * beneathWeight) + (moonSize.midnight * fade);
                        }
                        // The four moon size fields in current are replaced.
                        current.moon_Size.morning = moonSize.morning; current.moon_Size.noon = moonSize.noon; current.moon_Size.afternoon = moonSize.afternoon; current.moon_Size.midnight = moonSize.midnight;
                    }
                }
            }

            // Night light brightness, x of a to d only, in nightSkyLightBrightness.
            if ((controlling & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
            {
                // Night light brightness uses the zeroed method-scope M14 buffer and, like the day
                // block, touches only x of a to d.
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // Four x values are loaded from the top layer.
                    nightSkyLightBrightness.a.x = array[layer].interp.nightSky_LightBrightness.a.x; nightSkyLightBrightness.b.x = array[layer].interp.nightSky_LightBrightness.b.x; nightSkyLightBrightness.c.x = array[layer].interp.nightSky_LightBrightness.c.x; nightSkyLightBrightness.d.x = array[layer].interp.nightSky_LightBrightness.d.x;


                    if ((interpolating & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
                    {
                        Structs.M14 beneath;
                        // A false return sends those four x values to current unblended.
                        if (__interp_up_nightSky_LightBrightness__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            float beneathWeight = 1.0f - fade;

                            // Example for one group: fade 0.75, beneath 0, top 4 gives 3.
                            nightSkyLightBrightness.a.x = (beneath.a.x * beneathWeight) + (nightSkyLightBrightness.a.x * fade); nightSkyLightBrightness.b.x = (beneath.b.x * beneathWeight) + (nightSkyLightBrightness.b.x * fade); nightSkyLightBrightness.c.x = (beneath.c.x * beneathWeight) + (nightSkyLightBrightness.c.x * fade); nightSkyLightBrightness.d.x = (beneath.d.x * beneathWeight) + (nightSkyLightBrightness.d.x * fade);
                        }
                        // Writes x of groups a to d into current's night light brightness.
                        current.nightSky_LightBrightness.a.x = nightSkyLightBrightness.a.x; current.nightSky_LightBrightness.b.x = nightSkyLightBrightness.b.x; current.nightSky_LightBrightness.c.x = nightSkyLightBrightness.c.x; current.nightSky_LightBrightness.d.x = nightSkyLightBrightness.d.x;
                    }
                }
            }

            // Rain cloud cover, four time-of-day fields.
            if ((controlling & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
            {
                // Rain cloud cover buffer, scoped to this block and separate from cloud cover.
                Structs.daystate4_t rainCloudCover;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // Loads the four rain cloud cover fields from the top layer.
                    rainCloudCover.morning = array[layer].interp.rainCloud_Cover.morning; rainCloudCover.noon = array[layer].interp.rainCloud_Cover.noon; rainCloudCover.afternoon = array[layer].interp.rainCloud_Cover.afternoon; rainCloudCover.midnight = array[layer].interp.rainCloud_Cover.midnight;


                    if ((interpolating & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
                    {
                        Structs.daystate4_t beneath;
                        if (__interp_up_rainCloud_Cover__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.5, beneath 0.2, top 0.6 gives 0.4.
                            float beneathWeight = 1.0f - fade;

                            rainCloudCover.morning = (beneath.morning * beneathWeight) + (rainCloudCover.morning * fade); rainCloudCover.noon = (beneath.noon * beneathWeight) + (rainCloudCover.noon * fade); rainCloudCover.afternoon = (beneath.afternoon * beneathWeight) + (rainCloudCover.afternoon * fade); rainCloudCover.midnight = (beneath.midnight * beneathWeight) + (rainCloudCover.midnight * fade);
                        }
                        // The four rain cloud cover fields in current are replaced.
                        current.rainCloud_Cover.morning = rainCloudCover.morning; current.rainCloud_Cover.noon = rainCloudCover.noon; current.rainCloud_Cover.afternoon = rainCloudCover.afternoon; current.rainCloud_Cover.midnight = rainCloudCover.midnight;
                    }
                }
            }

            // Single-value properties. Example: fade 0.5, beneath 0, top 1 gives 0.5.
            if ((controlling & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
            {
                // V1 buffer declared per block and not zeroed. Its single field x is set from the
                // top layer before it is read.
                Structs.V1 weatherDropletLevel;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // One float loaded from the newest layer with droplet level active.
                    weatherDropletLevel.x = array[layer].interp.weather_DropletLevel.x;

                    if ((interpolating & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
                    {
                        Structs.V1 beneath;
                        // beneath is another V1. Only its x is read when the helper returns true.
                        if (__interp_up_weather_DropletLevel__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            float beneathWeight = 1.0f - fade;

                            // Same weighting for a single value: fade 0.2, beneath 5, top 10 gives
                            // 5 * 0.8 + 10 * 0.2 = 6.
                            weatherDropletLevel.x = (beneath.x * beneathWeight) + (weatherDropletLevel.x * fade);
                        }
                        // Writes the single droplet level value to current.
                        current.weather_DropletLevel.x = weatherDropletLevel.x;
                    }
                }
            }

            // Heavy rain level, one value.
            if ((controlling & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
            {
                // Heavy rain level buffer, one value, block-scoped.
                Structs.V1 weatherHeavyRainLevel;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // Loads x from the top layer for heavy rain level.
                    weatherHeavyRainLevel.x = array[layer].interp.weather_HeavyRainLevel.x;

                    if ((interpolating & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
                    {
                        Structs.V1 beneath;
                        // A false return leaves the top value in place, and it is written to
                        // current below.
                        if (__interp_up_weather_HeavyRainLevel__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            // Example: fade 0.6, beneath 0.5, top 1 gives 0.5 * 0.4 + 1 * 0.6 =
                            // 0.8.
                            float beneathWeight = 1.0f - fade;

                            weatherHeavyRainLevel.x = (beneath.x * beneathWeight) + (weatherHeavyRainLevel.x * fade);
                        }
                        // Writes the heavy rain level to current.
                        current.weather_HeavyRainLevel.x = weatherHeavyRainLevel.x;
                    }
                }
            }

            // Lightning frequency, one value.
            if ((controlling & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
            {
                // Lightning frequency buffer, one value, filled from the top layer before any
                // read.
                Structs.V1 weatherLightningFrequency;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // Loads x from the newest layer with lightning frequency active.
                    weatherLightningFrequency.x = array[layer].interp.weather_LightningFrequency.x;

                    if ((interpolating & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
                    {
                        Structs.V1 beneath;
                        // The helper is asked for the lightning frequency beneath the top layer.
                        if (__interp_up_weather_LightningFrequency__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            float beneathWeight = 1.0f - fade;

                            // Example: fade 0.2, beneath 0, top 10 gives 2.
                            weatherLightningFrequency.x = (beneath.x * beneathWeight) + (weatherLightningFrequency.x * fade);
                        }
                        // Writes the lightning frequency to current.
                        current.weather_LightningFrequency.x = weatherLightningFrequency.x;
                    }
                }
            }

            // Light rain level, one value.
            if ((controlling & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
            {
                // Light rain level, the last property handled in the blend pass.
                Structs.V1 weatherLightRainLevel;
                int topIndex = size - 1;
                for (; topIndex >= 0; --topIndex)
                {
                    if ((array[topIndex].activeFlags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
                        break;
                }

                if (topIndex != -1)
                {
                    int layer = topIndex;
                    // Loads x from the top layer for light rain level.
                    weatherLightRainLevel.x = array[layer].interp.weather_LightRainLevel.x;

                    if ((interpolating & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
                    {
                        Structs.V1 beneath;
                        // A false return writes the top layer's light rain level unblended.
                        if (__interp_up_weather_LightRainLevel__(layer, out beneath))
                        {
                            float fade = array[layer].fade;
                            float beneathWeight = 1.0f - fade;

                            // Example: fade 0.5, beneath 0.2, top 0.4 gives 0.3.
                            weatherLightRainLevel.x = (beneath.x * beneathWeight) + (weatherLightRainLevel.x * fade);
                        }
                        // Last write to current in this method. The loop below tests only the
                        // layers' flags and calls Remove.
                        current.weather_LightRainLevel.x = weatherLightRainLevel.x;
                    }
                }
            }

            // Removes layers left with no flags at all, including those emptied by the stripping
            // loop in this same step. The first pass could not catch those, because it had already
            // visited them.
            for (int i = 0; i < size; ++i)
            {
                // Unlike the first pass, this removal does not depend on interpolating. A layer
                // with flags None holds nothing that a fade could still need.
                if (array[i].flags == ModFlags.None)
                    Remove(i--);
            }

            // Reflects the state at entry, captured before any fade finished in this step.
            return wasInterpolating;
        }
    }
}
