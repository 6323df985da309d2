/*
 * Copies one selected member of ModOutput into a fixed-shape M54 value and reports how many of its
 * leading slots carry data. Get switches on a ModBit, clears every slot of the out value, then
 * writes the member's components in a fixed order: a.x, a.y, a.z, a.w, a.u, then b.x.
 * Colour-variance and fog members fill six slots, scattering five, intensity four, and vectors,
 * frequencies and radii three. Single values fill only a.x. The ModOutput instance is only read,
 * so calls can come in any order.
 */
using System;
namespace Facepunch.Sky
{

	using Facepunch.Sky.Structs;

	public partial struct ModOutput : IEquatable<ModOutput>
	{
		/// <summary>
		/// Returns the number of slots filled, from 0 to 6. A caller can read that many slots in
		/// the order a.x, a.y, a.z, a.w, a.u, b.x; every other slot this method writes is zero.
		/// Because v is an out parameter, C# requires it to be definitely assigned on every return
		/// path, which is why each case writes every slot it touches rather than only the ones it
		/// uses.
		/// </summary>
		public int Get(ModBit member, out M54 v)
		{
			switch (member)
{
case ModBit.cloud_ColorVariance:
// The d and c groups are cleared first in every case, and no case places data there, so they stay
// zero for every member.
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
// b.x is cleared apart from the rest of b so that the six-slot cases can overwrite it with their
// sixth component, while every other case leaves it zero.
v.b.x = 0;
v.a.x = cloud_ColorVariance.color0.r;
v.a.y = cloud_ColorVariance.color0.g;
v.a.z = cloud_ColorVariance.color0.b;
v.a.w = cloud_ColorVariance.color1.r;
v.a.u = cloud_ColorVariance.color1.g;
// The sixth component spills into b.x once a's five slots are used. For example, color0 r, g, b
// land in a.x, a.y, a.z and color1 r, g, b land in a.w, a.u, b.x, giving a count of 6.
v.b.x = cloud_ColorVariance.color1.b;
return 6;
case ModBit.cloud_NearColorVariance:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.x = cloud_NearColorVariance.color0.r;
v.a.y = cloud_NearColorVariance.color0.g;
v.a.z = cloud_NearColorVariance.color0.b;
v.a.w = cloud_NearColorVariance.color1.r;
v.a.u = cloud_NearColorVariance.color1.g;
v.b.x = cloud_NearColorVariance.color1.b;
return 6;
// Fog packs six values in this order: density, angle, mix, desaturation and value in a.x through
// a.u, and alpha in b.x.
case ModBit.weather_Fog:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.x = weather_Fog.density;
v.a.y = weather_Fog.angle;
v.a.z = weather_Fog.mix;
v.a.w = weather_Fog.desaturation;
v.a.u = weather_Fog.value;
v.b.x = weather_Fog.alpha;
return 6;
// Scattering members fill exactly the five slots of a, so b.x keeps the zero written just above
// and the count is 5.
case ModBit.daySky_Scattering:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.x = daySky_Scattering.rayleighConstant;
v.a.y = daySky_Scattering.rayleighScaleDepth;
v.a.z = daySky_Scattering.mieConstant;
v.a.w = daySky_Scattering.mieAsymmetryFactor;
v.a.u = daySky_Scattering.maxDistance;
return 5;
case ModBit.nightSky_Scattering:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.x = nightSky_Scattering.rayleighConstant;
v.a.y = nightSky_Scattering.rayleighScaleDepth;
v.a.z = nightSky_Scattering.mieConstant;
v.a.w = nightSky_Scattering.mieAsymmetryFactor;
v.a.u = nightSky_Scattering.maxDistance;
return 5;
case ModBit.daySky_LightIntensity:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
// The four intensity values leave a.u unused, and it must be zeroed here because no later line in
// this case assigns it.
v.a.u = 0;
v.a.x = daySky_LightIntensity.directMix;
v.a.y = daySky_LightIntensity.directIntensity;
v.a.z = daySky_LightIntensity.luminanceMix;
v.a.w = daySky_LightIntensity.luminanceIntensity;
return 4;
case ModBit.nightSky_LightIntensity:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.u = 0;
v.a.x = nightSky_LightIntensity.directMix;
v.a.y = nightSky_LightIntensity.directIntensity;
v.a.z = nightSky_LightIntensity.luminanceMix;
v.a.w = nightSky_LightIntensity.luminanceIntensity;
return 4;
case ModBit.sky_ambientIntensity:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.u = 0;
v.a.x = sky_ambientIntensity.directMix;
v.a.y = sky_ambientIntensity.directIntensity;
v.a.z = sky_ambientIntensity.luminanceMix;
v.a.w = sky_ambientIntensity.luminanceIntensity;
return 4;
case ModBit.cloud_NearSpeed:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
// Vector members copy x, y, z into a.x, a.y, a.z, and a.w and a.u are zeroed explicitly, giving a
// count of 3.
v.a.x = cloud_NearSpeed.x;
v.a.y = cloud_NearSpeed.y;
v.a.z = cloud_NearSpeed.z;
v.a.w = 0;
v.a.u = 0;
return 3;
case ModBit.cloud_Speed:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.x = cloud_Speed.x;
v.a.y = cloud_Speed.y;
v.a.z = cloud_Speed.z;
v.a.w = 0;
v.a.u = 0;
return 3;
case ModBit.daySky_LightFrequencies:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.x = daySky_LightFrequencies.r;
v.a.y = daySky_LightFrequencies.g;
v.a.z = daySky_LightFrequencies.b;
v.a.w = 0;
v.a.u = 0;
return 3;
case ModBit.daySky_Radii:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
// Radii are packed as planet, atmosphere, camera in that order, the same three-slot layout as the
// vectors and light frequencies.
v.a.x = daySky_Radii.planet;
v.a.y = daySky_Radii.atmosphere;
v.a.z = daySky_Radii.camera;
v.a.w = 0;
v.a.u = 0;
return 3;
case ModBit.nightSky_LightFrequencies:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.x = nightSky_LightFrequencies.r;
v.a.y = nightSky_LightFrequencies.g;
v.a.z = nightSky_LightFrequencies.b;
v.a.w = 0;
v.a.u = 0;
return 3;
case ModBit.nightSky_Radii:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.x = nightSky_Radii.planet;
v.a.y = nightSky_Radii.atmosphere;
v.a.z = nightSky_Radii.camera;
v.a.w = 0;
v.a.u = 0;
return 3;
case ModBit.cloud_Cover:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
// Single-value members zero every a slot except a.x, which receives the value itself, so the count
// is 1.
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = cloud_Cover;
return 1;
case ModBit.cloud_GlowVariance:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = cloud_GlowVariance;
return 1;
case ModBit.cloud_NearCover:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = cloud_NearCover;
return 1;
case ModBit.cloud_NearGlowVariance:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = cloud_NearGlowVariance;
return 1;
case ModBit.cloud_NearPrecipitationLevel:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = cloud_NearPrecipitationLevel;
return 1;
case ModBit.cloud_NearViewDistance:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = cloud_NearViewDistance;
return 1;
case ModBit.cloud_PrecipitationLevel:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = cloud_PrecipitationLevel;
return 1;
case ModBit.cloud_ViewDistance:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = cloud_ViewDistance;
return 1;
case ModBit.daySky_LightBrightness:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = daySky_LightBrightness;
return 1;
case ModBit.moon_Size:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = moon_Size;
return 1;
case ModBit.nightSky_LightBrightness:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = nightSky_LightBrightness;
return 1;
case ModBit.rainCloud_Cover:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = rainCloud_Cover;
return 1;
case ModBit.weather_DropletLevel:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = weather_DropletLevel;
return 1;
case ModBit.weather_HeavyRainLevel:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = weather_HeavyRainLevel;
return 1;
case ModBit.weather_LightningFrequency:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = weather_LightningFrequency;
return 1;
case ModBit.weather_LightRainLevel:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = weather_LightRainLevel;
return 1;
// Any ModBit not listed above falls here, including integer values cast to ModBit that match no
// named member. v comes back all zeros, and the count of 0 tells the caller that nothing was
// copied.
default:
v.d.z = v.d.y = v.d.x = v.d.w = v.d.u = 0;
v.c.z = v.c.y = v.c.x = v.c.w = v.c.u = 0;
v.b.z = v.b.y = v.b.w = v.b.u = 0;
v.b.x = 0;
v.a.z = v.a.y = v.a.w = v.a.u = 0;
v.a.x = 0;
return 0;
}
		}

	}
}
