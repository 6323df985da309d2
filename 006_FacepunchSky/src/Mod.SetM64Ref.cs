/*
 * Copies up to 24 numbers from an M64 into one setting of a Mod, chosen by a ModBit, and returns
 * how many numbers it used. The M64 is read as one flat stream: groups a, b, c, d in turn, and
 * within each group the components x, y, z, w, u, v. That stream fills the target field in the
 * target's own declared order. Targets differ in shape, so the stream is cut into groups of six,
 * five, four or three, into four named fields, or into a single value. The return value counts the
 * values taken from the front of the stream, and zero means nothing was written.
 */
using UnityEngine;
using Facepunch;
namespace Facepunch.Sky
{
    public partial struct Mod : System.IEquatable<Mod>
    {
        /// <summary>
        /// Writes only into this struct instance. Because Mod is a value type, calling Set on a
        /// temporary copy, such as one returned by a property, changes only that copy and leaves
        /// the stored value as it was. v is passed by ref but is only read, never assigned. The
        /// result is how many leading values of the flat stream were used: 24, 20, 16, 12, 4 or 1,
        /// or 0 when the member has no case.
        /// </summary>
        public int Set(ModBit member, ref Facepunch.Sky.Structs.M64 v)
        {
            // Each case returns at once, so exactly one target field is written per call. Cases
            // with the same target shape use the same mapping and differ only in the field name.
            switch((member))
            {        
                // The target has four parts, i, j, k and l, and each part has two three-component
                // halves, a and b. So each six-value group of v fills one part. For stream
                // position n from 0 to 23, the part is n / 6, the half is (n % 6) / 3 and the
                // component is n % 3. For example, v.c.w is position 15, which gives part 2 (k),
                // half 1 (b) and component 0 (x).
                case ModBit.cloud_ColorVariance:
                    this.cloud_ColorVariance.i.a.x = v.a.x;
                    this.cloud_ColorVariance.i.a.y = v.a.y;
                    this.cloud_ColorVariance.i.a.z = v.a.z;
                    // The second half of each part takes w, u and v of the matching source group,
                    // in that order. So source w lands on target x, u on y, and v on z.
                    this.cloud_ColorVariance.i.b.x = v.a.w;
                    this.cloud_ColorVariance.i.b.y = v.a.u;
                    this.cloud_ColorVariance.i.b.z = v.a.v;
                    this.cloud_ColorVariance.j.a.x = v.b.x;
                    this.cloud_ColorVariance.j.a.y = v.b.y;
                    this.cloud_ColorVariance.j.a.z = v.b.z;
                    this.cloud_ColorVariance.j.b.x = v.b.w;
                    this.cloud_ColorVariance.j.b.y = v.b.u;
                    this.cloud_ColorVariance.j.b.z = v.b.v;
                    this.cloud_ColorVariance.k.a.x = v.c.x;
                    this.cloud_ColorVariance.k.a.y = v.c.y;
                    this.cloud_ColorVariance.k.a.z = v.c.z;
                    this.cloud_ColorVariance.k.b.x = v.c.w;
                    this.cloud_ColorVariance.k.b.y = v.c.u;
                    this.cloud_ColorVariance.k.b.z = v.c.v;
                    this.cloud_ColorVariance.l.a.x = v.d.x;
                    this.cloud_ColorVariance.l.a.y = v.d.y;
                    this.cloud_ColorVariance.l.a.z = v.d.z;
                    this.cloud_ColorVariance.l.b.x = v.d.w;
                    this.cloud_ColorVariance.l.b.y = v.d.u;
                    this.cloud_ColorVariance.l.b.z = v.d.v;
                    // All 24 source values are used, so the count equals the full size of an M64.
                    return 24;
                // Uses the same position-to-part mapping as cloud_ColorVariance, writing into the
                // near-cloud colour field instead.
                case ModBit.cloud_NearColorVariance:
                    this.cloud_NearColorVariance.i.a.x = v.a.x;
                    this.cloud_NearColorVariance.i.a.y = v.a.y;
                    this.cloud_NearColorVariance.i.a.z = v.a.z;
                    this.cloud_NearColorVariance.i.b.x = v.a.w;
                    this.cloud_NearColorVariance.i.b.y = v.a.u;
                    this.cloud_NearColorVariance.i.b.z = v.a.v;
                    this.cloud_NearColorVariance.j.a.x = v.b.x;
                    this.cloud_NearColorVariance.j.a.y = v.b.y;
                    this.cloud_NearColorVariance.j.a.z = v.b.z;
                    this.cloud_NearColorVariance.j.b.x = v.b.w;
                    this.cloud_NearColorVariance.j.b.y = v.b.u;
                    this.cloud_NearColorVariance.j.b.z = v.b.v;
                    this.cloud_NearColorVariance.k.a.x = v.c.x;
                    this.cloud_NearColorVariance.k.a.y = v.c.y;
                    this.cloud_NearColorVariance.k.a.z = v.c.z;
                    this.cloud_NearColorVariance.k.b.x = v.c.w;
                    this.cloud_NearColorVariance.k.b.y = v.c.u;
                    this.cloud_NearColorVariance.k.b.z = v.c.v;
                    this.cloud_NearColorVariance.l.a.x = v.d.x;
                    this.cloud_NearColorVariance.l.a.y = v.d.y;
                    this.cloud_NearColorVariance.l.a.z = v.d.z;
                    this.cloud_NearColorVariance.l.b.x = v.d.w;
                    this.cloud_NearColorVariance.l.b.y = v.d.u;
                    this.cloud_NearColorVariance.l.b.z = v.d.v;
                    return 24;
                // The fog target has the same shape as M64: four groups of six components with the
                // same names. Each value is copied to the slot of the same name, with no
                // reshaping.
                case ModBit.weather_Fog:
                    this.weather_Fog.a.x = v.a.x;
                    this.weather_Fog.a.y = v.a.y;
                    this.weather_Fog.a.z = v.a.z;
                    this.weather_Fog.a.w = v.a.w;
                    this.weather_Fog.a.u = v.a.u;
                    this.weather_Fog.a.v = v.a.v;
                    this.weather_Fog.b.x = v.b.x;
                    this.weather_Fog.b.y = v.b.y;
                    this.weather_Fog.b.z = v.b.z;
                    this.weather_Fog.b.w = v.b.w;
                    this.weather_Fog.b.u = v.b.u;
                    this.weather_Fog.b.v = v.b.v;
                    this.weather_Fog.c.x = v.c.x;
                    this.weather_Fog.c.y = v.c.y;
                    this.weather_Fog.c.z = v.c.z;
                    this.weather_Fog.c.w = v.c.w;
                    this.weather_Fog.c.u = v.c.u;
                    this.weather_Fog.c.v = v.c.v;
                    this.weather_Fog.d.x = v.d.x;
                    this.weather_Fog.d.y = v.d.y;
                    this.weather_Fog.d.z = v.d.z;
                    this.weather_Fog.d.w = v.d.w;
                    this.weather_Fog.d.u = v.d.u;
                    this.weather_Fog.d.v = v.d.v;
                    return 24;
                // The target groups a to d hold five components each, x, y, z, w and u. So the
                // 24-value stream is cut every five values, and the group boundaries no longer
                // line up with those of v. Position n goes to group n / 5 and component n % 5. For
                // example, v.b.u is position 10, which gives group 2 (c) and component 0 (x), as
                // written below.
                case ModBit.daySky_Scattering:
                    this.daySky_Scattering.a.x = v.a.x;
                    this.daySky_Scattering.a.y = v.a.y;
                    this.daySky_Scattering.a.z = v.a.z;
                    this.daySky_Scattering.a.w = v.a.w;
                    this.daySky_Scattering.a.u = v.a.u;
                    // The sixth value of v.a already spills into target group b. From this point
                    // the source and target groups are out of step.
                    this.daySky_Scattering.b.x = v.a.v;
                    this.daySky_Scattering.b.y = v.b.x;
                    this.daySky_Scattering.b.z = v.b.y;
                    this.daySky_Scattering.b.w = v.b.z;
                    this.daySky_Scattering.b.u = v.b.w;
                    this.daySky_Scattering.c.x = v.b.u;
                    this.daySky_Scattering.c.y = v.b.v;
                    this.daySky_Scattering.c.z = v.c.x;
                    this.daySky_Scattering.c.w = v.c.y;
                    this.daySky_Scattering.c.u = v.c.z;
                    this.daySky_Scattering.d.x = v.c.w;
                    this.daySky_Scattering.d.y = v.c.u;
                    this.daySky_Scattering.d.z = v.c.v;
                    this.daySky_Scattering.d.w = v.d.x;
                    this.daySky_Scattering.d.u = v.d.y;
                    // Only the first 20 positions are read, up to v.d.y. For this member, v.d.z,
                    // v.d.w, v.d.u and v.d.v are ignored.
                    return 20;
                // The night counterpart uses the same five-wide packing, so the same position
                // arithmetic applies.
                case ModBit.nightSky_Scattering:
                    this.nightSky_Scattering.a.x = v.a.x;
                    this.nightSky_Scattering.a.y = v.a.y;
                    this.nightSky_Scattering.a.z = v.a.z;
                    this.nightSky_Scattering.a.w = v.a.w;
                    this.nightSky_Scattering.a.u = v.a.u;
                    this.nightSky_Scattering.b.x = v.a.v;
                    this.nightSky_Scattering.b.y = v.b.x;
                    this.nightSky_Scattering.b.z = v.b.y;
                    this.nightSky_Scattering.b.w = v.b.z;
                    this.nightSky_Scattering.b.u = v.b.w;
                    this.nightSky_Scattering.c.x = v.b.u;
                    this.nightSky_Scattering.c.y = v.b.v;
                    this.nightSky_Scattering.c.z = v.c.x;
                    this.nightSky_Scattering.c.w = v.c.y;
                    this.nightSky_Scattering.c.u = v.c.z;
                    this.nightSky_Scattering.d.x = v.c.w;
                    this.nightSky_Scattering.d.y = v.c.u;
                    this.nightSky_Scattering.d.z = v.c.v;
                    this.nightSky_Scattering.d.w = v.d.x;
                    this.nightSky_Scattering.d.u = v.d.y;
                    return 20;
                // Four groups of four components, x, y, z and w, give 16 slots. Position n maps to
                // group n / 4 and component n % 4. For example, v.b.z is position 8, so it lands
                // in group 2 (c) at x.
                case ModBit.daySky_LightIntensity:
                    this.daySky_LightIntensity.a.x = v.a.x;
                    this.daySky_LightIntensity.a.y = v.a.y;
                    this.daySky_LightIntensity.a.z = v.a.z;
                    this.daySky_LightIntensity.a.w = v.a.w;
                    // v.a.u and v.a.v start group b, because group a is already full after four
                    // values.
                    this.daySky_LightIntensity.b.x = v.a.u;
                    this.daySky_LightIntensity.b.y = v.a.v;
                    this.daySky_LightIntensity.b.z = v.b.x;
                    this.daySky_LightIntensity.b.w = v.b.y;
                    this.daySky_LightIntensity.c.x = v.b.z;
                    this.daySky_LightIntensity.c.y = v.b.w;
                    this.daySky_LightIntensity.c.z = v.b.u;
                    this.daySky_LightIntensity.c.w = v.b.v;
                    this.daySky_LightIntensity.d.x = v.c.x;
                    this.daySky_LightIntensity.d.y = v.c.y;
                    this.daySky_LightIntensity.d.z = v.c.z;
                    this.daySky_LightIntensity.d.w = v.c.w;
                    // Stream positions 16 to 23 are not read: v.c.u, v.c.v and all of v.d.
                    return 16;
                // Uses the same four-wide packing as daySky_LightIntensity.
                case ModBit.nightSky_LightIntensity:
                    this.nightSky_LightIntensity.a.x = v.a.x;
                    this.nightSky_LightIntensity.a.y = v.a.y;
                    this.nightSky_LightIntensity.a.z = v.a.z;
                    this.nightSky_LightIntensity.a.w = v.a.w;
                    this.nightSky_LightIntensity.b.x = v.a.u;
                    this.nightSky_LightIntensity.b.y = v.a.v;
                    this.nightSky_LightIntensity.b.z = v.b.x;
                    this.nightSky_LightIntensity.b.w = v.b.y;
                    this.nightSky_LightIntensity.c.x = v.b.z;
                    this.nightSky_LightIntensity.c.y = v.b.w;
                    this.nightSky_LightIntensity.c.z = v.b.u;
                    this.nightSky_LightIntensity.c.w = v.b.v;
                    this.nightSky_LightIntensity.d.x = v.c.x;
                    this.nightSky_LightIntensity.d.y = v.c.y;
                    this.nightSky_LightIntensity.d.z = v.c.z;
                    this.nightSky_LightIntensity.d.w = v.c.w;
                    return 16;
                // Ambient intensity has the same four-wide layout, so it reads the same 16
                // positions.
                case ModBit.sky_ambientIntensity:
                    this.sky_ambientIntensity.a.x = v.a.x;
                    this.sky_ambientIntensity.a.y = v.a.y;
                    this.sky_ambientIntensity.a.z = v.a.z;
                    this.sky_ambientIntensity.a.w = v.a.w;
                    this.sky_ambientIntensity.b.x = v.a.u;
                    this.sky_ambientIntensity.b.y = v.a.v;
                    this.sky_ambientIntensity.b.z = v.b.x;
                    this.sky_ambientIntensity.b.w = v.b.y;
                    this.sky_ambientIntensity.c.x = v.b.z;
                    this.sky_ambientIntensity.c.y = v.b.w;
                    this.sky_ambientIntensity.c.z = v.b.u;
                    this.sky_ambientIntensity.c.w = v.b.v;
                    this.sky_ambientIntensity.d.x = v.c.x;
                    this.sky_ambientIntensity.d.y = v.c.y;
                    this.sky_ambientIntensity.d.z = v.c.z;
                    this.sky_ambientIntensity.d.w = v.c.w;
                    return 16;
                // Four groups of three components take 12 slots. Position n maps to group n / 3
                // and component n % 3. So v.a.w at position 3 begins group b, and v.b.w at
                // position 9 begins group d. Only v.a and v.b are read.
                case ModBit.cloud_NearSpeed:
                    this.cloud_NearSpeed.a.x = v.a.x;
                    this.cloud_NearSpeed.a.y = v.a.y;
                    this.cloud_NearSpeed.a.z = v.a.z;
                    this.cloud_NearSpeed.b.x = v.a.w;
                    this.cloud_NearSpeed.b.y = v.a.u;
                    this.cloud_NearSpeed.b.z = v.a.v;
                    this.cloud_NearSpeed.c.x = v.b.x;
                    this.cloud_NearSpeed.c.y = v.b.y;
                    this.cloud_NearSpeed.c.z = v.b.z;
                    this.cloud_NearSpeed.d.x = v.b.w;
                    this.cloud_NearSpeed.d.y = v.b.u;
                    this.cloud_NearSpeed.d.z = v.b.v;
                    return 12;
                // The five cases from here to nightSky_Radii repeat the three-wide packing of
                // cloud_NearSpeed exactly, so each returns 12.
                case ModBit.cloud_Speed:
                    this.cloud_Speed.a.x = v.a.x;
                    this.cloud_Speed.a.y = v.a.y;
                    this.cloud_Speed.a.z = v.a.z;
                    this.cloud_Speed.b.x = v.a.w;
                    this.cloud_Speed.b.y = v.a.u;
                    this.cloud_Speed.b.z = v.a.v;
                    this.cloud_Speed.c.x = v.b.x;
                    this.cloud_Speed.c.y = v.b.y;
                    this.cloud_Speed.c.z = v.b.z;
                    this.cloud_Speed.d.x = v.b.w;
                    this.cloud_Speed.d.y = v.b.u;
                    this.cloud_Speed.d.z = v.b.v;
                    return 12;
                case ModBit.daySky_LightFrequencies:
                    this.daySky_LightFrequencies.a.x = v.a.x;
                    this.daySky_LightFrequencies.a.y = v.a.y;
                    this.daySky_LightFrequencies.a.z = v.a.z;
                    this.daySky_LightFrequencies.b.x = v.a.w;
                    this.daySky_LightFrequencies.b.y = v.a.u;
                    this.daySky_LightFrequencies.b.z = v.a.v;
                    this.daySky_LightFrequencies.c.x = v.b.x;
                    this.daySky_LightFrequencies.c.y = v.b.y;
                    this.daySky_LightFrequencies.c.z = v.b.z;
                    this.daySky_LightFrequencies.d.x = v.b.w;
                    this.daySky_LightFrequencies.d.y = v.b.u;
                    this.daySky_LightFrequencies.d.z = v.b.v;
                    return 12;
                case ModBit.daySky_Radii:
                    this.daySky_Radii.a.x = v.a.x;
                    this.daySky_Radii.a.y = v.a.y;
                    this.daySky_Radii.a.z = v.a.z;
                    this.daySky_Radii.b.x = v.a.w;
                    this.daySky_Radii.b.y = v.a.u;
                    this.daySky_Radii.b.z = v.a.v;
                    this.daySky_Radii.c.x = v.b.x;
                    this.daySky_Radii.c.y = v.b.y;
                    this.daySky_Radii.c.z = v.b.z;
                    this.daySky_Radii.d.x = v.b.w;
                    this.daySky_Radii.d.y = v.b.u;
                    this.daySky_Radii.d.z = v.b.v;
                    return 12;
                case ModBit.nightSky_LightFrequencies:
                    this.nightSky_LightFrequencies.a.x = v.a.x;
                    this.nightSky_LightFrequencies.a.y = v.a.y;
                    this.nightSky_LightFrequencies.a.z = v.a.z;
                    this.nightSky_LightFrequencies.b.x = v.a.w;
                    this.nightSky_LightFrequencies.b.y = v.a.u;
                    this.nightSky_LightFrequencies.b.z = v.a.v;
                    this.nightSky_LightFrequencies.c.x = v.b.x;
                    this.nightSky_LightFrequencies.c.y = v.b.y;
                    this.nightSky_LightFrequencies.c.z = v.b.z;
                    this.nightSky_LightFrequencies.d.x = v.b.w;
                    this.nightSky_LightFrequencies.d.y = v.b.u;
                    this.nightSky_LightFrequencies.d.z = v.b.v;
                    return 12;
                case ModBit.nightSky_Radii:
                    this.nightSky_Radii.a.x = v.a.x;
                    this.nightSky_Radii.a.y = v.a.y;
                    this.nightSky_Radii.a.z = v.a.z;
                    this.nightSky_Radii.b.x = v.a.w;
                    this.nightSky_Radii.b.y = v.a.u;
                    this.nightSky_Radii.b.z = v.a.v;
                    this.nightSky_Radii.c.x = v.b.x;
                    this.nightSky_Radii.c.y = v.b.y;
                    this.nightSky_Radii.c.z = v.b.z;
                    this.nightSky_Radii.d.x = v.b.w;
                    this.nightSky_Radii.d.y = v.b.u;
                    this.nightSky_Radii.d.z = v.b.v;
                    return 12;
                // Targets of this shape have four named scalar fields rather than component
                // groups. v.a.x, y, z and w fill morning, noon, afternoon and midnight, in that
                // order. Everything after v.a.w is ignored.
                case ModBit.cloud_Cover:
                    this.cloud_Cover.morning = v.a.x;
                    this.cloud_Cover.noon = v.a.y;
                    this.cloud_Cover.afternoon = v.a.z;
                    this.cloud_Cover.midnight = v.a.w;
                    return 4;
                // Uses the same four-field mapping as cloud_Cover: the first four stream values in
                // field order.
                case ModBit.cloud_GlowVariance:
                    this.cloud_GlowVariance.morning = v.a.x;
                    this.cloud_GlowVariance.noon = v.a.y;
                    this.cloud_GlowVariance.afternoon = v.a.z;
                    this.cloud_GlowVariance.midnight = v.a.w;
                    return 4;
                case ModBit.cloud_NearCover:
                    this.cloud_NearCover.morning = v.a.x;
                    this.cloud_NearCover.noon = v.a.y;
                    this.cloud_NearCover.afternoon = v.a.z;
                    this.cloud_NearCover.midnight = v.a.w;
                    return 4;
                case ModBit.cloud_NearGlowVariance:
                    this.cloud_NearGlowVariance.morning = v.a.x;
                    this.cloud_NearGlowVariance.noon = v.a.y;
                    this.cloud_NearGlowVariance.afternoon = v.a.z;
                    this.cloud_NearGlowVariance.midnight = v.a.w;
                    return 4;
                // Uses the same four-field mapping. Only v.a.x to v.a.w are read, and 4 is
                // reported.
                case ModBit.cloud_NearPrecipitationLevel:
                    this.cloud_NearPrecipitationLevel.morning = v.a.x;
                    this.cloud_NearPrecipitationLevel.noon = v.a.y;
                    this.cloud_NearPrecipitationLevel.afternoon = v.a.z;
                    this.cloud_NearPrecipitationLevel.midnight = v.a.w;
                    return 4;
                case ModBit.cloud_NearViewDistance:
                    this.cloud_NearViewDistance.morning = v.a.x;
                    this.cloud_NearViewDistance.noon = v.a.y;
                    this.cloud_NearViewDistance.afternoon = v.a.z;
                    this.cloud_NearViewDistance.midnight = v.a.w;
                    return 4;
                case ModBit.cloud_PrecipitationLevel:
                    this.cloud_PrecipitationLevel.morning = v.a.x;
                    this.cloud_PrecipitationLevel.noon = v.a.y;
                    this.cloud_PrecipitationLevel.afternoon = v.a.z;
                    this.cloud_PrecipitationLevel.midnight = v.a.w;
                    return 4;
                case ModBit.cloud_ViewDistance:
                    this.cloud_ViewDistance.morning = v.a.x;
                    this.cloud_ViewDistance.noon = v.a.y;
                    this.cloud_ViewDistance.afternoon = v.a.z;
                    this.cloud_ViewDistance.midnight = v.a.w;
                    return 4;
                // The brightness target has groups a to d, but only the x component of each group
                // is written here. Any other components of those groups keep their previous
                // values. The first four stream values go one per group, in order.
                case ModBit.daySky_LightBrightness:
                    this.daySky_LightBrightness.a.x = v.a.x;
                    this.daySky_LightBrightness.b.x = v.a.y;
                    this.daySky_LightBrightness.c.x = v.a.z;
                    this.daySky_LightBrightness.d.x = v.a.w;
                    return 4;
                // moon_Size takes the four named fields in the same order as cloud_Cover.
                case ModBit.moon_Size:
                    this.moon_Size.morning = v.a.x;
                    this.moon_Size.noon = v.a.y;
                    this.moon_Size.afternoon = v.a.z;
                    this.moon_Size.midnight = v.a.w;
                    return 4;
                // Night brightness matches the day case: one value per group, written to x only.
                case ModBit.nightSky_LightBrightness:
                    this.nightSky_LightBrightness.a.x = v.a.x;
                    this.nightSky_LightBrightness.b.x = v.a.y;
                    this.nightSky_LightBrightness.c.x = v.a.z;
                    this.nightSky_LightBrightness.d.x = v.a.w;
                    return 4;
                // rainCloud_Cover uses the same four-field mapping as cloud_Cover.
                case ModBit.rainCloud_Cover:
                    this.rainCloud_Cover.morning = v.a.x;
                    this.rainCloud_Cover.noon = v.a.y;
                    this.rainCloud_Cover.afternoon = v.a.z;
                    this.rainCloud_Cover.midnight = v.a.w;
                    return 4;
                // A single-value target takes just v.a.x into its x component and reports a count
                // of 1. The rest of v is not read.
                case ModBit.weather_DropletLevel:
                    this.weather_DropletLevel.x = v.a.x;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    this.weather_HeavyRainLevel.x = v.a.x;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    this.weather_LightningFrequency.x = v.a.x;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    this.weather_LightRainLevel.x = v.a.x;
                    return 1;
                // Any member without a case here ends up in this branch. No field is changed and 0
                // is returned, so a caller can tell a member with no case from one that was
                // handled.
                default:
                    return 0;
            }
        }

    }
}
