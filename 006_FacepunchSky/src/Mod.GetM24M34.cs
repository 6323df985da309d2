/*
 * Copies one selected field of a Mod, picked by a ModBit value, into a fixed block of floats:
 * either four parts a to d of two floats each (M24) or four parts of three floats each (M34). Both
 * Get overloads read the field's components in the same order, outer part first and then x, y, z,
 * w, u, v as present, and pour them into the output slots starting at a.x, moving on to the next
 * output part when one fills. Fields with fewer values than slots get their trailing slots set to
 * zero, and an unmatched member yields an all-zero block. The number each overload returns is
 * fixed per member and is the same in both overloads, from 24 down to 0.
 */
using System;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
    /// <summary>
    /// Struct which wraps all of the variables which specify a modification
    /// </summary>
    public partial struct Mod : IEquatable<Mod>
    {
        /// <summary>
        /// Get member as a float4x2
        /// </summary>
        /// <param name="member">member to get</param>
        /// <param name="v">float4x2 output variable</param>
        /// <returns>size in floats (0 to 24)</returns>
        public int Get(ModBit member, out M24 v)
        {
            // Copies the chosen field's components in order into v's eight slots: a.x, a.y, then
            // b.x, b.y, and so on through d.y. Fields with more than eight components stop after
            // the eighth, and fields with fewer leave the rest of the slots at zero. The returned
            // number is set per member and does not count the slots written. For example,
            // cloud_ColorVariance fills eight slots and returns 24, and so does weather_Fog.
            switch (member)
            {
                // Reads i.a.x, i.a.y, i.a.z, i.b.x, i.b.y, i.b.z, j.a.x and j.a.y in that order,
                // two per output part, so i.a.z lands in v.b.x and i.b.x in v.b.y. Components from
                // j.a.z onward do not fit in eight slots and are not read here, while the M34
                // overload reads j.a and j.b in full.
                case ModBit.cloud_ColorVariance:
                    v.a.x = cloud_ColorVariance.i.a.x;
                    v.a.y = cloud_ColorVariance.i.a.y;
                    v.b.x = cloud_ColorVariance.i.a.z;
                    v.b.y = cloud_ColorVariance.i.b.x;
                    v.c.x = cloud_ColorVariance.i.b.y;
                    v.c.y = cloud_ColorVariance.i.b.z;
                    v.d.x = cloud_ColorVariance.j.a.x;
                    v.d.y = cloud_ColorVariance.j.a.y;
                    return 24;
                // Uses the same slot layout and return value as cloud_ColorVariance above, so both
                // colour-variance members put their i and j components in matching slots.
                case ModBit.cloud_NearColorVariance:
                    v.a.x = cloud_NearColorVariance.i.a.x;
                    v.a.y = cloud_NearColorVariance.i.a.y;
                    v.b.x = cloud_NearColorVariance.i.a.z;
                    v.b.y = cloud_NearColorVariance.i.b.x;
                    v.c.x = cloud_NearColorVariance.i.b.y;
                    v.c.y = cloud_NearColorVariance.i.b.z;
                    v.d.x = cloud_NearColorVariance.j.a.x;
                    v.d.y = cloud_NearColorVariance.j.a.y;
                    return 24;
                // weather_Fog is read as six components per part in the order x, y, z, w, u, v.
                // Part a fills v.a through v.c, so a.u goes to v.c.x and a.v to v.c.y. Only the
                // first two components of part b, b.x and b.y, reach v.d.
                case ModBit.weather_Fog:
                    v.a.x = weather_Fog.a.x;
                    v.a.y = weather_Fog.a.y;
                    v.b.x = weather_Fog.a.z;
                    v.b.y = weather_Fog.a.w;
                    v.c.x = weather_Fog.a.u;
                    v.c.y = weather_Fog.a.v;
                    v.d.x = weather_Fog.b.x;
                    v.d.y = weather_Fog.b.y;
                    return 24;
                // The scattering members are read as five components per part (x, y, z, w, u) with
                // no v. The output therefore moves to part b after a.u: v.c.x takes a.u and v.c.y
                // takes b.x, one slot earlier than the fog layout above.
                case ModBit.daySky_Scattering:
                    v.a.x = daySky_Scattering.a.x;
                    v.a.y = daySky_Scattering.a.y;
                    v.b.x = daySky_Scattering.a.z;
                    v.b.y = daySky_Scattering.a.w;
                    v.c.x = daySky_Scattering.a.u;
                    v.c.y = daySky_Scattering.b.x;
                    v.d.x = daySky_Scattering.b.y;
                    v.d.y = daySky_Scattering.b.z;
                    return 20;
                // Same five-per-part layout and return value of 20 as daySky_Scattering.
                case ModBit.nightSky_Scattering:
                    v.a.x = nightSky_Scattering.a.x;
                    v.a.y = nightSky_Scattering.a.y;
                    v.b.x = nightSky_Scattering.a.z;
                    v.b.y = nightSky_Scattering.a.w;
                    v.c.x = nightSky_Scattering.a.u;
                    v.c.y = nightSky_Scattering.b.x;
                    v.d.x = nightSky_Scattering.b.y;
                    v.d.y = nightSky_Scattering.b.z;
                    return 20;
                // Intensity members are read as four components per part (x, y, z, w), which
                // divides evenly into the two-float output. Part a fills v.a and v.b, part b fills
                // v.c and v.d, and nothing beyond part b is read.
                case ModBit.daySky_LightIntensity:
                    v.a.x = daySky_LightIntensity.a.x;
                    v.a.y = daySky_LightIntensity.a.y;
                    v.b.x = daySky_LightIntensity.a.z;
                    v.b.y = daySky_LightIntensity.a.w;
                    v.c.x = daySky_LightIntensity.b.x;
                    v.c.y = daySky_LightIntensity.b.y;
                    v.d.x = daySky_LightIntensity.b.z;
                    v.d.y = daySky_LightIntensity.b.w;
                    return 16;
                // Same four-per-part layout and return value of 16 as daySky_LightIntensity.
                case ModBit.nightSky_LightIntensity:
                    v.a.x = nightSky_LightIntensity.a.x;
                    v.a.y = nightSky_LightIntensity.a.y;
                    v.b.x = nightSky_LightIntensity.a.z;
                    v.b.y = nightSky_LightIntensity.a.w;
                    v.c.x = nightSky_LightIntensity.b.x;
                    v.c.y = nightSky_LightIntensity.b.y;
                    v.d.x = nightSky_LightIntensity.b.z;
                    v.d.y = nightSky_LightIntensity.b.w;
                    return 16;
                // sky_ambientIntensity uses the same four-per-part layout and returns the same 16
                // as the two light-intensity members.
                case ModBit.sky_ambientIntensity:
                    v.a.x = sky_ambientIntensity.a.x;
                    v.a.y = sky_ambientIntensity.a.y;
                    v.b.x = sky_ambientIntensity.a.z;
                    v.b.y = sky_ambientIntensity.a.w;
                    v.c.x = sky_ambientIntensity.b.x;
                    v.c.y = sky_ambientIntensity.b.y;
                    v.d.x = sky_ambientIntensity.b.z;
                    v.d.y = sky_ambientIntensity.b.w;
                    return 16;
                // The cases from here to nightSky_Radii are read as three components per part (x,
                // y, z). The eight slots take all of a and b plus c.x and c.y, so a.z lands in
                // v.b.x and b.z in v.c.y, and c.z is not read.
                case ModBit.cloud_NearSpeed:
                    v.a.x = cloud_NearSpeed.a.x;
                    v.a.y = cloud_NearSpeed.a.y;
                    v.b.x = cloud_NearSpeed.a.z;
                    v.b.y = cloud_NearSpeed.b.x;
                    v.c.x = cloud_NearSpeed.b.y;
                    v.c.y = cloud_NearSpeed.b.z;
                    v.d.x = cloud_NearSpeed.c.x;
                    v.d.y = cloud_NearSpeed.c.y;
                    return 12;
                // Same three-per-part layout and return value of 12 as cloud_NearSpeed.
                case ModBit.cloud_Speed:
                    v.a.x = cloud_Speed.a.x;
                    v.a.y = cloud_Speed.a.y;
                    v.b.x = cloud_Speed.a.z;
                    v.b.y = cloud_Speed.b.x;
                    v.c.x = cloud_Speed.b.y;
                    v.c.y = cloud_Speed.b.z;
                    v.d.x = cloud_Speed.c.x;
                    v.d.y = cloud_Speed.c.y;
                    return 12;
                // The day and night light frequencies and radii repeat the three-per-part layout
                // of the cloud speed cases and also return 12.
                case ModBit.daySky_LightFrequencies:
                    v.a.x = daySky_LightFrequencies.a.x;
                    v.a.y = daySky_LightFrequencies.a.y;
                    v.b.x = daySky_LightFrequencies.a.z;
                    v.b.y = daySky_LightFrequencies.b.x;
                    v.c.x = daySky_LightFrequencies.b.y;
                    v.c.y = daySky_LightFrequencies.b.z;
                    v.d.x = daySky_LightFrequencies.c.x;
                    v.d.y = daySky_LightFrequencies.c.y;
                    return 12;
                case ModBit.daySky_Radii:
                    v.a.x = daySky_Radii.a.x;
                    v.a.y = daySky_Radii.a.y;
                    v.b.x = daySky_Radii.a.z;
                    v.b.y = daySky_Radii.b.x;
                    v.c.x = daySky_Radii.b.y;
                    v.c.y = daySky_Radii.b.z;
                    v.d.x = daySky_Radii.c.x;
                    v.d.y = daySky_Radii.c.y;
                    return 12;
                case ModBit.nightSky_LightFrequencies:
                    v.a.x = nightSky_LightFrequencies.a.x;
                    v.a.y = nightSky_LightFrequencies.a.y;
                    v.b.x = nightSky_LightFrequencies.a.z;
                    v.b.y = nightSky_LightFrequencies.b.x;
                    v.c.x = nightSky_LightFrequencies.b.y;
                    v.c.y = nightSky_LightFrequencies.b.z;
                    v.d.x = nightSky_LightFrequencies.c.x;
                    v.d.y = nightSky_LightFrequencies.c.y;
                    return 12;
                case ModBit.nightSky_Radii:
                    v.a.x = nightSky_Radii.a.x;
                    v.a.y = nightSky_Radii.a.y;
                    v.b.x = nightSky_Radii.a.z;
                    v.b.y = nightSky_Radii.b.x;
                    v.c.x = nightSky_Radii.b.y;
                    v.c.y = nightSky_Radii.b.z;
                    v.d.x = nightSky_Radii.c.x;
                    v.d.y = nightSky_Radii.c.y;
                    return 12;
                // The cases from here to rainCloud_Cover copy four scalars and return 4. Parts c
                // and d are zeroed so that every slot of the out value holds a defined value.
                // Example: morning 0.2, noon 0.5, afternoon 0.4 and midnight 0.1 give v.a = (0.2,
                // 0.5), v.b = (0.4, 0.1) and v.c = v.d = (0, 0).
                case ModBit.cloud_Cover:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_Cover.morning;
                    v.a.y = cloud_Cover.noon;
                    v.b.x = cloud_Cover.afternoon;
                    v.b.y = cloud_Cover.midnight;
                    return 4;
                // The glow, cover, precipitation and view-distance members all keep the morning,
                // noon, afternoon, midnight order, so morning is in v.a.x and midnight in v.b.y
                // for each of them.
                case ModBit.cloud_GlowVariance:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_GlowVariance.morning;
                    v.a.y = cloud_GlowVariance.noon;
                    v.b.x = cloud_GlowVariance.afternoon;
                    v.b.y = cloud_GlowVariance.midnight;
                    return 4;
                case ModBit.cloud_NearCover:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_NearCover.morning;
                    v.a.y = cloud_NearCover.noon;
                    v.b.x = cloud_NearCover.afternoon;
                    v.b.y = cloud_NearCover.midnight;
                    return 4;
                case ModBit.cloud_NearGlowVariance:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_NearGlowVariance.morning;
                    v.a.y = cloud_NearGlowVariance.noon;
                    v.b.x = cloud_NearGlowVariance.afternoon;
                    v.b.y = cloud_NearGlowVariance.midnight;
                    return 4;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_NearPrecipitationLevel.morning;
                    v.a.y = cloud_NearPrecipitationLevel.noon;
                    v.b.x = cloud_NearPrecipitationLevel.afternoon;
                    v.b.y = cloud_NearPrecipitationLevel.midnight;
                    return 4;
                case ModBit.cloud_NearViewDistance:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_NearViewDistance.morning;
                    v.a.y = cloud_NearViewDistance.noon;
                    v.b.x = cloud_NearViewDistance.afternoon;
                    v.b.y = cloud_NearViewDistance.midnight;
                    return 4;
                case ModBit.cloud_PrecipitationLevel:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_PrecipitationLevel.morning;
                    v.a.y = cloud_PrecipitationLevel.noon;
                    v.b.x = cloud_PrecipitationLevel.afternoon;
                    v.b.y = cloud_PrecipitationLevel.midnight;
                    return 4;
                case ModBit.cloud_ViewDistance:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_ViewDistance.morning;
                    v.a.y = cloud_ViewDistance.noon;
                    v.b.x = cloud_ViewDistance.afternoon;
                    v.b.y = cloud_ViewDistance.midnight;
                    return 4;
                // Brightness takes only the x component of its parts a, b, c and d, in that order.
                // The four values pack into v.a and v.b just like the morning-to-midnight scalars
                // of the cover members, and no other component of those parts is read.
                case ModBit.daySky_LightBrightness:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = daySky_LightBrightness.a.x;
                    v.a.y = daySky_LightBrightness.b.x;
                    v.b.x = daySky_LightBrightness.c.x;
                    v.b.y = daySky_LightBrightness.d.x;
                    return 4;
                // moon_Size uses the same morning, noon, afternoon, midnight packing and the same
                // zeroed c and d as the cloud cover cases.
                case ModBit.moon_Size:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = moon_Size.morning;
                    v.a.y = moon_Size.noon;
                    v.b.x = moon_Size.afternoon;
                    v.b.y = moon_Size.midnight;
                    return 4;
                // Mirrors daySky_LightBrightness: the x of parts a to d go to v.a.x, v.a.y, v.b.x
                // and v.b.y.
                case ModBit.nightSky_LightBrightness:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = nightSky_LightBrightness.a.x;
                    v.a.y = nightSky_LightBrightness.b.x;
                    v.b.x = nightSky_LightBrightness.c.x;
                    v.b.y = nightSky_LightBrightness.d.x;
                    return 4;
                // rainCloud_Cover is the last of the four-scalar cases and follows the same
                // packing and return value of 4.
                case ModBit.rainCloud_Cover:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = rainCloud_Cover.morning;
                    v.a.y = rainCloud_Cover.noon;
                    v.b.x = rainCloud_Cover.afternoon;
                    v.b.y = rainCloud_Cover.midnight;
                    return 4;
                // The four weather level and frequency members each copy only their x component
                // into v.a.x, zero the other seven slots and return 1.
                case ModBit.weather_DropletLevel:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = weather_DropletLevel.x;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = weather_HeavyRainLevel.x;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = weather_LightningFrequency.x;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = weather_LightRainLevel.x;
                    return 1;
                // A member matched by no case gets an all-zero v and returns 0. Every handled
                // member returns at least 1, so a result of 0 marks a member this overload does
                // not copy.
                default:
                    v.a.x = v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    return 0;
            }
        }

        /// <summary>
        /// Get member as a float4x3
        /// </summary>
        /// <param name="member">member to get</param>
        /// <param name="v">float4x3 output variable</param>
        /// <returns>size in floats (0 to 24)</returns>
        public int Get(ModBit member, out M34 v)
        {
            // Maps each member to the same return value as the M24 overload, but fills twelve
            // slots, three per part: a.x, a.y, a.z, then b.x and so on. Components are read in the
            // same order as there, so both overloads give the same first eight values and this one
            // adds four more. Values that M24 splits two per part are grouped three per part here.
            switch (member)
            {
                // With twelve slots, each of i.a, i.b, j.a and j.b maps whole onto one output
                // part: i.a to v.a, i.b to v.b, j.a to v.c and j.b to v.d.
                case ModBit.cloud_ColorVariance:
                    v.a.x = cloud_ColorVariance.i.a.x;
                    v.a.y = cloud_ColorVariance.i.a.y;
                    v.a.z = cloud_ColorVariance.i.a.z;
                    v.b.x = cloud_ColorVariance.i.b.x;
                    v.b.y = cloud_ColorVariance.i.b.y;
                    v.b.z = cloud_ColorVariance.i.b.z;
                    v.c.x = cloud_ColorVariance.j.a.x;
                    v.c.y = cloud_ColorVariance.j.a.y;
                    v.c.z = cloud_ColorVariance.j.a.z;
                    v.d.x = cloud_ColorVariance.j.b.x;
                    v.d.y = cloud_ColorVariance.j.b.y;
                    v.d.z = cloud_ColorVariance.j.b.z;
                    return 24;
                // Same whole-part mapping and return value of 24 as cloud_ColorVariance.
                case ModBit.cloud_NearColorVariance:
                    v.a.x = cloud_NearColorVariance.i.a.x;
                    v.a.y = cloud_NearColorVariance.i.a.y;
                    v.a.z = cloud_NearColorVariance.i.a.z;
                    v.b.x = cloud_NearColorVariance.i.b.x;
                    v.b.y = cloud_NearColorVariance.i.b.y;
                    v.b.z = cloud_NearColorVariance.i.b.z;
                    v.c.x = cloud_NearColorVariance.j.a.x;
                    v.c.y = cloud_NearColorVariance.j.a.y;
                    v.c.z = cloud_NearColorVariance.j.a.z;
                    v.d.x = cloud_NearColorVariance.j.b.x;
                    v.d.y = cloud_NearColorVariance.j.b.y;
                    v.d.z = cloud_NearColorVariance.j.b.z;
                    return 24;
                // Each six-component fog part splits across two three-float output parts. a.x, a.y
                // and a.z fill v.a, and a.w, a.u and a.v fill v.b. Part b does the same in v.c and
                // v.d, so all twelve fog components are copied.
                case ModBit.weather_Fog:
                    v.a.x = weather_Fog.a.x;
                    v.a.y = weather_Fog.a.y;
                    v.a.z = weather_Fog.a.z;
                    v.b.x = weather_Fog.a.w;
                    v.b.y = weather_Fog.a.u;
                    v.b.z = weather_Fog.a.v;
                    v.c.x = weather_Fog.b.x;
                    v.c.y = weather_Fog.b.y;
                    v.c.z = weather_Fog.b.z;
                    v.d.x = weather_Fog.b.w;
                    v.d.y = weather_Fog.b.u;
                    v.d.z = weather_Fog.b.v;
                    return 24;
                // At five components per part, the output parts do not line up with the source
                // parts. v.b holds a.w, a.u and then b.x, v.c holds b.y, b.z and b.w, and v.d
                // holds b.u, c.x and c.y. Nothing past c.y is read.
                case ModBit.daySky_Scattering:
                    v.a.x = daySky_Scattering.a.x;
                    v.a.y = daySky_Scattering.a.y;
                    v.a.z = daySky_Scattering.a.z;
                    v.b.x = daySky_Scattering.a.w;
                    v.b.y = daySky_Scattering.a.u;
                    v.b.z = daySky_Scattering.b.x;
                    v.c.x = daySky_Scattering.b.y;
                    v.c.y = daySky_Scattering.b.z;
                    v.c.z = daySky_Scattering.b.w;
                    v.d.x = daySky_Scattering.b.u;
                    v.d.y = daySky_Scattering.c.x;
                    v.d.z = daySky_Scattering.c.y;
                    return 20;
                // Same shifted five-per-part layout and return value of 20 as daySky_Scattering.
                case ModBit.nightSky_Scattering:
                    v.a.x = nightSky_Scattering.a.x;
                    v.a.y = nightSky_Scattering.a.y;
                    v.a.z = nightSky_Scattering.a.z;
                    v.b.x = nightSky_Scattering.a.w;
                    v.b.y = nightSky_Scattering.a.u;
                    v.b.z = nightSky_Scattering.b.x;
                    v.c.x = nightSky_Scattering.b.y;
                    v.c.y = nightSky_Scattering.b.z;
                    v.c.z = nightSky_Scattering.b.w;
                    v.d.x = nightSky_Scattering.b.u;
                    v.d.y = nightSky_Scattering.c.x;
                    v.d.z = nightSky_Scattering.c.y;
                    return 20;
                // Three parts of four components (x, y, z, w) fill the twelve slots, so source
                // parts straddle output parts. a.w sits in v.b.x, b.x and b.y follow in v.b, and
                // c.w ends in v.d.z.
                case ModBit.daySky_LightIntensity:
                    v.a.x = daySky_LightIntensity.a.x;
                    v.a.y = daySky_LightIntensity.a.y;
                    v.a.z = daySky_LightIntensity.a.z;
                    v.b.x = daySky_LightIntensity.a.w;
                    v.b.y = daySky_LightIntensity.b.x;
                    v.b.z = daySky_LightIntensity.b.y;
                    v.c.x = daySky_LightIntensity.b.z;
                    v.c.y = daySky_LightIntensity.b.w;
                    v.c.z = daySky_LightIntensity.c.x;
                    v.d.x = daySky_LightIntensity.c.y;
                    v.d.y = daySky_LightIntensity.c.z;
                    v.d.z = daySky_LightIntensity.c.w;
                    return 16;
                case ModBit.nightSky_LightIntensity:
                    v.a.x = nightSky_LightIntensity.a.x;
                    v.a.y = nightSky_LightIntensity.a.y;
                    v.a.z = nightSky_LightIntensity.a.z;
                    v.b.x = nightSky_LightIntensity.a.w;
                    v.b.y = nightSky_LightIntensity.b.x;
                    v.b.z = nightSky_LightIntensity.b.y;
                    v.c.x = nightSky_LightIntensity.b.z;
                    v.c.y = nightSky_LightIntensity.b.w;
                    v.c.z = nightSky_LightIntensity.c.x;
                    v.d.x = nightSky_LightIntensity.c.y;
                    v.d.y = nightSky_LightIntensity.c.z;
                    v.d.z = nightSky_LightIntensity.c.w;
                    return 16;
                // sky_ambientIntensity repeats the four-per-part straddling layout of the
                // light-intensity cases above.
                case ModBit.sky_ambientIntensity:
                    v.a.x = sky_ambientIntensity.a.x;
                    v.a.y = sky_ambientIntensity.a.y;
                    v.a.z = sky_ambientIntensity.a.z;
                    v.b.x = sky_ambientIntensity.a.w;
                    v.b.y = sky_ambientIntensity.b.x;
                    v.b.z = sky_ambientIntensity.b.y;
                    v.c.x = sky_ambientIntensity.b.z;
                    v.c.y = sky_ambientIntensity.b.w;
                    v.c.z = sky_ambientIntensity.c.x;
                    v.d.x = sky_ambientIntensity.c.y;
                    v.d.y = sky_ambientIntensity.c.z;
                    v.d.z = sky_ambientIntensity.c.w;
                    return 16;
                // For the three-component members, each source part a to d lines up with the
                // output part of the same name, so v.a = (a.x, a.y, a.z) and so on through d.
                case ModBit.cloud_NearSpeed:
                    v.a.x = cloud_NearSpeed.a.x;
                    v.a.y = cloud_NearSpeed.a.y;
                    v.a.z = cloud_NearSpeed.a.z;
                    v.b.x = cloud_NearSpeed.b.x;
                    v.b.y = cloud_NearSpeed.b.y;
                    v.b.z = cloud_NearSpeed.b.z;
                    v.c.x = cloud_NearSpeed.c.x;
                    v.c.y = cloud_NearSpeed.c.y;
                    v.c.z = cloud_NearSpeed.c.z;
                    v.d.x = cloud_NearSpeed.d.x;
                    v.d.y = cloud_NearSpeed.d.y;
                    v.d.z = cloud_NearSpeed.d.z;
                    return 12;
                case ModBit.cloud_Speed:
                    v.a.x = cloud_Speed.a.x;
                    v.a.y = cloud_Speed.a.y;
                    v.a.z = cloud_Speed.a.z;
                    v.b.x = cloud_Speed.b.x;
                    v.b.y = cloud_Speed.b.y;
                    v.b.z = cloud_Speed.b.z;
                    v.c.x = cloud_Speed.c.x;
                    v.c.y = cloud_Speed.c.y;
                    v.c.z = cloud_Speed.c.z;
                    v.d.x = cloud_Speed.d.x;
                    v.d.y = cloud_Speed.d.y;
                    v.d.z = cloud_Speed.d.z;
                    return 12;
                // The light frequencies and radii, day and night, use the same one-to-one part
                // mapping and return value of 12 as the cloud speed cases.
                case ModBit.daySky_LightFrequencies:
                    v.a.x = daySky_LightFrequencies.a.x;
                    v.a.y = daySky_LightFrequencies.a.y;
                    v.a.z = daySky_LightFrequencies.a.z;
                    v.b.x = daySky_LightFrequencies.b.x;
                    v.b.y = daySky_LightFrequencies.b.y;
                    v.b.z = daySky_LightFrequencies.b.z;
                    v.c.x = daySky_LightFrequencies.c.x;
                    v.c.y = daySky_LightFrequencies.c.y;
                    v.c.z = daySky_LightFrequencies.c.z;
                    v.d.x = daySky_LightFrequencies.d.x;
                    v.d.y = daySky_LightFrequencies.d.y;
                    v.d.z = daySky_LightFrequencies.d.z;
                    return 12;
                case ModBit.daySky_Radii:
                    v.a.x = daySky_Radii.a.x;
                    v.a.y = daySky_Radii.a.y;
                    v.a.z = daySky_Radii.a.z;
                    v.b.x = daySky_Radii.b.x;
                    v.b.y = daySky_Radii.b.y;
                    v.b.z = daySky_Radii.b.z;
                    v.c.x = daySky_Radii.c.x;
                    v.c.y = daySky_Radii.c.y;
                    v.c.z = daySky_Radii.c.z;
                    v.d.x = daySky_Radii.d.x;
                    v.d.y = daySky_Radii.d.y;
                    v.d.z = daySky_Radii.d.z;
                    return 12;
                case ModBit.nightSky_LightFrequencies:
                    v.a.x = nightSky_LightFrequencies.a.x;
                    v.a.y = nightSky_LightFrequencies.a.y;
                    v.a.z = nightSky_LightFrequencies.a.z;
                    v.b.x = nightSky_LightFrequencies.b.x;
                    v.b.y = nightSky_LightFrequencies.b.y;
                    v.b.z = nightSky_LightFrequencies.b.z;
                    v.c.x = nightSky_LightFrequencies.c.x;
                    v.c.y = nightSky_LightFrequencies.c.y;
                    v.c.z = nightSky_LightFrequencies.c.z;
                    v.d.x = nightSky_LightFrequencies.d.x;
                    v.d.y = nightSky_LightFrequencies.d.y;
                    v.d.z = nightSky_LightFrequencies.d.z;
                    return 12;
                case ModBit.nightSky_Radii:
                    v.a.x = nightSky_Radii.a.x;
                    v.a.y = nightSky_Radii.a.y;
                    v.a.z = nightSky_Radii.a.z;
                    v.b.x = nightSky_Radii.b.x;
                    v.b.y = nightSky_Radii.b.y;
                    v.b.z = nightSky_Radii.b.z;
                    v.c.x = nightSky_Radii.c.x;
                    v.c.y = nightSky_Radii.c.y;
                    v.c.z = nightSky_Radii.c.z;
                    v.d.x = nightSky_Radii.d.x;
                    v.d.y = nightSky_Radii.d.y;
                    v.d.z = nightSky_Radii.d.z;
                    return 12;
                // With three slots per part, morning, noon and afternoon fill v.a and midnight
                // goes into v.b.x, and the other eight slots are zeroed. Example: 0.2, 0.5, 0.4
                // and 0.1 give v.a = (0.2, 0.5, 0.4), v.b = (0.1, 0, 0) and v.c = v.d = (0, 0, 0).
                case ModBit.cloud_Cover:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_Cover.morning;
                    v.a.y = cloud_Cover.noon;
                    v.a.z = cloud_Cover.afternoon;
                    v.b.x = cloud_Cover.midnight;
                    return 4;
                case ModBit.cloud_GlowVariance:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_GlowVariance.morning;
                    v.a.y = cloud_GlowVariance.noon;
                    v.a.z = cloud_GlowVariance.afternoon;
                    v.b.x = cloud_GlowVariance.midnight;
                    return 4;
                case ModBit.cloud_NearCover:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_NearCover.morning;
                    v.a.y = cloud_NearCover.noon;
                    v.a.z = cloud_NearCover.afternoon;
                    v.b.x = cloud_NearCover.midnight;
                    return 4;
                case ModBit.cloud_NearGlowVariance:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_NearGlowVariance.morning;
                    v.a.y = cloud_NearGlowVariance.noon;
                    v.a.z = cloud_NearGlowVariance.afternoon;
                    v.b.x = cloud_NearGlowVariance.midnight;
                    return 4;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_NearPrecipitationLevel.morning;
                    v.a.y = cloud_NearPrecipitationLevel.noon;
                    v.a.z = cloud_NearPrecipitationLevel.afternoon;
                    v.b.x = cloud_NearPrecipitationLevel.midnight;
                    return 4;
                case ModBit.cloud_NearViewDistance:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_NearViewDistance.morning;
                    v.a.y = cloud_NearViewDistance.noon;
                    v.a.z = cloud_NearViewDistance.afternoon;
                    v.b.x = cloud_NearViewDistance.midnight;
                    return 4;
                case ModBit.cloud_PrecipitationLevel:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_PrecipitationLevel.morning;
                    v.a.y = cloud_PrecipitationLevel.noon;
                    v.a.z = cloud_PrecipitationLevel.afternoon;
                    v.b.x = cloud_PrecipitationLevel.midnight;
                    return 4;
                case ModBit.cloud_ViewDistance:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_ViewDistance.morning;
                    v.a.y = cloud_ViewDistance.noon;
                    v.a.z = cloud_ViewDistance.afternoon;
                    v.b.x = cloud_ViewDistance.midnight;
                    return 4;
                // As in the M24 overload, only the x of parts a to d is read. Here those values
                // land in v.a.x, v.a.y, v.a.z and v.b.x.
                case ModBit.daySky_LightBrightness:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = daySky_LightBrightness.a.x;
                    v.a.y = daySky_LightBrightness.b.x;
                    v.a.z = daySky_LightBrightness.c.x;
                    v.b.x = daySky_LightBrightness.d.x;
                    return 4;
                // moon_Size packs the same way as the cloud cover scalars above.
                case ModBit.moon_Size:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = moon_Size.morning;
                    v.a.y = moon_Size.noon;
                    v.a.z = moon_Size.afternoon;
                    v.b.x = moon_Size.midnight;
                    return 4;
                // Mirrors daySky_LightBrightness: the x of parts a to d go to v.a.x, v.a.y, v.a.z
                // and v.b.x.
                case ModBit.nightSky_LightBrightness:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = nightSky_LightBrightness.a.x;
                    v.a.y = nightSky_LightBrightness.b.x;
                    v.a.z = nightSky_LightBrightness.c.x;
                    v.b.x = nightSky_LightBrightness.d.x;
                    return 4;
                case ModBit.rainCloud_Cover:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = rainCloud_Cover.morning;
                    v.a.y = rainCloud_Cover.noon;
                    v.a.z = rainCloud_Cover.afternoon;
                    v.b.x = rainCloud_Cover.midnight;
                    return 4;
                // The single-value members fill v.a.x and zero the other eleven slots. The return
                // value stays 1, as in the M24 overload.
                case ModBit.weather_DropletLevel:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = weather_DropletLevel.x;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = weather_HeavyRainLevel.x;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = weather_LightningFrequency.x;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = weather_LightRainLevel.x;
                    return 1;
                // An unmatched member clears all twelve slots and returns 0, the same result as
                // the M24 overload's default.
                default:
                    v.a.x = v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    return 0;
            }
        }
    }
}
