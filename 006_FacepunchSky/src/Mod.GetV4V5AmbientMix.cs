/*
 * Copies one Mod member, picked by a ModBit value, into a caller-supplied V4, V5 or ambientmix_t,
 * and returns an int that goes with that member. All three Get overloads use the same switch and
 * the same source mapping. Each case reads fixed components from the member's nested parts in a
 * fixed order, so a member fills the same first four floats whatever the output type, and V5 only
 * adds a fifth. Every branch writes every output field, using 0.0f where the member has fewer
 * components than the target. ModBit values with no case give all zeros and 0, and no overload
 * changes any field of Mod.
 */
using Facepunch.Sky.Structs;
using System;
namespace Facepunch.Sky {
public partial struct Mod : IEquatable<Mod> {
    /// <summary>
    /// Fills v from the member that member names and returns that member's constant: 24, 20, 16,
    /// 12, 4 or 1 depending on the case, and 0 for anything unlisted. v is an out struct written
    /// field by field, so C# requires x, y, z and w to be definitely assigned on every return path.
    /// That is why shorter members pad the unused slots with 0.0f instead of leaving them out.
    /// </summary>
    public int Get(ModBit member, out V4 v) {
        // Cases are grouped by source layout and ordered by falling return value. The order does
        // not change any result, because C# rejects duplicate case labels and so each ModBit value
        // matches at most one case.
        switch(member) {
        // ColorVariance members sit one level deeper, under i. The slots take i.a.x, i.a.y and
        // i.a.z, then i.b.x, and i.b.y, which the V5 overload reads, is left out here.
        case ModBit.cloud_ColorVariance: {
            v.x = cloud_ColorVariance.i.a.x;
            v.y = cloud_ColorVariance.i.a.y;
            v.z = cloud_ColorVariance.i.a.z;
            v.w = cloud_ColorVariance.i.b.x;
            return 24;
        }
        // The near variant has the same i.a / i.b layout and return value as cloud_ColorVariance,
        // so the two cases must be changed together.
        case ModBit.cloud_NearColorVariance: {
            v.x = cloud_NearColorVariance.i.a.x;
            v.y = cloud_NearColorVariance.i.a.y;
            v.z = cloud_NearColorVariance.i.a.z;
            v.w = cloud_NearColorVariance.i.b.x;
            return 24;
        }
        // These members take all four slots from the single nested a, in x, y, z, w order, and a.u
        // is read only by the V5 overload. Fog returns 24 like the ColorVariance cases even though
        // its layout differs, so the return value alone does not tell which layout was read.
        case ModBit.weather_Fog: {
            v.x = weather_Fog.a.x;
            v.y = weather_Fog.a.y;
            v.z = weather_Fog.a.z;
            v.w = weather_Fog.a.w;
            return 24;
        }
        // Scattering members use Fog's a.x to a.w layout but return 20.
        case ModBit.daySky_Scattering: {
            v.x = daySky_Scattering.a.x;
            v.y = daySky_Scattering.a.y;
            v.z = daySky_Scattering.a.z;
            v.w = daySky_Scattering.a.w;
            return 20;
        }
        case ModBit.nightSky_Scattering: {
            v.x = nightSky_Scattering.a.x;
            v.y = nightSky_Scattering.a.y;
            v.z = nightSky_Scattering.a.z;
            v.w = nightSky_Scattering.a.w;
            return 20;
        }
        // LightIntensity and ambient intensity also read a.x to a.w and return 16. In the V5
        // overload their fifth slot comes from b.x rather than a.u, which is the only place they
        // differ from the Fog layout.
        case ModBit.daySky_LightIntensity: {
            v.x = daySky_LightIntensity.a.x;
            v.y = daySky_LightIntensity.a.y;
            v.z = daySky_LightIntensity.a.z;
            v.w = daySky_LightIntensity.a.w;
            return 16;
        }
        case ModBit.nightSky_LightIntensity: {
            v.x = nightSky_LightIntensity.a.x;
            v.y = nightSky_LightIntensity.a.y;
            v.z = nightSky_LightIntensity.a.z;
            v.w = nightSky_LightIntensity.a.w;
            return 16;
        }
        case ModBit.sky_ambientIntensity: {
            v.x = sky_ambientIntensity.a.x;
            v.y = sky_ambientIntensity.a.y;
            v.z = sky_ambientIntensity.a.z;
            v.w = sky_ambientIntensity.a.w;
            return 16;
        }
        // Speed, light frequency and radii members are split across two nested parts: three slots
        // come from a and the fourth from b.x. For example, cloud_NearSpeed with a.x, a.y, a.z =
        // 1, 2, 3 and b.x = 4 gives v = (1, 2, 3, 4) and returns 12.
        case ModBit.cloud_NearSpeed: {
            v.x = cloud_NearSpeed.a.x;
            v.y = cloud_NearSpeed.a.y;
            v.z = cloud_NearSpeed.a.z;
            v.w = cloud_NearSpeed.b.x;
            return 12;
        }
        case ModBit.cloud_Speed: {
            v.x = cloud_Speed.a.x;
            v.y = cloud_Speed.a.y;
            v.z = cloud_Speed.a.z;
            v.w = cloud_Speed.b.x;
            return 12;
        }
        case ModBit.daySky_LightFrequencies: {
            v.x = daySky_LightFrequencies.a.x;
            v.y = daySky_LightFrequencies.a.y;
            v.z = daySky_LightFrequencies.a.z;
            v.w = daySky_LightFrequencies.b.x;
            return 12;
        }
        case ModBit.daySky_Radii: {
            v.x = daySky_Radii.a.x;
            v.y = daySky_Radii.a.y;
            v.z = daySky_Radii.a.z;
            v.w = daySky_Radii.b.x;
            return 12;
        }
        case ModBit.nightSky_LightFrequencies: {
            v.x = nightSky_LightFrequencies.a.x;
            v.y = nightSky_LightFrequencies.a.y;
            v.z = nightSky_LightFrequencies.a.z;
            v.w = nightSky_LightFrequencies.b.x;
            return 12;
        }
        case ModBit.nightSky_Radii: {
            v.x = nightSky_Radii.a.x;
            v.y = nightSky_Radii.a.y;
            v.z = nightSky_Radii.a.z;
            v.w = nightSky_Radii.b.x;
            return 12;
        }
        // Members with morning, noon, afternoon and midnight fields are mapped by name: morning to
        // x, noon to y, afternoon to z and midnight to w. Any caller that reads v by slot depends
        // on this order.
        case ModBit.cloud_Cover: {
            v.x = cloud_Cover.morning;
            v.y = cloud_Cover.noon;
            v.z = cloud_Cover.afternoon;
            v.w = cloud_Cover.midnight;
            return 4;
        }
        case ModBit.cloud_GlowVariance: {
            v.x = cloud_GlowVariance.morning;
            v.y = cloud_GlowVariance.noon;
            v.z = cloud_GlowVariance.afternoon;
            v.w = cloud_GlowVariance.midnight;
            return 4;
        }
        // The remaining members of this kind, down to rainCloud_Cover, repeat the same four-field
        // order and return value, so one changed here must be changed in each.
        case ModBit.cloud_NearCover: {
            v.x = cloud_NearCover.morning;
            v.y = cloud_NearCover.noon;
            v.z = cloud_NearCover.afternoon;
            v.w = cloud_NearCover.midnight;
            return 4;
        }
        case ModBit.cloud_NearGlowVariance: {
            v.x = cloud_NearGlowVariance.morning;
            v.y = cloud_NearGlowVariance.noon;
            v.z = cloud_NearGlowVariance.afternoon;
            v.w = cloud_NearGlowVariance.midnight;
            return 4;
        }
        case ModBit.cloud_NearPrecipitationLevel: {
            v.x = cloud_NearPrecipitationLevel.morning;
            v.y = cloud_NearPrecipitationLevel.noon;
            v.z = cloud_NearPrecipitationLevel.afternoon;
            v.w = cloud_NearPrecipitationLevel.midnight;
            return 4;
        }
        case ModBit.cloud_NearViewDistance: {
            v.x = cloud_NearViewDistance.morning;
            v.y = cloud_NearViewDistance.noon;
            v.z = cloud_NearViewDistance.afternoon;
            v.w = cloud_NearViewDistance.midnight;
            return 4;
        }
        case ModBit.cloud_PrecipitationLevel: {
            v.x = cloud_PrecipitationLevel.morning;
            v.y = cloud_PrecipitationLevel.noon;
            v.z = cloud_PrecipitationLevel.afternoon;
            v.w = cloud_PrecipitationLevel.midnight;
            return 4;
        }
        case ModBit.cloud_ViewDistance: {
            v.x = cloud_ViewDistance.morning;
            v.y = cloud_ViewDistance.noon;
            v.z = cloud_ViewDistance.afternoon;
            v.w = cloud_ViewDistance.midnight;
            return 4;
        }
        // LightBrightness members take the x of four separate parts, a, b, c and d, one per slot.
        // They return 4, the same as the morning-to-midnight members.
        case ModBit.daySky_LightBrightness: {
            v.x = daySky_LightBrightness.a.x;
            v.y = daySky_LightBrightness.b.x;
            v.z = daySky_LightBrightness.c.x;
            v.w = daySky_LightBrightness.d.x;
            return 4;
        }
        case ModBit.moon_Size: {
            v.x = moon_Size.morning;
            v.y = moon_Size.noon;
            v.z = moon_Size.afternoon;
            v.w = moon_Size.midnight;
            return 4;
        }
        case ModBit.nightSky_LightBrightness: {
            v.x = nightSky_LightBrightness.a.x;
            v.y = nightSky_LightBrightness.b.x;
            v.z = nightSky_LightBrightness.c.x;
            v.w = nightSky_LightBrightness.d.x;
            return 4;
        }
        case ModBit.rainCloud_Cover: {
            v.x = rainCloud_Cover.morning;
            v.y = rainCloud_Cover.noon;
            v.z = rainCloud_Cover.afternoon;
            v.w = rainCloud_Cover.midnight;
            return 4;
        }
        // Single-value weather members have only x read. y, z and w are set to 0.0f so the out
        // value is fully assigned and holds nothing but the member's x, and 1 is returned.
        case ModBit.weather_DropletLevel: {
            v.w = v.z = v.y = 0.0f;
            v.x = weather_DropletLevel.x;
            return 1;
        }
        case ModBit.weather_HeavyRainLevel: {
            v.w = v.z = v.y = 0.0f;
            v.x = weather_HeavyRainLevel.x;
            return 1;
        }
        // The lightning and light-rain cases below follow the same zero-then-x pattern and return
        // value.
        case ModBit.weather_LightningFrequency: {
            v.w = v.z = v.y = 0.0f;
            v.x = weather_LightningFrequency.x;
            return 1;
        }
        case ModBit.weather_LightRainLevel: {
            v.w = v.z = v.y = 0.0f;
            v.x = weather_LightRainLevel.x;
            return 1;
        }
        // Any ModBit value without a case here ends up in default, which sets all four slots to
        // 0.0f. It is the only path that returns 0, so a caller can test for 0 to tell an
        // unhandled member from a handled one whose values are all zero.
        default: {
            v.x = v.y = v.z = v.w = 0.0f;
            return 0;
        }
        }
    }
    /// <summary>
    /// Same cases, order and return values as the V4 overload, plus a fifth component u. x to w
    /// always match what the V4 overload writes for the same member, so moving between the two only
    /// adds or drops u.
    /// </summary>
    public int Get(ModBit member, out V5 v) {
        switch(member) {
        // u takes i.b.y, the component after the i.b.x held in w.
        case ModBit.cloud_ColorVariance: {
            v.x = cloud_ColorVariance.i.a.x;
            v.y = cloud_ColorVariance.i.a.y;
            v.z = cloud_ColorVariance.i.a.z;
            v.w = cloud_ColorVariance.i.b.x;
            v.u = cloud_ColorVariance.i.b.y;
            return 24;
        }
        case ModBit.cloud_NearColorVariance: {
            v.x = cloud_NearColorVariance.i.a.x;
            v.y = cloud_NearColorVariance.i.a.y;
            v.z = cloud_NearColorVariance.i.a.z;
            v.w = cloud_NearColorVariance.i.b.x;
            v.u = cloud_NearColorVariance.i.b.y;
            return 24;
        }
        // Fog and Scattering take all five slots from a, x through u in order. Example:
        // weather_Fog with a = (0.1, 0.2, 0.3, 0.4, 0.5) gives v = (0.1, 0.2, 0.3, 0.4, 0.5) and
        // returns 24, while the V4 overload stops at 0.4.
        case ModBit.weather_Fog: {
            v.x = weather_Fog.a.x;
            v.y = weather_Fog.a.y;
            v.z = weather_Fog.a.z;
            v.w = weather_Fog.a.w;
            v.u = weather_Fog.a.u;
            return 24;
        }
        case ModBit.daySky_Scattering: {
            v.x = daySky_Scattering.a.x;
            v.y = daySky_Scattering.a.y;
            v.z = daySky_Scattering.a.z;
            v.w = daySky_Scattering.a.w;
            v.u = daySky_Scattering.a.u;
            return 20;
        }
        case ModBit.nightSky_Scattering: {
            v.x = nightSky_Scattering.a.x;
            v.y = nightSky_Scattering.a.y;
            v.z = nightSky_Scattering.a.z;
            v.w = nightSky_Scattering.a.w;
            v.u = nightSky_Scattering.a.u;
            return 20;
        }
        // The first four slots follow the Fog layout, but the fifth comes from b.x, not a.u.
        case ModBit.daySky_LightIntensity: {
            v.x = daySky_LightIntensity.a.x;
            v.y = daySky_LightIntensity.a.y;
            v.z = daySky_LightIntensity.a.z;
            v.w = daySky_LightIntensity.a.w;
            v.u = daySky_LightIntensity.b.x;
            return 16;
        }
        case ModBit.nightSky_LightIntensity: {
            v.x = nightSky_LightIntensity.a.x;
            v.y = nightSky_LightIntensity.a.y;
            v.z = nightSky_LightIntensity.a.z;
            v.w = nightSky_LightIntensity.a.w;
            v.u = nightSky_LightIntensity.b.x;
            return 16;
        }
        // sky_ambientIntensity takes the same a-then-b.x path as the two LightIntensity cases
        // above.
        case ModBit.sky_ambientIntensity: {
            v.x = sky_ambientIntensity.a.x;
            v.y = sky_ambientIntensity.a.y;
            v.z = sky_ambientIntensity.a.z;
            v.w = sky_ambientIntensity.a.w;
            v.u = sky_ambientIntensity.b.x;
            return 16;
        }
        // For the a-plus-b layout, u goes on into b with b.y after w took b.x. With a.x, a.y, a.z
        // = 1, 2, 3 and b.x, b.y = 4, 5, cloud_NearSpeed gives (1, 2, 3, 4, 5) and returns 12.
        case ModBit.cloud_NearSpeed: {
            v.x = cloud_NearSpeed.a.x;
            v.y = cloud_NearSpeed.a.y;
            v.z = cloud_NearSpeed.a.z;
            v.w = cloud_NearSpeed.b.x;
            v.u = cloud_NearSpeed.b.y;
            return 12;
        }
        case ModBit.cloud_Speed: {
            v.x = cloud_Speed.a.x;
            v.y = cloud_Speed.a.y;
            v.z = cloud_Speed.a.z;
            v.w = cloud_Speed.b.x;
            v.u = cloud_Speed.b.y;
            return 12;
        }
        case ModBit.daySky_LightFrequencies: {
            v.x = daySky_LightFrequencies.a.x;
            v.y = daySky_LightFrequencies.a.y;
            v.z = daySky_LightFrequencies.a.z;
            v.w = daySky_LightFrequencies.b.x;
            v.u = daySky_LightFrequencies.b.y;
            return 12;
        }
        case ModBit.daySky_Radii: {
            v.x = daySky_Radii.a.x;
            v.y = daySky_Radii.a.y;
            v.z = daySky_Radii.a.z;
            v.w = daySky_Radii.b.x;
            v.u = daySky_Radii.b.y;
            return 12;
        }
        case ModBit.nightSky_LightFrequencies: {
            v.x = nightSky_LightFrequencies.a.x;
            v.y = nightSky_LightFrequencies.a.y;
            v.z = nightSky_LightFrequencies.a.z;
            v.w = nightSky_LightFrequencies.b.x;
            v.u = nightSky_LightFrequencies.b.y;
            return 12;
        }
        case ModBit.nightSky_Radii: {
            v.x = nightSky_Radii.a.x;
            v.y = nightSky_Radii.a.y;
            v.z = nightSky_Radii.a.z;
            v.w = nightSky_Radii.b.x;
            v.u = nightSky_Radii.b.y;
            return 12;
        }
        // Members with four time-of-day fields have no value for u, so it is set to 0.0f. Writing
        // it before the others changes nothing, because the other four lines assign different
        // fields.
        case ModBit.cloud_Cover: {
            v.u = 0.0f;
            v.x = cloud_Cover.morning;
            v.y = cloud_Cover.noon;
            v.z = cloud_Cover.afternoon;
            v.w = cloud_Cover.midnight;
            return 4;
        }
        case ModBit.cloud_GlowVariance: {
            v.u = 0.0f;
            v.x = cloud_GlowVariance.morning;
            v.y = cloud_GlowVariance.noon;
            v.z = cloud_GlowVariance.afternoon;
            v.w = cloud_GlowVariance.midnight;
            return 4;
        }
        case ModBit.cloud_NearCover: {
            v.u = 0.0f;
            v.x = cloud_NearCover.morning;
            v.y = cloud_NearCover.noon;
            v.z = cloud_NearCover.afternoon;
            v.w = cloud_NearCover.midnight;
            return 4;
        }
        case ModBit.cloud_NearGlowVariance: {
            v.u = 0.0f;
            v.x = cloud_NearGlowVariance.morning;
            v.y = cloud_NearGlowVariance.noon;
            v.z = cloud_NearGlowVariance.afternoon;
            v.w = cloud_NearGlowVariance.midnight;
            return 4;
        }
        case ModBit.cloud_NearPrecipitationLevel: {
            v.u = 0.0f;
            v.x = cloud_NearPrecipitationLevel.morning;
            v.y = cloud_NearPrecipitationLevel.noon;
            v.z = cloud_NearPrecipitationLevel.afternoon;
            v.w = cloud_NearPrecipitationLevel.midnight;
            return 4;
        }
        case ModBit.cloud_NearViewDistance: {
            v.u = 0.0f;
            v.x = cloud_NearViewDistance.morning;
            v.y = cloud_NearViewDistance.noon;
            v.z = cloud_NearViewDistance.afternoon;
            v.w = cloud_NearViewDistance.midnight;
            return 4;
        }
        case ModBit.cloud_PrecipitationLevel: {
            v.u = 0.0f;
            v.x = cloud_PrecipitationLevel.morning;
            v.y = cloud_PrecipitationLevel.noon;
            v.z = cloud_PrecipitationLevel.afternoon;
            v.w = cloud_PrecipitationLevel.midnight;
            return 4;
        }
        case ModBit.cloud_ViewDistance: {
            v.u = 0.0f;
            v.x = cloud_ViewDistance.morning;
            v.y = cloud_ViewDistance.noon;
            v.z = cloud_ViewDistance.afternoon;
            v.w = cloud_ViewDistance.midnight;
            return 4;
        }
        // LightBrightness has no fifth part in this mapping, so u is zeroed before a.x, b.x, c.x
        // and d.x fill x to w.
        case ModBit.daySky_LightBrightness: {
            v.u = 0.0f;
            v.x = daySky_LightBrightness.a.x;
            v.y = daySky_LightBrightness.b.x;
            v.z = daySky_LightBrightness.c.x;
            v.w = daySky_LightBrightness.d.x;
            return 4;
        }
        case ModBit.moon_Size: {
            v.u = 0.0f;
            v.x = moon_Size.morning;
            v.y = moon_Size.noon;
            v.z = moon_Size.afternoon;
            v.w = moon_Size.midnight;
            return 4;
        }
        case ModBit.nightSky_LightBrightness: {
            v.u = 0.0f;
            v.x = nightSky_LightBrightness.a.x;
            v.y = nightSky_LightBrightness.b.x;
            v.z = nightSky_LightBrightness.c.x;
            v.w = nightSky_LightBrightness.d.x;
            return 4;
        }
        case ModBit.rainCloud_Cover: {
            v.u = 0.0f;
            v.x = rainCloud_Cover.morning;
            v.y = rainCloud_Cover.noon;
            v.z = rainCloud_Cover.afternoon;
            v.w = rainCloud_Cover.midnight;
            return 4;
        }
        // Only x holds data for single-value weather members. y, z, w and u are all zeroed so that
        // every V5 field is assigned before the method returns.
        case ModBit.weather_DropletLevel: {
            v.u = v.w = v.z = v.y = 0.0f;
            v.x = weather_DropletLevel.x;
            return 1;
        }
        case ModBit.weather_HeavyRainLevel: {
            v.u = v.w = v.z = v.y = 0.0f;
            v.x = weather_HeavyRainLevel.x;
            return 1;
        }
        case ModBit.weather_LightningFrequency: {
            v.u = v.w = v.z = v.y = 0.0f;
            v.x = weather_LightningFrequency.x;
            return 1;
        }
        case ModBit.weather_LightRainLevel: {
            v.u = v.w = v.z = v.y = 0.0f;
            v.x = weather_LightRainLevel.x;
            return 1;
        }
        // Unmatched members zero all five fields and return 0, like the V4 default.
        default: {
            v.x = v.y = v.z = v.w = v.u = 0.0f;
            return 0;
        }
        }
    }
    /// <summary>
    /// Fills the four ambientmix_t fields with the same values, in the same order, that the V4
    /// overload puts in x, y, z and w for the same member, and returns the same int. The mapping is
    /// by position: x to directMix, y to directIntensity, z to luminanceMix, w to
    /// luminanceIntensity. Which source value lands in each field therefore follows from that slot
    /// order, and changing either side breaks the match with V4.
    /// </summary>
    public int Get(ModBit member, out ambientmix_t v) {
        switch(member) {
        case ModBit.cloud_ColorVariance: {
            // directMix takes i.a.x here, just as v.x does in the V4 overload.
            v.directMix = cloud_ColorVariance.i.a.x;
            v.directIntensity = cloud_ColorVariance.i.a.y;
            v.luminanceMix = cloud_ColorVariance.i.a.z;
            v.luminanceIntensity = cloud_ColorVariance.i.b.x;
            return 24;
        }
        case ModBit.cloud_NearColorVariance: {
            v.directMix = cloud_NearColorVariance.i.a.x;
            v.directIntensity = cloud_NearColorVariance.i.a.y;
            v.luminanceMix = cloud_NearColorVariance.i.a.z;
            v.luminanceIntensity = cloud_NearColorVariance.i.b.x;
            return 24;
        }
        // Fog's a.x to a.w fill the four fields. a.u has no field in ambientmix_t and is not read.
        case ModBit.weather_Fog: {
            v.directMix = weather_Fog.a.x;
            v.directIntensity = weather_Fog.a.y;
            v.luminanceMix = weather_Fog.a.z;
            v.luminanceIntensity = weather_Fog.a.w;
            return 24;
        }
        case ModBit.daySky_Scattering: {
            v.directMix = daySky_Scattering.a.x;
            v.directIntensity = daySky_Scattering.a.y;
            v.luminanceMix = daySky_Scattering.a.z;
            v.luminanceIntensity = daySky_Scattering.a.w;
            return 20;
        }
        case ModBit.nightSky_Scattering: {
            v.directMix = nightSky_Scattering.a.x;
            v.directIntensity = nightSky_Scattering.a.y;
            v.luminanceMix = nightSky_Scattering.a.z;
            v.luminanceIntensity = nightSky_Scattering.a.w;
            return 20;
        }
        // Intensity members fill from a.x to a.w, and b.x, which the V5 overload reads, is not
        // used.
        case ModBit.daySky_LightIntensity: {
            v.directMix = daySky_LightIntensity.a.x;
            v.directIntensity = daySky_LightIntensity.a.y;
            v.luminanceMix = daySky_LightIntensity.a.z;
            v.luminanceIntensity = daySky_LightIntensity.a.w;
            return 16;
        }
        case ModBit.nightSky_LightIntensity: {
            v.directMix = nightSky_LightIntensity.a.x;
            v.directIntensity = nightSky_LightIntensity.a.y;
            v.luminanceMix = nightSky_LightIntensity.a.z;
            v.luminanceIntensity = nightSky_LightIntensity.a.w;
            return 16;
        }
        case ModBit.sky_ambientIntensity: {
            v.directMix = sky_ambientIntensity.a.x;
            v.directIntensity = sky_ambientIntensity.a.y;
            v.luminanceMix = sky_ambientIntensity.a.z;
            v.luminanceIntensity = sky_ambientIntensity.a.w;
            return 16;
        }
        // Three fields come from a, and luminanceIntensity comes from b.x, matching V4's slot w.
        case ModBit.cloud_NearSpeed: {
            v.directMix = cloud_NearSpeed.a.x;
            v.directIntensity = cloud_NearSpeed.a.y;
            v.luminanceMix = cloud_NearSpeed.a.z;
            v.luminanceIntensity = cloud_NearSpeed.b.x;
            return 12;
        }
        case ModBit.cloud_Speed: {
            v.directMix = cloud_Speed.a.x;
            v.directIntensity = cloud_Speed.a.y;
            v.luminanceMix = cloud_Speed.a.z;
            v.luminanceIntensity = cloud_Speed.b.x;
            return 12;
        }
        case ModBit.daySky_LightFrequencies: {
            v.directMix = daySky_LightFrequencies.a.x;
            v.directIntensity = daySky_LightFrequencies.a.y;
            v.luminanceMix = daySky_LightFrequencies.a.z;
            v.luminanceIntensity = daySky_LightFrequencies.b.x;
            return 12;
        }
        case ModBit.daySky_Radii: {
            v.directMix = daySky_Radii.a.x;
            v.directIntensity = daySky_Radii.a.y;
            v.luminanceMix = daySky_Radii.a.z;
            v.luminanceIntensity = daySky_Radii.b.x;
            return 12;
        }
        case ModBit.nightSky_LightFrequencies: {
            v.directMix = nightSky_LightFrequencies.a.x;
            v.directIntensity = nightSky_LightFrequencies.a.y;
            v.luminanceMix = nightSky_LightFrequencies.a.z;
            v.luminanceIntensity = nightSky_LightFrequencies.b.x;
            return 12;
        }
        case ModBit.nightSky_Radii: {
            v.directMix = nightSky_Radii.a.x;
            v.directIntensity = nightSky_Radii.a.y;
            v.luminanceMix = nightSky_Radii.a.z;
            v.luminanceIntensity = nightSky_Radii.b.x;
            return 12;
        }
        // morning goes to directMix, noon to directIntensity, afternoon to luminanceMix and
        // midnight to luminanceIntensity, the same order as V4's x to w.
        case ModBit.cloud_Cover: {
            v.directMix = cloud_Cover.morning;
            v.directIntensity = cloud_Cover.noon;
            v.luminanceMix = cloud_Cover.afternoon;
            v.luminanceIntensity = cloud_Cover.midnight;
            return 4;
        }
        case ModBit.cloud_GlowVariance: {
            v.directMix = cloud_GlowVariance.morning;
            v.directIntensity = cloud_GlowVariance.noon;
            v.luminanceMix = cloud_GlowVariance.afternoon;
            v.luminanceIntensity = cloud_GlowVariance.midnight;
            return 4;
        }
        case ModBit.cloud_NearCover: {
            v.directMix = cloud_NearCover.morning;
            v.directIntensity = cloud_NearCover.noon;
            v.luminanceMix = cloud_NearCover.afternoon;
            v.luminanceIntensity = cloud_NearCover.midnight;
            return 4;
        }
        case ModBit.cloud_NearGlowVariance: {
            v.directMix = cloud_NearGlowVariance.morning;
            v.directIntensity = cloud_NearGlowVariance.noon;
            v.luminanceMix = cloud_NearGlowVariance.afternoon;
            v.luminanceIntensity = cloud_NearGlowVariance.midnight;
            return 4;
        }
        case ModBit.cloud_NearPrecipitationLevel: {
            v.directMix = cloud_NearPrecipitationLevel.morning;
            v.directIntensity = cloud_NearPrecipitationLevel.noon;
            v.luminanceMix = cloud_NearPrecipitationLevel.afternoon;
            v.luminanceIntensity = cloud_NearPrecipitationLevel.midnight;
            return 4;
        }
        case ModBit.cloud_NearViewDistance: {
            v.directMix = cloud_NearViewDistance.morning;
            v.directIntensity = cloud_NearViewDistance.noon;
            v.luminanceMix = cloud_NearViewDistance.afternoon;
            v.luminanceIntensity = cloud_NearViewDistance.midnight;
            return 4;
        }
        case ModBit.cloud_PrecipitationLevel: {
            v.directMix = cloud_PrecipitationLevel.morning;
            v.directIntensity = cloud_PrecipitationLevel.noon;
            v.luminanceMix = cloud_PrecipitationLevel.afternoon;
            v.luminanceIntensity = cloud_PrecipitationLevel.midnight;
            return 4;
        }
        case ModBit.cloud_ViewDistance: {
            v.directMix = cloud_ViewDistance.morning;
            v.directIntensity = cloud_ViewDistance.noon;
            v.luminanceMix = cloud_ViewDistance.afternoon;
            v.luminanceIntensity = cloud_ViewDistance.midnight;
            return 4;
        }
        // Each field takes the x of a different part, a through d, in field order.
        case ModBit.daySky_LightBrightness: {
            v.directMix = daySky_LightBrightness.a.x;
            v.directIntensity = daySky_LightBrightness.b.x;
            v.luminanceMix = daySky_LightBrightness.c.x;
            v.luminanceIntensity = daySky_LightBrightness.d.x;
            return 4;
        }
        case ModBit.moon_Size: {
            v.directMix = moon_Size.morning;
            v.directIntensity = moon_Size.noon;
            v.luminanceMix = moon_Size.afternoon;
            v.luminanceIntensity = moon_Size.midnight;
            return 4;
        }
        case ModBit.nightSky_LightBrightness: {
            v.directMix = nightSky_LightBrightness.a.x;
            v.directIntensity = nightSky_LightBrightness.b.x;
            v.luminanceMix = nightSky_LightBrightness.c.x;
            v.luminanceIntensity = nightSky_LightBrightness.d.x;
            return 4;
        }
        case ModBit.rainCloud_Cover: {
            v.directMix = rainCloud_Cover.morning;
            v.directIntensity = rainCloud_Cover.noon;
            v.luminanceMix = rainCloud_Cover.afternoon;
            v.luminanceIntensity = rainCloud_Cover.midnight;
            return 4;
        }
        // Only directMix holds the member's x. The other three fields are zeroed so the out struct
        // is fully assigned, and 1 is returned as in the other overloads.
        case ModBit.weather_DropletLevel: {
            v.luminanceIntensity = v.luminanceMix = v.directIntensity = 0.0f;
            v.directMix = weather_DropletLevel.x;
            return 1;
        }
        case ModBit.weather_HeavyRainLevel: {
            v.luminanceIntensity = v.luminanceMix = v.directIntensity = 0.0f;
            v.directMix = weather_HeavyRainLevel.x;
            return 1;
        }
        case ModBit.weather_LightningFrequency: {
            v.luminanceIntensity = v.luminanceMix = v.directIntensity = 0.0f;
            v.directMix = weather_LightningFrequency.x;
            return 1;
        }
        case ModBit.weather_LightRainLevel: {
            v.luminanceIntensity = v.luminanceMix = v.directIntensity = 0.0f;
            v.directMix = weather_LightRainLevel.x;
            return 1;
        }
        // Unlisted members clear all four fields and return 0, the same result the V4 and V5
        // overloads give.
        default: {
            v.directMix = v.directIntensity = v.luminanceMix = v.luminanceIntensity = 0.0f;
            return 0;
        }
        }
    }
}
}
