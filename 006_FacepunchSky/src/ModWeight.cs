/*
 * Stores thirty float weights, one per sky, cloud, moon and weather setting, and gives three ways
 * to reach them: by field name, by one ModBit through a switch, and by a ModFlags mask through bit
 * tests. Four constructors build a full set, either from a mask (chosen fields get one value, the
 * rest another) or from one value for every field. The ModFlags indexer reads a masked copy, or
 * writes only the chosen fields from another ModWeight, and Set writes one value into the chosen
 * fields. Every member walks the same thirty fields in the same order, so a new setting must be
 * added to each of them.
 */
using System;
using UnityEngine;

namespace Facepunch.Sky
{
    /// <summary>
    /// Represents a weight for each of the Mod fields.
    /// </summary>
    public struct ModWeight
    {
        /// <summary>
        /// Gets or sets how much to blend between current and target CloudColorVariance.
        /// </summary>
        public float cloud_ColorVariance;

        /// <summary>
        /// Gets or sets how much to blend between current and target CloudNearColorVariance.
        /// </summary>
        public float cloud_NearColorVariance;

        /// <summary>
        /// Gets or sets how much to blend between current and target FogAmount.
        /// </summary>
        public float weather_Fog;

        /// <summary>
        /// Gets or sets how much to blend between current and target DayScattering.
        /// </summary>
        public float daySky_Scattering;

        /// <summary>
        /// Gets or sets how much to blend between current and target NightScattering.
        /// </summary>
        public float nightSky_Scattering;

        /// <summary>
        /// Gets or sets how much to blend between current and target DayLightIntensity.
        /// </summary>
        public float daySky_LightIntensity;

        /// <summary>
        /// Gets or sets how much to blend between current and target NightLightIntensity.
        /// </summary>
        public float nightSky_LightIntensity;

        /// <summary>
        /// Gets or sets how much to blend between current and target AmbientIntensity.
        /// </summary>
        public float sky_ambientIntensity;

        /// <summary>
        /// Gets or sets how much to blend between current and target CloudNearSpeed.
        /// </summary>
        public float cloud_NearSpeed;

        /// <summary>
        /// Gets or sets how much to blend between current and target CloudSpeed.
        /// </summary>
        public float cloud_Speed;

        /// <summary>
        /// Gets or sets how much to blend between current and target DayLightFrequency.
        /// </summary>
        public float daySky_LightFrequencies;

        /// <summary>
        /// Gets or sets how much to blend between current and target DayRadius.
        /// </summary>
        public float daySky_Radii;

        /// <summary>
        /// Gets or sets how much to blend between current and target NightLightFrequency.
        /// </summary>
        public float nightSky_LightFrequencies;

        /// <summary>
        /// Gets or sets how much to blend between current and target NightRadius.
        /// </summary>
        public float nightSky_Radii;

        /// <summary>
        /// Gets or sets how much to blend between current and target CloudCover.
        /// </summary>
        public float cloud_Cover;

        /// <summary>
        /// Gets or sets how much to blend between current and target CloudGlowVariance.
        /// </summary>
        public float cloud_GlowVariance;

        /// <summary>
        /// Gets or sets how much to blend between current and target CloudNearCover.
        /// </summary>
        public float cloud_NearCover;

        /// <summary>
        /// Gets or sets how much to blend between current and target CloudNearGlowVariance.
        /// </summary>
        public float cloud_NearGlowVariance;

        /// <summary>
        /// Gets or sets how much to blend between current and target CloudNearPrecipitationLevel.
        /// </summary>
        public float cloud_NearPrecipitationLevel;

        /// <summary>
        /// Gets or sets how much to blend between current and target CloudNearViewDistance.
        /// </summary>
        public float cloud_NearViewDistance;

        /// <summary>
        /// Gets or sets how much to blend between current and target CloudPrecipitationLevel.
        /// </summary>
        public float cloud_PrecipitationLevel;

        /// <summary>
        /// Gets or sets how much to blend between current and target CloudViewDistance.
        /// </summary>
        public float cloud_ViewDistance;

        /// <summary>
        /// Gets or sets how much to blend between current and target DayLightBrightness.
        /// </summary>
        public float daySky_LightBrightness;

        /// <summary>
        /// Gets or sets how much to blend between current and target MoonSize.
        /// </summary>
        public float moon_Size;

        /// <summary>
        /// Gets or sets how much to blend between current and target NightLightBrightness.
        /// </summary>
        public float nightSky_LightBrightness;

        /// <summary>
        /// Gets or sets how much to blend between current and target RainCloudCover.
        /// </summary>
        public float rainCloud_Cover;

        /// <summary>
        /// Gets or sets how much to blend between current and target WeatherDropletLevel.
        /// </summary>
        public float weather_DropletLevel;

        /// <summary>
        /// Gets or sets how much to blend between current and target WeatherHeavyRainLevel.
        /// </summary>
        public float weather_HeavyRainLevel;

        /// <summary>
        /// Gets or sets how much to blend between current and target WeatherLightningFrequency.
        /// </summary>
        public float weather_LightningFrequency;

        /// <summary>
        /// Gets or sets how much to blend between current and target WeatherLightRainLevel.
        /// </summary>
        public float weather_LightRainLevel;

        /// <summary>
        /// Creates a ModWeight using flags to determine whether a specific
        /// weight should be equal to on or off.
        /// </summary>
        public ModWeight(ModFlags flags, float on, float off)
        {
            // Each line checks whether every bit of one ModFlags member is present in flags; the
            // field gets on if so and off if not. The test is == against the member rather than !=
            // 0, so a member made of several bits counts only when all of them are set. Example:
            // flags = ModFlags.cloud_Cover | ModFlags.moon_Size, on 0.8, off 0.1 gives 0.8 in
            // cloud_Cover and moon_Size, and 0.1 in each field whose member's bits are not all
            // inside that mask.
            cloud_ColorVariance = ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance) ? on : off;
            // cloud_NearColorVariance has its own test, separate from cloud_ColorVariance.
            // Selecting one of the pair does not select the other unless their two ModFlags
            // members share bits.
            cloud_NearColorVariance = ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance) ? on : off;
            weather_Fog = ((flags & ModFlags.weather_Fog) == ModFlags.weather_Fog) ? on : off;
            // The day and night variants of a setting are separate fields with separate flag
            // tests, so a mask can weight daytime scattering without touching night scattering.
            daySky_Scattering = ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering) ? on : off;
            nightSky_Scattering = ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering) ? on : off;
            daySky_LightIntensity = ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity) ? on : off;
            nightSky_LightIntensity = ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity) ? on : off;
            sky_ambientIntensity = ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity) ? on : off;
            // The near and far cloud speeds are tested independently, like the other near/far
            // cloud pairs further down.
            cloud_NearSpeed = ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed) ? on : off;
            cloud_Speed = ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed) ? on : off;
            daySky_LightFrequencies = ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies) ? on : off;
            daySky_Radii = ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii) ? on : off;
            nightSky_LightFrequencies = ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies) ? on : off;
            nightSky_Radii = ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii) ? on : off;
            // The lines are independent of each other, so their order has no effect on the result.
            // They follow the field declaration order, which makes the long lists easy to compare
            // across members.
            cloud_Cover = ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover) ? on : off;
            cloud_GlowVariance = ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance) ? on : off;
            cloud_NearCover = ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover) ? on : off;
            cloud_NearGlowVariance = ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance) ? on : off;
            cloud_NearPrecipitationLevel = ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel) ? on : off;
            cloud_NearViewDistance = ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance) ? on : off;
            cloud_PrecipitationLevel = ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel) ? on : off;
            cloud_ViewDistance = ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance) ? on : off;
            daySky_LightBrightness = ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness) ? on : off;
            moon_Size = ((flags & ModFlags.moon_Size) == ModFlags.moon_Size) ? on : off;
            nightSky_LightBrightness = ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness) ? on : off;
            rainCloud_Cover = ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover) ? on : off;
            weather_DropletLevel = ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel) ? on : off;
            weather_HeavyRainLevel = ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel) ? on : off;
            weather_LightningFrequency = ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency) ? on : off;
            // In C# before version 11, a struct constructor must assign every field before it
            // returns, so a field added to the struct needs its own line here. on and off are
            // stored exactly as passed, with no clamping, so a value above 1, a negative value or
            // NaN ends up in the field unchanged.
            weather_LightRainLevel = ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel) ? on : off;
        }

        /// <summary>
        /// Creates a ModWeight using flags to determine whether a specific
        /// weight should be equal to on or not.
        /// </summary>
        public ModWeight(ModFlags flags, float on)
        {
            // Uses the same all-bits test as the three-argument constructor, with 0f in place of
            // off, so ModWeight(flags, on) gives the same fields as ModWeight(flags, on, 0f).
            // Example: flags = ModFlags.weather_Fog with on 0.5 sets weather_Fog to 0.5 and gives
            // 0 to each field whose member's bits are not all in that mask.
            cloud_ColorVariance = ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance) ? on : 0f;
            cloud_NearColorVariance = ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance) ? on : 0f;
            weather_Fog = ((flags & ModFlags.weather_Fog) == ModFlags.weather_Fog) ? on : 0f;
            daySky_Scattering = ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering) ? on : 0f;
            nightSky_Scattering = ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering) ? on : 0f;
            daySky_LightIntensity = ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity) ? on : 0f;
            nightSky_LightIntensity = ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity) ? on : 0f;
            sky_ambientIntensity = ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity) ? on : 0f;
            // As in the other constructors, each field's result depends only on its own member's
            // bits, so adding a flag to the mask changes no other field.
            cloud_NearSpeed = ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed) ? on : 0f;
            cloud_Speed = ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed) ? on : 0f;
            daySky_LightFrequencies = ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies) ? on : 0f;
            daySky_Radii = ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii) ? on : 0f;
            nightSky_LightFrequencies = ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies) ? on : 0f;
            nightSky_Radii = ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii) ? on : 0f;
            cloud_Cover = ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover) ? on : 0f;
            cloud_GlowVariance = ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance) ? on : 0f;
            cloud_NearCover = ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover) ? on : 0f;
            cloud_NearGlowVariance = ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance) ? on : 0f;
            cloud_NearPrecipitationLevel = ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel) ? on : 0f;
            cloud_NearViewDistance = ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance) ? on : 0f;
            cloud_PrecipitationLevel = ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel) ? on : 0f;
            cloud_ViewDistance = ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance) ? on : 0f;
            daySky_LightBrightness = ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness) ? on : 0f;
            moon_Size = ((flags & ModFlags.moon_Size) == ModFlags.moon_Size) ? on : 0f;
            nightSky_LightBrightness = ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness) ? on : 0f;
            rainCloud_Cover = ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover) ? on : 0f;
            weather_DropletLevel = ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel) ? on : 0f;
            weather_HeavyRainLevel = ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel) ? on : 0f;
            weather_LightningFrequency = ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency) ? on : 0f;
            // Unselected fields get an explicit 0f. That both gives the result and meets the rule
            // that each field is assigned before the constructor ends.
            weather_LightRainLevel = ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel) ? on : 0f;
        }

        /// <summary>
        /// Creates a ModWeight using flags to determine whether a specific
        /// weight should be equal to or not a fixed value of 1.0.
        /// </summary>
        public ModWeight(ModFlags flags)
        {
            // Builds a 0-or-1 set: selected fields get 1f, all others 0f, which is the same as
            // ModWeight(flags, 1f, 0f). Example: flags = ModFlags.cloud_Speed |
            // ModFlags.cloud_NearSpeed gives 1 in those two fields and 0 in each field whose
            // member's bits are not all in the mask.
            cloud_ColorVariance = ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance) ? 1f : 0f;
            cloud_NearColorVariance = ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance) ? 1f : 0f;
            weather_Fog = ((flags & ModFlags.weather_Fog) == ModFlags.weather_Fog) ? 1f : 0f;
            daySky_Scattering = ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering) ? 1f : 0f;
            nightSky_Scattering = ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering) ? 1f : 0f;
            daySky_LightIntensity = ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity) ? 1f : 0f;
            nightSky_LightIntensity = ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity) ? 1f : 0f;
            sky_ambientIntensity = ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity) ? 1f : 0f;
            cloud_NearSpeed = ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed) ? 1f : 0f;
            cloud_Speed = ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed) ? 1f : 0f;
            daySky_LightFrequencies = ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies) ? 1f : 0f;
            daySky_Radii = ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii) ? 1f : 0f;
            nightSky_LightFrequencies = ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies) ? 1f : 0f;
            nightSky_Radii = ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii) ? 1f : 0f;
            // Each result is exactly 0 or 1, so summing the thirty fields counts how many settings
            // the mask selects.
            cloud_Cover = ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover) ? 1f : 0f;
            cloud_GlowVariance = ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance) ? 1f : 0f;
            cloud_NearCover = ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover) ? 1f : 0f;
            cloud_NearGlowVariance = ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance) ? 1f : 0f;
            cloud_NearPrecipitationLevel = ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel) ? 1f : 0f;
            cloud_NearViewDistance = ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance) ? 1f : 0f;
            cloud_PrecipitationLevel = ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel) ? 1f : 0f;
            cloud_ViewDistance = ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance) ? 1f : 0f;
            daySky_LightBrightness = ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness) ? 1f : 0f;
            moon_Size = ((flags & ModFlags.moon_Size) == ModFlags.moon_Size) ? 1f : 0f;
            nightSky_LightBrightness = ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness) ? 1f : 0f;
            rainCloud_Cover = ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover) ? 1f : 0f;
            weather_DropletLevel = ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel) ? 1f : 0f;
            weather_HeavyRainLevel = ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel) ? 1f : 0f;
            weather_LightningFrequency = ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency) ? 1f : 0f;
            // With a flags value that has no bits set, a field gets 1f only if its own ModFlags
            // member is itself zero, because (0 & 0) == 0 passes. Otherwise every field comes out
            // 0f.
            weather_LightRainLevel = ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel) ? 1f : 0f;
        }

        /// <summary>
        /// Creates a ModWeight using the fixed value for all fields.
        /// </summary>
        public ModWeight(float value)
        {
            // Puts the same value in all thirty fields without testing any flags. ModWeight(0f)
            // gives the same fields as default(ModWeight), since a float field defaults to 0.
            // ModWeight(v) matches ModWeight(flags, v) only when flags selects every field.
            cloud_ColorVariance = value;
            cloud_NearColorVariance = value;
            weather_Fog = value;
            daySky_Scattering = value;
            nightSky_Scattering = value;
            daySky_LightIntensity = value;
            nightSky_LightIntensity = value;
            sky_ambientIntensity = value;
            cloud_NearSpeed = value;
            cloud_Speed = value;
            daySky_LightFrequencies = value;
            daySky_Radii = value;
            nightSky_LightFrequencies = value;
            nightSky_Radii = value;
            cloud_Cover = value;
            // The assignment order here follows the declaration order, as in the flag
            // constructors.
            cloud_GlowVariance = value;
            cloud_NearCover = value;
            cloud_NearGlowVariance = value;
            cloud_NearPrecipitationLevel = value;
            cloud_NearViewDistance = value;
            cloud_PrecipitationLevel = value;
            cloud_ViewDistance = value;
            daySky_LightBrightness = value;
            moon_Size = value;
            nightSky_LightBrightness = value;
            rainCloud_Cover = value;
            weather_DropletLevel = value;
            weather_HeavyRainLevel = value;
            weather_LightningFrequency = value;
            // value is not checked, so the constructor accepts negative numbers, numbers above 1
            // and NaN and stores them in every field.
            weather_LightRainLevel = value;
        }

        /// <summary>
        /// Gets a value indicating the weight for a specific ModBit.
        /// </summary>
        public float this[ModBit bit]
        {
            // Maps one ModBit to its field through a switch. Each case returns at once, so no case
            // reaches the next. The cases follow the field declaration order, which lets the list
            // be checked against the constructors when a setting is added.
            get
            {
                // A ModBit value that equals none of the thirty cases leaves the switch without
                // matching and reaches the fallback return below.
                switch (bit)
                {
                    // Example: on a weight built with ModWeight(0.25f), indexing with
                    // ModBit.cloud_ColorVariance returns 0.25.
                    case ModBit.cloud_ColorVariance: return cloud_ColorVariance;
                    case ModBit.cloud_NearColorVariance: return cloud_NearColorVariance;
                    case ModBit.weather_Fog: return weather_Fog;
                    case ModBit.daySky_Scattering: return daySky_Scattering;
                    case ModBit.nightSky_Scattering: return nightSky_Scattering;
                    case ModBit.daySky_LightIntensity: return daySky_LightIntensity;
                    case ModBit.nightSky_LightIntensity: return nightSky_LightIntensity;
                    case ModBit.sky_ambientIntensity: return sky_ambientIntensity;
                    case ModBit.cloud_NearSpeed: return cloud_NearSpeed;
                    case ModBit.cloud_Speed: return cloud_Speed;
                    case ModBit.daySky_LightFrequencies: return daySky_LightFrequencies;
                    case ModBit.daySky_Radii: return daySky_Radii;
                    case ModBit.nightSky_LightFrequencies: return nightSky_LightFrequencies;
                    case ModBit.nightSky_Radii: return nightSky_Radii;
                    // Each case reads a single field. The lookup never combines fields, even where
                    // ModFlags can select several at once.
                    case ModBit.cloud_Cover: return cloud_Cover;
                    case ModBit.cloud_GlowVariance: return cloud_GlowVariance;
                    case ModBit.cloud_NearCover: return cloud_NearCover;
                    case ModBit.cloud_NearGlowVariance: return cloud_NearGlowVariance;
                    case ModBit.cloud_NearPrecipitationLevel: return cloud_NearPrecipitationLevel;
                    case ModBit.cloud_NearViewDistance: return cloud_NearViewDistance;
                    case ModBit.cloud_PrecipitationLevel: return cloud_PrecipitationLevel;
                    case ModBit.cloud_ViewDistance: return cloud_ViewDistance;
                    case ModBit.daySky_LightBrightness: return daySky_LightBrightness;
                    case ModBit.moon_Size: return moon_Size;
                    case ModBit.nightSky_LightBrightness: return nightSky_LightBrightness;
                    case ModBit.rainCloud_Cover: return rainCloud_Cover;
                    case ModBit.weather_DropletLevel: return weather_DropletLevel;
                    case ModBit.weather_HeavyRainLevel: return weather_HeavyRainLevel;
                    case ModBit.weather_LightningFrequency: return weather_LightningFrequency;
                    // A caller that passes a computed ModBit can check the result with
                    // float.IsNegativeInfinity to spot an unmatched value. A field that was itself
                    // set to negative infinity reads the same way.
                    case ModBit.weather_LightRainLevel: return weather_LightRainLevel;
                }

                // Return a value that could not be reached
                // by accident.
                return Single.NegativeInfinity;
            }
            // Mirrors the getter: the matching case writes value into one field and leaves the
            // other twenty-nine alone. Because ModWeight is a struct, the write changes only the
            // variable the indexer is applied to, and other copies keep their old weight.
            set
            {
                // A ModBit that matches no case skips every section and the setter returns having
                // changed nothing. Unlike the getter, it gives no sign that the write was dropped.
                switch (bit)
                {
                    // Example: w[ModBit.cloud_ColorVariance] = 0.7f sets that field to 0.7, and a
                    // following read with the same ModBit returns 0.7.
                    case ModBit.cloud_ColorVariance:
                        // C# requires each case section that does not return to end in break,
                        // which is why every assignment is followed by one.
                        cloud_ColorVariance = value;
                        break;
                    case ModBit.cloud_NearColorVariance:
                        cloud_NearColorVariance = value;
                        break;
                    case ModBit.weather_Fog:
                        weather_Fog = value;
                        break;
                    case ModBit.daySky_Scattering:
                        daySky_Scattering = value;
                        break;
                    case ModBit.nightSky_Scattering:
                        nightSky_Scattering = value;
                        break;
                    case ModBit.daySky_LightIntensity:
                        daySky_LightIntensity = value;
                        break;
                    case ModBit.nightSky_LightIntensity:
                        nightSky_LightIntensity = value;
                        break;
                    case ModBit.sky_ambientIntensity:
                        sky_ambientIntensity = value;
                        break;
                    case ModBit.cloud_NearSpeed:
                        cloud_NearSpeed = value;
                        break;
                    case ModBit.cloud_Speed:
                        cloud_Speed = value;
                        break;
                    case ModBit.daySky_LightFrequencies:
                        daySky_LightFrequencies = value;
                        break;
                    case ModBit.daySky_Radii:
                        daySky_Radii = value;
                        break;
                    case ModBit.nightSky_LightFrequencies:
                        nightSky_LightFrequencies = value;
                        break;
                    case ModBit.nightSky_Radii:
                        nightSky_Radii = value;
                        break;
                    // The remaining cases keep the field declaration order, one field per ModBit
                    // with no shared targets.
                    case ModBit.cloud_Cover:
                        cloud_Cover = value;
                        break;
                    case ModBit.cloud_GlowVariance:
                        cloud_GlowVariance = value;
                        break;
                    case ModBit.cloud_NearCover:
                        cloud_NearCover = value;
                        break;
                    case ModBit.cloud_NearGlowVariance:
                        cloud_NearGlowVariance = value;
                        break;
                    case ModBit.cloud_NearPrecipitationLevel:
                        cloud_NearPrecipitationLevel = value;
                        break;
                    case ModBit.cloud_NearViewDistance:
                        cloud_NearViewDistance = value;
                        break;
                    case ModBit.cloud_PrecipitationLevel:
                        cloud_PrecipitationLevel = value;
                        break;
                    case ModBit.cloud_ViewDistance:
                        cloud_ViewDistance = value;
                        break;
                    case ModBit.daySky_LightBrightness:
                        daySky_LightBrightness = value;
                        break;
                    case ModBit.moon_Size:
                        moon_Size = value;
                        break;
                    case ModBit.nightSky_LightBrightness:
                        nightSky_LightBrightness = value;
                        break;
                    case ModBit.rainCloud_Cover:
                        rainCloud_Cover = value;
                        break;
                    case ModBit.weather_DropletLevel:
                        weather_DropletLevel = value;
                        break;
                    case ModBit.weather_HeavyRainLevel:
                        weather_HeavyRainLevel = value;
                        break;
                    case ModBit.weather_LightningFrequency:
                        weather_LightningFrequency = value;
                        break;
                    case ModBit.weather_LightRainLevel:
                        weather_LightRainLevel = value;
                        // There is no default section, which is how an unmatched ModBit becomes a
                        // silent no-op.
                        break;
                }
            }
        }

        /// <summary>
        /// Gets ModWeight with all fields not represented in the flags
        /// being set to 0.0.
        /// </summary>
        public ModWeight this[ModFlags flags]
        {
            // Builds a new ModWeight that copies each selected field from this instance and writes
            // 0f into every other field; this instance is not changed. Example: on a weight from
            // ModWeight(0.6f), flags = ModFlags.weather_Fog | ModFlags.cloud_Cover yields 0.6 in
            // those two fields and 0 in each field whose member's bits are not all in the mask.
            get
            {
                // r is declared without an initializer. C# lets it be returned only because every
                // if/else pair below assigns each of its thirty fields, so dropping an else
                // branch, or leaving out a newly added field, would stop the code compiling.
                ModWeight r;
                // This is the same all-bits test as in the constructors: a member made of several
                // bits is copied only when flags holds every one of them.
                if ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
                    r.cloud_ColorVariance = cloud_ColorVariance;
                else
                    r.cloud_ColorVariance = 0f;
                if ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
                    r.cloud_NearColorVariance = cloud_NearColorVariance;
                else
                    r.cloud_NearColorVariance = 0f;
                if ((flags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
                    r.weather_Fog = weather_Fog;
                else
                    r.weather_Fog = 0f;
                if ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
                    r.daySky_Scattering = daySky_Scattering;
                else
                    r.daySky_Scattering = 0f;
                if ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
                    r.nightSky_Scattering = nightSky_Scattering;
                else
                    r.nightSky_Scattering = 0f;
                if ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
                    r.daySky_LightIntensity = daySky_LightIntensity;
                else
                    r.daySky_LightIntensity = 0f;
                if ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
                    r.nightSky_LightIntensity = nightSky_LightIntensity;
                else
                    r.nightSky_LightIntensity = 0f;
                if ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
                    r.sky_ambientIntensity = sky_ambientIntensity;
                else
                    r.sky_ambientIntensity = 0f;
                if ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
                    r.cloud_NearSpeed = cloud_NearSpeed;
                else
                    r.cloud_NearSpeed = 0f;
                // Each pair is independent, so one field's result never depends on whether an
                // earlier field was selected.
                if ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
                    r.cloud_Speed = cloud_Speed;
                else
                    r.cloud_Speed = 0f;
                if ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
                    r.daySky_LightFrequencies = daySky_LightFrequencies;
                else
                    r.daySky_LightFrequencies = 0f;
                if ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
                    r.daySky_Radii = daySky_Radii;
                else
                    r.daySky_Radii = 0f;
                if ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
                    r.nightSky_LightFrequencies = nightSky_LightFrequencies;
                else
                    r.nightSky_LightFrequencies = 0f;
                if ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
                    r.nightSky_Radii = nightSky_Radii;
                else
                    r.nightSky_Radii = 0f;
                if ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
                    r.cloud_Cover = cloud_Cover;
                else
                    r.cloud_Cover = 0f;
                if ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
                    r.cloud_GlowVariance = cloud_GlowVariance;
                else
                    r.cloud_GlowVariance = 0f;
                if ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
                    r.cloud_NearCover = cloud_NearCover;
                else
                    r.cloud_NearCover = 0f;
                if ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
                    r.cloud_NearGlowVariance = cloud_NearGlowVariance;
                else
                    r.cloud_NearGlowVariance = 0f;
                // Each else branch writes 0f rather than leaving the field alone, because r is a
                // fresh local with no earlier values to keep.
                if ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
                    r.cloud_NearPrecipitationLevel = cloud_NearPrecipitationLevel;
                else
                    r.cloud_NearPrecipitationLevel = 0f;
                if ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
                    r.cloud_NearViewDistance = cloud_NearViewDistance;
                else
                    r.cloud_NearViewDistance = 0f;
                if ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
                    r.cloud_PrecipitationLevel = cloud_PrecipitationLevel;
                else
                    r.cloud_PrecipitationLevel = 0f;
                if ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
                    r.cloud_ViewDistance = cloud_ViewDistance;
                else
                    r.cloud_ViewDistance = 0f;
                if ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
                    r.daySky_LightBrightness = daySky_LightBrightness;
                else
                    r.daySky_LightBrightness = 0f;
                if ((flags & ModFlags.moon_Size) == ModFlags.moon_Size)
                    r.moon_Size = moon_Size;
                else
                    r.moon_Size = 0f;
                if ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
                    r.nightSky_LightBrightness = nightSky_LightBrightness;
                else
                    r.nightSky_LightBrightness = 0f;
                if ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
                    r.rainCloud_Cover = rainCloud_Cover;
                else
                    r.rainCloud_Cover = 0f;
                if ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
                    r.weather_DropletLevel = weather_DropletLevel;
                else
                    r.weather_DropletLevel = 0f;
                if ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
                    r.weather_HeavyRainLevel = weather_HeavyRainLevel;
                else
                    r.weather_HeavyRainLevel = 0f;
                if ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
                    r.weather_LightningFrequency = weather_LightningFrequency;
                else
                    r.weather_LightningFrequency = 0f;
                // This is the last of the thirty pairs; after it every field of r has been
                // assigned on one branch or the other.
                if ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
                    r.weather_LightRainLevel = weather_LightRainLevel;
                else
                    r.weather_LightRainLevel = 0f;
                // r is returned by value, so changing the result afterwards leaves this instance
                // as it was.
                return r;
            }
            // Copies only the selected fields from value into this instance and leaves the others
            // untouched; unlike the getter, it does not zero the rest. Example: if this holds 0.2
            // everywhere, w[ModFlags.moon_Size] = new ModWeight(0.9f) sets moon_Size to 0.9 and
            // keeps 0.2 in each field whose member's bits are not all in the mask. Writing w[f]
            // back as w[f] with the same f leaves w unchanged.
            set
            {
                // Fields of value that fall outside the mask are ignored, so value can be a full
                // weight or one already masked by the getter.
                if ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
                    cloud_ColorVariance = value.cloud_ColorVariance;
                if ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
                    cloud_NearColorVariance = value.cloud_NearColorVariance;
                if ((flags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
                    weather_Fog = value.weather_Fog;
                if ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
                    daySky_Scattering = value.daySky_Scattering;
                if ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
                    nightSky_Scattering = value.nightSky_Scattering;
                if ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
                    daySky_LightIntensity = value.daySky_LightIntensity;
                if ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
                    nightSky_LightIntensity = value.nightSky_LightIntensity;
                if ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
                    sky_ambientIntensity = value.sky_ambientIntensity;
                if ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
                    cloud_NearSpeed = value.cloud_NearSpeed;
                if ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
                    cloud_Speed = value.cloud_Speed;
                if ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
                    daySky_LightFrequencies = value.daySky_LightFrequencies;
                if ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
                    daySky_Radii = value.daySky_Radii;
                if ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
                    nightSky_LightFrequencies = value.nightSky_LightFrequencies;
                if ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
                    nightSky_Radii = value.nightSky_Radii;
                // Each test writes at most one field and has no else branch, which is what keeps
                // unselected fields at their current values.
                if ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
                    cloud_Cover = value.cloud_Cover;
                if ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
                    cloud_GlowVariance = value.cloud_GlowVariance;
                if ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
                    cloud_NearCover = value.cloud_NearCover;
                if ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
                    cloud_NearGlowVariance = value.cloud_NearGlowVariance;
                if ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
                    cloud_NearPrecipitationLevel = value.cloud_NearPrecipitationLevel;
                if ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
                    cloud_NearViewDistance = value.cloud_NearViewDistance;
                if ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
                    cloud_PrecipitationLevel = value.cloud_PrecipitationLevel;
                if ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
                    cloud_ViewDistance = value.cloud_ViewDistance;
                if ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
                    daySky_LightBrightness = value.daySky_LightBrightness;
                if ((flags & ModFlags.moon_Size) == ModFlags.moon_Size)
                    moon_Size = value.moon_Size;
                if ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
                    nightSky_LightBrightness = value.nightSky_LightBrightness;
                if ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
                    rainCloud_Cover = value.rainCloud_Cover;
                if ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
                    weather_DropletLevel = value.weather_DropletLevel;
                if ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
                    weather_HeavyRainLevel = value.weather_HeavyRainLevel;
                if ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
                    weather_LightningFrequency = value.weather_LightningFrequency;
                // This is the last test; after it, the selected fields hold value's weights and
                // every other field is unchanged.
                if ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
                    weather_LightRainLevel = value.weather_LightRainLevel;
            }
        }
        
        /// <summary>
        /// Sets the weight of specific fields determined by flags
        /// to a specific value.
        /// </summary>
        public void Set(ModFlags flags, float value)
        {
            // Writes one value into every selected field and leaves the rest unchanged. The result
            // equals assigning new ModWeight(value) through the ModFlags setter, without building
            // that temporary struct. Example: on a weight from ModWeight(0f),
            // Set(ModFlags.weather_LightRainLevel | ModFlags.weather_HeavyRainLevel, 1f) makes
            // those two fields 1 and keeps 0 in each field whose member's bits are not all in the
            // mask.
            if ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
                cloud_ColorVariance = value;
            // As an instance method on a struct, Set changes only the variable it is called on;
            // another copy of the same weights keeps its old values.
            if ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
                cloud_NearColorVariance = value;
            if ((flags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
                weather_Fog = value;
            if ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
                daySky_Scattering = value;
            if ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
                nightSky_Scattering = value;
            if ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
                daySky_LightIntensity = value;
            if ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
                nightSky_LightIntensity = value;
            if ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
                sky_ambientIntensity = value;
            if ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
                cloud_NearSpeed = value;
            if ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
                cloud_Speed = value;
            if ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
                daySky_LightFrequencies = value;
            if ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
                daySky_Radii = value;
            if ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
                nightSky_LightFrequencies = value;
            if ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
                nightSky_Radii = value;
            // The tests are independent, so calling Set twice with different masks and values
            // gives each field the value from the last call whose mask selected it.
            if ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
                cloud_Cover = value;
            if ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
                cloud_GlowVariance = value;
            if ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
                cloud_NearCover = value;
            if ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
                cloud_NearGlowVariance = value;
            if ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
                cloud_NearPrecipitationLevel = value;
            if ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
                cloud_NearViewDistance = value;
            if ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
                cloud_PrecipitationLevel = value;
            if ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
                cloud_ViewDistance = value;
            if ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
                daySky_LightBrightness = value;
            if ((flags & ModFlags.moon_Size) == ModFlags.moon_Size)
                moon_Size = value;
            if ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
                nightSky_LightBrightness = value;
            if ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
                rainCloud_Cover = value;
            if ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
                weather_DropletLevel = value;
            if ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
                weather_HeavyRainLevel = value;
            if ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
                weather_LightningFrequency = value;
            // With flags that have no bits set, every test here fails unless its member is itself
            // zero, so such a call usually changes nothing.
            if ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
                weather_LightRainLevel = value;
        }
    }
}
