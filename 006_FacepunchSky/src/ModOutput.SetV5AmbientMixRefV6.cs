/*
 * Writes the value of one of three carrier types (V5, ambientmix_t, V6) into the ModOutput field
 * that a ModBit selects, component by component. Each Set overload switches on the member and
 * copies the carrier's components, first to last, into that field's subfields. It then returns a
 * code fixed per member: 6, 5, 4, 3 or 1, or 0 when the member has no case and nothing is written.
 * Subfields beyond what the carrier supplies keep their previous values, and carrier components
 * beyond what the field takes are ignored. Because ModOutput is a struct, each call changes only
 * the instance it is invoked on.
 */
using UnityEngine;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
	public partial struct ModOutput : System.IEquatable<ModOutput>
	{
		/// <summary>
		/// Copies v's components x, y, z, w, u in that order into the selected field and returns
		/// the member's code. The body only reads v, so the caller's value stays as it was. Called
		/// on a copy of a ModOutput, such as one returned by a property, the writes land on the
		/// copy and are lost.
		/// </summary>
		public int Set (ModBit member, ref V5 v)
		{
			// Cases are grouped by the code they return. Each member matches exactly one case, so
			// reordering the cases does not change any result.
			switch (member)
			{
				// Five components have to cover six colour channels, so x, y and z fill color0's
				// r, g and b first.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.x;
					cloud_ColorVariance.color0.g = v.y;
					cloud_ColorVariance.color0.b = v.z;
					
					// Only w and u reach color1, so color1.b keeps whatever it held before the
					// call. Of these overloads, only the V6 one writes that channel.
					cloud_ColorVariance.color1.r = v.w;
					cloud_ColorVariance.color1.g = v.u;
					
					// The code is tied to the member, not to the five values written here. The V6
					// overload returns the same 6 for this member.
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.x;
					cloud_NearColorVariance.color0.g = v.y;
					cloud_NearColorVariance.color0.b = v.z;
					
					cloud_NearColorVariance.color1.r = v.w;
					cloud_NearColorVariance.color1.g = v.u;
					
					return 6;
				// Fog takes all five components, x into density through u into value. alpha is
				// left as it was, and only the V6 overload sets it.
				case ModBit.weather_Fog:
					weather_Fog.density = v.x;
					weather_Fog.angle = v.y;
					weather_Fog.mix = v.z;
					weather_Fog.desaturation = v.w;
					weather_Fog.value = v.u;
					
					return 6;
					
				// Scattering takes all five components in order. For v = (1, 2, 3, 4, 5),
				// rayleighConstant becomes 1, rayleighScaleDepth 2, mieConstant 3,
				// mieAsymmetryFactor 4 and maxDistance 5, and the call returns 5.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.x;
					daySky_Scattering.rayleighScaleDepth = v.y;
					daySky_Scattering.mieConstant = v.z;
					daySky_Scattering.mieAsymmetryFactor = v.w;
					daySky_Scattering.maxDistance = v.u;
					
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.x;
					nightSky_Scattering.rayleighScaleDepth = v.y;
					nightSky_Scattering.mieConstant = v.z;
					nightSky_Scattering.mieAsymmetryFactor = v.w;
					nightSky_Scattering.maxDistance = v.u;
					
					return 5;
					
				// Light intensity fields take x, y, z and w as directMix, directIntensity,
				// luminanceMix and luminanceIntensity. v.u is not read.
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
				// sky_ambientIntensity has the same four subfields and the same mapping as the day
				// and night light intensity cases.
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.x;
					sky_ambientIntensity.directIntensity = v.y;
					sky_ambientIntensity.luminanceMix = v.z;
					sky_ambientIntensity.luminanceIntensity = v.w;
					
					return 4;
					
				// Three-component fields read x, y and z only and return 3. w and u are ignored.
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
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.x;
					daySky_LightFrequencies.g = v.y;
					daySky_LightFrequencies.b = v.z;
					
					return 3;
				// Radii follow the same x, y, z order: planet, then atmosphere, then camera.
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
					
				// Each scalar member takes only v.x and returns 1. For v = (0.5, 9, 9, 9, 9),
				// Set(ModBit.cloud_Cover, ref v) sets cloud_Cover to 0.5 and ignores the other
				// four values.
				case ModBit.cloud_Cover:
					cloud_Cover = v.x;
					
					return 1;
				case ModBit.cloud_GlowVariance:
					cloud_GlowVariance = v.x;
					
					return 1;
				case ModBit.cloud_NearCover:
					cloud_NearCover = v.x;
					
					return 1;
				case ModBit.cloud_NearGlowVariance:
					cloud_NearGlowVariance = v.x;
					
					return 1;
				case ModBit.cloud_NearPrecipitationLevel:
					cloud_NearPrecipitationLevel = v.x;
					
					return 1;
				case ModBit.cloud_NearViewDistance:
					cloud_NearViewDistance = v.x;
					
					return 1;
				case ModBit.cloud_PrecipitationLevel:
					cloud_PrecipitationLevel = v.x;
					
					return 1;
				case ModBit.cloud_ViewDistance:
					cloud_ViewDistance = v.x;
					
					return 1;
				case ModBit.daySky_LightBrightness:
					daySky_LightBrightness = v.x;
					
					return 1;
				case ModBit.moon_Size:
					moon_Size = v.x;
					
					return 1;
				case ModBit.nightSky_LightBrightness:
					nightSky_LightBrightness = v.x;
					
					return 1;
				case ModBit.rainCloud_Cover:
					rainCloud_Cover = v.x;
					
					return 1;
				case ModBit.weather_DropletLevel:
					weather_DropletLevel = v.x;
					
					return 1;
				case ModBit.weather_HeavyRainLevel:
					weather_HeavyRainLevel = v.x;
					
					return 1;
				case ModBit.weather_LightningFrequency:
					weather_LightningFrequency = v.x;
					
					return 1;
				case ModBit.weather_LightRainLevel:
					weather_LightRainLevel = v.x;
					
					return 1;
			}
			
			// Any member without a case ends here, including values outside the listed set. No
			// field changes, so 0 is the only result that means nothing was written.
			return 0;
		}
		
		/// <summary>
		/// Has the same cases, assignments and codes as the ref V5 overload. An edit to one body
		/// needs the same edit in the other, or the two forms of the call will write different
		/// fields.
		/// </summary>
		public int Set (ModBit member, V5 v)
		{
			switch (member)
			{
				// As in the ref form, a V5 leaves color1.b untouched.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.x;
					cloud_ColorVariance.color0.g = v.y;
					cloud_ColorVariance.color0.b = v.z;
					
					cloud_ColorVariance.color1.r = v.w;
					cloud_ColorVariance.color1.g = v.u;
					
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.x;
					cloud_NearColorVariance.color0.g = v.y;
					cloud_NearColorVariance.color0.b = v.z;
					
					cloud_NearColorVariance.color1.r = v.w;
					cloud_NearColorVariance.color1.g = v.u;
					
					return 6;
				// weather_Fog.alpha keeps its earlier value here too, since only five components
				// are available.
				case ModBit.weather_Fog:
					weather_Fog.density = v.x;
					weather_Fog.angle = v.y;
					weather_Fog.mix = v.z;
					weather_Fog.desaturation = v.w;
					weather_Fog.value = v.u;
					
					return 6;
					
				// Both scattering cases consume all five components and return 5.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.x;
					daySky_Scattering.rayleighScaleDepth = v.y;
					daySky_Scattering.mieConstant = v.z;
					daySky_Scattering.mieAsymmetryFactor = v.w;
					daySky_Scattering.maxDistance = v.u;
					
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.x;
					nightSky_Scattering.rayleighScaleDepth = v.y;
					nightSky_Scattering.mieConstant = v.z;
					nightSky_Scattering.mieAsymmetryFactor = v.w;
					nightSky_Scattering.maxDistance = v.u;
					
					return 5;
					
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
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.x;
					sky_ambientIntensity.directIntensity = v.y;
					sky_ambientIntensity.luminanceMix = v.z;
					sky_ambientIntensity.luminanceIntensity = v.w;
					
					return 4;
					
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
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.x;
					daySky_LightFrequencies.g = v.y;
					daySky_LightFrequencies.b = v.z;
					
					return 3;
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
					
				// Scalars read v.x alone and return 1.
				case ModBit.cloud_Cover:
					cloud_Cover = v.x;
					
					return 1;
				case ModBit.cloud_GlowVariance:
					cloud_GlowVariance = v.x;
					
					return 1;
				case ModBit.cloud_NearCover:
					cloud_NearCover = v.x;
					
					return 1;
				case ModBit.cloud_NearGlowVariance:
					cloud_NearGlowVariance = v.x;
					
					return 1;
				case ModBit.cloud_NearPrecipitationLevel:
					cloud_NearPrecipitationLevel = v.x;
					
					return 1;
				case ModBit.cloud_NearViewDistance:
					cloud_NearViewDistance = v.x;
					
					return 1;
				case ModBit.cloud_PrecipitationLevel:
					cloud_PrecipitationLevel = v.x;
					
					return 1;
				case ModBit.cloud_ViewDistance:
					cloud_ViewDistance = v.x;
					
					return 1;
				case ModBit.daySky_LightBrightness:
					daySky_LightBrightness = v.x;
					
					return 1;
				case ModBit.moon_Size:
					moon_Size = v.x;
					
					return 1;
				case ModBit.nightSky_LightBrightness:
					nightSky_LightBrightness = v.x;
					
					return 1;
				case ModBit.rainCloud_Cover:
					rainCloud_Cover = v.x;
					
					return 1;
				case ModBit.weather_DropletLevel:
					weather_DropletLevel = v.x;
					
					return 1;
				case ModBit.weather_HeavyRainLevel:
					weather_HeavyRainLevel = v.x;
					
					return 1;
				case ModBit.weather_LightningFrequency:
					weather_LightningFrequency = v.x;
					
					return 1;
				case ModBit.weather_LightRainLevel:
					weather_LightRainLevel = v.x;
					
					return 1;
			}
			
			// A member without a case returns 0 with no write.
			return 0;
		}
		
		/// <summary>
		/// Maps ambientmix_t's four fields by position onto the first four subfields of the
		/// selected field: directMix, directIntensity, luminanceMix, luminanceIntensity. The field
		/// names match the target's subfields only for the three light intensity members. Elsewhere
		/// they are just the first to fourth values.
		/// </summary>
		public int Set (ModBit member, ref ambientmix_t v)
		{
			switch (member)
			{
				// Only four values are available, so color0 gets r, g and b and color1 gets r
				// alone. color1.g and color1.b keep their old values, yet the code is still 6.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.directMix;
					cloud_ColorVariance.color0.g = v.directIntensity;
					cloud_ColorVariance.color0.b = v.luminanceMix;
					
					cloud_ColorVariance.color1.r = v.luminanceIntensity;
					
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.directMix;
					cloud_NearColorVariance.color0.g = v.directIntensity;
					cloud_NearColorVariance.color0.b = v.luminanceMix;
					
					cloud_NearColorVariance.color1.r = v.luminanceIntensity;
					
					return 6;
				// density, angle, mix and desaturation come from the four fields in order. value
				// and alpha are not written.
				case ModBit.weather_Fog:
					weather_Fog.density = v.directMix;
					weather_Fog.angle = v.directIntensity;
					weather_Fog.mix = v.luminanceMix;
					weather_Fog.desaturation = v.luminanceIntensity;
					
					return 6;
					
				// maxDistance has no source in ambientmix_t and keeps its earlier value, while the
				// code stays 5.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.directMix;
					daySky_Scattering.rayleighScaleDepth = v.directIntensity;
					daySky_Scattering.mieConstant = v.luminanceMix;
					daySky_Scattering.mieAsymmetryFactor = v.luminanceIntensity;
					
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.directMix;
					nightSky_Scattering.rayleighScaleDepth = v.directIntensity;
					nightSky_Scattering.mieConstant = v.luminanceMix;
					nightSky_Scattering.mieAsymmetryFactor = v.luminanceIntensity;
					
					return 5;
					
				// This is the one name-for-name copy: every subfield receives the ambientmix_t
				// field of the same name.
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.directMix = v.directMix;
					daySky_LightIntensity.directIntensity = v.directIntensity;
					daySky_LightIntensity.luminanceMix = v.luminanceMix;
					daySky_LightIntensity.luminanceIntensity = v.luminanceIntensity;
					
					return 4;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.directMix = v.directMix;
					nightSky_LightIntensity.directIntensity = v.directIntensity;
					nightSky_LightIntensity.luminanceMix = v.luminanceMix;
					nightSky_LightIntensity.luminanceIntensity = v.luminanceIntensity;
					
					return 4;
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.directMix;
					sky_ambientIntensity.directIntensity = v.directIntensity;
					sky_ambientIntensity.luminanceMix = v.luminanceMix;
					sky_ambientIntensity.luminanceIntensity = v.luminanceIntensity;
					
					return 4;
					
				// Three-component fields have no slot for luminanceIntensity, so it is dropped.
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.x = v.directMix;
					cloud_NearSpeed.y = v.directIntensity;
					cloud_NearSpeed.z = v.luminanceMix;
					
					return 3;
				case ModBit.cloud_Speed:
					cloud_Speed.x = v.directMix;
					cloud_Speed.y = v.directIntensity;
					cloud_Speed.z = v.luminanceMix;
					
					return 3;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.directMix;
					daySky_LightFrequencies.g = v.directIntensity;
					daySky_LightFrequencies.b = v.luminanceMix;
					
					return 3;
				case ModBit.daySky_Radii:
					daySky_Radii.planet = v.directMix;
					daySky_Radii.atmosphere = v.directIntensity;
					daySky_Radii.camera = v.luminanceMix;
					
					return 3;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.r = v.directMix;
					nightSky_LightFrequencies.g = v.directIntensity;
					nightSky_LightFrequencies.b = v.luminanceMix;
					
					return 3;
				case ModBit.nightSky_Radii:
					nightSky_Radii.planet = v.directMix;
					nightSky_Radii.atmosphere = v.directIntensity;
					nightSky_Radii.camera = v.luminanceMix;
					
					return 3;
					
				// Scalars take directMix alone. With directMix 0.3 and any other values,
				// cloud_Cover becomes 0.3 and the call returns 1.
				case ModBit.cloud_Cover:
					cloud_Cover = v.directMix;
					
					return 1;
				case ModBit.cloud_GlowVariance:
					cloud_GlowVariance = v.directMix;
					
					return 1;
				case ModBit.cloud_NearCover:
					cloud_NearCover = v.directMix;
					
					return 1;
				case ModBit.cloud_NearGlowVariance:
					cloud_NearGlowVariance = v.directMix;
					
					return 1;
				case ModBit.cloud_NearPrecipitationLevel:
					cloud_NearPrecipitationLevel = v.directMix;
					
					return 1;
				case ModBit.cloud_NearViewDistance:
					cloud_NearViewDistance = v.directMix;
					
					return 1;
				case ModBit.cloud_PrecipitationLevel:
					cloud_PrecipitationLevel = v.directMix;
					
					return 1;
				case ModBit.cloud_ViewDistance:
					cloud_ViewDistance = v.directMix;
					
					return 1;
				case ModBit.daySky_LightBrightness:
					daySky_LightBrightness = v.directMix;
					
					return 1;
				case ModBit.moon_Size:
					moon_Size = v.directMix;
					
					return 1;
				case ModBit.nightSky_LightBrightness:
					nightSky_LightBrightness = v.directMix;
					return 1;
				case ModBit.rainCloud_Cover:
					rainCloud_Cover = v.directMix;
					
					return 1;
				case ModBit.weather_DropletLevel:
					weather_DropletLevel = v.directMix;
					
					return 1;
				case ModBit.weather_HeavyRainLevel:
					weather_HeavyRainLevel = v.directMix;
					
					return 1;
				case ModBit.weather_LightningFrequency:
					weather_LightningFrequency = v.directMix;
					
					return 1;
				case ModBit.weather_LightRainLevel:
					weather_LightRainLevel = v.directMix;
					
					return 1;
			}
			
			// A member without a case returns 0 with no write.
			return 0;
		}
		
		/// <summary>
		/// Is the by-value counterpart of the ref ambientmix_t overload, with identical cases,
		/// mappings and codes. Keep the two bodies matched.
		/// </summary>
		public int Set (ModBit member, ambientmix_t v)
		{
			switch (member)
			{
				// As above, color1.g and color1.b are left as they were.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.directMix;
					cloud_ColorVariance.color0.g = v.directIntensity;
					cloud_ColorVariance.color0.b = v.luminanceMix;
					
					cloud_ColorVariance.color1.r = v.luminanceIntensity;
					
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.directMix;
					cloud_NearColorVariance.color0.g = v.directIntensity;
					cloud_NearColorVariance.color0.b = v.luminanceMix;
					
					cloud_NearColorVariance.color1.r = v.luminanceIntensity;
					
					return 6;
				// Fog value and alpha are not written from an ambientmix_t.
				case ModBit.weather_Fog:
					weather_Fog.density = v.directMix;
					weather_Fog.angle = v.directIntensity;
					weather_Fog.mix = v.luminanceMix;
					weather_Fog.desaturation = v.luminanceIntensity;
					
					return 6;
					
				// maxDistance is untouched in both scattering cases.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.directMix;
					daySky_Scattering.rayleighScaleDepth = v.directIntensity;
					daySky_Scattering.mieConstant = v.luminanceMix;
					daySky_Scattering.mieAsymmetryFactor = v.luminanceIntensity;
					
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.directMix;
					nightSky_Scattering.rayleighScaleDepth = v.directIntensity;
					nightSky_Scattering.mieConstant = v.luminanceMix;
					nightSky_Scattering.mieAsymmetryFactor = v.luminanceIntensity;
					
					return 5;
					
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.directMix = v.directMix;
					daySky_LightIntensity.directIntensity = v.directIntensity;
					daySky_LightIntensity.luminanceMix = v.luminanceMix;
					daySky_LightIntensity.luminanceIntensity = v.luminanceIntensity;
					
					return 4;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.directMix = v.directMix;
					nightSky_LightIntensity.directIntensity = v.directIntensity;
					nightSky_LightIntensity.luminanceMix = v.luminanceMix;
					nightSky_LightIntensity.luminanceIntensity = v.luminanceIntensity;
					
					return 4;
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.directMix;
					sky_ambientIntensity.directIntensity = v.directIntensity;
					sky_ambientIntensity.luminanceMix = v.luminanceMix;
					sky_ambientIntensity.luminanceIntensity = v.luminanceIntensity;
					
					return 4;
					
				// luminanceIntensity is ignored for the speed, frequency and radii fields.
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.x = v.directMix;
					cloud_NearSpeed.y = v.directIntensity;
					cloud_NearSpeed.z = v.luminanceMix;
					
					return 3;
				case ModBit.cloud_Speed:
					cloud_Speed.x = v.directMix;
					cloud_Speed.y = v.directIntensity;
					cloud_Speed.z = v.luminanceMix;
					
					return 3;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.directMix;
					daySky_LightFrequencies.g = v.directIntensity;
					daySky_LightFrequencies.b = v.luminanceMix;
					
					return 3;
				case ModBit.daySky_Radii:
					daySky_Radii.planet = v.directMix;
					daySky_Radii.atmosphere = v.directIntensity;
					daySky_Radii.camera = v.luminanceMix;
					
					return 3;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.r = v.directMix;
					nightSky_LightFrequencies.g = v.directIntensity;
					nightSky_LightFrequencies.b = v.luminanceMix;
					
					return 3;
				case ModBit.nightSky_Radii:
					nightSky_Radii.planet = v.directMix;
					nightSky_Radii.atmosphere = v.directIntensity;
					nightSky_Radii.camera = v.luminanceMix;
					
					return 3;
					
				// Every scalar member reads directMix only.
				case ModBit.cloud_Cover:
					cloud_Cover = v.directMix;
					
					return 1;
				case ModBit.cloud_GlowVariance:
					cloud_GlowVariance = v.directMix;
					
					return 1;
				case ModBit.cloud_NearCover:
					cloud_NearCover = v.directMix;
					
					return 1;
				case ModBit.cloud_NearGlowVariance:
					cloud_NearGlowVariance = v.directMix;
					
					return 1;
				case ModBit.cloud_NearPrecipitationLevel:
					cloud_NearPrecipitationLevel = v.directMix;
					
					return 1;
				case ModBit.cloud_NearViewDistance:
					cloud_NearViewDistance = v.directMix;
					
					return 1;
				case ModBit.cloud_PrecipitationLevel:
					cloud_PrecipitationLevel = v.directMix;
					
					return 1;
				case ModBit.cloud_ViewDistance:
					cloud_ViewDistance = v.directMix;
					
					return 1;
				case ModBit.daySky_LightBrightness:
					daySky_LightBrightness = v.directMix;
					
					return 1;
				case ModBit.moon_Size:
					moon_Size = v.directMix;
					
					return 1;
				case ModBit.nightSky_LightBrightness:
					nightSky_LightBrightness = v.directMix;
					
					return 1;
				case ModBit.rainCloud_Cover:
					rainCloud_Cover = v.directMix;
					
					return 1;
				case ModBit.weather_DropletLevel:
					weather_DropletLevel = v.directMix;
					
					return 1;
				case ModBit.weather_HeavyRainLevel:
					weather_HeavyRainLevel = v.directMix;
					
					return 1;
				case ModBit.weather_LightningFrequency:
					weather_LightningFrequency = v.directMix;
					
					return 1;
				case ModBit.weather_LightRainLevel:
					weather_LightRainLevel = v.directMix;
					
					return 1;
			}
			
			// A member without a case returns 0 with no write.
			return 0;
		}
		
		/// <summary>
		/// The only overload whose carrier has six components. It is also the only one that fills
		/// every channel of the two colour-variance fields and sets weather_Fog.alpha. There is no
		/// by-value V6 form, and v is read through the reference without being changed.
		/// </summary>
		public int Set (ModBit member, ref V6 v)
		{
			switch (member)
			{
				// x, y and z go to color0 and w, u and v to color1. A V6 of (1, 2, 3, 4, 5, 6)
				// gives color0 = (1, 2, 3) and color1 = (4, 5, 6), and here the six writes match
				// the code 6.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.x;
					cloud_ColorVariance.color0.g = v.y;
					cloud_ColorVariance.color0.b = v.z;
					
					cloud_ColorVariance.color1.r = v.w;
					cloud_ColorVariance.color1.g = v.u;
					cloud_ColorVariance.color1.b = v.v;
					
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.x;
					cloud_NearColorVariance.color0.g = v.y;
					cloud_NearColorVariance.color0.b = v.z;
					
					cloud_NearColorVariance.color1.r = v.w;
					cloud_NearColorVariance.color1.g = v.u;
					cloud_NearColorVariance.color1.b = v.v;
					
					return 6;
				// Fog takes x through u exactly as in the V5 overloads, and the sixth component v
				// then goes to alpha.
				case ModBit.weather_Fog:
					weather_Fog.density = v.x;
					weather_Fog.angle = v.y;
					weather_Fog.mix = v.z;
					weather_Fog.desaturation = v.w;
					weather_Fog.value = v.u;
					
					weather_Fog.alpha = v.v;
					
					return 6;
					
				// Scattering reads the first five components and light intensity the first four.
				// v.v is unused in these cases.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.x;
					daySky_Scattering.rayleighScaleDepth = v.y;
					daySky_Scattering.mieConstant = v.z;
					daySky_Scattering.mieAsymmetryFactor = v.w;
					daySky_Scattering.maxDistance = v.u;
					
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.x;
					nightSky_Scattering.rayleighScaleDepth = v.y;
					nightSky_Scattering.mieConstant = v.z;
					nightSky_Scattering.mieAsymmetryFactor = v.w;
					nightSky_Scattering.maxDistance = v.u;
					
					return 5;
					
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
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.x;
					sky_ambientIntensity.directIntensity = v.y;
					sky_ambientIntensity.luminanceMix = v.z;
					sky_ambientIntensity.luminanceIntensity = v.w;
					
					return 4;
					
				// Three-component and scalar cases read the same leading components as the V5
				// overloads: x, y and z, or x alone.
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
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.x;
					daySky_LightFrequencies.g = v.y;
					daySky_LightFrequencies.b = v.z;
					
					return 3;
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
					
				case ModBit.cloud_Cover:
					cloud_Cover = v.x;
					
					return 1;
				case ModBit.cloud_GlowVariance:
					cloud_GlowVariance = v.x;
					
					return 1;
				case ModBit.cloud_NearCover:
					cloud_NearCover = v.x;
					
					return 1;
				case ModBit.cloud_NearGlowVariance:
					cloud_NearGlowVariance = v.x;
					
					return 1;
				case ModBit.cloud_NearPrecipitationLevel:
					cloud_NearPrecipitationLevel = v.x;
					
					return 1;
				case ModBit.cloud_NearViewDistance:
					cloud_NearViewDistance = v.x;
					
					return 1;
				case ModBit.cloud_PrecipitationLevel:
					cloud_PrecipitationLevel = v.x;
					
					return 1;
				case ModBit.cloud_ViewDistance:
					cloud_ViewDistance = v.x;
					
					return 1;
				case ModBit.daySky_LightBrightness:
					daySky_LightBrightness = v.x;
					
					return 1;
				case ModBit.moon_Size:
					moon_Size = v.x;
					
					return 1;
				case ModBit.nightSky_LightBrightness:
					nightSky_LightBrightness = v.x;
					
					return 1;
				case ModBit.rainCloud_Cover:
					rainCloud_Cover = v.x;
					
					return 1;
				case ModBit.weather_DropletLevel:
					weather_DropletLevel = v.x;
					
					return 1;
				case ModBit.weather_HeavyRainLevel:
					weather_HeavyRainLevel = v.x;
					
					return 1;
				case ModBit.weather_LightningFrequency:
					weather_LightningFrequency = v.x;
					
					return 1;
				case ModBit.weather_LightRainLevel:
					weather_LightRainLevel = v.x;
					
					return 1;
			}
			
			// A member without a case returns 0 with no write, as in every overload.
			return 0;
		}
	}
}
