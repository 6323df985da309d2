/*
 * Copies a packed group of numbers into one member of the Mod struct, chosen by a ModBit value,
 * and returns a size figure for that member. The M14 overload reads the x of v.a, v.b, v.c and
 * v.d. The ref and by-value M24 overloads share one body and read x and y of each, giving eight
 * values. Values fill the target's slots in a fixed order, moving from one sub-part to the next,
 * so only the leading slots change. The returned figure depends only on the chosen member, not on
 * how many values were copied, and an unlisted ModBit returns 0 with nothing written.
 */
using System;
using UnityEngine;
using uLink;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky {
    #region Mod
    public partial struct Mod : IEquatable<Mod> {
        // Setters
        public Int32 Set(ModBit member, M14 v) {
            // The switch reads one number from each of v.a, v.b, v.c and v.d (their x components),
            // so at most four target slots change per call. Because Mod is a struct, the writes
            // land in the instance the method is called on. Calling Set on a copy, such as a value
            // read from a property, leaves the original untouched. For every member listed here,
            // the figure returned matches the one the M24 overloads give, so a caller can use it
            // without knowing which overload ran.
            switch(member) {
                // Four values go to i.a.x, i.a.y, i.a.z and i.b.x; the rest of i.b and all of j
                // keep what they held. The 24 returned is the same figure the M24 overloads give
                // for this member, although only four slots are written here.
                case ModBit.cloud_ColorVariance:
                    cloud_ColorVariance.i.a.x = v.a.x;
                    cloud_ColorVariance.i.a.y = v.b.x;
                    cloud_ColorVariance.i.a.z = v.c.x;
                    cloud_ColorVariance.i.b.x = v.d.x;
                    return 24;

                // Same slot mapping and return figure as cloud_ColorVariance above, applied to
                // cloud_NearColorVariance.
                case ModBit.cloud_NearColorVariance:
                    cloud_NearColorVariance.i.a.x = v.a.x;
                    cloud_NearColorVariance.i.a.y = v.b.x;
                    cloud_NearColorVariance.i.a.z = v.c.x;
                    cloud_NearColorVariance.i.b.x = v.d.x;
                    return 24;

                // The four values fill a.x, a.y, a.z and a.w in that order, while a.u, a.v and
                // everything in b keep their old values. The 24 follows the M6x4 tag, six times
                // four, not the four slots written.
                case ModBit.weather_Fog: // M6x4
                    weather_Fog.a.x = v.a.x;
                    weather_Fog.a.y = v.b.x;
                    weather_Fog.a.z = v.c.x;
                    weather_Fog.a.w = v.d.x;
                    return 24;

                // As with weather_Fog, the four values stay inside a and end at a.w, so a.u and
                // all of b are left alone. The 20 is five times four from the M5x4 tag.
                case ModBit.daySky_Scattering: // M5x4
                    daySky_Scattering.a.x = v.a.x;
                    daySky_Scattering.a.y = v.b.x;
                    daySky_Scattering.a.z = v.c.x;
                    daySky_Scattering.a.w = v.d.x;
                    return 20;

                // Same layout and figure as daySky_Scattering just above.
                case ModBit.nightSky_Scattering: // M5x4
                    nightSky_Scattering.a.x = v.a.x;
                    nightSky_Scattering.a.y = v.b.x;
                    nightSky_Scattering.a.z = v.c.x;
                    nightSky_Scattering.a.w = v.d.x;
                    return 20;

                // All four values fit in a, from a.x through a.w, so b is not touched. Returns 16,
                // four times four; the next two members share this layout.
                case ModBit.daySky_LightIntensity: // M4x4
                    daySky_LightIntensity.a.x = v.a.x;
                    daySky_LightIntensity.a.y = v.b.x;
                    daySky_LightIntensity.a.z = v.c.x;
                    daySky_LightIntensity.a.w = v.d.x;
                    return 16;

                case ModBit.nightSky_LightIntensity: // M4x4
                    nightSky_LightIntensity.a.x = v.a.x;
                    nightSky_LightIntensity.a.y = v.b.x;
                    nightSky_LightIntensity.a.z = v.c.x;
                    nightSky_LightIntensity.a.w = v.d.x;
                    return 16;

                case ModBit.sky_ambientIntensity: // M4x4
                    sky_ambientIntensity.a.x = v.a.x;
                    sky_ambientIntensity.a.y = v.b.x;
                    sky_ambientIntensity.a.z = v.c.x;
                    sky_ambientIntensity.a.w = v.d.x;
                    return 16;

                // Here the fourth value moves on to b.x after a.z, the same point where the M24
                // overloads move from a to b for this group, so a.w is not written. Example:
                // v.a.x=1, v.b.x=2, v.c.x=3, v.d.x=4 gives a.x=1, a.y=2, a.z=3 and b.x=4. The five
                // M3x4 cases that follow share this layout and return 12.
                case ModBit.cloud_NearSpeed: // M3x4
                    cloud_NearSpeed.a.x = v.a.x;
                    cloud_NearSpeed.a.y = v.b.x;
                    cloud_NearSpeed.a.z = v.c.x;
                    cloud_NearSpeed.b.x = v.d.x;
                    return 12;

                case ModBit.cloud_Speed: // M3x4
                    cloud_Speed.a.x = v.a.x;
                    cloud_Speed.a.y = v.b.x;
                    cloud_Speed.a.z = v.c.x;
                    cloud_Speed.b.x = v.d.x;
                    return 12;

                case ModBit.daySky_LightFrequencies: // M3x4
                    daySky_LightFrequencies.a.x = v.a.x;
                    daySky_LightFrequencies.a.y = v.b.x;
                    daySky_LightFrequencies.a.z = v.c.x;
                    daySky_LightFrequencies.b.x = v.d.x;
                    return 12;

                case ModBit.daySky_Radii: // M3x4
                    daySky_Radii.a.x = v.a.x;
                    daySky_Radii.a.y = v.b.x;
                    daySky_Radii.a.z = v.c.x;
                    daySky_Radii.b.x = v.d.x;
                    return 12;

                case ModBit.nightSky_LightFrequencies: // M3x4
                    nightSky_LightFrequencies.a.x = v.a.x;
                    nightSky_LightFrequencies.a.y = v.b.x;
                    nightSky_LightFrequencies.a.z = v.c.x;
                    nightSky_LightFrequencies.b.x = v.d.x;
                    return 12;

                case ModBit.nightSky_Radii: // M3x4
                    nightSky_Radii.a.x = v.a.x;
                    nightSky_Radii.a.y = v.b.x;
                    nightSky_Radii.a.z = v.c.x;
                    nightSky_Radii.b.x = v.d.x;
                    return 12;

                // These targets use named slots instead of lettered sub-parts: morning takes
                // v.a.x, noon v.b.x, afternoon v.c.x and midnight v.d.x. In the M1x4 group the 4
                // returned equals the number of slots written, unlike the wider groups above.
                case ModBit.cloud_Cover: // M1x4
                    cloud_Cover.morning = v.a.x;
                    cloud_Cover.noon = v.b.x;
                    cloud_Cover.afternoon = v.c.x;
                    cloud_Cover.midnight = v.d.x;
                    return 4;

                case ModBit.cloud_GlowVariance: // M1x4
                    cloud_GlowVariance.morning = v.a.x;
                    cloud_GlowVariance.noon = v.b.x;
                    cloud_GlowVariance.afternoon = v.c.x;
                    cloud_GlowVariance.midnight = v.d.x;
                    return 4;

                case ModBit.cloud_NearCover: // M1x4
                    cloud_NearCover.morning = v.a.x;
                    cloud_NearCover.noon = v.b.x;
                    cloud_NearCover.afternoon = v.c.x;
                    cloud_NearCover.midnight = v.d.x;
                    return 4;

                case ModBit.cloud_NearGlowVariance: // M1x4
                    cloud_NearGlowVariance.morning = v.a.x;
                    cloud_NearGlowVariance.noon = v.b.x;
                    cloud_NearGlowVariance.afternoon = v.c.x;
                    cloud_NearGlowVariance.midnight = v.d.x;
                    return 4;

                case ModBit.cloud_NearPrecipitationLevel: // M1x4
                    cloud_NearPrecipitationLevel.morning = v.a.x;
                    cloud_NearPrecipitationLevel.noon = v.b.x;
                    cloud_NearPrecipitationLevel.afternoon = v.c.x;
                    cloud_NearPrecipitationLevel.midnight = v.d.x;
                    return 4;

                case ModBit.cloud_NearViewDistance: // M1x4
                    cloud_NearViewDistance.morning = v.a.x;
                    cloud_NearViewDistance.noon = v.b.x;
                    cloud_NearViewDistance.afternoon = v.c.x;
                    cloud_NearViewDistance.midnight = v.d.x;
                    return 4;

                case ModBit.cloud_PrecipitationLevel: // M1x4
                    cloud_PrecipitationLevel.morning = v.a.x;
                    cloud_PrecipitationLevel.noon = v.b.x;
                    cloud_PrecipitationLevel.afternoon = v.c.x;
                    cloud_PrecipitationLevel.midnight = v.d.x;
                    return 4;

                case ModBit.cloud_ViewDistance: // M1x4
                    cloud_ViewDistance.morning = v.a.x;
                    cloud_ViewDistance.noon = v.b.x;
                    cloud_ViewDistance.afternoon = v.c.x;
                    cloud_ViewDistance.midnight = v.d.x;
                    return 4;

                // Unlike the named-slot M1x4 members, this one spreads the four values across the
                // x components of four sub-parts a, b, c and d, one value each.
                // nightSky_LightBrightness below uses the same pattern.
                case ModBit.daySky_LightBrightness: // M1x4
                    daySky_LightBrightness.a.x = v.a.x;
                    daySky_LightBrightness.b.x = v.b.x;
                    daySky_LightBrightness.c.x = v.c.x;
                    daySky_LightBrightness.d.x = v.d.x;
                    return 4;

                // moon_Size follows the named-slot layout of the cloud members, not the sub-part
                // layout of daySky_LightBrightness just above.
                case ModBit.moon_Size: // M1x4
                    moon_Size.morning = v.a.x;
                    moon_Size.noon = v.b.x;
                    moon_Size.afternoon = v.c.x;
                    moon_Size.midnight = v.d.x;
                    return 4;

                case ModBit.nightSky_LightBrightness: // M1x4
                    nightSky_LightBrightness.a.x = v.a.x;
                    nightSky_LightBrightness.b.x = v.b.x;
                    nightSky_LightBrightness.c.x = v.c.x;
                    nightSky_LightBrightness.d.x = v.d.x;
                    return 4;

                case ModBit.rainCloud_Cover: // M1x4
                    rainCloud_Cover.morning = v.a.x;
                    rainCloud_Cover.noon = v.b.x;
                    rainCloud_Cover.afternoon = v.c.x;
                    rainCloud_Cover.midnight = v.d.x;
                    return 4;

                // Only v.a.x is read, and v.b, v.c and v.d are ignored. The single write goes to
                // the target's x component and the call returns 1. The three cases below behave
                // the same way.
                case ModBit.weather_DropletLevel: // M1x1
                    weather_DropletLevel.x = v.a.x;
                    return 1;

                case ModBit.weather_HeavyRainLevel: // M1x1
                    weather_HeavyRainLevel.x = v.a.x;
                    return 1;

                case ModBit.weather_LightningFrequency: // M1x1
                    weather_LightningFrequency.x = v.a.x;
                    return 1;

                case ModBit.weather_LightRainLevel: // M1x1
                    weather_LightRainLevel.x = v.a.x;
                    return 1;

            }


            // Reached only when member matches none of the cases, so nothing in the struct has
            // changed. No exception is thrown, so a 0 result is the caller's only sign that this
            // overload has no handler for the given ModBit.
            return 0;
        }

        /// <summary>
        /// Takes v by reference but only reads it and never assigns to it, so the caller's value is
        /// unchanged afterwards. The source is consumed as eight values in the order a.x, a.y, b.x,
        /// b.y, c.x, c.y, d.x, d.y. Each case copies as many of these from the front as its layout
        /// takes. Cases and results match the by-value M24 overload case for case.
        /// </summary>
        public Int32 Set(ModBit member, ref M24 v) {
            switch(member) {
                // The eight values are placed three per inner part. i.a.x through i.a.z take a.x,
                // a.y and b.x; i.b.x through i.b.z take b.y, c.x and c.y; j.a.x and j.a.y take d.x
                // and d.y. No other slot of j is written, and 24 is returned.
                case ModBit.cloud_ColorVariance:
                    cloud_ColorVariance.i.a.x = v.a.x;
                    cloud_ColorVariance.i.a.y = v.a.y;
                    cloud_ColorVariance.i.a.z = v.b.x;
                    cloud_ColorVariance.i.b.x = v.b.y;
                    cloud_ColorVariance.i.b.y = v.c.x;
                    cloud_ColorVariance.i.b.z = v.c.y;
                    cloud_ColorVariance.j.a.x = v.d.x;
                    cloud_ColorVariance.j.a.y = v.d.y;
                    return 24;

                // Same mapping and return figure as cloud_ColorVariance just above.
                case ModBit.cloud_NearColorVariance:
                    cloud_NearColorVariance.i.a.x = v.a.x;
                    cloud_NearColorVariance.i.a.y = v.a.y;
                    cloud_NearColorVariance.i.a.z = v.b.x;
                    cloud_NearColorVariance.i.b.x = v.b.y;
                    cloud_NearColorVariance.i.b.y = v.c.x;
                    cloud_NearColorVariance.i.b.z = v.c.y;
                    cloud_NearColorVariance.j.a.x = v.d.x;
                    cloud_NearColorVariance.j.a.y = v.d.y;
                    return 24;

                // Six values fill a, from a.x through a.v, and the last two go to b.x and b.y.
                // Example: with v.a=(1,2), v.b=(3,4), v.c=(5,6) and v.d=(7,8), the member ends
                // with a.x..a.v = 1..6, b.x=7 and b.y=8. The call writes eight slots and returns
                // 24.
                case ModBit.weather_Fog: // M6x4
                    weather_Fog.a.x = v.a.x;
                    weather_Fog.a.y = v.a.y;
                    weather_Fog.a.z = v.b.x;
                    weather_Fog.a.w = v.b.y;
                    weather_Fog.a.u = v.c.x;
                    weather_Fog.a.v = v.c.y;
                    weather_Fog.b.x = v.d.x;
                    weather_Fog.b.y = v.d.y;
                    return 24;

                // Here a takes five values, a.x through a.u, so the split point moves: c.y lands
                // in b.x, and d.x and d.y land in b.y and b.z. Example with the eight source
                // values 1..8 in source order: a.x..a.u = 1..5 and b.x, b.y, b.z = 6, 7, 8.
                case ModBit.daySky_Scattering: // M5x4
                    daySky_Scattering.a.x = v.a.x;
                    daySky_Scattering.a.y = v.a.y;
                    daySky_Scattering.a.z = v.b.x;
                    daySky_Scattering.a.w = v.b.y;
                    daySky_Scattering.a.u = v.c.x;
                    daySky_Scattering.b.x = v.c.y;
                    daySky_Scattering.b.y = v.d.x;
                    daySky_Scattering.b.z = v.d.y;
                    return 20;

                // Same five-then-three split and return of 20 as daySky_Scattering above.
                case ModBit.nightSky_Scattering: // M5x4
                    nightSky_Scattering.a.x = v.a.x;
                    nightSky_Scattering.a.y = v.a.y;
                    nightSky_Scattering.a.z = v.b.x;
                    nightSky_Scattering.a.w = v.b.y;
                    nightSky_Scattering.a.u = v.c.x;
                    nightSky_Scattering.b.x = v.c.y;
                    nightSky_Scattering.b.y = v.d.x;
                    nightSky_Scattering.b.z = v.d.y;
                    return 20;

                // Four values per part: v.a and v.b fill a.x through a.w, and v.c and v.d fill b.x
                // through b.w. Returns 16, as do the next two members with the same layout.
                case ModBit.daySky_LightIntensity: // M4x4
                    daySky_LightIntensity.a.x = v.a.x;
                    daySky_LightIntensity.a.y = v.a.y;
                    daySky_LightIntensity.a.z = v.b.x;
                    daySky_LightIntensity.a.w = v.b.y;
                    daySky_LightIntensity.b.x = v.c.x;
                    daySky_LightIntensity.b.y = v.c.y;
                    daySky_LightIntensity.b.z = v.d.x;
                    daySky_LightIntensity.b.w = v.d.y;
                    return 16;

                case ModBit.nightSky_LightIntensity: // M4x4
                    nightSky_LightIntensity.a.x = v.a.x;
                    nightSky_LightIntensity.a.y = v.a.y;
                    nightSky_LightIntensity.a.z = v.b.x;
                    nightSky_LightIntensity.a.w = v.b.y;
                    nightSky_LightIntensity.b.x = v.c.x;
                    nightSky_LightIntensity.b.y = v.c.y;
                    nightSky_LightIntensity.b.z = v.d.x;
                    nightSky_LightIntensity.b.w = v.d.y;
                    return 16;

                case ModBit.sky_ambientIntensity: // M4x4
                    sky_ambientIntensity.a.x = v.a.x;
                    sky_ambientIntensity.a.y = v.a.y;
                    sky_ambientIntensity.a.z = v.b.x;
                    sky_ambientIntensity.a.w = v.b.y;
                    sky_ambientIntensity.b.x = v.c.x;
                    sky_ambientIntensity.b.y = v.c.y;
                    sky_ambientIntensity.b.z = v.d.x;
                    sky_ambientIntensity.b.w = v.d.y;
                    return 16;

                // Three values per part: a gets v.a.x, v.a.y and v.b.x; b gets v.b.y, v.c.x and
                // v.c.y; c gets v.d.x and v.d.y, which are the last slots written. The five M3x4
                // cases after this one copy the same way and return 12.
                case ModBit.cloud_NearSpeed: // M3x4
                    cloud_NearSpeed.a.x = v.a.x;
                    cloud_NearSpeed.a.y = v.a.y;
                    cloud_NearSpeed.a.z = v.b.x;
                    cloud_NearSpeed.b.x = v.b.y;
                    cloud_NearSpeed.b.y = v.c.x;
                    cloud_NearSpeed.b.z = v.c.y;
                    cloud_NearSpeed.c.x = v.d.x;
                    cloud_NearSpeed.c.y = v.d.y;
                    return 12;

                case ModBit.cloud_Speed: // M3x4
                    cloud_Speed.a.x = v.a.x;
                    cloud_Speed.a.y = v.a.y;
                    cloud_Speed.a.z = v.b.x;
                    cloud_Speed.b.x = v.b.y;
                    cloud_Speed.b.y = v.c.x;
                    cloud_Speed.b.z = v.c.y;
                    cloud_Speed.c.x = v.d.x;
                    cloud_Speed.c.y = v.d.y;
                    return 12;

                case ModBit.daySky_LightFrequencies: // M3x4
                    daySky_LightFrequencies.a.x = v.a.x;
                    daySky_LightFrequencies.a.y = v.a.y;
                    daySky_LightFrequencies.a.z = v.b.x;
                    daySky_LightFrequencies.b.x = v.b.y;
                    daySky_LightFrequencies.b.y = v.c.x;
                    daySky_LightFrequencies.b.z = v.c.y;
                    daySky_LightFrequencies.c.x = v.d.x;
                    daySky_LightFrequencies.c.y = v.d.y;
                    return 12;

                case ModBit.daySky_Radii: // M3x4
                    daySky_Radii.a.x = v.a.x;
                    daySky_Radii.a.y = v.a.y;
                    daySky_Radii.a.z = v.b.x;
                    daySky_Radii.b.x = v.b.y;
                    daySky_Radii.b.y = v.c.x;
                    daySky_Radii.b.z = v.c.y;
                    daySky_Radii.c.x = v.d.x;
                    daySky_Radii.c.y = v.d.y;
                    return 12;

                case ModBit.nightSky_LightFrequencies: // M3x4
                    nightSky_LightFrequencies.a.x = v.a.x;
                    nightSky_LightFrequencies.a.y = v.a.y;
                    nightSky_LightFrequencies.a.z = v.b.x;
                    nightSky_LightFrequencies.b.x = v.b.y;
                    nightSky_LightFrequencies.b.y = v.c.x;
                    nightSky_LightFrequencies.b.z = v.c.y;
                    nightSky_LightFrequencies.c.x = v.d.x;
                    nightSky_LightFrequencies.c.y = v.d.y;
                    return 12;

                case ModBit.nightSky_Radii: // M3x4
                    nightSky_Radii.a.x = v.a.x;
                    nightSky_Radii.a.y = v.a.y;
                    nightSky_Radii.a.z = v.b.x;
                    nightSky_Radii.b.x = v.b.y;
                    nightSky_Radii.b.y = v.c.x;
                    nightSky_Radii.b.z = v.c.y;
                    nightSky_Radii.c.x = v.d.x;
                    nightSky_Radii.c.y = v.d.y;
                    return 12;

                // Only the first four values, a.x, a.y, b.x and b.y, are used, and v.c and v.d are
                // ignored. This differs from the M14 overload, where morning through midnight take
                // the x of a, b, c and d. Example: v.a=(1,2) and v.b=(3,4) give morning 1, noon 2,
                // afternoon 3 and midnight 4, whatever v.c and v.d hold.
                case ModBit.cloud_Cover: // M1x4
                    cloud_Cover.morning = v.a.x;
                    cloud_Cover.noon = v.a.y;
                    cloud_Cover.afternoon = v.b.x;
                    cloud_Cover.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_GlowVariance: // M1x4
                    cloud_GlowVariance.morning = v.a.x;
                    cloud_GlowVariance.noon = v.a.y;
                    cloud_GlowVariance.afternoon = v.b.x;
                    cloud_GlowVariance.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_NearCover: // M1x4
                    cloud_NearCover.morning = v.a.x;
                    cloud_NearCover.noon = v.a.y;
                    cloud_NearCover.afternoon = v.b.x;
                    cloud_NearCover.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_NearGlowVariance: // M1x4
                    cloud_NearGlowVariance.morning = v.a.x;
                    cloud_NearGlowVariance.noon = v.a.y;
                    cloud_NearGlowVariance.afternoon = v.b.x;
                    cloud_NearGlowVariance.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_NearPrecipitationLevel: // M1x4
                    cloud_NearPrecipitationLevel.morning = v.a.x;
                    cloud_NearPrecipitationLevel.noon = v.a.y;
                    cloud_NearPrecipitationLevel.afternoon = v.b.x;
                    cloud_NearPrecipitationLevel.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_NearViewDistance: // M1x4
                    cloud_NearViewDistance.morning = v.a.x;
                    cloud_NearViewDistance.noon = v.a.y;
                    cloud_NearViewDistance.afternoon = v.b.x;
                    cloud_NearViewDistance.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_PrecipitationLevel: // M1x4
                    cloud_PrecipitationLevel.morning = v.a.x;
                    cloud_PrecipitationLevel.noon = v.a.y;
                    cloud_PrecipitationLevel.afternoon = v.b.x;
                    cloud_PrecipitationLevel.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_ViewDistance: // M1x4
                    cloud_ViewDistance.morning = v.a.x;
                    cloud_ViewDistance.noon = v.a.y;
                    cloud_ViewDistance.afternoon = v.b.x;
                    cloud_ViewDistance.midnight = v.b.y;
                    return 4;

                // Same four leading values as the named-slot members, but they go to a.x, b.x, c.x
                // and d.x of this member, one per sub-part.
                case ModBit.daySky_LightBrightness: // M1x4
                    daySky_LightBrightness.a.x = v.a.x;
                    daySky_LightBrightness.b.x = v.a.y;
                    daySky_LightBrightness.c.x = v.b.x;
                    daySky_LightBrightness.d.x = v.b.y;
                    return 4;

                case ModBit.moon_Size: // M1x4
                    moon_Size.morning = v.a.x;
                    moon_Size.noon = v.a.y;
                    moon_Size.afternoon = v.b.x;
                    moon_Size.midnight = v.b.y;
                    return 4;

                // Mirrors daySky_LightBrightness above: a.x, a.y, b.x and b.y of v go to the x of
                // sub-parts a through d.
                case ModBit.nightSky_LightBrightness: // M1x4
                    nightSky_LightBrightness.a.x = v.a.x;
                    nightSky_LightBrightness.b.x = v.a.y;
                    nightSky_LightBrightness.c.x = v.b.x;
                    nightSky_LightBrightness.d.x = v.b.y;
                    return 4;

                case ModBit.rainCloud_Cover: // M1x4
                    rainCloud_Cover.morning = v.a.x;
                    rainCloud_Cover.noon = v.a.y;
                    rainCloud_Cover.afternoon = v.b.x;
                    rainCloud_Cover.midnight = v.b.y;
                    return 4;

                // Only v.a.x is read; v.a.y and the rest of v are ignored, and 1 is returned. The
                // following three cases do the same.
                case ModBit.weather_DropletLevel: // M1x1
                    weather_DropletLevel.x = v.a.x;
                    return 1;

                case ModBit.weather_HeavyRainLevel: // M1x1
                    weather_HeavyRainLevel.x = v.a.x;
                    return 1;

                case ModBit.weather_LightningFrequency: // M1x1
                    weather_LightningFrequency.x = v.a.x;
                    return 1;

                case ModBit.weather_LightRainLevel: // M1x1
                    weather_LightRainLevel.x = v.a.x;
                    return 1;

            }


            // Fall-through for unlisted members: returns 0 after writing nothing, the same result
            // the M14 overload gives for that input.
            return 0;
        }

        /// <summary>
        /// By-value counterpart of the ref overload above, with identical cases, slot mappings and
        /// return figures, and it reads v without changing it. When a case is added or a mapping
        /// changes, the ref overload and the M14 overload need the matching change. Otherwise
        /// callers would get different results depending on which overload the call resolves to.
        /// </summary>
        public Int32 Set(ModBit member, M24 v) {
            switch(member) {
                case ModBit.cloud_ColorVariance:
                    cloud_ColorVariance.i.a.x = v.a.x;
                    cloud_ColorVariance.i.a.y = v.a.y;
                    cloud_ColorVariance.i.a.z = v.b.x;
                    cloud_ColorVariance.i.b.x = v.b.y;
                    cloud_ColorVariance.i.b.y = v.c.x;
                    cloud_ColorVariance.i.b.z = v.c.y;
                    cloud_ColorVariance.j.a.x = v.d.x;
                    cloud_ColorVariance.j.a.y = v.d.y;
                    return 24;

                case ModBit.cloud_NearColorVariance:
                    cloud_NearColorVariance.i.a.x = v.a.x;
                    cloud_NearColorVariance.i.a.y = v.a.y;
                    cloud_NearColorVariance.i.a.z = v.b.x;
                    cloud_NearColorVariance.i.b.x = v.b.y;
                    cloud_NearColorVariance.i.b.y = v.c.x;
                    cloud_NearColorVariance.i.b.z = v.c.y;
                    cloud_NearColorVariance.j.a.x = v.d.x;
                    cloud_NearColorVariance.j.a.y = v.d.y;
                    return 24;

                // Same split as the ref overload: six values into a.x through a.v, then d.x and
                // d.y into b.x and b.y.
                case ModBit.weather_Fog: // M6x4
                    weather_Fog.a.x = v.a.x;
                    weather_Fog.a.y = v.a.y;
                    weather_Fog.a.z = v.b.x;
                    weather_Fog.a.w = v.b.y;
                    weather_Fog.a.u = v.c.x;
                    weather_Fog.a.v = v.c.y;
                    weather_Fog.b.x = v.d.x;
                    weather_Fog.b.y = v.d.y;
                    return 24;

                // Five values into a, ending at a.u, then c.y, d.x and d.y into b.x, b.y and b.z;
                // returns 20.
                case ModBit.daySky_Scattering: // M5x4
                    daySky_Scattering.a.x = v.a.x;
                    daySky_Scattering.a.y = v.a.y;
                    daySky_Scattering.a.z = v.b.x;
                    daySky_Scattering.a.w = v.b.y;
                    daySky_Scattering.a.u = v.c.x;
                    daySky_Scattering.b.x = v.c.y;
                    daySky_Scattering.b.y = v.d.x;
                    daySky_Scattering.b.z = v.d.y;
                    return 20;

                case ModBit.nightSky_Scattering: // M5x4
                    nightSky_Scattering.a.x = v.a.x;
                    nightSky_Scattering.a.y = v.a.y;
                    nightSky_Scattering.a.z = v.b.x;
                    nightSky_Scattering.a.w = v.b.y;
                    nightSky_Scattering.a.u = v.c.x;
                    nightSky_Scattering.b.x = v.c.y;
                    nightSky_Scattering.b.y = v.d.x;
                    nightSky_Scattering.b.z = v.d.y;
                    return 20;

                // v.a and v.b fill a.x through a.w, and v.c and v.d fill b.x through b.w; returns
                // 16.
                case ModBit.daySky_LightIntensity: // M4x4
                    daySky_LightIntensity.a.x = v.a.x;
                    daySky_LightIntensity.a.y = v.a.y;
                    daySky_LightIntensity.a.z = v.b.x;
                    daySky_LightIntensity.a.w = v.b.y;
                    daySky_LightIntensity.b.x = v.c.x;
                    daySky_LightIntensity.b.y = v.c.y;
                    daySky_LightIntensity.b.z = v.d.x;
                    daySky_LightIntensity.b.w = v.d.y;
                    return 16;

                case ModBit.nightSky_LightIntensity: // M4x4
                    nightSky_LightIntensity.a.x = v.a.x;
                    nightSky_LightIntensity.a.y = v.a.y;
                    nightSky_LightIntensity.a.z = v.b.x;
                    nightSky_LightIntensity.a.w = v.b.y;
                    nightSky_LightIntensity.b.x = v.c.x;
                    nightSky_LightIntensity.b.y = v.c.y;
                    nightSky_LightIntensity.b.z = v.d.x;
                    nightSky_LightIntensity.b.w = v.d.y;
                    return 16;

                case ModBit.sky_ambientIntensity: // M4x4
                    sky_ambientIntensity.a.x = v.a.x;
                    sky_ambientIntensity.a.y = v.a.y;
                    sky_ambientIntensity.a.z = v.b.x;
                    sky_ambientIntensity.a.w = v.b.y;
                    sky_ambientIntensity.b.x = v.c.x;
                    sky_ambientIntensity.b.y = v.c.y;
                    sky_ambientIntensity.b.z = v.d.x;
                    sky_ambientIntensity.b.w = v.d.y;
                    return 16;

                // Three values per part across a, b and c, with c receiving only d.x and d.y. This
                // case and the five M3x4 cases after it return 12.
                case ModBit.cloud_NearSpeed: // M3x4
                    cloud_NearSpeed.a.x = v.a.x;
                    cloud_NearSpeed.a.y = v.a.y;
                    cloud_NearSpeed.a.z = v.b.x;
                    cloud_NearSpeed.b.x = v.b.y;
                    cloud_NearSpeed.b.y = v.c.x;
                    cloud_NearSpeed.b.z = v.c.y;
                    cloud_NearSpeed.c.x = v.d.x;
                    cloud_NearSpeed.c.y = v.d.y;
                    return 12;

                case ModBit.cloud_Speed: // M3x4
                    cloud_Speed.a.x = v.a.x;
                    cloud_Speed.a.y = v.a.y;
                    cloud_Speed.a.z = v.b.x;
                    cloud_Speed.b.x = v.b.y;
                    cloud_Speed.b.y = v.c.x;
                    cloud_Speed.b.z = v.c.y;
                    cloud_Speed.c.x = v.d.x;
                    cloud_Speed.c.y = v.d.y;
                    return 12;

                case ModBit.daySky_LightFrequencies: // M3x4
                    daySky_LightFrequencies.a.x = v.a.x;
                    daySky_LightFrequencies.a.y = v.a.y;
                    daySky_LightFrequencies.a.z = v.b.x;
                    daySky_LightFrequencies.b.x = v.b.y;
                    daySky_LightFrequencies.b.y = v.c.x;
                    daySky_LightFrequencies.b.z = v.c.y;
                    daySky_LightFrequencies.c.x = v.d.x;
                    daySky_LightFrequencies.c.y = v.d.y;
                    return 12;

                case ModBit.daySky_Radii: // M3x4
                    daySky_Radii.a.x = v.a.x;
                    daySky_Radii.a.y = v.a.y;
                    daySky_Radii.a.z = v.b.x;
                    daySky_Radii.b.x = v.b.y;
                    daySky_Radii.b.y = v.c.x;
                    daySky_Radii.b.z = v.c.y;
                    daySky_Radii.c.x = v.d.x;
                    daySky_Radii.c.y = v.d.y;
                    return 12;

                case ModBit.nightSky_LightFrequencies: // M3x4
                    nightSky_LightFrequencies.a.x = v.a.x;
                    nightSky_LightFrequencies.a.y = v.a.y;
                    nightSky_LightFrequencies.a.z = v.b.x;
                    nightSky_LightFrequencies.b.x = v.b.y;
                    nightSky_LightFrequencies.b.y = v.c.x;
                    nightSky_LightFrequencies.b.z = v.c.y;
                    nightSky_LightFrequencies.c.x = v.d.x;
                    nightSky_LightFrequencies.c.y = v.d.y;
                    return 12;

                case ModBit.nightSky_Radii: // M3x4
                    nightSky_Radii.a.x = v.a.x;
                    nightSky_Radii.a.y = v.a.y;
                    nightSky_Radii.a.z = v.b.x;
                    nightSky_Radii.b.x = v.b.y;
                    nightSky_Radii.b.y = v.c.x;
                    nightSky_Radii.b.z = v.c.y;
                    nightSky_Radii.c.x = v.d.x;
                    nightSky_Radii.c.y = v.d.y;
                    return 12;

                // Uses only v.a and v.b: morning, noon, afternoon and midnight take a.x, a.y, b.x
                // and b.y, and v.c and v.d are ignored.
                case ModBit.cloud_Cover: // M1x4
                    cloud_Cover.morning = v.a.x;
                    cloud_Cover.noon = v.a.y;
                    cloud_Cover.afternoon = v.b.x;
                    cloud_Cover.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_GlowVariance: // M1x4
                    cloud_GlowVariance.morning = v.a.x;
                    cloud_GlowVariance.noon = v.a.y;
                    cloud_GlowVariance.afternoon = v.b.x;
                    cloud_GlowVariance.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_NearCover: // M1x4
                    cloud_NearCover.morning = v.a.x;
                    cloud_NearCover.noon = v.a.y;
                    cloud_NearCover.afternoon = v.b.x;
                    cloud_NearCover.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_NearGlowVariance: // M1x4
                    cloud_NearGlowVariance.morning = v.a.x;
                    cloud_NearGlowVariance.noon = v.a.y;
                    cloud_NearGlowVariance.afternoon = v.b.x;
                    cloud_NearGlowVariance.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_NearPrecipitationLevel: // M1x4
                    cloud_NearPrecipitationLevel.morning = v.a.x;
                    cloud_NearPrecipitationLevel.noon = v.a.y;
                    cloud_NearPrecipitationLevel.afternoon = v.b.x;
                    cloud_NearPrecipitationLevel.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_NearViewDistance: // M1x4
                    cloud_NearViewDistance.morning = v.a.x;
                    cloud_NearViewDistance.noon = v.a.y;
                    cloud_NearViewDistance.afternoon = v.b.x;
                    cloud_NearViewDistance.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_PrecipitationLevel: // M1x4
                    cloud_PrecipitationLevel.morning = v.a.x;
                    cloud_PrecipitationLevel.noon = v.a.y;
                    cloud_PrecipitationLevel.afternoon = v.b.x;
                    cloud_PrecipitationLevel.midnight = v.b.y;
                    return 4;

                case ModBit.cloud_ViewDistance: // M1x4
                    cloud_ViewDistance.morning = v.a.x;
                    cloud_ViewDistance.noon = v.a.y;
                    cloud_ViewDistance.afternoon = v.b.x;
                    cloud_ViewDistance.midnight = v.b.y;
                    return 4;

                // The same four leading values are spread across a.x, b.x, c.x and d.x, one per
                // sub-part.
                case ModBit.daySky_LightBrightness: // M1x4
                    daySky_LightBrightness.a.x = v.a.x;
                    daySky_LightBrightness.b.x = v.a.y;
                    daySky_LightBrightness.c.x = v.b.x;
                    daySky_LightBrightness.d.x = v.b.y;
                    return 4;

                case ModBit.moon_Size: // M1x4
                    moon_Size.morning = v.a.x;
                    moon_Size.noon = v.a.y;
                    moon_Size.afternoon = v.b.x;
                    moon_Size.midnight = v.b.y;
                    return 4;

                case ModBit.nightSky_LightBrightness: // M1x4
                    nightSky_LightBrightness.a.x = v.a.x;
                    nightSky_LightBrightness.b.x = v.a.y;
                    nightSky_LightBrightness.c.x = v.b.x;
                    nightSky_LightBrightness.d.x = v.b.y;
                    return 4;

                case ModBit.rainCloud_Cover: // M1x4
                    rainCloud_Cover.morning = v.a.x;
                    rainCloud_Cover.noon = v.a.y;
                    rainCloud_Cover.afternoon = v.b.x;
                    rainCloud_Cover.midnight = v.b.y;
                    return 4;

                // Reads v.a.x only, and the rest of v is ignored.
                case ModBit.weather_DropletLevel: // M1x1
                    weather_DropletLevel.x = v.a.x;
                    return 1;

                case ModBit.weather_HeavyRainLevel: // M1x1
                    weather_HeavyRainLevel.x = v.a.x;
                    return 1;

                case ModBit.weather_LightningFrequency: // M1x1
                    weather_LightningFrequency.x = v.a.x;
                    return 1;

                case ModBit.weather_LightRainLevel: // M1x1
                    weather_LightRainLevel.x = v.a.x;
                    return 1;

            }


            // 0 means no case matched and the struct is unchanged.
            return 0;
        }
    }
    #endregion
}
