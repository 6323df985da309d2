/*
 * Writes one float into a chosen member, adds weighted copies of flag-selected members into
 * running totals, and gives ModOutput value hashing and a text form. Set and Mix work from the
 * same member list: Set writes the first float component of a member and returns how many float
 * components Mix accumulates for it. Mix reads a source state and adds each selected member,
 * scaled by a weight, into a caller-owned sumState, while adding the same weight to a matching
 * per-member total in a ModWeight. Mix reads only state, so many states can be folded into one
 * pair of accumulators.
 */
using System;
using UnityEngine;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
    public partial struct ModOutput : IEquatable<ModOutput>
    {
        /// <summary>
        /// Forwards to the by-value overload. The ref parameter is only read, so the caller's
        /// variable is never changed, and the result is the same component count as the overload
        /// returns.
        /// </summary>
        public int Set(ModBit member, ref float v)
        {
            return Set(member, v);
        }

        /// <summary>
        /// Writes v into one member picked by member. It returns the number of float components Mix
        /// accumulates for that member: 6, 5, 4 or 3 for compound members and 1 for plain floats. A
        /// ModBit with no case writes nothing and returns 0, so a caller can treat 0 as "not a
        /// float member here".
        /// </summary>
        public int Set(ModBit member, float v)
        {
            switch (member)
            {
                // For compound members only the first float is written: color0.r here, density for
                // fog, rayleighConstant for scattering, and so on. The other components keep their
                // values, so one call sets one slot of a larger struct. The return of 6 matches
                // the six components Mix sums for each color-variance and fog member: color0 and
                // color1 r, g, b, or fog density, angle, mix, desaturation, value and alpha.
                case ModBit.cloud_ColorVariance: cloud_ColorVariance.color0.r = v; return 6;
                case ModBit.cloud_NearColorVariance: cloud_NearColorVariance.color0.r = v; return 6;
                case ModBit.weather_Fog: weather_Fog.density = v; return 6;
                // Scattering returns 5 for rayleighConstant, rayleighScaleDepth, mieConstant,
                // mieAsymmetryFactor and maxDistance. The light-intensity cases below return 4 for
                // directMix, directIntensity, luminanceMix and luminanceIntensity.
                case ModBit.daySky_Scattering: daySky_Scattering.rayleighConstant = v; return 5;
                case ModBit.nightSky_Scattering: nightSky_Scattering.rayleighConstant = v; return 5;
                case ModBit.daySky_LightIntensity: daySky_LightIntensity.directMix = v; return 4;
                case ModBit.nightSky_LightIntensity: nightSky_LightIntensity.directMix = v; return 4;
                case ModBit.sky_ambientIntensity: sky_ambientIntensity.directMix = v; return 4;
                // Speed, light-frequency and radii members each carry three floats in Mix (x, y,
                // z; r, g, b; planet, atmosphere, camera), hence the return of 3. Only the first
                // of the three is written here.
                case ModBit.cloud_NearSpeed: cloud_NearSpeed.x = v; return 3;
                case ModBit.cloud_Speed: cloud_Speed.x = v; return 3;
                case ModBit.daySky_LightFrequencies: daySky_LightFrequencies.r = v; return 3;
                case ModBit.daySky_Radii: daySky_Radii.planet = v; return 3;
                case ModBit.nightSky_LightFrequencies: nightSky_LightFrequencies.r = v; return 3;
                case ModBit.nightSky_Radii: nightSky_Radii.planet = v; return 3;
                // From here on each member is a single float, so v replaces the whole value and
                // the count is 1.
                case ModBit.cloud_Cover: cloud_Cover = v; return 1;
                case ModBit.cloud_GlowVariance: cloud_GlowVariance = v; return 1;
                case ModBit.cloud_NearCover: cloud_NearCover = v; return 1;
                case ModBit.cloud_NearGlowVariance: cloud_NearGlowVariance = v; return 1;
                case ModBit.cloud_NearPrecipitationLevel: cloud_NearPrecipitationLevel = v; return 1;
                case ModBit.cloud_NearViewDistance: cloud_NearViewDistance = v; return 1;
                case ModBit.cloud_PrecipitationLevel: cloud_PrecipitationLevel = v; return 1;
                case ModBit.cloud_ViewDistance: cloud_ViewDistance = v; return 1;
                case ModBit.daySky_LightBrightness: daySky_LightBrightness = v; return 1;
                case ModBit.moon_Size: moon_Size = v; return 1;
                case ModBit.nightSky_LightBrightness: nightSky_LightBrightness = v; return 1;
                case ModBit.rainCloud_Cover: rainCloud_Cover = v; return 1;
                case ModBit.weather_DropletLevel: weather_DropletLevel = v; return 1;
                case ModBit.weather_HeavyRainLevel: weather_HeavyRainLevel = v; return 1;
                case ModBit.weather_LightningFrequency: weather_LightningFrequency = v; return 1;
                case ModBit.weather_LightRainLevel: weather_LightRainLevel = v; return 1;
                // An unknown or non-float ModBit leaves the struct untouched.
                default: return 0;
            }
        }

        /// <summary>
        /// Accumulates one weighted sample. For every member whose flag is set, each float
        /// component of state is multiplied by m and added to sumState, and m is added to that
        /// member's slot in sum. Nothing is reset here: the caller must start sumState and sum from
        /// zero to get a plain weighted sum. Per member, sumState holds the numerator and sum the
        /// denominator of a weighted average. Worked example for cloud_Cover: a state at 0.2 with m
        /// = 1, then one at 0.6 with m = 3, gives sumState.cloud_Cover = 0.2 + 1.8 = 2.0 and
        /// sum.cloud_Cover = 4, so the ratio is 0.5.
        /// </summary>
        static public void Mix(
            ref ModOutput state,
            ModFlags flags, float m,
            ref ModOutput sumState,
            ref ModWeight sum)
        {
            // Each test needs every bit of the member's flag to be present in flags. Members whose
            // flag is clear gain neither value nor weight, so their weight in sum can stay 0 after
            // all samples. With m = 0 a flagged member is visited but both totals stay the same.
            if ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
            {
                // Only the r, g and b parts of color0 and color1 are accumulated. Any other part
                // of these colors in sumState is left exactly as the caller supplied it.
                sumState.cloud_ColorVariance.color0.r += state.cloud_ColorVariance.color0.r * m;
                sumState.cloud_ColorVariance.color0.g += state.cloud_ColorVariance.color0.g * m;
                sumState.cloud_ColorVariance.color0.b += state.cloud_ColorVariance.color0.b * m;
                sumState.cloud_ColorVariance.color1.r += state.cloud_ColorVariance.color1.r * m;
                sumState.cloud_ColorVariance.color1.g += state.cloud_ColorVariance.color1.g * m;
                sumState.cloud_ColorVariance.color1.b += state.cloud_ColorVariance.color1.b * m;
                // One weight covers the whole member, not each component, because all six
                // components were scaled by the same m.
                sum.cloud_ColorVariance += m;
            }
            if ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
            {
                sumState.cloud_NearColorVariance.color0.r += state.cloud_NearColorVariance.color0.r * m;
                sumState.cloud_NearColorVariance.color0.g += state.cloud_NearColorVariance.color0.g * m;
                sumState.cloud_NearColorVariance.color0.b += state.cloud_NearColorVariance.color0.b * m;
                sumState.cloud_NearColorVariance.color1.r += state.cloud_NearColorVariance.color1.r * m;
                sumState.cloud_NearColorVariance.color1.g += state.cloud_NearColorVariance.color1.g * m;
                sumState.cloud_NearColorVariance.color1.b += state.cloud_NearColorVariance.color1.b * m;
                sum.cloud_NearColorVariance += m;
            }
            // Fog uses the same six components whose count Set reports: density, angle, mix,
            // desaturation, value and alpha.
            if ((flags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
            {
                sumState.weather_Fog.density += state.weather_Fog.density * m;
                sumState.weather_Fog.angle += state.weather_Fog.angle * m;
                sumState.weather_Fog.mix += state.weather_Fog.mix * m;
                sumState.weather_Fog.desaturation += state.weather_Fog.desaturation * m;
                sumState.weather_Fog.value += state.weather_Fog.value * m;
                sumState.weather_Fog.alpha += state.weather_Fog.alpha * m;
                sum.weather_Fog += m;
            }
            // Scattering sums five components. Day and night scattering use separate weights, so
            // one can be mixed without touching the other.
            if ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
            {
                sumState.daySky_Scattering.rayleighConstant += state.daySky_Scattering.rayleighConstant * m;
                sumState.daySky_Scattering.rayleighScaleDepth += state.daySky_Scattering.rayleighScaleDepth * m;
                sumState.daySky_Scattering.mieConstant += state.daySky_Scattering.mieConstant * m;
                sumState.daySky_Scattering.mieAsymmetryFactor += state.daySky_Scattering.mieAsymmetryFactor * m;
                sumState.daySky_Scattering.maxDistance += state.daySky_Scattering.maxDistance * m;
                sum.daySky_Scattering += m;
            }
            if ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
            {
                sumState.nightSky_Scattering.rayleighConstant += state.nightSky_Scattering.rayleighConstant * m;
                sumState.nightSky_Scattering.rayleighScaleDepth += state.nightSky_Scattering.rayleighScaleDepth * m;
                sumState.nightSky_Scattering.mieConstant += state.nightSky_Scattering.mieConstant * m;
                sumState.nightSky_Scattering.mieAsymmetryFactor += state.nightSky_Scattering.mieAsymmetryFactor * m;
                sumState.nightSky_Scattering.maxDistance += state.nightSky_Scattering.maxDistance * m;
                sum.nightSky_Scattering += m;
            }
            // The three light-intensity members share one layout of four components but keep
            // independent weights in sum.
            if ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
            {
                sumState.daySky_LightIntensity.directMix += state.daySky_LightIntensity.directMix * m;
                sumState.daySky_LightIntensity.directIntensity += state.daySky_LightIntensity.directIntensity * m;
                sumState.daySky_LightIntensity.luminanceMix += state.daySky_LightIntensity.luminanceMix * m;
                sumState.daySky_LightIntensity.luminanceIntensity += state.daySky_LightIntensity.luminanceIntensity * m;
                sum.daySky_LightIntensity += m;
            }
            if ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
            {
                sumState.nightSky_LightIntensity.directMix += state.nightSky_LightIntensity.directMix * m;
                sumState.nightSky_LightIntensity.directIntensity += state.nightSky_LightIntensity.directIntensity * m;
                sumState.nightSky_LightIntensity.luminanceMix += state.nightSky_LightIntensity.luminanceMix * m;
                sumState.nightSky_LightIntensity.luminanceIntensity += state.nightSky_LightIntensity.luminanceIntensity * m;
                sum.nightSky_LightIntensity += m;
            }
            if ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
            {
                sumState.sky_ambientIntensity.directMix += state.sky_ambientIntensity.directMix * m;
                sumState.sky_ambientIntensity.directIntensity += state.sky_ambientIntensity.directIntensity * m;
                sumState.sky_ambientIntensity.luminanceMix += state.sky_ambientIntensity.luminanceMix * m;
                sumState.sky_ambientIntensity.luminanceIntensity += state.sky_ambientIntensity.luminanceIntensity * m;
                sum.sky_ambientIntensity += m;
            }
            // Each speed vector is summed per axis, so opposite speeds can cancel. For example, x
            // = 2 with m = 1 and x = -2 with m = 1 give 0 with weight 2.
            if ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
            {
                sumState.cloud_NearSpeed.x += state.cloud_NearSpeed.x * m;
                sumState.cloud_NearSpeed.y += state.cloud_NearSpeed.y * m;
                sumState.cloud_NearSpeed.z += state.cloud_NearSpeed.z * m;
                sum.cloud_NearSpeed += m;
            }
            if ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
            {
                sumState.cloud_Speed.x += state.cloud_Speed.x * m;
                sumState.cloud_Speed.y += state.cloud_Speed.y * m;
                sumState.cloud_Speed.z += state.cloud_Speed.z * m;
                sum.cloud_Speed += m;
            }
            // Light frequencies are summed per channel r, g, b, and the radii as planet,
            // atmosphere and camera, each under a single weight.
            if ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
            {
                sumState.daySky_LightFrequencies.r += state.daySky_LightFrequencies.r * m;
                sumState.daySky_LightFrequencies.g += state.daySky_LightFrequencies.g * m;
                sumState.daySky_LightFrequencies.b += state.daySky_LightFrequencies.b * m;
                sum.daySky_LightFrequencies += m;
            }
            if ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
            {
                sumState.daySky_Radii.planet += state.daySky_Radii.planet * m;
                sumState.daySky_Radii.atmosphere += state.daySky_Radii.atmosphere * m;
                sumState.daySky_Radii.camera += state.daySky_Radii.camera * m;
                sum.daySky_Radii += m;
            }
            if ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
            {
                sumState.nightSky_LightFrequencies.r += state.nightSky_LightFrequencies.r * m;
                sumState.nightSky_LightFrequencies.g += state.nightSky_LightFrequencies.g * m;
                sumState.nightSky_LightFrequencies.b += state.nightSky_LightFrequencies.b * m;
                sum.nightSky_LightFrequencies += m;
            }
            if ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
            {
                sumState.nightSky_Radii.planet += state.nightSky_Radii.planet * m;
                sumState.nightSky_Radii.atmosphere += state.nightSky_Radii.atmosphere * m;
                sumState.nightSky_Radii.camera += state.nightSky_Radii.camera * m;
                sum.nightSky_Radii += m;
            }
            // The remaining members are single floats. Each adds value times m to sumState and m
            // to the matching weight, matching the count of 1 from Set.
            if ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
            {
                sumState.cloud_Cover += state.cloud_Cover * m;
                sum.cloud_Cover += m;
            }
            if ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
            {
                sumState.cloud_GlowVariance += state.cloud_GlowVariance * m;
                sum.cloud_GlowVariance += m;
            }
            if ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
            {
                sumState.cloud_NearCover += state.cloud_NearCover * m;
                sum.cloud_NearCover += m;
            }
            if ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
            {
                sumState.cloud_NearGlowVariance += state.cloud_NearGlowVariance * m;
                sum.cloud_NearGlowVariance += m;
            }
            if ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
            {
                sumState.cloud_NearPrecipitationLevel += state.cloud_NearPrecipitationLevel * m;
                sum.cloud_NearPrecipitationLevel += m;
            }
            if ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
            {
                sumState.cloud_NearViewDistance += state.cloud_NearViewDistance * m;
                sum.cloud_NearViewDistance += m;
            }
            if ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
            {
                sumState.cloud_PrecipitationLevel += state.cloud_PrecipitationLevel * m;
                sum.cloud_PrecipitationLevel += m;
            }
            if ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
            {
                sumState.cloud_ViewDistance += state.cloud_ViewDistance * m;
                sum.cloud_ViewDistance += m;
            }
            if ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
            {
                sumState.daySky_LightBrightness += state.daySky_LightBrightness * m;
                sum.daySky_LightBrightness += m;
            }
            if ((flags & ModFlags.moon_Size) == ModFlags.moon_Size)
            {
                sumState.moon_Size += state.moon_Size * m;
                sum.moon_Size += m;
            }
            if ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
            {
                sumState.nightSky_LightBrightness += state.nightSky_LightBrightness * m;
                sum.nightSky_LightBrightness += m;
            }
            if ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
            {
                sumState.rainCloud_Cover += state.rainCloud_Cover * m;
                sum.rainCloud_Cover += m;
            }
            if ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
            {
                sumState.weather_DropletLevel += state.weather_DropletLevel * m;
                sum.weather_DropletLevel += m;
            }
            if ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
            {
                sumState.weather_HeavyRainLevel += state.weather_HeavyRainLevel * m;
                sum.weather_HeavyRainLevel += m;
            }
            if ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
            {
                sumState.weather_LightningFrequency += state.weather_LightningFrequency * m;
                sum.weather_LightningFrequency += m;
            }
            // This is the last member in the shared order used by Set, GetHashCode and ToString. A
            // new member needs its own block here as well as entries there.
            if ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
            {
                sumState.weather_LightRainLevel += state.weather_LightRainLevel * m;
                sum.weather_LightRainLevel += m;
            }
        }

        /// <summary>
        /// Combines the member hash codes with XOR, so equal ModOutput values give equal hashes as
        /// long as each member type hashes consistently with its own equality. XOR does not depend
        /// on order, and two members with the same hash cancel out. For example, equal cloud_Cover
        /// and cloud_NearCover values add nothing to the result.
        /// </summary>
        public override int GetHashCode()
        {
            return cloud_ColorVariance.GetHashCode()
                ^ cloud_NearColorVariance.GetHashCode()
                ^ weather_Fog.GetHashCode()
                ^ daySky_Scattering.GetHashCode()
                ^ nightSky_Scattering.GetHashCode()
                ^ daySky_LightIntensity.GetHashCode()
                ^ nightSky_LightIntensity.GetHashCode()
                ^ sky_ambientIntensity.GetHashCode()
                ^ cloud_NearSpeed.GetHashCode()
                ^ cloud_Speed.GetHashCode()
                ^ daySky_LightFrequencies.GetHashCode()
                ^ daySky_Radii.GetHashCode()
                ^ nightSky_LightFrequencies.GetHashCode()
                ^ nightSky_Radii.GetHashCode()
                ^ cloud_Cover.GetHashCode()
                ^ cloud_GlowVariance.GetHashCode()
                ^ cloud_NearCover.GetHashCode()
                ^ cloud_NearGlowVariance.GetHashCode()
                ^ cloud_NearPrecipitationLevel.GetHashCode()
                ^ cloud_NearViewDistance.GetHashCode()
                ^ cloud_PrecipitationLevel.GetHashCode()
                ^ cloud_ViewDistance.GetHashCode()
                ^ daySky_LightBrightness.GetHashCode()
                ^ moon_Size.GetHashCode()
                ^ nightSky_LightBrightness.GetHashCode()
                ^ rainCloud_Cover.GetHashCode()
                ^ weather_DropletLevel.GetHashCode()
                ^ weather_HeavyRainLevel.GetHashCode()
                ^ weather_LightningFrequency.GetHashCode()
                ^ weather_LightRainLevel.GetHashCode();
        }

        /// <summary>
        /// A null reference or any other boxed type returns false without a cast. A boxed ModOutput
        /// is unboxed, which copies it, and compared through the IEquatable&lt;ModOutput&gt;.Equals
        /// overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ModOutput && Equals((ModOutput)obj);
        }

        /// <summary>
        /// Lists all thirty members in the same order as GetHashCode. Placeholder {n} in the format
        /// string is filled from position n of the array, so a member added or moved must change
        /// both together, or the labels will name the wrong values. Each value-type member is boxed
        /// into the object array, and its own ToString supplies the text. The format string ends
        /// with a comma before the closing bracket, and that comma is part of the output.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "[ModOutput:cloud_ColorVariance={0},cloud_NearColorVariance={1},weather_Fog={2},daySky_Scattering={3},nightSky_Scattering={4},daySky_LightIntensity={5},nightSky_LightIntensity={6},sky_ambientIntensity={7},cloud_NearSpeed={8},cloud_Speed={9},daySky_LightFrequencies={10},daySky_Radii={11},nightSky_LightFrequencies={12},nightSky_Radii={13},cloud_Cover={14},cloud_GlowVariance={15},cloud_NearCover={16},cloud_NearGlowVariance={17},cloud_NearPrecipitationLevel={18},cloud_NearViewDistance={19},cloud_PrecipitationLevel={20},cloud_ViewDistance={21},daySky_LightBrightness={22},moon_Size={23},nightSky_LightBrightness={24},rainCloud_Cover={25},weather_DropletLevel={26},weather_HeavyRainLevel={27},weather_LightningFrequency={28},weather_LightRainLevel={29},]",
                new object[]
                {
                    cloud_ColorVariance,
                    cloud_NearColorVariance,
                    weather_Fog,
                    daySky_Scattering,
                    nightSky_Scattering,
                    daySky_LightIntensity,
                    nightSky_LightIntensity,
                    sky_ambientIntensity,
                    cloud_NearSpeed,
                    cloud_Speed,
                    daySky_LightFrequencies,
                    daySky_Radii,
                    nightSky_LightFrequencies,
                    nightSky_Radii,
                    cloud_Cover,
                    cloud_GlowVariance,
                    cloud_NearCover,
                    cloud_NearGlowVariance,
                    cloud_NearPrecipitationLevel,
                    cloud_NearViewDistance,
                    cloud_PrecipitationLevel,
                    cloud_ViewDistance,
                    daySky_LightBrightness,
                    moon_Size,
                    nightSky_LightBrightness,
                    rainCloud_Cover,
                    weather_DropletLevel,
                    weather_HeavyRainLevel,
                    weather_LightningFrequency,
                    weather_LightRainLevel,
                });
        }
    }
}
