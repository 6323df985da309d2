/*
 * Copies the components of a four-field ambientmix_t or a six-component V6 into one selected
 * member of this Mod struct, chosen by a ModBit value. Each of the three Set overloads switches
 * over the same thirty ModBit cases and writes the incoming components, in a fixed order, into
 * that member's nested parts. Whichever overload is used, a given member yields the same nonzero
 * integer constant, and any ModBit outside those cases writes nothing and yields 0. Because Mod is
 * a struct and Set writes through this, the caller must invoke it on a variable, field or array
 * element, not on a returned copy, or the writes are lost.
 */
using Facepunch.Sky.Structs;
using UnityEngine;

namespace Facepunch.Sky
{
    public partial struct Mod
    {
        /// <summary>
        /// Reads the four ambientmix_t fields in the order directMix, directIntensity,
        /// luminanceMix, luminanceIntensity and stores them into consecutive slots of the chosen
        /// member. The argument is passed by reference so the struct is not copied, but the method
        /// only reads it, so the caller's value comes back unchanged. The caller must pass an
        /// assignable variable because of the ref modifier. Slots of the member that these four
        /// fields do not reach keep whatever values they held before the call.
        /// </summary>
        public int Set(ModBit member, ref Structs.ambientmix_t v)
        {
            // Every case ends in its own return, so control never falls from one case into the
            // next. Reordering the cases therefore changes nothing. The grouping by return value,
            // from 24 down to 1, only makes members with matching layouts sit together.
            switch(member)
            {
                // The four values go into the nested i member: three fill i.a.x, i.a.y and i.a.z,
                // and luminanceIntensity spills over into i.b.x. For example, a mix of (0.1, 0.2,
                // 0.3, 0.4) leaves i.a = (0.1, 0.2, 0.3) and i.b.x = 0.4, while i.b.y and i.b.z
                // stay as they were. Only the V6 overload below writes those two slots.
                case ModBit.cloud_ColorVariance:
                    cloud_ColorVariance.i.a.x = v.directMix;
                    cloud_ColorVariance.i.a.y = v.directIntensity;
                    cloud_ColorVariance.i.a.z = v.luminanceMix;
                    cloud_ColorVariance.i.b.x = v.luminanceIntensity;
                    return 24;
                // Uses the same i.a / i.b layout as cloud_ColorVariance and returns the same 24,
                // so a change to one mapping normally needs the matching change here.
                case ModBit.cloud_NearColorVariance:
                    cloud_NearColorVariance.i.a.x = v.directMix;
                    cloud_NearColorVariance.i.a.y = v.directIntensity;
                    cloud_NearColorVariance.i.a.z = v.luminanceMix;
                    cloud_NearColorVariance.i.b.x = v.luminanceIntensity;
                    return 24;
                // Unlike the two color-variance cases, all four values land in a single
                // sub-member, a.x through a.w, with nothing written to a second part. The constant
                // is still 24, which shows that the return value does not count the slots written:
                // the V6 overload writes six slots for this member and also returns 24.
                case ModBit.weather_Fog:
                    weather_Fog.a.x = v.directMix;
                    weather_Fog.a.y = v.directIntensity;
                    weather_Fog.a.z = v.luminanceMix;
                    weather_Fog.a.w = v.luminanceIntensity;
                    return 24;
                // Writes a.x to a.w and returns 20. The a.u slot and b.x, which the V6 overload
                // fills, are left untouched by an ambientmix_t.
                case ModBit.daySky_Scattering:
                    daySky_Scattering.a.x = v.directMix;
                    daySky_Scattering.a.y = v.directIntensity;
                    daySky_Scattering.a.z = v.luminanceMix;
                    daySky_Scattering.a.w = v.luminanceIntensity;
                    return 20;
                // Mirrors daySky_Scattering slot for slot. It differs only in the target member,
                // and its constant is also 20.
                case ModBit.nightSky_Scattering:
                    nightSky_Scattering.a.x = v.directMix;
                    nightSky_Scattering.a.y = v.directIntensity;
                    nightSky_Scattering.a.z = v.luminanceMix;
                    nightSky_Scattering.a.w = v.luminanceIntensity;
                    return 20;
                // Writes a.x to a.w and returns 16. The b part of this member, which receives V6
                // components u and v elsewhere, keeps its old contents here.
                case ModBit.daySky_LightIntensity:
                    daySky_LightIntensity.a.x = v.directMix;
                    daySky_LightIntensity.a.y = v.directIntensity;
                    daySky_LightIntensity.a.z = v.luminanceMix;
                    daySky_LightIntensity.a.w = v.luminanceIntensity;
                    return 16;
                // Same four-slot layout and constant 16 as daySky_LightIntensity.
                case ModBit.nightSky_LightIntensity:
                    nightSky_LightIntensity.a.x = v.directMix;
                    nightSky_LightIntensity.a.y = v.directIntensity;
                    nightSky_LightIntensity.a.z = v.luminanceMix;
                    nightSky_LightIntensity.a.w = v.luminanceIntensity;
                    return 16;
                // Also four slots in a with constant 16. Together with the two LightIntensity
                // cases, these are the three members in the 16 group.
                case ModBit.sky_ambientIntensity:
                    sky_ambientIntensity.a.x = v.directMix;
                    sky_ambientIntensity.a.y = v.directIntensity;
                    sky_ambientIntensity.a.z = v.luminanceMix;
                    sky_ambientIntensity.a.w = v.luminanceIntensity;
                    return 16;
                // Here the a part takes only three values, a.x, a.y and a.z, and the fourth,
                // luminanceIntensity, goes to b.x. For instance, a mix of (2, 4, 6, 8) gives a =
                // (2, 4, 6) and b.x = 8, with return 12. The b.y and b.z slots are left for the V6
                // overload.
                case ModBit.cloud_NearSpeed:
                    cloud_NearSpeed.a.x = v.directMix;
                    cloud_NearSpeed.a.y = v.directIntensity;
                    cloud_NearSpeed.a.z = v.luminanceMix;
                    cloud_NearSpeed.b.x = v.luminanceIntensity;
                    return 12;
                // Same a.xyz plus b.x split and the same constant 12 as cloud_NearSpeed.
                case ModBit.cloud_Speed:
                    cloud_Speed.a.x = v.directMix;
                    cloud_Speed.a.y = v.directIntensity;
                    cloud_Speed.a.z = v.luminanceMix;
                    cloud_Speed.b.x = v.luminanceIntensity;
                    return 12;
                // The four frequency and radii members below share the three-plus-one split used
                // by the speed cases. Together with those cases, they make up the six members that
                // return 12.
                case ModBit.daySky_LightFrequencies:
                    daySky_LightFrequencies.a.x = v.directMix;
                    daySky_LightFrequencies.a.y = v.directIntensity;
                    daySky_LightFrequencies.a.z = v.luminanceMix;
                    daySky_LightFrequencies.b.x = v.luminanceIntensity;
                    return 12;
                // Same split, writing a.x, a.y, a.z and then b.x.
                case ModBit.daySky_Radii:
                    daySky_Radii.a.x = v.directMix;
                    daySky_Radii.a.y = v.directIntensity;
                    daySky_Radii.a.z = v.luminanceMix;
                    daySky_Radii.b.x = v.luminanceIntensity;
                    return 12;
                // Night-sky counterpart of daySky_LightFrequencies, with an identical slot order.
                case ModBit.nightSky_LightFrequencies:
                    nightSky_LightFrequencies.a.x = v.directMix;
                    nightSky_LightFrequencies.a.y = v.directIntensity;
                    nightSky_LightFrequencies.a.z = v.luminanceMix;
                    nightSky_LightFrequencies.b.x = v.luminanceIntensity;
                    return 12;
                // Night-sky counterpart of daySky_Radii, with an identical slot order.
                case ModBit.nightSky_Radii:
                    nightSky_Radii.a.x = v.directMix;
                    nightSky_Radii.a.y = v.directIntensity;
                    nightSky_Radii.a.z = v.luminanceMix;
                    nightSky_Radii.b.x = v.luminanceIntensity;
                    return 12;
                // Members in the 4 group store named slots rather than vector components. The
                // mapping is fixed: directMix goes to morning, directIntensity to noon,
                // luminanceMix to afternoon and luminanceIntensity to midnight. Swapping any two
                // of these assignments would silently move values between times of day, with no
                // other sign of the change.
                case ModBit.cloud_Cover:
                    cloud_Cover.morning = v.directMix;
                    cloud_Cover.noon = v.directIntensity;
                    cloud_Cover.afternoon = v.luminanceMix;
                    cloud_Cover.midnight = v.luminanceIntensity;
                    return 4;
                // Same morning, noon, afternoon, midnight order as cloud_Cover, returning 4.
                case ModBit.cloud_GlowVariance:
                    cloud_GlowVariance.morning = v.directMix;
                    cloud_GlowVariance.noon = v.directIntensity;
                    cloud_GlowVariance.afternoon = v.luminanceMix;
                    cloud_GlowVariance.midnight = v.luminanceIntensity;
                    return 4;
                // Same time-slot order, applied to the near-cloud cover member.
                case ModBit.cloud_NearCover:
                    cloud_NearCover.morning = v.directMix;
                    cloud_NearCover.noon = v.directIntensity;
                    cloud_NearCover.afternoon = v.luminanceMix;
                    cloud_NearCover.midnight = v.luminanceIntensity;
                    return 4;
                // Same time-slot order, applied to the near-cloud glow variance member.
                case ModBit.cloud_NearGlowVariance:
                    cloud_NearGlowVariance.morning = v.directMix;
                    cloud_NearGlowVariance.noon = v.directIntensity;
                    cloud_NearGlowVariance.afternoon = v.luminanceMix;
                    cloud_NearGlowVariance.midnight = v.luminanceIntensity;
                    return 4;
                // Same time-slot order, applied to the near-cloud precipitation member.
                case ModBit.cloud_NearPrecipitationLevel:
                    cloud_NearPrecipitationLevel.morning = v.directMix;
                    cloud_NearPrecipitationLevel.noon = v.directIntensity;
                    cloud_NearPrecipitationLevel.afternoon = v.luminanceMix;
                    cloud_NearPrecipitationLevel.midnight = v.luminanceIntensity;
                    return 4;
                // Same time-slot order, applied to the near-cloud view distance member.
                case ModBit.cloud_NearViewDistance:
                    cloud_NearViewDistance.morning = v.directMix;
                    cloud_NearViewDistance.noon = v.directIntensity;
                    cloud_NearViewDistance.afternoon = v.luminanceMix;
                    cloud_NearViewDistance.midnight = v.luminanceIntensity;
                    return 4;
                // Same time-slot order, applied to the cloud precipitation member.
                case ModBit.cloud_PrecipitationLevel:
                    cloud_PrecipitationLevel.morning = v.directMix;
                    cloud_PrecipitationLevel.noon = v.directIntensity;
                    cloud_PrecipitationLevel.afternoon = v.luminanceMix;
                    cloud_PrecipitationLevel.midnight = v.luminanceIntensity;
                    return 4;
                // Same time-slot order, applied to the cloud view distance member.
                case ModBit.cloud_ViewDistance:
                    cloud_ViewDistance.morning = v.directMix;
                    cloud_ViewDistance.noon = v.directIntensity;
                    cloud_ViewDistance.afternoon = v.luminanceMix;
                    cloud_ViewDistance.midnight = v.luminanceIntensity;
                    return 4;
                // This member spreads the four values across four separate parts, taking only the
                // x component of each: a.x, b.x, c.x and d.x. Any other components those parts
                // hold are not touched.
                case ModBit.daySky_LightBrightness:
                    daySky_LightBrightness.a.x = v.directMix;
                    daySky_LightBrightness.b.x = v.directIntensity;
                    daySky_LightBrightness.c.x = v.luminanceMix;
                    daySky_LightBrightness.d.x = v.luminanceIntensity;
                    return 4;
                // Uses the named time slots like cloud_Cover rather than the a/b/c/d layout of its
                // neighbors, and returns 4.
                case ModBit.moon_Size:
                    moon_Size.morning = v.directMix;
                    moon_Size.noon = v.directIntensity;
                    moon_Size.afternoon = v.luminanceMix;
                    moon_Size.midnight = v.luminanceIntensity;
                    return 4;
                // Night-sky counterpart of daySky_LightBrightness, again writing only the x of
                // parts a through d.
                case ModBit.nightSky_LightBrightness:
                    nightSky_LightBrightness.a.x = v.directMix;
                    nightSky_LightBrightness.b.x = v.directIntensity;
                    nightSky_LightBrightness.c.x = v.luminanceMix;
                    nightSky_LightBrightness.d.x = v.luminanceIntensity;
                    return 4;
                // Same morning, noon, afternoon, midnight order, applied to the rain-cloud member.
                case ModBit.rainCloud_Cover:
                    rainCloud_Cover.morning = v.directMix;
                    rainCloud_Cover.noon = v.directIntensity;
                    rainCloud_Cover.afternoon = v.luminanceMix;
                    rainCloud_Cover.midnight = v.luminanceIntensity;
                    return 4;
                // Only directMix is used, stored into x, and the other three fields of the mix are
                // ignored. The constant is 1, the smallest nonzero value returned.
                case ModBit.weather_DropletLevel:
                    weather_DropletLevel.x = v.directMix;
                    return 1;
                // Same single-slot write as weather_DropletLevel, keeping only directMix.
                case ModBit.weather_HeavyRainLevel:
                    weather_HeavyRainLevel.x = v.directMix;
                    return 1;
                // Same single-slot write, keeping only directMix.
                case ModBit.weather_LightningFrequency:
                    weather_LightningFrequency.x = v.directMix;
                    return 1;
                // Same single-slot write, keeping only directMix.
                case ModBit.weather_LightRainLevel:
                    weather_LightRainLevel.x = v.directMix;
                    return 1;
            }
            // Reached only for a ModBit outside the thirty cases, in which case the struct is left
            // exactly as it was. Every handled case returns a nonzero constant, so a caller can
            // treat 0 as "member not handled".
            return 0;
        }
        /// <summary>
        /// Gives the same result as the ref ambientmix_t overload, with case-for-case identical
        /// assignments and constants, but takes the mix by value. That lets callers pass a freshly
        /// constructed value or a property result, which a ref parameter cannot accept. Any edit to
        /// one mapping must be repeated in the other, or the two overloads will disagree for that
        /// member.
        /// </summary>
        public int Set(ModBit member, Structs.ambientmix_t v)
        {
            // Dispatch works as in the ref overload: one return per case, and 0 for anything
            // unmatched.
            switch(member)
            {
                // Same spill as the ref overload: three values into i.a and luminanceIntensity
                // into i.b.x.
                case ModBit.cloud_ColorVariance:
                    cloud_ColorVariance.i.a.x = v.directMix;
                    cloud_ColorVariance.i.a.y = v.directIntensity;
                    cloud_ColorVariance.i.a.z = v.luminanceMix;
                    cloud_ColorVariance.i.b.x = v.luminanceIntensity;
                    return 24;
                case ModBit.cloud_NearColorVariance:
                    cloud_NearColorVariance.i.a.x = v.directMix;
                    cloud_NearColorVariance.i.a.y = v.directIntensity;
                    cloud_NearColorVariance.i.a.z = v.luminanceMix;
                    cloud_NearColorVariance.i.b.x = v.luminanceIntensity;
                    return 24;
                // Writes all four values into a.x through a.w, leaving a.u and a.v untouched.
                case ModBit.weather_Fog:
                    weather_Fog.a.x = v.directMix;
                    weather_Fog.a.y = v.directIntensity;
                    weather_Fog.a.z = v.luminanceMix;
                    weather_Fog.a.w = v.luminanceIntensity;
                    return 24;
                // Writes a.x to a.w. The a.u slot and b.x are left for the V6 path.
                case ModBit.daySky_Scattering:
                    daySky_Scattering.a.x = v.directMix;
                    daySky_Scattering.a.y = v.directIntensity;
                    daySky_Scattering.a.z = v.luminanceMix;
                    daySky_Scattering.a.w = v.luminanceIntensity;
                    return 20;
                case ModBit.nightSky_Scattering:
                    nightSky_Scattering.a.x = v.directMix;
                    nightSky_Scattering.a.y = v.directIntensity;
                    nightSky_Scattering.a.z = v.luminanceMix;
                    nightSky_Scattering.a.w = v.luminanceIntensity;
                    return 20;
                // Fills a only, leaving the b part untouched.
                case ModBit.daySky_LightIntensity:
                    daySky_LightIntensity.a.x = v.directMix;
                    daySky_LightIntensity.a.y = v.directIntensity;
                    daySky_LightIntensity.a.z = v.luminanceMix;
                    daySky_LightIntensity.a.w = v.luminanceIntensity;
                    return 16;
                case ModBit.nightSky_LightIntensity:
                    nightSky_LightIntensity.a.x = v.directMix;
                    nightSky_LightIntensity.a.y = v.directIntensity;
                    nightSky_LightIntensity.a.z = v.luminanceMix;
                    nightSky_LightIntensity.a.w = v.luminanceIntensity;
                    return 16;
                case ModBit.sky_ambientIntensity:
                    sky_ambientIntensity.a.x = v.directMix;
                    sky_ambientIntensity.a.y = v.directIntensity;
                    sky_ambientIntensity.a.z = v.luminanceMix;
                    sky_ambientIntensity.a.w = v.luminanceIntensity;
                    return 16;
                // Three values go to a.x, a.y and a.z, and the fourth goes to b.x.
                case ModBit.cloud_NearSpeed:
                    cloud_NearSpeed.a.x = v.directMix;
                    cloud_NearSpeed.a.y = v.directIntensity;
                    cloud_NearSpeed.a.z = v.luminanceMix;
                    cloud_NearSpeed.b.x = v.luminanceIntensity;
                    return 12;
                case ModBit.cloud_Speed:
                    cloud_Speed.a.x = v.directMix;
                    cloud_Speed.a.y = v.directIntensity;
                    cloud_Speed.a.z = v.luminanceMix;
                    cloud_Speed.b.x = v.luminanceIntensity;
                    return 12;
                case ModBit.daySky_LightFrequencies:
                    daySky_LightFrequencies.a.x = v.directMix;
                    daySky_LightFrequencies.a.y = v.directIntensity;
                    daySky_LightFrequencies.a.z = v.luminanceMix;
                    daySky_LightFrequencies.b.x = v.luminanceIntensity;
                    return 12;
                case ModBit.daySky_Radii:
                    daySky_Radii.a.x = v.directMix;
                    daySky_Radii.a.y = v.directIntensity;
                    daySky_Radii.a.z = v.luminanceMix;
                    daySky_Radii.b.x = v.luminanceIntensity;
                    return 12;
                case ModBit.nightSky_LightFrequencies:
                    nightSky_LightFrequencies.a.x = v.directMix;
                    nightSky_LightFrequencies.a.y = v.directIntensity;
                    nightSky_LightFrequencies.a.z = v.luminanceMix;
                    nightSky_LightFrequencies.b.x = v.luminanceIntensity;
                    return 12;
                case ModBit.nightSky_Radii:
                    nightSky_Radii.a.x = v.directMix;
                    nightSky_Radii.a.y = v.directIntensity;
                    nightSky_Radii.a.z = v.luminanceMix;
                    nightSky_Radii.b.x = v.luminanceIntensity;
                    return 12;
                // For a mix of (0.25, 0.5, 0.75, 1) this sets morning = 0.25, noon = 0.5,
                // afternoon = 0.75 and midnight = 1, then returns 4.
                case ModBit.cloud_Cover:
                    cloud_Cover.morning = v.directMix;
                    cloud_Cover.noon = v.directIntensity;
                    cloud_Cover.afternoon = v.luminanceMix;
                    cloud_Cover.midnight = v.luminanceIntensity;
                    return 4;
                case ModBit.cloud_GlowVariance:
                    cloud_GlowVariance.morning = v.directMix;
                    cloud_GlowVariance.noon = v.directIntensity;
                    cloud_GlowVariance.afternoon = v.luminanceMix;
                    cloud_GlowVariance.midnight = v.luminanceIntensity;
                    return 4;
                case ModBit.cloud_NearCover:
                    cloud_NearCover.morning = v.directMix;
                    cloud_NearCover.noon = v.directIntensity;
                    cloud_NearCover.afternoon = v.luminanceMix;
                    cloud_NearCover.midnight = v.luminanceIntensity;
                    return 4;
                case ModBit.cloud_NearGlowVariance:
                    cloud_NearGlowVariance.morning = v.directMix;
                    cloud_NearGlowVariance.noon = v.directIntensity;
                    cloud_NearGlowVariance.afternoon = v.luminanceMix;
                    cloud_NearGlowVariance.midnight = v.luminanceIntensity;
                    return 4;
                case ModBit.cloud_NearPrecipitationLevel:
                    cloud_NearPrecipitationLevel.morning = v.directMix;
                    cloud_NearPrecipitationLevel.noon = v.directIntensity;
                    cloud_NearPrecipitationLevel.afternoon = v.luminanceMix;
                    cloud_NearPrecipitationLevel.midnight = v.luminanceIntensity;
                    return 4;
                case ModBit.cloud_NearViewDistance:
                    cloud_NearViewDistance.morning = v.directMix;
                    cloud_NearViewDistance.noon = v.directIntensity;
                    cloud_NearViewDistance.afternoon = v.luminanceMix;
                    cloud_NearViewDistance.midnight = v.luminanceIntensity;
                    return 4;
                case ModBit.cloud_PrecipitationLevel:
                    cloud_PrecipitationLevel.morning = v.directMix;
                    cloud_PrecipitationLevel.noon = v.directIntensity;
                    cloud_PrecipitationLevel.afternoon = v.luminanceMix;
                    cloud_PrecipitationLevel.midnight = v.luminanceIntensity;
                    return 4;
                case ModBit.cloud_ViewDistance:
                    cloud_ViewDistance.morning = v.directMix;
                    cloud_ViewDistance.noon = v.directIntensity;
                    cloud_ViewDistance.afternoon = v.luminanceMix;
                    cloud_ViewDistance.midnight = v.luminanceIntensity;
                    return 4;
                // Takes the x of parts a, b, c and d in turn, one value each.
                case ModBit.daySky_LightBrightness:
                    daySky_LightBrightness.a.x = v.directMix;
                    daySky_LightBrightness.b.x = v.directIntensity;
                    daySky_LightBrightness.c.x = v.luminanceMix;
                    daySky_LightBrightness.d.x = v.luminanceIntensity;
                    return 4;
                case ModBit.moon_Size:
                    moon_Size.morning = v.directMix;
                    moon_Size.noon = v.directIntensity;
                    moon_Size.afternoon = v.luminanceMix;
                    moon_Size.midnight = v.luminanceIntensity;
                    return 4;
                case ModBit.nightSky_LightBrightness:
                    nightSky_LightBrightness.a.x = v.directMix;
                    nightSky_LightBrightness.b.x = v.directIntensity;
                    nightSky_LightBrightness.c.x = v.luminanceMix;
                    nightSky_LightBrightness.d.x = v.luminanceIntensity;
                    return 4;
                case ModBit.rainCloud_Cover:
                    rainCloud_Cover.morning = v.directMix;
                    rainCloud_Cover.noon = v.directIntensity;
                    rainCloud_Cover.afternoon = v.luminanceMix;
                    rainCloud_Cover.midnight = v.luminanceIntensity;
                    return 4;
                // These four weather members keep directMix alone, so a mix whose other fields are
                // nonzero produces the same result as one where they are zero.
                case ModBit.weather_DropletLevel:
                    weather_DropletLevel.x = v.directMix;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    weather_HeavyRainLevel.x = v.directMix;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    weather_LightningFrequency.x = v.directMix;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    weather_LightRainLevel.x = v.directMix;
                    return 1;
            }
            // An unmatched ModBit leaves the struct unchanged, as in the ref overload.
            return 0;
        }
        /// <summary>
        /// Takes a six-component V6, read in the order x, y, z, w, u, v, and writes as many of
        /// those components as the chosen member has slots for. For the vector-style members, this
        /// fills exactly the slots the ambientmix_t overloads leave untouched. For the time-slot,
        /// brightness and weather members it writes the same slots and drops the surplus
        /// components. The returned constant for each member matches the other two overloads.
        /// </summary>
        public int Set(ModBit member, ref Structs.V6 v)
        {
            switch(member)
            {
                // Fills all six slots, i.a.xyz from x, y, z and i.b.xyz from w, u, v. For example,
                // a V6 of (1, 2, 3, 4, 5, 6) gives i.a = (1, 2, 3) and i.b = (4, 5, 6), then
                // returns 24.
                case ModBit.cloud_ColorVariance:
                    cloud_ColorVariance.i.a.x = v.x;
                    cloud_ColorVariance.i.a.y = v.y;
                    cloud_ColorVariance.i.a.z = v.z;
                    cloud_ColorVariance.i.b.x = v.w;
                    cloud_ColorVariance.i.b.y = v.u;
                    cloud_ColorVariance.i.b.z = v.v;
                    return 24;
                // Same three-plus-three fill of i.a and i.b as cloud_ColorVariance.
                case ModBit.cloud_NearColorVariance:
                    cloud_NearColorVariance.i.a.x = v.x;
                    cloud_NearColorVariance.i.a.y = v.y;
                    cloud_NearColorVariance.i.a.z = v.z;
                    cloud_NearColorVariance.i.b.x = v.w;
                    cloud_NearColorVariance.i.b.y = v.u;
                    cloud_NearColorVariance.i.b.z = v.v;
                    return 24;
                // All six components stay inside a, from a.x through a.v, with nothing written to
                // a second part.
                case ModBit.weather_Fog:
                    weather_Fog.a.x = v.x;
                    weather_Fog.a.y = v.y;
                    weather_Fog.a.z = v.z;
                    weather_Fog.a.w = v.w;
                    weather_Fog.a.u = v.u;
                    weather_Fog.a.v = v.v;
                    return 24;
                // Five components fill a.x through a.u, and the sixth, v.v, moves to b.x. A V6 of
                // (1, 2, 3, 4, 5, 6) therefore leaves b.x = 6 and returns 20.
                case ModBit.daySky_Scattering:
                    daySky_Scattering.a.x = v.x;
                    daySky_Scattering.a.y = v.y;
                    daySky_Scattering.a.z = v.z;
                    daySky_Scattering.a.w = v.w;
                    daySky_Scattering.a.u = v.u;
                    daySky_Scattering.b.x = v.v;
                    return 20;
                // Same five-plus-one layout as daySky_Scattering.
                case ModBit.nightSky_Scattering:
                    nightSky_Scattering.a.x = v.x;
                    nightSky_Scattering.a.y = v.y;
                    nightSky_Scattering.a.z = v.z;
                    nightSky_Scattering.a.w = v.w;
                    nightSky_Scattering.a.u = v.u;
                    nightSky_Scattering.b.x = v.v;
                    return 20;
                // Four components fill a.x through a.w, and u and v go to b.x and b.y. So (1, 2,
                // 3, 4, 5, 6) yields a = (1, 2, 3, 4), b.x = 5 and b.y = 6.
                case ModBit.daySky_LightIntensity:
                    daySky_LightIntensity.a.x = v.x;
                    daySky_LightIntensity.a.y = v.y;
                    daySky_LightIntensity.a.z = v.z;
                    daySky_LightIntensity.a.w = v.w;
                    daySky_LightIntensity.b.x = v.u;
                    daySky_LightIntensity.b.y = v.v;
                    return 16;
                // Same four-plus-two layout as daySky_LightIntensity.
                case ModBit.nightSky_LightIntensity:
                    nightSky_LightIntensity.a.x = v.x;
                    nightSky_LightIntensity.a.y = v.y;
                    nightSky_LightIntensity.a.z = v.z;
                    nightSky_LightIntensity.a.w = v.w;
                    nightSky_LightIntensity.b.x = v.u;
                    nightSky_LightIntensity.b.y = v.v;
                    return 16;
                // Same four-plus-two layout, returning 16.
                case ModBit.sky_ambientIntensity:
                    sky_ambientIntensity.a.x = v.x;
                    sky_ambientIntensity.a.y = v.y;
                    sky_ambientIntensity.a.z = v.z;
                    sky_ambientIntensity.a.w = v.w;
                    sky_ambientIntensity.b.x = v.u;
                    sky_ambientIntensity.b.y = v.v;
                    return 16;
                // Splits evenly, with x, y, z going to a.xyz and w, u, v going to b.xyz. For
                // example, (0, 1, 2, 3, 4, 5) gives a = (0, 1, 2) and b = (3, 4, 5), returning 12.
                case ModBit.cloud_NearSpeed:
                    cloud_NearSpeed.a.x = v.x;
                    cloud_NearSpeed.a.y = v.y;
                    cloud_NearSpeed.a.z = v.z;
                    cloud_NearSpeed.b.x = v.w;
                    cloud_NearSpeed.b.y = v.u;
                    cloud_NearSpeed.b.z = v.v;
                    return 12;
                // Same even three-and-three split as cloud_NearSpeed.
                case ModBit.cloud_Speed:
                    cloud_Speed.a.x = v.x;
                    cloud_Speed.a.y = v.y;
                    cloud_Speed.a.z = v.z;
                    cloud_Speed.b.x = v.w;
                    cloud_Speed.b.y = v.u;
                    cloud_Speed.b.z = v.v;
                    return 12;
                // Same even split, applied to the day-sky frequencies.
                case ModBit.daySky_LightFrequencies:
                    daySky_LightFrequencies.a.x = v.x;
                    daySky_LightFrequencies.a.y = v.y;
                    daySky_LightFrequencies.a.z = v.z;
                    daySky_LightFrequencies.b.x = v.w;
                    daySky_LightFrequencies.b.y = v.u;
                    daySky_LightFrequencies.b.z = v.v;
                    return 12;
                // Same even split, applied to the day-sky radii.
                case ModBit.daySky_Radii:
                    daySky_Radii.a.x = v.x;
                    daySky_Radii.a.y = v.y;
                    daySky_Radii.a.z = v.z;
                    daySky_Radii.b.x = v.w;
                    daySky_Radii.b.y = v.u;
                    daySky_Radii.b.z = v.v;
                    return 12;
                // Same even split, applied to the night-sky frequencies.
                case ModBit.nightSky_LightFrequencies:
                    nightSky_LightFrequencies.a.x = v.x;
                    nightSky_LightFrequencies.a.y = v.y;
                    nightSky_LightFrequencies.a.z = v.z;
                    nightSky_LightFrequencies.b.x = v.w;
                    nightSky_LightFrequencies.b.y = v.u;
                    nightSky_LightFrequencies.b.z = v.v;
                    return 12;
                // Same even split, applied to the night-sky radii.
                case ModBit.nightSky_Radii:
                    nightSky_Radii.a.x = v.x;
                    nightSky_Radii.a.y = v.y;
                    nightSky_Radii.a.z = v.z;
                    nightSky_Radii.b.x = v.w;
                    nightSky_Radii.b.y = v.u;
                    nightSky_Radii.b.z = v.v;
                    return 12;
                // The time-slot members take only x, y, z and w, in the order morning, noon,
                // afternoon, midnight. Components u and v are read by no assignment here, so they
                // have no effect.
                case ModBit.cloud_Cover:
                    cloud_Cover.morning = v.x;
                    cloud_Cover.noon = v.y;
                    cloud_Cover.afternoon = v.z;
                    cloud_Cover.midnight = v.w;
                    return 4;
                // Only the first four V6 components are used, in the same time-slot order.
                case ModBit.cloud_GlowVariance:
                    cloud_GlowVariance.morning = v.x;
                    cloud_GlowVariance.noon = v.y;
                    cloud_GlowVariance.afternoon = v.z;
                    cloud_GlowVariance.midnight = v.w;
                    return 4;
                // Only the first four V6 components are used, in the same time-slot order.
                case ModBit.cloud_NearCover:
                    cloud_NearCover.morning = v.x;
                    cloud_NearCover.noon = v.y;
                    cloud_NearCover.afternoon = v.z;
                    cloud_NearCover.midnight = v.w;
                    return 4;
                // Only the first four V6 components are used, in the same time-slot order.
                case ModBit.cloud_NearGlowVariance:
                    cloud_NearGlowVariance.morning = v.x;
                    cloud_NearGlowVariance.noon = v.y;
                    cloud_NearGlowVariance.afternoon = v.z;
                    cloud_NearGlowVariance.midnight = v.w;
                    return 4;
                // Only the first four V6 components are used, in the same time-slot order.
                case ModBit.cloud_NearPrecipitationLevel:
                    cloud_NearPrecipitationLevel.morning = v.x;
                    cloud_NearPrecipitationLevel.noon = v.y;
                    cloud_NearPrecipitationLevel.afternoon = v.z;
                    cloud_NearPrecipitationLevel.midnight = v.w;
                    return 4;
                // Only the first four V6 components are used, in the same time-slot order.
                case ModBit.cloud_NearViewDistance:
                    cloud_NearViewDistance.morning = v.x;
                    cloud_NearViewDistance.noon = v.y;
                    cloud_NearViewDistance.afternoon = v.z;
                    cloud_NearViewDistance.midnight = v.w;
                    return 4;
                // Only the first four V6 components are used, in the same time-slot order.
                case ModBit.cloud_PrecipitationLevel:
                    cloud_PrecipitationLevel.morning = v.x;
                    cloud_PrecipitationLevel.noon = v.y;
                    cloud_PrecipitationLevel.afternoon = v.z;
                    cloud_PrecipitationLevel.midnight = v.w;
                    return 4;
                // Only the first four V6 components are used, in the same time-slot order.
                case ModBit.cloud_ViewDistance:
                    cloud_ViewDistance.morning = v.x;
                    cloud_ViewDistance.noon = v.y;
                    cloud_ViewDistance.afternoon = v.z;
                    cloud_ViewDistance.midnight = v.w;
                    return 4;
                // The x of parts a, b, c and d receives V6 components x, y, z and w, and u and v
                // are dropped. The result is the same layout the ambientmix_t overloads produce.
                case ModBit.daySky_LightBrightness:
                    daySky_LightBrightness.a.x = v.x;
                    daySky_LightBrightness.b.x = v.y;
                    daySky_LightBrightness.c.x = v.z;
                    daySky_LightBrightness.d.x = v.w;
                    return 4;
                // Uses the time-slot mapping. A V6 of (1, 2, 3, 4, 9, 9) sets morning to 1 through
                // midnight to 4, and the two 9s are discarded.
                case ModBit.moon_Size:
                    moon_Size.morning = v.x;
                    moon_Size.noon = v.y;
                    moon_Size.afternoon = v.z;
                    moon_Size.midnight = v.w;
                    return 4;
                // Same four-part x-only write as daySky_LightBrightness.
                case ModBit.nightSky_LightBrightness:
                    nightSky_LightBrightness.a.x = v.x;
                    nightSky_LightBrightness.b.x = v.y;
                    nightSky_LightBrightness.c.x = v.z;
                    nightSky_LightBrightness.d.x = v.w;
                    return 4;
                // Only the first four components are used, in the same time-slot order.
                case ModBit.rainCloud_Cover:
                    rainCloud_Cover.morning = v.x;
                    rainCloud_Cover.noon = v.y;
                    rainCloud_Cover.afternoon = v.z;
                    rainCloud_Cover.midnight = v.w;
                    return 4;
                // Only v.x is stored. For these four weather members, the remaining five
                // components never reach the struct.
                case ModBit.weather_DropletLevel:
                    weather_DropletLevel.x = v.x;
                    return 1;
                // Same single-component write, storing only v.x.
                case ModBit.weather_HeavyRainLevel:
                    weather_HeavyRainLevel.x = v.x;
                    return 1;
                // Same single-component write, storing only v.x.
                case ModBit.weather_LightningFrequency:
                    weather_LightningFrequency.x = v.x;
                    return 1;
                // Same single-component write, storing only v.x.
                case ModBit.weather_LightRainLevel:
                    weather_LightRainLevel.x = v.x;
                    return 1;
            }
            // Any ModBit without a case here returns 0 and writes nothing, matching both
            // ambientmix_t overloads.
            return 0;
        }
    }
}
