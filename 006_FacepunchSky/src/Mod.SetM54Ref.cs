/*
 * Copies up to 20 floats from an M54, held as groups a, b, c and d of five components x, y, z, w,
 * u, into one field of a Mod chosen by a ModBit, and returns a fixed number for that member. The
 * source is read in flat order: a.x through a.u, then b.x through b.u, and so on. Those values are
 * laid into the target field's own shape, so where a value lands depends on that shape, not on the
 * letter it had in v. Only the selected field is written, and an unhandled member writes nothing
 * and returns 0.
 */
#region Using Statements

using System;

using Facepunch.Utility;

using Facepunch.Sky.Structs;

using UnityEngine;

#endregion


namespace Facepunch.Sky
{
    public partial struct Mod : IEquatable<Mod>
    {
        /// <summary>
        /// Because Mod is a struct, the writes go to this instance; calling Set through a copy,
        /// such as a value returned by a property or an indexer, changes only that copy. v is
        /// passed by ref but only read here. Components of the target that a case does not assign
        /// keep whatever they held before the call.
        /// </summary>
        public int Set(ModBit member, ref Structs.M54 v)
        {
            // Cases appear in descending order of the number they return (24, 20, 16, 12, 4, 1);
            // each label is distinct, so this order has no effect on which case matches.
            switch (member)
            {
                // The target nests three deep: groups i, j, k and l, each holding a and b with x,
                // y and z. Flat index n goes to group n/6, half (n%6)/3 and component n%3. For
                // example, v.c.x is index 10: 10/6 = 1 gives j, 4/3 = 1 gives b and 4%3 = 1 gives
                // y, hence j.b.y. Twenty values fill i, j and k and stop after l.a.y, leaving
                // l.a.z and l.b unchanged.
                case ModBit.cloud_ColorVariance:
                    cloud_ColorVariance.i.a.x = v.a.x;
                    cloud_ColorVariance.i.a.y = v.a.y;
                    cloud_ColorVariance.i.a.z = v.a.z;
                    // The fourth flat value v.a.w starts i.b, so from here the five-wide source
                    // groups and the three-wide target groups no longer line up.
                    cloud_ColorVariance.i.b.x = v.a.w;
                    cloud_ColorVariance.i.b.y = v.a.u;
                    cloud_ColorVariance.i.b.z = v.b.x;
                    cloud_ColorVariance.j.a.x = v.b.y;
                    cloud_ColorVariance.j.a.y = v.b.z;
                    cloud_ColorVariance.j.a.z = v.b.w;
                    cloud_ColorVariance.j.b.x = v.b.u;
                    cloud_ColorVariance.j.b.y = v.c.x;
                    cloud_ColorVariance.j.b.z = v.c.y;
                    cloud_ColorVariance.k.a.x = v.c.z;
                    cloud_ColorVariance.k.a.y = v.c.w;
                    cloud_ColorVariance.k.a.z = v.c.u;
                    cloud_ColorVariance.k.b.x = v.d.x;
                    cloud_ColorVariance.k.b.y = v.d.y;
                    cloud_ColorVariance.k.b.z = v.d.z;
                    cloud_ColorVariance.l.a.x = v.d.w;
                    cloud_ColorVariance.l.a.y = v.d.u;
                    // The value returned here is the literal 24, fixed by the case rather than
                    // counted from the assignments above.
                    return 24;
                // Same nested layout and flat mapping as cloud_ColorVariance, applied to the
                // near-cloud field.
                case ModBit.cloud_NearColorVariance:
                    cloud_NearColorVariance.i.a.x = v.a.x;
                    cloud_NearColorVariance.i.a.y = v.a.y;
                    cloud_NearColorVariance.i.a.z = v.a.z;
                    cloud_NearColorVariance.i.b.x = v.a.w;
                    cloud_NearColorVariance.i.b.y = v.a.u;
                    cloud_NearColorVariance.i.b.z = v.b.x;
                    cloud_NearColorVariance.j.a.x = v.b.y;
                    cloud_NearColorVariance.j.a.y = v.b.z;
                    cloud_NearColorVariance.j.a.z = v.b.w;
                    cloud_NearColorVariance.j.b.x = v.b.u;
                    cloud_NearColorVariance.j.b.y = v.c.x;
                    cloud_NearColorVariance.j.b.z = v.c.y;
                    cloud_NearColorVariance.k.a.x = v.c.z;
                    cloud_NearColorVariance.k.a.y = v.c.w;
                    cloud_NearColorVariance.k.a.z = v.c.u;
                    cloud_NearColorVariance.k.b.x = v.d.x;
                    cloud_NearColorVariance.k.b.y = v.d.y;
                    cloud_NearColorVariance.k.b.z = v.d.z;
                    cloud_NearColorVariance.l.a.x = v.d.w;
                    cloud_NearColorVariance.l.a.y = v.d.u;
                    return 24;
                // weather_Fog groups a through d each have six components x, y, z, w, u, v, so
                // flat index n lands in group n/6 and component n%6. v.c.x, index 10, becomes b.u
                // (10/6 = 1, 10%6 = 4). The twentieth value, v.d.u, ends at d.y, so d.z through
                // d.v are left unchanged.
                case ModBit.weather_Fog:
                    weather_Fog.a.x = v.a.x;
                    weather_Fog.a.y = v.a.y;
                    weather_Fog.a.z = v.a.z;
                    weather_Fog.a.w = v.a.w;
                    weather_Fog.a.u = v.a.u;
                    // The sixth flat value fills the target's extra v component, which the M54
                    // groups lack, so source and target letters differ from here on.
                    weather_Fog.a.v = v.b.x;
                    weather_Fog.b.x = v.b.y;
                    weather_Fog.b.y = v.b.z;
                    weather_Fog.b.z = v.b.w;
                    weather_Fog.b.w = v.b.u;
                    weather_Fog.b.u = v.c.x;
                    weather_Fog.b.v = v.c.y;
                    weather_Fog.c.x = v.c.z;
                    weather_Fog.c.y = v.c.w;
                    weather_Fog.c.z = v.c.u;
                    weather_Fog.c.w = v.d.x;
                    weather_Fog.c.u = v.d.y;
                    weather_Fog.c.v = v.d.z;
                    weather_Fog.d.x = v.d.w;
                    weather_Fog.d.y = v.d.u;
                    return 24;
                // Scattering has the same five-component a..d shape as M54, so each component
                // copies to the same name and all 20 source values are used.
                case ModBit.daySky_Scattering:
                    daySky_Scattering.a.x = v.a.x;
                    daySky_Scattering.a.y = v.a.y;
                    daySky_Scattering.a.z = v.a.z;
                    daySky_Scattering.a.w = v.a.w;
                    daySky_Scattering.a.u = v.a.u;
                    daySky_Scattering.b.x = v.b.x;
                    daySky_Scattering.b.y = v.b.y;
                    daySky_Scattering.b.z = v.b.z;
                    daySky_Scattering.b.w = v.b.w;
                    daySky_Scattering.b.u = v.b.u;
                    daySky_Scattering.c.x = v.c.x;
                    daySky_Scattering.c.y = v.c.y;
                    daySky_Scattering.c.z = v.c.z;
                    daySky_Scattering.c.w = v.c.w;
                    daySky_Scattering.c.u = v.c.u;
                    daySky_Scattering.d.x = v.d.x;
                    daySky_Scattering.d.y = v.d.y;
                    daySky_Scattering.d.z = v.d.z;
                    daySky_Scattering.d.w = v.d.w;
                    daySky_Scattering.d.u = v.d.u;
                    // Here the returned number equals the count of values copied, as it does for
                    // every 16, 12, 4 and 1 case below.
                    return 20;
                // Same one-to-one copy as daySky_Scattering.
                case ModBit.nightSky_Scattering:
                    nightSky_Scattering.a.x = v.a.x;
                    nightSky_Scattering.a.y = v.a.y;
                    nightSky_Scattering.a.z = v.a.z;
                    nightSky_Scattering.a.w = v.a.w;
                    nightSky_Scattering.a.u = v.a.u;
                    nightSky_Scattering.b.x = v.b.x;
                    nightSky_Scattering.b.y = v.b.y;
                    nightSky_Scattering.b.z = v.b.z;
                    nightSky_Scattering.b.w = v.b.w;
                    nightSky_Scattering.b.u = v.b.u;
                    nightSky_Scattering.c.x = v.c.x;
                    nightSky_Scattering.c.y = v.c.y;
                    nightSky_Scattering.c.z = v.c.z;
                    nightSky_Scattering.c.w = v.c.w;
                    nightSky_Scattering.c.u = v.c.u;
                    nightSky_Scattering.d.x = v.d.x;
                    nightSky_Scattering.d.y = v.d.y;
                    nightSky_Scattering.d.z = v.d.z;
                    nightSky_Scattering.d.w = v.d.w;
                    nightSky_Scattering.d.u = v.d.u;
                    return 20;
                // Four groups of four components take the first 16 flat values, with index n going
                // to group n/4 and component n%4. v.a.u, index 4, therefore becomes b.x, and v.d.y
                // through v.d.u are not read.
                case ModBit.daySky_LightIntensity:
                    daySky_LightIntensity.a.x = v.a.x;
                    daySky_LightIntensity.a.y = v.a.y;
                    daySky_LightIntensity.a.z = v.a.z;
                    daySky_LightIntensity.a.w = v.a.w;
                    daySky_LightIntensity.b.x = v.a.u;
                    daySky_LightIntensity.b.y = v.b.x;
                    daySky_LightIntensity.b.z = v.b.y;
                    daySky_LightIntensity.b.w = v.b.z;
                    daySky_LightIntensity.c.x = v.b.w;
                    daySky_LightIntensity.c.y = v.b.u;
                    daySky_LightIntensity.c.z = v.c.x;
                    daySky_LightIntensity.c.w = v.c.y;
                    daySky_LightIntensity.d.x = v.c.z;
                    daySky_LightIntensity.d.y = v.c.w;
                    daySky_LightIntensity.d.z = v.c.u;
                    // v.d.x is flat index 15, the last one read; 15/4 = 3 and 15%4 = 3 select d.w.
                    daySky_LightIntensity.d.w = v.d.x;
                    return 16;
                // Same 16-value mapping as daySky_LightIntensity.
                case ModBit.nightSky_LightIntensity:
                    nightSky_LightIntensity.a.x = v.a.x;
                    nightSky_LightIntensity.a.y = v.a.y;
                    nightSky_LightIntensity.a.z = v.a.z;
                    nightSky_LightIntensity.a.w = v.a.w;
                    nightSky_LightIntensity.b.x = v.a.u;
                    nightSky_LightIntensity.b.y = v.b.x;
                    nightSky_LightIntensity.b.z = v.b.y;
                    nightSky_LightIntensity.b.w = v.b.z;
                    nightSky_LightIntensity.c.x = v.b.w;
                    nightSky_LightIntensity.c.y = v.b.u;
                    nightSky_LightIntensity.c.z = v.c.x;
                    nightSky_LightIntensity.c.w = v.c.y;
                    nightSky_LightIntensity.d.x = v.c.z;
                    nightSky_LightIntensity.d.y = v.c.w;
                    nightSky_LightIntensity.d.z = v.c.u;
                    nightSky_LightIntensity.d.w = v.d.x;
                    return 16;
                // Same 16-value mapping as the two light intensity members above.
                case ModBit.sky_ambientIntensity:
                    sky_ambientIntensity.a.x = v.a.x;
                    sky_ambientIntensity.a.y = v.a.y;
                    sky_ambientIntensity.a.z = v.a.z;
                    sky_ambientIntensity.a.w = v.a.w;
                    sky_ambientIntensity.b.x = v.a.u;
                    sky_ambientIntensity.b.y = v.b.x;
                    sky_ambientIntensity.b.z = v.b.y;
                    sky_ambientIntensity.b.w = v.b.z;
                    sky_ambientIntensity.c.x = v.b.w;
                    sky_ambientIntensity.c.y = v.b.u;
                    sky_ambientIntensity.c.z = v.c.x;
                    sky_ambientIntensity.c.w = v.c.y;
                    sky_ambientIntensity.d.x = v.c.z;
                    sky_ambientIntensity.d.y = v.c.w;
                    sky_ambientIntensity.d.z = v.c.u;
                    sky_ambientIntensity.d.w = v.d.x;
                    return 16;
                // Four groups of three components take the first 12 flat values, with index n
                // going to group n/3 and component n%3. v.b.x, index 5, lands on b.z, and v.b.y,
                // index 6, starts group c. Reading stops at v.c.y.
                case ModBit.cloud_NearSpeed:
                    cloud_NearSpeed.a.x = v.a.x;
                    cloud_NearSpeed.a.y = v.a.y;
                    cloud_NearSpeed.a.z = v.a.z;
                    cloud_NearSpeed.b.x = v.a.w;
                    cloud_NearSpeed.b.y = v.a.u;
                    cloud_NearSpeed.b.z = v.b.x;
                    cloud_NearSpeed.c.x = v.b.y;
                    cloud_NearSpeed.c.y = v.b.z;
                    cloud_NearSpeed.c.z = v.b.w;
                    cloud_NearSpeed.d.x = v.b.u;
                    cloud_NearSpeed.d.y = v.c.x;
                    cloud_NearSpeed.d.z = v.c.y;
                    return 12;
                // cloud_Speed and the four sky frequency and radii members after it use the same
                // 12-value mapping as cloud_NearSpeed.
                case ModBit.cloud_Speed:
                    cloud_Speed.a.x = v.a.x;
                    cloud_Speed.a.y = v.a.y;
                    cloud_Speed.a.z = v.a.z;
                    cloud_Speed.b.x = v.a.w;
                    cloud_Speed.b.y = v.a.u;
                    cloud_Speed.b.z = v.b.x;
                    cloud_Speed.c.x = v.b.y;
                    cloud_Speed.c.y = v.b.z;
                    cloud_Speed.c.z = v.b.w;
                    cloud_Speed.d.x = v.b.u;
                    cloud_Speed.d.y = v.c.x;
                    cloud_Speed.d.z = v.c.y;
                    return 12;
                case ModBit.daySky_LightFrequencies:
                    daySky_LightFrequencies.a.x = v.a.x;
                    daySky_LightFrequencies.a.y = v.a.y;
                    daySky_LightFrequencies.a.z = v.a.z;
                    daySky_LightFrequencies.b.x = v.a.w;
                    daySky_LightFrequencies.b.y = v.a.u;
                    daySky_LightFrequencies.b.z = v.b.x;
                    daySky_LightFrequencies.c.x = v.b.y;
                    daySky_LightFrequencies.c.y = v.b.z;
                    daySky_LightFrequencies.c.z = v.b.w;
                    daySky_LightFrequencies.d.x = v.b.u;
                    daySky_LightFrequencies.d.y = v.c.x;
                    daySky_LightFrequencies.d.z = v.c.y;
                    return 12;
                // Radii take the same 12 flat values in the same order as the light frequencies
                // above.
                case ModBit.daySky_Radii:
                    daySky_Radii.a.x = v.a.x;
                    daySky_Radii.a.y = v.a.y;
                    daySky_Radii.a.z = v.a.z;
                    daySky_Radii.b.x = v.a.w;
                    daySky_Radii.b.y = v.a.u;
                    daySky_Radii.b.z = v.b.x;
                    daySky_Radii.c.x = v.b.y;
                    daySky_Radii.c.y = v.b.z;
                    daySky_Radii.c.z = v.b.w;
                    daySky_Radii.d.x = v.b.u;
                    daySky_Radii.d.y = v.c.x;
                    daySky_Radii.d.z = v.c.y;
                    return 12;
                case ModBit.nightSky_LightFrequencies:
                    nightSky_LightFrequencies.a.x = v.a.x;
                    nightSky_LightFrequencies.a.y = v.a.y;
                    nightSky_LightFrequencies.a.z = v.a.z;
                    nightSky_LightFrequencies.b.x = v.a.w;
                    nightSky_LightFrequencies.b.y = v.a.u;
                    nightSky_LightFrequencies.b.z = v.b.x;
                    nightSky_LightFrequencies.c.x = v.b.y;
                    nightSky_LightFrequencies.c.y = v.b.z;
                    nightSky_LightFrequencies.c.z = v.b.w;
                    nightSky_LightFrequencies.d.x = v.b.u;
                    nightSky_LightFrequencies.d.y = v.c.x;
                    nightSky_LightFrequencies.d.z = v.c.y;
                    return 12;
                case ModBit.nightSky_Radii:
                    nightSky_Radii.a.x = v.a.x;
                    nightSky_Radii.a.y = v.a.y;
                    nightSky_Radii.a.z = v.a.z;
                    nightSky_Radii.b.x = v.a.w;
                    nightSky_Radii.b.y = v.a.u;
                    nightSky_Radii.b.z = v.b.x;
                    nightSky_Radii.c.x = v.b.y;
                    nightSky_Radii.c.y = v.b.z;
                    nightSky_Radii.c.z = v.b.w;
                    nightSky_Radii.d.x = v.b.u;
                    nightSky_Radii.d.y = v.c.x;
                    nightSky_Radii.d.z = v.c.y;
                    return 12;
                // Only v.a.x through v.a.w are read, and they go in order to morning, noon,
                // afternoon and midnight; v.a.u and groups b through d are ignored.
                case ModBit.cloud_Cover:
                    cloud_Cover.morning = v.a.x;
                    cloud_Cover.noon = v.a.y;
                    cloud_Cover.afternoon = v.a.z;
                    cloud_Cover.midnight = v.a.w;
                    return 4;
                // Each member below with morning, noon, afternoon and midnight slots uses this
                // same four-value mapping and returns 4.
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
                // Precipitation level is filled the same way as the cover members: four slots from
                // the first four components of v.a.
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
                // Brightness keeps one value per group: v.a.x through v.a.w go to the x component
                // of a, b, c and d in turn. Every other component of the target is left as it was.
                case ModBit.daySky_LightBrightness:
                    daySky_LightBrightness.a.x = v.a.x;
                    daySky_LightBrightness.b.x = v.a.y;
                    daySky_LightBrightness.c.x = v.a.z;
                    daySky_LightBrightness.d.x = v.a.w;
                    return 4;
                // moon_Size takes the four time-of-day slots from v.a, like the cloud members
                // above.
                case ModBit.moon_Size:
                    moon_Size.morning = v.a.x;
                    moon_Size.noon = v.a.y;
                    moon_Size.afternoon = v.a.z;
                    moon_Size.midnight = v.a.w;
                    return 4;
                // Same one-value-per-group mapping as daySky_LightBrightness.
                case ModBit.nightSky_LightBrightness:
                    nightSky_LightBrightness.a.x = v.a.x;
                    nightSky_LightBrightness.b.x = v.a.y;
                    nightSky_LightBrightness.c.x = v.a.z;
                    nightSky_LightBrightness.d.x = v.a.w;
                    return 4;
                // rainCloud_Cover uses the same four-slot mapping as cloud_Cover.
                case ModBit.rainCloud_Cover:
                    rainCloud_Cover.morning = v.a.x;
                    rainCloud_Cover.noon = v.a.y;
                    rainCloud_Cover.afternoon = v.a.z;
                    rainCloud_Cover.midnight = v.a.w;
                    return 4;
                // Single-value members copy only v.a.x into their x component and return 1;
                // nothing else in v is read.
                case ModBit.weather_DropletLevel:
                    weather_DropletLevel.x = v.a.x;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    weather_HeavyRainLevel.x = v.a.x;
                    return 1;
                // Lightning frequency follows the same single-value pattern, taking only v.a.x.
                case ModBit.weather_LightningFrequency:
                    weather_LightningFrequency.x = v.a.x;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    weather_LightRainLevel.x = v.a.x;
                    return 1;
                // A ModBit with no case here, including a value outside the declared members,
                // changes nothing and returns 0. No other case returns 0, so this result alone
                // marks an unhandled member.
                default:
                    return 0;
            }
        }
    }
} // namespace Facepunch.Sky
