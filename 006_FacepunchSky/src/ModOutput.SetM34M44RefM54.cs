/*
 * Copies floats from a packed value (M34, M44 or M54) into one ModOutput member chosen by a
 * ModBit, and returns how many floats it wrote. The packed types differ only in row width: M34
 * rows carry x, y and z, M44 rows add w, and M54 rows add u. Each overload fills a member's fields
 * in order from row a and moves to row b only once row a runs out. All five overloads recognize
 * the same thirty members and return the same count for each: 6, 5, 4, 3, or 1 for scalars. A
 * ModBit that no case names returns 0 and writes nothing.
 */
using System;
using UnityEngine;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
	public partial struct ModOutput : IEquatable<ModOutput>
	{
		#region Methods
		/// <summary>
		/// Fills the selected member from an M34, read as the six floats a.x, a.y, a.z, b.x, b.y,
		/// b.z in that order. The result is the number of floats written, which is also the
		/// member's component count. ModOutput is a struct, so Set changes the instance it is
		/// called on; calling it on a copy, such as a value returned from a property, changes only
		/// that copy.
		/// </summary>
		public int Set (ModBit member, ref M34 v)
		{
			// The switch has no default branch, so any ModBit not listed falls through to the
			// final return 0 with every field left as it was.
			switch (member) {
			// Each M34 row holds exactly one color, so color0 takes row a and color1 takes row b.
			// For example, a=(0.1,0.2,0.3) and b=(0.4,0.5,0.6) give color0 rgb 0.1,0.2,0.3 and
			// color1 rgb 0.4,0.5,0.6. Only r, g and b are written; any other channel of the color
			// keeps its old value.
			case ModBit.cloud_ColorVariance:
				cloud_ColorVariance.color0.r = v.a.x;
				cloud_ColorVariance.color0.g = v.a.y;
				cloud_ColorVariance.color0.b = v.a.z;
				cloud_ColorVariance.color1.r = v.b.x;
				cloud_ColorVariance.color1.g = v.b.y;
				cloud_ColorVariance.color1.b = v.b.z;
				// Each return equals the number of assignments in its case, so adding or removing
				// a field in a group means changing this count in every overload.
				return 6;
			// The near-cloud color pair uses exactly the same layout and count as the cloud color
			// pair above.
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.color0.r = v.a.x;
				cloud_NearColorVariance.color0.g = v.a.y;
				cloud_NearColorVariance.color0.b = v.a.z;
				cloud_NearColorVariance.color1.r = v.b.x;
				cloud_NearColorVariance.color1.g = v.b.y;
				cloud_NearColorVariance.color1.b = v.b.z;
				return 6;
			// The fog group's six fields are read like the color pairs: density, angle and mix
			// from row a, then desaturation, value and alpha from row b.
			case ModBit.weather_Fog:
				weather_Fog.density = v.a.x;
				weather_Fog.angle = v.a.y;
				weather_Fog.mix = v.a.z;
				weather_Fog.desaturation = v.b.x;
				weather_Fog.value = v.b.y;
				weather_Fog.alpha = v.b.z;
				return 6;
			// Scattering has five fields, so row a supplies the first three and row b only x and
			// y. b.z is not read here, and the return is 5 rather than 6.
			case ModBit.daySky_Scattering:
				daySky_Scattering.rayleighConstant = v.a.x;
				daySky_Scattering.rayleighScaleDepth = v.a.y;
				daySky_Scattering.mieConstant = v.a.z;
				daySky_Scattering.mieAsymmetryFactor = v.b.x;
				daySky_Scattering.maxDistance = v.b.y;
				return 5;
			// The night scattering group mirrors the day one field for field, including the unread
			// b.z.
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.rayleighConstant = v.a.x;
				nightSky_Scattering.rayleighScaleDepth = v.a.y;
				nightSky_Scattering.mieConstant = v.a.z;
				nightSky_Scattering.mieAsymmetryFactor = v.b.x;
				nightSky_Scattering.maxDistance = v.b.y;
				return 5;
			// Each four-field intensity group takes all of row a plus b.x, with directMix first
			// and luminanceIntensity last; b.y and b.z are left unread.
			case ModBit.daySky_LightIntensity:
				daySky_LightIntensity.directMix = v.a.x;
				daySky_LightIntensity.directIntensity = v.a.y;
				daySky_LightIntensity.luminanceMix = v.a.z;
				daySky_LightIntensity.luminanceIntensity = v.b.x;
				return 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.directMix = v.a.x;
				nightSky_LightIntensity.directIntensity = v.a.y;
				nightSky_LightIntensity.luminanceMix = v.a.z;
				nightSky_LightIntensity.luminanceIntensity = v.b.x;
				return 4;
			// sky_ambientIntensity shares the four-field layout of the day and night light
			// intensities and returns 4 like them.
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.directMix = v.a.x;
				sky_ambientIntensity.directIntensity = v.a.y;
				sky_ambientIntensity.luminanceMix = v.a.z;
				sky_ambientIntensity.luminanceIntensity = v.b.x;
				return 4;
			// Three-field members fit entirely in row a, so row b is ignored and 3 is returned.
			// The speeds fill x, y, z, the frequencies fill r, g, b, and the radii fill planet,
			// atmosphere, camera, each in that order.
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.x = v.a.x;
				cloud_NearSpeed.y = v.a.y;
				cloud_NearSpeed.z = v.a.z;
				return 3;
			case ModBit.cloud_Speed:
				cloud_Speed.x = v.a.x;
				cloud_Speed.y = v.a.y;
				cloud_Speed.z = v.a.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.r = v.a.x;
				daySky_LightFrequencies.g = v.a.y;
				daySky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.daySky_Radii:
				daySky_Radii.planet = v.a.x;
				daySky_Radii.atmosphere = v.a.y;
				daySky_Radii.camera = v.a.z;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.r = v.a.x;
				nightSky_LightFrequencies.g = v.a.y;
				nightSky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.planet = v.a.x;
				nightSky_Radii.atmosphere = v.a.y;
				nightSky_Radii.camera = v.a.z;
				return 3;
			// Each scalar member takes a.x alone and returns 1, whatever the other five floats
			// hold.
			case ModBit.cloud_Cover:
				cloud_Cover = v.a.x;
				return 1;
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearCover:
				cloud_NearCover = v.a.x;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance = v.a.x;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance = v.a.x;
				return 1;
			case ModBit.daySky_LightBrightness:
				daySky_LightBrightness = v.a.x;
				return 1;
			case ModBit.moon_Size:
				moon_Size = v.a.x;
				return 1;
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness = v.a.x;
				return 1;
			case ModBit.rainCloud_Cover:
				rainCloud_Cover = v.a.x;
				return 1;
			case ModBit.weather_DropletLevel:
				weather_DropletLevel = v.a.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				weather_HeavyRainLevel = v.a.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				weather_LightningFrequency = v.a.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel = v.a.x;
				return 1;
			}
			// Reached only for a ModBit absent from the cases above. No field is changed, and 0
			// signals that nothing was taken from v.
			return 0;
		}
		/// <summary>
		/// This by-value overload repeats the ref M34 overload exactly, with the same case list,
		/// field order and counts. The two must be edited together, or callers using one form will
		/// see different results from callers using the other.
		/// </summary>
		public int Set (ModBit member, M34 v)
		{
			switch (member) {
			case ModBit.cloud_ColorVariance:
				cloud_ColorVariance.color0.r = v.a.x;
				cloud_ColorVariance.color0.g = v.a.y;
				cloud_ColorVariance.color0.b = v.a.z;
				cloud_ColorVariance.color1.r = v.b.x;
				cloud_ColorVariance.color1.g = v.b.y;
				cloud_ColorVariance.color1.b = v.b.z;
				return 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.color0.r = v.a.x;
				cloud_NearColorVariance.color0.g = v.a.y;
				cloud_NearColorVariance.color0.b = v.a.z;
				cloud_NearColorVariance.color1.r = v.b.x;
				cloud_NearColorVariance.color1.g = v.b.y;
				cloud_NearColorVariance.color1.b = v.b.z;
				return 6;
			// This is the same six-field fog mapping as the ref form: row a gives density, angle
			// and mix, and row b gives desaturation, value and alpha.
			case ModBit.weather_Fog:
				weather_Fog.density = v.a.x;
				weather_Fog.angle = v.a.y;
				weather_Fog.mix = v.a.z;
				weather_Fog.desaturation = v.b.x;
				weather_Fog.value = v.b.y;
				weather_Fog.alpha = v.b.z;
				return 6;
			// Here too, scattering ends at b.y, so maxDistance is the last float read and b.z is
			// ignored.
			case ModBit.daySky_Scattering:
				daySky_Scattering.rayleighConstant = v.a.x;
				daySky_Scattering.rayleighScaleDepth = v.a.y;
				daySky_Scattering.mieConstant = v.a.z;
				daySky_Scattering.mieAsymmetryFactor = v.b.x;
				daySky_Scattering.maxDistance = v.b.y;
				return 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.rayleighConstant = v.a.x;
				nightSky_Scattering.rayleighScaleDepth = v.a.y;
				nightSky_Scattering.mieConstant = v.a.z;
				nightSky_Scattering.mieAsymmetryFactor = v.b.x;
				nightSky_Scattering.maxDistance = v.b.y;
				return 5;
			case ModBit.daySky_LightIntensity:
				daySky_LightIntensity.directMix = v.a.x;
				daySky_LightIntensity.directIntensity = v.a.y;
				daySky_LightIntensity.luminanceMix = v.a.z;
				daySky_LightIntensity.luminanceIntensity = v.b.x;
				return 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.directMix = v.a.x;
				nightSky_LightIntensity.directIntensity = v.a.y;
				nightSky_LightIntensity.luminanceMix = v.a.z;
				nightSky_LightIntensity.luminanceIntensity = v.b.x;
				return 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.directMix = v.a.x;
				sky_ambientIntensity.directIntensity = v.a.y;
				sky_ambientIntensity.luminanceMix = v.a.z;
				sky_ambientIntensity.luminanceIntensity = v.b.x;
				return 4;
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.x = v.a.x;
				cloud_NearSpeed.y = v.a.y;
				cloud_NearSpeed.z = v.a.z;
				return 3;
			case ModBit.cloud_Speed:
				cloud_Speed.x = v.a.x;
				cloud_Speed.y = v.a.y;
				cloud_Speed.z = v.a.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.r = v.a.x;
				daySky_LightFrequencies.g = v.a.y;
				daySky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.daySky_Radii:
				daySky_Radii.planet = v.a.x;
				daySky_Radii.atmosphere = v.a.y;
				daySky_Radii.camera = v.a.z;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.r = v.a.x;
				nightSky_LightFrequencies.g = v.a.y;
				nightSky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.planet = v.a.x;
				nightSky_Radii.atmosphere = v.a.y;
				nightSky_Radii.camera = v.a.z;
				return 3;
			// Scalar cases read only a.x, exactly as in the ref M34 overload.
			case ModBit.cloud_Cover:
				cloud_Cover = v.a.x;
				return 1;
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearCover:
				cloud_NearCover = v.a.x;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance = v.a.x;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance = v.a.x;
				return 1;
			case ModBit.daySky_LightBrightness:
				daySky_LightBrightness = v.a.x;
				return 1;
			case ModBit.moon_Size:
				moon_Size = v.a.x;
				return 1;
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness = v.a.x;
				return 1;
			case ModBit.rainCloud_Cover:
				rainCloud_Cover = v.a.x;
				return 1;
			case ModBit.weather_DropletLevel:
				weather_DropletLevel = v.a.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				weather_HeavyRainLevel = v.a.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				weather_LightningFrequency = v.a.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel = v.a.x;
				return 1;
			}
			// As above, an unlisted ModBit leaves the struct untouched and returns 0.
			return 0;
		}
		/// <summary>
		/// With four floats per row, row a covers a.x through a.w and row b starts at the fifth
		/// float. Groups of five or six fields therefore cross into row b later than in the M34
		/// overloads.
		/// </summary>
		public int Set (ModBit member, ref M44 v)
		{
			switch (member) {
			case ModBit.cloud_ColorVariance:
				cloud_ColorVariance.color0.r = v.a.x;
				cloud_ColorVariance.color0.g = v.a.y;
				cloud_ColorVariance.color0.b = v.a.z;
				// color1.r comes from a.w, not b.x. For example, a=(0.1,0.2,0.3,0.4) with b
				// starting (0.5,0.6) gives color0 = 0.1,0.2,0.3 and color1 = 0.4,0.5,0.6: the same
				// six values in the same order as the M34 form, with the row break in a different
				// place.
				cloud_ColorVariance.color1.r = v.a.w;
				cloud_ColorVariance.color1.g = v.b.x;
				cloud_ColorVariance.color1.b = v.b.y;
				return 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.color0.r = v.a.x;
				cloud_NearColorVariance.color0.g = v.a.y;
				cloud_NearColorVariance.color0.b = v.a.z;
				// The near-cloud pair splits the same way, with color1.r in a.w and its g and b in
				// b.x and b.y.
				cloud_NearColorVariance.color1.r = v.a.w;
				cloud_NearColorVariance.color1.g = v.b.x;
				cloud_NearColorVariance.color1.b = v.b.y;
				return 6;
			case ModBit.weather_Fog:
				weather_Fog.density = v.a.x;
				weather_Fog.angle = v.a.y;
				weather_Fog.mix = v.a.z;
				// desaturation now sits in a.w, so only value and alpha come from row b, in b.x
				// and b.y.
				weather_Fog.desaturation = v.a.w;
				weather_Fog.value = v.b.x;
				weather_Fog.alpha = v.b.y;
				return 6;
			case ModBit.daySky_Scattering:
				daySky_Scattering.rayleighConstant = v.a.x;
				daySky_Scattering.rayleighScaleDepth = v.a.y;
				daySky_Scattering.mieConstant = v.a.z;
				// mieAsymmetryFactor moves into a.w, which leaves maxDistance as the only
				// scattering field drawn from row b.
				daySky_Scattering.mieAsymmetryFactor = v.a.w;
				daySky_Scattering.maxDistance = v.b.x;
				return 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.rayleighConstant = v.a.x;
				nightSky_Scattering.rayleighScaleDepth = v.a.y;
				nightSky_Scattering.mieConstant = v.a.z;
				nightSky_Scattering.mieAsymmetryFactor = v.a.w;
				nightSky_Scattering.maxDistance = v.b.x;
				return 5;
			case ModBit.daySky_LightIntensity:
				daySky_LightIntensity.directMix = v.a.x;
				daySky_LightIntensity.directIntensity = v.a.y;
				daySky_LightIntensity.luminanceMix = v.a.z;
				// A four-field intensity group fills row a exactly, so luminanceIntensity comes
				// from a.w and nothing is read from row b.
				daySky_LightIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.directMix = v.a.x;
				nightSky_LightIntensity.directIntensity = v.a.y;
				nightSky_LightIntensity.luminanceMix = v.a.z;
				nightSky_LightIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.directMix = v.a.x;
				sky_ambientIntensity.directIntensity = v.a.y;
				sky_ambientIntensity.luminanceMix = v.a.z;
				sky_ambientIntensity.luminanceIntensity = v.a.w;
				return 4;
			// Three-field and scalar members read only the leading components of row a, so their
			// mapping and counts are the same as in the M34 overloads; a.w and row b are ignored.
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.x = v.a.x;
				cloud_NearSpeed.y = v.a.y;
				cloud_NearSpeed.z = v.a.z;
				return 3;
			case ModBit.cloud_Speed:
				cloud_Speed.x = v.a.x;
				cloud_Speed.y = v.a.y;
				cloud_Speed.z = v.a.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.r = v.a.x;
				daySky_LightFrequencies.g = v.a.y;
				daySky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.daySky_Radii:
				daySky_Radii.planet = v.a.x;
				daySky_Radii.atmosphere = v.a.y;
				daySky_Radii.camera = v.a.z;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.r = v.a.x;
				nightSky_LightFrequencies.g = v.a.y;
				nightSky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.planet = v.a.x;
				nightSky_Radii.atmosphere = v.a.y;
				nightSky_Radii.camera = v.a.z;
				return 3;
			case ModBit.cloud_Cover:
				cloud_Cover = v.a.x;
				return 1;
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearCover:
				cloud_NearCover = v.a.x;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance = v.a.x;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance = v.a.x;
				return 1;
			case ModBit.daySky_LightBrightness:
				daySky_LightBrightness = v.a.x;
				return 1;
			case ModBit.moon_Size:
				moon_Size = v.a.x;
				return 1;
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness = v.a.x;
				return 1;
			case ModBit.rainCloud_Cover:
				rainCloud_Cover = v.a.x;
				return 1;
			case ModBit.weather_DropletLevel:
				weather_DropletLevel = v.a.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				weather_HeavyRainLevel = v.a.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				weather_LightningFrequency = v.a.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel = v.a.x;
				return 1;
			}
			// As in every overload, an unmatched ModBit returns 0 without writing any field.
			return 0;
		}
		/// <summary>
		/// This by-value overload repeats the ref M44 overload case for case, including the a.w
		/// spill points, and must be kept in step with it.
		/// </summary>
		public int Set (ModBit member, M44 v)
		{
			switch (member) {
			case ModBit.cloud_ColorVariance:
				cloud_ColorVariance.color0.r = v.a.x;
				cloud_ColorVariance.color0.g = v.a.y;
				cloud_ColorVariance.color0.b = v.a.z;
				cloud_ColorVariance.color1.r = v.a.w;
				cloud_ColorVariance.color1.g = v.b.x;
				cloud_ColorVariance.color1.b = v.b.y;
				return 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.color0.r = v.a.x;
				cloud_NearColorVariance.color0.g = v.a.y;
				cloud_NearColorVariance.color0.b = v.a.z;
				// color1.r is again read from a.w, and only color1.g and color1.b come from row b.
				cloud_NearColorVariance.color1.r = v.a.w;
				cloud_NearColorVariance.color1.g = v.b.x;
				cloud_NearColorVariance.color1.b = v.b.y;
				return 6;
			case ModBit.weather_Fog:
				weather_Fog.density = v.a.x;
				weather_Fog.angle = v.a.y;
				weather_Fog.mix = v.a.z;
				// The fog split matches the ref M44 form: desaturation from a.w, then value and
				// alpha from b.x and b.y.
				weather_Fog.desaturation = v.a.w;
				weather_Fog.value = v.b.x;
				weather_Fog.alpha = v.b.y;
				return 6;
			case ModBit.daySky_Scattering:
				daySky_Scattering.rayleighConstant = v.a.x;
				daySky_Scattering.rayleighScaleDepth = v.a.y;
				daySky_Scattering.mieConstant = v.a.z;
				// The scattering mapping also matches the ref M44 form, with maxDistance as the
				// only field read from row b.
				daySky_Scattering.mieAsymmetryFactor = v.a.w;
				daySky_Scattering.maxDistance = v.b.x;
				return 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.rayleighConstant = v.a.x;
				nightSky_Scattering.rayleighScaleDepth = v.a.y;
				nightSky_Scattering.mieConstant = v.a.z;
				nightSky_Scattering.mieAsymmetryFactor = v.a.w;
				nightSky_Scattering.maxDistance = v.b.x;
				return 5;
			case ModBit.daySky_LightIntensity:
				daySky_LightIntensity.directMix = v.a.x;
				daySky_LightIntensity.directIntensity = v.a.y;
				daySky_LightIntensity.luminanceMix = v.a.z;
				// luminanceIntensity takes a.w, so the intensity groups never touch row b in this
				// overload.
				daySky_LightIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.directMix = v.a.x;
				nightSky_LightIntensity.directIntensity = v.a.y;
				nightSky_LightIntensity.luminanceMix = v.a.z;
				nightSky_LightIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.directMix = v.a.x;
				sky_ambientIntensity.directIntensity = v.a.y;
				sky_ambientIntensity.luminanceMix = v.a.z;
				sky_ambientIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.x = v.a.x;
				cloud_NearSpeed.y = v.a.y;
				cloud_NearSpeed.z = v.a.z;
				return 3;
			case ModBit.cloud_Speed:
				cloud_Speed.x = v.a.x;
				cloud_Speed.y = v.a.y;
				cloud_Speed.z = v.a.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.r = v.a.x;
				daySky_LightFrequencies.g = v.a.y;
				daySky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.daySky_Radii:
				daySky_Radii.planet = v.a.x;
				daySky_Radii.atmosphere = v.a.y;
				daySky_Radii.camera = v.a.z;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.r = v.a.x;
				nightSky_LightFrequencies.g = v.a.y;
				nightSky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.planet = v.a.x;
				nightSky_Radii.atmosphere = v.a.y;
				nightSky_Radii.camera = v.a.z;
				return 3;
			case ModBit.cloud_Cover:
				cloud_Cover = v.a.x;
				return 1;
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearCover:
				cloud_NearCover = v.a.x;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance = v.a.x;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance = v.a.x;
				return 1;
			case ModBit.daySky_LightBrightness:
				daySky_LightBrightness = v.a.x;
				return 1;
			case ModBit.moon_Size:
				moon_Size = v.a.x;
				return 1;
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness = v.a.x;
				return 1;
			case ModBit.rainCloud_Cover:
				rainCloud_Cover = v.a.x;
				return 1;
			case ModBit.weather_DropletLevel:
				weather_DropletLevel = v.a.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				weather_HeavyRainLevel = v.a.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				weather_LightningFrequency = v.a.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel = v.a.x;
				return 1;
			}
			return 0;
		}
		/// <summary>
		/// Row a here holds five floats: x, y, z, w and u. Only the six-field members reach row b,
		/// and each of them takes just b.x.
		/// </summary>
		public int Set (ModBit member, ref M54 v)
		{
			switch (member) {
			case ModBit.cloud_ColorVariance:
				cloud_ColorVariance.color0.r = v.a.x;
				cloud_ColorVariance.color0.g = v.a.y;
				cloud_ColorVariance.color0.b = v.a.z;
				cloud_ColorVariance.color1.r = v.a.w;
				// color1 is split across rows: r and g come from a.w and a.u, and b comes from
				// b.x. For example, a=(1,2,3,4,5) with b.x=6 gives color0 = 1,2,3 and color1 =
				// 4,5,6.
				cloud_ColorVariance.color1.g = v.a.u;
				cloud_ColorVariance.color1.b = v.b.x;
				return 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.color0.r = v.a.x;
				cloud_NearColorVariance.color0.g = v.a.y;
				cloud_NearColorVariance.color0.b = v.a.z;
				cloud_NearColorVariance.color1.r = v.a.w;
				// The near-cloud colors split at the same place, with color1.b the only value read
				// from row b.
				cloud_NearColorVariance.color1.g = v.a.u;
				cloud_NearColorVariance.color1.b = v.b.x;
				return 6;
			case ModBit.weather_Fog:
				weather_Fog.density = v.a.x;
				weather_Fog.angle = v.a.y;
				weather_Fog.mix = v.a.z;
				weather_Fog.desaturation = v.a.w;
				weather_Fog.value = v.a.u;
				// value now comes from a.u, so alpha is the only fog field read from row b.
				weather_Fog.alpha = v.b.x;
				return 6;
			case ModBit.daySky_Scattering:
				daySky_Scattering.rayleighConstant = v.a.x;
				daySky_Scattering.rayleighScaleDepth = v.a.y;
				daySky_Scattering.mieConstant = v.a.z;
				daySky_Scattering.mieAsymmetryFactor = v.a.w;
				// All five scattering fields fit in row a, with maxDistance in a.u, so row b is
				// not read for either scattering member.
				daySky_Scattering.maxDistance = v.a.u;
				return 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.rayleighConstant = v.a.x;
				nightSky_Scattering.rayleighScaleDepth = v.a.y;
				nightSky_Scattering.mieConstant = v.a.z;
				nightSky_Scattering.mieAsymmetryFactor = v.a.w;
				nightSky_Scattering.maxDistance = v.a.u;
				return 5;
			case ModBit.daySky_LightIntensity:
				daySky_LightIntensity.directMix = v.a.x;
				daySky_LightIntensity.directIntensity = v.a.y;
				daySky_LightIntensity.luminanceMix = v.a.z;
				// The intensity groups use a.x through a.w; a.u and all of row b are left unread.
				daySky_LightIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.directMix = v.a.x;
				nightSky_LightIntensity.directIntensity = v.a.y;
				nightSky_LightIntensity.luminanceMix = v.a.z;
				nightSky_LightIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.directMix = v.a.x;
				sky_ambientIntensity.directIntensity = v.a.y;
				sky_ambientIntensity.luminanceMix = v.a.z;
				sky_ambientIntensity.luminanceIntensity = v.a.w;
				return 4;
			// Three-field members still read a.x, a.y and a.z only, so their mapping is the same
			// across all three packed types.
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.x = v.a.x;
				cloud_NearSpeed.y = v.a.y;
				cloud_NearSpeed.z = v.a.z;
				return 3;
			case ModBit.cloud_Speed:
				cloud_Speed.x = v.a.x;
				cloud_Speed.y = v.a.y;
				cloud_Speed.z = v.a.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.r = v.a.x;
				daySky_LightFrequencies.g = v.a.y;
				daySky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.daySky_Radii:
				daySky_Radii.planet = v.a.x;
				daySky_Radii.atmosphere = v.a.y;
				daySky_Radii.camera = v.a.z;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.r = v.a.x;
				nightSky_LightFrequencies.g = v.a.y;
				nightSky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.planet = v.a.x;
				nightSky_Radii.atmosphere = v.a.y;
				nightSky_Radii.camera = v.a.z;
				return 3;
			// Scalars take a.x and return 1, as in every other overload.
			case ModBit.cloud_Cover:
				cloud_Cover = v.a.x;
				return 1;
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearCover:
				cloud_NearCover = v.a.x;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance = v.a.x;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance = v.a.x;
				return 1;
			case ModBit.daySky_LightBrightness:
				daySky_LightBrightness = v.a.x;
				return 1;
			case ModBit.moon_Size:
				moon_Size = v.a.x;
				return 1;
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness = v.a.x;
				return 1;
			case ModBit.rainCloud_Cover:
				rainCloud_Cover = v.a.x;
				return 1;
			case ModBit.weather_DropletLevel:
				weather_DropletLevel = v.a.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				weather_HeavyRainLevel = v.a.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				weather_LightningFrequency = v.a.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel = v.a.x;
				return 1;
			}
			// An unmatched ModBit returns 0 here as well, leaving every field of the struct as it
			// was.
			return 0;
		}
		#endregion
	}

}
