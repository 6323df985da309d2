/*
 * Copies up to 24 values from an M64 into one field of Mod, chosen by a ModBit tag. Set always
 * reads v in one fixed flat order: groups a, b, c, d, and within each group the components x, y,
 * z, w, u, v. It lays that run out over the shape of the target field, which can be six-wide,
 * five-wide, four-wide, three-wide, a four-slot morning/noon/afternoon/midnight record, or a
 * single x. Each case reads only a leading stretch of that order, and the returned count is the
 * length of that stretch, so 0 means nothing was written.
 */
using System;
using Facepunch.Sky.Structs;
using UnityEngine;
namespace Facepunch.Sky {
    public partial struct Mod : IEquatable<Mod>
    {
        /// <summary>
        /// Writes v into the field named by member and returns how many values it took from v.
        /// Because Mod is a struct and this method assigns its fields, the change lands only on the
        /// instance it is called on. Calling it through a copy, such as a value returned from a
        /// property, leaves the original unchanged. Each case assigns only the one field its tag
        /// names, and only the components listed for it.
        /// </summary>
        public int Set(ModBit member, Structs.M64 v)
        {
            // Cases are grouped by how many values they take: 24, 20, 16, 12, 4, then 1.
            // Components of v past the returned count are never read, so a caller may leave them
            // at any value.
            switch (member)
            {
                // cloud_ColorVariance is nested two deep: four parts i, j, k, l, each with two
                // three-component halves a and b. Each six-value group of v fills one whole part,
                // so v.a goes to i, v.b to j, v.c to k and v.d to l.
                case ModBit.cloud_ColorVariance:
                    cloud_ColorVariance.i.a.x = v.a.x;
                    cloud_ColorVariance.i.a.y = v.a.y;
                    cloud_ColorVariance.i.a.z = v.a.z;
                    // The second half of each part takes the last three components of the group,
                    // w, u, v, as b.x, b.y, b.z. For example, v.a.w lands in i.b.x.
                    cloud_ColorVariance.i.b.x = v.a.w;
                    cloud_ColorVariance.i.b.y = v.a.u;
                    cloud_ColorVariance.i.b.z = v.a.v;
                    cloud_ColorVariance.j.a.x = v.b.x;
                    cloud_ColorVariance.j.a.y = v.b.y;
                    cloud_ColorVariance.j.a.z = v.b.z;
                    cloud_ColorVariance.j.b.x = v.b.w;
                    cloud_ColorVariance.j.b.y = v.b.u;
                    cloud_ColorVariance.j.b.z = v.b.v;
                    cloud_ColorVariance.k.a.x = v.c.x;
                    cloud_ColorVariance.k.a.y = v.c.y;
                    cloud_ColorVariance.k.a.z = v.c.z;
                    cloud_ColorVariance.k.b.x = v.c.w;
                    cloud_ColorVariance.k.b.y = v.c.u;
                    cloud_ColorVariance.k.b.z = v.c.v;
                    cloud_ColorVariance.l.a.x = v.d.x;
                    cloud_ColorVariance.l.a.y = v.d.y;
                    cloud_ColorVariance.l.a.z = v.d.z;
                    cloud_ColorVariance.l.b.x = v.d.w;
                    cloud_ColorVariance.l.b.y = v.d.u;
                    cloud_ColorVariance.l.b.z = v.d.v;
                    // All six components of all four groups are read, so the whole of v is
                    // consumed.
                    return 24;
                // Uses exactly the same i/j/k/l and a/b layout as cloud_ColorVariance, component
                // for component.
                case ModBit.cloud_NearColorVariance:
                    cloud_NearColorVariance.i.a.x = v.a.x;
                    cloud_NearColorVariance.i.a.y = v.a.y;
                    cloud_NearColorVariance.i.a.z = v.a.z;
                    cloud_NearColorVariance.i.b.x = v.a.w;
                    cloud_NearColorVariance.i.b.y = v.a.u;
                    cloud_NearColorVariance.i.b.z = v.a.v;
                    cloud_NearColorVariance.j.a.x = v.b.x;
                    cloud_NearColorVariance.j.a.y = v.b.y;
                    cloud_NearColorVariance.j.a.z = v.b.z;
                    cloud_NearColorVariance.j.b.x = v.b.w;
                    cloud_NearColorVariance.j.b.y = v.b.u;
                    cloud_NearColorVariance.j.b.z = v.b.v;
                    cloud_NearColorVariance.k.a.x = v.c.x;
                    cloud_NearColorVariance.k.a.y = v.c.y;
                    cloud_NearColorVariance.k.a.z = v.c.z;
                    cloud_NearColorVariance.k.b.x = v.c.w;
                    cloud_NearColorVariance.k.b.y = v.c.u;
                    cloud_NearColorVariance.k.b.z = v.c.v;
                    cloud_NearColorVariance.l.a.x = v.d.x;
                    cloud_NearColorVariance.l.a.y = v.d.y;
                    cloud_NearColorVariance.l.a.z = v.d.z;
                    cloud_NearColorVariance.l.b.x = v.d.w;
                    cloud_NearColorVariance.l.b.y = v.d.u;
                    cloud_NearColorVariance.l.b.z = v.d.v;
                    return 24;
                // weather_Fog has the same four-groups-of-six shape as v, so each value is copied
                // straight across to the same group and component name. It is the only case that
                // matches v name for name across all 24 values.
                case ModBit.weather_Fog:
                    weather_Fog.a.x = v.a.x;
                    weather_Fog.a.y = v.a.y;
                    weather_Fog.a.z = v.a.z;
                    weather_Fog.a.w = v.a.w;
                    weather_Fog.a.u = v.a.u;
                    weather_Fog.a.v = v.a.v;
                    weather_Fog.b.x = v.b.x;
                    weather_Fog.b.y = v.b.y;
                    weather_Fog.b.z = v.b.z;
                    weather_Fog.b.w = v.b.w;
                    weather_Fog.b.u = v.b.u;
                    weather_Fog.b.v = v.b.v;
                    weather_Fog.c.x = v.c.x;
                    weather_Fog.c.y = v.c.y;
                    weather_Fog.c.z = v.c.z;
                    weather_Fog.c.w = v.c.w;
                    weather_Fog.c.u = v.c.u;
                    weather_Fog.c.v = v.c.v;
                    weather_Fog.d.x = v.d.x;
                    weather_Fog.d.y = v.d.y;
                    weather_Fog.d.z = v.d.z;
                    weather_Fog.d.w = v.d.w;
                    weather_Fog.d.u = v.d.u;
                    weather_Fog.d.v = v.d.v;
                    return 24;
                // Scattering fields hold four groups of five components (x, y, z, w, u), so the
                // flat order of v is repacked in fives rather than copied group for group. The
                // n-th value read goes to group n / 5, component n % 5. For example, v.b.u is
                // value 10 (six values from v.a, then b.x=6 through b.u=10), so it lands in group
                // c (10 / 5 = 2) as its x.
                case ModBit.daySky_Scattering:
                    daySky_Scattering.a.x = v.a.x;
                    daySky_Scattering.a.y = v.a.y;
                    daySky_Scattering.a.z = v.a.z;
                    daySky_Scattering.a.w = v.a.w;
                    daySky_Scattering.a.u = v.a.u;
                    // The sixth component of v.a has no room in group a, so it carries over and
                    // starts group b.
                    daySky_Scattering.b.x = v.a.v;
                    daySky_Scattering.b.y = v.b.x;
                    daySky_Scattering.b.z = v.b.y;
                    daySky_Scattering.b.w = v.b.z;
                    daySky_Scattering.b.u = v.b.w;
                    daySky_Scattering.c.x = v.b.u;
                    daySky_Scattering.c.y = v.b.v;
                    daySky_Scattering.c.z = v.c.x;
                    daySky_Scattering.c.w = v.c.y;
                    daySky_Scattering.c.u = v.c.z;
                    // Group d begins at value 15 (v.c.w) and ends at value 19 (v.d.y), so v.d.z,
                    // v.d.w, v.d.u and v.d.v are never read.
                    daySky_Scattering.d.x = v.c.w;
                    daySky_Scattering.d.y = v.c.u;
                    daySky_Scattering.d.z = v.c.v;
                    daySky_Scattering.d.w = v.d.x;
                    daySky_Scattering.d.u = v.d.y;
                    // Twenty values are read: v.a through v.c in full, plus v.d.x and v.d.y.
                    return 20;
                // Repeats the daySky_Scattering repacking in fives, value for value.
                case ModBit.nightSky_Scattering:
                    nightSky_Scattering.a.x = v.a.x;
                    nightSky_Scattering.a.y = v.a.y;
                    nightSky_Scattering.a.z = v.a.z;
                    nightSky_Scattering.a.w = v.a.w;
                    nightSky_Scattering.a.u = v.a.u;
                    nightSky_Scattering.b.x = v.a.v;
                    nightSky_Scattering.b.y = v.b.x;
                    nightSky_Scattering.b.z = v.b.y;
                    nightSky_Scattering.b.w = v.b.z;
                    nightSky_Scattering.b.u = v.b.w;
                    nightSky_Scattering.c.x = v.b.u;
                    nightSky_Scattering.c.y = v.b.v;
                    nightSky_Scattering.c.z = v.c.x;
                    nightSky_Scattering.c.w = v.c.y;
                    nightSky_Scattering.c.u = v.c.z;
                    nightSky_Scattering.d.x = v.c.w;
                    nightSky_Scattering.d.y = v.c.u;
                    nightSky_Scattering.d.z = v.c.v;
                    nightSky_Scattering.d.w = v.d.x;
                    nightSky_Scattering.d.u = v.d.y;
                    return 20;
                // LightIntensity fields are four groups of four (x, y, z, w), so the first 16
                // values of v are repacked in fours. Value n goes to group n / 4, component n % 4.
                case ModBit.daySky_LightIntensity:
                    daySky_LightIntensity.a.x = v.a.x;
                    daySky_LightIntensity.a.y = v.a.y;
                    daySky_LightIntensity.a.z = v.a.z;
                    daySky_LightIntensity.a.w = v.a.w;
                    // v.a.u is value 4, which starts group b. Likewise, v.b.z (value 8) starts c,
                    // and v.c.x (value 12) starts d.
                    daySky_LightIntensity.b.x = v.a.u;
                    daySky_LightIntensity.b.y = v.a.v;
                    daySky_LightIntensity.b.z = v.b.x;
                    daySky_LightIntensity.b.w = v.b.y;
                    daySky_LightIntensity.c.x = v.b.z;
                    daySky_LightIntensity.c.y = v.b.w;
                    daySky_LightIntensity.c.z = v.b.u;
                    daySky_LightIntensity.c.w = v.b.v;
                    daySky_LightIntensity.d.x = v.c.x;
                    daySky_LightIntensity.d.y = v.c.y;
                    daySky_LightIntensity.d.z = v.c.z;
                    daySky_LightIntensity.d.w = v.c.w;
                    // v.c.u, v.c.v and all of v.d are left unread.
                    return 16;
                // Same four-by-four repacking as daySky_LightIntensity.
                case ModBit.nightSky_LightIntensity:
                    nightSky_LightIntensity.a.x = v.a.x;
                    nightSky_LightIntensity.a.y = v.a.y;
                    nightSky_LightIntensity.a.z = v.a.z;
                    nightSky_LightIntensity.a.w = v.a.w;
                    nightSky_LightIntensity.b.x = v.a.u;
                    nightSky_LightIntensity.b.y = v.a.v;
                    nightSky_LightIntensity.b.z = v.b.x;
                    nightSky_LightIntensity.b.w = v.b.y;
                    nightSky_LightIntensity.c.x = v.b.z;
                    nightSky_LightIntensity.c.y = v.b.w;
                    nightSky_LightIntensity.c.z = v.b.u;
                    nightSky_LightIntensity.c.w = v.b.v;
                    nightSky_LightIntensity.d.x = v.c.x;
                    nightSky_LightIntensity.d.y = v.c.y;
                    nightSky_LightIntensity.d.z = v.c.z;
                    nightSky_LightIntensity.d.w = v.c.w;
                    return 16;
                // Also four groups of four, filled in the same order as the two LightIntensity
                // cases.
                case ModBit.sky_ambientIntensity:
                    sky_ambientIntensity.a.x = v.a.x;
                    sky_ambientIntensity.a.y = v.a.y;
                    sky_ambientIntensity.a.z = v.a.z;
                    sky_ambientIntensity.a.w = v.a.w;
                    sky_ambientIntensity.b.x = v.a.u;
                    sky_ambientIntensity.b.y = v.a.v;
                    sky_ambientIntensity.b.z = v.b.x;
                    sky_ambientIntensity.b.w = v.b.y;
                    sky_ambientIntensity.c.x = v.b.z;
                    sky_ambientIntensity.c.y = v.b.w;
                    sky_ambientIntensity.c.z = v.b.u;
                    sky_ambientIntensity.c.w = v.b.v;
                    sky_ambientIntensity.d.x = v.c.x;
                    sky_ambientIntensity.d.y = v.c.y;
                    sky_ambientIntensity.d.z = v.c.z;
                    sky_ambientIntensity.d.w = v.c.w;
                    return 16;
                // Speed, LightFrequencies and Radii fields are four groups of three (x, y, z), so
                // twelve values fill them. Each six-value group of v covers two target groups.
                case ModBit.cloud_NearSpeed:
                    cloud_NearSpeed.a.x = v.a.x;
                    cloud_NearSpeed.a.y = v.a.y;
                    cloud_NearSpeed.a.z = v.a.z;
                    // The back half of v.a (w, u, v) becomes group b.
                    cloud_NearSpeed.b.x = v.a.w;
                    cloud_NearSpeed.b.y = v.a.u;
                    cloud_NearSpeed.b.z = v.a.v;
                    // v.b splits the same way, its front half going to c and its back half to d.
                    cloud_NearSpeed.c.x = v.b.x;
                    cloud_NearSpeed.c.y = v.b.y;
                    cloud_NearSpeed.c.z = v.b.z;
                    cloud_NearSpeed.d.x = v.b.w;
                    cloud_NearSpeed.d.y = v.b.u;
                    cloud_NearSpeed.d.z = v.b.v;
                    // Only v.a and v.b are read; v.c and v.d are ignored.
                    return 12;
                case ModBit.cloud_Speed:
                    cloud_Speed.a.x = v.a.x;
                    cloud_Speed.a.y = v.a.y;
                    cloud_Speed.a.z = v.a.z;
                    cloud_Speed.b.x = v.a.w;
                    cloud_Speed.b.y = v.a.u;
                    cloud_Speed.b.z = v.a.v;
                    cloud_Speed.c.x = v.b.x;
                    cloud_Speed.c.y = v.b.y;
                    cloud_Speed.c.z = v.b.z;
                    cloud_Speed.d.x = v.b.w;
                    cloud_Speed.d.y = v.b.u;
                    cloud_Speed.d.z = v.b.v;
                    return 12;
                // Same twelve-value, three-wide packing as cloud_NearSpeed.
                case ModBit.daySky_LightFrequencies:
                    daySky_LightFrequencies.a.x = v.a.x;
                    daySky_LightFrequencies.a.y = v.a.y;
                    daySky_LightFrequencies.a.z = v.a.z;
                    daySky_LightFrequencies.b.x = v.a.w;
                    daySky_LightFrequencies.b.y = v.a.u;
                    daySky_LightFrequencies.b.z = v.a.v;
                    daySky_LightFrequencies.c.x = v.b.x;
                    daySky_LightFrequencies.c.y = v.b.y;
                    daySky_LightFrequencies.c.z = v.b.z;
                    daySky_LightFrequencies.d.x = v.b.w;
                    daySky_LightFrequencies.d.y = v.b.u;
                    daySky_LightFrequencies.d.z = v.b.v;
                    return 12;
                // Same twelve-value, three-wide packing as cloud_NearSpeed.
                case ModBit.daySky_Radii:
                    daySky_Radii.a.x = v.a.x;
                    daySky_Radii.a.y = v.a.y;
                    daySky_Radii.a.z = v.a.z;
                    daySky_Radii.b.x = v.a.w;
                    daySky_Radii.b.y = v.a.u;
                    daySky_Radii.b.z = v.a.v;
                    daySky_Radii.c.x = v.b.x;
                    daySky_Radii.c.y = v.b.y;
                    daySky_Radii.c.z = v.b.z;
                    daySky_Radii.d.x = v.b.w;
                    daySky_Radii.d.y = v.b.u;
                    daySky_Radii.d.z = v.b.v;
                    return 12;
                // Same twelve-value, three-wide packing as cloud_NearSpeed.
                case ModBit.nightSky_LightFrequencies:
                    nightSky_LightFrequencies.a.x = v.a.x;
                    nightSky_LightFrequencies.a.y = v.a.y;
                    nightSky_LightFrequencies.a.z = v.a.z;
                    nightSky_LightFrequencies.b.x = v.a.w;
                    nightSky_LightFrequencies.b.y = v.a.u;
                    nightSky_LightFrequencies.b.z = v.a.v;
                    nightSky_LightFrequencies.c.x = v.b.x;
                    nightSky_LightFrequencies.c.y = v.b.y;
                    nightSky_LightFrequencies.c.z = v.b.z;
                    nightSky_LightFrequencies.d.x = v.b.w;
                    nightSky_LightFrequencies.d.y = v.b.u;
                    nightSky_LightFrequencies.d.z = v.b.v;
                    return 12;
                // Same twelve-value, three-wide packing as cloud_NearSpeed.
                case ModBit.nightSky_Radii:
                    nightSky_Radii.a.x = v.a.x;
                    nightSky_Radii.a.y = v.a.y;
                    nightSky_Radii.a.z = v.a.z;
                    nightSky_Radii.b.x = v.a.w;
                    nightSky_Radii.b.y = v.a.u;
                    nightSky_Radii.b.z = v.a.v;
                    nightSky_Radii.c.x = v.b.x;
                    nightSky_Radii.c.y = v.b.y;
                    nightSky_Radii.c.z = v.b.z;
                    nightSky_Radii.d.x = v.b.w;
                    nightSky_Radii.d.y = v.b.u;
                    nightSky_Radii.d.z = v.b.v;
                    return 12;
                // These records have four named slots, filled in order from the first four
                // components of v.a: x to morning, y to noon, z to afternoon, w to midnight.
                // v.a.u, v.a.v and the other groups of v are ignored.
                case ModBit.cloud_Cover:
                    cloud_Cover.morning = v.a.x;
                    cloud_Cover.noon = v.a.y;
                    cloud_Cover.afternoon = v.a.z;
                    cloud_Cover.midnight = v.a.w;
                    return 4;
                // Same four-slot layout as cloud_Cover; the seven cases from here to
                // cloud_ViewDistance all follow it.
                case ModBit.cloud_GlowVariance:
                    cloud_GlowVariance.morning = v.a.x;
                    cloud_GlowVariance.noon = v.a.y;
                    cloud_GlowVariance.afternoon = v.a.z;
                    cloud_GlowVariance.midnight = v.a.w;
                    return 4;
                case ModBit.cloud_NearCover:
                    cloud_NearCover.morning = v.a.x;
                    cloud_NearCover.noon = v.a.y;
                    cloud_NearCover.afternoon = v.a.z;
                    cloud_NearCover.midnight = v.a.w;
                    return 4;
                case ModBit.cloud_NearGlowVariance:
                    cloud_NearGlowVariance.morning = v.a.x;
                    cloud_NearGlowVariance.noon = v.a.y;
                    cloud_NearGlowVariance.afternoon = v.a.z;
                    cloud_NearGlowVariance.midnight = v.a.w;
                    return 4;
                case ModBit.cloud_NearPrecipitationLevel:
                    cloud_NearPrecipitationLevel.morning = v.a.x;
                    cloud_NearPrecipitationLevel.noon = v.a.y;
                    cloud_NearPrecipitationLevel.afternoon = v.a.z;
                    cloud_NearPrecipitationLevel.midnight = v.a.w;
                    return 4;
                case ModBit.cloud_NearViewDistance:
                    cloud_NearViewDistance.morning = v.a.x;
                    cloud_NearViewDistance.noon = v.a.y;
                    cloud_NearViewDistance.afternoon = v.a.z;
                    cloud_NearViewDistance.midnight = v.a.w;
                    return 4;
                case ModBit.cloud_PrecipitationLevel:
                    cloud_PrecipitationLevel.morning = v.a.x;
                    cloud_PrecipitationLevel.noon = v.a.y;
                    cloud_PrecipitationLevel.afternoon = v.a.z;
                    cloud_PrecipitationLevel.midnight = v.a.w;
                    return 4;
                case ModBit.cloud_ViewDistance:
                    cloud_ViewDistance.morning = v.a.x;
                    cloud_ViewDistance.noon = v.a.y;
                    cloud_ViewDistance.afternoon = v.a.z;
                    cloud_ViewDistance.midnight = v.a.w;
                    return 4;
                // LightBrightness fields use the a to d group shape, but only their x component is
                // set, one value per group from v.a.x through v.a.w. Every other component of
                // those groups keeps whatever it held before the call.
                case ModBit.daySky_LightBrightness:
                    daySky_LightBrightness.a.x = v.a.x;
                    daySky_LightBrightness.b.x = v.a.y;
                    daySky_LightBrightness.c.x = v.a.z;
                    daySky_LightBrightness.d.x = v.a.w;
                    return 4;
                // Same four-slot morning-to-midnight layout as cloud_Cover.
                case ModBit.moon_Size:
                    moon_Size.morning = v.a.x;
                    moon_Size.noon = v.a.y;
                    moon_Size.afternoon = v.a.z;
                    moon_Size.midnight = v.a.w;
                    return 4;
                // Same x-only layout as daySky_LightBrightness; the other components of each group
                // are left as they were.
                case ModBit.nightSky_LightBrightness:
                    nightSky_LightBrightness.a.x = v.a.x;
                    nightSky_LightBrightness.b.x = v.a.y;
                    nightSky_LightBrightness.c.x = v.a.z;
                    nightSky_LightBrightness.d.x = v.a.w;
                    return 4;
                // Same four-slot morning-to-midnight layout as cloud_Cover.
                case ModBit.rainCloud_Cover:
                    rainCloud_Cover.morning = v.a.x;
                    rainCloud_Cover.noon = v.a.y;
                    rainCloud_Cover.afternoon = v.a.z;
                    rainCloud_Cover.midnight = v.a.w;
                    return 4;
                // The single-value cases assign only x from v.a.x; the remaining 23 values of v
                // are ignored.
                case ModBit.weather_DropletLevel:
                    weather_DropletLevel.x = v.a.x;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    weather_HeavyRainLevel.x = v.a.x;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    weather_LightningFrequency.x = v.a.x;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    weather_LightRainLevel.x = v.a.x;
                    return 1;
                // A ModBit not listed above leaves Mod unchanged and reports 0 values taken. A
                // caller can therefore test for 0 to tell an unhandled member from a handled one,
                // since every handled case returns at least 1.
                default:
                    return 0;
            }
        }
    }
}
