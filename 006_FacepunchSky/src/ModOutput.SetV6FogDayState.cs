/*
 * Writes one selected member of the mutable ModOutput struct from a packed source value and
 * reports how many scalar components that member has. A ModBit selects the member, and the source
 * can be a V6, a fog_t or a daystate4_t, each passed by value or by ref. Each overload maps the
 * source fields onto the member's components by position, so the first source field goes to the
 * first component, the second to the second, and so on. Source fields beyond the member's width
 * are ignored. Because Set mutates the struct itself, calling it on a temporary copy changes only
 * that copy.
 */
using System;
using UnityEngine;
using Facepunch.Sky;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
	public partial struct ModOutput : IEquatable<ModOutput>
	{
		/// <summary>
		/// Copies V6 components, in the order x, y, z, w, u, v, into the member named by member and
		/// returns its component count: 6, 5, 4, 3 or 1. It returns 0, with nothing written, for a
		/// ModBit with no case here. The count depends only on member, not on the source type, so
		/// the other overloads return the same number for the same ModBit.
		/// </summary>
		public int Set( ModBit member, V6 v )
		{
			// The cases run from widest to narrowest. A narrower member takes a prefix of the V6
			// (x..w, x..z or only x), and the trailing components are never read.
			switch( member )
			{
				// The six values fill two colours, first color0 and then color1, with r, g, b in
				// each. For example, V6 (0.1, 0.2, 0.3, 0.4, 0.5, 0.6) gives color0 = (0.1, 0.2,
				// 0.3) and color1 = (0.4, 0.5, 0.6). Colour fields other than r, g and b are not
				// touched.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.x;
					cloud_ColorVariance.color0.g = v.y;
					cloud_ColorVariance.color0.b = v.z;
					cloud_ColorVariance.color1.r = v.w;
					cloud_ColorVariance.color1.g = v.u;
					cloud_ColorVariance.color1.b = v.v;
					return 6;
				// Same two-colour layout as cloud_ColorVariance, applied to the near cloud layer's
				// variance.
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.x;
					cloud_NearColorVariance.color0.g = v.y;
					cloud_NearColorVariance.color0.b = v.z;
					cloud_NearColorVariance.color1.r = v.w;
					cloud_NearColorVariance.color1.g = v.u;
					cloud_NearColorVariance.color1.b = v.v;
					return 6;
				// Fog takes all six components, in the same order as the fields of fog_t. Because
				// of that, the fog_t overloads copy a fog_t into weather_Fog field for field.
				case ModBit.weather_Fog:
					weather_Fog.density = v.x;
					weather_Fog.angle = v.y;
					weather_Fog.mix = v.z;
					weather_Fog.desaturation = v.w;
					weather_Fog.value = v.u;
					weather_Fog.alpha = v.v;
					return 6;
				// Five scattering parameters come from x, y, z, w and u, and v.v is unused. For
				// example, V6 (1, 2, 3, 4, 5, 6) gives rayleighConstant 1, rayleighScaleDepth 2,
				// mieConstant 3, mieAsymmetryFactor 4 and maxDistance 5, and the call returns 5.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.x;
					daySky_Scattering.rayleighScaleDepth = v.y;
					daySky_Scattering.mieConstant = v.z;
					daySky_Scattering.mieAsymmetryFactor = v.w;
					daySky_Scattering.maxDistance = v.u;
					return 5;
				// Same five-value layout as daySky_Scattering, written to the night-sky copy.
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.x;
					nightSky_Scattering.rayleighScaleDepth = v.y;
					nightSky_Scattering.mieConstant = v.z;
					nightSky_Scattering.mieAsymmetryFactor = v.w;
					nightSky_Scattering.maxDistance = v.u;
					return 5;
				// Light-intensity members take four values, two mix/intensity pairs (direct, then
				// luminance), from x, y, z and w. Components u and v are ignored.
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.directMix = v.x;
					daySky_LightIntensity.directIntensity = v.y;
					daySky_LightIntensity.luminanceMix = v.z;
					daySky_LightIntensity.luminanceIntensity = v.w;
					return 4;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.directMix = v.x;
					nightSky_LightIntensity.directIntensity = v.y;
					nightSky_LightIntensity.luminanceMix = v.z;
					nightSky_LightIntensity.luminanceIntensity = v.w;
					return 4;
				// sky_ambientIntensity uses the same four-field layout as the day and night light
				// intensities, so it has the same mapping.
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.x;
					sky_ambientIntensity.directIntensity = v.y;
					sky_ambientIntensity.luminanceMix = v.z;
					sky_ambientIntensity.luminanceIntensity = v.w;
					return 4;
				// Speed vectors take only x, y and z, and the last three V6 components are
				// dropped.
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.x = v.x;
					cloud_NearSpeed.y = v.y;
					cloud_NearSpeed.z = v.z;
					return 3;
				case ModBit.cloud_Speed:
					cloud_Speed.x = v.x;
					cloud_Speed.y = v.y;
					cloud_Speed.z = v.z;
					return 3;
				// x, y and z map to the r, g and b frequencies.
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.x;
					daySky_LightFrequencies.g = v.y;
					daySky_LightFrequencies.b = v.z;
					return 3;
				// x, y and z map to the planet, atmosphere and camera radii.
				case ModBit.daySky_Radii:
					daySky_Radii.planet = v.x;
					daySky_Radii.atmosphere = v.y;
					daySky_Radii.camera = v.z;
					return 3;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.r = v.x;
					nightSky_LightFrequencies.g = v.y;
					nightSky_LightFrequencies.b = v.z;
					return 3;
				case ModBit.nightSky_Radii:
					nightSky_Radii.planet = v.x;
					nightSky_Radii.atmosphere = v.y;
					nightSky_Radii.camera = v.z;
					return 3;
				// Each single-float member takes only v.x and returns 1. For example, V6 (0.7, …)
				// with ModBit.cloud_Cover sets cloud_Cover to 0.7.
				case ModBit.cloud_Cover: cloud_Cover = v.x; return 1;
				case ModBit.cloud_GlowVariance: cloud_GlowVariance = v.x; return 1;
				case ModBit.cloud_NearCover: cloud_NearCover = v.x; return 1;
				case ModBit.cloud_NearGlowVariance: cloud_NearGlowVariance = v.x; return 1;
				case ModBit.cloud_NearPrecipitationLevel: cloud_NearPrecipitationLevel = v.x; return 1;
				case ModBit.cloud_NearViewDistance: cloud_NearViewDistance = v.x; return 1;
				case ModBit.cloud_PrecipitationLevel: cloud_PrecipitationLevel = v.x; return 1;
				case ModBit.cloud_ViewDistance: cloud_ViewDistance = v.x; return 1;
				case ModBit.daySky_LightBrightness: daySky_LightBrightness = v.x; return 1;
				case ModBit.moon_Size: moon_Size = v.x; return 1;
				case ModBit.nightSky_LightBrightness: nightSky_LightBrightness = v.x; return 1;
				case ModBit.rainCloud_Cover: rainCloud_Cover = v.x; return 1;
				case ModBit.weather_DropletLevel: weather_DropletLevel = v.x; return 1;
				case ModBit.weather_HeavyRainLevel: weather_HeavyRainLevel = v.x; return 1;
				case ModBit.weather_LightningFrequency: weather_LightningFrequency = v.x; return 1;
				case ModBit.weather_LightRainLevel: weather_LightRainLevel = v.x; return 1;
				// A ModBit with no case leaves the struct unchanged. The 0 return is the only sign
				// that nothing was written.
				default: return 0;
			}
		}
		/// <summary>
		/// Same mapping as the V6 overload, with fog_t fields standing in for positions: density,
		/// angle, mix, desaturation, value, alpha. The source is taken by ref and only read, never
		/// assigned. The caller must pass an assignable variable.
		/// </summary>
		public int Set( ModBit member, ref fog_t v )
		{
			// Every case reads a prefix of the fog_t field order, so density always feeds the
			// first component of the chosen member.
			switch( member )
			{
				// Fog fields are written into colour channels by position: density, angle and mix
				// become color0 r, g and b, and desaturation, value and alpha become color1 r, g
				// and b.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.density;
					cloud_ColorVariance.color0.g = v.angle;
					cloud_ColorVariance.color0.b = v.mix;
					cloud_ColorVariance.color1.r = v.desaturation;
					cloud_ColorVariance.color1.g = v.value;
					cloud_ColorVariance.color1.b = v.alpha;
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.density;
					cloud_NearColorVariance.color0.g = v.angle;
					cloud_NearColorVariance.color0.b = v.mix;
					cloud_NearColorVariance.color1.r = v.desaturation;
					cloud_NearColorVariance.color1.g = v.value;
					cloud_NearColorVariance.color1.b = v.alpha;
					return 6;
				// Here the names match, so the whole fog_t is copied field by field.
				case ModBit.weather_Fog:
					weather_Fog.density = v.density;
					weather_Fog.angle = v.angle;
					weather_Fog.mix = v.mix;
					weather_Fog.desaturation = v.desaturation;
					weather_Fog.value = v.value;
					weather_Fog.alpha = v.alpha;
					return 6;
				// Scattering takes the first five fog fields, and alpha is not read.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.density;
					daySky_Scattering.rayleighScaleDepth = v.angle;
					daySky_Scattering.mieConstant = v.mix;
					daySky_Scattering.mieAsymmetryFactor = v.desaturation;
					daySky_Scattering.maxDistance = v.value;
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.density;
					nightSky_Scattering.rayleighScaleDepth = v.angle;
					nightSky_Scattering.mieConstant = v.mix;
					nightSky_Scattering.mieAsymmetryFactor = v.desaturation;
					nightSky_Scattering.maxDistance = v.value;
					return 5;
				// Intensity members take density, angle, mix and desaturation; value and alpha are
				// not read.
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.directMix = v.density;
					daySky_LightIntensity.directIntensity = v.angle;
					daySky_LightIntensity.luminanceMix = v.mix;
					daySky_LightIntensity.luminanceIntensity = v.desaturation;
					return 4;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.directMix = v.density;
					nightSky_LightIntensity.directIntensity = v.angle;
					nightSky_LightIntensity.luminanceMix = v.mix;
					nightSky_LightIntensity.luminanceIntensity = v.desaturation;
					return 4;
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.density;
					sky_ambientIntensity.directIntensity = v.angle;
					sky_ambientIntensity.luminanceMix = v.mix;
					sky_ambientIntensity.luminanceIntensity = v.desaturation;
					return 4;
				// Three-component members take density, angle and mix.
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.x = v.density;
					cloud_NearSpeed.y = v.angle;
					cloud_NearSpeed.z = v.mix;
					return 3;
				case ModBit.cloud_Speed:
					cloud_Speed.x = v.density;
					cloud_Speed.y = v.angle;
					cloud_Speed.z = v.mix;
					return 3;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.density;
					daySky_LightFrequencies.g = v.angle;
					daySky_LightFrequencies.b = v.mix;
					return 3;
				case ModBit.daySky_Radii:
					daySky_Radii.planet = v.density;
					daySky_Radii.atmosphere = v.angle;
					daySky_Radii.camera = v.mix;
					return 3;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.r = v.density;
					nightSky_LightFrequencies.g = v.angle;
					nightSky_LightFrequencies.b = v.mix;
					return 3;
				case ModBit.nightSky_Radii:
					nightSky_Radii.planet = v.density;
					nightSky_Radii.atmosphere = v.angle;
					nightSky_Radii.camera = v.mix;
					return 3;
				// Scalar members receive density alone. For example, a fog_t with density 0.25
				// passed with ModBit.moon_Size sets moon_Size to 0.25 and returns 1.
				case ModBit.cloud_Cover: cloud_Cover = v.density; return 1;
				case ModBit.cloud_GlowVariance: cloud_GlowVariance = v.density; return 1;
				case ModBit.cloud_NearCover: cloud_NearCover = v.density; return 1;
				case ModBit.cloud_NearGlowVariance: cloud_NearGlowVariance = v.density; return 1;
				case ModBit.cloud_NearPrecipitationLevel: cloud_NearPrecipitationLevel = v.density; return 1;
				case ModBit.cloud_NearViewDistance: cloud_NearViewDistance = v.density; return 1;
				case ModBit.cloud_PrecipitationLevel: cloud_PrecipitationLevel = v.density; return 1;
				case ModBit.cloud_ViewDistance: cloud_ViewDistance = v.density; return 1;
				case ModBit.daySky_LightBrightness: daySky_LightBrightness = v.density; return 1;
				case ModBit.moon_Size: moon_Size = v.density; return 1;
				case ModBit.nightSky_LightBrightness: nightSky_LightBrightness = v.density; return 1;
				case ModBit.rainCloud_Cover: rainCloud_Cover = v.density; return 1;
				case ModBit.weather_DropletLevel: weather_DropletLevel = v.density; return 1;
				case ModBit.weather_HeavyRainLevel: weather_HeavyRainLevel = v.density; return 1;
				case ModBit.weather_LightningFrequency: weather_LightningFrequency = v.density; return 1;
				case ModBit.weather_LightRainLevel: weather_LightRainLevel = v.density; return 1;
				// An unlisted ModBit writes nothing and returns 0.
				default: return 0;
			}
		}
		/// <summary>
		/// By-value twin of the ref fog_t overload with an identical mapping. It suits callers
		/// holding an rvalue, such as a property result, which cannot be passed by ref.
		/// </summary>
		public int Set( ModBit member, fog_t v )
		{
			switch( member )
			{
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.density;
					cloud_ColorVariance.color0.g = v.angle;
					cloud_ColorVariance.color0.b = v.mix;
					cloud_ColorVariance.color1.r = v.desaturation;
					cloud_ColorVariance.color1.g = v.value;
					cloud_ColorVariance.color1.b = v.alpha;
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.density;
					cloud_NearColorVariance.color0.g = v.angle;
					cloud_NearColorVariance.color0.b = v.mix;
					cloud_NearColorVariance.color1.r = v.desaturation;
					cloud_NearColorVariance.color1.g = v.value;
					cloud_NearColorVariance.color1.b = v.alpha;
					return 6;
				// As in the ref overload, weather_Fog receives all six fog fields under the same
				// names.
				case ModBit.weather_Fog:
					weather_Fog.density = v.density;
					weather_Fog.angle = v.angle;
					weather_Fog.mix = v.mix;
					weather_Fog.desaturation = v.desaturation;
					weather_Fog.value = v.value;
					weather_Fog.alpha = v.alpha;
					return 6;
				// First five fog fields go to the scattering parameters in order, and alpha is
				// skipped.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.density;
					daySky_Scattering.rayleighScaleDepth = v.angle;
					daySky_Scattering.mieConstant = v.mix;
					daySky_Scattering.mieAsymmetryFactor = v.desaturation;
					daySky_Scattering.maxDistance = v.value;
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.density;
					nightSky_Scattering.rayleighScaleDepth = v.angle;
					nightSky_Scattering.mieConstant = v.mix;
					nightSky_Scattering.mieAsymmetryFactor = v.desaturation;
					nightSky_Scattering.maxDistance = v.value;
					return 5;
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.directMix = v.density;
					daySky_LightIntensity.directIntensity = v.angle;
					daySky_LightIntensity.luminanceMix = v.mix;
					daySky_LightIntensity.luminanceIntensity = v.desaturation;
					return 4;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.directMix = v.density;
					nightSky_LightIntensity.directIntensity = v.angle;
					nightSky_LightIntensity.luminanceMix = v.mix;
					nightSky_LightIntensity.luminanceIntensity = v.desaturation;
					return 4;
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.density;
					sky_ambientIntensity.directIntensity = v.angle;
					sky_ambientIntensity.luminanceMix = v.mix;
					sky_ambientIntensity.luminanceIntensity = v.desaturation;
					return 4;
				// density, angle and mix fill x, y and z of the speed vector.
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.x = v.density;
					cloud_NearSpeed.y = v.angle;
					cloud_NearSpeed.z = v.mix;
					return 3;
				case ModBit.cloud_Speed:
					cloud_Speed.x = v.density;
					cloud_Speed.y = v.angle;
					cloud_Speed.z = v.mix;
					return 3;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.density;
					daySky_LightFrequencies.g = v.angle;
					daySky_LightFrequencies.b = v.mix;
					return 3;
				case ModBit.daySky_Radii:
					daySky_Radii.planet = v.density;
					daySky_Radii.atmosphere = v.angle;
					daySky_Radii.camera = v.mix;
					return 3;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.r = v.density;
					nightSky_LightFrequencies.g = v.angle;
					nightSky_LightFrequencies.b = v.mix;
					return 3;
				case ModBit.nightSky_Radii:
					nightSky_Radii.planet = v.density;
					nightSky_Radii.atmosphere = v.angle;
					nightSky_Radii.camera = v.mix;
					return 3;
				// Scalars again take only density.
				case ModBit.cloud_Cover: cloud_Cover = v.density; return 1;
				case ModBit.cloud_GlowVariance: cloud_GlowVariance = v.density; return 1;
				case ModBit.cloud_NearCover: cloud_NearCover = v.density; return 1;
				case ModBit.cloud_NearGlowVariance: cloud_NearGlowVariance = v.density; return 1;
				case ModBit.cloud_NearPrecipitationLevel: cloud_NearPrecipitationLevel = v.density; return 1;
				case ModBit.cloud_NearViewDistance: cloud_NearViewDistance = v.density; return 1;
				case ModBit.cloud_PrecipitationLevel: cloud_PrecipitationLevel = v.density; return 1;
				case ModBit.cloud_ViewDistance: cloud_ViewDistance = v.density; return 1;
				case ModBit.daySky_LightBrightness: daySky_LightBrightness = v.density; return 1;
				case ModBit.moon_Size: moon_Size = v.density; return 1;
				case ModBit.nightSky_LightBrightness: nightSky_LightBrightness = v.density; return 1;
				case ModBit.rainCloud_Cover: rainCloud_Cover = v.density; return 1;
				case ModBit.weather_DropletLevel: weather_DropletLevel = v.density; return 1;
				case ModBit.weather_HeavyRainLevel: weather_HeavyRainLevel = v.density; return 1;
				case ModBit.weather_LightningFrequency: weather_LightningFrequency = v.density; return 1;
				case ModBit.weather_LightRainLevel: weather_LightRainLevel = v.density; return 1;
				// Unknown members leave the struct as it was and return 0.
				default: return 0;
			}
		}
		/// <summary>
		/// Maps a daystate4_t, whose four fields read in the order morning, noon, afternoon,
		/// midnight, onto the member by position. Only four source values exist, so at most the
		/// first four components of any member are written. Any further components keep whatever
		/// value the struct already held. The ref source is only read.
		/// </summary>
		public int Set( ModBit member, ref daystate4_t v )
		{
			switch( member )
			{
				// morning, noon and afternoon become color0 r, g and b, and midnight becomes
				// color1.r. color1.g and color1.b are not assigned.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.morning;
					cloud_ColorVariance.color0.g = v.noon;
					cloud_ColorVariance.color0.b = v.afternoon;
					cloud_ColorVariance.color1.r = v.midnight;
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.morning;
					cloud_NearColorVariance.color0.g = v.noon;
					cloud_NearColorVariance.color0.b = v.afternoon;
					cloud_NearColorVariance.color1.r = v.midnight;
					return 6;
				// The four day-state values fill density, angle, mix and desaturation. Fog value
				// and alpha stay unchanged.
				case ModBit.weather_Fog:
					weather_Fog.density = v.morning;
					weather_Fog.angle = v.noon;
					weather_Fog.mix = v.afternoon;
					weather_Fog.desaturation = v.midnight;
					return 6;
				// maxDistance is not assigned here and keeps its earlier value.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.morning;
					daySky_Scattering.rayleighScaleDepth = v.noon;
					daySky_Scattering.mieConstant = v.afternoon;
					daySky_Scattering.mieAsymmetryFactor = v.midnight;
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.morning;
					nightSky_Scattering.rayleighScaleDepth = v.noon;
					nightSky_Scattering.mieConstant = v.afternoon;
					nightSky_Scattering.mieAsymmetryFactor = v.midnight;
					return 5;
				// Intensity members have exactly four fields, so all four day-state values are
				// used.
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.directMix = v.morning;
					daySky_LightIntensity.directIntensity = v.noon;
					daySky_LightIntensity.luminanceMix = v.afternoon;
					daySky_LightIntensity.luminanceIntensity = v.midnight;
					return 4;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.directMix = v.morning;
					nightSky_LightIntensity.directIntensity = v.noon;
					nightSky_LightIntensity.luminanceMix = v.afternoon;
					nightSky_LightIntensity.luminanceIntensity = v.midnight;
					return 4;
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.morning;
					sky_ambientIntensity.directIntensity = v.noon;
					sky_ambientIntensity.luminanceMix = v.afternoon;
					sky_ambientIntensity.luminanceIntensity = v.midnight;
					return 4;
				// Three-component members take morning, noon and afternoon, and midnight is not
				// read.
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.x = v.morning;
					cloud_NearSpeed.y = v.noon;
					cloud_NearSpeed.z = v.afternoon;
					return 3;
				case ModBit.cloud_Speed:
					cloud_Speed.x = v.morning;
					cloud_Speed.y = v.noon;
					cloud_Speed.z = v.afternoon;
					return 3;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.morning;
					daySky_LightFrequencies.g = v.noon;
					daySky_LightFrequencies.b = v.afternoon;
					return 3;
				case ModBit.daySky_Radii:
					daySky_Radii.planet = v.morning;
					daySky_Radii.atmosphere = v.noon;
					daySky_Radii.camera = v.afternoon;
					return 3;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.r = v.morning;
					nightSky_LightFrequencies.g = v.noon;
					nightSky_LightFrequencies.b = v.afternoon;
					return 3;
				case ModBit.nightSky_Radii:
					nightSky_Radii.planet = v.morning;
					nightSky_Radii.atmosphere = v.noon;
					nightSky_Radii.camera = v.afternoon;
					return 3;
				// Scalar members take morning. For example, morning 0.3 with
				// ModBit.rainCloud_Cover sets rainCloud_Cover to 0.3 and returns 1.
				case ModBit.cloud_Cover: cloud_Cover = v.morning; return 1;
				case ModBit.cloud_GlowVariance: cloud_GlowVariance = v.morning; return 1;
				case ModBit.cloud_NearCover: cloud_NearCover = v.morning; return 1;
				case ModBit.cloud_NearGlowVariance: cloud_NearGlowVariance = v.morning; return 1;
				case ModBit.cloud_NearPrecipitationLevel: cloud_NearPrecipitationLevel = v.morning; return 1;
				case ModBit.cloud_NearViewDistance: cloud_NearViewDistance = v.morning; return 1;
				case ModBit.cloud_PrecipitationLevel: cloud_PrecipitationLevel = v.morning; return 1;
				case ModBit.cloud_ViewDistance: cloud_ViewDistance = v.morning; return 1;
				case ModBit.daySky_LightBrightness: daySky_LightBrightness = v.morning; return 1;
				case ModBit.moon_Size: moon_Size = v.morning; return 1;
				case ModBit.nightSky_LightBrightness: nightSky_LightBrightness = v.morning; return 1;
				case ModBit.rainCloud_Cover: rainCloud_Cover = v.morning; return 1;
				case ModBit.weather_DropletLevel: weather_DropletLevel = v.morning; return 1;
				case ModBit.weather_HeavyRainLevel: weather_HeavyRainLevel = v.morning; return 1;
				case ModBit.weather_LightningFrequency: weather_LightningFrequency = v.morning; return 1;
				case ModBit.weather_LightRainLevel: weather_LightRainLevel = v.morning; return 1;
				// An unlisted ModBit writes nothing and returns 0.
				default: return 0;
			}
		}
		/// <summary>
		/// By-value twin of the ref daystate4_t overload with the same mapping. Components beyond
		/// the fourth are also left untouched here.
		/// </summary>
		public int Set( ModBit member, daystate4_t v )
		{
			switch( member )
			{
				// Only color0 r, g, b and color1.r are written from the four day-state values.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.morning;
					cloud_ColorVariance.color0.g = v.noon;
					cloud_ColorVariance.color0.b = v.afternoon;
					cloud_ColorVariance.color1.r = v.midnight;
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.morning;
					cloud_NearColorVariance.color0.g = v.noon;
					cloud_NearColorVariance.color0.b = v.afternoon;
					cloud_NearColorVariance.color1.r = v.midnight;
					return 6;
				// Fog density, angle, mix and desaturation come from the day state, while value
				// and alpha keep their prior contents.
				case ModBit.weather_Fog:
					weather_Fog.density = v.morning;
					weather_Fog.angle = v.noon;
					weather_Fog.mix = v.afternoon;
					weather_Fog.desaturation = v.midnight;
					return 6;
				// morning through midnight fill the first four scattering parameters in order.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.morning;
					daySky_Scattering.rayleighScaleDepth = v.noon;
					daySky_Scattering.mieConstant = v.afternoon;
					daySky_Scattering.mieAsymmetryFactor = v.midnight;
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.morning;
					nightSky_Scattering.rayleighScaleDepth = v.noon;
					nightSky_Scattering.mieConstant = v.afternoon;
					nightSky_Scattering.mieAsymmetryFactor = v.midnight;
					return 5;
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.directMix = v.morning;
					daySky_LightIntensity.directIntensity = v.noon;
					daySky_LightIntensity.luminanceMix = v.afternoon;
					daySky_LightIntensity.luminanceIntensity = v.midnight;
					return 4;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.directMix = v.morning;
					nightSky_LightIntensity.directIntensity = v.noon;
					nightSky_LightIntensity.luminanceMix = v.afternoon;
					nightSky_LightIntensity.luminanceIntensity = v.midnight;
					return 4;
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.morning;
					sky_ambientIntensity.directIntensity = v.noon;
					sky_ambientIntensity.luminanceMix = v.afternoon;
					sky_ambientIntensity.luminanceIntensity = v.midnight;
					return 4;
				// The speed vector takes morning, noon and afternoon as x, y and z.
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.x = v.morning;
					cloud_NearSpeed.y = v.noon;
					cloud_NearSpeed.z = v.afternoon;
					return 3;
				case ModBit.cloud_Speed:
					cloud_Speed.x = v.morning;
					cloud_Speed.y = v.noon;
					cloud_Speed.z = v.afternoon;
					return 3;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.morning;
					daySky_LightFrequencies.g = v.noon;
					daySky_LightFrequencies.b = v.afternoon;
					return 3;
				case ModBit.daySky_Radii:
					daySky_Radii.planet = v.morning;
					daySky_Radii.atmosphere = v.noon;
					daySky_Radii.camera = v.afternoon;
					return 3;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.r = v.morning;
					nightSky_LightFrequencies.g = v.noon;
					nightSky_LightFrequencies.b = v.afternoon;
					return 3;
				case ModBit.nightSky_Radii:
					nightSky_Radii.planet = v.morning;
					nightSky_Radii.atmosphere = v.noon;
					nightSky_Radii.camera = v.afternoon;
					return 3;
				// Single-float members read morning only.
				case ModBit.cloud_Cover: cloud_Cover = v.morning; return 1;
				case ModBit.cloud_GlowVariance: cloud_GlowVariance = v.morning; return 1;
				case ModBit.cloud_NearCover: cloud_NearCover = v.morning; return 1;
				case ModBit.cloud_NearGlowVariance: cloud_NearGlowVariance = v.morning; return 1;
				case ModBit.cloud_NearPrecipitationLevel: cloud_NearPrecipitationLevel = v.morning; return 1;
				case ModBit.cloud_NearViewDistance: cloud_NearViewDistance = v.morning; return 1;
				case ModBit.cloud_PrecipitationLevel: cloud_PrecipitationLevel = v.morning; return 1;
				case ModBit.cloud_ViewDistance: cloud_ViewDistance = v.morning; return 1;
				case ModBit.daySky_LightBrightness: daySky_LightBrightness = v.morning; return 1;
				case ModBit.moon_Size: moon_Size = v.morning; return 1;
				case ModBit.nightSky_LightBrightness: nightSky_LightBrightness = v.morning; return 1;
				case ModBit.rainCloud_Cover: rainCloud_Cover = v.morning; return 1;
				case ModBit.weather_DropletLevel: weather_DropletLevel = v.morning; return 1;
				case ModBit.weather_HeavyRainLevel: weather_HeavyRainLevel = v.morning; return 1;
				case ModBit.weather_LightningFrequency: weather_LightningFrequency = v.morning; return 1;
				case ModBit.weather_LightRainLevel: weather_LightRainLevel = v.morning; return 1;
				// No matching case means no write and a 0 return, the same as in every other
				// overload.
				default: return 0;
			}
		}
	}
}
