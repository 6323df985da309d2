/*
 * Replaces parts of a blended sky state that ended up with no positive weight: for each of the
 * thirty members checked here, a summed weight of zero or less causes that member in sumState to
 * be overwritten with the matching value from fallbackState. Because of ref, the caller's sumState
 * and sum are changed in place, while fallbackState is only read. Each replaced member gets weight
 * one and has its bit OR-ed into the result, so the returned ModFlags list exactly the members
 * taken from the fallback. Each block reads and writes only its own member, so the order of the
 * blocks does not change the outcome.
 */
using System;
using UnityEngine;

namespace Facepunch.Sky
{
    public partial struct Mod : IEquatable<Mod>
    {
        // For every member whose summed weight is zero or less, copies the value from `fallbackState` into
        // `sumState`, sets that weight to one and marks the member in the returned flags.
        public static ModFlags Fallback(ref Mod fallbackState, ref Mod sumState, ref ModWeight sum)
        {
            // Starts with no bits set. If every checked weight is above zero, or is NaN, no branch
            // runs: the method returns ModFlags.None and leaves sumState and sum untouched.
            ModFlags flags = ModFlags.None;

            // The test is <= rather than ==, so negative weights also fall back, as do 0f and -0f.
            // A NaN weight compares false and keeps whatever sumState holds. For example, a weight
            // of -0.2 takes the fallback, while a weight of 0.0001 keeps the summed value, however
            // small it is.
            if (sum.cloud_ColorVariance <= 0f)
            {
                // The member is copied one float at a time: four parts i, j, k and l, each with an
                // a and a b triple of x, y and z, for 24 assignments. The summed value in sumState
                // is discarded, not blended. If the caller passes the same variable for
                // fallbackState and sumState, these copies change nothing, but the flag and weight
                // below are still set.
                sumState.cloud_ColorVariance.i.a.x = fallbackState.cloud_ColorVariance.i.a.x;
                sumState.cloud_ColorVariance.i.a.y = fallbackState.cloud_ColorVariance.i.a.y;
                sumState.cloud_ColorVariance.i.a.z = fallbackState.cloud_ColorVariance.i.a.z;
                sumState.cloud_ColorVariance.i.b.x = fallbackState.cloud_ColorVariance.i.b.x;
                sumState.cloud_ColorVariance.i.b.y = fallbackState.cloud_ColorVariance.i.b.y;
                sumState.cloud_ColorVariance.i.b.z = fallbackState.cloud_ColorVariance.i.b.z;
                sumState.cloud_ColorVariance.j.a.x = fallbackState.cloud_ColorVariance.j.a.x;
                sumState.cloud_ColorVariance.j.a.y = fallbackState.cloud_ColorVariance.j.a.y;
                sumState.cloud_ColorVariance.j.a.z = fallbackState.cloud_ColorVariance.j.a.z;
                sumState.cloud_ColorVariance.j.b.x = fallbackState.cloud_ColorVariance.j.b.x;
                sumState.cloud_ColorVariance.j.b.y = fallbackState.cloud_ColorVariance.j.b.y;
                sumState.cloud_ColorVariance.j.b.z = fallbackState.cloud_ColorVariance.j.b.z;
                sumState.cloud_ColorVariance.k.a.x = fallbackState.cloud_ColorVariance.k.a.x;
                sumState.cloud_ColorVariance.k.a.y = fallbackState.cloud_ColorVariance.k.a.y;
                sumState.cloud_ColorVariance.k.a.z = fallbackState.cloud_ColorVariance.k.a.z;
                sumState.cloud_ColorVariance.k.b.x = fallbackState.cloud_ColorVariance.k.b.x;
                sumState.cloud_ColorVariance.k.b.y = fallbackState.cloud_ColorVariance.k.b.y;
                sumState.cloud_ColorVariance.k.b.z = fallbackState.cloud_ColorVariance.k.b.z;
                sumState.cloud_ColorVariance.l.a.x = fallbackState.cloud_ColorVariance.l.a.x;
                sumState.cloud_ColorVariance.l.a.y = fallbackState.cloud_ColorVariance.l.a.y;
                sumState.cloud_ColorVariance.l.a.z = fallbackState.cloud_ColorVariance.l.a.z;
                sumState.cloud_ColorVariance.l.b.x = fallbackState.cloud_ColorVariance.l.b.x;
                sumState.cloud_ColorVariance.l.b.y = fallbackState.cloud_ColorVariance.l.b.y;
                sumState.cloud_ColorVariance.l.b.z = fallbackState.cloud_ColorVariance.l.b.z;
                // The flag is set only inside this branch, next to the copy. This lets the caller
                // tell a fallback value apart from a real sum for this member.
                flags |= ModFlags.cloud_ColorVariance;
                // With the weight reset to one, a later division of the member by its weight would
                // return the copied value unchanged (0.6 / 1 = 0.6). It also means that a second
                // call with the same sum skips this block, because 1 > 0, and so does not report
                // the member again.
                sum.cloud_ColorVariance = 1f;
            }
            // The near variant is judged only by its own weight. A zero weight here falls back
            // even when cloud_ColorVariance had a positive weight, and the reverse also holds.
            if (sum.cloud_NearColorVariance <= 0f)
            {
                // Uses the same 24-float layout as cloud_ColorVariance (i, j, k, l × a, b × x, y,
                // z), copied from the fallback field of the same name.
                sumState.cloud_NearColorVariance.i.a.x = fallbackState.cloud_NearColorVariance.i.a.x;
                sumState.cloud_NearColorVariance.i.a.y = fallbackState.cloud_NearColorVariance.i.a.y;
                sumState.cloud_NearColorVariance.i.a.z = fallbackState.cloud_NearColorVariance.i.a.z;
                sumState.cloud_NearColorVariance.i.b.x = fallbackState.cloud_NearColorVariance.i.b.x;
                sumState.cloud_NearColorVariance.i.b.y = fallbackState.cloud_NearColorVariance.i.b.y;
                sumState.cloud_NearColorVariance.i.b.z = fallbackState.cloud_NearColorVariance.i.b.z;
                sumState.cloud_NearColorVariance.j.a.x = fallbackState.cloud_NearColorVariance.j.a.x;
                sumState.cloud_NearColorVariance.j.a.y = fallbackState.cloud_NearColorVariance.j.a.y;
                sumState.cloud_NearColorVariance.j.a.z = fallbackState.cloud_NearColorVariance.j.a.z;
                sumState.cloud_NearColorVariance.j.b.x = fallbackState.cloud_NearColorVariance.j.b.x;
                sumState.cloud_NearColorVariance.j.b.y = fallbackState.cloud_NearColorVariance.j.b.y;
                sumState.cloud_NearColorVariance.j.b.z = fallbackState.cloud_NearColorVariance.j.b.z;
                sumState.cloud_NearColorVariance.k.a.x = fallbackState.cloud_NearColorVariance.k.a.x;
                sumState.cloud_NearColorVariance.k.a.y = fallbackState.cloud_NearColorVariance.k.a.y;
                sumState.cloud_NearColorVariance.k.a.z = fallbackState.cloud_NearColorVariance.k.a.z;
                sumState.cloud_NearColorVariance.k.b.x = fallbackState.cloud_NearColorVariance.k.b.x;
                sumState.cloud_NearColorVariance.k.b.y = fallbackState.cloud_NearColorVariance.k.b.y;
                sumState.cloud_NearColorVariance.k.b.z = fallbackState.cloud_NearColorVariance.k.b.z;
                sumState.cloud_NearColorVariance.l.a.x = fallbackState.cloud_NearColorVariance.l.a.x;
                sumState.cloud_NearColorVariance.l.a.y = fallbackState.cloud_NearColorVariance.l.a.y;
                sumState.cloud_NearColorVariance.l.a.z = fallbackState.cloud_NearColorVariance.l.a.z;
                sumState.cloud_NearColorVariance.l.b.x = fallbackState.cloud_NearColorVariance.l.b.x;
                sumState.cloud_NearColorVariance.l.b.y = fallbackState.cloud_NearColorVariance.l.b.y;
                sumState.cloud_NearColorVariance.l.b.z = fallbackState.cloud_NearColorVariance.l.b.z;
                // Each flag is OR-ed in, so bits set by earlier blocks are kept. With both
                // colour-variance weights at zero, flags now holds cloud_ColorVariance |
                // cloud_NearColorVariance.
                flags |= ModFlags.cloud_NearColorVariance;
                // The weight is overwritten rather than added to, so a starting weight of -3 ends
                // as exactly 1, not -2.
                sum.cloud_NearColorVariance = 1f;
            }
            // Fog has the widest parts in this method: each of the parts a through d carries six
            // components, x, y, z, w, u and v.
            if (sum.weather_Fog <= 0f)
            {
                // 4 parts × 6 components gives 24 assignments. If a component is added to the fog
                // type, it needs its own line here; otherwise that component keeps its summed
                // value while the rest take the fallback.
                sumState.weather_Fog.a.x = fallbackState.weather_Fog.a.x;
                sumState.weather_Fog.a.y = fallbackState.weather_Fog.a.y;
                sumState.weather_Fog.a.z = fallbackState.weather_Fog.a.z;
                sumState.weather_Fog.a.w = fallbackState.weather_Fog.a.w;
                sumState.weather_Fog.a.u = fallbackState.weather_Fog.a.u;
                sumState.weather_Fog.a.v = fallbackState.weather_Fog.a.v;
                sumState.weather_Fog.b.x = fallbackState.weather_Fog.b.x;
                sumState.weather_Fog.b.y = fallbackState.weather_Fog.b.y;
                sumState.weather_Fog.b.z = fallbackState.weather_Fog.b.z;
                sumState.weather_Fog.b.w = fallbackState.weather_Fog.b.w;
                sumState.weather_Fog.b.u = fallbackState.weather_Fog.b.u;
                sumState.weather_Fog.b.v = fallbackState.weather_Fog.b.v;
                sumState.weather_Fog.c.x = fallbackState.weather_Fog.c.x;
                sumState.weather_Fog.c.y = fallbackState.weather_Fog.c.y;
                sumState.weather_Fog.c.z = fallbackState.weather_Fog.c.z;
                sumState.weather_Fog.c.w = fallbackState.weather_Fog.c.w;
                sumState.weather_Fog.c.u = fallbackState.weather_Fog.c.u;
                sumState.weather_Fog.c.v = fallbackState.weather_Fog.c.v;
                sumState.weather_Fog.d.x = fallbackState.weather_Fog.d.x;
                sumState.weather_Fog.d.y = fallbackState.weather_Fog.d.y;
                sumState.weather_Fog.d.z = fallbackState.weather_Fog.d.z;
                sumState.weather_Fog.d.w = fallbackState.weather_Fog.d.w;
                sumState.weather_Fog.d.u = fallbackState.weather_Fog.d.u;
                sumState.weather_Fog.d.v = fallbackState.weather_Fog.d.v;
                // The copy, the flag and the weight reset all sit in one branch. A member is
                // therefore never flagged without being copied, and never copied without its
                // weight becoming one.
                flags |= ModFlags.weather_Fog;
                sum.weather_Fog = 1f;
            }
            // Scattering has four parts, a to d, with five components each (x, y, z, w, u), 20
            // values in all. Unlike fog, it has no v component.
            if (sum.daySky_Scattering <= 0f)
            {
                // As in every block, each component is read from the same-named field of
                // fallbackState. Nothing is scaled or clamped on the way.
                sumState.daySky_Scattering.a.x = fallbackState.daySky_Scattering.a.x;
                sumState.daySky_Scattering.a.y = fallbackState.daySky_Scattering.a.y;
                sumState.daySky_Scattering.a.z = fallbackState.daySky_Scattering.a.z;
                sumState.daySky_Scattering.a.w = fallbackState.daySky_Scattering.a.w;
                sumState.daySky_Scattering.a.u = fallbackState.daySky_Scattering.a.u;
                sumState.daySky_Scattering.b.x = fallbackState.daySky_Scattering.b.x;
                sumState.daySky_Scattering.b.y = fallbackState.daySky_Scattering.b.y;
                sumState.daySky_Scattering.b.z = fallbackState.daySky_Scattering.b.z;
                sumState.daySky_Scattering.b.w = fallbackState.daySky_Scattering.b.w;
                sumState.daySky_Scattering.b.u = fallbackState.daySky_Scattering.b.u;
                sumState.daySky_Scattering.c.x = fallbackState.daySky_Scattering.c.x;
                sumState.daySky_Scattering.c.y = fallbackState.daySky_Scattering.c.y;
                sumState.daySky_Scattering.c.z = fallbackState.daySky_Scattering.c.z;
                sumState.daySky_Scattering.c.w = fallbackState.daySky_Scattering.c.w;
                sumState.daySky_Scattering.c.u = fallbackState.daySky_Scattering.c.u;
                sumState.daySky_Scattering.d.x = fallbackState.daySky_Scattering.d.x;
                sumState.daySky_Scattering.d.y = fallbackState.daySky_Scattering.d.y;
                sumState.daySky_Scattering.d.z = fallbackState.daySky_Scattering.d.z;
                sumState.daySky_Scattering.d.w = fallbackState.daySky_Scattering.d.w;
                sumState.daySky_Scattering.d.u = fallbackState.daySky_Scattering.d.u;
                flags |= ModFlags.daySky_Scattering;
                sum.daySky_Scattering = 1f;
            }
            // The night scattering block matches the day block field for field but has its own
            // weight, so day and night fall back independently. With a day weight of 0.5 and a
            // night weight of 0, only the night values are replaced and only the
            // nightSky_Scattering bit is set.
            if (sum.nightSky_Scattering <= 0f)
            {
                // Copies 20 values, a to d × x, y, z, w, u, the same shape as daySky_Scattering.
                sumState.nightSky_Scattering.a.x = fallbackState.nightSky_Scattering.a.x;
                sumState.nightSky_Scattering.a.y = fallbackState.nightSky_Scattering.a.y;
                sumState.nightSky_Scattering.a.z = fallbackState.nightSky_Scattering.a.z;
                sumState.nightSky_Scattering.a.w = fallbackState.nightSky_Scattering.a.w;
                sumState.nightSky_Scattering.a.u = fallbackState.nightSky_Scattering.a.u;
                sumState.nightSky_Scattering.b.x = fallbackState.nightSky_Scattering.b.x;
                sumState.nightSky_Scattering.b.y = fallbackState.nightSky_Scattering.b.y;
                sumState.nightSky_Scattering.b.z = fallbackState.nightSky_Scattering.b.z;
                sumState.nightSky_Scattering.b.w = fallbackState.nightSky_Scattering.b.w;
                sumState.nightSky_Scattering.b.u = fallbackState.nightSky_Scattering.b.u;
                sumState.nightSky_Scattering.c.x = fallbackState.nightSky_Scattering.c.x;
                sumState.nightSky_Scattering.c.y = fallbackState.nightSky_Scattering.c.y;
                sumState.nightSky_Scattering.c.z = fallbackState.nightSky_Scattering.c.z;
                sumState.nightSky_Scattering.c.w = fallbackState.nightSky_Scattering.c.w;
                sumState.nightSky_Scattering.c.u = fallbackState.nightSky_Scattering.c.u;
                sumState.nightSky_Scattering.d.x = fallbackState.nightSky_Scattering.d.x;
                sumState.nightSky_Scattering.d.y = fallbackState.nightSky_Scattering.d.y;
                sumState.nightSky_Scattering.d.z = fallbackState.nightSky_Scattering.d.z;
                sumState.nightSky_Scattering.d.w = fallbackState.nightSky_Scattering.d.w;
                sumState.nightSky_Scattering.d.u = fallbackState.nightSky_Scattering.d.u;
                flags |= ModFlags.nightSky_Scattering;
                sum.nightSky_Scattering = 1f;
            }
            // Light intensity has four components per part (x, y, z, w), 16 copies in all.
            if (sum.daySky_LightIntensity <= 0f)
            {
                // Each part a to d is copied in full before the next one begins. None of these
                // assignments reads another sumState value, so their order within the block does
                // not matter.
                sumState.daySky_LightIntensity.a.x = fallbackState.daySky_LightIntensity.a.x;
                sumState.daySky_LightIntensity.a.y = fallbackState.daySky_LightIntensity.a.y;
                sumState.daySky_LightIntensity.a.z = fallbackState.daySky_LightIntensity.a.z;
                sumState.daySky_LightIntensity.a.w = fallbackState.daySky_LightIntensity.a.w;
                sumState.daySky_LightIntensity.b.x = fallbackState.daySky_LightIntensity.b.x;
                sumState.daySky_LightIntensity.b.y = fallbackState.daySky_LightIntensity.b.y;
                sumState.daySky_LightIntensity.b.z = fallbackState.daySky_LightIntensity.b.z;
                sumState.daySky_LightIntensity.b.w = fallbackState.daySky_LightIntensity.b.w;
                sumState.daySky_LightIntensity.c.x = fallbackState.daySky_LightIntensity.c.x;
                sumState.daySky_LightIntensity.c.y = fallbackState.daySky_LightIntensity.c.y;
                sumState.daySky_LightIntensity.c.z = fallbackState.daySky_LightIntensity.c.z;
                sumState.daySky_LightIntensity.c.w = fallbackState.daySky_LightIntensity.c.w;
                sumState.daySky_LightIntensity.d.x = fallbackState.daySky_LightIntensity.d.x;
                sumState.daySky_LightIntensity.d.y = fallbackState.daySky_LightIntensity.d.y;
                sumState.daySky_LightIntensity.d.z = fallbackState.daySky_LightIntensity.d.z;
                sumState.daySky_LightIntensity.d.w = fallbackState.daySky_LightIntensity.d.w;
                flags |= ModFlags.daySky_LightIntensity;
                sum.daySky_LightIntensity = 1f;
            }
            // Night light intensity follows the day layout. Its flag is a separate bit, so a
            // caller can see when only one of the pair came from fallbackState.
            if (sum.nightSky_LightIntensity <= 0f)
            {
                // The same 16 assignments as the day block, reading from and writing to the
                // nightSky_LightIntensity fields.
                sumState.nightSky_LightIntensity.a.x = fallbackState.nightSky_LightIntensity.a.x;
                sumState.nightSky_LightIntensity.a.y = fallbackState.nightSky_LightIntensity.a.y;
                sumState.nightSky_LightIntensity.a.z = fallbackState.nightSky_LightIntensity.a.z;
                sumState.nightSky_LightIntensity.a.w = fallbackState.nightSky_LightIntensity.a.w;
                sumState.nightSky_LightIntensity.b.x = fallbackState.nightSky_LightIntensity.b.x;
                sumState.nightSky_LightIntensity.b.y = fallbackState.nightSky_LightIntensity.b.y;
                sumState.nightSky_LightIntensity.b.z = fallbackState.nightSky_LightIntensity.b.z;
                sumState.nightSky_LightIntensity.b.w = fallbackState.nightSky_LightIntensity.b.w;
                sumState.nightSky_LightIntensity.c.x = fallbackState.nightSky_LightIntensity.c.x;
                sumState.nightSky_LightIntensity.c.y = fallbackState.nightSky_LightIntensity.c.y;
                sumState.nightSky_LightIntensity.c.z = fallbackState.nightSky_LightIntensity.c.z;
                sumState.nightSky_LightIntensity.c.w = fallbackState.nightSky_LightIntensity.c.w;
                sumState.nightSky_LightIntensity.d.x = fallbackState.nightSky_LightIntensity.d.x;
                sumState.nightSky_LightIntensity.d.y = fallbackState.nightSky_LightIntensity.d.y;
                sumState.nightSky_LightIntensity.d.z = fallbackState.nightSky_LightIntensity.d.z;
                sumState.nightSky_LightIntensity.d.w = fallbackState.nightSky_LightIntensity.d.w;
                flags |= ModFlags.nightSky_LightIntensity;
                sum.nightSky_LightIntensity = 1f;
            }
            // Ambient intensity has the same 16-value shape (a to d, x to w) as the
            // light-intensity members, but is checked against its own sky_ambientIntensity weight.
            if (sum.sky_ambientIntensity <= 0f)
            {
                sumState.sky_ambientIntensity.a.x = fallbackState.sky_ambientIntensity.a.x;
                sumState.sky_ambientIntensity.a.y = fallbackState.sky_ambientIntensity.a.y;
                sumState.sky_ambientIntensity.a.z = fallbackState.sky_ambientIntensity.a.z;
                sumState.sky_ambientIntensity.a.w = fallbackState.sky_ambientIntensity.a.w;
                sumState.sky_ambientIntensity.b.x = fallbackState.sky_ambientIntensity.b.x;
                sumState.sky_ambientIntensity.b.y = fallbackState.sky_ambientIntensity.b.y;
                sumState.sky_ambientIntensity.b.z = fallbackState.sky_ambientIntensity.b.z;
                sumState.sky_ambientIntensity.b.w = fallbackState.sky_ambientIntensity.b.w;
                sumState.sky_ambientIntensity.c.x = fallbackState.sky_ambientIntensity.c.x;
                sumState.sky_ambientIntensity.c.y = fallbackState.sky_ambientIntensity.c.y;
                sumState.sky_ambientIntensity.c.z = fallbackState.sky_ambientIntensity.c.z;
                sumState.sky_ambientIntensity.c.w = fallbackState.sky_ambientIntensity.c.w;
                sumState.sky_ambientIntensity.d.x = fallbackState.sky_ambientIntensity.d.x;
                sumState.sky_ambientIntensity.d.y = fallbackState.sky_ambientIntensity.d.y;
                sumState.sky_ambientIntensity.d.z = fallbackState.sky_ambientIntensity.d.z;
                sumState.sky_ambientIntensity.d.w = fallbackState.sky_ambientIntensity.d.w;
                flags |= ModFlags.sky_ambientIntensity;
                // Once this member has weight one, a check elsewhere that a weight is positive
                // would pass for it, even though no blended source contributed.
                sum.sky_ambientIntensity = 1f;
            }
            // A run of members with three components per part starts here: parts a to d, each with
            // x, y and z, giving 12 values per member.
            if (sum.cloud_NearSpeed <= 0f)
            {
                // Only this member's twelve values are written. cloud_Speed is left to its own
                // check below.
                sumState.cloud_NearSpeed.a.x = fallbackState.cloud_NearSpeed.a.x;
                sumState.cloud_NearSpeed.a.y = fallbackState.cloud_NearSpeed.a.y;
                sumState.cloud_NearSpeed.a.z = fallbackState.cloud_NearSpeed.a.z;
                sumState.cloud_NearSpeed.b.x = fallbackState.cloud_NearSpeed.b.x;
                sumState.cloud_NearSpeed.b.y = fallbackState.cloud_NearSpeed.b.y;
                sumState.cloud_NearSpeed.b.z = fallbackState.cloud_NearSpeed.b.z;
                sumState.cloud_NearSpeed.c.x = fallbackState.cloud_NearSpeed.c.x;
                sumState.cloud_NearSpeed.c.y = fallbackState.cloud_NearSpeed.c.y;
                sumState.cloud_NearSpeed.c.z = fallbackState.cloud_NearSpeed.c.z;
                sumState.cloud_NearSpeed.d.x = fallbackState.cloud_NearSpeed.d.x;
                sumState.cloud_NearSpeed.d.y = fallbackState.cloud_NearSpeed.d.y;
                sumState.cloud_NearSpeed.d.z = fallbackState.cloud_NearSpeed.d.z;
                flags |= ModFlags.cloud_NearSpeed;
                sum.cloud_NearSpeed = 1f;
            }
            // Checked after cloud_NearSpeed, but neither block reads the other's data, so swapping
            // them would give the same flags and state.
            if (sum.cloud_Speed <= 0f)
            {
                // 12 assignments, a to d × x, y, z, copied as in the near-speed block.
                sumState.cloud_Speed.a.x = fallbackState.cloud_Speed.a.x;
                sumState.cloud_Speed.a.y = fallbackState.cloud_Speed.a.y;
                sumState.cloud_Speed.a.z = fallbackState.cloud_Speed.a.z;
                sumState.cloud_Speed.b.x = fallbackState.cloud_Speed.b.x;
                sumState.cloud_Speed.b.y = fallbackState.cloud_Speed.b.y;
                sumState.cloud_Speed.b.z = fallbackState.cloud_Speed.b.z;
                sumState.cloud_Speed.c.x = fallbackState.cloud_Speed.c.x;
                sumState.cloud_Speed.c.y = fallbackState.cloud_Speed.c.y;
                sumState.cloud_Speed.c.z = fallbackState.cloud_Speed.c.z;
                sumState.cloud_Speed.d.x = fallbackState.cloud_Speed.d.x;
                sumState.cloud_Speed.d.y = fallbackState.cloud_Speed.d.y;
                sumState.cloud_Speed.d.z = fallbackState.cloud_Speed.d.z;
                flags |= ModFlags.cloud_Speed;
                sum.cloud_Speed = 1f;
            }
            // The daytime light frequencies follow the same 12-value pattern and fall back only on
            // their own weight.
            if (sum.daySky_LightFrequencies <= 0f)
            {
                // Every component of every part is taken from the fallback, so a member never ends
                // up half summed and half fallback.
                sumState.daySky_LightFrequencies.a.x = fallbackState.daySky_LightFrequencies.a.x;
                sumState.daySky_LightFrequencies.a.y = fallbackState.daySky_LightFrequencies.a.y;
                sumState.daySky_LightFrequencies.a.z = fallbackState.daySky_LightFrequencies.a.z;
                sumState.daySky_LightFrequencies.b.x = fallbackState.daySky_LightFrequencies.b.x;
                sumState.daySky_LightFrequencies.b.y = fallbackState.daySky_LightFrequencies.b.y;
                sumState.daySky_LightFrequencies.b.z = fallbackState.daySky_LightFrequencies.b.z;
                sumState.daySky_LightFrequencies.c.x = fallbackState.daySky_LightFrequencies.c.x;
                sumState.daySky_LightFrequencies.c.y = fallbackState.daySky_LightFrequencies.c.y;
                sumState.daySky_LightFrequencies.c.z = fallbackState.daySky_LightFrequencies.c.z;
                sumState.daySky_LightFrequencies.d.x = fallbackState.daySky_LightFrequencies.d.x;
                sumState.daySky_LightFrequencies.d.y = fallbackState.daySky_LightFrequencies.d.y;
                sumState.daySky_LightFrequencies.d.z = fallbackState.daySky_LightFrequencies.d.z;
                flags |= ModFlags.daySky_LightFrequencies;
                sum.daySky_LightFrequencies = 1f;
            }
            // Day radii have the a to d × x, y, z shape. A weight of exactly zero, which a sum of
            // all-zero contributions would give, takes this branch.
            if (sum.daySky_Radii <= 0f)
            {
                // The copied radii are not checked for range here. Whatever fallbackState holds,
                // including zero or negative numbers, reaches sumState as it is.
                sumState.daySky_Radii.a.x = fallbackState.daySky_Radii.a.x;
                sumState.daySky_Radii.a.y = fallbackState.daySky_Radii.a.y;
                sumState.daySky_Radii.a.z = fallbackState.daySky_Radii.a.z;
                sumState.daySky_Radii.b.x = fallbackState.daySky_Radii.b.x;
                sumState.daySky_Radii.b.y = fallbackState.daySky_Radii.b.y;
                sumState.daySky_Radii.b.z = fallbackState.daySky_Radii.b.z;
                sumState.daySky_Radii.c.x = fallbackState.daySky_Radii.c.x;
                sumState.daySky_Radii.c.y = fallbackState.daySky_Radii.c.y;
                sumState.daySky_Radii.c.z = fallbackState.daySky_Radii.c.z;
                sumState.daySky_Radii.d.x = fallbackState.daySky_Radii.d.x;
                sumState.daySky_Radii.d.y = fallbackState.daySky_Radii.d.y;
                sumState.daySky_Radii.d.z = fallbackState.daySky_Radii.d.z;
                flags |= ModFlags.daySky_Radii;
                sum.daySky_Radii = 1f;
            }
            // The night light frequencies mirror the day block. Their separate weight and flag
            // mean a day value can stay summed while the night value falls back.
            if (sum.nightSky_LightFrequencies <= 0f)
            {
                sumState.nightSky_LightFrequencies.a.x = fallbackState.nightSky_LightFrequencies.a.x;
                sumState.nightSky_LightFrequencies.a.y = fallbackState.nightSky_LightFrequencies.a.y;
                sumState.nightSky_LightFrequencies.a.z = fallbackState.nightSky_LightFrequencies.a.z;
                sumState.nightSky_LightFrequencies.b.x = fallbackState.nightSky_LightFrequencies.b.x;
                sumState.nightSky_LightFrequencies.b.y = fallbackState.nightSky_LightFrequencies.b.y;
                sumState.nightSky_LightFrequencies.b.z = fallbackState.nightSky_LightFrequencies.b.z;
                sumState.nightSky_LightFrequencies.c.x = fallbackState.nightSky_LightFrequencies.c.x;
                sumState.nightSky_LightFrequencies.c.y = fallbackState.nightSky_LightFrequencies.c.y;
                sumState.nightSky_LightFrequencies.c.z = fallbackState.nightSky_LightFrequencies.c.z;
                sumState.nightSky_LightFrequencies.d.x = fallbackState.nightSky_LightFrequencies.d.x;
                sumState.nightSky_LightFrequencies.d.y = fallbackState.nightSky_LightFrequencies.d.y;
                sumState.nightSky_LightFrequencies.d.z = fallbackState.nightSky_LightFrequencies.d.z;
                flags |= ModFlags.nightSky_LightFrequencies;
                sum.nightSky_LightFrequencies = 1f;
            }
            // Night radii complete the three-component group. After this block, up to fourteen
            // lettered-part members may have been replaced.
            if (sum.nightSky_Radii <= 0f)
            {
                sumState.nightSky_Radii.a.x = fallbackState.nightSky_Radii.a.x;
                sumState.nightSky_Radii.a.y = fallbackState.nightSky_Radii.a.y;
                sumState.nightSky_Radii.a.z = fallbackState.nightSky_Radii.a.z;
                sumState.nightSky_Radii.b.x = fallbackState.nightSky_Radii.b.x;
                sumState.nightSky_Radii.b.y = fallbackState.nightSky_Radii.b.y;
                sumState.nightSky_Radii.b.z = fallbackState.nightSky_Radii.b.z;
                sumState.nightSky_Radii.c.x = fallbackState.nightSky_Radii.c.x;
                sumState.nightSky_Radii.c.y = fallbackState.nightSky_Radii.c.y;
                sumState.nightSky_Radii.c.z = fallbackState.nightSky_Radii.c.z;
                sumState.nightSky_Radii.d.x = fallbackState.nightSky_Radii.d.x;
                sumState.nightSky_Radii.d.y = fallbackState.nightSky_Radii.d.y;
                sumState.nightSky_Radii.d.z = fallbackState.nightSky_Radii.d.z;
                flags |= ModFlags.nightSky_Radii;
                sum.nightSky_Radii = 1f;
            }
            // The members below hold four named values, morning, noon, afternoon and midnight,
            // instead of lettered parts. Each named value is assigned directly.
            if (sum.cloud_Cover <= 0f)
            {
                // Example: with sum.cloud_Cover = 0, sumState.cloud_Cover.noon = 0.4 and
                // fallbackState.cloud_Cover.noon = 0.7, noon ends at 0.7, the weight at 1 and the
                // cloud_Cover bit is set.
                sumState.cloud_Cover.morning = fallbackState.cloud_Cover.morning;
                sumState.cloud_Cover.noon = fallbackState.cloud_Cover.noon;
                sumState.cloud_Cover.afternoon = fallbackState.cloud_Cover.afternoon;
                sumState.cloud_Cover.midnight = fallbackState.cloud_Cover.midnight;
                flags |= ModFlags.cloud_Cover;
                sum.cloud_Cover = 1f;
            }
            // Glow variance uses the same four time-of-day slots, taken from the fallback only
            // when its own summed weight is at or below zero.
            if (sum.cloud_GlowVariance <= 0f)
            {
                sumState.cloud_GlowVariance.morning = fallbackState.cloud_GlowVariance.morning;
                sumState.cloud_GlowVariance.noon = fallbackState.cloud_GlowVariance.noon;
                sumState.cloud_GlowVariance.afternoon = fallbackState.cloud_GlowVariance.afternoon;
                sumState.cloud_GlowVariance.midnight = fallbackState.cloud_GlowVariance.midnight;
                flags |= ModFlags.cloud_GlowVariance;
                sum.cloud_GlowVariance = 1f;
            }
            // Near cover is judged independently of cloud_Cover above. A positive far weight does
            // not protect a zero near weight from falling back.
            if (sum.cloud_NearCover <= 0f)
            {
                sumState.cloud_NearCover.morning = fallbackState.cloud_NearCover.morning;
                sumState.cloud_NearCover.noon = fallbackState.cloud_NearCover.noon;
                sumState.cloud_NearCover.afternoon = fallbackState.cloud_NearCover.afternoon;
                sumState.cloud_NearCover.midnight = fallbackState.cloud_NearCover.midnight;
                flags |= ModFlags.cloud_NearCover;
                sum.cloud_NearCover = 1f;
            }
            // Near glow variance copies its four slots and reports its own bit, separate from
            // cloud_GlowVariance.
            if (sum.cloud_NearGlowVariance <= 0f)
            {
                sumState.cloud_NearGlowVariance.morning = fallbackState.cloud_NearGlowVariance.morning;
                sumState.cloud_NearGlowVariance.noon = fallbackState.cloud_NearGlowVariance.noon;
                sumState.cloud_NearGlowVariance.afternoon = fallbackState.cloud_NearGlowVariance.afternoon;
                sumState.cloud_NearGlowVariance.midnight = fallbackState.cloud_NearGlowVariance.midnight;
                flags |= ModFlags.cloud_NearGlowVariance;
                sum.cloud_NearGlowVariance = 1f;
            }
            // The near precipitation level falls back as one unit of four slots. No slot is kept
            // from the summed value once the weight is zero or less.
            if (sum.cloud_NearPrecipitationLevel <= 0f)
            {
                sumState.cloud_NearPrecipitationLevel.morning = fallbackState.cloud_NearPrecipitationLevel.morning;
                sumState.cloud_NearPrecipitationLevel.noon = fallbackState.cloud_NearPrecipitationLevel.noon;
                sumState.cloud_NearPrecipitationLevel.afternoon = fallbackState.cloud_NearPrecipitationLevel.afternoon;
                sumState.cloud_NearPrecipitationLevel.midnight = fallbackState.cloud_NearPrecipitationLevel.midnight;
                flags |= ModFlags.cloud_NearPrecipitationLevel;
                sum.cloud_NearPrecipitationLevel = 1f;
            }
            // Near view distance values are copied with no range check, so they arrive exactly as
            // fallbackState holds them.
            if (sum.cloud_NearViewDistance <= 0f)
            {
                sumState.cloud_NearViewDistance.morning = fallbackState.cloud_NearViewDistance.morning;
                sumState.cloud_NearViewDistance.noon = fallbackState.cloud_NearViewDistance.noon;
                sumState.cloud_NearViewDistance.afternoon = fallbackState.cloud_NearViewDistance.afternoon;
                sumState.cloud_NearViewDistance.midnight = fallbackState.cloud_NearViewDistance.midnight;
                flags |= ModFlags.cloud_NearViewDistance;
                sum.cloud_NearViewDistance = 1f;
            }
            // The far precipitation level is checked after its near counterpart, but the two share
            // no fields, so either can fall back alone.
            if (sum.cloud_PrecipitationLevel <= 0f)
            {
                sumState.cloud_PrecipitationLevel.morning = fallbackState.cloud_PrecipitationLevel.morning;
                sumState.cloud_PrecipitationLevel.noon = fallbackState.cloud_PrecipitationLevel.noon;
                sumState.cloud_PrecipitationLevel.afternoon = fallbackState.cloud_PrecipitationLevel.afternoon;
                sumState.cloud_PrecipitationLevel.midnight = fallbackState.cloud_PrecipitationLevel.midnight;
                flags |= ModFlags.cloud_PrecipitationLevel;
                sum.cloud_PrecipitationLevel = 1f;
            }
            // Far view distance is the last of the cloud members with four named slots.
            if (sum.cloud_ViewDistance <= 0f)
            {
                sumState.cloud_ViewDistance.morning = fallbackState.cloud_ViewDistance.morning;
                sumState.cloud_ViewDistance.noon = fallbackState.cloud_ViewDistance.noon;
                sumState.cloud_ViewDistance.afternoon = fallbackState.cloud_ViewDistance.afternoon;
                sumState.cloud_ViewDistance.midnight = fallbackState.cloud_ViewDistance.midnight;
                flags |= ModFlags.cloud_ViewDistance;
                sum.cloud_ViewDistance = 1f;
            }
            // Brightness copies just four values, the x of each part a through d.
            if (sum.daySky_LightBrightness <= 0f)
            {
                // A single component per part means four assignments make up the whole fallback
                // for this member.
                sumState.daySky_LightBrightness.a.x = fallbackState.daySky_LightBrightness.a.x;
                sumState.daySky_LightBrightness.b.x = fallbackState.daySky_LightBrightness.b.x;
                sumState.daySky_LightBrightness.c.x = fallbackState.daySky_LightBrightness.c.x;
                sumState.daySky_LightBrightness.d.x = fallbackState.daySky_LightBrightness.d.x;
                flags |= ModFlags.daySky_LightBrightness;
                sum.daySky_LightBrightness = 1f;
            }
            // Moon size uses the same morning, noon, afternoon and midnight slots as the cloud
            // members and has its own weight and flag.
            if (sum.moon_Size <= 0f)
            {
                sumState.moon_Size.morning = fallbackState.moon_Size.morning;
                sumState.moon_Size.noon = fallbackState.moon_Size.noon;
                sumState.moon_Size.afternoon = fallbackState.moon_Size.afternoon;
                sumState.moon_Size.midnight = fallbackState.moon_Size.midnight;
                flags |= ModFlags.moon_Size;
                sum.moon_Size = 1f;
            }
            // Night brightness mirrors the day brightness block and copies only the x of each part
            // a to d.
            if (sum.nightSky_LightBrightness <= 0f)
            {
                // These four x values are read from the nightSky_LightBrightness fields of
                // fallbackState, not from the day brightness values.
                sumState.nightSky_LightBrightness.a.x = fallbackState.nightSky_LightBrightness.a.x;
                sumState.nightSky_LightBrightness.b.x = fallbackState.nightSky_LightBrightness.b.x;
                sumState.nightSky_LightBrightness.c.x = fallbackState.nightSky_LightBrightness.c.x;
                sumState.nightSky_LightBrightness.d.x = fallbackState.nightSky_LightBrightness.d.x;
                flags |= ModFlags.nightSky_LightBrightness;
                sum.nightSky_LightBrightness = 1f;
            }
            // Rain-cloud cover uses the four time-of-day slots and its own weight, separate from
            // cloud_Cover and cloud_NearCover.
            if (sum.rainCloud_Cover <= 0f)
            {
                sumState.rainCloud_Cover.morning = fallbackState.rainCloud_Cover.morning;
                sumState.rainCloud_Cover.noon = fallbackState.rainCloud_Cover.noon;
                sumState.rainCloud_Cover.afternoon = fallbackState.rainCloud_Cover.afternoon;
                sumState.rainCloud_Cover.midnight = fallbackState.rainCloud_Cover.midnight;
                flags |= ModFlags.rainCloud_Cover;
                sum.rainCloud_Cover = 1f;
            }
            // The four weather levels at the end each hold a single x value, so one assignment is
            // the whole fallback for that member.
            if (sum.weather_DropletLevel <= 0f)
            {
                // With a weight of zero, the summed droplet level is replaced outright, for
                // example 0 becomes whatever fallbackState.weather_DropletLevel.x holds.
                sumState.weather_DropletLevel.x = fallbackState.weather_DropletLevel.x;
                flags |= ModFlags.weather_DropletLevel;
                sum.weather_DropletLevel = 1f;
            }
            // Heavy rain level is checked on its own. It can fall back while the droplet and light
            // rain levels keep their summed values.
            if (sum.weather_HeavyRainLevel <= 0f)
            {
                sumState.weather_HeavyRainLevel.x = fallbackState.weather_HeavyRainLevel.x;
                flags |= ModFlags.weather_HeavyRainLevel;
                sum.weather_HeavyRainLevel = 1f;
            }
            // The lightning frequency is copied and flagged like the other one-component weather
            // members.
            if (sum.weather_LightningFrequency <= 0f)
            {
                sumState.weather_LightningFrequency.x = fallbackState.weather_LightningFrequency.x;
                flags |= ModFlags.weather_LightningFrequency;
                sum.weather_LightningFrequency = 1f;
            }
            // The light rain level is the last member checked. Its bit, like every other, is only
            // present if this branch runs.
            if (sum.weather_LightRainLevel <= 0f)
            {
                sumState.weather_LightRainLevel.x = fallbackState.weather_LightRainLevel.x;
                flags |= ModFlags.weather_LightRainLevel;
                sum.weather_LightRainLevel = 1f;
            }
            // The result is the OR of the bits for the members replaced above. A caller can test,
            // for example, (flags & ModFlags.weather_Fog) != 0 to learn that fog came from
            // fallbackState and now has weight one.
            return flags;
        }
    }
}
