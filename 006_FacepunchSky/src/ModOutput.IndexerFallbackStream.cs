/*
 * Fills in and moves ModOutput's sky, cloud and weather values group by group. The set-only
 * indexer copies from another ModOutput just the groups whose ModFlags bits are all present in a
 * mask. Fallback fills any group whose accumulated weight in a ModWeight is zero or below from a
 * fallback state, sets that weight to 1, and returns a mask of the groups it filled. That mask
 * uses the same ModFlags members the indexer tests, so it can be passed straight to the indexer to
 * copy those groups. WriteTo and ReadFrom send every field as a single float over a uLink
 * BitStream, and both must keep exactly the same field order.
 */
using System;

using UnityEngine;
using uLink;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
	public partial struct ModOutput : IEquatable<ModOutput>
	{
		/// <summary>
		/// Set-only indexer: target[flags] = source copies from source only the groups whose flag
		/// test passes, and leaves every other field of target as it was. There is no getter, so
		/// the indexer cannot be read. ModOutput is a struct, so the assignment changes the
		/// variable or field it is called on. A caller that wants only some groups overwritten
		/// should pass exactly those flags, for example the mask returned by Fallback.
		/// </summary>
		public ModOutput this[ModFlags flags]
		{
			set
			{
				// Each test needs all bits of the named member to be set in flags, because it
				// compares (flags & F) with F rather than with zero. A mask that holds none of
				// these members' bits makes the setter change nothing. Several groups can be
				// copied in one call by OR-ing their flags together.
				if ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
				{
					// The two colors are copied channel by channel rather than as whole values.
					// Only r, g and b are copied, so any other member of the color type, such as
					// an alpha, keeps this instance's value.
					cloud_ColorVariance.color0.r = value.cloud_ColorVariance.color0.r;
					cloud_ColorVariance.color0.g = value.cloud_ColorVariance.color0.g;
					cloud_ColorVariance.color0.b = value.cloud_ColorVariance.color0.b;
					cloud_ColorVariance.color1.r = value.cloud_ColorVariance.color1.r;
					cloud_ColorVariance.color1.g = value.cloud_ColorVariance.color1.g;
					cloud_ColorVariance.color1.b = value.cloud_ColorVariance.color1.b;
				}

				// The near-cloud color group follows the same per-channel rule as the group above
				// and is tested independently. For example, flags holding only
				// cloud_NearColorVariance skips the block above and runs only this one.
				if ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
				{
					cloud_NearColorVariance.color0.r = value.cloud_NearColorVariance.color0.r;
					cloud_NearColorVariance.color0.g = value.cloud_NearColorVariance.color0.g;
					cloud_NearColorVariance.color0.b = value.cloud_NearColorVariance.color0.b;
					cloud_NearColorVariance.color1.r = value.cloud_NearColorVariance.color1.r;
					cloud_NearColorVariance.color1.g = value.cloud_NearColorVariance.color1.g;
					cloud_NearColorVariance.color1.b = value.cloud_NearColorVariance.color1.b;
				}
				// Fog is copied as one unit of six members, so a caller cannot copy density alone
				// through this indexer. The flag decides all six or none.
				if ((flags & ModFlags.weather_Fog)
				     == ModFlags.weather_Fog)
				{
					weather_Fog.density = value.weather_Fog.density;
					weather_Fog.angle   = value.weather_Fog.angle;
					weather_Fog.mix     = value.weather_Fog.mix;
					weather_Fog.desaturation = value.weather_Fog.desaturation;
					weather_Fog.value   = value.weather_Fog.value;
					weather_Fog.alpha   = value.weather_Fog.alpha;
				}

				// Day scattering copies all five of its members together. The night scattering
				// block below is a separate group with its own flag, so day and night can be
				// chosen separately.
				if ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
				{
					daySky_Scattering.rayleighConstant         = value.daySky_Scattering.rayleighConstant;
					daySky_Scattering.rayleighScaleDepth       = value.daySky_Scattering.rayleighScaleDepth;
					daySky_Scattering.mieConstant              = value.daySky_Scattering.mieConstant;
					daySky_Scattering.mieAsymmetryFactor       = value.daySky_Scattering.mieAsymmetryFactor;
					daySky_Scattering.maxDistance              = value.daySky_Scattering.maxDistance;
				}

				if ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
				{
					nightSky_Scattering.rayleighConstant         = value.nightSky_Scattering.rayleighConstant;
					nightSky_Scattering.rayleighScaleDepth       = value.nightSky_Scattering.rayleighScaleDepth;
					nightSky_Scattering.mieConstant              = value.nightSky_Scattering.mieConstant;
					nightSky_Scattering.mieAsymmetryFactor       = value.nightSky_Scattering.mieAsymmetryFactor;
					nightSky_Scattering.maxDistance              = value.nightSky_Scattering.maxDistance;
				}

				// Day, night and ambient intensity groups each copy the same four members, and
				// each is chosen only by its own flag.
				if ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
				{
					daySky_LightIntensity.directMix             = value.daySky_LightIntensity.directMix;
					daySky_LightIntensity.directIntensity       = value.daySky_LightIntensity.directIntensity;
					daySky_LightIntensity.luminanceMix          = value.daySky_LightIntensity.luminanceMix;
					daySky_LightIntensity.luminanceIntensity    = value.daySky_LightIntensity.luminanceIntensity;
				}

				if ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
				{
					nightSky_LightIntensity.directMix             = value.nightSky_LightIntensity.directMix;
					nightSky_LightIntensity.directIntensity       = value.nightSky_LightIntensity.directIntensity;
					nightSky_LightIntensity.luminanceMix          = value.nightSky_LightIntensity.luminanceMix;
					nightSky_LightIntensity.luminanceIntensity    = value.nightSky_LightIntensity.luminanceIntensity;
				}

				if ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
				{
					sky_ambientIntensity.directMix              = value.sky_ambientIntensity.directMix;
					sky_ambientIntensity.directIntensity        = value.sky_ambientIntensity.directIntensity;
					sky_ambientIntensity.luminanceMix           = value.sky_ambientIntensity.luminanceMix;
					sky_ambientIntensity.luminanceIntensity     = value.sky_ambientIntensity.luminanceIntensity;
				}

				// Speed groups copy x, y and z one by one, and nothing else on the vector type.
				if ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
				{
					cloud_NearSpeed.x       = value.cloud_NearSpeed.x;
					cloud_NearSpeed.y       = value.cloud_NearSpeed.y;
					cloud_NearSpeed.z       = value.cloud_NearSpeed.z;
				}

				if ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
				{
					cloud_Speed.x       = value.cloud_Speed.x;
					cloud_Speed.y       = value.cloud_Speed.y;
					cloud_Speed.z       = value.cloud_Speed.z;
				}

				// Light frequency and radius groups for day and night each copy three members. Day
				// and night are tested independently, the same as the groups above.
				if ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
				{
					daySky_LightFrequencies.r          = value.daySky_LightFrequencies.r;
					daySky_LightFrequencies.g          = value.daySky_LightFrequencies.g;
					daySky_LightFrequencies.b          = value.daySky_LightFrequencies.b;
				}

				if ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
				{
					daySky_Radii.planet       = value.daySky_Radii.planet;
					daySky_Radii.atmosphere   = value.daySky_Radii.atmosphere;
					daySky_Radii.camera       = value.daySky_Radii.camera;
				}

				if ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
				{
					nightSky_LightFrequencies.r          = value.nightSky_LightFrequencies.r;
					nightSky_LightFrequencies.g          = value.nightSky_LightFrequencies.g;
					nightSky_LightFrequencies.b          = value.nightSky_LightFrequencies.b;
				}

				if ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
				{
					nightSky_Radii.planet       = value.nightSky_Radii.planet;
					nightSky_Radii.atmosphere   = value.nightSky_Radii.atmosphere;
					nightSky_Radii.camera       = value.nightSky_Radii.camera;
				}

				// From here on each group is a single value assigned directly. The same all-bits
				// test still decides whether it is copied.
				if ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
				{
					cloud_Cover       = value.cloud_Cover;
				}

				if ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
				{
					cloud_GlowVariance       = value.cloud_GlowVariance;
				}

				if ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
				{
					cloud_NearCover       = value.cloud_NearCover;
				}

				if ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
				{
					cloud_NearGlowVariance       = value.cloud_NearGlowVariance;
				}

				if ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
				{
					cloud_NearPrecipitationLevel       = value.cloud_NearPrecipitationLevel;
				}

				if ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
				{
					cloud_NearViewDistance       = value.cloud_NearViewDistance;
				}

				if ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
				{
					cloud_PrecipitationLevel       = value.cloud_PrecipitationLevel;
				}

				if ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
				{
					cloud_ViewDistance       = value.cloud_ViewDistance;
				}

				// Brightness, moon, rain-cloud and weather levels follow the same
				// one-value-per-flag pattern through the end of the setter.
				if ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
				{
					daySky_LightBrightness       = value.daySky_LightBrightness;
				}

				if ((flags & ModFlags.moon_Size) == ModFlags.moon_Size)
				{
					moon_Size       = value.moon_Size;
				}

				if ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
				{
					nightSky_LightBrightness       = value.nightSky_LightBrightness;
				}

				if ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
				{
					rainCloud_Cover       = value.rainCloud_Cover;
				}

				if ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
				{
					weather_DropletLevel       = value.weather_DropletLevel;
				}

				if ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
				{
					weather_HeavyRainLevel       = value.weather_HeavyRainLevel;
				}

				if ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
				{
					weather_LightningFrequency       = value.weather_LightningFrequency;
				}

				// This is the last group tested. Flag bits that match none of the tests above are
				// ignored.
				if ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
				{
					weather_LightRainLevel       = value.weather_LightRainLevel;
				}
			}
		}

		/// <summary>
		/// For each group, a weight of zero or below in sum means nothing was accumulated for it.
		/// In that case the group's values are copied from fallbackState into sumState, its weight
		/// is set to 1, and its flag is added to the result. Groups with a positive weight are left
		/// untouched in both sumState and sum. fallbackState is only read, never written. For
		/// example, sum.cloud_Cover = 0 and sum.moon_Size = 0.4 give sumState.cloud_Cover =
		/// fallbackState.cloud_Cover and sum.cloud_Cover = 1, leave moon_Size alone, and return a
		/// mask holding cloud_Cover but not moon_Size.
		/// </summary>
		public static ModFlags Fallback(ref ModOutput fallbackState, ref ModOutput sumState, ref ModWeight sum)
		{
			// The result starts empty and gains one flag for each group filled below. The caller
			// can see which groups came from the fallback rather than from accumulated values.
			var flags = ModFlags.None;
			// The test is <= 0f rather than == 0f, so a negative weight also counts as empty. A
			// NaN weight fails the comparison, so that group is neither filled nor flagged.
			if (sum.cloud_ColorVariance <= 0f)
			{
				// The copy mirrors the indexer: r, g and b of both colors only, so other members
				// of sumState's colors keep their current values.
				sumState.cloud_ColorVariance.color0.r = fallbackState.cloud_ColorVariance.color0.r;
				sumState.cloud_ColorVariance.color0.g = fallbackState.cloud_ColorVariance.color0.g;
				sumState.cloud_ColorVariance.color0.b = fallbackState.cloud_ColorVariance.color0.b;
				sumState.cloud_ColorVariance.color1.r = fallbackState.cloud_ColorVariance.color1.r;
				sumState.cloud_ColorVariance.color1.g = fallbackState.cloud_ColorVariance.color1.g;
				sumState.cloud_ColorVariance.color1.b = fallbackState.cloud_ColorVariance.color1.b;
				flags |= ModFlags.cloud_ColorVariance;
				// The weight is set after the copy so that sum now describes sumState as one whole
				// contribution. A second call with the same sum sees a positive weight, skips this
				// group and leaves its flag out.
				sum.cloud_ColorVariance = 1f;
			}

			if (sum.cloud_NearColorVariance <= 0f)
			{
				sumState.cloud_NearColorVariance.color0.r = fallbackState.cloud_NearColorVariance.color0.r;
				sumState.cloud_NearColorVariance.color0.g = fallbackState.cloud_NearColorVariance.color0.g;
				sumState.cloud_NearColorVariance.color0.b = fallbackState.cloud_NearColorVariance.color0.b;
				sumState.cloud_NearColorVariance.color1.r = fallbackState.cloud_NearColorVariance.color1.r;
				sumState.cloud_NearColorVariance.color1.g = fallbackState.cloud_NearColorVariance.color1.g;
				sumState.cloud_NearColorVariance.color1.b = fallbackState.cloud_NearColorVariance.color1.b;
				flags |= ModFlags.cloud_NearColorVariance;
				sum.cloud_NearColorVariance = 1f;
			}

			// Fog is filled as one unit: a single weight covers all six members, so they are never
			// mixed between accumulated and fallback values.
			if (sum.weather_Fog <= 0f)
			{
				sumState.weather_Fog.density = fallbackState.weather_Fog.density;
				sumState.weather_Fog.angle = fallbackState.weather_Fog.angle;
				sumState.weather_Fog.mix = fallbackState.weather_Fog.mix;
				sumState.weather_Fog.desaturation = fallbackState.weather_Fog.desaturation;
				sumState.weather_Fog.value = fallbackState.weather_Fog.value;
				sumState.weather_Fog.alpha = fallbackState.weather_Fog.alpha;
				flags |= ModFlags.weather_Fog;
				sum.weather_Fog = 1f;
			}

			// Day and night scattering each have their own weight. For example,
			// sum.daySky_Scattering = 0 with sum.nightSky_Scattering = 2 fills only the day group.
			if (sum.daySky_Scattering <= 0f)
			{
				sumState.daySky_Scattering.rayleighConstant = fallbackState.daySky_Scattering.rayleighConstant;
				sumState.daySky_Scattering.rayleighScaleDepth = fallbackState.daySky_Scattering.rayleighScaleDepth;
				sumState.daySky_Scattering.mieConstant = fallbackState.daySky_Scattering.mieConstant;
				sumState.daySky_Scattering.mieAsymmetryFactor = fallbackState.daySky_Scattering.mieAsymmetryFactor;
				sumState.daySky_Scattering.maxDistance = fallbackState.daySky_Scattering.maxDistance;
				flags |= ModFlags.daySky_Scattering;
				sum.daySky_Scattering = 1f;
			}

			if (sum.nightSky_Scattering <= 0f)
			{
				sumState.nightSky_Scattering.rayleighConstant = fallbackState.nightSky_Scattering.rayleighConstant;
				sumState.nightSky_Scattering.rayleighScaleDepth = fallbackState.nightSky_Scattering.rayleighScaleDepth;
				sumState.nightSky_Scattering.mieConstant = fallbackState.nightSky_Scattering.mieConstant;
				sumState.nightSky_Scattering.mieAsymmetryFactor = fallbackState.nightSky_Scattering.mieAsymmetryFactor;
				sumState.nightSky_Scattering.maxDistance = fallbackState.nightSky_Scattering.maxDistance;
				flags |= ModFlags.nightSky_Scattering;
				sum.nightSky_Scattering = 1f;
			}

			// The day, night and ambient intensity groups follow the same pattern, each with its
			// own four members and its own weight.
			if (sum.daySky_LightIntensity <= 0f)
			{
				sumState.daySky_LightIntensity.directMix = fallbackState.daySky_LightIntensity.directMix;
				sumState.daySky_LightIntensity.directIntensity = fallbackState.daySky_LightIntensity.directIntensity;
				sumState.daySky_LightIntensity.luminanceMix = fallbackState.daySky_LightIntensity.luminanceMix;
				sumState.daySky_LightIntensity.luminanceIntensity = fallbackState.daySky_LightIntensity.luminanceIntensity;
				flags |= ModFlags.daySky_LightIntensity;
				sum.daySky_LightIntensity = 1f;
			}

			if (sum.nightSky_LightIntensity <= 0f)
			{
				sumState.nightSky_LightIntensity.directMix = fallbackState.nightSky_LightIntensity.directMix;
				sumState.nightSky_LightIntensity.directIntensity = fallbackState.nightSky_LightIntensity.directIntensity;
				sumState.nightSky_LightIntensity.luminanceMix = fallbackState.nightSky_LightIntensity.luminanceMix;
				sumState.nightSky_LightIntensity.luminanceIntensity = fallbackState.nightSky_LightIntensity.luminanceIntensity;
				flags |= ModFlags.nightSky_LightIntensity;
				sum.nightSky_LightIntensity = 1f;
			}

			if (sum.sky_ambientIntensity <= 0f)
			{
				sumState.sky_ambientIntensity.directMix = fallbackState.sky_ambientIntensity.directMix;
				sumState.sky_ambientIntensity.directIntensity = fallbackState.sky_ambientIntensity.directIntensity;
				sumState.sky_ambientIntensity.luminanceMix = fallbackState.sky_ambientIntensity.luminanceMix;
				sumState.sky_ambientIntensity.luminanceIntensity = fallbackState.sky_ambientIntensity.luminanceIntensity;
				flags |= ModFlags.sky_ambientIntensity;
				sum.sky_ambientIntensity = 1f;
			}

			// Each speed group is one weight for a three-part vector. Only x, y and z are copied.
			if (sum.cloud_NearSpeed <= 0f)
			{
				sumState.cloud_NearSpeed.x = fallbackState.cloud_NearSpeed.x;
				sumState.cloud_NearSpeed.y = fallbackState.cloud_NearSpeed.y;
				sumState.cloud_NearSpeed.z = fallbackState.cloud_NearSpeed.z;
				flags |= ModFlags.cloud_NearSpeed;
				sum.cloud_NearSpeed = 1f;
			}

			if (sum.cloud_Speed <= 0f)
			{
				sumState.cloud_Speed.x = fallbackState.cloud_Speed.x;
				sumState.cloud_Speed.y = fallbackState.cloud_Speed.y;
				sumState.cloud_Speed.z = fallbackState.cloud_Speed.z;
				flags |= ModFlags.cloud_Speed;
				sum.cloud_Speed = 1f;
			}

			// Day light frequencies and radii are separate groups. A caller can end up with
			// fallback radii alongside accumulated frequencies when only one weight is empty.
			if (sum.daySky_LightFrequencies <= 0f)
			{
				sumState.daySky_LightFrequencies.r = fallbackState.daySky_LightFrequencies.r;
				sumState.daySky_LightFrequencies.g = fallbackState.daySky_LightFrequencies.g;
				sumState.daySky_LightFrequencies.b = fallbackState.daySky_LightFrequencies.b;
				flags |= ModFlags.daySky_LightFrequencies;
				sum.daySky_LightFrequencies = 1f;
			}

			if (sum.daySky_Radii <= 0f)
			{
				sumState.daySky_Radii.planet = fallbackState.daySky_Radii.planet;
				sumState.daySky_Radii.atmosphere = fallbackState.daySky_Radii.atmosphere;
				sumState.daySky_Radii.camera = fallbackState.daySky_Radii.camera;
				flags |= ModFlags.daySky_Radii;
				sum.daySky_Radii = 1f;
			}

			if (sum.nightSky_LightFrequencies <= 0f)
			{
				sumState.nightSky_LightFrequencies.r = fallbackState.nightSky_LightFrequencies.r;
				sumState.nightSky_LightFrequencies.g = fallbackState.nightSky_LightFrequencies.g;
				sumState.nightSky_LightFrequencies.b = fallbackState.nightSky_LightFrequencies.b;
				flags |= ModFlags.nightSky_LightFrequencies;
				sum.nightSky_LightFrequencies = 1f;
			}

			if (sum.nightSky_Radii <= 0f)
			{
				sumState.nightSky_Radii.planet = fallbackState.nightSky_Radii.planet;
				sumState.nightSky_Radii.atmosphere = fallbackState.nightSky_Radii.atmosphere;
				sumState.nightSky_Radii.camera = fallbackState.nightSky_Radii.camera;
				flags |= ModFlags.nightSky_Radii;
				sum.nightSky_Radii = 1f;
			}

			// The one-value groups start here. Each pairs one field of sumState with the
			// same-named weight in sum.
			if (sum.cloud_Cover <= 0f)
			{
				sumState.cloud_Cover = fallbackState.cloud_Cover;
				flags |= ModFlags.cloud_Cover;
				sum.cloud_Cover = 1f;
			}

			if (sum.cloud_GlowVariance <= 0f)
			{
				sumState.cloud_GlowVariance = fallbackState.cloud_GlowVariance;
				flags |= ModFlags.cloud_GlowVariance;
				sum.cloud_GlowVariance = 1f;
			}

			if (sum.cloud_NearCover <= 0f)
			{
				sumState.cloud_NearCover = fallbackState.cloud_NearCover;
				flags |= ModFlags.cloud_NearCover;
				sum.cloud_NearCover = 1f;
			}

			if (sum.cloud_NearGlowVariance <= 0f)
			{
				sumState.cloud_NearGlowVariance = fallbackState.cloud_NearGlowVariance;
				flags |= ModFlags.cloud_NearGlowVariance;
				sum.cloud_NearGlowVariance = 1f;
			}

			// The near-precipitation and near view distance groups are tested one by one, like the
			// other near-cloud groups. Filling one never affects the far-cloud group with the
			// matching name.
			if (sum.cloud_NearPrecipitationLevel <= 0f)
			{
				sumState.cloud_NearPrecipitationLevel = fallbackState.cloud_NearPrecipitationLevel;
				flags |= ModFlags.cloud_NearPrecipitationLevel;
				sum.cloud_NearPrecipitationLevel = 1f;
			}

			if (sum.cloud_NearViewDistance <= 0f)
			{
				sumState.cloud_NearViewDistance = fallbackState.cloud_NearViewDistance;
				flags |= ModFlags.cloud_NearViewDistance;
				sum.cloud_NearViewDistance = 1f;
			}

			if (sum.cloud_PrecipitationLevel <= 0f)
			{
				sumState.cloud_PrecipitationLevel = fallbackState.cloud_PrecipitationLevel;
				flags |= ModFlags.cloud_PrecipitationLevel;
				sum.cloud_PrecipitationLevel = 1f;
			}

			if (sum.cloud_ViewDistance <= 0f)
			{
				sumState.cloud_ViewDistance = fallbackState.cloud_ViewDistance;
				flags |= ModFlags.cloud_ViewDistance;
				sum.cloud_ViewDistance = 1f;
			}

			if (sum.daySky_LightBrightness <= 0f)
			{
				sumState.daySky_LightBrightness = fallbackState.daySky_LightBrightness;
				flags |= ModFlags.daySky_LightBrightness;
				sum.daySky_LightBrightness = 1f;
			}

			// moon_Size is filled like any other group. A weight of 0 gives the fallback size, and
			// a weight above 0 keeps the accumulated size untouched.
			if (sum.moon_Size <= 0f)
			{
				sumState.moon_Size = fallbackState.moon_Size;
				flags |= ModFlags.moon_Size;
				sum.moon_Size = 1f;
			}

			if (sum.nightSky_LightBrightness <= 0f)
			{
				sumState.nightSky_LightBrightness = fallbackState.nightSky_LightBrightness;
				flags |= ModFlags.nightSky_LightBrightness;
				sum.nightSky_LightBrightness = 1f;
			}

			if (sum.rainCloud_Cover <= 0f)
			{
				sumState.rainCloud_Cover = fallbackState.rainCloud_Cover;
				flags |= ModFlags.rainCloud_Cover;
				sum.rainCloud_Cover = 1f;
			}

			if (sum.weather_DropletLevel <= 0f)
			{
				sumState.weather_DropletLevel = fallbackState.weather_DropletLevel;
				flags |= ModFlags.weather_DropletLevel;
				sum.weather_DropletLevel = 1f;
			}

			if (sum.weather_HeavyRainLevel <= 0f)
			{
				sumState.weather_HeavyRainLevel = fallbackState.weather_HeavyRainLevel;
				flags |= ModFlags.weather_HeavyRainLevel;
				sum.weather_HeavyRainLevel = 1f;
			}

			if (sum.weather_LightningFrequency <= 0f)
			{
				sumState.weather_LightningFrequency = fallbackState.weather_LightningFrequency;
				flags |= ModFlags.weather_LightningFrequency;
				sum.weather_LightningFrequency = 1f;
			}

			// This is the last group. After this point every weight in sum is either positive or
			// NaN, because each one that was zero or below has been set to 1.
			if (sum.weather_LightRainLevel <= 0f)
			{
				sumState.weather_LightRainLevel = fallbackState.weather_LightRainLevel;
				flags |= ModFlags.weather_LightRainLevel;
				sum.weather_LightRainLevel = 1f;
			}
			// The returned mask fits the indexer above: target[flags] = fallbackState copies the
			// same groups again into another ModOutput.
			return flags;
		}

		/// <summary>
		/// Writes every field as one float through WriteSingle, 74 values in all, with no tags,
		/// lengths or flags. Every field is sent on each call, whatever changed. The order here
		/// must match ReadFrom exactly: inserting, removing or reordering a field in one method but
		/// not the other shifts every later value that is read back.
		/// </summary>
		public void WriteTo(BitStream stream)
		{
			// Only the r, g and b channels of each color are written. Any other member of the
			// color type is not sent and is lost on a round trip.
			stream.WriteSingle(cloud_ColorVariance.color0.r);
			stream.WriteSingle(cloud_ColorVariance.color0.g);
			stream.WriteSingle(cloud_ColorVariance.color0.b);
			stream.WriteSingle(cloud_ColorVariance.color1.r);
			stream.WriteSingle(cloud_ColorVariance.color1.g);
			stream.WriteSingle(cloud_ColorVariance.color1.b);
			stream.WriteSingle(cloud_NearColorVariance.color0.r);
			stream.WriteSingle(cloud_NearColorVariance.color0.g);
			stream.WriteSingle(cloud_NearColorVariance.color0.b);
			stream.WriteSingle(cloud_NearColorVariance.color1.r);
			stream.WriteSingle(cloud_NearColorVariance.color1.g);
			stream.WriteSingle(cloud_NearColorVariance.color1.b);
			stream.WriteSingle(weather_Fog.density);
			stream.WriteSingle(weather_Fog.angle);
			stream.WriteSingle(weather_Fog.mix);
			stream.WriteSingle(weather_Fog.desaturation);
			stream.WriteSingle(weather_Fog.value);
			stream.WriteSingle(weather_Fog.alpha);
			// Day scattering writes five values, then night scattering writes the same five in the
			// same order. Together they take values 19 to 28.
			stream.WriteSingle(daySky_Scattering.rayleighConstant);
			stream.WriteSingle(daySky_Scattering.rayleighScaleDepth);
			stream.WriteSingle(daySky_Scattering.mieConstant);
			stream.WriteSingle(daySky_Scattering.mieAsymmetryFactor);
			stream.WriteSingle(daySky_Scattering.maxDistance);
			stream.WriteSingle(nightSky_Scattering.rayleighConstant);
			stream.WriteSingle(nightSky_Scattering.rayleighScaleDepth);
			stream.WriteSingle(nightSky_Scattering.mieConstant);
			stream.WriteSingle(nightSky_Scattering.mieAsymmetryFactor);
			stream.WriteSingle(nightSky_Scattering.maxDistance);
			stream.WriteSingle(daySky_LightIntensity.directMix);
			stream.WriteSingle(daySky_LightIntensity.directIntensity);
			stream.WriteSingle(daySky_LightIntensity.luminanceMix);
			stream.WriteSingle(daySky_LightIntensity.luminanceIntensity);
			stream.WriteSingle(nightSky_LightIntensity.directMix);
			stream.WriteSingle(nightSky_LightIntensity.directIntensity);
			stream.WriteSingle(nightSky_LightIntensity.luminanceMix);
			stream.WriteSingle(nightSky_LightIntensity.luminanceIntensity);
			stream.WriteSingle(sky_ambientIntensity.directMix);
			stream.WriteSingle(sky_ambientIntensity.directIntensity);
			stream.WriteSingle(sky_ambientIntensity.luminanceMix);
			stream.WriteSingle(sky_ambientIntensity.luminanceIntensity);
			// The vectors go as x, y, z, then the light frequency and radius triples. These bring
			// the count to 58 before the single values begin.
			stream.WriteSingle(cloud_NearSpeed.x);
			stream.WriteSingle(cloud_NearSpeed.y);
			stream.WriteSingle(cloud_NearSpeed.z);
			stream.WriteSingle(cloud_Speed.x);
			stream.WriteSingle(cloud_Speed.y);
			stream.WriteSingle(cloud_Speed.z);
			stream.WriteSingle(daySky_LightFrequencies.r);
			stream.WriteSingle(daySky_LightFrequencies.g);
			stream.WriteSingle(daySky_LightFrequencies.b);
			stream.WriteSingle(daySky_Radii.planet);
			stream.WriteSingle(daySky_Radii.atmosphere);
			stream.WriteSingle(daySky_Radii.camera);
			stream.WriteSingle(nightSky_LightFrequencies.r);
			stream.WriteSingle(nightSky_LightFrequencies.g);
			stream.WriteSingle(nightSky_LightFrequencies.b);
			stream.WriteSingle(nightSky_Radii.planet);
			stream.WriteSingle(nightSky_Radii.atmosphere);
			stream.WriteSingle(nightSky_Radii.camera);
			// The single values come last, 16 of them, from cloud_Cover to weather_LightRainLevel.
			// 58 + 16 = 74, which matches the reads in ReadFrom.
			stream.WriteSingle(cloud_Cover);
			stream.WriteSingle(cloud_GlowVariance);
			stream.WriteSingle(cloud_NearCover);
			stream.WriteSingle(cloud_NearGlowVariance);
			stream.WriteSingle(cloud_NearPrecipitationLevel);
			stream.WriteSingle(cloud_NearViewDistance);
			stream.WriteSingle(cloud_PrecipitationLevel);
			stream.WriteSingle(cloud_ViewDistance);
			stream.WriteSingle(daySky_LightBrightness);
			stream.WriteSingle(moon_Size);
			stream.WriteSingle(nightSky_LightBrightness);
			stream.WriteSingle(rainCloud_Cover);
			stream.WriteSingle(weather_DropletLevel);
			stream.WriteSingle(weather_HeavyRainLevel);
			stream.WriteSingle(weather_LightningFrequency);
			stream.WriteSingle(weather_LightRainLevel);
		}
		
		/// <summary>
		/// Builds a ModOutput from the next 74 floats in the stream, read in WriteTo's order. The
		/// stream must be positioned at the start of a block written by WriteTo, because there are
		/// no markers to check alignment against. What happens on a stream holding fewer values is
		/// up to BitStream.
		/// </summary>
		public static ModOutput ReadFrom(BitStream stream)
		{
			// The fields start at their defaults, so any member not in the stream, such as a color
			// alpha, stays at its default after reading.
			var value = new ModOutput();
			// Each ReadSingle moves the stream forward by one value. The left-hand sides must stay
			// in step with WriteTo line for line.
			value.cloud_ColorVariance.color0.r = stream.ReadSingle();
			value.cloud_ColorVariance.color0.g = stream.ReadSingle();
			value.cloud_ColorVariance.color0.b = stream.ReadSingle();
			value.cloud_ColorVariance.color1.r = stream.ReadSingle();
			value.cloud_ColorVariance.color1.g = stream.ReadSingle();
			value.cloud_ColorVariance.color1.b = stream.ReadSingle();
			value.cloud_NearColorVariance.color0.r = stream.ReadSingle();
			value.cloud_NearColorVariance.color0.g = stream.ReadSingle();
			value.cloud_NearColorVariance.color0.b = stream.ReadSingle();
			value.cloud_NearColorVariance.color1.r = stream.ReadSingle();
			value.cloud_NearColorVariance.color1.g = stream.ReadSingle();
			value.cloud_NearColorVariance.color1.b = stream.ReadSingle();
			value.weather_Fog.density = stream.ReadSingle();
			value.weather_Fog.angle = stream.ReadSingle();
			value.weather_Fog.mix = stream.ReadSingle();
			value.weather_Fog.desaturation = stream.ReadSingle();
			value.weather_Fog.value = stream.ReadSingle();
			value.weather_Fog.alpha = stream.ReadSingle();
			// Value 19 starts day scattering and value 24 starts night scattering, the same
			// positions WriteTo uses.
			value.daySky_Scattering.rayleighConstant = stream.ReadSingle();
			value.daySky_Scattering.rayleighScaleDepth = stream.ReadSingle();
			value.daySky_Scattering.mieConstant = stream.ReadSingle();
			value.daySky_Scattering.mieAsymmetryFactor = stream.ReadSingle();
			value.daySky_Scattering.maxDistance = stream.ReadSingle();
			value.nightSky_Scattering.rayleighConstant = stream.ReadSingle();
			value.nightSky_Scattering.rayleighScaleDepth = stream.ReadSingle();
			value.nightSky_Scattering.mieConstant = stream.ReadSingle();
			value.nightSky_Scattering.mieAsymmetryFactor = stream.ReadSingle();
			value.nightSky_Scattering.maxDistance = stream.ReadSingle();
			value.daySky_LightIntensity.directMix = stream.ReadSingle();
			value.daySky_LightIntensity.directIntensity = stream.ReadSingle();
			value.daySky_LightIntensity.luminanceMix = stream.ReadSingle();
			value.daySky_LightIntensity.luminanceIntensity = stream.ReadSingle();
			value.nightSky_LightIntensity.directMix = stream.ReadSingle();
			value.nightSky_LightIntensity.directIntensity = stream.ReadSingle();
			value.nightSky_LightIntensity.luminanceMix = stream.ReadSingle();
			value.nightSky_LightIntensity.luminanceIntensity = stream.ReadSingle();
			value.sky_ambientIntensity.directMix = stream.ReadSingle();
			value.sky_ambientIntensity.directIntensity = stream.ReadSingle();
			value.sky_ambientIntensity.luminanceMix = stream.ReadSingle();
			value.sky_ambientIntensity.luminanceIntensity = stream.ReadSingle();
			// The vector and triple groups are read back in the same order they were written: near
			// speed, speed, day frequencies, day radii, night frequencies, night radii.
			value.cloud_NearSpeed.x = stream.ReadSingle();
			value.cloud_NearSpeed.y = stream.ReadSingle();
			value.cloud_NearSpeed.z = stream.ReadSingle();
			value.cloud_Speed.x = stream.ReadSingle();
			value.cloud_Speed.y = stream.ReadSingle();
			value.cloud_Speed.z = stream.ReadSingle();
			value.daySky_LightFrequencies.r = stream.ReadSingle();
			value.daySky_LightFrequencies.g = stream.ReadSingle();
			value.daySky_LightFrequencies.b = stream.ReadSingle();
			value.daySky_Radii.planet = stream.ReadSingle();
			value.daySky_Radii.atmosphere = stream.ReadSingle();
			value.daySky_Radii.camera = stream.ReadSingle();
			value.nightSky_LightFrequencies.r = stream.ReadSingle();
			value.nightSky_LightFrequencies.g = stream.ReadSingle();
			value.nightSky_LightFrequencies.b = stream.ReadSingle();
			value.nightSky_Radii.planet = stream.ReadSingle();
			value.nightSky_Radii.atmosphere = stream.ReadSingle();
			value.nightSky_Radii.camera = stream.ReadSingle();
			// Value 59 onward are the 16 single values. If a field is added to WriteTo, it must be
			// added here at the same position.
			value.cloud_Cover = stream.ReadSingle();
			value.cloud_GlowVariance = stream.ReadSingle();
			value.cloud_NearCover = stream.ReadSingle();
			value.cloud_NearGlowVariance = stream.ReadSingle();
			value.cloud_NearPrecipitationLevel = stream.ReadSingle();
			value.cloud_NearViewDistance = stream.ReadSingle();
			value.cloud_PrecipitationLevel = stream.ReadSingle();
			value.cloud_ViewDistance = stream.ReadSingle();
			value.daySky_LightBrightness = stream.ReadSingle();
			value.moon_Size = stream.ReadSingle();
			value.nightSky_LightBrightness = stream.ReadSingle();
			value.rainCloud_Cover = stream.ReadSingle();
			value.weather_DropletLevel = stream.ReadSingle();
			value.weather_HeavyRainLevel = stream.ReadSingle();
			value.weather_LightningFrequency = stream.ReadSingle();
			value.weather_LightRainLevel = stream.ReadSingle();
			// Returns the filled struct by value. Afterwards the stream is positioned just past
			// this block, ready for whatever was written after it.
			return value;
		}
	}
}
