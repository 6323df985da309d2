/*
 * Gives keyed access to the sky and weather values held in a ModOutput: a ModBit picks one field,
 * Get reads a single float from it, and the Set overloads write one, two or three floats from a
 * V1, V2 or V3 into it. Each field is either a plain float or a small struct whose components are
 * filled in a fixed order, so a vector's x, y and z go to its first, second and third component
 * and any extra are dropped. For a given member, Get and every Set overload return the same
 * integer code, and several members share a code. They return 0 when the ModBit is not one they
 * handle, which is how a caller can tell the call did nothing. The Set methods change this struct
 * in place, and no call order is needed between any of these methods.
 */
using UnityEngine;
using System;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
    public partial struct ModOutput : IEquatable<ModOutput>
    {
        /// <summary>
        /// Reads the first component of the chosen member into v: color0.r for the colour
        /// variances, density for fog, rayleighConstant for scattering, directMix for the intensity
        /// structs, x for speeds, r for light frequencies, planet for radii, or the value itself
        /// for plain floats. The later components cannot be read through this method, so a value
        /// written with a V2 or V3 Set reads back only its x part.
        /// </summary>
        public int Get(ModBit member, out float v)
        {
            // Each ModBit label appears once, so the order of the cases does not change which one
            // matches. A new member can go anywhere, as long as Get and all six Set overloads give
            // it the same return code.
            switch (member)
            {
                // Both colour variances report code 6. Get exposes only the red channel of color0;
                // green and blue can be written by the V2 and V3 setters but not read here.
                case ModBit.cloud_ColorVariance:
                v = this.cloud_ColorVariance.color0.r;
                return 6;
                case ModBit.cloud_NearColorVariance:
                v = this.cloud_NearColorVariance.color0.r;
                return 6;
                // Fog shares code 6 with the colour variances, even though its components are
                // density, angle and mix rather than colour channels.
                case ModBit.weather_Fog:
                v = this.weather_Fog.density;
                return 6;
                // Both scattering members share code 5 and return rayleighConstant here.
                // rayleighScaleDepth and mieConstant are only written, by the V2 and V3 setters
                // respectively.
                case ModBit.daySky_Scattering:
                v = this.daySky_Scattering.rayleighConstant;
                return 5;
                case ModBit.nightSky_Scattering:
                v = this.nightSky_Scattering.rayleighConstant;
                return 5;
                // Code 4 covers the three intensity structs, day, night and ambient. directMix is
                // read, while directIntensity and luminanceMix cannot be read through Get.
                case ModBit.daySky_LightIntensity:
                v = this.daySky_LightIntensity.directMix;
                return 4;
                case ModBit.nightSky_LightIntensity:
                v = this.nightSky_LightIntensity.directMix;
                return 4;
                case ModBit.sky_ambientIntensity:
                v = this.sky_ambientIntensity.directMix;
                return 4;
                // Code 3 groups speeds, light frequencies and radii. These are three different
                // struct shapes that each take up to three floats, and their first slots are x, r
                // and planet respectively.
                case ModBit.cloud_NearSpeed:
                v = this.cloud_NearSpeed.x;
                return 3;
                case ModBit.cloud_Speed:
                v = this.cloud_Speed.x;
                return 3;
                case ModBit.daySky_LightFrequencies:
                v = this.daySky_LightFrequencies.r;
                return 3;
                case ModBit.daySky_Radii:
                v = this.daySky_Radii.planet;
                return 3;
                case ModBit.nightSky_LightFrequencies:
                v = this.nightSky_LightFrequencies.r;
                return 3;
                case ModBit.nightSky_Radii:
                v = this.nightSky_Radii.planet;
                return 3;
                // Plain float members return code 1 and hand back the stored value as it is, with
                // nothing dropped.
                case ModBit.cloud_Cover:
									v = this.cloud_Cover;
									return 1;
                case ModBit.cloud_GlowVariance:
									v = this.cloud_GlowVariance;
									return 1;
                case ModBit.cloud_NearCover:
									v = this.cloud_NearCover;
									return 1;
                case ModBit.cloud_NearGlowVariance:
									v = this.cloud_NearGlowVariance;
									return 1;
                case ModBit.cloud_NearPrecipitationLevel:
									v = this.cloud_NearPrecipitationLevel;
									return 1;
                case ModBit.cloud_NearViewDistance:
									v = this.cloud_NearViewDistance;
									return 1;
                case ModBit.cloud_PrecipitationLevel:
									v = this.cloud_PrecipitationLevel;
									return 1;
                case ModBit.cloud_ViewDistance:
									v = this.cloud_ViewDistance;
									return 1;
                case ModBit.daySky_LightBrightness:
									v = this.daySky_LightBrightness;
									return 1;
                case ModBit.moon_Size:
									v = this.moon_Size;
									return 1;
                case ModBit.nightSky_LightBrightness:
									v = this.nightSky_LightBrightness;
									return 1;
                case ModBit.rainCloud_Cover:
									v = this.rainCloud_Cover;
									return 1;
                case ModBit.weather_DropletLevel:
									v = this.weather_DropletLevel;
									return 1;
                case ModBit.weather_HeavyRainLevel:
									v = this.weather_HeavyRainLevel;
									return 1;
                case ModBit.weather_LightningFrequency:
									v = this.weather_LightningFrequency;
									return 1;
                case ModBit.weather_LightRainLevel:
									v = this.weather_LightRainLevel;
									return 1;
            }
            // An unhandled ModBit leaves v at 0 and returns 0. The code is the only sign of a
            // miss: a caller that ignores it cannot tell a miss from a member that really holds 0.
            v = 0;
            return 0;
        }

        /// <summary>
        /// Writes v.x into the first component of the chosen member and returns that member's code,
        /// the same one Get gives. Only that component changes: with cloud_Speed holding (1, 2, 3)
        /// and v.x = 5, the result is (5, 2, 3) and the method returns 3. v is only read and never
        /// assigned, so the caller's value is left as it was.
        /// </summary>
        public int Set(ModBit member, ref V1 v)
        {
            // The method assigns to fields of this struct, so the write lands in whatever storage
            // the call was made on. By C# rules, a call made on a temporary copy of a ModOutput
            // changes only that copy.
            switch (member)
            {
                // Only color0.r is set for the colour variances. The g and b channels keep their
                // previous values unless a V2 or V3 overload is used.
                case ModBit.cloud_ColorVariance:
                this.cloud_ColorVariance.color0.r = v.x;
                return 6;
                case ModBit.cloud_NearColorVariance:
                this.cloud_NearColorVariance.color0.r = v.x;
                return 6;
                // Only the fog density changes here; angle and mix keep the values they had before
                // the call.
                case ModBit.weather_Fog:
                this.weather_Fog.density = v.x;
                return 6;
                case ModBit.daySky_Scattering:
                this.daySky_Scattering.rayleighConstant = v.x;
                return 5;
                case ModBit.nightSky_Scattering:
                this.nightSky_Scattering.rayleighConstant = v.x;
                return 5;
                case ModBit.daySky_LightIntensity:
                this.daySky_LightIntensity.directMix = v.x;
                return 4;
                case ModBit.nightSky_LightIntensity:
                this.nightSky_LightIntensity.directMix = v.x;
                return 4;
                case ModBit.sky_ambientIntensity:
                this.sky_ambientIntensity.directMix = v.x;
                return 4;
                case ModBit.cloud_NearSpeed:
                this.cloud_NearSpeed.x = v.x;
                return 3;
                case ModBit.cloud_Speed:
                // Speeds get only their x component from a V1, and y and z are kept. Get on the
                // same member then returns exactly this x.
                this.cloud_Speed.x = v.x;
                return 3;
                case ModBit.daySky_LightFrequencies:
                this.daySky_LightFrequencies.r = v.x;
                return 3;
                case ModBit.daySky_Radii:
                this.daySky_Radii.planet = v.x;
                return 3;
                case ModBit.nightSky_LightFrequencies:
                this.nightSky_LightFrequencies.r = v.x;
                return 3;
                case ModBit.nightSky_Radii:
                this.nightSky_Radii.planet = v.x;
                return 3;
                // Plain floats take v.x whole, mirroring what Get returns for the same member. For
                // these members, Set followed by Get is an exact round trip: Set with v.x = 0.25
                // makes Get return 0.25 and code 1.
                case ModBit.cloud_Cover:
                this.cloud_Cover = v.x;
                return 1;
                case ModBit.cloud_GlowVariance:
                this.cloud_GlowVariance = v.x;
                return 1;
                case ModBit.cloud_NearCover:
                this.cloud_NearCover = v.x;
                return 1;
                case ModBit.cloud_NearGlowVariance:
                this.cloud_NearGlowVariance = v.x;
                return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                this.cloud_NearPrecipitationLevel = v.x;
                return 1;
                case ModBit.cloud_NearViewDistance:
                this.cloud_NearViewDistance = v.x;
                return 1;
                case ModBit.cloud_PrecipitationLevel:
                this.cloud_PrecipitationLevel = v.x;
                return 1;
                case ModBit.cloud_ViewDistance:
                this.cloud_ViewDistance = v.x;
                return 1;
                case ModBit.daySky_LightBrightness:
                this.daySky_LightBrightness = v.x;
                return 1;
                case ModBit.moon_Size:
                this.moon_Size = v.x;
                return 1;
                case ModBit.nightSky_LightBrightness:
                this.nightSky_LightBrightness = v.x;
                return 1;
                case ModBit.rainCloud_Cover:
                this.rainCloud_Cover = v.x;
                return 1;
                case ModBit.weather_DropletLevel:
                this.weather_DropletLevel = v.x;
                return 1;
                case ModBit.weather_HeavyRainLevel:
                this.weather_HeavyRainLevel = v.x;
                return 1;
                case ModBit.weather_LightningFrequency:
                this.weather_LightningFrequency = v.x;
                return 1;
                case ModBit.weather_LightRainLevel:
                this.weather_LightRainLevel = v.x;
                return 1;
            }
            // An unhandled ModBit returns 0 without touching any field, so the struct is unchanged
            // on a miss.
            return 0;
        }

        /// <summary>
        /// Same members, assignments and codes as the ref V1 overload, taking v by value. The two
        /// bodies match line for line, so a change to one must be made to the other to keep their
        /// results in step.
        /// </summary>
        public int Set(ModBit member, V1 v)
        {
            // Every case reads only v.x, so the result for a given member and x is identical to
            // the ref form.
            switch (member)
            {
                case ModBit.cloud_ColorVariance:
                this.cloud_ColorVariance.color0.r = v.x;
                return 6;
                case ModBit.cloud_NearColorVariance:
                this.cloud_NearColorVariance.color0.r = v.x;
                return 6;
                case ModBit.weather_Fog:
                this.weather_Fog.density = v.x;
                return 6;
                case ModBit.daySky_Scattering:
                this.daySky_Scattering.rayleighConstant = v.x;
                return 5;
                case ModBit.nightSky_Scattering:
                this.nightSky_Scattering.rayleighConstant = v.x;
                return 5;
                case ModBit.daySky_LightIntensity:
                this.daySky_LightIntensity.directMix = v.x;
                return 4;
                case ModBit.nightSky_LightIntensity:
                this.nightSky_LightIntensity.directMix = v.x;
                return 4;
                case ModBit.sky_ambientIntensity:
                this.sky_ambientIntensity.directMix = v.x;
                return 4;
                case ModBit.cloud_NearSpeed:
                this.cloud_NearSpeed.x = v.x;
                return 3;
                case ModBit.cloud_Speed:
                this.cloud_Speed.x = v.x;
                return 3;
                case ModBit.daySky_LightFrequencies:
                this.daySky_LightFrequencies.r = v.x;
                return 3;
                case ModBit.daySky_Radii:
                this.daySky_Radii.planet = v.x;
                return 3;
                case ModBit.nightSky_LightFrequencies:
                this.nightSky_LightFrequencies.r = v.x;
                return 3;
                case ModBit.nightSky_Radii:
                this.nightSky_Radii.planet = v.x;
                return 3;
                case ModBit.cloud_Cover:
                this.cloud_Cover = v.x;
                return 1;
                case ModBit.cloud_GlowVariance:
                this.cloud_GlowVariance = v.x;
                return 1;
                case ModBit.cloud_NearCover:
                this.cloud_NearCover = v.x;
                return 1;
                case ModBit.cloud_NearGlowVariance:
                this.cloud_NearGlowVariance = v.x;
                return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                this.cloud_NearPrecipitationLevel = v.x;
                return 1;
                case ModBit.cloud_NearViewDistance:
                this.cloud_NearViewDistance = v.x;
                return 1;
                case ModBit.cloud_PrecipitationLevel:
                this.cloud_PrecipitationLevel = v.x;
                return 1;
                case ModBit.cloud_ViewDistance:
                this.cloud_ViewDistance = v.x;
                return 1;
                case ModBit.daySky_LightBrightness:
                this.daySky_LightBrightness = v.x;
                return 1;
                case ModBit.moon_Size:
                this.moon_Size = v.x;
                return 1;
                case ModBit.nightSky_LightBrightness:
                this.nightSky_LightBrightness = v.x;
                return 1;
                case ModBit.rainCloud_Cover:
                this.rainCloud_Cover = v.x;
                return 1;
                case ModBit.weather_DropletLevel:
                this.weather_DropletLevel = v.x;
                return 1;
                case ModBit.weather_HeavyRainLevel:
                this.weather_HeavyRainLevel = v.x;
                return 1;
                case ModBit.weather_LightningFrequency:
                this.weather_LightningFrequency = v.x;
                return 1;
                case ModBit.weather_LightRainLevel:
                this.weather_LightRainLevel = v.x;
                return 1;
            }
            // A miss leaves every field unchanged and returns 0, as in the ref form.
            return 0;
        }

        /// <summary>
        /// Writes v.x and v.y into the first two components of the chosen member. The third
        /// components keep their old values: color0.b, fog mix, mieConstant, luminanceMix, speed z,
        /// frequency b and the camera radius.
        /// </summary>
        public int Set(ModBit member, ref V2 v)
        {
            switch (member)
            {
                // The colour variances take v.x as red and v.y as green of color0, while blue is
                // left as it was.
                case ModBit.cloud_ColorVariance:
                this.cloud_ColorVariance.color0.r = v.x;
                this.cloud_ColorVariance.color0.g = v.y;
                return 6;
                case ModBit.cloud_NearColorVariance:
                this.cloud_NearColorVariance.color0.r = v.x;
                this.cloud_NearColorVariance.color0.g = v.y;
                return 6;
                // Fog density comes from v.x and angle from v.y. This is the same order that the
                // V3 overloads extend with mix.
                case ModBit.weather_Fog:
                this.weather_Fog.density = v.x;
                this.weather_Fog.angle = v.y;
                return 6;
                case ModBit.daySky_Scattering:
                // The scattering structs receive the Rayleigh pair, constant and then scale depth.
                // mieConstant is only reached by the V3 overloads.
                this.daySky_Scattering.rayleighConstant = v.x;
                this.daySky_Scattering.rayleighScaleDepth = v.y;
                return 5;
                case ModBit.nightSky_Scattering:
                this.nightSky_Scattering.rayleighConstant = v.x;
                this.nightSky_Scattering.rayleighScaleDepth = v.y;
                return 5;
                case ModBit.daySky_LightIntensity:
                // The intensity structs take directMix from x and directIntensity from y;
                // luminanceMix needs a V3.
                this.daySky_LightIntensity.directMix = v.x;
                this.daySky_LightIntensity.directIntensity = v.y;
                return 4;
                case ModBit.nightSky_LightIntensity:
                this.nightSky_LightIntensity.directMix = v.x;
                this.nightSky_LightIntensity.directIntensity = v.y;
                return 4;
                case ModBit.sky_ambientIntensity:
                this.sky_ambientIntensity.directMix = v.x;
                this.sky_ambientIntensity.directIntensity = v.y;
                return 4;
                case ModBit.cloud_NearSpeed:
                this.cloud_NearSpeed.x = v.x;
                this.cloud_NearSpeed.y = v.y;
                return 3;
                case ModBit.cloud_Speed:
                this.cloud_Speed.x = v.x;
                this.cloud_Speed.y = v.y;
                return 3;
                case ModBit.daySky_LightFrequencies:
                this.daySky_LightFrequencies.r = v.x;
                this.daySky_LightFrequencies.g = v.y;
                return 3;
                // Example: with v = (10, 12), planet becomes 10 and atmosphere 12, camera is kept,
                // and the method returns 3. Get on daySky_Radii afterwards yields 10, not 12.
                case ModBit.daySky_Radii:
                this.daySky_Radii.planet = v.x;
                this.daySky_Radii.atmosphere = v.y;
                return 3;
                case ModBit.nightSky_LightFrequencies:
                this.nightSky_LightFrequencies.r = v.x;
                this.nightSky_LightFrequencies.g = v.y;
                return 3;
                case ModBit.nightSky_Radii:
                this.nightSky_Radii.planet = v.x;
                this.nightSky_Radii.atmosphere = v.y;
                return 3;
                // Plain floats have one slot, so v.y is discarded and only v.x is stored; the code
                // stays 1. Passing a V2 to a scalar member is therefore accepted but loses the
                // second value.
                case ModBit.cloud_Cover:
                this.cloud_Cover = v.x;
                return 1;
                case ModBit.cloud_GlowVariance:
                this.cloud_GlowVariance = v.x;
                return 1;
                case ModBit.cloud_NearCover:
                this.cloud_NearCover = v.x;
                return 1;
                case ModBit.cloud_NearGlowVariance:
                this.cloud_NearGlowVariance = v.x;
                return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                this.cloud_NearPrecipitationLevel = v.x;
                return 1;
                case ModBit.cloud_NearViewDistance:
                this.cloud_NearViewDistance = v.x;
                return 1;
                case ModBit.cloud_PrecipitationLevel:
                this.cloud_PrecipitationLevel = v.x;
                return 1;
                case ModBit.cloud_ViewDistance:
                this.cloud_ViewDistance = v.x;
                return 1;
                case ModBit.daySky_LightBrightness:
                this.daySky_LightBrightness = v.x;
                return 1;
                case ModBit.moon_Size:
                this.moon_Size = v.x;
                return 1;
                case ModBit.nightSky_LightBrightness:
                this.nightSky_LightBrightness = v.x;
                return 1;
                case ModBit.rainCloud_Cover:
                this.rainCloud_Cover = v.x;
                return 1;
                case ModBit.weather_DropletLevel:
                this.weather_DropletLevel = v.x;
                return 1;
                case ModBit.weather_HeavyRainLevel:
                this.weather_HeavyRainLevel = v.x;
                return 1;
                case ModBit.weather_LightningFrequency:
                this.weather_LightningFrequency = v.x;
                return 1;
                case ModBit.weather_LightRainLevel:
                this.weather_LightRainLevel = v.x;
                return 1;
            }
            // A miss leaves every field unchanged and returns 0.
            return 0;
        }

        /// <summary>
        /// By-value twin of the ref V2 overload, with the same pairs of assignments and the same
        /// codes. Keep both in step when members are added or their component order changes.
        /// </summary>
        public int Set(ModBit member, V2 v)
        {
            switch (member)
            {
                // As in the ref form, only red and green of color0 are written.
                case ModBit.cloud_ColorVariance:
                this.cloud_ColorVariance.color0.r = v.x;
                this.cloud_ColorVariance.color0.g = v.y;
                return 6;
                case ModBit.cloud_NearColorVariance:
                this.cloud_NearColorVariance.color0.r = v.x;
                this.cloud_NearColorVariance.color0.g = v.y;
                return 6;
                case ModBit.weather_Fog:
                this.weather_Fog.density = v.x;
                this.weather_Fog.angle = v.y;
                return 6;
                case ModBit.daySky_Scattering:
                this.daySky_Scattering.rayleighConstant = v.x;
                this.daySky_Scattering.rayleighScaleDepth = v.y;
                return 5;
                case ModBit.nightSky_Scattering:
                this.nightSky_Scattering.rayleighConstant = v.x;
                this.nightSky_Scattering.rayleighScaleDepth = v.y;
                return 5;
                case ModBit.daySky_LightIntensity:
                this.daySky_LightIntensity.directMix = v.x;
                this.daySky_LightIntensity.directIntensity = v.y;
                return 4;
                case ModBit.nightSky_LightIntensity:
                this.nightSky_LightIntensity.directMix = v.x;
                this.nightSky_LightIntensity.directIntensity = v.y;
                return 4;
                case ModBit.sky_ambientIntensity:
                this.sky_ambientIntensity.directMix = v.x;
                this.sky_ambientIntensity.directIntensity = v.y;
                return 4;
                case ModBit.cloud_NearSpeed:
                this.cloud_NearSpeed.x = v.x;
                this.cloud_NearSpeed.y = v.y;
                return 3;
                case ModBit.cloud_Speed:
                this.cloud_Speed.x = v.x;
                this.cloud_Speed.y = v.y;
                return 3;
                case ModBit.daySky_LightFrequencies:
                this.daySky_LightFrequencies.r = v.x;
                this.daySky_LightFrequencies.g = v.y;
                return 3;
                case ModBit.daySky_Radii:
                this.daySky_Radii.planet = v.x;
                this.daySky_Radii.atmosphere = v.y;
                return 3;
                case ModBit.nightSky_LightFrequencies:
                this.nightSky_LightFrequencies.r = v.x;
                this.nightSky_LightFrequencies.g = v.y;
                return 3;
                case ModBit.nightSky_Radii:
                this.nightSky_Radii.planet = v.x;
                this.nightSky_Radii.atmosphere = v.y;
                return 3;
                // Scalar members ignore v.y here as well, exactly as in the ref V2 overload.
                case ModBit.cloud_Cover:
                this.cloud_Cover = v.x;
                return 1;
                case ModBit.cloud_GlowVariance:
                this.cloud_GlowVariance = v.x;
                return 1;
                case ModBit.cloud_NearCover:
                this.cloud_NearCover = v.x;
                return 1;
                case ModBit.cloud_NearGlowVariance:
                this.cloud_NearGlowVariance = v.x;
                return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                this.cloud_NearPrecipitationLevel = v.x;
                return 1;
                case ModBit.cloud_NearViewDistance:
                this.cloud_NearViewDistance = v.x;
                return 1;
                case ModBit.cloud_PrecipitationLevel:
                this.cloud_PrecipitationLevel = v.x;
                return 1;
                case ModBit.cloud_ViewDistance:
                this.cloud_ViewDistance = v.x;
                return 1;
                case ModBit.daySky_LightBrightness:
                this.daySky_LightBrightness = v.x;
                return 1;
                case ModBit.moon_Size:
                this.moon_Size = v.x;
                return 1;
                case ModBit.nightSky_LightBrightness:
                this.nightSky_LightBrightness = v.x;
                return 1;
                case ModBit.rainCloud_Cover:
                this.rainCloud_Cover = v.x;
                return 1;
                case ModBit.weather_DropletLevel:
                this.weather_DropletLevel = v.x;
                return 1;
                case ModBit.weather_HeavyRainLevel:
                this.weather_HeavyRainLevel = v.x;
                return 1;
                case ModBit.weather_LightningFrequency:
                this.weather_LightningFrequency = v.x;
                return 1;
                case ModBit.weather_LightRainLevel:
                this.weather_LightRainLevel = v.x;
                return 1;
            }
            // Returns 0 with the struct untouched when the ModBit matches no case.
            return 0;
        }

        /// <summary>
        /// Writes all three components of v into the chosen member. For the multi-part members this
        /// fills every component this code reaches: color0 r, g, b; fog density, angle, mix;
        /// rayleighConstant, rayleighScaleDepth, mieConstant; directMix, directIntensity,
        /// luminanceMix; speed x, y, z; frequency r, g, b; and radii planet, atmosphere, camera.
        /// </summary>
        public int Set(ModBit member, ref V3 v)
        {
            switch (member)
            {
                // All three colour channels of color0 are replaced in one call, from x, y and z in
                // that order.
                case ModBit.cloud_ColorVariance:
                this.cloud_ColorVariance.color0.r = v.x;
                this.cloud_ColorVariance.color0.g = v.y;
                this.cloud_ColorVariance.color0.b = v.z;
                return 6;
                case ModBit.cloud_NearColorVariance:
                this.cloud_NearColorVariance.color0.r = v.x;
                this.cloud_NearColorVariance.color0.g = v.y;
                this.cloud_NearColorVariance.color0.b = v.z;
                return 6;
                case ModBit.weather_Fog:
                this.weather_Fog.density = v.x;
                this.weather_Fog.angle = v.y;
                this.weather_Fog.mix = v.z;
                return 6;
                // Scattering takes the Rayleigh constant and scale depth from x and y, and the Mie
                // constant from z.
                case ModBit.daySky_Scattering:
                this.daySky_Scattering.rayleighConstant = v.x;
                this.daySky_Scattering.rayleighScaleDepth = v.y;
                this.daySky_Scattering.mieConstant = v.z;
                return 5;
                case ModBit.nightSky_Scattering:
                this.nightSky_Scattering.rayleighConstant = v.x;
                this.nightSky_Scattering.rayleighScaleDepth = v.y;
                this.nightSky_Scattering.mieConstant = v.z;
                return 5;
                // The intensity structs map x, y and z to directMix, directIntensity and
                // luminanceMix, in that order. All three intensity members share this layout and
                // code 4.
                case ModBit.daySky_LightIntensity:
                this.daySky_LightIntensity.directMix = v.x;
                this.daySky_LightIntensity.directIntensity = v.y;
                this.daySky_LightIntensity.luminanceMix = v.z;
                return 4;
                case ModBit.nightSky_LightIntensity:
                this.nightSky_LightIntensity.directMix = v.x;
                this.nightSky_LightIntensity.directIntensity = v.y;
                this.nightSky_LightIntensity.luminanceMix = v.z;
                return 4;
                case ModBit.sky_ambientIntensity:
                this.sky_ambientIntensity.directMix = v.x;
                this.sky_ambientIntensity.directIntensity = v.y;
                this.sky_ambientIntensity.luminanceMix = v.z;
                return 4;
                // Speeds copy x, y and z across component by component, so this is the only
                // overload family that sets a speed's z.
                case ModBit.cloud_NearSpeed:
                this.cloud_NearSpeed.x = v.x;
                this.cloud_NearSpeed.y = v.y;
                this.cloud_NearSpeed.z = v.z;
                return 3;
                case ModBit.cloud_Speed:
                this.cloud_Speed.x = v.x;
                this.cloud_Speed.y = v.y;
                this.cloud_Speed.z = v.z;
                return 3;
                case ModBit.daySky_LightFrequencies:
                this.daySky_LightFrequencies.r = v.x;
                this.daySky_LightFrequencies.g = v.y;
                this.daySky_LightFrequencies.b = v.z;
                return 3;
                // Example: with v = (10, 12, 11), planet becomes 10, atmosphere 12 and camera 11,
                // and the method returns 3. A later Get on this member still reports only 10.
                case ModBit.daySky_Radii:
                this.daySky_Radii.planet = v.x;
                this.daySky_Radii.atmosphere = v.y;
                this.daySky_Radii.camera = v.z;
                return 3;
                case ModBit.nightSky_LightFrequencies:
                this.nightSky_LightFrequencies.r = v.x;
                this.nightSky_LightFrequencies.g = v.y;
                this.nightSky_LightFrequencies.b = v.z;
                return 3;
                case ModBit.nightSky_Radii:
                this.nightSky_Radii.planet = v.x;
                this.nightSky_Radii.atmosphere = v.y;
                this.nightSky_Radii.camera = v.z;
                return 3;
                // Scalars keep only v.x, and v.y and v.z are dropped. Passing a V3 to a plain
                // float member is allowed but loses the other two values, and the code is still 1.
                case ModBit.cloud_Cover:
                this.cloud_Cover = v.x;
                return 1;
                case ModBit.cloud_GlowVariance:
                this.cloud_GlowVariance = v.x;
                return 1;
                case ModBit.cloud_NearCover:
                this.cloud_NearCover = v.x;
                return 1;
                case ModBit.cloud_NearGlowVariance:
                this.cloud_NearGlowVariance = v.x;
                return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                this.cloud_NearPrecipitationLevel = v.x;
                return 1;
                case ModBit.cloud_NearViewDistance:
                this.cloud_NearViewDistance = v.x;
                return 1;
                case ModBit.cloud_PrecipitationLevel:
                this.cloud_PrecipitationLevel = v.x;
                return 1;
                case ModBit.cloud_ViewDistance:
                this.cloud_ViewDistance = v.x;
                return 1;
                case ModBit.daySky_LightBrightness:
                this.daySky_LightBrightness = v.x;
                return 1;
                case ModBit.moon_Size:
                this.moon_Size = v.x;
                return 1;
                case ModBit.nightSky_LightBrightness:
                this.nightSky_LightBrightness = v.x;
                return 1;
                case ModBit.rainCloud_Cover:
                this.rainCloud_Cover = v.x;
                return 1;
                case ModBit.weather_DropletLevel:
                this.weather_DropletLevel = v.x;
                return 1;
                case ModBit.weather_HeavyRainLevel:
                this.weather_HeavyRainLevel = v.x;
                return 1;
                case ModBit.weather_LightningFrequency:
                this.weather_LightningFrequency = v.x;
                return 1;
                case ModBit.weather_LightRainLevel:
                this.weather_LightRainLevel = v.x;
                return 1;
            }
            // A ModBit not listed above returns 0 and changes nothing.
            return 0;
        }

        /// <summary>
        /// By-value twin of the ref V3 overload, with identical assignments and codes for each
        /// member. Edits to either body have to be mirrored in the other.
        /// </summary>
        public int Set(ModBit member, V3 v)
        {
            switch (member)
            {
                case ModBit.cloud_ColorVariance:
                this.cloud_ColorVariance.color0.r = v.x;
                this.cloud_ColorVariance.color0.g = v.y;
                this.cloud_ColorVariance.color0.b = v.z;
                return 6;
                case ModBit.cloud_NearColorVariance:
                this.cloud_NearColorVariance.color0.r = v.x;
                this.cloud_NearColorVariance.color0.g = v.y;
                this.cloud_NearColorVariance.color0.b = v.z;
                return 6;
                // Fog density, angle and mix come from x, y and z, the same order as in the ref
                // form.
                case ModBit.weather_Fog:
                this.weather_Fog.density = v.x;
                this.weather_Fog.angle = v.y;
                this.weather_Fog.mix = v.z;
                return 6;
                case ModBit.daySky_Scattering:
                this.daySky_Scattering.rayleighConstant = v.x;
                this.daySky_Scattering.rayleighScaleDepth = v.y;
                this.daySky_Scattering.mieConstant = v.z;
                return 5;
                case ModBit.nightSky_Scattering:
                this.nightSky_Scattering.rayleighConstant = v.x;
                this.nightSky_Scattering.rayleighScaleDepth = v.y;
                this.nightSky_Scattering.mieConstant = v.z;
                return 5;
                case ModBit.daySky_LightIntensity:
                this.daySky_LightIntensity.directMix = v.x;
                this.daySky_LightIntensity.directIntensity = v.y;
                this.daySky_LightIntensity.luminanceMix = v.z;
                return 4;
                case ModBit.nightSky_LightIntensity:
                this.nightSky_LightIntensity.directMix = v.x;
                this.nightSky_LightIntensity.directIntensity = v.y;
                this.nightSky_LightIntensity.luminanceMix = v.z;
                return 4;
                case ModBit.sky_ambientIntensity:
                this.sky_ambientIntensity.directMix = v.x;
                this.sky_ambientIntensity.directIntensity = v.y;
                this.sky_ambientIntensity.luminanceMix = v.z;
                return 4;
                case ModBit.cloud_NearSpeed:
                this.cloud_NearSpeed.x = v.x;
                this.cloud_NearSpeed.y = v.y;
                this.cloud_NearSpeed.z = v.z;
                return 3;
                case ModBit.cloud_Speed:
                this.cloud_Speed.x = v.x;
                this.cloud_Speed.y = v.y;
                this.cloud_Speed.z = v.z;
                return 3;
                case ModBit.daySky_LightFrequencies:
                this.daySky_LightFrequencies.r = v.x;
                this.daySky_LightFrequencies.g = v.y;
                this.daySky_LightFrequencies.b = v.z;
                return 3;
                case ModBit.daySky_Radii:
                this.daySky_Radii.planet = v.x;
                this.daySky_Radii.atmosphere = v.y;
                this.daySky_Radii.camera = v.z;
                return 3;
                case ModBit.nightSky_LightFrequencies:
                this.nightSky_LightFrequencies.r = v.x;
                this.nightSky_LightFrequencies.g = v.y;
                this.nightSky_LightFrequencies.b = v.z;
                return 3;
                case ModBit.nightSky_Radii:
                this.nightSky_Radii.planet = v.x;
                this.nightSky_Radii.atmosphere = v.y;
                this.nightSky_Radii.camera = v.z;
                return 3;
                // Scalar members behave here as in every other Set overload: only v.x is stored,
                // and the method returns 1.
                case ModBit.cloud_Cover:
                this.cloud_Cover = v.x;
                return 1;
                case ModBit.cloud_GlowVariance:
                this.cloud_GlowVariance = v.x;
                return 1;
                case ModBit.cloud_NearCover:
                this.cloud_NearCover = v.x;
                return 1;
                case ModBit.cloud_NearGlowVariance:
                this.cloud_NearGlowVariance = v.x;
                return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                this.cloud_NearPrecipitationLevel = v.x;
                return 1;
                case ModBit.cloud_NearViewDistance:
                this.cloud_NearViewDistance = v.x;
                return 1;
                case ModBit.cloud_PrecipitationLevel:
                this.cloud_PrecipitationLevel = v.x;
                return 1;
                case ModBit.cloud_ViewDistance:
                this.cloud_ViewDistance = v.x;
                return 1;
                case ModBit.daySky_LightBrightness:
                this.daySky_LightBrightness = v.x;
                return 1;
                case ModBit.moon_Size:
                this.moon_Size = v.x;
                return 1;
                case ModBit.nightSky_LightBrightness:
                this.nightSky_LightBrightness = v.x;
                return 1;
                case ModBit.rainCloud_Cover:
                this.rainCloud_Cover = v.x;
                return 1;
                case ModBit.weather_DropletLevel:
                this.weather_DropletLevel = v.x;
                return 1;
                case ModBit.weather_HeavyRainLevel:
                this.weather_HeavyRainLevel = v.x;
                return 1;
                case ModBit.weather_LightningFrequency:
                this.weather_LightningFrequency = v.x;
                return 1;
                case ModBit.weather_LightRainLevel:
                this.weather_LightRainLevel = v.x;
                return 1;
            }
            // Like every method here, it reports a miss with 0 and leaves the struct unchanged.
            return 0;
        }
    }
}
