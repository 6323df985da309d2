/*
 * Copies values from an M44, read row by row from a.x through d.w, into the override field of Mod
 * that a ModBit names, and returns a count that depends on that member. Each case lays these
 * flattened values over the target's own components in order, so the target's shape decides how
 * many values are taken and where each one lands. Scalar targets take only v.a.x, four-slot
 * targets take row a, and the largest targets take all sixteen. The by-value overload just
 * forwards to the ref overload, so every mapping lives in one switch.
 */
using System;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
    public partial struct Mod
    {
        /// <summary>
        /// Writes into this struct in place and reads v without changing it. Because Mod is a
        /// struct, calling Set on a copy, such as a value returned from a property, changes only
        /// that copy. Each case returns immediately, so a call writes exactly one field. Number v's
        /// components 0 to 15 in the order a.x, a.y, a.z, a.w, b.x … d.w. Every case assigns them
        /// to the target's components in that same order and stops at the target's own layout, so
        /// no case writes two fields.
        /// </summary>
        public Int32 Set(ModBit member, ref M44 v)
        {
            switch (member)
            {
                // Here the target has three-wide groups in the order i.a, i.b, j.a, j.b, k.a, k.b,
                // so the rows of v do not line up with the groups. For example, index 6 (v.b.z)
                // lands in j.a.x, and index 15 (v.d.w) lands in k.b.x. Nothing writes k.b.y or
                // k.b.z, so they keep whatever they held before the call.
                case ModBit.cloud_ColorVariance:
                    cloud_ColorVariance.i.a.x = v.a.x; cloud_ColorVariance.i.a.y = v.a.y; cloud_ColorVariance.i.a.z = v.a.z;
                    cloud_ColorVariance.i.b.x = v.a.w; cloud_ColorVariance.i.b.y = v.b.x; cloud_ColorVariance.i.b.z = v.b.y;
                    cloud_ColorVariance.j.a.x = v.b.z; cloud_ColorVariance.j.a.y = v.b.w; cloud_ColorVariance.j.a.z = v.c.x;
                    cloud_ColorVariance.j.b.x = v.c.y; cloud_ColorVariance.j.b.y = v.c.z; cloud_ColorVariance.j.b.z = v.c.w;
                    cloud_ColorVariance.k.a.x = v.d.x; cloud_ColorVariance.k.a.y = v.d.y; cloud_ColorVariance.k.a.z = v.d.z;
                    cloud_ColorVariance.k.b.x = v.d.w;
                    // This count is larger than the sixteen values copied above, so callers cannot
                    // read it as the number of floats written for this member. The same holds for
                    // the 24 and 20 returns below.
                    return 24;
                case ModBit.cloud_NearColorVariance:
                    cloud_NearColorVariance.i.a.x = v.a.x; cloud_NearColorVariance.i.a.y = v.a.y; cloud_NearColorVariance.i.a.z = v.a.z;
                    cloud_NearColorVariance.i.b.x = v.a.w; cloud_NearColorVariance.i.b.y = v.b.x; cloud_NearColorVariance.i.b.z = v.b.y;
                    cloud_NearColorVariance.j.a.x = v.b.z; cloud_NearColorVariance.j.a.y = v.b.w; cloud_NearColorVariance.j.a.z = v.c.x;
                    cloud_NearColorVariance.j.b.x = v.c.y; cloud_NearColorVariance.j.b.y = v.c.z; cloud_NearColorVariance.j.b.z = v.c.w;
                    cloud_NearColorVariance.k.a.x = v.d.x; cloud_NearColorVariance.k.a.y = v.d.y; cloud_NearColorVariance.k.a.z = v.d.z;
                    cloud_NearColorVariance.k.b.x = v.d.w;
                    return 24;
                // The groups here are six wide (x, y, z, w, u, v), so index 6 (v.b.z) starts group
                // b and index 12 (v.d.x) starts group c. After c.w is written, v has no values
                // left, so c.u and c.v are left untouched.
                case ModBit.weather_Fog:
                    weather_Fog.a.x = v.a.x; weather_Fog.a.y = v.a.y; weather_Fog.a.z = v.a.z;
                    weather_Fog.a.w = v.a.w; weather_Fog.a.u = v.b.x; weather_Fog.a.v = v.b.y;
                    weather_Fog.b.x = v.b.z; weather_Fog.b.y = v.b.w; weather_Fog.b.z = v.c.x;
                    weather_Fog.b.w = v.c.y; weather_Fog.b.u = v.c.z; weather_Fog.b.v = v.c.w;
                    weather_Fog.c.x = v.d.x; weather_Fog.c.y = v.d.y; weather_Fog.c.z = v.d.z;
                    weather_Fog.c.w = v.d.w;
                    return 24;
                // The groups here are five wide (x, y, z, w, u), so each group starts one
                // component earlier in v than the last. Group b starts at v.b.y, group c at v.c.z,
                // and group d at v.d.w, which is the only value group d receives.
                case ModBit.daySky_Scattering:
                    daySky_Scattering.a.x = v.a.x; daySky_Scattering.a.y = v.a.y; daySky_Scattering.a.z = v.a.z;
                    daySky_Scattering.a.w = v.a.w; daySky_Scattering.a.u = v.b.x;
                    daySky_Scattering.b.x = v.b.y; daySky_Scattering.b.y = v.b.z; daySky_Scattering.b.z = v.b.w;
                    daySky_Scattering.b.w = v.c.x; daySky_Scattering.b.u = v.c.y;
                    daySky_Scattering.c.x = v.c.z; daySky_Scattering.c.y = v.c.w; daySky_Scattering.c.z = v.d.x;
                    daySky_Scattering.c.w = v.d.y; daySky_Scattering.c.u = v.d.z;
                    daySky_Scattering.d.x = v.d.w;
                    return 20;
                case ModBit.nightSky_Scattering:
                    nightSky_Scattering.a.x = v.a.x; nightSky_Scattering.a.y = v.a.y; nightSky_Scattering.a.z = v.a.z;
                    nightSky_Scattering.a.w = v.a.w; nightSky_Scattering.a.u = v.b.x;
                    nightSky_Scattering.b.x = v.b.y; nightSky_Scattering.b.y = v.b.z; nightSky_Scattering.b.z = v.b.w;
                    nightSky_Scattering.b.w = v.c.x; nightSky_Scattering.b.u = v.c.y;
                    nightSky_Scattering.c.x = v.c.z; nightSky_Scattering.c.y = v.c.w; nightSky_Scattering.c.z = v.d.x;
                    nightSky_Scattering.c.w = v.d.y; nightSky_Scattering.c.u = v.d.z;
                    nightSky_Scattering.d.x = v.d.w;
                    return 20;
                // This is the one layout that matches M44 exactly: four rows of x, y, z, w copied
                // straight across. Here, and in every case below, the returned count equals the
                // number of floats actually written.
                case ModBit.daySky_LightIntensity:
                    daySky_LightIntensity.a.x = v.a.x; daySky_LightIntensity.a.y = v.a.y; daySky_LightIntensity.a.z = v.a.z; daySky_LightIntensity.a.w = v.a.w;
                    daySky_LightIntensity.b.x = v.b.x; daySky_LightIntensity.b.y = v.b.y; daySky_LightIntensity.b.z = v.b.z; daySky_LightIntensity.b.w = v.b.w;
                    daySky_LightIntensity.c.x = v.c.x; daySky_LightIntensity.c.y = v.c.y; daySky_LightIntensity.c.z = v.c.z; daySky_LightIntensity.c.w = v.c.w;
                    daySky_LightIntensity.d.x = v.d.x; daySky_LightIntensity.d.y = v.d.y; daySky_LightIntensity.d.z = v.d.z; daySky_LightIntensity.d.w = v.d.w;
                    return 16;
                case ModBit.nightSky_LightIntensity:
                    nightSky_LightIntensity.a.x = v.a.x; nightSky_LightIntensity.a.y = v.a.y; nightSky_LightIntensity.a.z = v.a.z; nightSky_LightIntensity.a.w = v.a.w;
                    nightSky_LightIntensity.b.x = v.b.x; nightSky_LightIntensity.b.y = v.b.y; nightSky_LightIntensity.b.z = v.b.z; nightSky_LightIntensity.b.w = v.b.w;
                    nightSky_LightIntensity.c.x = v.c.x; nightSky_LightIntensity.c.y = v.c.y; nightSky_LightIntensity.c.z = v.c.z; nightSky_LightIntensity.c.w = v.c.w;
                    nightSky_LightIntensity.d.x = v.d.x; nightSky_LightIntensity.d.y = v.d.y; nightSky_LightIntensity.d.z = v.d.z; nightSky_LightIntensity.d.w = v.d.w;
                    return 16;
                case ModBit.sky_ambientIntensity:
                    sky_ambientIntensity.a.x = v.a.x; sky_ambientIntensity.a.y = v.a.y; sky_ambientIntensity.a.z = v.a.z; sky_ambientIntensity.a.w = v.a.w;
                    sky_ambientIntensity.b.x = v.b.x; sky_ambientIntensity.b.y = v.b.y; sky_ambientIntensity.b.z = v.b.z; sky_ambientIntensity.b.w = v.b.w;
                    sky_ambientIntensity.c.x = v.c.x; sky_ambientIntensity.c.y = v.c.y; sky_ambientIntensity.c.z = v.c.z; sky_ambientIntensity.c.w = v.c.w;
                    sky_ambientIntensity.d.x = v.d.x; sky_ambientIntensity.d.y = v.d.y; sky_ambientIntensity.d.z = v.d.z; sky_ambientIntensity.d.w = v.d.w;
                    return 16;
                // The groups here are three wide, so twelve values fill a through d and the copy
                // ends at v.c.w. Row d of v is never read for this member or for the other
                // three-wide members that follow, so its values are ignored.
                case ModBit.cloud_NearSpeed:
                    cloud_NearSpeed.a.x = v.a.x; cloud_NearSpeed.a.y = v.a.y; cloud_NearSpeed.a.z = v.a.z;
                    cloud_NearSpeed.b.x = v.a.w; cloud_NearSpeed.b.y = v.b.x; cloud_NearSpeed.b.z = v.b.y;
                    cloud_NearSpeed.c.x = v.b.z; cloud_NearSpeed.c.y = v.b.w; cloud_NearSpeed.c.z = v.c.x;
                    cloud_NearSpeed.d.x = v.c.y; cloud_NearSpeed.d.y = v.c.z; cloud_NearSpeed.d.z = v.c.w;
                    return 12;
                case ModBit.cloud_Speed:
                    cloud_Speed.a.x = v.a.x; cloud_Speed.a.y = v.a.y; cloud_Speed.a.z = v.a.z;
                    cloud_Speed.b.x = v.a.w; cloud_Speed.b.y = v.b.x; cloud_Speed.b.z = v.b.y;
                    cloud_Speed.c.x = v.b.z; cloud_Speed.c.y = v.b.w; cloud_Speed.c.z = v.c.x;
                    cloud_Speed.d.x = v.c.y; cloud_Speed.d.y = v.c.z; cloud_Speed.d.z = v.c.w;
                    return 12;
                case ModBit.daySky_LightFrequencies:
                    daySky_LightFrequencies.a.x = v.a.x; daySky_LightFrequencies.a.y = v.a.y; daySky_LightFrequencies.a.z = v.a.z;
                    daySky_LightFrequencies.b.x = v.a.w; daySky_LightFrequencies.b.y = v.b.x; daySky_LightFrequencies.b.z = v.b.y;
                    daySky_LightFrequencies.c.x = v.b.z; daySky_LightFrequencies.c.y = v.b.w; daySky_LightFrequencies.c.z = v.c.x;
                    daySky_LightFrequencies.d.x = v.c.y; daySky_LightFrequencies.d.y = v.c.z; daySky_LightFrequencies.d.z = v.c.w;
                    return 12;
                case ModBit.daySky_Radii:
                    daySky_Radii.a.x = v.a.x; daySky_Radii.a.y = v.a.y; daySky_Radii.a.z = v.a.z;
                    daySky_Radii.b.x = v.a.w; daySky_Radii.b.y = v.b.x; daySky_Radii.b.z = v.b.y;
                    daySky_Radii.c.x = v.b.z; daySky_Radii.c.y = v.b.w; daySky_Radii.c.z = v.c.x;
                    daySky_Radii.d.x = v.c.y; daySky_Radii.d.y = v.c.z; daySky_Radii.d.z = v.c.w;
                    return 12;
                case ModBit.nightSky_LightFrequencies:
                    nightSky_LightFrequencies.a.x = v.a.x; nightSky_LightFrequencies.a.y = v.a.y; nightSky_LightFrequencies.a.z = v.a.z;
                    nightSky_LightFrequencies.b.x = v.a.w; nightSky_LightFrequencies.b.y = v.b.x; nightSky_LightFrequencies.b.z = v.b.y;
                    nightSky_LightFrequencies.c.x = v.b.z; nightSky_LightFrequencies.c.y = v.b.w; nightSky_LightFrequencies.c.z = v.c.x;
                    nightSky_LightFrequencies.d.x = v.c.y; nightSky_LightFrequencies.d.y = v.c.z; nightSky_LightFrequencies.d.z = v.c.w;
                    return 12;
                case ModBit.nightSky_Radii:
                    nightSky_Radii.a.x = v.a.x; nightSky_Radii.a.y = v.a.y; nightSky_Radii.a.z = v.a.z;
                    nightSky_Radii.b.x = v.a.w; nightSky_Radii.b.y = v.b.x; nightSky_Radii.b.z = v.b.y;
                    nightSky_Radii.c.x = v.b.z; nightSky_Radii.c.y = v.b.w; nightSky_Radii.c.z = v.c.x;
                    nightSky_Radii.d.x = v.c.y; nightSky_Radii.d.y = v.c.z; nightSky_Radii.d.z = v.c.w;
                    return 12;
                // The four time-of-day slots take row a in order: morning from v.a.x, noon from
                // v.a.y, afternoon from v.a.z, and midnight from v.a.w. Rows b through d are
                // ignored, and every four-slot member below follows the same mapping.
                case ModBit.cloud_Cover:
                    cloud_Cover.morning = v.a.x;
                    cloud_Cover.noon = v.a.y;
                    cloud_Cover.afternoon = v.a.z;
                    cloud_Cover.midnight = v.a.w;
                    return 4;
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
                // Unlike the named-slot members, brightness spreads row a down the x component of
                // four groups, so v.a.y goes to b.x. The other components of those groups are not
                // written.
                case ModBit.daySky_LightBrightness:
                    daySky_LightBrightness.a.x = v.a.x;
                    daySky_LightBrightness.b.x = v.a.y;
                    daySky_LightBrightness.c.x = v.a.z;
                    daySky_LightBrightness.d.x = v.a.w;
                    return 4;
                case ModBit.moon_Size:
                    moon_Size.morning = v.a.x;
                    moon_Size.noon = v.a.y;
                    moon_Size.afternoon = v.a.z;
                    moon_Size.midnight = v.a.w;
                    return 4;
                case ModBit.nightSky_LightBrightness:
                    nightSky_LightBrightness.a.x = v.a.x;
                    nightSky_LightBrightness.b.x = v.a.y;
                    nightSky_LightBrightness.c.x = v.a.z;
                    nightSky_LightBrightness.d.x = v.a.w;
                    return 4;
                case ModBit.rainCloud_Cover:
                    rainCloud_Cover.morning = v.a.x;
                    rainCloud_Cover.noon = v.a.y;
                    rainCloud_Cover.afternoon = v.a.z;
                    rainCloud_Cover.midnight = v.a.w;
                    return 4;
                // Only v.a.x is used here, and the remaining fifteen values of v are ignored. The
                // three weather levels that follow behave the same way and also return 1.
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
                // Every named ModBit value has a case above, so this branch is reached only by a
                // value cast from an integer outside the enum. It writes nothing, and the 0 it
                // returns lets callers tell that nothing was set.
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Takes v by value so that callers can pass a temporary or a computed M44, which a ref
        /// parameter does not accept. The ref overload then reads the local copy, so the caller's
        /// value is not changed by either overload.
        /// </summary>
        public Int32 Set(ModBit member, M44 v)
        {
            return Set(member, ref v);
        }
    }
}
