/*
 * Reads one member of a ModOutput, chosen by a ModBit value, and copies its float components into
 * a fixed-size output struct, returning how many components that member has. The three Get
 * overloads have the same cases in the same order and differ only in the target layout. M32 and
 * rgb2_t each have six slots, filled in row order, while M14 has four single-value slots.
 * Components fill the slots from first to last, and any slot the member does not reach is set to
 * zero, so the whole struct can be read without tracking which parts were written. A selector with
 * no case gives an all-zero struct and a return of 0.
 */
using UnityEngine;
using Structs=Facepunch.Sky.Structs;
namespace Facepunch.Sky {
	public partial struct ModOutput : System.IEquatable<ModOutput> {
		/// <summary>
		/// Fills v as two rows, a then b, each taking x, y, z in turn, so components land in the
		/// order a.x, a.y, a.z, b.x, b.y, b.z. The return value is the member's component count,
		/// which is also the number of leading slots holding member data; the rest are zero.
		/// </summary>
		public int Get(ModBit member, out Structs.M32 v) {
			// Cases run by component count from six down to one, and the same cases and counts
			// repeat in the other two overloads. A new member needs a matching case in each
			// overload so the three readers agree.
			switch (member){
			// Six-component members fill every slot, so nothing needs zeroing; color0 goes to row
			// a and color1 to row b.
			case ModBit.cloud_ColorVariance:
				v.a.x=cloud_ColorVariance.color0.r;
				v.a.y=cloud_ColorVariance.color0.g;
				v.a.z=cloud_ColorVariance.color0.b;
				v.b.x=cloud_ColorVariance.color1.r;
				v.b.y=cloud_ColorVariance.color1.g;
				v.b.z=cloud_ColorVariance.color1.b;
				return 6;
			case ModBit.cloud_NearColorVariance:
				v.a.x=cloud_NearColorVariance.color0.r;
				v.a.y=cloud_NearColorVariance.color0.g;
				v.a.z=cloud_NearColorVariance.color0.b;
				v.b.x=cloud_NearColorVariance.color1.r;
				v.b.y=cloud_NearColorVariance.color1.g;
				v.b.z=cloud_NearColorVariance.color1.b;
				return 6;
			// Fog maps density, angle and mix to a.x, a.y, a.z and desaturation, value and alpha
			// to b.x, b.y, b.z; the other overloads use the same order.
			case ModBit.weather_Fog:
				v.a.x=weather_Fog.density;
				v.a.y=weather_Fog.angle;
				v.a.z=weather_Fog.mix;
				v.b.x=weather_Fog.desaturation;
				v.b.y=weather_Fog.value;
				v.b.z=weather_Fog.alpha;
				return 6;
			case ModBit.daySky_Scattering:
				// Five components leave only b.z free. It is zeroed because every field of an out
				// struct must be assigned on each path, and zero marks the unused slot.
				v.b.z=0;
				v.a.x=daySky_Scattering.rayleighConstant;
				v.a.y=daySky_Scattering.rayleighScaleDepth;
				v.a.z=daySky_Scattering.mieConstant;
				v.b.x=daySky_Scattering.mieAsymmetryFactor;
				v.b.y=daySky_Scattering.maxDistance;
				return 5;
			case ModBit.nightSky_Scattering:
				v.b.z=0;
				v.a.x=nightSky_Scattering.rayleighConstant;
				v.a.y=nightSky_Scattering.rayleighScaleDepth;
				v.a.z=nightSky_Scattering.mieConstant;
				v.b.x=nightSky_Scattering.mieAsymmetryFactor;
				v.b.y=nightSky_Scattering.maxDistance;
				return 5;
			// Four components: a.x, a.y, a.z and b.x carry directMix, directIntensity,
			// luminanceMix and luminanceIntensity, and b.y and b.z are cleared.
			case ModBit.daySky_LightIntensity:
				v.b.z=v.b.y=0;
				v.a.x=daySky_LightIntensity.directMix;
				v.a.y=daySky_LightIntensity.directIntensity;
				v.a.z=daySky_LightIntensity.luminanceMix;
				v.b.x=daySky_LightIntensity.luminanceIntensity;
				return 4;
			case ModBit.nightSky_LightIntensity:
				v.b.z=v.b.y=0;
				v.a.x=nightSky_LightIntensity.directMix;
				v.a.y=nightSky_LightIntensity.directIntensity;
				v.a.z=nightSky_LightIntensity.luminanceMix;
				v.b.x=nightSky_LightIntensity.luminanceIntensity;
				return 4;
			// Ambient intensity has the same four-field layout as the day and night light
			// intensity cases above and is copied the same way.
			case ModBit.sky_ambientIntensity:
				v.b.z=v.b.y=0;
				v.a.x=sky_ambientIntensity.directMix;
				v.a.y=sky_ambientIntensity.directIntensity;
				v.a.z=sky_ambientIntensity.luminanceMix;
				v.b.x=sky_ambientIntensity.luminanceIntensity;
				return 4;
			// Three-component members fill row a only and clear all of row b. Speeds map x, y, z
			// to a.x, a.y, a.z, and radii go planet, atmosphere, camera in that order.
			case ModBit.cloud_NearSpeed:
				v.b.z=0;
				v.b.y=0;
				v.b.x=0;
				v.a.x=cloud_NearSpeed.x;
				v.a.y=cloud_NearSpeed.y;
				v.a.z=cloud_NearSpeed.z;
				return 3;
			case ModBit.cloud_Speed:
				v.b.z=0;
				v.b.y=0;
				v.b.x=0;
				v.a.x=cloud_Speed.x;
				v.a.y=cloud_Speed.y;
				v.a.z=cloud_Speed.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				v.b.z=0;
				v.b.y=0;
				v.b.x=0;
				v.a.x=daySky_LightFrequencies.r;
				v.a.y=daySky_LightFrequencies.g;
				v.a.z=daySky_LightFrequencies.b;
				return 3;
			case ModBit.daySky_Radii:
				v.b.z=0;
				v.b.y=0;
				v.b.x=0;
				v.a.x=daySky_Radii.planet;
				v.a.y=daySky_Radii.atmosphere;
				v.a.z=daySky_Radii.camera;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				v.b.z=0;
				v.b.y=0;
				v.b.x=0;
				v.a.x=nightSky_LightFrequencies.r;
				v.a.y=nightSky_LightFrequencies.g;
				v.a.z=nightSky_LightFrequencies.b;
				return 3;
			case ModBit.nightSky_Radii:
				v.b.z=0;
				v.b.y=0;
				v.b.x=0;
				v.a.x=nightSky_Radii.planet;
				v.a.y=nightSky_Radii.atmosphere;
				v.a.z=nightSky_Radii.camera;
				return 3;
			// Scalar members put their single value in a.x and zero the other five slots. For
			// example, a cloud_Cover of 0.4 gives a = (0.4, 0, 0), b = (0, 0, 0) and a return of
			// 1.
			case ModBit.cloud_Cover:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=cloud_Cover;
				return 1;
			case ModBit.cloud_GlowVariance:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=cloud_GlowVariance;
				return 1;
			case ModBit.cloud_NearCover:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=cloud_NearCover;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=cloud_NearGlowVariance;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=cloud_NearPrecipitationLevel;
				return 1;
			case ModBit.cloud_NearViewDistance:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=cloud_NearViewDistance;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=cloud_PrecipitationLevel;
				return 1;
			case ModBit.cloud_ViewDistance:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=cloud_ViewDistance;
				return 1;
			case ModBit.daySky_LightBrightness:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=daySky_LightBrightness;
				return 1;
			case ModBit.moon_Size:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=moon_Size;
				return 1;
			case ModBit.nightSky_LightBrightness:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=nightSky_LightBrightness;
				return 1;
			case ModBit.rainCloud_Cover:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=rainCloud_Cover;
				return 1;
			case ModBit.weather_DropletLevel:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=weather_DropletLevel;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=weather_HeavyRainLevel;
				return 1;
			case ModBit.weather_LightningFrequency:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=weather_LightningFrequency;
				return 1;
			case ModBit.weather_LightRainLevel:
				v.a.z=v.a.y=0;
				v.b.z=v.b.y=v.b.x=0;
				v.a.x=weather_LightRainLevel;
				return 1;
			// Any other selector value clears all six slots and returns 0, so a zero count means
			// no member was read.
			default:
				v.a.z=v.a.y=v.a.x=v.b.z=v.b.y=v.b.x=0;
				return 0;
			}
		}
		/// <summary>
		/// Uses the same mapping as the M32 overload, with color0 in place of row a and color1 in
		/// place of row b, and r, g, b in place of x, y, z. Because the cases and counts match, a
		/// member's data sits in the same slot positions in either layout.
		/// </summary>
		public int Get(ModBit member, out Structs.rgb2_t v) {
			switch (member){
			// Colour-variance members are copied channel for channel, so the source's color0 and
			// color1 land unchanged in v.color0 and v.color1.
			case ModBit.cloud_ColorVariance:
				v.color0.r=cloud_ColorVariance.color0.r;
				v.color0.g=cloud_ColorVariance.color0.g;
				v.color0.b=cloud_ColorVariance.color0.b;
				v.color1.r=cloud_ColorVariance.color1.r;
				v.color1.g=cloud_ColorVariance.color1.g;
				v.color1.b=cloud_ColorVariance.color1.b;
				return 6;
			case ModBit.cloud_NearColorVariance:
				v.color0.r=cloud_NearColorVariance.color0.r;
				v.color0.g=cloud_NearColorVariance.color0.g;
				v.color0.b=cloud_NearColorVariance.color0.b;
				v.color1.r=cloud_NearColorVariance.color1.r;
				v.color1.g=cloud_NearColorVariance.color1.g;
				v.color1.b=cloud_NearColorVariance.color1.b;
				return 6;
			case ModBit.weather_Fog:
				v.color0.r=weather_Fog.density;
				v.color0.g=weather_Fog.angle;
				v.color0.b=weather_Fog.mix;
				v.color1.r=weather_Fog.desaturation;
				v.color1.g=weather_Fog.value;
				v.color1.b=weather_Fog.alpha;
				return 6;
			// Non-colour members are still packed into colour channels. Here rayleighConstant ends
			// up in color0.r and maxDistance in color1.g, and color1.b is zeroed as the unused
			// sixth slot.
			case ModBit.daySky_Scattering:
				v.color1.b=0;
				v.color0.r=daySky_Scattering.rayleighConstant;
				v.color0.g=daySky_Scattering.rayleighScaleDepth;
				v.color0.b=daySky_Scattering.mieConstant;
				v.color1.r=daySky_Scattering.mieAsymmetryFactor;
				v.color1.g=daySky_Scattering.maxDistance;
				return 5;
			case ModBit.nightSky_Scattering:
				v.color1.b=0;
				v.color0.r=nightSky_Scattering.rayleighConstant;
				v.color0.g=nightSky_Scattering.rayleighScaleDepth;
				v.color0.b=nightSky_Scattering.mieConstant;
				v.color1.r=nightSky_Scattering.mieAsymmetryFactor;
				v.color1.g=nightSky_Scattering.maxDistance;
				return 5;
			case ModBit.daySky_LightIntensity:
				v.color1.g=v.color1.b=0;
				v.color0.r=daySky_LightIntensity.directMix;
				v.color0.g=daySky_LightIntensity.directIntensity;
				v.color0.b=daySky_LightIntensity.luminanceMix;
				v.color1.r=daySky_LightIntensity.luminanceIntensity;
				return 4;
			case ModBit.nightSky_LightIntensity:
				v.color1.g=v.color1.b=0;
				v.color0.r=nightSky_LightIntensity.directMix;
				v.color0.g=nightSky_LightIntensity.directIntensity;
				v.color0.b=nightSky_LightIntensity.luminanceMix;
				v.color1.r=nightSky_LightIntensity.luminanceIntensity;
				return 4;
			case ModBit.sky_ambientIntensity:
				v.color1.g=v.color1.b=0;
				v.color0.r=sky_ambientIntensity.directMix;
				v.color0.g=sky_ambientIntensity.directIntensity;
				v.color0.b=sky_ambientIntensity.luminanceMix;
				v.color1.r=sky_ambientIntensity.luminanceIntensity;
				return 4;
			// Vector members such as speeds write x, y, z into color0.r, g, b and zero all of
			// color1.
			case ModBit.cloud_NearSpeed:
				v.color1.b=0;
				v.color1.g=v.color1.r=0;
				v.color0.r=cloud_NearSpeed.x;
				v.color0.g=cloud_NearSpeed.y;
				v.color0.b=cloud_NearSpeed.z;
				return 3;
			case ModBit.cloud_Speed:
				v.color1.b=0;
				v.color1.g=v.color1.r=0;
				v.color0.r=cloud_Speed.x;
				v.color0.g=cloud_Speed.y;
				v.color0.b=cloud_Speed.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				v.color1.b=0;
				v.color1.g=v.color1.r=0;
				v.color0.r=daySky_LightFrequencies.r;
				v.color0.g=daySky_LightFrequencies.g;
				v.color0.b=daySky_LightFrequencies.b;
				return 3;
			case ModBit.daySky_Radii:
				v.color1.b=0;
				v.color1.g=v.color1.r=0;
				v.color0.r=daySky_Radii.planet;
				v.color0.g=daySky_Radii.atmosphere;
				v.color0.b=daySky_Radii.camera;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				v.color1.b=0;
				v.color1.g=v.color1.r=0;
				v.color0.r=nightSky_LightFrequencies.r;
				v.color0.g=nightSky_LightFrequencies.g;
				v.color0.b=nightSky_LightFrequencies.b;
				return 3;
			case ModBit.nightSky_Radii:
				v.color1.b=0;
				v.color1.g=v.color1.r=0;
				v.color0.r=nightSky_Radii.planet;
				v.color0.g=nightSky_Radii.atmosphere;
				v.color0.b=nightSky_Radii.camera;
				return 3;
			// Scalars go in color0.r alone, and the remaining five channels are cleared.
			case ModBit.cloud_Cover:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=cloud_Cover;
				return 1;
			case ModBit.cloud_GlowVariance:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=cloud_GlowVariance;
				return 1;
			case ModBit.cloud_NearCover:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=cloud_NearCover;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=cloud_NearGlowVariance;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=cloud_NearPrecipitationLevel;
				return 1;
			case ModBit.cloud_NearViewDistance:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=cloud_NearViewDistance;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=cloud_PrecipitationLevel;
				return 1;
			case ModBit.cloud_ViewDistance:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=cloud_ViewDistance;
				return 1;
			case ModBit.daySky_LightBrightness:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=daySky_LightBrightness;
				return 1;
			case ModBit.moon_Size:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=moon_Size;
				return 1;
			case ModBit.nightSky_LightBrightness:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=nightSky_LightBrightness;
				return 1;
			case ModBit.rainCloud_Cover:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=rainCloud_Cover;
				return 1;
			case ModBit.weather_DropletLevel:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=weather_DropletLevel;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=weather_HeavyRainLevel;
				return 1;
			case ModBit.weather_LightningFrequency:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=weather_LightningFrequency;
				return 1;
			case ModBit.weather_LightRainLevel:
				v.color0.g=v.color0.b=0;
				v.color1.r=v.color1.g=v.color1.b=0;
				v.color0.r=weather_LightRainLevel;
				return 1;
			// Selectors with no matching case give an all-zero colour pair and a count of 0, as in
			// the M32 overload.
			default:
				v.color0.b=v.color0.g=v.color0.r=v.color1.b=v.color1.g=v.color1.r=0;
				return 0;
			}
		}
		/// <summary>
		/// Fills four single slots, a.x, b.x, c.x and d.x, in component order. The return value is
		/// still the member's full component count, not the number of slots written, so for five-
		/// and six-component members it is larger than four and only the first four components are
		/// copied.
		/// </summary>
		public int Get(ModBit member, out Structs.M14 v) {
			switch (member){
			// Colour pairs contribute color0.r, color0.g, color0.b and color1.r; color1.g and
			// color1.b are not copied into this layout.
			case ModBit.cloud_ColorVariance:
				v.a.x=cloud_ColorVariance.color0.r;
				v.b.x=cloud_ColorVariance.color0.g;
				v.c.x=cloud_ColorVariance.color0.b;
				v.d.x=cloud_ColorVariance.color1.r;
				return 6;
			case ModBit.cloud_NearColorVariance:
				v.a.x=cloud_NearColorVariance.color0.r;
				v.b.x=cloud_NearColorVariance.color0.g;
				v.c.x=cloud_NearColorVariance.color0.b;
				v.d.x=cloud_NearColorVariance.color1.r;
				return 6;
			// For fog, density, angle, mix and desaturation reach a.x through d.x. Value and alpha
			// have no slot here, yet the return is 6.
			case ModBit.weather_Fog:
				v.a.x=weather_Fog.density;
				v.b.x=weather_Fog.angle;
				v.c.x=weather_Fog.mix;
				v.d.x=weather_Fog.desaturation;
				return 6;
			// Scattering keeps rayleighConstant through mieAsymmetryFactor; the fifth component,
			// maxDistance, is not copied, and the return is 5.
			case ModBit.daySky_Scattering:
				v.a.x=daySky_Scattering.rayleighConstant;
				v.b.x=daySky_Scattering.rayleighScaleDepth;
				v.c.x=daySky_Scattering.mieConstant;
				v.d.x=daySky_Scattering.mieAsymmetryFactor;
				return 5;
			case ModBit.nightSky_Scattering:
				v.a.x=nightSky_Scattering.rayleighConstant;
				v.b.x=nightSky_Scattering.rayleighScaleDepth;
				v.c.x=nightSky_Scattering.mieConstant;
				v.d.x=nightSky_Scattering.mieAsymmetryFactor;
				return 5;
			// Four-component members fill all four slots exactly, so no slot needs clearing.
			case ModBit.daySky_LightIntensity:
				v.a.x=daySky_LightIntensity.directMix;
				v.b.x=daySky_LightIntensity.directIntensity;
				v.c.x=daySky_LightIntensity.luminanceMix;
				v.d.x=daySky_LightIntensity.luminanceIntensity;
				return 4;
			case ModBit.nightSky_LightIntensity:
				v.a.x=nightSky_LightIntensity.directMix;
				v.b.x=nightSky_LightIntensity.directIntensity;
				v.c.x=nightSky_LightIntensity.luminanceMix;
				v.d.x=nightSky_LightIntensity.luminanceIntensity;
				return 4;
			case ModBit.sky_ambientIntensity:
				v.a.x=sky_ambientIntensity.directMix;
				v.b.x=sky_ambientIntensity.directIntensity;
				v.c.x=sky_ambientIntensity.luminanceMix;
				v.d.x=sky_ambientIntensity.luminanceIntensity;
				return 4;
			// Three components leave d.x as the only unused slot, which is zeroed; x, y, z go to
			// a.x, b.x, c.x.
			case ModBit.cloud_NearSpeed:
				v.d.x=0;
				v.a.x=cloud_NearSpeed.x;
				v.b.x=cloud_NearSpeed.y;
				v.c.x=cloud_NearSpeed.z;
				return 3;
			case ModBit.cloud_Speed:
				v.d.x=0;
				v.a.x=cloud_Speed.x;
				v.b.x=cloud_Speed.y;
				v.c.x=cloud_Speed.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				v.d.x=0;
				v.a.x=daySky_LightFrequencies.r;
				v.b.x=daySky_LightFrequencies.g;
				v.c.x=daySky_LightFrequencies.b;
				return 3;
			case ModBit.daySky_Radii:
				v.d.x=0;
				v.a.x=daySky_Radii.planet;
				v.b.x=daySky_Radii.atmosphere;
				v.c.x=daySky_Radii.camera;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				v.d.x=0;
				v.a.x=nightSky_LightFrequencies.r;
				v.b.x=nightSky_LightFrequencies.g;
				v.c.x=nightSky_LightFrequencies.b;
				return 3;
			case ModBit.nightSky_Radii:
				v.d.x=0;
				v.a.x=nightSky_Radii.planet;
				v.b.x=nightSky_Radii.atmosphere;
				v.c.x=nightSky_Radii.camera;
				return 3;
			// Scalars write a.x and zero b.x, c.x and d.x. For example, a moon_Size of 2 gives (2,
			// 0, 0, 0) and a return of 1.
			case ModBit.cloud_Cover:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=cloud_Cover;
				return 1;
			case ModBit.cloud_GlowVariance:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=cloud_GlowVariance;
				return 1;
			case ModBit.cloud_NearCover:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=cloud_NearCover;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=cloud_NearGlowVariance;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=cloud_NearPrecipitationLevel;
				return 1;
			case ModBit.cloud_NearViewDistance:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=cloud_NearViewDistance;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=cloud_PrecipitationLevel;
				return 1;
			case ModBit.cloud_ViewDistance:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=cloud_ViewDistance;
				return 1;
			case ModBit.daySky_LightBrightness:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=daySky_LightBrightness;
				return 1;
			case ModBit.moon_Size:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=moon_Size;
				return 1;
			case ModBit.nightSky_LightBrightness:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=nightSky_LightBrightness;
				return 1;
			case ModBit.rainCloud_Cover:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=rainCloud_Cover;
				return 1;
			case ModBit.weather_DropletLevel:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=weather_DropletLevel;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=weather_HeavyRainLevel;
				return 1;
			case ModBit.weather_LightningFrequency:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=weather_LightningFrequency;
				return 1;
			case ModBit.weather_LightRainLevel:
				v.d.x=v.c.x=v.b.x=0;
				v.a.x=weather_LightRainLevel;
				return 1;
			// Selectors with no matching case clear all four slots and return 0, as the other two
			// overloads do.
			default:
				v.d.x=v.c.x=v.b.x=v.a.x=0;
				return 0;
			}
		}
	}
}
