/*
 * Copies the components of a Structs.V4 or Structs.V5 value into one member of this Mod struct,
 * chosen by a ModBit, and returns an int that is fixed for that member. There are four Set
 * overloads, a by-ref and a by-value one for each source type, and the two in each pair have the
 * same switch body. Components are taken in the order x, y, z, w, u and laid into the target's
 * slots. When the target has fewer slots, the trailing components are dropped, and target slots
 * beyond what the source supplies keep their old values. A ModBit with no case writes nothing and
 * returns 0.
 */
using UnityEngine;
using System;
using Facepunch.Utility;

namespace Facepunch.Sky
{
    public partial struct Mod : IEquatable<Mod>
    {
        #region Methods
        #region Vec4
        /// <summary>
        /// Writes v into the member selected by member and returns that member's constant. v is
        /// passed by ref but only read, so the caller's value is never changed. Because Mod is a
        /// struct, the writes land on the instance the method is called on. When it is called
        /// through a copy, such as a value returned from a property, only that copy changes.
        /// </summary>
        public int Set(ModBit member, ref Structs.V4 v)
        {
            // Cases are grouped by return value, from 24 down to 1. The number depends only on
            // member and is the same in all four overloads, so V4 and V5 callers get identical
            // results for a given member. It is not the count of components copied: weather_Fog
            // takes four components from a V4 yet returns 24.
            switch (member)
            {
                // The first three components fill i.a and the fourth goes to i.b.x, so the target
                // spans two nested parts. i.b.y, which the V5 overloads fill from v.u, keeps its
                // earlier value here. Example: v = (0.1, 0.2, 0.3, 0.4) gives i.a.x 0.1, i.a.y
                // 0.2, i.a.z 0.3 and i.b.x 0.4, and returns 24.
                case ModBit.cloud_ColorVariance:
                    this.cloud_ColorVariance.i.a.x = v.x;
                    this.cloud_ColorVariance.i.a.y = v.y;
                    this.cloud_ColorVariance.i.a.z = v.z;
                    this.cloud_ColorVariance.i.b.x = v.w;
                    return 24;

                // Same i.a plus i.b.x layout as cloud_ColorVariance, but written to
                // cloud_NearColorVariance. The two are separate fields, so setting one leaves the
                // other untouched.
                case ModBit.cloud_NearColorVariance:
                    this.cloud_NearColorVariance.i.a.x = v.x;
                    this.cloud_NearColorVariance.i.a.y = v.y;
                    this.cloud_NearColorVariance.i.a.z = v.z;
                    this.cloud_NearColorVariance.i.b.x = v.w;
                    return 24;

                // All four components go into weather_Fog.a in matching order, x to x through w to
                // w. a.u, which the V5 overloads fill, is not touched and keeps whatever an
                // earlier call or initialisation left there.
                case ModBit.weather_Fog:
                    this.weather_Fog.a.x = v.x;
                    this.weather_Fog.a.y = v.y;
                    this.weather_Fog.a.z = v.z;
                    this.weather_Fog.a.w = v.w;
                    return 24;

                // Same four-into-a mapping as weather_Fog, with a return of 20. daySky_Scattering
                // and nightSky_Scattering in the next case are set independently, one per call.
                case ModBit.daySky_Scattering:
                    this.daySky_Scattering.a.x = v.x;
                    this.daySky_Scattering.a.y = v.y;
                    this.daySky_Scattering.a.z = v.z;
                    this.daySky_Scattering.a.w = v.w;
                    return 20;

                case ModBit.nightSky_Scattering:
                    this.nightSky_Scattering.a.x = v.x;
                    this.nightSky_Scattering.a.y = v.y;
                    this.nightSky_Scattering.a.z = v.z;
                    this.nightSky_Scattering.a.w = v.w;
                    return 20;

                // The four components fill a.x through a.w of daySky_LightIntensity. Its b.x,
                // which the V5 overloads take from v.u, stays as it was, so a V4 call can update a
                // without disturbing b.x.
                case ModBit.daySky_LightIntensity:
                    this.daySky_LightIntensity.a.x = v.x;
                    this.daySky_LightIntensity.a.y = v.y;
                    this.daySky_LightIntensity.a.z = v.z;
                    this.daySky_LightIntensity.a.w = v.w;
                    return 16;

                case ModBit.nightSky_LightIntensity:
                    this.nightSky_LightIntensity.a.x = v.x;
                    this.nightSky_LightIntensity.a.y = v.y;
                    this.nightSky_LightIntensity.a.z = v.z;
                    this.nightSky_LightIntensity.a.w = v.w;
                    return 16;

                // sky_ambientIntensity uses the same a.x through a.w layout as the two
                // light-intensity members and shares their return of 16.
                case ModBit.sky_ambientIntensity:
                    this.sky_ambientIntensity.a.x = v.x;
                    this.sky_ambientIntensity.a.y = v.y;
                    this.sky_ambientIntensity.a.z = v.z;
                    this.sky_ambientIntensity.a.w = v.w;
                    return 16;

                // Three components go to a and the fourth to b.x, the same split as the
                // colour-variance members, but the return is 12. Example: v = (1, 0, 2, 5) sets
                // a.x 1, a.y 0, a.z 2 and b.x 5, leaving b.y alone.
                case ModBit.cloud_NearSpeed:
                    this.cloud_NearSpeed.a.x = v.x;
                    this.cloud_NearSpeed.a.y = v.y;
                    this.cloud_NearSpeed.a.z = v.z;
                    this.cloud_NearSpeed.b.x = v.w;
                    return 12;

                case ModBit.cloud_Speed:
                    this.cloud_Speed.a.x = v.x;
                    this.cloud_Speed.a.y = v.y;
                    this.cloud_Speed.a.z = v.z;
                    this.cloud_Speed.b.x = v.w;
                    return 12;

                // daySky_LightFrequencies, daySky_Radii and the two night-sky members below all
                // use this a-plus-b.x split and all return 12.
                case ModBit.daySky_LightFrequencies:
                    this.daySky_LightFrequencies.a.x = v.x;
                    this.daySky_LightFrequencies.a.y = v.y;
                    this.daySky_LightFrequencies.a.z = v.z;
                    this.daySky_LightFrequencies.b.x = v.w;
                    return 12;

                case ModBit.daySky_Radii:
                    this.daySky_Radii.a.x = v.x;
                    this.daySky_Radii.a.y = v.y;
                    this.daySky_Radii.a.z = v.z;
                    this.daySky_Radii.b.x = v.w;
                    return 12;

                case ModBit.nightSky_LightFrequencies:
                    this.nightSky_LightFrequencies.a.x = v.x;
                    this.nightSky_LightFrequencies.a.y = v.y;
                    this.nightSky_LightFrequencies.a.z = v.z;
                    this.nightSky_LightFrequencies.b.x = v.w;
                    return 12;

                case ModBit.nightSky_Radii:
                    this.nightSky_Radii.a.x = v.x;
                    this.nightSky_Radii.a.y = v.y;
                    this.nightSky_Radii.a.z = v.z;
                    this.nightSky_Radii.b.x = v.w;
                    return 12;

                // Here the components map to named fields rather than x/y/z/w slots: x to morning,
                // y to noon, z to afternoon and w to midnight. Example: v = (0.2, 0.5, 0.4, 0.1)
                // sets morning 0.2, noon 0.5, afternoon 0.4 and midnight 0.1, and returns 4.
                case ModBit.cloud_Cover:
                    this.cloud_Cover.morning = v.x;
                    this.cloud_Cover.noon = v.y;
                    this.cloud_Cover.afternoon = v.z;
                    this.cloud_Cover.midnight = v.w;
                    return 4;

                // Every case from cloud_Cover through rainCloud_Cover returns 4. All except the
                // two LightBrightness members use this morning, noon, afternoon, midnight order,
                // so reordering the components of v changes which named field gets each value.
                case ModBit.cloud_GlowVariance:
                    this.cloud_GlowVariance.morning = v.x;
                    this.cloud_GlowVariance.noon = v.y;
                    this.cloud_GlowVariance.afternoon = v.z;
                    this.cloud_GlowVariance.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearCover:
                    this.cloud_NearCover.morning = v.x;
                    this.cloud_NearCover.noon = v.y;
                    this.cloud_NearCover.afternoon = v.z;
                    this.cloud_NearCover.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearGlowVariance:
                    this.cloud_NearGlowVariance.morning = v.x;
                    this.cloud_NearGlowVariance.noon = v.y;
                    this.cloud_NearGlowVariance.afternoon = v.z;
                    this.cloud_NearGlowVariance.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearPrecipitationLevel:
                    this.cloud_NearPrecipitationLevel.morning = v.x;
                    this.cloud_NearPrecipitationLevel.noon = v.y;
                    this.cloud_NearPrecipitationLevel.afternoon = v.z;
                    this.cloud_NearPrecipitationLevel.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearViewDistance:
                    this.cloud_NearViewDistance.morning = v.x;
                    this.cloud_NearViewDistance.noon = v.y;
                    this.cloud_NearViewDistance.afternoon = v.z;
                    this.cloud_NearViewDistance.midnight = v.w;
                    return 4;

                case ModBit.cloud_PrecipitationLevel:
                    this.cloud_PrecipitationLevel.morning = v.x;
                    this.cloud_PrecipitationLevel.noon = v.y;
                    this.cloud_PrecipitationLevel.afternoon = v.z;
                    this.cloud_PrecipitationLevel.midnight = v.w;
                    return 4;

                case ModBit.cloud_ViewDistance:
                    this.cloud_ViewDistance.morning = v.x;
                    this.cloud_ViewDistance.noon = v.y;
                    this.cloud_ViewDistance.afternoon = v.z;
                    this.cloud_ViewDistance.midnight = v.w;
                    return 4;

                // Each component goes to the x of a different part: v.x to a.x, v.y to b.x, v.z to
                // c.x and v.w to d.x. Any other fields of a, b, c and d keep their values.
                case ModBit.daySky_LightBrightness:
                    this.daySky_LightBrightness.a.x = v.x;
                    this.daySky_LightBrightness.b.x = v.y;
                    this.daySky_LightBrightness.c.x = v.z;
                    this.daySky_LightBrightness.d.x = v.w;
                    return 4;

                // moon_Size takes the four components in the same morning, noon, afternoon,
                // midnight order as the cloud cover members.
                case ModBit.moon_Size:
                    this.moon_Size.morning = v.x;
                    this.moon_Size.noon = v.y;
                    this.moon_Size.afternoon = v.z;
                    this.moon_Size.midnight = v.w;
                    return 4;

                // Same spread over a.x, b.x, c.x and d.x as daySky_LightBrightness, applied to
                // nightSky_LightBrightness.
                case ModBit.nightSky_LightBrightness:
                    this.nightSky_LightBrightness.a.x = v.x;
                    this.nightSky_LightBrightness.b.x = v.y;
                    this.nightSky_LightBrightness.c.x = v.z;
                    this.nightSky_LightBrightness.d.x = v.w;
                    return 4;

                case ModBit.rainCloud_Cover:
                    this.rainCloud_Cover.morning = v.x;
                    this.rainCloud_Cover.noon = v.y;
                    this.rainCloud_Cover.afternoon = v.z;
                    this.rainCloud_Cover.midnight = v.w;
                    return 4;

                // This case and the three weather level cases after it each write only x from v.x
                // and return 1. v.y, v.z and v.w are ignored entirely, and nothing else in the
                // target is written.
                case ModBit.weather_DropletLevel:
                    this.weather_DropletLevel.x = v.x;
                    return 1;

                case ModBit.weather_HeavyRainLevel:
                    this.weather_HeavyRainLevel.x = v.x;
                    return 1;

                case ModBit.weather_LightningFrequency:
                    this.weather_LightningFrequency.x = v.x;
                    return 1;

                case ModBit.weather_LightRainLevel:
                    this.weather_LightRainLevel.x = v.x;
                    return 1;
            }
            // Reached only when member matches none of the cases above. Since no case ran, nothing
            // in the struct was written, so a result of 0 means the instance is unchanged.
            return 0;
        }

        /// <summary>
        /// By-value overload with the same body as the by-ref one above. v is a copy here, so the
        /// argument can be any V4 expression, such as a new value or a property result, which a ref
        /// parameter would not accept. A change to any mapping has to be made in both overloads, or
        /// the two will write different fields for the same input.
        /// </summary>
        public int Set(ModBit member, Structs.V4 v)
        {
            // Same cases, same target fields and same return values as the by-ref V4 switch, so
            // choosing between the two overloads never changes the outcome.
            switch (member)
            {
                // v.x, v.y and v.z go to i.a and v.w to i.b.x. i.b.y is left for the V5 overloads.
                case ModBit.cloud_ColorVariance:
                    this.cloud_ColorVariance.i.a.x = v.x;
                    this.cloud_ColorVariance.i.a.y = v.y;
                    this.cloud_ColorVariance.i.a.z = v.z;
                    this.cloud_ColorVariance.i.b.x = v.w;
                    return 24;

                case ModBit.cloud_NearColorVariance:
                    this.cloud_NearColorVariance.i.a.x = v.x;
                    this.cloud_NearColorVariance.i.a.y = v.y;
                    this.cloud_NearColorVariance.i.a.z = v.z;
                    this.cloud_NearColorVariance.i.b.x = v.w;
                    return 24;

                // Fills weather_Fog.a.x through a.w from the four components, leaving a.u as it
                // was.
                case ModBit.weather_Fog:
                    this.weather_Fog.a.x = v.x;
                    this.weather_Fog.a.y = v.y;
                    this.weather_Fog.a.z = v.z;
                    this.weather_Fog.a.w = v.w;
                    return 24;

                case ModBit.daySky_Scattering:
                    this.daySky_Scattering.a.x = v.x;
                    this.daySky_Scattering.a.y = v.y;
                    this.daySky_Scattering.a.z = v.z;
                    this.daySky_Scattering.a.w = v.w;
                    return 20;

                case ModBit.nightSky_Scattering:
                    this.nightSky_Scattering.a.x = v.x;
                    this.nightSky_Scattering.a.y = v.y;
                    this.nightSky_Scattering.a.z = v.z;
                    this.nightSky_Scattering.a.w = v.w;
                    return 20;

                // a.x through a.w take the four components. b.x is not written from a V4 source.
                case ModBit.daySky_LightIntensity:
                    this.daySky_LightIntensity.a.x = v.x;
                    this.daySky_LightIntensity.a.y = v.y;
                    this.daySky_LightIntensity.a.z = v.z;
                    this.daySky_LightIntensity.a.w = v.w;
                    return 16;

                case ModBit.nightSky_LightIntensity:
                    this.nightSky_LightIntensity.a.x = v.x;
                    this.nightSky_LightIntensity.a.y = v.y;
                    this.nightSky_LightIntensity.a.z = v.z;
                    this.nightSky_LightIntensity.a.w = v.w;
                    return 16;

                case ModBit.sky_ambientIntensity:
                    this.sky_ambientIntensity.a.x = v.x;
                    this.sky_ambientIntensity.a.y = v.y;
                    this.sky_ambientIntensity.a.z = v.z;
                    this.sky_ambientIntensity.a.w = v.w;
                    return 16;

                // Starts the group returning 12: three components into a and the fourth into b.x,
                // with b.y untouched.
                case ModBit.cloud_NearSpeed:
                    this.cloud_NearSpeed.a.x = v.x;
                    this.cloud_NearSpeed.a.y = v.y;
                    this.cloud_NearSpeed.a.z = v.z;
                    this.cloud_NearSpeed.b.x = v.w;
                    return 12;

                case ModBit.cloud_Speed:
                    this.cloud_Speed.a.x = v.x;
                    this.cloud_Speed.a.y = v.y;
                    this.cloud_Speed.a.z = v.z;
                    this.cloud_Speed.b.x = v.w;
                    return 12;

                case ModBit.daySky_LightFrequencies:
                    this.daySky_LightFrequencies.a.x = v.x;
                    this.daySky_LightFrequencies.a.y = v.y;
                    this.daySky_LightFrequencies.a.z = v.z;
                    this.daySky_LightFrequencies.b.x = v.w;
                    return 12;

                case ModBit.daySky_Radii:
                    this.daySky_Radii.a.x = v.x;
                    this.daySky_Radii.a.y = v.y;
                    this.daySky_Radii.a.z = v.z;
                    this.daySky_Radii.b.x = v.w;
                    return 12;

                case ModBit.nightSky_LightFrequencies:
                    this.nightSky_LightFrequencies.a.x = v.x;
                    this.nightSky_LightFrequencies.a.y = v.y;
                    this.nightSky_LightFrequencies.a.z = v.z;
                    this.nightSky_LightFrequencies.b.x = v.w;
                    return 12;

                case ModBit.nightSky_Radii:
                    this.nightSky_Radii.a.x = v.x;
                    this.nightSky_Radii.a.y = v.y;
                    this.nightSky_Radii.a.z = v.z;
                    this.nightSky_Radii.b.x = v.w;
                    return 12;

                // Components map in order to morning, noon, afternoon and midnight. Example: v =
                // (1, 2, 3, 4) sets morning 1 and midnight 4, and returns 4.
                case ModBit.cloud_Cover:
                    this.cloud_Cover.morning = v.x;
                    this.cloud_Cover.noon = v.y;
                    this.cloud_Cover.afternoon = v.z;
                    this.cloud_Cover.midnight = v.w;
                    return 4;

                case ModBit.cloud_GlowVariance:
                    this.cloud_GlowVariance.morning = v.x;
                    this.cloud_GlowVariance.noon = v.y;
                    this.cloud_GlowVariance.afternoon = v.z;
                    this.cloud_GlowVariance.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearCover:
                    this.cloud_NearCover.morning = v.x;
                    this.cloud_NearCover.noon = v.y;
                    this.cloud_NearCover.afternoon = v.z;
                    this.cloud_NearCover.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearGlowVariance:
                    this.cloud_NearGlowVariance.morning = v.x;
                    this.cloud_NearGlowVariance.noon = v.y;
                    this.cloud_NearGlowVariance.afternoon = v.z;
                    this.cloud_NearGlowVariance.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearPrecipitationLevel:
                    this.cloud_NearPrecipitationLevel.morning = v.x;
                    this.cloud_NearPrecipitationLevel.noon = v.y;
                    this.cloud_NearPrecipitationLevel.afternoon = v.z;
                    this.cloud_NearPrecipitationLevel.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearViewDistance:
                    this.cloud_NearViewDistance.morning = v.x;
                    this.cloud_NearViewDistance.noon = v.y;
                    this.cloud_NearViewDistance.afternoon = v.z;
                    this.cloud_NearViewDistance.midnight = v.w;
                    return 4;

                case ModBit.cloud_PrecipitationLevel:
                    this.cloud_PrecipitationLevel.morning = v.x;
                    this.cloud_PrecipitationLevel.noon = v.y;
                    this.cloud_PrecipitationLevel.afternoon = v.z;
                    this.cloud_PrecipitationLevel.midnight = v.w;
                    return 4;

                case ModBit.cloud_ViewDistance:
                    this.cloud_ViewDistance.morning = v.x;
                    this.cloud_ViewDistance.noon = v.y;
                    this.cloud_ViewDistance.afternoon = v.z;
                    this.cloud_ViewDistance.midnight = v.w;
                    return 4;

                // Spreads the components across the x of a, b, c and d rather than filling one
                // part.
                case ModBit.daySky_LightBrightness:
                    this.daySky_LightBrightness.a.x = v.x;
                    this.daySky_LightBrightness.b.x = v.y;
                    this.daySky_LightBrightness.c.x = v.z;
                    this.daySky_LightBrightness.d.x = v.w;
                    return 4;

                case ModBit.moon_Size:
                    this.moon_Size.morning = v.x;
                    this.moon_Size.noon = v.y;
                    this.moon_Size.afternoon = v.z;
                    this.moon_Size.midnight = v.w;
                    return 4;

                case ModBit.nightSky_LightBrightness:
                    this.nightSky_LightBrightness.a.x = v.x;
                    this.nightSky_LightBrightness.b.x = v.y;
                    this.nightSky_LightBrightness.c.x = v.z;
                    this.nightSky_LightBrightness.d.x = v.w;
                    return 4;

                case ModBit.rainCloud_Cover:
                    this.rainCloud_Cover.morning = v.x;
                    this.rainCloud_Cover.noon = v.y;
                    this.rainCloud_Cover.afternoon = v.z;
                    this.rainCloud_Cover.midnight = v.w;
                    return 4;

                // From here down only v.x is used, and each weather level case returns 1.
                case ModBit.weather_DropletLevel:
                    this.weather_DropletLevel.x = v.x;
                    return 1;

                case ModBit.weather_HeavyRainLevel:
                    this.weather_HeavyRainLevel.x = v.x;
                    return 1;

                case ModBit.weather_LightningFrequency:
                    this.weather_LightningFrequency.x = v.x;
                    return 1;

                case ModBit.weather_LightRainLevel:
                    this.weather_LightRainLevel.x = v.x;
                    return 1;
            }
            // An unmatched member writes nothing and returns 0, the same as in the by-ref
            // overload.
            return 0;
        }
        #endregion

        #region Vec5
        /// <summary>
        /// V5 by-ref overload. Each case copies the same first four components as the V4 overloads
        /// and may also place v.u. Return values match the V4 overloads member for member. Where a
        /// target has no slot left for u, v.u is simply dropped. v is only read, so passing by ref
        /// does not change the caller's value.
        /// </summary>
        public int Set(ModBit member, ref Structs.V5 v)
        {
            // The case list and return values are the same as in the V4 switches. Only the
            // destination of v.u differs from case to case.
            switch (member)
            {
                // v.u goes to i.b.y, so a V5 call writes both i.b.x and i.b.y, whereas a V4 call
                // writes only i.b.x. Example: v = (0.1, 0.2, 0.3, 0.4, 0.5) gives i.a 0.1, 0.2,
                // 0.3, then i.b.x 0.4 and i.b.y 0.5, and returns 24.
                case ModBit.cloud_ColorVariance:
                    this.cloud_ColorVariance.i.a.x = v.x;
                    this.cloud_ColorVariance.i.a.y = v.y;
                    this.cloud_ColorVariance.i.a.z = v.z;
                    this.cloud_ColorVariance.i.b.x = v.w;
                    this.cloud_ColorVariance.i.b.y = v.u;
                    return 24;

                // Same five-slot layout as cloud_ColorVariance, on the separate
                // cloud_NearColorVariance field.
                case ModBit.cloud_NearColorVariance:
                    this.cloud_NearColorVariance.i.a.x = v.x;
                    this.cloud_NearColorVariance.i.a.y = v.y;
                    this.cloud_NearColorVariance.i.a.z = v.z;
                    this.cloud_NearColorVariance.i.b.x = v.w;
                    this.cloud_NearColorVariance.i.b.y = v.u;
                    return 24;

                // All five components land in weather_Fog.a, x through u, so a.u is written here,
                // unlike in the V4 overloads.
                case ModBit.weather_Fog:
                    this.weather_Fog.a.x = v.x;
                    this.weather_Fog.a.y = v.y;
                    this.weather_Fog.a.z = v.z;
                    this.weather_Fog.a.w = v.w;
                    this.weather_Fog.a.u = v.u;
                    return 24;

                // daySky_Scattering.a takes all five components in order, and the return stays 20
                // as in the V4 overloads.
                case ModBit.daySky_Scattering:
                    this.daySky_Scattering.a.x = v.x;
                    this.daySky_Scattering.a.y = v.y;
                    this.daySky_Scattering.a.z = v.z;
                    this.daySky_Scattering.a.w = v.w;
                    this.daySky_Scattering.a.u = v.u;
                    return 20;

                case ModBit.nightSky_Scattering:
                    this.nightSky_Scattering.a.x = v.x;
                    this.nightSky_Scattering.a.y = v.y;
                    this.nightSky_Scattering.a.z = v.z;
                    this.nightSky_Scattering.a.w = v.w;
                    this.nightSky_Scattering.a.u = v.u;
                    return 20;

                // a holds x through w, so the fifth component spills into b.x. Example: v = (1, 2,
                // 3, 4, 9) sets a.x through a.w to 1 to 4 and b.x to 9.
                case ModBit.daySky_LightIntensity:
                    this.daySky_LightIntensity.a.x = v.x;
                    this.daySky_LightIntensity.a.y = v.y;
                    this.daySky_LightIntensity.a.z = v.z;
                    this.daySky_LightIntensity.a.w = v.w;
                    this.daySky_LightIntensity.b.x = v.u;
                    return 16;

                case ModBit.nightSky_LightIntensity:
                    this.nightSky_LightIntensity.a.x = v.x;
                    this.nightSky_LightIntensity.a.y = v.y;
                    this.nightSky_LightIntensity.a.z = v.z;
                    this.nightSky_LightIntensity.a.w = v.w;
                    this.nightSky_LightIntensity.b.x = v.u;
                    return 16;

                case ModBit.sky_ambientIntensity:
                    this.sky_ambientIntensity.a.x = v.x;
                    this.sky_ambientIntensity.a.y = v.y;
                    this.sky_ambientIntensity.a.z = v.z;
                    this.sky_ambientIntensity.a.w = v.w;
                    this.sky_ambientIntensity.b.x = v.u;
                    return 16;

                // a takes x, y and z, then v.w goes to b.x and v.u to b.y. This is the only way
                // these two b fields are both set by one call.
                case ModBit.cloud_NearSpeed:
                    this.cloud_NearSpeed.a.x = v.x;
                    this.cloud_NearSpeed.a.y = v.y;
                    this.cloud_NearSpeed.a.z = v.z;
                    this.cloud_NearSpeed.b.x = v.w;
                    this.cloud_NearSpeed.b.y = v.u;
                    return 12;

                case ModBit.cloud_Speed:
                    this.cloud_Speed.a.x = v.x;
                    this.cloud_Speed.a.y = v.y;
                    this.cloud_Speed.a.z = v.z;
                    this.cloud_Speed.b.x = v.w;
                    this.cloud_Speed.b.y = v.u;
                    return 12;

                case ModBit.daySky_LightFrequencies:
                    this.daySky_LightFrequencies.a.x = v.x;
                    this.daySky_LightFrequencies.a.y = v.y;
                    this.daySky_LightFrequencies.a.z = v.z;
                    this.daySky_LightFrequencies.b.x = v.w;
                    this.daySky_LightFrequencies.b.y = v.u;
                    return 12;

                case ModBit.daySky_Radii:
                    this.daySky_Radii.a.x = v.x;
                    this.daySky_Radii.a.y = v.y;
                    this.daySky_Radii.a.z = v.z;
                    this.daySky_Radii.b.x = v.w;
                    this.daySky_Radii.b.y = v.u;
                    return 12;

                case ModBit.nightSky_LightFrequencies:
                    this.nightSky_LightFrequencies.a.x = v.x;
                    this.nightSky_LightFrequencies.a.y = v.y;
                    this.nightSky_LightFrequencies.a.z = v.z;
                    this.nightSky_LightFrequencies.b.x = v.w;
                    this.nightSky_LightFrequencies.b.y = v.u;
                    return 12;

                case ModBit.nightSky_Radii:
                    this.nightSky_Radii.a.x = v.x;
                    this.nightSky_Radii.a.y = v.y;
                    this.nightSky_Radii.a.z = v.z;
                    this.nightSky_Radii.b.x = v.w;
                    this.nightSky_Radii.b.y = v.u;
                    return 12;

                // These targets have four named fields only, so v.u is ignored. Setting
                // cloud_Cover from a V5 therefore gives the same result as from a V4 with the same
                // first four components.
                case ModBit.cloud_Cover:
                    this.cloud_Cover.morning = v.x;
                    this.cloud_Cover.noon = v.y;
                    this.cloud_Cover.afternoon = v.z;
                    this.cloud_Cover.midnight = v.w;
                    return 4;

                case ModBit.cloud_GlowVariance:
                    this.cloud_GlowVariance.morning = v.x;
                    this.cloud_GlowVariance.noon = v.y;
                    this.cloud_GlowVariance.afternoon = v.z;
                    this.cloud_GlowVariance.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearCover:
                    this.cloud_NearCover.morning = v.x;
                    this.cloud_NearCover.noon = v.y;
                    this.cloud_NearCover.afternoon = v.z;
                    this.cloud_NearCover.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearGlowVariance:
                    this.cloud_NearGlowVariance.morning = v.x;
                    this.cloud_NearGlowVariance.noon = v.y;
                    this.cloud_NearGlowVariance.afternoon = v.z;
                    this.cloud_NearGlowVariance.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearPrecipitationLevel:
                    this.cloud_NearPrecipitationLevel.morning = v.x;
                    this.cloud_NearPrecipitationLevel.noon = v.y;
                    this.cloud_NearPrecipitationLevel.afternoon = v.z;
                    this.cloud_NearPrecipitationLevel.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearViewDistance:
                    this.cloud_NearViewDistance.morning = v.x;
                    this.cloud_NearViewDistance.noon = v.y;
                    this.cloud_NearViewDistance.afternoon = v.z;
                    this.cloud_NearViewDistance.midnight = v.w;
                    return 4;

                case ModBit.cloud_PrecipitationLevel:
                    this.cloud_PrecipitationLevel.morning = v.x;
                    this.cloud_PrecipitationLevel.noon = v.y;
                    this.cloud_PrecipitationLevel.afternoon = v.z;
                    this.cloud_PrecipitationLevel.midnight = v.w;
                    return 4;

                case ModBit.cloud_ViewDistance:
                    this.cloud_ViewDistance.morning = v.x;
                    this.cloud_ViewDistance.noon = v.y;
                    this.cloud_ViewDistance.afternoon = v.z;
                    this.cloud_ViewDistance.midnight = v.w;
                    return 4;

                // v.u is dropped. The first four components fill a.x, b.x, c.x and d.x as in the
                // V4 overloads.
                case ModBit.daySky_LightBrightness:
                    this.daySky_LightBrightness.a.x = v.x;
                    this.daySky_LightBrightness.b.x = v.y;
                    this.daySky_LightBrightness.c.x = v.z;
                    this.daySky_LightBrightness.d.x = v.w;
                    return 4;

                case ModBit.moon_Size:
                    this.moon_Size.morning = v.x;
                    this.moon_Size.noon = v.y;
                    this.moon_Size.afternoon = v.z;
                    this.moon_Size.midnight = v.w;
                    return 4;

                case ModBit.nightSky_LightBrightness:
                    this.nightSky_LightBrightness.a.x = v.x;
                    this.nightSky_LightBrightness.b.x = v.y;
                    this.nightSky_LightBrightness.c.x = v.z;
                    this.nightSky_LightBrightness.d.x = v.w;
                    return 4;

                case ModBit.rainCloud_Cover:
                    this.rainCloud_Cover.morning = v.x;
                    this.rainCloud_Cover.noon = v.y;
                    this.rainCloud_Cover.afternoon = v.z;
                    this.rainCloud_Cover.midnight = v.w;
                    return 4;

                // Only v.x is copied into x. The remaining four components of v have no effect,
                // and the return is 1.
                case ModBit.weather_DropletLevel:
                    this.weather_DropletLevel.x = v.x;
                    return 1;

                case ModBit.weather_HeavyRainLevel:
                    this.weather_HeavyRainLevel.x = v.x;
                    return 1;

                case ModBit.weather_LightningFrequency:
                    this.weather_LightningFrequency.x = v.x;
                    return 1;

                case ModBit.weather_LightRainLevel:
                    this.weather_LightRainLevel.x = v.x;
                    return 1;
            }
            // No case matched, so the struct is unchanged and 0 is returned.
            return 0;
        }

        /// <summary>
        /// By-value V5 overload whose body is the same as the by-ref V5 one. v is a copy, so the
        /// argument need not be a variable. A mapping edited in one V5 overload has to be edited in
        /// the other too.
        /// </summary>
        public int Set(ModBit member, Structs.V5 v)
        {
            // Case list and returns match the other three switches. The placement of v.u matches
            // the by-ref V5 overload.
            switch (member)
            {
                // i.a gets x, y and z, and i.b gets w in b.x and u in b.y.
                case ModBit.cloud_ColorVariance:
                    this.cloud_ColorVariance.i.a.x = v.x;
                    this.cloud_ColorVariance.i.a.y = v.y;
                    this.cloud_ColorVariance.i.a.z = v.z;
                    this.cloud_ColorVariance.i.b.x = v.w;
                    this.cloud_ColorVariance.i.b.y = v.u;
                    return 24;

                case ModBit.cloud_NearColorVariance:
                    this.cloud_NearColorVariance.i.a.x = v.x;
                    this.cloud_NearColorVariance.i.a.y = v.y;
                    this.cloud_NearColorVariance.i.a.z = v.z;
                    this.cloud_NearColorVariance.i.b.x = v.w;
                    this.cloud_NearColorVariance.i.b.y = v.u;
                    return 24;

                // All five components fill weather_Fog.a from x to u.
                case ModBit.weather_Fog:
                    this.weather_Fog.a.x = v.x;
                    this.weather_Fog.a.y = v.y;
                    this.weather_Fog.a.z = v.z;
                    this.weather_Fog.a.w = v.w;
                    this.weather_Fog.a.u = v.u;
                    return 24;

                case ModBit.daySky_Scattering:
                    this.daySky_Scattering.a.x = v.x;
                    this.daySky_Scattering.a.y = v.y;
                    this.daySky_Scattering.a.z = v.z;
                    this.daySky_Scattering.a.w = v.w;
                    this.daySky_Scattering.a.u = v.u;
                    return 20;

                case ModBit.nightSky_Scattering:
                    this.nightSky_Scattering.a.x = v.x;
                    this.nightSky_Scattering.a.y = v.y;
                    this.nightSky_Scattering.a.z = v.z;
                    this.nightSky_Scattering.a.w = v.w;
                    this.nightSky_Scattering.a.u = v.u;
                    return 20;

                // a.x through a.w take the first four components and b.x takes v.u.
                case ModBit.daySky_LightIntensity:
                    this.daySky_LightIntensity.a.x = v.x;
                    this.daySky_LightIntensity.a.y = v.y;
                    this.daySky_LightIntensity.a.z = v.z;
                    this.daySky_LightIntensity.a.w = v.w;
                    this.daySky_LightIntensity.b.x = v.u;
                    return 16;

                case ModBit.nightSky_LightIntensity:
                    this.nightSky_LightIntensity.a.x = v.x;
                    this.nightSky_LightIntensity.a.y = v.y;
                    this.nightSky_LightIntensity.a.z = v.z;
                    this.nightSky_LightIntensity.a.w = v.w;
                    this.nightSky_LightIntensity.b.x = v.u;
                    return 16;

                case ModBit.sky_ambientIntensity:
                    this.sky_ambientIntensity.a.x = v.x;
                    this.sky_ambientIntensity.a.y = v.y;
                    this.sky_ambientIntensity.a.z = v.z;
                    this.sky_ambientIntensity.a.w = v.w;
                    this.sky_ambientIntensity.b.x = v.u;
                    return 16;

                // The 12 group: a takes three components, b.x takes v.w and b.y takes v.u.
                case ModBit.cloud_NearSpeed:
                    this.cloud_NearSpeed.a.x = v.x;
                    this.cloud_NearSpeed.a.y = v.y;
                    this.cloud_NearSpeed.a.z = v.z;
                    this.cloud_NearSpeed.b.x = v.w;
                    this.cloud_NearSpeed.b.y = v.u;
                    return 12;

                case ModBit.cloud_Speed:
                    this.cloud_Speed.a.x = v.x;
                    this.cloud_Speed.a.y = v.y;
                    this.cloud_Speed.a.z = v.z;
                    this.cloud_Speed.b.x = v.w;
                    this.cloud_Speed.b.y = v.u;
                    return 12;

                case ModBit.daySky_LightFrequencies:
                    this.daySky_LightFrequencies.a.x = v.x;
                    this.daySky_LightFrequencies.a.y = v.y;
                    this.daySky_LightFrequencies.a.z = v.z;
                    this.daySky_LightFrequencies.b.x = v.w;
                    this.daySky_LightFrequencies.b.y = v.u;
                    return 12;

                case ModBit.daySky_Radii:
                    this.daySky_Radii.a.x = v.x;
                    this.daySky_Radii.a.y = v.y;
                    this.daySky_Radii.a.z = v.z;
                    this.daySky_Radii.b.x = v.w;
                    this.daySky_Radii.b.y = v.u;
                    return 12;

                case ModBit.nightSky_LightFrequencies:
                    this.nightSky_LightFrequencies.a.x = v.x;
                    this.nightSky_LightFrequencies.a.y = v.y;
                    this.nightSky_LightFrequencies.a.z = v.z;
                    this.nightSky_LightFrequencies.b.x = v.w;
                    this.nightSky_LightFrequencies.b.y = v.u;
                    return 12;

                case ModBit.nightSky_Radii:
                    this.nightSky_Radii.a.x = v.x;
                    this.nightSky_Radii.a.y = v.y;
                    this.nightSky_Radii.a.z = v.z;
                    this.nightSky_Radii.b.x = v.w;
                    this.nightSky_Radii.b.y = v.u;
                    return 12;

                // Four named fields, so v.u is unused.
                case ModBit.cloud_Cover:
                    this.cloud_Cover.morning = v.x;
                    this.cloud_Cover.noon = v.y;
                    this.cloud_Cover.afternoon = v.z;
                    this.cloud_Cover.midnight = v.w;
                    return 4;

                case ModBit.cloud_GlowVariance:
                    this.cloud_GlowVariance.morning = v.x;
                    this.cloud_GlowVariance.noon = v.y;
                    this.cloud_GlowVariance.afternoon = v.z;
                    this.cloud_GlowVariance.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearCover:
                    this.cloud_NearCover.morning = v.x;
                    this.cloud_NearCover.noon = v.y;
                    this.cloud_NearCover.afternoon = v.z;
                    this.cloud_NearCover.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearGlowVariance:
                    this.cloud_NearGlowVariance.morning = v.x;
                    this.cloud_NearGlowVariance.noon = v.y;
                    this.cloud_NearGlowVariance.afternoon = v.z;
                    this.cloud_NearGlowVariance.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearPrecipitationLevel:
                    this.cloud_NearPrecipitationLevel.morning = v.x;
                    this.cloud_NearPrecipitationLevel.noon = v.y;
                    this.cloud_NearPrecipitationLevel.afternoon = v.z;
                    this.cloud_NearPrecipitationLevel.midnight = v.w;
                    return 4;

                case ModBit.cloud_NearViewDistance:
                    this.cloud_NearViewDistance.morning = v.x;
                    this.cloud_NearViewDistance.noon = v.y;
                    this.cloud_NearViewDistance.afternoon = v.z;
                    this.cloud_NearViewDistance.midnight = v.w;
                    return 4;

                case ModBit.cloud_PrecipitationLevel:
                    this.cloud_PrecipitationLevel.morning = v.x;
                    this.cloud_PrecipitationLevel.noon = v.y;
                    this.cloud_PrecipitationLevel.afternoon = v.z;
                    this.cloud_PrecipitationLevel.midnight = v.w;
                    return 4;

                case ModBit.cloud_ViewDistance:
                    this.cloud_ViewDistance.morning = v.x;
                    this.cloud_ViewDistance.noon = v.y;
                    this.cloud_ViewDistance.afternoon = v.z;
                    this.cloud_ViewDistance.midnight = v.w;
                    return 4;

                // The x of a, b, c and d receives v.x, v.y, v.z and v.w in turn. v.u is unused.
                case ModBit.daySky_LightBrightness:
                    this.daySky_LightBrightness.a.x = v.x;
                    this.daySky_LightBrightness.b.x = v.y;
                    this.daySky_LightBrightness.c.x = v.z;
                    this.daySky_LightBrightness.d.x = v.w;
                    return 4;

                case ModBit.moon_Size:
                    this.moon_Size.morning = v.x;
                    this.moon_Size.noon = v.y;
                    this.moon_Size.afternoon = v.z;
                    this.moon_Size.midnight = v.w;
                    return 4;

                case ModBit.nightSky_LightBrightness:
                    this.nightSky_LightBrightness.a.x = v.x;
                    this.nightSky_LightBrightness.b.x = v.y;
                    this.nightSky_LightBrightness.c.x = v.z;
                    this.nightSky_LightBrightness.d.x = v.w;
                    return 4;

                case ModBit.rainCloud_Cover:
                    this.rainCloud_Cover.morning = v.x;
                    this.rainCloud_Cover.noon = v.y;
                    this.rainCloud_Cover.afternoon = v.z;
                    this.rainCloud_Cover.midnight = v.w;
                    return 4;

                // Only x is written, and 1 is returned.
                case ModBit.weather_DropletLevel:
                    this.weather_DropletLevel.x = v.x;
                    return 1;

                case ModBit.weather_HeavyRainLevel:
                    this.weather_HeavyRainLevel.x = v.x;
                    return 1;

                case ModBit.weather_LightningFrequency:
                    this.weather_LightningFrequency.x = v.x;
                    return 1;

                case ModBit.weather_LightRainLevel:
                    this.weather_LightRainLevel.x = v.x;
                    return 1;
            }
            // An unmatched member returns 0 with nothing written.
            return 0;
        }
        #endregion
        #endregion
    }
}
