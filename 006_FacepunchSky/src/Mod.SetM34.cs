/*
 * Copies the twelve components of an M34 (rows a, b, c and d, each with x, y and z) into one field
 * of this Mod, chosen by a ModBit, and returns a fixed integer for that case. Each case reads the
 * source in the order a.x, a.y, a.z, b.x, b.y and so on, and pours the values into the target's
 * own layout in that order. Wide targets therefore take values across row boundaries, and narrow
 * targets read only the first four values or only the first one. Set assigns to fields of the
 * struct itself, so only the instance it is called on changes; calling it on a copy leaves the
 * original as it was. The by-value overload copies its argument and forwards it to the by-ref
 * overload. Compiler warning CS0649, about fields that are never assigned, is turned off for the
 * whole file and restored at its end.
 */
#pragma warning disable 649
using System;
using Facepunch.Sky.Structs;
namespace Facepunch.Sky
{
    public partial struct Mod : IEquatable< Mod >
    {
        /// <summary>
        /// Writes v into the field named by member and returns 24 for the two colour-variance
        /// members and weather_Fog, 20 for the two scattering members, 16 for the two
        /// light-intensity members and sky_ambientIntensity, 12 for the speed, frequency and radii
        /// members, 4 for the time-of-day and brightness members, 1 for the four weather levels,
        /// and 0 otherwise. The result is not the number of components written: every case that
        /// returns 24, 20, 16 or 12 writes exactly twelve. The method only reads v, and nothing is
        /// written back through the reference.
        /// </summary>
        public Int32 Set( ModBit member, ref M34 v)
        {
            // There is no default branch. A ModBit that matches no case skips the switch, returns
            // 0 and leaves every field unchanged, so a zero result is the only sign from this
            // method that nothing was stored.
            switch ( member )
            {
                // The target nests two levels deep: i and j each hold an a and a b with x, y and
                // z. Rows v.a and v.b fill i, and rows v.c and v.d fill j, so the four source rows
                // map one-to-one onto i.a, i.b, j.a and j.b.
                case ModBit.cloud_ColorVariance:
                    cloud_ColorVariance.i.a.x = v.a.x;
                    cloud_ColorVariance.i.a.y = v.a.y;
                    cloud_ColorVariance.i.a.z = v.a.z;
                    cloud_ColorVariance.i.b.x = v.b.x;
                    cloud_ColorVariance.i.b.y = v.b.y;
                    cloud_ColorVariance.i.b.z = v.b.z;
                    cloud_ColorVariance.j.a.x = v.c.x;
                    cloud_ColorVariance.j.a.y = v.c.y;
                    cloud_ColorVariance.j.a.z = v.c.z;
                    cloud_ColorVariance.j.b.x = v.d.x;
                    cloud_ColorVariance.j.b.y = v.d.y;
                    cloud_ColorVariance.j.b.z = v.d.z;
                    return 24;
                // Same i/j layout and mapping as cloud_ColorVariance. If one of these two cases
                // changes, the other must change with it, or the near and far variants will read
                // the same M34 differently.
                case ModBit.cloud_NearColorVariance:
                    cloud_NearColorVariance.i.a.x = v.a.x;
                    cloud_NearColorVariance.i.a.y = v.a.y;
                    cloud_NearColorVariance.i.a.z = v.a.z;
                    cloud_NearColorVariance.i.b.x = v.b.x;
                    cloud_NearColorVariance.i.b.y = v.b.y;
                    cloud_NearColorVariance.i.b.z = v.b.z;
                    cloud_NearColorVariance.j.a.x = v.c.x;
                    cloud_NearColorVariance.j.a.y = v.c.y;
                    cloud_NearColorVariance.j.a.z = v.c.z;
                    cloud_NearColorVariance.j.b.x = v.d.x;
                    cloud_NearColorVariance.j.b.y = v.d.y;
                    cloud_NearColorVariance.j.b.z = v.d.z;
                    return 24;
                // Fog has two parts, each with six components named x, y, z, w, u and v. Part a
                // takes v.a and then v.b, and part b takes v.c and then v.d. For example, v.b.y
                // ends up in a.u and v.d.z ends up in b.v.
                case ModBit.weather_Fog:
                    weather_Fog.a.x = v.a.x;
                    weather_Fog.a.y = v.a.y;
                    weather_Fog.a.z = v.a.z;
                    weather_Fog.a.w = v.b.x;
                    weather_Fog.a.u = v.b.y;
                    weather_Fog.a.v = v.b.z;
                    weather_Fog.b.x = v.c.x;
                    weather_Fog.b.y = v.c.y;
                    weather_Fog.b.z = v.c.z;
                    weather_Fog.b.w = v.d.x;
                    weather_Fog.b.u = v.d.y;
                    weather_Fog.b.v = v.d.z;
                    return 24;
                // The twelve values are split five, five and two across parts a, b and c, so the
                // source rows do not line up with the target parts. Tracing the reading order:
                // values 0 to 4 (a.x to b.y) go to a.x to a.u, values 5 to 9 (b.z to d.x) go to
                // b.x to b.u, and values 10 and 11 (d.y, d.z) go to c.x and c.y. For example,
                // v.c.y is value 7 and lands in b.z. This case writes nothing to c beyond x and y.
                case ModBit.daySky_Scattering:
                    daySky_Scattering.a.x = v.a.x;
                    daySky_Scattering.a.y = v.a.y;
                    daySky_Scattering.a.z = v.a.z;
                    daySky_Scattering.a.w = v.b.x;
                    daySky_Scattering.a.u = v.b.y;
                    daySky_Scattering.b.x = v.b.z;
                    daySky_Scattering.b.y = v.c.x;
                    daySky_Scattering.b.z = v.c.y;
                    daySky_Scattering.b.w = v.c.z;
                    daySky_Scattering.b.u = v.d.x;
                    daySky_Scattering.c.x = v.d.y;
                    daySky_Scattering.c.y = v.d.z;
                    return 20;
                // Uses the same five, five, two split as daySky_Scattering, so the same worked
                // indices apply to the night field.
                case ModBit.nightSky_Scattering:
                    nightSky_Scattering.a.x = v.a.x;
                    nightSky_Scattering.a.y = v.a.y;
                    nightSky_Scattering.a.z = v.a.z;
                    nightSky_Scattering.a.w = v.b.x;
                    nightSky_Scattering.a.u = v.b.y;
                    nightSky_Scattering.b.x = v.b.z;
                    nightSky_Scattering.b.y = v.c.x;
                    nightSky_Scattering.b.z = v.c.y;
                    nightSky_Scattering.b.w = v.c.z;
                    nightSky_Scattering.b.u = v.d.x;
                    nightSky_Scattering.c.x = v.d.y;
                    nightSky_Scattering.c.y = v.d.z;
                    return 20;
                // Three parts of four components each (x, y, z, w) take the twelve values in
                // reading order. Part a gets a.x to b.x, part b gets b.y to c.y, and part c gets
                // c.z to d.z. For example, v.c.x lands in b.z, and v.d.x lands in c.y.
                case ModBit.daySky_LightIntensity:
                    daySky_LightIntensity.a.x = v.a.x;
                    daySky_LightIntensity.a.y = v.a.y;
                    daySky_LightIntensity.a.z = v.a.z;
                    daySky_LightIntensity.a.w = v.b.x;
                    daySky_LightIntensity.b.x = v.b.y;
                    daySky_LightIntensity.b.y = v.b.z;
                    daySky_LightIntensity.b.z = v.c.x;
                    daySky_LightIntensity.b.w = v.c.y;
                    daySky_LightIntensity.c.x = v.c.z;
                    daySky_LightIntensity.c.y = v.d.x;
                    daySky_LightIntensity.c.z = v.d.y;
                    daySky_LightIntensity.c.w = v.d.z;
                    return 16;
                // Same four, four, four split as daySky_LightIntensity.
                case ModBit.nightSky_LightIntensity:
                    nightSky_LightIntensity.a.x = v.a.x;
                    nightSky_LightIntensity.a.y = v.a.y;
                    nightSky_LightIntensity.a.z = v.a.z;
                    nightSky_LightIntensity.a.w = v.b.x;
                    nightSky_LightIntensity.b.x = v.b.y;
                    nightSky_LightIntensity.b.y = v.b.z;
                    nightSky_LightIntensity.b.z = v.c.x;
                    nightSky_LightIntensity.b.w = v.c.y;
                    nightSky_LightIntensity.c.x = v.c.z;
                    nightSky_LightIntensity.c.y = v.d.x;
                    nightSky_LightIntensity.c.z = v.d.y;
                    nightSky_LightIntensity.c.w = v.d.z;
                    return 16;
                // sky_ambientIntensity shares the four-wide split used by the two light-intensity
                // members, so v.b.y fills b.x here too.
                case ModBit.sky_ambientIntensity:
                    sky_ambientIntensity.a.x = v.a.x;
                    sky_ambientIntensity.a.y = v.a.y;
                    sky_ambientIntensity.a.z = v.a.z;
                    sky_ambientIntensity.a.w = v.b.x;
                    sky_ambientIntensity.b.x = v.b.y;
                    sky_ambientIntensity.b.y = v.b.z;
                    sky_ambientIntensity.b.z = v.c.x;
                    sky_ambientIntensity.b.w = v.c.y;
                    sky_ambientIntensity.c.x = v.c.z;
                    sky_ambientIntensity.c.y = v.d.x;
                    sky_ambientIntensity.c.z = v.d.y;
                    sky_ambientIntensity.c.w = v.d.z;
                    return 16;
                // One-to-one copy: each source row a to d fills the part with the same name,
                // component by component. This is the only layout in which every source component
                // keeps both its row and its component name.
                case ModBit.cloud_NearSpeed:
                    cloud_NearSpeed.a.x = v.a.x;
                    cloud_NearSpeed.a.y = v.a.y;
                    cloud_NearSpeed.a.z = v.a.z;
                    cloud_NearSpeed.b.x = v.b.x;
                    cloud_NearSpeed.b.y = v.b.y;
                    cloud_NearSpeed.b.z = v.b.z;
                    cloud_NearSpeed.c.x = v.c.x;
                    cloud_NearSpeed.c.y = v.c.y;
                    cloud_NearSpeed.c.z = v.c.z;
                    cloud_NearSpeed.d.x = v.d.x;
                    cloud_NearSpeed.d.y = v.d.y;
                    cloud_NearSpeed.d.z = v.d.z;
                    return 12;
                // Same row-for-row copy as cloud_NearSpeed.
                case ModBit.cloud_Speed:
                    cloud_Speed.a.x = v.a.x;
                    cloud_Speed.a.y = v.a.y;
                    cloud_Speed.a.z = v.a.z;
                    cloud_Speed.b.x = v.b.x;
                    cloud_Speed.b.y = v.b.y;
                    cloud_Speed.b.z = v.b.z;
                    cloud_Speed.c.x = v.c.x;
                    cloud_Speed.c.y = v.c.y;
                    cloud_Speed.c.z = v.c.z;
                    cloud_Speed.d.x = v.d.x;
                    cloud_Speed.d.y = v.d.y;
                    cloud_Speed.d.z = v.d.z;
                    return 12;
                // Row-for-row copy, the same as the speed members.
                case ModBit.daySky_LightFrequencies:
                    daySky_LightFrequencies.a.x = v.a.x;
                    daySky_LightFrequencies.a.y = v.a.y;
                    daySky_LightFrequencies.a.z = v.a.z;
                    daySky_LightFrequencies.b.x = v.b.x;
                    daySky_LightFrequencies.b.y = v.b.y;
                    daySky_LightFrequencies.b.z = v.b.z;
                    daySky_LightFrequencies.c.x = v.c.x;
                    daySky_LightFrequencies.c.y = v.c.y;
                    daySky_LightFrequencies.c.z = v.c.z;
                    daySky_LightFrequencies.d.x = v.d.x;
                    daySky_LightFrequencies.d.y = v.d.y;
                    daySky_LightFrequencies.d.z = v.d.z;
                    return 12;
                // Row-for-row copy of all four rows, like the other twelve-value direct cases.
                case ModBit.daySky_Radii:
                    daySky_Radii.a.x = v.a.x;
                    daySky_Radii.a.y = v.a.y;
                    daySky_Radii.a.z = v.a.z;
                    daySky_Radii.b.x = v.b.x;
                    daySky_Radii.b.y = v.b.y;
                    daySky_Radii.b.z = v.b.z;
                    daySky_Radii.c.x = v.c.x;
                    daySky_Radii.c.y = v.c.y;
                    daySky_Radii.c.z = v.c.z;
                    daySky_Radii.d.x = v.d.x;
                    daySky_Radii.d.y = v.d.y;
                    daySky_Radii.d.z = v.d.z;
                    return 12;
                case ModBit.nightSky_LightFrequencies:
                    nightSky_LightFrequencies.a.x = v.a.x;
                    nightSky_LightFrequencies.a.y = v.a.y;
                    nightSky_LightFrequencies.a.z = v.a.z;
                    nightSky_LightFrequencies.b.x = v.b.x;
                    nightSky_LightFrequencies.b.y = v.b.y;
                    nightSky_LightFrequencies.b.z = v.b.z;
                    nightSky_LightFrequencies.c.x = v.c.x;
                    nightSky_LightFrequencies.c.y = v.c.y;
                    nightSky_LightFrequencies.c.z = v.c.z;
                    nightSky_LightFrequencies.d.x = v.d.x;
                    nightSky_LightFrequencies.d.y = v.d.y;
                    nightSky_LightFrequencies.d.z = v.d.z;
                    return 12;
                case ModBit.nightSky_Radii:
                    nightSky_Radii.a.x = v.a.x;
                    nightSky_Radii.a.y = v.a.y;
                    nightSky_Radii.a.z = v.a.z;
                    nightSky_Radii.b.x = v.b.x;
                    nightSky_Radii.b.y = v.b.y;
                    nightSky_Radii.b.z = v.b.z;
                    nightSky_Radii.c.x = v.c.x;
                    nightSky_Radii.c.y = v.c.y;
                    nightSky_Radii.c.z = v.c.z;
                    nightSky_Radii.d.x = v.d.x;
                    nightSky_Radii.d.y = v.d.y;
                    nightSky_Radii.d.z = v.d.z;
                    return 12;
                // Time-of-day targets take only the first four values in reading order. morning,
                // noon and afternoon come from v.a, and midnight comes from v.b.x, not from a w
                // component. Everything from v.b.y onward is ignored.
                case ModBit.cloud_Cover:
                    cloud_Cover.morning = v.a.x;
                    cloud_Cover.noon = v.a.y;
                    cloud_Cover.afternoon = v.a.z;
                    cloud_Cover.midnight = v.b.x;
                    return 4;
                // Same four-slot mapping as cloud_Cover; the remaining eight source components are
                // not read.
                case ModBit.cloud_GlowVariance:
                    cloud_GlowVariance.morning = v.a.x;
                    cloud_GlowVariance.noon = v.a.y;
                    cloud_GlowVariance.afternoon = v.a.z;
                    cloud_GlowVariance.midnight = v.b.x;
                    return 4;
                case ModBit.cloud_NearCover:
                    cloud_NearCover.morning = v.a.x;
                    cloud_NearCover.noon = v.a.y;
                    cloud_NearCover.afternoon = v.a.z;
                    cloud_NearCover.midnight = v.b.x;
                    return 4;
                case ModBit.cloud_NearGlowVariance:
                    cloud_NearGlowVariance.morning = v.a.x;
                    cloud_NearGlowVariance.noon = v.a.y;
                    cloud_NearGlowVariance.afternoon = v.a.z;
                    cloud_NearGlowVariance.midnight = v.b.x;
                    return 4;
                // Another four-slot time-of-day target, filled from a.x, a.y, a.z and b.x in that
                // order.
                case ModBit.cloud_NearPrecipitationLevel:
                    cloud_NearPrecipitationLevel.morning = v.a.x;
                    cloud_NearPrecipitationLevel.noon = v.a.y;
                    cloud_NearPrecipitationLevel.afternoon = v.a.z;
                    cloud_NearPrecipitationLevel.midnight = v.b.x;
                    return 4;
                case ModBit.cloud_NearViewDistance:
                    cloud_NearViewDistance.morning = v.a.x;
                    cloud_NearViewDistance.noon = v.a.y;
                    cloud_NearViewDistance.afternoon = v.a.z;
                    cloud_NearViewDistance.midnight = v.b.x;
                    return 4;
                case ModBit.cloud_PrecipitationLevel:
                    cloud_PrecipitationLevel.morning = v.a.x;
                    cloud_PrecipitationLevel.noon = v.a.y;
                    cloud_PrecipitationLevel.afternoon = v.a.z;
                    cloud_PrecipitationLevel.midnight = v.b.x;
                    return 4;
                case ModBit.cloud_ViewDistance:
                    cloud_ViewDistance.morning = v.a.x;
                    cloud_ViewDistance.noon = v.a.y;
                    cloud_ViewDistance.afternoon = v.a.z;
                    cloud_ViewDistance.midnight = v.b.x;
                    return 4;
                // Only the x component of each of the four parts is written, using the same first
                // four source values as the time-of-day cases: a.x gets v.a.x, and d.x gets v.b.x.
                // Any other components of those parts keep their previous values.
                case ModBit.daySky_LightBrightness:
                    daySky_LightBrightness.a.x = v.a.x;
                    daySky_LightBrightness.b.x = v.a.y;
                    daySky_LightBrightness.c.x = v.a.z;
                    daySky_LightBrightness.d.x = v.b.x;
                    return 4;
                // moon_Size follows the same morning, noon, afternoon, midnight mapping as the
                // cloud cover members.
                case ModBit.moon_Size:
                    moon_Size.morning = v.a.x;
                    moon_Size.noon = v.a.y;
                    moon_Size.afternoon = v.a.z;
                    moon_Size.midnight = v.b.x;
                    return 4;
                // Same x-only mapping as daySky_LightBrightness; a.x, b.x, c.x and d.x receive the
                // first four source values.
                case ModBit.nightSky_LightBrightness:
                    nightSky_LightBrightness.a.x = v.a.x;
                    nightSky_LightBrightness.b.x = v.a.y;
                    nightSky_LightBrightness.c.x = v.a.z;
                    nightSky_LightBrightness.d.x = v.b.x;
                    return 4;
                // Four-slot time-of-day mapping again; midnight still comes from v.b.x.
                case ModBit.rainCloud_Cover:
                    rainCloud_Cover.morning = v.a.x;
                    rainCloud_Cover.noon = v.a.y;
                    rainCloud_Cover.afternoon = v.a.z;
                    rainCloud_Cover.midnight = v.b.x;
                    return 4;
                // The single-value weather members take only v.a.x into their x component and
                // return 1. The other eleven source components are not read, and the other
                // components of the target are left alone.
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
            }
            // Reached only for a ModBit that has no case above. Nothing has been assigned at this
            // point.
            return 0;
        }

        /// <summary>
        /// Gives callers a way to pass an M34 that is not a variable, such as a constructed or
        /// returned value. Here v is the method's own copy, so forwarding it by reference only
        /// saves a second copy. The result is the same integer the by-ref overload returns.
        /// </summary>
        public Int32 Set( ModBit member, M34 v)
        {
            // The reference points at this overload's parameter, not at the caller's value.
            return Set( member, ref v );
        }
    }
}
#pragma warning restore 649
