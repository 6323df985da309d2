/*
 * Compares two Mod values setting group by setting group, where a ModFlags mask picks which groups
 * take part and any group left out of the mask plays no part in the result. SettingsEqual runs a
 * fixed sequence of checks. Each check pairs a flag test with an exact component-by-component
 * comparison of one field against the same field of other. The first selected group with any
 * differing component ends the sequence with false. If none differs, the last check decides the
 * return value. Nothing is written, so the order of checks changes only how soon a mismatch is
 * found, not the answer.
 */
using UnityEngine;
using System;
using Facepunch.Sky.Structs;
using Facepunch.Utility;
using uLink;

namespace Facepunch.Sky
{
    public partial struct Mod : IEquatable<Mod>
    {
        /// <summary>
        /// Returns false at the first selected group that differs from other, and true if every
        /// selected group matches exactly. Because Mod is a struct, other arrives as a copy, so the
        /// comparison cannot change the caller's value. Example: flags holds only cloud_Cover, and
        /// two Mods differ only in weather_Fog. Every other group's flag test fails, the four
        /// cloud_Cover slots match, and the final line sees the weather_LightRainLevel flag absent,
        /// so the result is true.
        /// </summary>
        public bool SettingsEqual( Mod other, ModFlags flags )
        {
            // Each check uses (flags & X) == X, so a group is compared only when all bits of X are
            // set in flags. A zero-valued flag would pass for any flags and its group would always
            // be compared. The && means the field is not read at all when the flag test fails.
            // This group reads twenty-four components: i, j, k and l, each with a and b, each with
            // x, y and z. The || chain stops at the first differing pair, so a mismatch in i.a.x
            // skips the other twenty-three reads.
            if ( ( flags & ModFlags.cloud_ColorVariance ) == ModFlags.cloud_ColorVariance && ( ( cloud_ColorVariance.i.a.x != other.cloud_ColorVariance.i.a.x || cloud_ColorVariance.i.a.y != other.cloud_ColorVariance.i.a.y || cloud_ColorVariance.i.a.z != other.cloud_ColorVariance.i.a.z || cloud_ColorVariance.i.b.x != other.cloud_ColorVariance.i.b.x || cloud_ColorVariance.i.b.y != other.cloud_ColorVariance.i.b.y || cloud_ColorVariance.i.b.z != other.cloud_ColorVariance.i.b.z || cloud_ColorVariance.j.a.x != other.cloud_ColorVariance.j.a.x || cloud_ColorVariance.j.a.y != other.cloud_ColorVariance.j.a.y || cloud_ColorVariance.j.a.z != other.cloud_ColorVariance.j.a.z || cloud_ColorVariance.j.b.x != other.cloud_ColorVariance.j.b.x || cloud_ColorVariance.j.b.y != other.cloud_ColorVariance.j.b.y || cloud_ColorVariance.j.b.z != other.cloud_ColorVariance.j.b.z || cloud_ColorVariance.k.a.x != other.cloud_ColorVariance.k.a.x || cloud_ColorVariance.k.a.y != other.cloud_ColorVariance.k.a.y || cloud_ColorVariance.k.a.z != other.cloud_ColorVariance.k.a.z || cloud_ColorVariance.k.b.x != other.cloud_ColorVariance.k.b.x || cloud_ColorVariance.k.b.y != other.cloud_ColorVariance.k.b.y || cloud_ColorVariance.k.b.z != other.cloud_ColorVariance.k.b.z || cloud_ColorVariance.l.a.x != other.cloud_ColorVariance.l.a.x || cloud_ColorVariance.l.a.y != other.cloud_ColorVariance.l.a.y || cloud_ColorVariance.l.a.z != other.cloud_ColorVariance.l.a.z || cloud_ColorVariance.l.b.x != other.cloud_ColorVariance.l.b.x || cloud_ColorVariance.l.b.y != other.cloud_ColorVariance.l.b.y || cloud_ColorVariance.l.b.z != other.cloud_ColorVariance.l.b.z ) ) )
            {
                // One differing component in a selected group is enough, and later groups are not
                // examined.
                return false;
            }

            // Same twenty-four-component layout as cloud_ColorVariance, tested under its own flag,
            // so either group can be selected without the other.
            if ( ( flags & ModFlags.cloud_NearColorVariance ) == ModFlags.cloud_NearColorVariance && ( ( cloud_NearColorVariance.i.a.x != other.cloud_NearColorVariance.i.a.x || cloud_NearColorVariance.i.a.y != other.cloud_NearColorVariance.i.a.y || cloud_NearColorVariance.i.a.z != other.cloud_NearColorVariance.i.a.z || cloud_NearColorVariance.i.b.x != other.cloud_NearColorVariance.i.b.x || cloud_NearColorVariance.i.b.y != other.cloud_NearColorVariance.i.b.y || cloud_NearColorVariance.i.b.z != other.cloud_NearColorVariance.i.b.z || cloud_NearColorVariance.j.a.x != other.cloud_NearColorVariance.j.a.x || cloud_NearColorVariance.j.a.y != other.cloud_NearColorVariance.j.a.y || cloud_NearColorVariance.j.a.z != other.cloud_NearColorVariance.j.a.z || cloud_NearColorVariance.j.b.x != other.cloud_NearColorVariance.j.b.x || cloud_NearColorVariance.j.b.y != other.cloud_NearColorVariance.j.b.y || cloud_NearColorVariance.j.b.z != other.cloud_NearColorVariance.j.b.z || cloud_NearColorVariance.k.a.x != other.cloud_NearColorVariance.k.a.x || cloud_NearColorVariance.k.a.y != other.cloud_NearColorVariance.k.a.y || cloud_NearColorVariance.k.a.z != other.cloud_NearColorVariance.k.a.z || cloud_NearColorVariance.k.b.x != other.cloud_NearColorVariance.k.b.x || cloud_NearColorVariance.k.b.y != other.cloud_NearColorVariance.k.b.y || cloud_NearColorVariance.k.b.z != other.cloud_NearColorVariance.k.b.z || cloud_NearColorVariance.l.a.x != other.cloud_NearColorVariance.l.a.x || cloud_NearColorVariance.l.a.y != other.cloud_NearColorVariance.l.a.y || cloud_NearColorVariance.l.a.z != other.cloud_NearColorVariance.l.a.z || cloud_NearColorVariance.l.b.x != other.cloud_NearColorVariance.l.b.x || cloud_NearColorVariance.l.b.y != other.cloud_NearColorVariance.l.b.y || cloud_NearColorVariance.l.b.z != other.cloud_NearColorVariance.l.b.z ) ) )
            {
                return false;
            }

            // weather_Fog is shaped differently: a through d, each with six components x, y, z, w,
            // u and v, again twenty-four comparisons. Dropping any one of them would let two Mods
            // that differ only in that component pass this group.
            if ( ( flags & ModFlags.weather_Fog ) == ModFlags.weather_Fog && ( ( weather_Fog.a.x != other.weather_Fog.a.x || weather_Fog.a.y != other.weather_Fog.a.y || weather_Fog.a.z != other.weather_Fog.a.z || weather_Fog.a.w != other.weather_Fog.a.w || weather_Fog.a.u != other.weather_Fog.a.u || weather_Fog.a.v != other.weather_Fog.a.v || weather_Fog.b.x != other.weather_Fog.b.x || weather_Fog.b.y != other.weather_Fog.b.y || weather_Fog.b.z != other.weather_Fog.b.z || weather_Fog.b.w != other.weather_Fog.b.w || weather_Fog.b.u != other.weather_Fog.b.u || weather_Fog.b.v != other.weather_Fog.b.v || weather_Fog.c.x != other.weather_Fog.c.x || weather_Fog.c.y != other.weather_Fog.c.y || weather_Fog.c.z != other.weather_Fog.c.z || weather_Fog.c.w != other.weather_Fog.c.w || weather_Fog.c.u != other.weather_Fog.c.u || weather_Fog.c.v != other.weather_Fog.c.v || weather_Fog.d.x != other.weather_Fog.d.x || weather_Fog.d.y != other.weather_Fog.d.y || weather_Fog.d.z != other.weather_Fog.d.z || weather_Fog.d.w != other.weather_Fog.d.w || weather_Fog.d.u != other.weather_Fog.d.u || weather_Fog.d.v != other.weather_Fog.d.v ) ) )
            {
                return false;
            }

            // Scattering groups hold a through d with five components each (x, y, z, w, u), for
            // twenty comparisons per group.
            if ( ( flags & ModFlags.daySky_Scattering ) == ModFlags.daySky_Scattering && ( ( daySky_Scattering.a.x != other.daySky_Scattering.a.x || daySky_Scattering.a.y != other.daySky_Scattering.a.y || daySky_Scattering.a.z != other.daySky_Scattering.a.z || daySky_Scattering.a.w != other.daySky_Scattering.a.w || daySky_Scattering.a.u != other.daySky_Scattering.a.u || daySky_Scattering.b.x != other.daySky_Scattering.b.x || daySky_Scattering.b.y != other.daySky_Scattering.b.y || daySky_Scattering.b.z != other.daySky_Scattering.b.z || daySky_Scattering.b.w != other.daySky_Scattering.b.w || daySky_Scattering.b.u != other.daySky_Scattering.b.u || daySky_Scattering.c.x != other.daySky_Scattering.c.x || daySky_Scattering.c.y != other.daySky_Scattering.c.y || daySky_Scattering.c.z != other.daySky_Scattering.c.z || daySky_Scattering.c.w != other.daySky_Scattering.c.w || daySky_Scattering.c.u != other.daySky_Scattering.c.u || daySky_Scattering.d.x != other.daySky_Scattering.d.x || daySky_Scattering.d.y != other.daySky_Scattering.d.y || daySky_Scattering.d.z != other.daySky_Scattering.d.z || daySky_Scattering.d.w != other.daySky_Scattering.d.w || daySky_Scattering.d.u != other.daySky_Scattering.d.u ) ) )
            {
                return false;
            }

            // Mirrors the day scattering check component for component, but under the
            // nightSky_Scattering flag, so day and night can be selected separately.
            if ( ( flags & ModFlags.nightSky_Scattering ) == ModFlags.nightSky_Scattering && ( ( nightSky_Scattering.a.x != other.nightSky_Scattering.a.x || nightSky_Scattering.a.y != other.nightSky_Scattering.a.y || nightSky_Scattering.a.z != other.nightSky_Scattering.a.z || nightSky_Scattering.a.w != other.nightSky_Scattering.a.w || nightSky_Scattering.a.u != other.nightSky_Scattering.a.u || nightSky_Scattering.b.x != other.nightSky_Scattering.b.x || nightSky_Scattering.b.y != other.nightSky_Scattering.b.y || nightSky_Scattering.b.z != other.nightSky_Scattering.b.z || nightSky_Scattering.b.w != other.nightSky_Scattering.b.w || nightSky_Scattering.b.u != other.nightSky_Scattering.b.u || nightSky_Scattering.c.x != other.nightSky_Scattering.c.x || nightSky_Scattering.c.y != other.nightSky_Scattering.c.y || nightSky_Scattering.c.z != other.nightSky_Scattering.c.z || nightSky_Scattering.c.w != other.nightSky_Scattering.c.w || nightSky_Scattering.c.u != other.nightSky_Scattering.c.u || nightSky_Scattering.d.x != other.nightSky_Scattering.d.x || nightSky_Scattering.d.y != other.nightSky_Scattering.d.y || nightSky_Scattering.d.z != other.nightSky_Scattering.d.z || nightSky_Scattering.d.w != other.nightSky_Scattering.d.w || nightSky_Scattering.d.u != other.nightSky_Scattering.d.u ) ) )
            {
                return false;
            }

            // Light intensity groups compare a through d with four components each, x, y, z and w,
            // for sixteen comparisons.
            if ( ( flags & ModFlags.daySky_LightIntensity ) == ModFlags.daySky_LightIntensity && ( ( daySky_LightIntensity.a.x != other.daySky_LightIntensity.a.x || daySky_LightIntensity.a.y != other.daySky_LightIntensity.a.y || daySky_LightIntensity.a.z != other.daySky_LightIntensity.a.z || daySky_LightIntensity.a.w != other.daySky_LightIntensity.a.w || daySky_LightIntensity.b.x != other.daySky_LightIntensity.b.x || daySky_LightIntensity.b.y != other.daySky_LightIntensity.b.y || daySky_LightIntensity.b.z != other.daySky_LightIntensity.b.z || daySky_LightIntensity.b.w != other.daySky_LightIntensity.b.w || daySky_LightIntensity.c.x != other.daySky_LightIntensity.c.x || daySky_LightIntensity.c.y != other.daySky_LightIntensity.c.y || daySky_LightIntensity.c.z != other.daySky_LightIntensity.c.z || daySky_LightIntensity.c.w != other.daySky_LightIntensity.c.w || daySky_LightIntensity.d.x != other.daySky_LightIntensity.d.x || daySky_LightIntensity.d.y != other.daySky_LightIntensity.d.y || daySky_LightIntensity.d.z != other.daySky_LightIntensity.d.z || daySky_LightIntensity.d.w != other.daySky_LightIntensity.d.w ) ) )
            {
                return false;
            }

            // Same sixteen-component check as daySky_LightIntensity, applied to the night field
            // under its own flag.
            if ( ( flags & ModFlags.nightSky_LightIntensity ) == ModFlags.nightSky_LightIntensity && ( ( nightSky_LightIntensity.a.x != other.nightSky_LightIntensity.a.x || nightSky_LightIntensity.a.y != other.nightSky_LightIntensity.a.y || nightSky_LightIntensity.a.z != other.nightSky_LightIntensity.a.z || nightSky_LightIntensity.a.w != other.nightSky_LightIntensity.a.w || nightSky_LightIntensity.b.x != other.nightSky_LightIntensity.b.x || nightSky_LightIntensity.b.y != other.nightSky_LightIntensity.b.y || nightSky_LightIntensity.b.z != other.nightSky_LightIntensity.b.z || nightSky_LightIntensity.b.w != other.nightSky_LightIntensity.b.w || nightSky_LightIntensity.c.x != other.nightSky_LightIntensity.c.x || nightSky_LightIntensity.c.y != other.nightSky_LightIntensity.c.y || nightSky_LightIntensity.c.z != other.nightSky_LightIntensity.c.z || nightSky_LightIntensity.c.w != other.nightSky_LightIntensity.c.w || nightSky_LightIntensity.d.x != other.nightSky_LightIntensity.d.x || nightSky_LightIntensity.d.y != other.nightSky_LightIntensity.d.y || nightSky_LightIntensity.d.z != other.nightSky_LightIntensity.d.z || nightSky_LightIntensity.d.w != other.nightSky_LightIntensity.d.w ) ) )
            {
                return false;
            }

            // sky_ambientIntensity has the same four-by-four layout as the light intensity groups,
            // so it gets the same sixteen comparisons.
            if ( ( flags & ModFlags.sky_ambientIntensity ) == ModFlags.sky_ambientIntensity && ( ( sky_ambientIntensity.a.x != other.sky_ambientIntensity.a.x || sky_ambientIntensity.a.y != other.sky_ambientIntensity.a.y || sky_ambientIntensity.a.z != other.sky_ambientIntensity.a.z || sky_ambientIntensity.a.w != other.sky_ambientIntensity.a.w || sky_ambientIntensity.b.x != other.sky_ambientIntensity.b.x || sky_ambientIntensity.b.y != other.sky_ambientIntensity.b.y || sky_ambientIntensity.b.z != other.sky_ambientIntensity.b.z || sky_ambientIntensity.b.w != other.sky_ambientIntensity.b.w || sky_ambientIntensity.c.x != other.sky_ambientIntensity.c.x || sky_ambientIntensity.c.y != other.sky_ambientIntensity.c.y || sky_ambientIntensity.c.z != other.sky_ambientIntensity.c.z || sky_ambientIntensity.c.w != other.sky_ambientIntensity.c.w || sky_ambientIntensity.d.x != other.sky_ambientIntensity.d.x || sky_ambientIntensity.d.y != other.sky_ambientIntensity.d.y || sky_ambientIntensity.d.z != other.sky_ambientIntensity.d.z || sky_ambientIntensity.d.w != other.sky_ambientIntensity.d.w ) ) )
            {
                return false;
            }

            // Speed, light frequency and radii groups compare a through d with x, y and z each,
            // for twelve comparisons per group.
            if ( ( flags & ModFlags.cloud_NearSpeed ) == ModFlags.cloud_NearSpeed && ( ( cloud_NearSpeed.a.x != other.cloud_NearSpeed.a.x || cloud_NearSpeed.a.y != other.cloud_NearSpeed.a.y || cloud_NearSpeed.a.z != other.cloud_NearSpeed.a.z || cloud_NearSpeed.b.x != other.cloud_NearSpeed.b.x || cloud_NearSpeed.b.y != other.cloud_NearSpeed.b.y || cloud_NearSpeed.b.z != other.cloud_NearSpeed.b.z || cloud_NearSpeed.c.x != other.cloud_NearSpeed.c.x || cloud_NearSpeed.c.y != other.cloud_NearSpeed.c.y || cloud_NearSpeed.c.z != other.cloud_NearSpeed.c.z || cloud_NearSpeed.d.x != other.cloud_NearSpeed.d.x || cloud_NearSpeed.d.y != other.cloud_NearSpeed.d.y || cloud_NearSpeed.d.z != other.cloud_NearSpeed.d.z ) ) )
            {
                return false;
            }

            // Same twelve-component check as cloud_NearSpeed, applied to cloud_Speed under its own
            // flag.
            if ( ( flags & ModFlags.cloud_Speed ) == ModFlags.cloud_Speed && ( ( cloud_Speed.a.x != other.cloud_Speed.a.x || cloud_Speed.a.y != other.cloud_Speed.a.y || cloud_Speed.a.z != other.cloud_Speed.a.z || cloud_Speed.b.x != other.cloud_Speed.b.x || cloud_Speed.b.y != other.cloud_Speed.b.y || cloud_Speed.b.z != other.cloud_Speed.b.z || cloud_Speed.c.x != other.cloud_Speed.c.x || cloud_Speed.c.y != other.cloud_Speed.c.y || cloud_Speed.c.z != other.cloud_Speed.c.z || cloud_Speed.d.x != other.cloud_Speed.d.x || cloud_Speed.d.y != other.cloud_Speed.d.y || cloud_Speed.d.z != other.cloud_Speed.d.z ) ) )
            {
                return false;
            }

            // Twelve comparisons, a through d by x, y and z, for the day light frequencies.
            if ( ( flags & ModFlags.daySky_LightFrequencies ) == ModFlags.daySky_LightFrequencies && ( ( daySky_LightFrequencies.a.x != other.daySky_LightFrequencies.a.x || daySky_LightFrequencies.a.y != other.daySky_LightFrequencies.a.y || daySky_LightFrequencies.a.z != other.daySky_LightFrequencies.a.z || daySky_LightFrequencies.b.x != other.daySky_LightFrequencies.b.x || daySky_LightFrequencies.b.y != other.daySky_LightFrequencies.b.y || daySky_LightFrequencies.b.z != other.daySky_LightFrequencies.b.z || daySky_LightFrequencies.c.x != other.daySky_LightFrequencies.c.x || daySky_LightFrequencies.c.y != other.daySky_LightFrequencies.c.y || daySky_LightFrequencies.c.z != other.daySky_LightFrequencies.c.z || daySky_LightFrequencies.d.x != other.daySky_LightFrequencies.d.x || daySky_LightFrequencies.d.y != other.daySky_LightFrequencies.d.y || daySky_LightFrequencies.d.z != other.daySky_LightFrequencies.d.z ) ) )
            {
                return false;
            }

            // daySky_Radii uses the same a through d, x, y, z layout, so a difference in any one
            // of its twelve components fails the group.
            if ( ( flags & ModFlags.daySky_Radii ) == ModFlags.daySky_Radii && ( ( daySky_Radii.a.x != other.daySky_Radii.a.x || daySky_Radii.a.y != other.daySky_Radii.a.y || daySky_Radii.a.z != other.daySky_Radii.a.z || daySky_Radii.b.x != other.daySky_Radii.b.x || daySky_Radii.b.y != other.daySky_Radii.b.y || daySky_Radii.b.z != other.daySky_Radii.b.z || daySky_Radii.c.x != other.daySky_Radii.c.x || daySky_Radii.c.y != other.daySky_Radii.c.y || daySky_Radii.c.z != other.daySky_Radii.c.z || daySky_Radii.d.x != other.daySky_Radii.d.x || daySky_Radii.d.y != other.daySky_Radii.d.y || daySky_Radii.d.z != other.daySky_Radii.d.z ) ) )
            {
                return false;
            }

            // Night light frequencies mirror the day check under their own flag.
            if ( ( flags & ModFlags.nightSky_LightFrequencies ) == ModFlags.nightSky_LightFrequencies && ( ( nightSky_LightFrequencies.a.x != other.nightSky_LightFrequencies.a.x || nightSky_LightFrequencies.a.y != other.nightSky_LightFrequencies.a.y || nightSky_LightFrequencies.a.z != other.nightSky_LightFrequencies.a.z || nightSky_LightFrequencies.b.x != other.nightSky_LightFrequencies.b.x || nightSky_LightFrequencies.b.y != other.nightSky_LightFrequencies.b.y || nightSky_LightFrequencies.b.z != other.nightSky_LightFrequencies.b.z || nightSky_LightFrequencies.c.x != other.nightSky_LightFrequencies.c.x || nightSky_LightFrequencies.c.y != other.nightSky_LightFrequencies.c.y || nightSky_LightFrequencies.c.z != other.nightSky_LightFrequencies.c.z || nightSky_LightFrequencies.d.x != other.nightSky_LightFrequencies.d.x || nightSky_LightFrequencies.d.y != other.nightSky_LightFrequencies.d.y || nightSky_LightFrequencies.d.z != other.nightSky_LightFrequencies.d.z ) ) )
            {
                return false;
            }

            // Night radii mirror the day radii check, with twelve comparisons.
            if ( ( flags & ModFlags.nightSky_Radii ) == ModFlags.nightSky_Radii && ( ( nightSky_Radii.a.x != other.nightSky_Radii.a.x || nightSky_Radii.a.y != other.nightSky_Radii.a.y || nightSky_Radii.a.z != other.nightSky_Radii.a.z || nightSky_Radii.b.x != other.nightSky_Radii.b.x || nightSky_Radii.b.y != other.nightSky_Radii.b.y || nightSky_Radii.b.z != other.nightSky_Radii.b.z || nightSky_Radii.c.x != other.nightSky_Radii.c.x || nightSky_Radii.c.y != other.nightSky_Radii.c.y || nightSky_Radii.c.z != other.nightSky_Radii.c.z || nightSky_Radii.d.x != other.nightSky_Radii.d.x || nightSky_Radii.d.y != other.nightSky_Radii.d.y || nightSky_Radii.d.z != other.nightSky_Radii.d.z ) ) )
            {
                return false;
            }

            // From here several groups are compared through four named slots, morning, noon,
            // afternoon and midnight, instead of a through d. All four must match. Example: equal
            // morning, noon and afternoon but a different midnight still returns false when
            // cloud_Cover is selected.
            if ( ( flags & ModFlags.cloud_Cover ) == ModFlags.cloud_Cover && ( cloud_Cover.morning != other.cloud_Cover.morning || cloud_Cover.noon != other.cloud_Cover.noon || cloud_Cover.afternoon != other.cloud_Cover.afternoon || cloud_Cover.midnight != other.cloud_Cover.midnight ) )
            {
                return false;
            }

            // Four-slot comparison for cloud_GlowVariance, which is independent of cloud_Cover
            // even though the two share the same slot names.
            if ( ( flags & ModFlags.cloud_GlowVariance ) == ModFlags.cloud_GlowVariance && ( cloud_GlowVariance.morning != other.cloud_GlowVariance.morning || cloud_GlowVariance.noon != other.cloud_GlowVariance.noon || cloud_GlowVariance.afternoon != other.cloud_GlowVariance.afternoon || cloud_GlowVariance.midnight != other.cloud_GlowVariance.midnight ) )
            {
                return false;
            }

            // Four-slot comparison for the near cloud cover.
            if ( ( flags & ModFlags.cloud_NearCover ) == ModFlags.cloud_NearCover && ( cloud_NearCover.morning != other.cloud_NearCover.morning || cloud_NearCover.noon != other.cloud_NearCover.noon || cloud_NearCover.afternoon != other.cloud_NearCover.afternoon || cloud_NearCover.midnight != other.cloud_NearCover.midnight ) )
            {
                return false;
            }

            // Four-slot comparison for the near glow variance.
            if ( ( flags & ModFlags.cloud_NearGlowVariance ) == ModFlags.cloud_NearGlowVariance && ( cloud_NearGlowVariance.morning != other.cloud_NearGlowVariance.morning || cloud_NearGlowVariance.noon != other.cloud_NearGlowVariance.noon || cloud_NearGlowVariance.afternoon != other.cloud_NearGlowVariance.afternoon || cloud_NearGlowVariance.midnight != other.cloud_NearGlowVariance.midnight ) )
            {
                return false;
            }

            // Four-slot comparison for the near precipitation level.
            if ( ( flags & ModFlags.cloud_NearPrecipitationLevel ) == ModFlags.cloud_NearPrecipitationLevel && ( cloud_NearPrecipitationLevel.morning != other.cloud_NearPrecipitationLevel.morning || cloud_NearPrecipitationLevel.noon != other.cloud_NearPrecipitationLevel.noon || cloud_NearPrecipitationLevel.afternoon != other.cloud_NearPrecipitationLevel.afternoon || cloud_NearPrecipitationLevel.midnight != other.cloud_NearPrecipitationLevel.midnight ) )
            {
                return false;
            }

            // Four-slot comparison for the near view distance.
            if ( ( flags & ModFlags.cloud_NearViewDistance ) == ModFlags.cloud_NearViewDistance && ( cloud_NearViewDistance.morning != other.cloud_NearViewDistance.morning || cloud_NearViewDistance.noon != other.cloud_NearViewDistance.noon || cloud_NearViewDistance.afternoon != other.cloud_NearViewDistance.afternoon || cloud_NearViewDistance.midnight != other.cloud_NearViewDistance.midnight ) )
            {
                return false;
            }

            // Four-slot comparison for the precipitation level.
            if ( ( flags & ModFlags.cloud_PrecipitationLevel ) == ModFlags.cloud_PrecipitationLevel && ( cloud_PrecipitationLevel.morning != other.cloud_PrecipitationLevel.morning || cloud_PrecipitationLevel.noon != other.cloud_PrecipitationLevel.noon || cloud_PrecipitationLevel.afternoon != other.cloud_PrecipitationLevel.afternoon || cloud_PrecipitationLevel.midnight != other.cloud_PrecipitationLevel.midnight ) )
            {
                return false;
            }

            // Four-slot comparison for the view distance, which is the last of the cloud groups
            // checked by named slot.
            if ( ( flags & ModFlags.cloud_ViewDistance ) == ModFlags.cloud_ViewDistance && ( cloud_ViewDistance.morning != other.cloud_ViewDistance.morning || cloud_ViewDistance.noon != other.cloud_ViewDistance.noon || cloud_ViewDistance.afternoon != other.cloud_ViewDistance.afternoon || cloud_ViewDistance.midnight != other.cloud_ViewDistance.midnight ) )
            {
                return false;
            }

            // For the light brightness groups, only the x component of a, b, c and d is compared.
            // Any other component those entries hold has no effect here, so two Mods that differ
            // only there count as equal for this group.
            if ( ( flags & ModFlags.daySky_LightBrightness ) == ModFlags.daySky_LightBrightness && ( daySky_LightBrightness.a.x != other.daySky_LightBrightness.a.x || daySky_LightBrightness.b.x != other.daySky_LightBrightness.b.x || daySky_LightBrightness.c.x != other.daySky_LightBrightness.c.x || daySky_LightBrightness.d.x != other.daySky_LightBrightness.d.x ) )
            {
                return false;
            }

            // moon_Size goes back to the four named slots, morning through midnight.
            if ( ( flags & ModFlags.moon_Size ) == ModFlags.moon_Size && ( moon_Size.morning != other.moon_Size.morning || moon_Size.noon != other.moon_Size.noon || moon_Size.afternoon != other.moon_Size.afternoon || moon_Size.midnight != other.moon_Size.midnight ) )
            {
                return false;
            }

            // Night brightness, like day brightness, compares only the x of a through d, four
            // comparisons.
            if ( ( flags & ModFlags.nightSky_LightBrightness ) == ModFlags.nightSky_LightBrightness && ( nightSky_LightBrightness.a.x != other.nightSky_LightBrightness.a.x || nightSky_LightBrightness.b.x != other.nightSky_LightBrightness.b.x || nightSky_LightBrightness.c.x != other.nightSky_LightBrightness.c.x || nightSky_LightBrightness.d.x != other.nightSky_LightBrightness.d.x ) )
            {
                return false;
            }

            // Four-slot comparison for the rain cloud cover.
            if ( ( flags & ModFlags.rainCloud_Cover ) == ModFlags.rainCloud_Cover && ( rainCloud_Cover.morning != other.rainCloud_Cover.morning || rainCloud_Cover.noon != other.rainCloud_Cover.noon || rainCloud_Cover.afternoon != other.rainCloud_Cover.afternoon || rainCloud_Cover.midnight != other.rainCloud_Cover.midnight ) )
            {
                return false;
            }

            // The weather level groups each compare a single x component. With the flag set, equal
            // x values mean the group matches, whatever else the field holds.
            if ( ( flags & ModFlags.weather_DropletLevel ) == ModFlags.weather_DropletLevel && weather_DropletLevel.x != other.weather_DropletLevel.x )
            {
                return false;
            }

            // Single x comparison for the heavy rain level.
            if ( ( flags & ModFlags.weather_HeavyRainLevel ) == ModFlags.weather_HeavyRainLevel && weather_HeavyRainLevel.x != other.weather_HeavyRainLevel.x )
            {
                return false;
            }

            // Single x comparison for the lightning frequency.
            if ( ( flags & ModFlags.weather_LightningFrequency ) == ModFlags.weather_LightningFrequency && weather_LightningFrequency.x != other.weather_LightningFrequency.x )
            {
                return false;
            }

            // The last group is folded into the return value. The result is true when the
            // weather_LightRainLevel flag is not fully set in flags, or when both x values are
            // equal, which gives the same outcome as the if-then-return-false pattern above
            // followed by return true. Reaching this line means every earlier selected group
            // matched. If flags is zero and each flag value is nonzero, every flag test fails, so
            // any two Mods compare as equal.
            return ( ( flags & ModFlags.weather_LightRainLevel ) != ModFlags.weather_LightRainLevel || weather_LightRainLevel.x == other.weather_LightRainLevel.x );
        }
    }
}
