/*
 * Copies one selected member of ModOutput into a fixed-size float block, so callers can read
 * members of different shapes through a single call. Two overloads share the same member list and
 * the same return counts. One fills an M24 (rows a to d of x and y, eight slots) and the other an
 * M34 (rows a to d of x, y and z, twelve slots). Each case lays the member's components out in
 * order starting at a.x, filling a row before moving to the next. It then zeroes every slot it
 * does not use and returns how many slots hold data. Members with no case yield an all-zero block
 * and a count of 0.
 */
using System;

namespace Facepunch.Sky
{
    public partial struct ModOutput : IEquatable<ModOutput>
    {
        /// <summary>
        /// Gets the value of a given member. Returns the number of elements written,
        /// or zero when the member is not known.
        /// </summary>
        public int Get(ModBit member, out Structs.M24 v)
        {
            // Each case clears the slots past the member's length and writes its components into
            // the rest, so every x and y slot of rows a to d is assigned on every path. Filled
            // slots run contiguously in the order a.x, a.y, b.x, b.y, c.x, c.y, d.x, d.y, so a
            // return of n means the first n slots in that order are data and the rest are 0.
            switch (member)
            {
                // Six values: the r, g, b of color0 and then of color1. With two slots per row,
                // color0.b spills into b.x and color1 starts at b.y, so rows do not line up with
                // colours, and only row d stays empty.
                case ModBit.cloud_ColorVariance:
                    // Only row d is unused here; the zeroed slots and the written slots never
                    // overlap, so the order of the two groups of writes does not affect the
                    // result.
                    v.d.x = v.d.y = 0f;
                    v.a.x = cloud_ColorVariance.color0.r;
                    v.a.y = cloud_ColorVariance.color0.g;
                    v.b.x = cloud_ColorVariance.color0.b;
                    v.b.y = cloud_ColorVariance.color1.r;
                    v.c.x = cloud_ColorVariance.color1.g;
                    v.c.y = cloud_ColorVariance.color1.b;
                    return 6;
                // Identical slot layout to cloud_ColorVariance but reading the near-cloud colour
                // pair, so a reader that decodes one can decode the other with the same indices.
                case ModBit.cloud_NearColorVariance:
                    v.d.x = v.d.y = 0f;
                    v.a.x = cloud_NearColorVariance.color0.r;
                    v.a.y = cloud_NearColorVariance.color0.g;
                    v.b.x = cloud_NearColorVariance.color0.b;
                    v.b.y = cloud_NearColorVariance.color1.r;
                    v.c.x = cloud_NearColorVariance.color1.g;
                    v.c.y = cloud_NearColorVariance.color1.b;
                    return 6;
                // The six fog fields occupy rows a to c here, while the M34 overload packs the
                // same six into rows a and b. The same field therefore sits under different row
                // names in the two layouts; for example, mix is b.x here but a.z there.
                case ModBit.weather_Fog:
                    v.d.x = v.d.y = 0f;
                    v.a.x = weather_Fog.density;
                    v.a.y = weather_Fog.angle;
                    v.b.x = weather_Fog.mix;
                    v.b.y = weather_Fog.desaturation;
                    v.c.x = weather_Fog.value;
                    v.c.y = weather_Fog.alpha;
                    return 6;
                // Five values, so c.y is the first unused slot. maxDistance is at flat index 4 and
                // lands in c.x, because 4 / 2 gives row 2 (c) and 4 % 2 gives x.
                case ModBit.daySky_Scattering:
                    // c.y is cleared together with row d because five values fill only half of row
                    // c.
                    v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = daySky_Scattering.rayleighConstant;
                    v.a.y = daySky_Scattering.rayleighScaleDepth;
                    v.b.x = daySky_Scattering.mieConstant;
                    v.b.y = daySky_Scattering.mieAsymmetryFactor;
                    v.c.x = daySky_Scattering.maxDistance;
                    return 5;
                // Night-sky scattering uses the same five-slot layout as daySky_Scattering.
                case ModBit.nightSky_Scattering:
                    v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = nightSky_Scattering.rayleighConstant;
                    v.a.y = nightSky_Scattering.rayleighScaleDepth;
                    v.b.x = nightSky_Scattering.mieConstant;
                    v.b.y = nightSky_Scattering.mieAsymmetryFactor;
                    v.c.x = nightSky_Scattering.maxDistance;
                    return 5;
                // Four values exactly fill rows a and b: the direct mix and intensity share row a,
                // and the luminance mix and intensity share row b.
                case ModBit.daySky_LightIntensity:
                    // Rows c and d are cleared in full, since four values never reach them.
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = daySky_LightIntensity.directMix;
                    v.a.y = daySky_LightIntensity.directIntensity;
                    v.b.x = daySky_LightIntensity.luminanceMix;
                    v.b.y = daySky_LightIntensity.luminanceIntensity;
                    return 4;
                // The night-sky and ambient light members that follow share this four-slot layout
                // and also return 4.
                case ModBit.nightSky_LightIntensity:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = nightSky_LightIntensity.directMix;
                    v.a.y = nightSky_LightIntensity.directIntensity;
                    v.b.x = nightSky_LightIntensity.luminanceMix;
                    v.b.y = nightSky_LightIntensity.luminanceIntensity;
                    return 4;
                case ModBit.sky_ambientIntensity:
                    v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = sky_ambientIntensity.directMix;
                    v.a.y = sky_ambientIntensity.directIntensity;
                    v.b.x = sky_ambientIntensity.luminanceMix;
                    v.b.y = sky_ambientIntensity.luminanceIntensity;
                    return 4;
                // Three-component vectors put x and y in row a and spill z into b.x. That leaves
                // b.y through d.y zero, and the result is 3.
                case ModBit.cloud_NearSpeed:
                    v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_NearSpeed.x;
                    v.a.y = cloud_NearSpeed.y;
                    v.b.x = cloud_NearSpeed.z;
                    return 3;
                // cloud_Speed is packed exactly like cloud_NearSpeed.
                case ModBit.cloud_Speed:
                    v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_Speed.x;
                    v.a.y = cloud_Speed.y;
                    v.b.x = cloud_Speed.z;
                    return 3;
                // The r, g, b light frequencies follow the same three-slot pattern as the speed
                // vectors.
                case ModBit.daySky_LightFrequencies:
                    v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = daySky_LightFrequencies.r;
                    v.a.y = daySky_LightFrequencies.g;
                    v.b.x = daySky_LightFrequencies.b;
                    return 3;
                // The radii go in the order planet, atmosphere, camera into a.x, a.y, b.x; the
                // count of 3 marks b.x as the last meaningful slot.
                case ModBit.daySky_Radii:
                    v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = daySky_Radii.planet;
                    v.a.y = daySky_Radii.atmosphere;
                    v.b.x = daySky_Radii.camera;
                    return 3;
                case ModBit.nightSky_LightFrequencies:
                    v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = nightSky_LightFrequencies.r;
                    v.a.y = nightSky_LightFrequencies.g;
                    v.b.x = nightSky_LightFrequencies.b;
                    return 3;
                case ModBit.nightSky_Radii:
                    v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = nightSky_Radii.planet;
                    v.a.y = nightSky_Radii.atmosphere;
                    v.b.x = nightSky_Radii.camera;
                    return 3;
                // From here to the default, every member is a scalar: its value goes in a.x, the
                // other seven slots are zero, and the count is 1.
                case ModBit.cloud_Cover:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_Cover;
                    return 1;
                // Glow variance is a single float, unlike the colour-variance members above, so it
                // returns 1 rather than 6.
                case ModBit.cloud_GlowVariance:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_GlowVariance;
                    return 1;
                case ModBit.cloud_NearCover:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_NearCover;
                    return 1;
                case ModBit.cloud_NearGlowVariance:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_NearGlowVariance;
                    return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_NearPrecipitationLevel;
                    return 1;
                case ModBit.cloud_NearViewDistance:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_NearViewDistance;
                    return 1;
                case ModBit.cloud_PrecipitationLevel:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_PrecipitationLevel;
                    return 1;
                case ModBit.cloud_ViewDistance:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = cloud_ViewDistance;
                    return 1;
                case ModBit.daySky_LightBrightness:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = daySky_LightBrightness;
                    return 1;
                case ModBit.moon_Size:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = moon_Size;
                    return 1;
                case ModBit.nightSky_LightBrightness:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = nightSky_LightBrightness;
                    return 1;
                case ModBit.rainCloud_Cover:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = rainCloud_Cover;
                    return 1;
                case ModBit.weather_DropletLevel:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = weather_DropletLevel;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = weather_HeavyRainLevel;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = weather_LightningFrequency;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    v.a.x = weather_LightRainLevel;
                    return 1;
                // Any ModBit value without a case lands here. All eight slots become 0, and the
                // count of 0 lets a caller detect the miss without inspecting the slots.
                default:
                    v.a.x = v.a.y = v.b.x = v.b.y = v.c.x = v.c.y = v.d.x = v.d.y = 0f;
                    // A return of zero is the only signal of an unknown member; a known scalar
                    // whose value happens to be 0 still returns 1.
                    return 0;
            }
        }

        /// <summary>
        /// Gets the value of a given member. Returns the number of elements written,
        /// or zero when the member is not known.
        /// </summary>
        public int Get(ModBit member, out Structs.M34 v)
        {
            // This switch lists the same members with the same counts as the M24 overload; only
            // the slot positions differ. With three slots per row the order runs a.x, a.y, a.z,
            // b.x and so on to d.z, so flat index k maps to row k / 3 and component k % 3.
            switch (member)
            {
                // Each colour now fits one row exactly, with color0 in row a and color1 in row b,
                // leaving rows c and d to be zeroed.
                case ModBit.cloud_ColorVariance:
                    // These six zero writes cover rows c and d, which six values never reach.
                    v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_ColorVariance.color0.r;
                    v.a.y = cloud_ColorVariance.color0.g;
                    v.a.z = cloud_ColorVariance.color0.b;
                    v.b.x = cloud_ColorVariance.color1.r;
                    v.b.y = cloud_ColorVariance.color1.g;
                    v.b.z = cloud_ColorVariance.color1.b;
                    return 6;
                case ModBit.cloud_NearColorVariance:
                    v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_NearColorVariance.color0.r;
                    v.a.y = cloud_NearColorVariance.color0.g;
                    v.a.z = cloud_NearColorVariance.color0.b;
                    v.b.x = cloud_NearColorVariance.color1.r;
                    v.b.y = cloud_NearColorVariance.color1.g;
                    v.b.z = cloud_NearColorVariance.color1.b;
                    return 6;
                // The fog's six values fill rows a and b. Compared with the M24 layout,
                // desaturation moves from b.y to b.x and alpha moves from c.y to b.z.
                case ModBit.weather_Fog:
                    v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = weather_Fog.density;
                    v.a.y = weather_Fog.angle;
                    v.a.z = weather_Fog.mix;
                    v.b.x = weather_Fog.desaturation;
                    v.b.y = weather_Fog.value;
                    v.b.z = weather_Fog.alpha;
                    return 6;
                // Of the five scattering values, mieAsymmetryFactor at index 3 starts row b.
                // maxDistance at index 4 becomes b.y, because 4 / 3 gives row 1 (b) and 4 % 3
                // gives y, which leaves b.z as the first empty slot.
                case ModBit.daySky_Scattering:
                    // b.z is cleared along with rows c and d because row b is only two-thirds
                    // used.
                    v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = daySky_Scattering.rayleighConstant;
                    v.a.y = daySky_Scattering.rayleighScaleDepth;
                    v.a.z = daySky_Scattering.mieConstant;
                    v.b.x = daySky_Scattering.mieAsymmetryFactor;
                    v.b.y = daySky_Scattering.maxDistance;
                    return 5;
                // Same five-slot layout as daySky_Scattering.
                case ModBit.nightSky_Scattering:
                    v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = nightSky_Scattering.rayleighConstant;
                    v.a.y = nightSky_Scattering.rayleighScaleDepth;
                    v.a.z = nightSky_Scattering.mieConstant;
                    v.b.x = nightSky_Scattering.mieAsymmetryFactor;
                    v.b.y = nightSky_Scattering.maxDistance;
                    return 5;
                // Four values no longer fill whole rows: luminanceIntensity, at index 3, opens row
                // b at b.x, so b.y and b.z are zeroed along with rows c and d.
                case ModBit.daySky_LightIntensity:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = daySky_LightIntensity.directMix;
                    v.a.y = daySky_LightIntensity.directIntensity;
                    v.a.z = daySky_LightIntensity.luminanceMix;
                    v.b.x = daySky_LightIntensity.luminanceIntensity;
                    return 4;
                // The night-sky and ambient light members use this same four-slot layout.
                case ModBit.nightSky_LightIntensity:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = nightSky_LightIntensity.directMix;
                    v.a.y = nightSky_LightIntensity.directIntensity;
                    v.a.z = nightSky_LightIntensity.luminanceMix;
                    v.b.x = nightSky_LightIntensity.luminanceIntensity;
                    return 4;
                case ModBit.sky_ambientIntensity:
                    v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = sky_ambientIntensity.directMix;
                    v.a.y = sky_ambientIntensity.directIntensity;
                    v.a.z = sky_ambientIntensity.luminanceMix;
                    v.b.x = sky_ambientIntensity.luminanceIntensity;
                    return 4;
                // A three-component vector fits row a exactly, so rows b, c and d are all zero.
                // This is the only layout where x, y and z keep their own component names.
                case ModBit.cloud_NearSpeed:
                    v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_NearSpeed.x;
                    v.a.y = cloud_NearSpeed.y;
                    v.a.z = cloud_NearSpeed.z;
                    return 3;
                case ModBit.cloud_Speed:
                    v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_Speed.x;
                    v.a.y = cloud_Speed.y;
                    v.a.z = cloud_Speed.z;
                    return 3;
                case ModBit.daySky_LightFrequencies:
                    v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = daySky_LightFrequencies.r;
                    v.a.y = daySky_LightFrequencies.g;
                    v.a.z = daySky_LightFrequencies.b;
                    return 3;
                // The radii fill row a in the order planet, atmosphere, camera.
                case ModBit.daySky_Radii:
                    v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = daySky_Radii.planet;
                    v.a.y = daySky_Radii.atmosphere;
                    v.a.z = daySky_Radii.camera;
                    return 3;
                case ModBit.nightSky_LightFrequencies:
                    v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = nightSky_LightFrequencies.r;
                    v.a.y = nightSky_LightFrequencies.g;
                    v.a.z = nightSky_LightFrequencies.b;
                    return 3;
                case ModBit.nightSky_Radii:
                    v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = nightSky_Radii.planet;
                    v.a.y = nightSky_Radii.atmosphere;
                    v.a.z = nightSky_Radii.camera;
                    return 3;
                // Scalars again use only a.x: eleven of the twelve slots are zeroed and the count
                // is 1.
                case ModBit.cloud_Cover:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_Cover;
                    return 1;
                case ModBit.cloud_GlowVariance:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_GlowVariance;
                    return 1;
                case ModBit.cloud_NearCover:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_NearCover;
                    return 1;
                case ModBit.cloud_NearGlowVariance:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_NearGlowVariance;
                    return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_NearPrecipitationLevel;
                    return 1;
                case ModBit.cloud_NearViewDistance:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_NearViewDistance;
                    return 1;
                case ModBit.cloud_PrecipitationLevel:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_PrecipitationLevel;
                    return 1;
                case ModBit.cloud_ViewDistance:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = cloud_ViewDistance;
                    return 1;
                case ModBit.daySky_LightBrightness:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = daySky_LightBrightness;
                    return 1;
                case ModBit.moon_Size:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = moon_Size;
                    return 1;
                case ModBit.nightSky_LightBrightness:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = nightSky_LightBrightness;
                    return 1;
                case ModBit.rainCloud_Cover:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = rainCloud_Cover;
                    return 1;
                case ModBit.weather_DropletLevel:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = weather_DropletLevel;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = weather_HeavyRainLevel;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = weather_LightningFrequency;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    v.a.x = weather_LightRainLevel;
                    return 1;
                // Members with no case clear all twelve slots and return 0, as the M24 overload
                // does for its eight.
                default:
                    v.a.x = v.a.y = v.a.z = v.b.x = v.b.y = v.b.z = v.c.x = v.c.y = v.c.z = v.d.x = v.d.y = v.d.z = 0f;
                    return 0;
            }
        }
    }
}
