/*
 * Reads one ModOutput member, chosen by a ModBit value, into the sixteen floats of an M44 and
 * reports how many of those floats carry data. Values are packed row by row in the order a.x, a.y,
 * a.z, a.w, b.x, b.y and so on. A member with n floats therefore fills the first n slots, and
 * every later slot is set to zero. A caller can route any handled member through one matrix-shaped
 * path and read back only the leading count it is given.
 */
using System;
using Facepunch.Sky.Structs;
namespace Facepunch.Sky {
public partial struct ModOutput : IEquatable<ModOutput> {
/// <summary>
/// Returns the number of filled leading slots: 6, 5, 4, 3 or 1 for the members handled below, and 0
/// for anything else. Each branch writes all sixteen named components, zeros first and data second,
/// so the out value is fully set on every path. Unused slots always read as 0.
/// </summary>
public int Get( ModBit member, out M44 v ) {
switch( member )
{
// Two colours take six slots. color0's r, g and b go to a.x, a.y and a.z. color1 wraps across the
// row boundary, with r in a.w and g and b in b.x and b.y. Slots b.z through d.w are zeroed.
case ModBit.cloud_ColorVariance:
v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = cloud_ColorVariance.color0.r;
v.a.y = cloud_ColorVariance.color0.g;
v.a.z = cloud_ColorVariance.color0.b;
v.a.w = cloud_ColorVariance.color1.r;
v.b.x = cloud_ColorVariance.color1.g;
v.b.y = cloud_ColorVariance.color1.b;
return 6;
// Uses the same six-slot split as cloud_ColorVariance, read from the near-cloud colours instead.
case ModBit.cloud_NearColorVariance:
v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = cloud_NearColorVariance.color0.r;
v.a.y = cloud_NearColorVariance.color0.g;
v.a.z = cloud_NearColorVariance.color0.b;
v.a.w = cloud_NearColorVariance.color1.r;
v.b.x = cloud_NearColorVariance.color1.g;
v.b.y = cloud_NearColorVariance.color1.b;
return 6;
// Six fog values fill a.x through b.y in field order, with density first and alpha last.
case ModBit.weather_Fog:
v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = weather_Fog.density;
v.a.y = weather_Fog.angle;
v.a.z = weather_Fog.mix;
v.a.w = weather_Fog.desaturation;
v.b.x = weather_Fog.value;
v.b.y = weather_Fog.alpha;
return 6;
// Five scattering values end at b.x, so zeroing starts at b.y. The night case below uses the
// identical layout, so each slot means the same thing for day and night.
case ModBit.daySky_Scattering:
v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = daySky_Scattering.rayleighConstant;
v.a.y = daySky_Scattering.rayleighScaleDepth;
v.a.z = daySky_Scattering.mieConstant;
v.a.w = daySky_Scattering.mieAsymmetryFactor;
v.b.x = daySky_Scattering.maxDistance;
return 5;
case ModBit.nightSky_Scattering:
v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = nightSky_Scattering.rayleighConstant;
v.a.y = nightSky_Scattering.rayleighScaleDepth;
v.a.z = nightSky_Scattering.mieConstant;
v.a.w = nightSky_Scattering.mieAsymmetryFactor;
v.b.x = nightSky_Scattering.maxDistance;
return 5;
// Four values exactly fill row a, leaving rows b, c and d as zero. The night and ambient cases
// below use the same order: direct mix, direct intensity, luminance mix, luminance intensity.
case ModBit.daySky_LightIntensity:
v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = daySky_LightIntensity.directMix;
v.a.y = daySky_LightIntensity.directIntensity;
v.a.z = daySky_LightIntensity.luminanceMix;
v.a.w = daySky_LightIntensity.luminanceIntensity;
return 4;
case ModBit.nightSky_LightIntensity:
v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = nightSky_LightIntensity.directMix;
v.a.y = nightSky_LightIntensity.directIntensity;
v.a.z = nightSky_LightIntensity.luminanceMix;
v.a.w = nightSky_LightIntensity.luminanceIntensity;
return 4;
case ModBit.sky_ambientIntensity:
v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = sky_ambientIntensity.directMix;
v.a.y = sky_ambientIntensity.directIntensity;
v.a.z = sky_ambientIntensity.luminanceMix;
v.a.w = sky_ambientIntensity.luminanceIntensity;
return 4;
// Three-component members fill a.x, a.y and a.z and zero everything from a.w onward. For example,
// a cloud_NearSpeed of (1, 2, 3) gives a = (1, 2, 3, 0), all other rows zero, and a return of 3.
case ModBit.cloud_NearSpeed:
v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = cloud_NearSpeed.x;
v.a.y = cloud_NearSpeed.y;
v.a.z = cloud_NearSpeed.z;
return 3;
case ModBit.cloud_Speed:
v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = cloud_Speed.x;
v.a.y = cloud_Speed.y;
v.a.z = cloud_Speed.z;
return 3;
case ModBit.daySky_LightFrequencies:
v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = daySky_LightFrequencies.r;
v.a.y = daySky_LightFrequencies.g;
v.a.z = daySky_LightFrequencies.b;
return 3;
// Radii keep the order planet, atmosphere, camera in a.x, a.y, a.z, matching the nightSky_Radii
// case below.
case ModBit.daySky_Radii:
v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = daySky_Radii.planet;
v.a.y = daySky_Radii.atmosphere;
v.a.z = daySky_Radii.camera;
return 3;
case ModBit.nightSky_LightFrequencies:
v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = nightSky_LightFrequencies.r;
v.a.y = nightSky_LightFrequencies.g;
v.a.z = nightSky_LightFrequencies.b;
return 3;
case ModBit.nightSky_Radii:
v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = nightSky_Radii.planet;
v.a.y = nightSky_Radii.atmosphere;
v.a.z = nightSky_Radii.camera;
return 3;
// From here on, each member is a single float that occupies only a.x and returns 1. The other
// fifteen slots are zeroed.
case ModBit.cloud_Cover:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = cloud_Cover;
return 1;
case ModBit.cloud_GlowVariance:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = cloud_GlowVariance;
return 1;
case ModBit.cloud_NearCover:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = cloud_NearCover;
return 1;
case ModBit.cloud_NearGlowVariance:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = cloud_NearGlowVariance;
return 1;
case ModBit.cloud_NearPrecipitationLevel:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = cloud_NearPrecipitationLevel;
return 1;
case ModBit.cloud_NearViewDistance:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = cloud_NearViewDistance;
return 1;
case ModBit.cloud_PrecipitationLevel:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = cloud_PrecipitationLevel;
return 1;
case ModBit.cloud_ViewDistance:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = cloud_ViewDistance;
return 1;
case ModBit.daySky_LightBrightness:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = daySky_LightBrightness;
return 1;
case ModBit.moon_Size:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = moon_Size;
return 1;
case ModBit.nightSky_LightBrightness:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = nightSky_LightBrightness;
return 1;
case ModBit.rainCloud_Cover:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = rainCloud_Cover;
return 1;
case ModBit.weather_DropletLevel:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = weather_DropletLevel;
return 1;
case ModBit.weather_HeavyRainLevel:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = weather_HeavyRainLevel;
return 1;
case ModBit.weather_LightningFrequency:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = weather_LightningFrequency;
return 1;
case ModBit.weather_LightRainLevel:
v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
v.a.x = weather_LightRainLevel;
return 1;
// Any ModBit value without a case above yields an all-zero matrix and a count of 0. A caller can
// therefore treat 0 as nothing to read.
default:
v.a.x = v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0f;
return 0;
}
}
}
}
