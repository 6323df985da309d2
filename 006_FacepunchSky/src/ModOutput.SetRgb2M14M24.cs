/*
 * Writes values into fields of a ModOutput. A ModBit selector picks the destination, and the
 * source is one of three shapes: rgb2_t, M14 or M24. Each of the five Set overloads is a switch
 * over the same thirty members. It copies source components in a fixed order into the
 * destination's sub-fields and returns the count its case gives that member: 6, 5, 4, 3 or 1, or 0
 * when no case matches. That count per member is identical in every overload, so callers can treat
 * it as the member's width whatever the source type. Because ModOutput is a struct, Set changes
 * the instance it is called on, and a call made on a copy changes only that copy.
 */
using System;
using Facepunch.Sky.Structs;
namespace Facepunch.Sky
{
    public partial struct ModOutput : IEquatable<ModOutput>
    {
        /// <summary>
        /// Treats the source as six components in the order color0.r, color0.g, color0.b, color1.r,
        /// color1.g, color1.b. It hands the first N of them, in that order, to the selected
        /// member's sub-fields, where N is the returned count; the rest are ignored. Example:
        /// color0=(0.1,0.2,0.3) and color1=(0.4,0.5,0.6) sent to daySky_LightIntensity set
        /// directMix 0.1, directIntensity 0.2, luminanceMix 0.3 and luminanceIntensity 0.4. The
        /// values 0.5 and 0.6 are dropped, and the call returns 4.
        /// </summary>
        public int Set(ModBit member, rgb2_t v)
        {
            // Case order carries no meaning, because each ModBit constant appears once and C#
            // matches exactly one case. The cases are grouped by descending count only so that
            // members of equal width sit together.
            switch (member)
            {
                // Both colour-variance members take all six components, so each source channel
                // lands in the same named channel of the destination.
                case ModBit.cloud_ColorVariance: this.cloud_ColorVariance.color0.r = v.color0.r; this.cloud_ColorVariance.color0.g = v.color0.g; this.cloud_ColorVariance.color0.b = v.color0.b; this.cloud_ColorVariance.color1.r = v.color1.r; this.cloud_ColorVariance.color1.g = v.color1.g; this.cloud_ColorVariance.color1.b = v.color1.b; return 6;
                case ModBit.cloud_NearColorVariance: this.cloud_NearColorVariance.color0.r = v.color0.r; this.cloud_NearColorVariance.color0.g = v.color0.g; this.cloud_NearColorVariance.color0.b = v.color0.b; this.cloud_NearColorVariance.color1.r = v.color1.r; this.cloud_NearColorVariance.color1.g = v.color1.g; this.cloud_NearColorVariance.color1.b = v.color1.b; return 6;
                // Fog uses all six components as named parameters, not colour channels. Source
                // color0 supplies density, angle and mix, and color1 supplies desaturation, value
                // and alpha, so the channel a caller fills decides which fog parameter it sets.
                case ModBit.weather_Fog: this.weather_Fog.density = v.color0.r; this.weather_Fog.angle = v.color0.g; this.weather_Fog.mix = v.color0.b; this.weather_Fog.desaturation = v.color1.r; this.weather_Fog.value = v.color1.g; this.weather_Fog.alpha = v.color1.b; return 6;
                // Scattering takes five components, so source color1.b is never read. Only the
                // five listed sub-fields of the destination change.
                case ModBit.daySky_Scattering: this.daySky_Scattering.rayleighConstant = v.color0.r; this.daySky_Scattering.rayleighScaleDepth = v.color0.g; this.daySky_Scattering.mieConstant = v.color0.b; this.daySky_Scattering.mieAsymmetryFactor = v.color1.r; this.daySky_Scattering.maxDistance = v.color1.g; return 5;
                case ModBit.nightSky_Scattering: this.nightSky_Scattering.rayleighConstant = v.color0.r; this.nightSky_Scattering.rayleighScaleDepth = v.color0.g; this.nightSky_Scattering.mieConstant = v.color0.b; this.nightSky_Scattering.mieAsymmetryFactor = v.color1.r; this.nightSky_Scattering.maxDistance = v.color1.g; return 5;
                // The two light-intensity members and sky_ambientIntensity use the same four
                // sub-field names with the same mapping. A source prepared for one therefore means
                // the same thing for the others, and color1.g and color1.b are ignored.
                case ModBit.daySky_LightIntensity: this.daySky_LightIntensity.directMix = v.color0.r; this.daySky_LightIntensity.directIntensity = v.color0.g; this.daySky_LightIntensity.luminanceMix = v.color0.b; this.daySky_LightIntensity.luminanceIntensity = v.color1.r; return 4;
                case ModBit.nightSky_LightIntensity: this.nightSky_LightIntensity.directMix = v.color0.r; this.nightSky_LightIntensity.directIntensity = v.color0.g; this.nightSky_LightIntensity.luminanceMix = v.color0.b; this.nightSky_LightIntensity.luminanceIntensity = v.color1.r; return 4;
                case ModBit.sky_ambientIntensity: this.sky_ambientIntensity.directMix = v.color0.r; this.sky_ambientIntensity.directIntensity = v.color0.g; this.sky_ambientIntensity.luminanceMix = v.color0.b; this.sky_ambientIntensity.luminanceIntensity = v.color1.r; return 4;
                // Three-component members read from color0 only, so all of color1 has no effect on
                // them.
                case ModBit.cloud_NearSpeed: this.cloud_NearSpeed.x = v.color0.r; this.cloud_NearSpeed.y = v.color0.g; this.cloud_NearSpeed.z = v.color0.b; return 3;
                case ModBit.cloud_Speed: this.cloud_Speed.x = v.color0.r; this.cloud_Speed.y = v.color0.g; this.cloud_Speed.z = v.color0.b; return 3;
                case ModBit.daySky_LightFrequencies: this.daySky_LightFrequencies.r = v.color0.r; this.daySky_LightFrequencies.g = v.color0.g; this.daySky_LightFrequencies.b = v.color0.b; return 3;
                case ModBit.daySky_Radii: this.daySky_Radii.planet = v.color0.r; this.daySky_Radii.atmosphere = v.color0.g; this.daySky_Radii.camera = v.color0.b; return 3;
                case ModBit.nightSky_LightFrequencies: this.nightSky_LightFrequencies.r = v.color0.r; this.nightSky_LightFrequencies.g = v.color0.g; this.nightSky_LightFrequencies.b = v.color0.b; return 3;
                case ModBit.nightSky_Radii: this.nightSky_Radii.planet = v.color0.r; this.nightSky_Radii.atmosphere = v.color0.g; this.nightSky_Radii.camera = v.color0.b; return 3;
                // From here down, every member is a single value taken from color0.r, and the case
                // returns 1. The other five source components are ignored.
                case ModBit.cloud_Cover: this.cloud_Cover = v.color0.r; return 1;
                case ModBit.cloud_GlowVariance: this.cloud_GlowVariance = v.color0.r; return 1;
                case ModBit.cloud_NearCover: this.cloud_NearCover = v.color0.r; return 1;
                case ModBit.cloud_NearGlowVariance: this.cloud_NearGlowVariance = v.color0.r; return 1;
                case ModBit.cloud_NearPrecipitationLevel: this.cloud_NearPrecipitationLevel = v.color0.r; return 1;
                case ModBit.cloud_NearViewDistance: this.cloud_NearViewDistance = v.color0.r; return 1;
                case ModBit.cloud_PrecipitationLevel: this.cloud_PrecipitationLevel = v.color0.r; return 1;
                case ModBit.cloud_ViewDistance: this.cloud_ViewDistance = v.color0.r; return 1;
                case ModBit.daySky_LightBrightness: this.daySky_LightBrightness = v.color0.r; return 1;
                case ModBit.moon_Size: this.moon_Size = v.color0.r; return 1;
                case ModBit.nightSky_LightBrightness: this.nightSky_LightBrightness = v.color0.r; return 1;
                case ModBit.rainCloud_Cover: this.rainCloud_Cover = v.color0.r; return 1;
                case ModBit.weather_DropletLevel: this.weather_DropletLevel = v.color0.r; return 1;
                case ModBit.weather_HeavyRainLevel: this.weather_HeavyRainLevel = v.color0.r; return 1;
                case ModBit.weather_LightningFrequency: this.weather_LightningFrequency = v.color0.r; return 1;
                case ModBit.weather_LightRainLevel: this.weather_LightRainLevel = v.color0.r; return 1;
                // Any ModBit value not listed ends here, including an undefined number cast to
                // ModBit, which C# allows for enums. The struct is left exactly as it was, and the
                // zero return is the only sign that nothing was written.
                default: return 0;
            }
        }
        /// <summary>
        /// Reads at most four components, v.a.x, v.b.x, v.c.x and v.d.x in that order, into the
        /// selected member's sub-fields, and reads nothing else from v. The ref form lets a caller
        /// pass its own M14 without the argument being copied for the call; this method only reads
        /// from it.
        /// </summary>
        public int Set(ModBit member, ref M14 v)
        {
            // Matches members exactly as the rgb2_t overload does and returns the same count per
            // member. An unmatched selector writes nothing and returns 0.
            switch (member)
            {
                // For the colour-variance members the four components fill color0.r, color0.g,
                // color0.b and color1.r. The destination's color1.g and color1.b keep whatever
                // they held before the call.
                case ModBit.cloud_ColorVariance: this.cloud_ColorVariance.color0.r = v.a.x; this.cloud_ColorVariance.color0.g = v.b.x; this.cloud_ColorVariance.color0.b = v.c.x; this.cloud_ColorVariance.color1.r = v.d.x; return 6;
                case ModBit.cloud_NearColorVariance: this.cloud_NearColorVariance.color0.r = v.a.x; this.cloud_NearColorVariance.color0.g = v.b.x; this.cloud_NearColorVariance.color0.b = v.c.x; this.cloud_NearColorVariance.color1.r = v.d.x; return 6;
                // Fog gets density, angle, mix and desaturation from the four components, while
                // value and alpha keep their earlier values.
                case ModBit.weather_Fog: this.weather_Fog.density = v.a.x; this.weather_Fog.angle = v.b.x; this.weather_Fog.mix = v.c.x; this.weather_Fog.desaturation = v.d.x; return 6;
                // Only four components are read, so the four listed scattering fields change and
                // maxDistance keeps its earlier value.
                case ModBit.daySky_Scattering: this.daySky_Scattering.rayleighConstant = v.a.x; this.daySky_Scattering.rayleighScaleDepth = v.b.x; this.daySky_Scattering.mieConstant = v.c.x; this.daySky_Scattering.mieAsymmetryFactor = v.d.x; return 5;
                case ModBit.nightSky_Scattering: this.nightSky_Scattering.rayleighConstant = v.a.x; this.nightSky_Scattering.rayleighScaleDepth = v.b.x; this.nightSky_Scattering.mieConstant = v.c.x; this.nightSky_Scattering.mieAsymmetryFactor = v.d.x; return 5;
                // Example: a.x=1, b.x=2, c.x=3 and d.x=4 sent to daySky_LightIntensity give
                // directMix 1, directIntensity 2, luminanceMix 3 and luminanceIntensity 4, and the
                // call returns 4.
                case ModBit.daySky_LightIntensity: this.daySky_LightIntensity.directMix = v.a.x; this.daySky_LightIntensity.directIntensity = v.b.x; this.daySky_LightIntensity.luminanceMix = v.c.x; this.daySky_LightIntensity.luminanceIntensity = v.d.x; return 4;
                case ModBit.nightSky_LightIntensity: this.nightSky_LightIntensity.directMix = v.a.x; this.nightSky_LightIntensity.directIntensity = v.b.x; this.nightSky_LightIntensity.luminanceMix = v.c.x; this.nightSky_LightIntensity.luminanceIntensity = v.d.x; return 4;
                case ModBit.sky_ambientIntensity: this.sky_ambientIntensity.directMix = v.a.x; this.sky_ambientIntensity.directIntensity = v.b.x; this.sky_ambientIntensity.luminanceMix = v.c.x; this.sky_ambientIntensity.luminanceIntensity = v.d.x; return 4;
                // Three-component members never read v.d.x, so whatever it holds has no effect on
                // speed, light-frequency or radii members.
                case ModBit.cloud_NearSpeed: this.cloud_NearSpeed.x = v.a.x; this.cloud_NearSpeed.y = v.b.x; this.cloud_NearSpeed.z = v.c.x; return 3;
                case ModBit.cloud_Speed: this.cloud_Speed.x = v.a.x; this.cloud_Speed.y = v.b.x; this.cloud_Speed.z = v.c.x; return 3;
                case ModBit.daySky_LightFrequencies: this.daySky_LightFrequencies.r = v.a.x; this.daySky_LightFrequencies.g = v.b.x; this.daySky_LightFrequencies.b = v.c.x; return 3;
                case ModBit.daySky_Radii: this.daySky_Radii.planet = v.a.x; this.daySky_Radii.atmosphere = v.b.x; this.daySky_Radii.camera = v.c.x; return 3;
                case ModBit.nightSky_LightFrequencies: this.nightSky_LightFrequencies.r = v.a.x; this.nightSky_LightFrequencies.g = v.b.x; this.nightSky_LightFrequencies.b = v.c.x; return 3;
                case ModBit.nightSky_Radii: this.nightSky_Radii.planet = v.a.x; this.nightSky_Radii.atmosphere = v.b.x; this.nightSky_Radii.camera = v.c.x; return 3;
                // Each single-value member takes v.a.x, and v.b.x, v.c.x and v.d.x are not read.
                case ModBit.cloud_Cover: this.cloud_Cover = v.a.x; return 1;
                case ModBit.cloud_GlowVariance: this.cloud_GlowVariance = v.a.x; return 1;
                case ModBit.cloud_NearCover: this.cloud_NearCover = v.a.x; return 1;
                case ModBit.cloud_NearGlowVariance: this.cloud_NearGlowVariance = v.a.x; return 1;
                case ModBit.cloud_NearPrecipitationLevel: this.cloud_NearPrecipitationLevel = v.a.x; return 1;
                case ModBit.cloud_NearViewDistance: this.cloud_NearViewDistance = v.a.x; return 1;
                case ModBit.cloud_PrecipitationLevel: this.cloud_PrecipitationLevel = v.a.x; return 1;
                case ModBit.cloud_ViewDistance: this.cloud_ViewDistance = v.a.x; return 1;
                case ModBit.daySky_LightBrightness: this.daySky_LightBrightness = v.a.x; return 1;
                case ModBit.moon_Size: this.moon_Size = v.a.x; return 1;
                case ModBit.nightSky_LightBrightness: this.nightSky_LightBrightness = v.a.x; return 1;
                case ModBit.rainCloud_Cover: this.rainCloud_Cover = v.a.x; return 1;
                case ModBit.weather_DropletLevel: this.weather_DropletLevel = v.a.x; return 1;
                case ModBit.weather_HeavyRainLevel: this.weather_HeavyRainLevel = v.a.x; return 1;
                case ModBit.weather_LightningFrequency: this.weather_LightningFrequency = v.a.x; return 1;
                case ModBit.weather_LightRainLevel: this.weather_LightRainLevel = v.a.x; return 1;
                // Unmatched selectors leave the struct untouched and return 0, the same as in the
                // other overloads.
                default: return 0;
            }
        }
        /// <summary>
        /// Repeats the ref M14 overload case for case, but v arrives as a copy. C# picks the ref
        /// overload only when the caller writes ref, and picks this one otherwise. When a member is
        /// added or remapped, both M14 bodies must be changed the same way, or the two call forms
        /// will write different fields.
        /// </summary>
        public int Set(ModBit member, M14 v)
        {
            // The switch order and every returned count match the ref M14 version above.
            switch (member)
            {
                // As in the ref form, only color0.r, color0.g, color0.b and color1.r of the
                // colour-variance destination are written.
                case ModBit.cloud_ColorVariance: this.cloud_ColorVariance.color0.r = v.a.x; this.cloud_ColorVariance.color0.g = v.b.x; this.cloud_ColorVariance.color0.b = v.c.x; this.cloud_ColorVariance.color1.r = v.d.x; return 6;
                case ModBit.cloud_NearColorVariance: this.cloud_NearColorVariance.color0.r = v.a.x; this.cloud_NearColorVariance.color0.g = v.b.x; this.cloud_NearColorVariance.color0.b = v.c.x; this.cloud_NearColorVariance.color1.r = v.d.x; return 6;
                // Fog value and alpha are not touched here, as in the ref form.
                case ModBit.weather_Fog: this.weather_Fog.density = v.a.x; this.weather_Fog.angle = v.b.x; this.weather_Fog.mix = v.c.x; this.weather_Fog.desaturation = v.d.x; return 6;
                // The four scattering fields come from v.a.x, v.b.x, v.c.x and v.d.x, and
                // maxDistance is left as it was.
                case ModBit.daySky_Scattering: this.daySky_Scattering.rayleighConstant = v.a.x; this.daySky_Scattering.rayleighScaleDepth = v.b.x; this.daySky_Scattering.mieConstant = v.c.x; this.daySky_Scattering.mieAsymmetryFactor = v.d.x; return 5;
                case ModBit.nightSky_Scattering: this.nightSky_Scattering.rayleighConstant = v.a.x; this.nightSky_Scattering.rayleighScaleDepth = v.b.x; this.nightSky_Scattering.mieConstant = v.c.x; this.nightSky_Scattering.mieAsymmetryFactor = v.d.x; return 5;
                case ModBit.daySky_LightIntensity: this.daySky_LightIntensity.directMix = v.a.x; this.daySky_LightIntensity.directIntensity = v.b.x; this.daySky_LightIntensity.luminanceMix = v.c.x; this.daySky_LightIntensity.luminanceIntensity = v.d.x; return 4;
                case ModBit.nightSky_LightIntensity: this.nightSky_LightIntensity.directMix = v.a.x; this.nightSky_LightIntensity.directIntensity = v.b.x; this.nightSky_LightIntensity.luminanceMix = v.c.x; this.nightSky_LightIntensity.luminanceIntensity = v.d.x; return 4;
                case ModBit.sky_ambientIntensity: this.sky_ambientIntensity.directMix = v.a.x; this.sky_ambientIntensity.directIntensity = v.b.x; this.sky_ambientIntensity.luminanceMix = v.c.x; this.sky_ambientIntensity.luminanceIntensity = v.d.x; return 4;
                // v.d.x is not read for any three-component member.
                case ModBit.cloud_NearSpeed: this.cloud_NearSpeed.x = v.a.x; this.cloud_NearSpeed.y = v.b.x; this.cloud_NearSpeed.z = v.c.x; return 3;
                case ModBit.cloud_Speed: this.cloud_Speed.x = v.a.x; this.cloud_Speed.y = v.b.x; this.cloud_Speed.z = v.c.x; return 3;
                case ModBit.daySky_LightFrequencies: this.daySky_LightFrequencies.r = v.a.x; this.daySky_LightFrequencies.g = v.b.x; this.daySky_LightFrequencies.b = v.c.x; return 3;
                case ModBit.daySky_Radii: this.daySky_Radii.planet = v.a.x; this.daySky_Radii.atmosphere = v.b.x; this.daySky_Radii.camera = v.c.x; return 3;
                case ModBit.nightSky_LightFrequencies: this.nightSky_LightFrequencies.r = v.a.x; this.nightSky_LightFrequencies.g = v.b.x; this.nightSky_LightFrequencies.b = v.c.x; return 3;
                case ModBit.nightSky_Radii: this.nightSky_Radii.planet = v.a.x; this.nightSky_Radii.atmosphere = v.b.x; this.nightSky_Radii.camera = v.c.x; return 3;
                // The single-value members all read v.a.x alone.
                case ModBit.cloud_Cover: this.cloud_Cover = v.a.x; return 1;
                case ModBit.cloud_GlowVariance: this.cloud_GlowVariance = v.a.x; return 1;
                case ModBit.cloud_NearCover: this.cloud_NearCover = v.a.x; return 1;
                case ModBit.cloud_NearGlowVariance: this.cloud_NearGlowVariance = v.a.x; return 1;
                case ModBit.cloud_NearPrecipitationLevel: this.cloud_NearPrecipitationLevel = v.a.x; return 1;
                case ModBit.cloud_NearViewDistance: this.cloud_NearViewDistance = v.a.x; return 1;
                case ModBit.cloud_PrecipitationLevel: this.cloud_PrecipitationLevel = v.a.x; return 1;
                case ModBit.cloud_ViewDistance: this.cloud_ViewDistance = v.a.x; return 1;
                case ModBit.daySky_LightBrightness: this.daySky_LightBrightness = v.a.x; return 1;
                case ModBit.moon_Size: this.moon_Size = v.a.x; return 1;
                case ModBit.nightSky_LightBrightness: this.nightSky_LightBrightness = v.a.x; return 1;
                case ModBit.rainCloud_Cover: this.rainCloud_Cover = v.a.x; return 1;
                case ModBit.weather_DropletLevel: this.weather_DropletLevel = v.a.x; return 1;
                case ModBit.weather_HeavyRainLevel: this.weather_HeavyRainLevel = v.a.x; return 1;
                case ModBit.weather_LightningFrequency: this.weather_LightningFrequency = v.a.x; return 1;
                case ModBit.weather_LightRainLevel: this.weather_LightRainLevel = v.a.x; return 1;
                // Returning 0 here lets callers detect an unmatched selector no matter which
                // overload they used.
                default: return 0;
            }
        }
        /// <summary>
        /// Reads six components pairwise in the order v.a.x, v.a.y, v.b.x, v.b.y, v.c.x, v.c.y. It
        /// feeds the first N of them into the selected member's sub-fields, N being the returned
        /// count. Example: a=(1,2), b=(3,4) and c=(5,6) sent to weather_Fog set density 1, angle 2,
        /// mix 3, desaturation 4, value 5 and alpha 6, and the call returns 6. As with M14, the ref
        /// form only avoids copying the argument and never writes to it.
        /// </summary>
        public int Set(ModBit member, ref M24 v)
        {
            // The member list and the count per member are the same as in the other overloads, and
            // an unmatched selector returns 0.
            switch (member)
            {
                // The pairs do not line up with the two colours. Pair a fills color0.r and
                // color0.g, pair b is split across color0.b and color1.r, and pair c fills
                // color1.g and color1.b.
                case ModBit.cloud_ColorVariance: this.cloud_ColorVariance.color0.r = v.a.x; this.cloud_ColorVariance.color0.g = v.a.y; this.cloud_ColorVariance.color0.b = v.b.x; this.cloud_ColorVariance.color1.r = v.b.y; this.cloud_ColorVariance.color1.g = v.c.x; this.cloud_ColorVariance.color1.b = v.c.y; return 6;
                case ModBit.cloud_NearColorVariance: this.cloud_NearColorVariance.color0.r = v.a.x; this.cloud_NearColorVariance.color0.g = v.a.y; this.cloud_NearColorVariance.color0.b = v.b.x; this.cloud_NearColorVariance.color1.r = v.b.y; this.cloud_NearColorVariance.color1.g = v.c.x; this.cloud_NearColorVariance.color1.b = v.c.y; return 6;
                // Fog takes all three pairs, so a caller sets parameters in pairs: density with
                // angle, mix with desaturation, and value with alpha.
                case ModBit.weather_Fog: this.weather_Fog.density = v.a.x; this.weather_Fog.angle = v.a.y; this.weather_Fog.mix = v.b.x; this.weather_Fog.desaturation = v.b.y; this.weather_Fog.value = v.c.x; this.weather_Fog.alpha = v.c.y; return 6;
                // Using the same a, b and c as above, daySky_Scattering gets maxDistance 5, never
                // reads c.y (6), and returns 5.
                case ModBit.daySky_Scattering: this.daySky_Scattering.rayleighConstant = v.a.x; this.daySky_Scattering.rayleighScaleDepth = v.a.y; this.daySky_Scattering.mieConstant = v.b.x; this.daySky_Scattering.mieAsymmetryFactor = v.b.y; this.daySky_Scattering.maxDistance = v.c.x; return 5;
                case ModBit.nightSky_Scattering: this.nightSky_Scattering.rayleighConstant = v.a.x; this.nightSky_Scattering.rayleighScaleDepth = v.a.y; this.nightSky_Scattering.mieConstant = v.b.x; this.nightSky_Scattering.mieAsymmetryFactor = v.b.y; this.nightSky_Scattering.maxDistance = v.c.x; return 5;
                // Four-component cases use the a and b pairs only, and pair c is never read.
                case ModBit.daySky_LightIntensity: this.daySky_LightIntensity.directMix = v.a.x; this.daySky_LightIntensity.directIntensity = v.a.y; this.daySky_LightIntensity.luminanceMix = v.b.x; this.daySky_LightIntensity.luminanceIntensity = v.b.y; return 4;
                case ModBit.nightSky_LightIntensity: this.nightSky_LightIntensity.directMix = v.a.x; this.nightSky_LightIntensity.directIntensity = v.a.y; this.nightSky_LightIntensity.luminanceMix = v.b.x; this.nightSky_LightIntensity.luminanceIntensity = v.b.y; return 4;
                case ModBit.sky_ambientIntensity: this.sky_ambientIntensity.directMix = v.a.x; this.sky_ambientIntensity.directIntensity = v.a.y; this.sky_ambientIntensity.luminanceMix = v.b.x; this.sky_ambientIntensity.luminanceIntensity = v.b.y; return 4;
                // z comes from v.b.x, so b.y and the whole c pair are ignored for three-component
                // members.
                case ModBit.cloud_NearSpeed: this.cloud_NearSpeed.x = v.a.x; this.cloud_NearSpeed.y = v.a.y; this.cloud_NearSpeed.z = v.b.x; return 3;
                case ModBit.cloud_Speed: this.cloud_Speed.x = v.a.x; this.cloud_Speed.y = v.a.y; this.cloud_Speed.z = v.b.x; return 3;
                case ModBit.daySky_LightFrequencies: this.daySky_LightFrequencies.r = v.a.x; this.daySky_LightFrequencies.g = v.a.y; this.daySky_LightFrequencies.b = v.b.x; return 3;
                case ModBit.daySky_Radii: this.daySky_Radii.planet = v.a.x; this.daySky_Radii.atmosphere = v.a.y; this.daySky_Radii.camera = v.b.x; return 3;
                case ModBit.nightSky_LightFrequencies: this.nightSky_LightFrequencies.r = v.a.x; this.nightSky_LightFrequencies.g = v.a.y; this.nightSky_LightFrequencies.b = v.b.x; return 3;
                case ModBit.nightSky_Radii: this.nightSky_Radii.planet = v.a.x; this.nightSky_Radii.atmosphere = v.a.y; this.nightSky_Radii.camera = v.b.x; return 3;
                // Single-value members read v.a.x only, so even v.a.y is ignored.
                case ModBit.cloud_Cover: this.cloud_Cover = v.a.x; return 1;
                case ModBit.cloud_GlowVariance: this.cloud_GlowVariance = v.a.x; return 1;
                case ModBit.cloud_NearCover: this.cloud_NearCover = v.a.x; return 1;
                case ModBit.cloud_NearGlowVariance: this.cloud_NearGlowVariance = v.a.x; return 1;
                case ModBit.cloud_NearPrecipitationLevel: this.cloud_NearPrecipitationLevel = v.a.x; return 1;
                case ModBit.cloud_NearViewDistance: this.cloud_NearViewDistance = v.a.x; return 1;
                case ModBit.cloud_PrecipitationLevel: this.cloud_PrecipitationLevel = v.a.x; return 1;
                case ModBit.cloud_ViewDistance: this.cloud_ViewDistance = v.a.x; return 1;
                case ModBit.daySky_LightBrightness: this.daySky_LightBrightness = v.a.x; return 1;
                case ModBit.moon_Size: this.moon_Size = v.a.x; return 1;
                case ModBit.nightSky_LightBrightness: this.nightSky_LightBrightness = v.a.x; return 1;
                case ModBit.rainCloud_Cover: this.rainCloud_Cover = v.a.x; return 1;
                case ModBit.weather_DropletLevel: this.weather_DropletLevel = v.a.x; return 1;
                case ModBit.weather_HeavyRainLevel: this.weather_HeavyRainLevel = v.a.x; return 1;
                case ModBit.weather_LightningFrequency: this.weather_LightningFrequency = v.a.x; return 1;
                case ModBit.weather_LightRainLevel: this.weather_LightRainLevel = v.a.x; return 1;
                // An unmatched selector leaves the struct unchanged and returns 0.
                default: return 0;
            }
        }
        /// <summary>
        /// Repeats the ref M24 overload case for case, with v passed as a copy. It is chosen when
        /// the caller does not write ref. Any change to the pair-to-field mapping has to be made in
        /// both M24 bodies to keep them in step.
        /// </summary>
        public int Set(ModBit member, M24 v)
        {
            // The switch order and the returned counts are the same as in the ref M24 version.
            switch (member)
            {
                // Pair b is again split between color0.b and color1.r, the same as in the ref
                // form.
                case ModBit.cloud_ColorVariance: this.cloud_ColorVariance.color0.r = v.a.x; this.cloud_ColorVariance.color0.g = v.a.y; this.cloud_ColorVariance.color0.b = v.b.x; this.cloud_ColorVariance.color1.r = v.b.y; this.cloud_ColorVariance.color1.g = v.c.x; this.cloud_ColorVariance.color1.b = v.c.y; return 6;
                case ModBit.cloud_NearColorVariance: this.cloud_NearColorVariance.color0.r = v.a.x; this.cloud_NearColorVariance.color0.g = v.a.y; this.cloud_NearColorVariance.color0.b = v.b.x; this.cloud_NearColorVariance.color1.r = v.b.y; this.cloud_NearColorVariance.color1.g = v.c.x; this.cloud_NearColorVariance.color1.b = v.c.y; return 6;
                case ModBit.weather_Fog: this.weather_Fog.density = v.a.x; this.weather_Fog.angle = v.a.y; this.weather_Fog.mix = v.b.x; this.weather_Fog.desaturation = v.b.y; this.weather_Fog.value = v.c.x; this.weather_Fog.alpha = v.c.y; return 6;
                // Scattering reads five components and ignores c.y, so maxDistance comes from
                // v.c.x.
                case ModBit.daySky_Scattering: this.daySky_Scattering.rayleighConstant = v.a.x; this.daySky_Scattering.rayleighScaleDepth = v.a.y; this.daySky_Scattering.mieConstant = v.b.x; this.daySky_Scattering.mieAsymmetryFactor = v.b.y; this.daySky_Scattering.maxDistance = v.c.x; return 5;
                case ModBit.nightSky_Scattering: this.nightSky_Scattering.rayleighConstant = v.a.x; this.nightSky_Scattering.rayleighScaleDepth = v.a.y; this.nightSky_Scattering.mieConstant = v.b.x; this.nightSky_Scattering.mieAsymmetryFactor = v.b.y; this.nightSky_Scattering.maxDistance = v.c.x; return 5;
                // The a and b pairs give directMix, directIntensity, luminanceMix and
                // luminanceIntensity in that order, and pair c is unused.
                case ModBit.daySky_LightIntensity: this.daySky_LightIntensity.directMix = v.a.x; this.daySky_LightIntensity.directIntensity = v.a.y; this.daySky_LightIntensity.luminanceMix = v.b.x; this.daySky_LightIntensity.luminanceIntensity = v.b.y; return 4;
                case ModBit.nightSky_LightIntensity: this.nightSky_LightIntensity.directMix = v.a.x; this.nightSky_LightIntensity.directIntensity = v.a.y; this.nightSky_LightIntensity.luminanceMix = v.b.x; this.nightSky_LightIntensity.luminanceIntensity = v.b.y; return 4;
                case ModBit.sky_ambientIntensity: this.sky_ambientIntensity.directMix = v.a.x; this.sky_ambientIntensity.directIntensity = v.a.y; this.sky_ambientIntensity.luminanceMix = v.b.x; this.sky_ambientIntensity.luminanceIntensity = v.b.y; return 4;
                // Three-component members take z from v.b.x and ignore v.b.y and pair c.
                case ModBit.cloud_NearSpeed: this.cloud_NearSpeed.x = v.a.x; this.cloud_NearSpeed.y = v.a.y; this.cloud_NearSpeed.z = v.b.x; return 3;
                case ModBit.cloud_Speed: this.cloud_Speed.x = v.a.x; this.cloud_Speed.y = v.a.y; this.cloud_Speed.z = v.b.x; return 3;
                case ModBit.daySky_LightFrequencies: this.daySky_LightFrequencies.r = v.a.x; this.daySky_LightFrequencies.g = v.a.y; this.daySky_LightFrequencies.b = v.b.x; return 3;
                case ModBit.daySky_Radii: this.daySky_Radii.planet = v.a.x; this.daySky_Radii.atmosphere = v.a.y; this.daySky_Radii.camera = v.b.x; return 3;
                case ModBit.nightSky_LightFrequencies: this.nightSky_LightFrequencies.r = v.a.x; this.nightSky_LightFrequencies.g = v.a.y; this.nightSky_LightFrequencies.b = v.b.x; return 3;
                case ModBit.nightSky_Radii: this.nightSky_Radii.planet = v.a.x; this.nightSky_Radii.atmosphere = v.a.y; this.nightSky_Radii.camera = v.b.x; return 3;
                // From here the single-value members take v.a.x and return 1.
                case ModBit.cloud_Cover: this.cloud_Cover = v.a.x; return 1;
                case ModBit.cloud_GlowVariance: this.cloud_GlowVariance = v.a.x; return 1;
                case ModBit.cloud_NearCover: this.cloud_NearCover = v.a.x; return 1;
                case ModBit.cloud_NearGlowVariance: this.cloud_NearGlowVariance = v.a.x; return 1;
                case ModBit.cloud_NearPrecipitationLevel: this.cloud_NearPrecipitationLevel = v.a.x; return 1;
                case ModBit.cloud_NearViewDistance: this.cloud_NearViewDistance = v.a.x; return 1;
                case ModBit.cloud_PrecipitationLevel: this.cloud_PrecipitationLevel = v.a.x; return 1;
                case ModBit.cloud_ViewDistance: this.cloud_ViewDistance = v.a.x; return 1;
                case ModBit.daySky_LightBrightness: this.daySky_LightBrightness = v.a.x; return 1;
                case ModBit.moon_Size: this.moon_Size = v.a.x; return 1;
                case ModBit.nightSky_LightBrightness: this.nightSky_LightBrightness = v.a.x; return 1;
                case ModBit.rainCloud_Cover: this.rainCloud_Cover = v.a.x; return 1;
                case ModBit.weather_DropletLevel: this.weather_DropletLevel = v.a.x; return 1;
                case ModBit.weather_HeavyRainLevel: this.weather_HeavyRainLevel = v.a.x; return 1;
                case ModBit.weather_LightningFrequency: this.weather_LightningFrequency = v.a.x; return 1;
                case ModBit.weather_LightRainLevel: this.weather_LightRainLevel = v.a.x; return 1;
                // Any selector not listed falls here, writes nothing, and returns 0.
                default: return 0;
            }
        }
    }
}
