/*
 * Copies one member of a ModOutput, chosen by a ModBit, into one of three general-purpose structs:
 * fog_t, daystate4_t or scattering_t. Each Get overload is a switch that maps the member's
 * components onto the target's fields by position, not by meaning, and sets leftover fields to
 * zero. All three overloads cover the same members and return the same count for each one. That
 * count is how many components the member has, not how many were copied. When the target has fewer
 * fields than the member has components, the trailing components are dropped, and the count still
 * reports the full number.
 */
using System;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
    public partial struct ModOutput : System.IEquatable<ModOutput>
    {
        /// <summary>
        /// Interpret the member as a fog struct.
        /// </summary>
        /// <param name="member">The member to interpret.</param>
        /// <param name="v">Temporary fog struct.</param>
        /// <returns>
        /// An integer signal demonstrating the number of paramaters
        /// involved in the member. Will be zero if unrecognized.
        /// </returns>
        public int Get(ModBit member, out fog_t v)
        {
            // The six fog_t fields are filled in the order density, angle, mix, desaturation,
            // value, alpha. A member with n components fills the first n of them, and the
            // remaining fields are set to zero. The field names describe fog, but any member can
            // travel through them. For example, density holds a scattering member's
            // rayleighConstant and a speed vector's x.
            switch (member)
            {
                // A color-variance member has two colors of three channels each. color0's r, g and
                // b go into the first three fields and color1's r, g and b into the last three.
                // This fills all six fog fields, so nothing is zeroed. Any alpha channels the
                // colors may carry are not copied.
                case ModBit.cloud_ColorVariance:                v.density = this.cloud_ColorVariance.color0.r;
                                                                v.angle = this.cloud_ColorVariance.color0.g;
                                                                v.mix = this.cloud_ColorVariance.color0.b;
                                                                v.desaturation = this.cloud_ColorVariance.color1.r;
                                                                v.value = this.cloud_ColorVariance.color1.g;
                                                                v.alpha = this.cloud_ColorVariance.color1.b; 
                                                                // The count of 6 matches what the daystate4_t and
                                                                // scattering_t overloads return for this member,
                                                                // even though those targets hold fewer fields.
                                                                return 6;
                // Same channel layout as cloud_ColorVariance, read from the separate near-cloud
                // field.
                case ModBit.cloud_NearColorVariance:            v.density = this.cloud_NearColorVariance.color0.r;
                                                                v.angle = this.cloud_NearColorVariance.color0.g;
                                                                v.mix = this.cloud_NearColorVariance.color0.b;
                                                                v.desaturation = this.cloud_NearColorVariance.color1.r;
                                                                v.value = this.cloud_NearColorVariance.color1.g;
                                                                v.alpha = this.cloud_NearColorVariance.color1.b; 
                                                                return 6;
                // weather_Fog has the same six named components as fog_t, so this case copies it
                // field for field and the result equals the stored fog value.
                case ModBit.weather_Fog:                        v.density = this.weather_Fog.density;
                                                                v.angle = this.weather_Fog.angle;
                                                                v.mix = this.weather_Fog.mix;
                                                                v.desaturation = this.weather_Fog.desaturation;
                                                                v.value = this.weather_Fog.value;
                                                                v.alpha = this.weather_Fog.alpha; 
                                                                return 6;
                // A scattering member has five components, so alpha is the only fog field zeroed.
                // Example: with rayleighConstant 0.0025 and maxDistance 100, the result has
                // density 0.0025, value 100 and alpha 0, and the call returns 5. Each field is
                // written exactly once, so zeroing alpha before the copies does not change the
                // result.
                case ModBit.daySky_Scattering:                  v.alpha = 0; 
                                                                v.density = this.daySky_Scattering.rayleighConstant;
                                                                v.angle = this.daySky_Scattering.rayleighScaleDepth;
                                                                v.mix = this.daySky_Scattering.mieConstant;
                                                                v.desaturation = this.daySky_Scattering.mieAsymmetryFactor;
                                                                v.value = this.daySky_Scattering.maxDistance;
                                                                return 5;
                // Same five-component mapping as daySky_Scattering, read from the night-sky field.
                case ModBit.nightSky_Scattering:                v.alpha = 0; 
                                                                v.density = this.nightSky_Scattering.rayleighConstant;
                                                                v.angle = this.nightSky_Scattering.rayleighScaleDepth;
                                                                v.mix = this.nightSky_Scattering.mieConstant;
                                                                v.desaturation = this.nightSky_Scattering.mieAsymmetryFactor;
                                                                v.value = this.nightSky_Scattering.maxDistance;
                                                                return 5;
                // The chained assignment sets alpha to 0 and then value to that same 0. The four
                // light-intensity components then go, in order, to density, angle, mix and
                // desaturation. Example: directMix 0.5, directIntensity 1.2, luminanceMix 0.3 and
                // luminanceIntensity 0.8 give density 0.5, angle 1.2, mix 0.3, desaturation 0.8
                // and 0 in the last two fields, and the call returns 4.
                case ModBit.daySky_LightIntensity:              v.value = v.alpha = 0; 
                                                                v.density = this.daySky_LightIntensity.directMix;
                                                                v.angle = this.daySky_LightIntensity.directIntensity;
                                                                v.mix = this.daySky_LightIntensity.luminanceMix;
                                                                v.desaturation = this.daySky_LightIntensity.luminanceIntensity;
                                                                return 4;
                // Same four-component mapping as daySky_LightIntensity, read from the night-sky
                // field.
                case ModBit.nightSky_LightIntensity:            v.value = v.alpha = 0; 
                                                                v.density = this.nightSky_LightIntensity.directMix;
                                                                v.angle = this.nightSky_LightIntensity.directIntensity;
                                                                v.mix = this.nightSky_LightIntensity.luminanceMix;
                                                                v.desaturation = this.nightSky_LightIntensity.luminanceIntensity;
                                                                return 4;
                // sky_ambientIntensity has the same four components as the day and night light
                // intensities and maps identically.
                case ModBit.sky_ambientIntensity:               v.value = v.alpha = 0; 
                                                                v.density = this.sky_ambientIntensity.directMix;
                                                                v.angle = this.sky_ambientIntensity.directIntensity;
                                                                v.mix = this.sky_ambientIntensity.luminanceMix;
                                                                v.desaturation = this.sky_ambientIntensity.luminanceIntensity;
                                                                return 4;
                // A three-component vector fills density, angle and mix from x, y and z, and the
                // last three fog fields are set to zero.
                case ModBit.cloud_NearSpeed:                    v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.cloud_NearSpeed.x;
                                                                v.angle = this.cloud_NearSpeed.y;
                                                                v.mix = this.cloud_NearSpeed.z;
                                                                return 3;
                // Same x, y, z mapping as cloud_NearSpeed, read from the far-cloud speed field.
                case ModBit.cloud_Speed:                        v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.cloud_Speed.x;
                                                                v.angle = this.cloud_Speed.y;
                                                                v.mix = this.cloud_Speed.z;
                                                                return 3;
                // The r, g and b frequencies take the x, y and z positions, in that order. Any
                // fourth channel the frequency value may have is not copied.
                case ModBit.daySky_LightFrequencies:            v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.daySky_LightFrequencies.r;
                                                                v.angle = this.daySky_LightFrequencies.g;
                                                                v.mix = this.daySky_LightFrequencies.b;
                                                                return 3;
                // The three radii are copied in the order planet, atmosphere, camera, into
                // density, angle and mix.
                case ModBit.daySky_Radii:                       v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.daySky_Radii.planet;
                                                                v.angle = this.daySky_Radii.atmosphere;
                                                                v.mix = this.daySky_Radii.camera;
                                                                return 3;
                // Night-sky frequencies use the same r, g, b mapping as daySky_LightFrequencies.
                case ModBit.nightSky_LightFrequencies:          v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.nightSky_LightFrequencies.r;
                                                                v.angle = this.nightSky_LightFrequencies.g;
                                                                v.mix = this.nightSky_LightFrequencies.b;
                                                                return 3;
                // Night-sky radii use the same planet, atmosphere, camera order as daySky_Radii.
                case ModBit.nightSky_Radii:                     v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.nightSky_Radii.planet;
                                                                v.angle = this.nightSky_Radii.atmosphere;
                                                                v.mix = this.nightSky_Radii.camera;
                                                                return 3;
                // A single-valued member is placed in density alone, and the other five fields are
                // set to zero. Every case from here down to the default follows this pattern and
                // returns 1, so a caller that receives 1 should read density only.
                case ModBit.cloud_Cover:                        v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.cloud_Cover;
                                                                return 1;
                case ModBit.cloud_GlowVariance:                 v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.cloud_GlowVariance;
                                                                return 1;
                case ModBit.cloud_NearCover:                    v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.cloud_NearCover;
                                                                return 1;
                case ModBit.cloud_NearGlowVariance:             v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.cloud_NearGlowVariance;
                                                                return 1;
                case ModBit.cloud_NearPrecipitationLevel:       v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.cloud_NearPrecipitationLevel;
                                                                return 1;
                case ModBit.cloud_NearViewDistance:             v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.cloud_NearViewDistance;
                                                                return 1;
                case ModBit.cloud_PrecipitationLevel:           v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.cloud_PrecipitationLevel;
                                                                return 1;
                case ModBit.cloud_ViewDistance:                 v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.cloud_ViewDistance;
                                                                return 1;
                case ModBit.daySky_LightBrightness:             v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.daySky_LightBrightness;
                                                                return 1;
                case ModBit.moon_Size:                          v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.moon_Size;
                                                                return 1;
                case ModBit.nightSky_LightBrightness:           v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.nightSky_LightBrightness;
                                                                return 1;
                // rainCloud_Cover is a single value, separate from cloud_Cover and
                // cloud_NearCover.
                case ModBit.rainCloud_Cover:                    v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.rainCloud_Cover;
                                                                return 1;
                // The weather scalars below are handled like the cloud scalars: the value goes
                // into density and the count is 1.
                case ModBit.weather_DropletLevel:               v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.weather_DropletLevel;
                                                                return 1;
                case ModBit.weather_HeavyRainLevel:             v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.weather_HeavyRainLevel;
                                                                return 1;
                case ModBit.weather_LightningFrequency:         v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.weather_LightningFrequency;
                                                                return 1;
                case ModBit.weather_LightRainLevel:             v.angle =v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                v.density = this.weather_LightRainLevel;
                                                                return 1;
                // Any ModBit not listed above, including a value outside the enum's named members,
                // reaches this case. Every field is set to zero so the out parameter is still
                // fully assigned.
                default:                                        v.density = v.angle = v.mix = v.desaturation = v.value = v.alpha = 0; 
                                                                // A return of 0 is the only signal that the member
                                                                // was not recognized. The zeroed struct looks the
                                                                // same as a recognized member whose values are all
                                                                // zero, so callers must check the count before
                                                                // trusting v.
                                                                return 0;
            }
        }
        /// <summary>
        /// Interpret the member as a daystate struct.
        /// </summary>
        /// <param name="member">The member to interpret.</param>
        /// <param name="v">Temporary daystate structure.</param>
        /// <returns>
        /// An integer signal demonstrating the number of paramaters
        /// involved in the member. Will be zero if unrecognized.
        /// </returns>
        public int Get(ModBit member, out daystate4_t v)
        {
            // daystate4_t has four fields, filled in the order morning, noon, afternoon, midnight.
            // Members with up to four components fit completely. Members with five or six keep
            // only their first four, while the return still reports 5 or 6. A caller should take
            // the smaller of the count and 4 as the number of meaningful fields.
            switch (member)
            {
                // Only color0's r, g and b and color1's r are copied, and color1's g and b are not
                // carried. Example: color0 = (0.1, 0.2, 0.3) and color1 = (0.4, 0.5, 0.6) give
                // morning 0.1, noon 0.2, afternoon 0.3 and midnight 0.4, and the call returns 6.
                case ModBit.cloud_ColorVariance:                v.morning = this.cloud_ColorVariance.color0.r;
                                                                v.noon = this.cloud_ColorVariance.color0.g;
                                                                v.afternoon = this.cloud_ColorVariance.color0.b;
                                                                v.midnight = this.cloud_ColorVariance.color1.r; 
                                                                // The count stays at 6 to match the other overloads,
                                                                // even though only four values were placed in v.
                                                                return 6;
                // Same truncated mapping as cloud_ColorVariance, read from the near-cloud field.
                case ModBit.cloud_NearColorVariance:            v.morning = this.cloud_NearColorVariance.color0.r;
                                                                v.noon = this.cloud_NearColorVariance.color0.g;
                                                                v.afternoon = this.cloud_NearColorVariance.color0.b;
                                                                v.midnight = this.cloud_NearColorVariance.color1.r; 
                                                                return 6;
                // The fog's density, angle, mix and desaturation fill the four fields. Its value
                // and alpha have no place here and are dropped.
                case ModBit.weather_Fog:                        v.morning = this.weather_Fog.density;
                                                                v.noon = this.weather_Fog.angle;
                                                                v.afternoon = this.weather_Fog.mix;
                                                                v.midnight = this.weather_Fog.desaturation; 
                                                                return 6;
                // The four fields take rayleighConstant, rayleighScaleDepth, mieConstant and
                // mieAsymmetryFactor. maxDistance, the fifth component, is not copied even though
                // the call returns 5.
                case ModBit.daySky_Scattering:                  v.morning = this.daySky_Scattering.rayleighConstant;
                                                                v.noon = this.daySky_Scattering.rayleighScaleDepth;
                                                                v.afternoon = this.daySky_Scattering.mieConstant;
                                                                v.midnight = this.daySky_Scattering.mieAsymmetryFactor; 
                                                                return 5;
                // Same truncated mapping as daySky_Scattering, read from the night-sky field.
                case ModBit.nightSky_Scattering:                v.morning = this.nightSky_Scattering.rayleighConstant;
                                                                v.noon = this.nightSky_Scattering.rayleighScaleDepth;
                                                                v.afternoon = this.nightSky_Scattering.mieConstant;
                                                                v.midnight = this.nightSky_Scattering.mieAsymmetryFactor; 
                                                                return 5;
                // A light intensity has exactly four components, so it fills every daystate field
                // with nothing zeroed and nothing dropped.
                case ModBit.daySky_LightIntensity:              v.morning = this.daySky_LightIntensity.directMix;
                                                                v.noon = this.daySky_LightIntensity.directIntensity;
                                                                v.afternoon = this.daySky_LightIntensity.luminanceMix;
                                                                v.midnight = this.daySky_LightIntensity.luminanceIntensity; 
                                                                return 4;
                // Same exact four-field mapping as daySky_LightIntensity, read from the night-sky
                // field.
                case ModBit.nightSky_LightIntensity:            v.morning = this.nightSky_LightIntensity.directMix;
                                                                v.noon = this.nightSky_LightIntensity.directIntensity;
                                                                v.afternoon = this.nightSky_LightIntensity.luminanceMix;
                                                                v.midnight = this.nightSky_LightIntensity.luminanceIntensity; 
                                                                return 4;
                // The ambient intensity fills the four fields in the same order as the day and
                // night light intensities.
                case ModBit.sky_ambientIntensity:               v.morning = this.sky_ambientIntensity.directMix;
                                                                v.noon = this.sky_ambientIntensity.directIntensity;
                                                                v.afternoon = this.sky_ambientIntensity.luminanceMix;
                                                                v.midnight = this.sky_ambientIntensity.luminanceIntensity; 
                                                                return 4;
                // For three-component members only midnight is left over, so it is set to zero and
                // x, y, z go to morning, noon and afternoon.
                case ModBit.cloud_NearSpeed:                    v.midnight = 0; 
                                                                v.morning = this.cloud_NearSpeed.x;
                                                                v.noon = this.cloud_NearSpeed.y;
                                                                v.afternoon = this.cloud_NearSpeed.z;
                                                                return 3;
                case ModBit.cloud_Speed:                        v.midnight = 0; 
                                                                v.morning = this.cloud_Speed.x;
                                                                v.noon = this.cloud_Speed.y;
                                                                v.afternoon = this.cloud_Speed.z;
                                                                return 3;
                // The r, g, b frequencies map to morning, noon and afternoon, with midnight set to
                // zero.
                case ModBit.daySky_LightFrequencies:            v.midnight = 0; 
                                                                v.morning = this.daySky_LightFrequencies.r;
                                                                v.noon = this.daySky_LightFrequencies.g;
                                                                v.afternoon = this.daySky_LightFrequencies.b;
                                                                return 3;
                // The radii map planet to morning, atmosphere to noon and camera to afternoon.
                case ModBit.daySky_Radii:                       v.midnight = 0; 
                                                                v.morning = this.daySky_Radii.planet;
                                                                v.noon = this.daySky_Radii.atmosphere;
                                                                v.afternoon = this.daySky_Radii.camera;
                                                                return 3;
                case ModBit.nightSky_LightFrequencies:          v.midnight = 0; 
                                                                v.morning = this.nightSky_LightFrequencies.r;
                                                                v.noon = this.nightSky_LightFrequencies.g;
                                                                v.afternoon = this.nightSky_LightFrequencies.b;
                                                                return 3;
                case ModBit.nightSky_Radii:                     v.midnight = 0; 
                                                                v.morning = this.nightSky_Radii.planet;
                                                                v.noon = this.nightSky_Radii.atmosphere;
                                                                v.afternoon = this.nightSky_Radii.camera;
                                                                return 3;
                // The chained assignment sets noon, afternoon and midnight to zero, and the single
                // value goes into morning. This holds for every case down to the default, each
                // returning 1.
                case ModBit.cloud_Cover:                        v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.cloud_Cover;
                                                                return 1;
                case ModBit.cloud_GlowVariance:                 v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.cloud_GlowVariance;
                                                                return 1;
                case ModBit.cloud_NearCover:                    v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.cloud_NearCover;
                                                                return 1;
                case ModBit.cloud_NearGlowVariance:             v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.cloud_NearGlowVariance;
                                                                return 1;
                case ModBit.cloud_NearPrecipitationLevel:       v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.cloud_NearPrecipitationLevel;
                                                                return 1;
                case ModBit.cloud_NearViewDistance:             v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.cloud_NearViewDistance;
                                                                return 1;
                case ModBit.cloud_PrecipitationLevel:           v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.cloud_PrecipitationLevel;
                                                                return 1;
                case ModBit.cloud_ViewDistance:                 v.midnight = v.afternoon = v.noon = 0;
                                                                v.morning = this.cloud_ViewDistance;
                                                                return 1;
                case ModBit.daySky_LightBrightness:             v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.daySky_LightBrightness;
                                                                return 1;
                case ModBit.moon_Size:                          v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.moon_Size;
                                                                return 1;
                // Day and night light brightness are separate members, and each is copied on its
                // own into morning.
                case ModBit.nightSky_LightBrightness:           v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.nightSky_LightBrightness;
                                                                return 1;
                case ModBit.rainCloud_Cover:                    v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.rainCloud_Cover;
                                                                return 1;
                case ModBit.weather_DropletLevel:               v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.weather_DropletLevel;
                                                                return 1;
                case ModBit.weather_HeavyRainLevel:             v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.weather_HeavyRainLevel;
                                                                return 1;
                // weather_LightningFrequency is treated like the other scalars, with no special
                // scaling or conversion on the way into morning.
                case ModBit.weather_LightningFrequency:         v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.weather_LightningFrequency;
                                                                return 1;
                case ModBit.weather_LightRainLevel:             v.midnight = v.afternoon = v.noon = 0; 
                                                                v.morning = this.weather_LightRainLevel;
                                                                return 1;
                // For members not listed above, all four fields are set to zero, so v is assigned
                // on every path through the switch.
                default:                                        v.morning = v.noon = v.afternoon = v.midnight = 0; 
                                                                // As in the fog overload, only the return of 0
                                                                // separates an unrecognized member from a recognized
                                                                // one whose values are all zero.
                                                                return 0;
            }
        }
        /// <summary>
        /// Interpret the member as a scattering struct.
        /// </summary>
        /// <param name="member">The member to interpret.</param>
        /// <param name="v">Temporary scattering struct.</param>
        /// <returns>
        /// An integer signal demonstrating the number of paramaters
        /// involved in the member. Will be zero if unrecognized.
        /// </returns>
        public int Get(ModBit member, out scattering_t v)
        {
            // scattering_t has five fields, filled in the order rayleighConstant,
            // rayleighScaleDepth, mieConstant, mieAsymmetryFactor, maxDistance. Six-component
            // members lose their last component, while members with five or fewer fit completely
            // and the remaining fields are set to zero. The field names only fit the day and night
            // scattering members. For every other member they are positional slots.
            switch (member)
            {
                // The first five channels are copied: color0's r, g and b, then color1's r and g.
                // color1's b is dropped while the call still returns 6.
                case ModBit.cloud_ColorVariance:                v.rayleighConstant = this.cloud_ColorVariance.color0.r;
                                                                v.rayleighScaleDepth = this.cloud_ColorVariance.color0.g;
                                                                v.mieConstant = this.cloud_ColorVariance.color0.b;
                                                                v.mieAsymmetryFactor = this.cloud_ColorVariance.color1.r;
                                                                v.maxDistance = this.cloud_ColorVariance.color1.g; 
                                                                return 6;
                // Same five-of-six mapping as cloud_ColorVariance, read from the near-cloud field.
                case ModBit.cloud_NearColorVariance:            v.rayleighConstant = this.cloud_NearColorVariance.color0.r;
                                                                v.rayleighScaleDepth = this.cloud_NearColorVariance.color0.g;
                                                                v.mieConstant = this.cloud_NearColorVariance.color0.b;
                                                                v.mieAsymmetryFactor = this.cloud_NearColorVariance.color1.r;
                                                                v.maxDistance = this.cloud_NearColorVariance.color1.g; 
                                                                return 6;
                // The fog's first five components go into the scattering fields by position, so
                // rayleighConstant holds density and maxDistance holds value. The fog's alpha, its
                // sixth component, is not copied.
                case ModBit.weather_Fog:                        v.rayleighConstant = this.weather_Fog.density;
                                                                v.rayleighScaleDepth = this.weather_Fog.angle;
                                                                v.mieConstant = this.weather_Fog.mix;
                                                                v.mieAsymmetryFactor = this.weather_Fog.desaturation;
                                                                v.maxDistance= this.weather_Fog.value; 
                                                                return 6;
                // Only the two scattering members copy into fields with matching names. The result
                // equals the stored day-sky scattering and fills all five fields.
                case ModBit.daySky_Scattering:                  v.rayleighConstant = this.daySky_Scattering.rayleighConstant;
                                                                v.rayleighScaleDepth = this.daySky_Scattering.rayleighScaleDepth;
                                                                v.mieConstant = this.daySky_Scattering.mieConstant;
                                                                v.mieAsymmetryFactor = this.daySky_Scattering.mieAsymmetryFactor;
                                                                v.maxDistance = this.daySky_Scattering.maxDistance; 
                                                                return 5;
                // Same one-to-one copy as daySky_Scattering, read from the night-sky field.
                case ModBit.nightSky_Scattering:                v.rayleighConstant = this.nightSky_Scattering.rayleighConstant;
                                                                v.rayleighScaleDepth = this.nightSky_Scattering.rayleighScaleDepth;
                                                                v.mieConstant = this.nightSky_Scattering.mieConstant;
                                                                v.mieAsymmetryFactor = this.nightSky_Scattering.mieAsymmetryFactor;
                                                                v.maxDistance = this.nightSky_Scattering.maxDistance; 
                                                                return 5;
                // A four-component member leaves only maxDistance unused, so it is set to zero.
                // Example: luminanceIntensity 0.8 ends up in mieAsymmetryFactor, maxDistance is 0,
                // and the call returns 4.
                case ModBit.daySky_LightIntensity:              v.maxDistance = 0; 
                                                                v.rayleighConstant = this.daySky_LightIntensity.directMix;
                                                                v.rayleighScaleDepth = this.daySky_LightIntensity.directIntensity;
                                                                v.mieConstant = this.daySky_LightIntensity.luminanceMix;
                                                                v.mieAsymmetryFactor = this.daySky_LightIntensity.luminanceIntensity; 
                                                                return 4;
                // Same four-field mapping as daySky_LightIntensity, read from the night-sky field.
                case ModBit.nightSky_LightIntensity:            v.maxDistance = 0; 
                                                                v.rayleighConstant = this.nightSky_LightIntensity.directMix;
                                                                v.rayleighScaleDepth = this.nightSky_LightIntensity.directIntensity;
                                                                v.mieConstant = this.nightSky_LightIntensity.luminanceMix;
                                                                v.mieAsymmetryFactor = this.nightSky_LightIntensity.luminanceIntensity; 
                                                                return 4;
                // The ambient intensity maps like the day and night light intensities, with
                // maxDistance set to zero.
                case ModBit.sky_ambientIntensity:               v.maxDistance = 0; 
                                                                v.rayleighConstant = this.sky_ambientIntensity.directMix;
                                                                v.rayleighScaleDepth = this.sky_ambientIntensity.directIntensity;
                                                                v.mieConstant = this.sky_ambientIntensity.luminanceMix;
                                                                v.mieAsymmetryFactor = this.sky_ambientIntensity.luminanceIntensity; 
                                                                return 4;
                // For three-component members the last two fields, mieAsymmetryFactor and
                // maxDistance, are set to zero. x, y and z fill rayleighConstant,
                // rayleighScaleDepth and mieConstant.
                case ModBit.cloud_NearSpeed:                    v.maxDistance = v.mieAsymmetryFactor = 0; 
                                                                v.rayleighConstant = this.cloud_NearSpeed.x;
                                                                v.rayleighScaleDepth = this.cloud_NearSpeed.y;
                                                                v.mieConstant = this.cloud_NearSpeed.z;
                                                                return 3;
                case ModBit.cloud_Speed:                        v.maxDistance = v.mieAsymmetryFactor = 0; 
                                                                v.rayleighConstant = this.cloud_Speed.x;
                                                                v.rayleighScaleDepth = this.cloud_Speed.y;
                                                                v.mieConstant = this.cloud_Speed.z;
                                                                return 3;
                // The r, g, b frequencies take the first three scattering fields by position, and
                // the last two are set to zero.
                case ModBit.daySky_LightFrequencies:            v.maxDistance = v.mieAsymmetryFactor = 0; 
                                                                v.rayleighConstant = this.daySky_LightFrequencies.r;
                                                                v.rayleighScaleDepth = this.daySky_LightFrequencies.g;
                                                                v.mieConstant = this.daySky_LightFrequencies.b;
                                                                return 3;
                // The radii fill the first three fields in the order planet, atmosphere, camera. A
                // radius therefore ends up in fields named after scattering constants.
                case ModBit.daySky_Radii:                       v.maxDistance = v.mieAsymmetryFactor = 0; 
                                                                v.rayleighConstant = this.daySky_Radii.planet;
                                                                v.rayleighScaleDepth = this.daySky_Radii.atmosphere;
                                                                v.mieConstant = this.daySky_Radii.camera;
                                                                return 3;
                case ModBit.nightSky_LightFrequencies:          v.maxDistance = v.mieAsymmetryFactor = 0; 
                                                                v.rayleighConstant = this.nightSky_LightFrequencies.r;
                                                                v.rayleighScaleDepth = this.nightSky_LightFrequencies.g;
                                                                v.mieConstant = this.nightSky_LightFrequencies.b;
                                                                return 3;
                case ModBit.nightSky_Radii:                     v.maxDistance = v.mieAsymmetryFactor = 0; 
                                                                v.rayleighConstant = this.nightSky_Radii.planet;
                                                                v.rayleighScaleDepth = this.nightSky_Radii.atmosphere;
                                                                v.mieConstant = this.nightSky_Radii.camera;
                                                                return 3;
                // The chained assignment sets the four trailing fields to zero, and the single
                // value goes into rayleighConstant. Every case down to the default follows this
                // pattern and returns 1.
                case ModBit.cloud_Cover:                        v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0; 
                                                                v.rayleighConstant = this.cloud_Cover;
                                                                return 1;
                case ModBit.cloud_GlowVariance:                 v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0; 
                                                                v.rayleighConstant = this.cloud_GlowVariance;
                                                                return 1;
                case ModBit.cloud_NearCover:                    v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0; 
                                                                v.rayleighConstant = this.cloud_NearCover;
                                                                return 1;
                case ModBit.cloud_NearGlowVariance:             v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.cloud_NearGlowVariance;
                                                                return 1;
                case ModBit.cloud_NearPrecipitationLevel:       v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.cloud_NearPrecipitationLevel;
                                                                return 1;
                case ModBit.cloud_NearViewDistance:             v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.cloud_NearViewDistance;
                                                                return 1;
                case ModBit.cloud_PrecipitationLevel:           v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.cloud_PrecipitationLevel;
                                                                return 1;
                case ModBit.cloud_ViewDistance:                 v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.cloud_ViewDistance;
                                                                return 1;
                case ModBit.daySky_LightBrightness:             v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.daySky_LightBrightness;
                                                                return 1;
                case ModBit.moon_Size:                          v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.moon_Size;
                                                                return 1;
                // nightSky_LightBrightness is copied the same way as daySky_LightBrightness, into
                // rayleighConstant alone.
                case ModBit.nightSky_LightBrightness:           v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.nightSky_LightBrightness;
                                                                return 1;
                case ModBit.rainCloud_Cover:                    v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.rainCloud_Cover;
                                                                return 1;
                case ModBit.weather_DropletLevel:               v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.weather_DropletLevel;
                                                                return 1;
                case ModBit.weather_HeavyRainLevel:             v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.weather_HeavyRainLevel;
                                                                return 1;
                // The lightning frequency is copied unchanged, with no conversion on the way into
                // rayleighConstant.
                case ModBit.weather_LightningFrequency:         v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.weather_LightningFrequency;
                                                                return 1;
                case ModBit.weather_LightRainLevel:             v.maxDistance = v.mieAsymmetryFactor = v.mieConstant = v.rayleighScaleDepth = 0;
                                                                v.rayleighConstant = this.weather_LightRainLevel;
                                                                return 1;
                // For unrecognized members all five fields are set to zero, so the out parameter
                // is assigned on every path.
                default:                                        v.rayleighConstant = v.rayleighScaleDepth = v.mieConstant = v.mieAsymmetryFactor = v.maxDistance = 0; 
                                                                // A return of 0 is the signal to ignore v. No
                                                                // exception is thrown for an unknown member.
                                                                return 0;
            }
        }
    }
}
