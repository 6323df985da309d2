/*
 * Copies the components of a three-part value (radii_t or rgb_t) or a four-part value (V4) into
 * whichever field of this struct the ModBit selects, and returns an int code for that field's
 * group. The six Set overloads share one case table: the same members, the same positional mapping
 * (first, second, third, then fourth component) and the same return codes, so a caller gets the
 * same result whatever vector type it holds. Components feed fields in order, and scalar fields
 * read only the first component. A ModBit with no case writes nothing and returns 0.
 */
namespace Facepunch.Sky
{
	using Structs;
	
	public partial struct ModOutput
	{
		/// <summary>
		/// Writes v into the field selected by member and returns that field's group code. The ref
		/// parameter is only read, never assigned. Because Set changes this struct, calling it on a
		/// copy (such as a value read out of a property) changes only the copy.
		/// </summary>
		public int Set(ModBit member, ref radii_t v)
		{
			// Each case writes one field and returns at once, so one call never touches more than
			// one field.
			switch (member)
			{
				// A three-part source can fill only color0. color1 keeps whatever it held before,
				// and the code is still 6, as it is for a V4 that also writes color1.r.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.planet;
					cloud_ColorVariance.color0.g = v.atmosphere;
					cloud_ColorVariance.color0.b = v.camera;
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.planet;
					cloud_NearColorVariance.color0.g = v.atmosphere;
					cloud_NearColorVariance.color0.b = v.camera;
					return 6;
				// The first three fog parts are filled in order: planet to density, atmosphere to
				// angle, camera to mix. desaturation is left unchanged. Example: radii (0.2, 0.5,
				// 1) gives density 0.2, angle 0.5, mix 1 and returns 6.
				case ModBit.weather_Fog:
					weather_Fog.density = v.planet;
					weather_Fog.angle = v.atmosphere;
					weather_Fog.mix  = v.camera;
					return 6;
				// The Rayleigh constant, Rayleigh scale depth and Mie constant are set.
				// mieAsymmetryFactor is kept, since only the V4 overloads have a fourth part to
				// give it. Day and night use separate fields with identical mapping.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.planet;
					daySky_Scattering.rayleighScaleDepth = v.atmosphere;
					daySky_Scattering.mieConstant = v.camera;
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.planet;
					nightSky_Scattering.rayleighScaleDepth = v.atmosphere;
					nightSky_Scattering.mieConstant = v.camera;
					return 5;

				// The three intensity groups all take the same three parts and return 4.
				// luminanceIntensity keeps its earlier value here.
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.directMix = v.planet;
					daySky_LightIntensity.directIntensity = v.atmosphere;
					daySky_LightIntensity.luminanceMix = v.camera;
					return 4;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.directMix = v.planet;
					nightSky_LightIntensity.directIntensity = v.atmosphere;
					nightSky_LightIntensity.luminanceMix = v.camera;
					return 4;
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.planet;
					sky_ambientIntensity.directIntensity = v.atmosphere;
					sky_ambientIntensity.luminanceMix = v.camera;
					return 4;
			
				// Vector targets take planet, atmosphere and camera as x, y and z. These groups
				// are fully overwritten because they have only three parts.
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.x = v.planet;
					cloud_NearSpeed.y = v.atmosphere;
					cloud_NearSpeed.z = v.camera;
					return 3;
				case ModBit.cloud_Speed:
					cloud_Speed.x = v.planet;
					cloud_Speed.y = v.atmosphere;
					cloud_Speed.z = v.camera;
					return 3;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.planet;
					daySky_LightFrequencies.g = v.atmosphere;
					daySky_LightFrequencies.b = v.camera;
					return 3;
				
				// These are the only cases where source and target share part names, so each part
				// lands in the field of the same name.
				case ModBit.daySky_Radii:
					daySky_Radii.planet = v.planet;
					daySky_Radii.atmosphere = v.atmosphere;
					daySky_Radii.camera = v.camera;
					return 3;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.r = v.planet;
					nightSky_LightFrequencies.g = v.atmosphere;
					nightSky_LightFrequencies.b = v.camera;
					return 3;
				case ModBit.nightSky_Radii:
					nightSky_Radii.planet = v.planet;
					nightSky_Radii.atmosphere = v.atmosphere;
					nightSky_Radii.camera = v.camera;
					return 3;
				// For every scalar member below, only v.planet is read. atmosphere and camera are
				// ignored. Example: radii (0.4, 9, 9) with cloud_Cover sets cloud_Cover to 0.4 and
				// returns 1.
				case ModBit.cloud_Cover:
					cloud_Cover = v.planet;
					return 1;
				case ModBit.cloud_GlowVariance:
					cloud_GlowVariance = v.planet;
					return 1;
				case ModBit.cloud_NearCover:
					cloud_NearCover = v.planet;
					return 1;
				case ModBit.cloud_NearGlowVariance:
					cloud_NearGlowVariance = v.planet;
					return 1;
				case ModBit.cloud_NearPrecipitationLevel:
					cloud_NearPrecipitationLevel = v.planet;
					return 1;
				case ModBit.cloud_NearViewDistance:
					cloud_NearViewDistance = v.planet;
					return 1;
				case ModBit.cloud_PrecipitationLevel:
					cloud_PrecipitationLevel = v.planet;
					return 1;
				case ModBit.cloud_ViewDistance:
					cloud_ViewDistance = v.planet;
					return 1;

				case ModBit.daySky_LightBrightness:
					daySky_LightBrightness = v.planet;
					return 1;
				case ModBit.moon_Size:
					moon_Size = v.planet;
					return 1;
				case ModBit.nightSky_LightBrightness:
					nightSky_LightBrightness = v.planet;
					return 1;
				case ModBit.rainCloud_Cover:
					rainCloud_Cover = v.planet;
					return 1;

				case ModBit.weather_DropletLevel:
					weather_DropletLevel = v.planet;
					return 1;
				case ModBit.weather_HeavyRainLevel:
					weather_HeavyRainLevel = v.planet;
					return 1;
				case ModBit.weather_LightningFrequency:
					weather_LightningFrequency = v.planet;
					return 1;
				case ModBit.weather_LightRainLevel:
					weather_LightRainLevel = v.planet;
					return 1;
				// Any ModBit not listed, including flags this table does not handle, leaves the
				// struct untouched. The caller can treat 0 as "nothing written".
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// A by-value twin of the ref radii_t overload with an identical case table. A change to
		/// one table must be copied to the other, or the result would depend on whether the caller
		/// passed by ref.
		/// </summary>
		public int Set(ModBit member, radii_t v)
		{
			switch (member)
			{
				// Only color0 is filled from the three parts, as in the ref version.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.planet;
					cloud_ColorVariance.color0.g = v.atmosphere;
					cloud_ColorVariance.color0.b = v.camera;
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.planet;
					cloud_NearColorVariance.color0.g = v.atmosphere;
					cloud_NearColorVariance.color0.b = v.camera;
					return 6;
				case ModBit.weather_Fog:
					weather_Fog.density = v.planet;
					weather_Fog.angle = v.atmosphere;
					weather_Fog.mix  = v.camera;
					return 6;
				// The fourth scattering field stays as it was, and the code is 5.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.planet;
					daySky_Scattering.rayleighScaleDepth = v.atmosphere;
					daySky_Scattering.mieConstant = v.camera;
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.planet;
					nightSky_Scattering.rayleighScaleDepth = v.atmosphere;
					nightSky_Scattering.mieConstant = v.camera;
					return 5;

				// The first three intensity fields are filled in order, and the code is 4.
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.directMix = v.planet;
					daySky_LightIntensity.directIntensity = v.atmosphere;
					daySky_LightIntensity.luminanceMix = v.camera;
					return 4;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.directMix = v.planet;
					nightSky_LightIntensity.directIntensity = v.atmosphere;
					nightSky_LightIntensity.luminanceMix = v.camera;
					return 4;
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.planet;
					sky_ambientIntensity.directIntensity = v.atmosphere;
					sky_ambientIntensity.luminanceMix = v.camera;
					return 4;
			
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.x = v.planet;
					cloud_NearSpeed.y = v.atmosphere;
					cloud_NearSpeed.z = v.camera;
					return 3;
				case ModBit.cloud_Speed:
					cloud_Speed.x = v.planet;
					cloud_Speed.y = v.atmosphere;
					cloud_Speed.z = v.camera;
					return 3;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.planet;
					daySky_LightFrequencies.g = v.atmosphere;
					daySky_LightFrequencies.b = v.camera;
					return 3;
				
				// Radii copy across by matching names.
				case ModBit.daySky_Radii:
					daySky_Radii.planet = v.planet;
					daySky_Radii.atmosphere = v.atmosphere;
					daySky_Radii.camera = v.camera;
					return 3;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.r = v.planet;
					nightSky_LightFrequencies.g = v.atmosphere;
					nightSky_LightFrequencies.b = v.camera;
					return 3;
				case ModBit.nightSky_Radii:
					nightSky_Radii.planet = v.planet;
					nightSky_Radii.atmosphere = v.atmosphere;
					nightSky_Radii.camera = v.camera;
					return 3;
				// Scalar targets read only v.planet.
				case ModBit.cloud_Cover:
					cloud_Cover = v.planet;
					return 1;
				case ModBit.cloud_GlowVariance:
					cloud_GlowVariance = v.planet;
					return 1;
				case ModBit.cloud_NearCover:
					cloud_NearCover = v.planet;
					return 1;
				case ModBit.cloud_NearGlowVariance:
					cloud_NearGlowVariance = v.planet;
					return 1;
				case ModBit.cloud_NearPrecipitationLevel:
					cloud_NearPrecipitationLevel = v.planet;
					return 1;
				case ModBit.cloud_NearViewDistance:
					cloud_NearViewDistance = v.planet;
					return 1;
				case ModBit.cloud_PrecipitationLevel:
					cloud_PrecipitationLevel = v.planet;
					return 1;
				case ModBit.cloud_ViewDistance:
					cloud_ViewDistance = v.planet;
					return 1;

				case ModBit.daySky_LightBrightness:
					daySky_LightBrightness = v.planet;
					return 1;
				case ModBit.moon_Size:
					moon_Size = v.planet;
					return 1;
				case ModBit.nightSky_LightBrightness:
					nightSky_LightBrightness = v.planet;
					return 1;
				case ModBit.rainCloud_Cover:
					rainCloud_Cover = v.planet;
					return 1;

				case ModBit.weather_DropletLevel:
					weather_DropletLevel = v.planet;
					return 1;
				case ModBit.weather_HeavyRainLevel:
					weather_HeavyRainLevel = v.planet;
					return 1;
				case ModBit.weather_LightningFrequency:
					weather_LightningFrequency = v.planet;
					return 1;
				case ModBit.weather_LightRainLevel:
					weather_LightRainLevel = v.planet;
					return 1;
				// An unknown member returns 0 and writes nothing.
				default:
					return 0;
			}
		}

		/// <summary>
		/// The rgb_t form of the same table: r, g and b take the places of planet, atmosphere and
		/// camera. So rgb (1, 0.5, 0) set on daySky_Radii gives planet 1, atmosphere 0.5 and camera
		/// 0. The value is read through the reference and never written back.
		/// </summary>
		public int Set(ModBit member, ref rgb_t v)
		{
			switch (member)
			{
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.r;
					cloud_ColorVariance.color0.g = v.g;
					cloud_ColorVariance.color0.b = v.b;
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.r;
					cloud_NearColorVariance.color0.g = v.g;
					cloud_NearColorVariance.color0.b = v.b;
					return 6;
				// A colour value can feed the fog too: r to density, g to angle, b to mix.
				// desaturation is unchanged and the code is 6.
				case ModBit.weather_Fog:
					weather_Fog.density = v.r;
					weather_Fog.angle = v.g;
					weather_Fog.mix  = v.b;
					return 6;
				// Scattering takes r, g and b as the Rayleigh constant, Rayleigh scale depth and
				// Mie constant, and returns 5.
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.r;
					daySky_Scattering.rayleighScaleDepth = v.g;
					daySky_Scattering.mieConstant = v.b;
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.r;
					nightSky_Scattering.rayleighScaleDepth = v.g;
					nightSky_Scattering.mieConstant = v.b;
					return 5;

				// Intensity takes r, g and b as directMix, directIntensity and luminanceMix, and
				// returns 4.
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.directMix = v.r;
					daySky_LightIntensity.directIntensity = v.g;
					daySky_LightIntensity.luminanceMix = v.b;
					return 4;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.directMix = v.r;
					nightSky_LightIntensity.directIntensity = v.g;
					nightSky_LightIntensity.luminanceMix = v.b;
					return 4;
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.r;
					sky_ambientIntensity.directIntensity = v.g;
					sky_ambientIntensity.luminanceMix = v.b;
					return 4;
			
				// Speed vectors take r, g and b as x, y and z.
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.x = v.r;
					cloud_NearSpeed.y = v.g;
					cloud_NearSpeed.z = v.b;
					return 3;
				case ModBit.cloud_Speed:
					cloud_Speed.x = v.r;
					cloud_Speed.y = v.g;
					cloud_Speed.z = v.b;
					return 3;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.r;
					daySky_LightFrequencies.g = v.g;
					daySky_LightFrequencies.b = v.b;
					return 3;
				
				case ModBit.daySky_Radii:
					daySky_Radii.planet = v.r;
					daySky_Radii.atmosphere = v.g;
					daySky_Radii.camera = v.b;
					return 3;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.r = v.r;
					nightSky_LightFrequencies.g = v.g;
					nightSky_LightFrequencies.b = v.b;
					return 3;
				case ModBit.nightSky_Radii:
					nightSky_Radii.planet = v.r;
					nightSky_Radii.atmosphere = v.g;
					nightSky_Radii.camera = v.b;
					return 3;
				// Scalars use only the r part. g and b are dropped.
				case ModBit.cloud_Cover:
					cloud_Cover = v.r;
					return 1;
				case ModBit.cloud_GlowVariance:
					cloud_GlowVariance = v.r;
					return 1;
				case ModBit.cloud_NearCover:
					cloud_NearCover = v.r;
					return 1;
				case ModBit.cloud_NearGlowVariance:
					cloud_NearGlowVariance = v.r;
					return 1;
				case ModBit.cloud_NearPrecipitationLevel:
					cloud_NearPrecipitationLevel = v.r;
					return 1;
				case ModBit.cloud_NearViewDistance:
					cloud_NearViewDistance = v.r;
					return 1;
				case ModBit.cloud_PrecipitationLevel:
					cloud_PrecipitationLevel = v.r;
					return 1;
				case ModBit.cloud_ViewDistance:
					cloud_ViewDistance = v.r;
					return 1;

				case ModBit.daySky_LightBrightness:
					daySky_LightBrightness = v.r;
					return 1;
				case ModBit.moon_Size:
					moon_Size = v.r;
					return 1;
				case ModBit.nightSky_LightBrightness:
					nightSky_LightBrightness = v.r;
					return 1;
				case ModBit.rainCloud_Cover:
					rainCloud_Cover = v.r;
					return 1;

				case ModBit.weather_DropletLevel:
					weather_DropletLevel = v.r;
					return 1;
				case ModBit.weather_HeavyRainLevel:
					weather_HeavyRainLevel = v.r;
					return 1;
				case ModBit.weather_LightningFrequency:
					weather_LightningFrequency = v.r;
					return 1;
				case ModBit.weather_LightRainLevel:
					weather_LightRainLevel = v.r;
					return 1;
				// No match returns 0, and the struct is unchanged.
				default:
					return 0;
			}
		}

		/// <summary>
		/// A by-value copy of the ref rgb_t overload. Keep both case tables in step.
		/// </summary>
		public int Set(ModBit member, rgb_t v)
		{
			switch (member)
			{
				// color0 is filled from r, g and b, and color1 is not touched.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.r;
					cloud_ColorVariance.color0.g = v.g;
					cloud_ColorVariance.color0.b = v.b;
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.r;
					cloud_NearColorVariance.color0.g = v.g;
					cloud_NearColorVariance.color0.b = v.b;
					return 6;
				case ModBit.weather_Fog:
					weather_Fog.density = v.r;
					weather_Fog.angle = v.g;
					weather_Fog.mix  = v.b;
					return 6;
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.r;
					daySky_Scattering.rayleighScaleDepth = v.g;
					daySky_Scattering.mieConstant = v.b;
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.r;
					nightSky_Scattering.rayleighScaleDepth = v.g;
					nightSky_Scattering.mieConstant = v.b;
					return 5;

				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.directMix = v.r;
					daySky_LightIntensity.directIntensity = v.g;
					daySky_LightIntensity.luminanceMix = v.b;
					return 4;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.directMix = v.r;
					nightSky_LightIntensity.directIntensity = v.g;
					nightSky_LightIntensity.luminanceMix = v.b;
					return 4;
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.directMix = v.r;
					sky_ambientIntensity.directIntensity = v.g;
					sky_ambientIntensity.luminanceMix = v.b;
					return 4;
			
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.x = v.r;
					cloud_NearSpeed.y = v.g;
					cloud_NearSpeed.z = v.b;
					return 3;
				case ModBit.cloud_Speed:
					cloud_Speed.x = v.r;
					cloud_Speed.y = v.g;
					cloud_Speed.z = v.b;
					return 3;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.r = v.r;
					daySky_LightFrequencies.g = v.g;
					daySky_LightFrequencies.b = v.b;
					return 3;
				
				case ModBit.daySky_Radii:
					daySky_Radii.planet = v.r;
					daySky_Radii.atmosphere = v.g;
					daySky_Radii.camera = v.b;
					return 3;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.r = v.r;
					nightSky_LightFrequencies.g = v.g;
					nightSky_LightFrequencies.b = v.b;
					return 3;
				case ModBit.nightSky_Radii:
					nightSky_Radii.planet = v.r;
					nightSky_Radii.atmosphere = v.g;
					nightSky_Radii.camera = v.b;
					return 3;
				// As in each overload, a scalar field takes only the first part, here r.
				case ModBit.cloud_Cover:
					cloud_Cover = v.r;
					return 1;
				case ModBit.cloud_GlowVariance:
					cloud_GlowVariance = v.r;
					return 1;
				case ModBit.cloud_NearCover:
					cloud_NearCover = v.r;
					return 1;
				case ModBit.cloud_NearGlowVariance:
					cloud_NearGlowVariance = v.r;
					return 1;
				case ModBit.cloud_NearPrecipitationLevel:
					cloud_NearPrecipitationLevel = v.r;
					return 1;
				case ModBit.cloud_NearViewDistance:
					cloud_NearViewDistance = v.r;
					return 1;
				case ModBit.cloud_PrecipitationLevel:
					cloud_PrecipitationLevel = v.r;
					return 1;
				case ModBit.cloud_ViewDistance:
					cloud_ViewDistance = v.r;
					return 1;

				case ModBit.daySky_LightBrightness:
					daySky_LightBrightness = v.r;
					return 1;
				case ModBit.moon_Size:
					moon_Size = v.r;
					return 1;
				case ModBit.nightSky_LightBrightness:
					nightSky_LightBrightness = v.r;
					return 1;
				case ModBit.rainCloud_Cover:
					rainCloud_Cover = v.r;
					return 1;

				case ModBit.weather_DropletLevel:
					weather_DropletLevel = v.r;
					return 1;
				case ModBit.weather_HeavyRainLevel:
					weather_HeavyRainLevel = v.r;
					return 1;
				case ModBit.weather_LightningFrequency:
					weather_LightningFrequency = v.r;
					return 1;
				case ModBit.weather_LightRainLevel:
					weather_LightRainLevel = v.r;
					return 1;
				// An unhandled member gives 0.
				default:
					return 0;
			}
		}
		/// <summary>
		/// The only overloads with a fourth part. w is written only for the groups that return 6, 5
		/// or 4; the three-part and scalar groups ignore it. Return codes match the three-part
		/// overloads exactly, so a code of 6 does not show whether color1.r or desaturation was
		/// written.
		/// </summary>
		public int Set(ModBit member, ref V4 v)
		{
			switch (member)
			{
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.x;
					cloud_ColorVariance.color0.g = v.y;
					cloud_ColorVariance.color0.b = v.z;
					// w goes to color1.r alone. color1.g and color1.b are never set by any
					// overload here.
					cloud_ColorVariance.color1.r = v.w;
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.x;
					cloud_NearColorVariance.color0.g = v.y;
					cloud_NearColorVariance.color0.b = v.z;
					cloud_NearColorVariance.color1.r = v.w;
					return 6;
				case ModBit.weather_Fog:
					weather_Fog.density = v.x;
					weather_Fog.angle = v.y;
					weather_Fog.mix  = v.z;
					// The fourth fog part, desaturation, is set only through a V4. Example: (0.2,
					// 0.5, 1, 0.3) gives density 0.2, angle 0.5, mix 1, desaturation 0.3 and
					// returns 6.
					weather_Fog.desaturation = v.w;
					return 6;
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.x;
					daySky_Scattering.rayleighScaleDepth = v.y;
					daySky_Scattering.mieConstant = v.z;
					// w fills mieAsymmetryFactor, which the radii and rgb overloads leave
					// unchanged.
					daySky_Scattering.mieAsymmetryFactor = v.w;
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.x;
					nightSky_Scattering.rayleighScaleDepth = v.y;
					nightSky_Scattering.mieConstant = v.z;
					nightSky_Scattering.mieAsymmetryFactor = v.w;
					return 5;

				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.directMix = v.x;
					daySky_LightIntensity.directIntensity = v.y;
					daySky_LightIntensity.luminanceMix = v.z;
					// w fills luminanceIntensity. This is the same for day, night and ambient.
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
			
				// Three-part targets take x, y and z. w is read by no case below this point.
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

				// Scalars take v.x. Example: V4 (0.7, 1, 2, 3) on moon_Size sets 0.7 and returns
				// 1.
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
				// An unknown member returns 0 and does no write.
				default:
					return 0;
			}
		}
		/// <summary>
		/// The by-value V4 twin. Its table must stay identical to the ref V4 overload above.
		/// </summary>
		public int Set(ModBit member, V4 v)
		{
			switch (member)
			{
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.color0.r = v.x;
					cloud_ColorVariance.color0.g = v.y;
					cloud_ColorVariance.color0.b = v.z;
					// w sets only color1.r, as in the ref form.
					cloud_ColorVariance.color1.r = v.w;
					return 6;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.color0.r = v.x;
					cloud_NearColorVariance.color0.g = v.y;
					cloud_NearColorVariance.color0.b = v.z;
					cloud_NearColorVariance.color1.r = v.w;
					return 6;
				case ModBit.weather_Fog:
					weather_Fog.density = v.x;
					weather_Fog.angle = v.y;
					weather_Fog.mix  = v.z;
					// desaturation is filled from w.
					weather_Fog.desaturation = v.w;
					return 6;
				case ModBit.daySky_Scattering:
					daySky_Scattering.rayleighConstant = v.x;
					daySky_Scattering.rayleighScaleDepth = v.y;
					daySky_Scattering.mieConstant = v.z;
					// mieAsymmetryFactor is filled from w.
					daySky_Scattering.mieAsymmetryFactor = v.w;
					return 5;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.rayleighConstant = v.x;
					nightSky_Scattering.rayleighScaleDepth = v.y;
					nightSky_Scattering.mieConstant = v.z;
					nightSky_Scattering.mieAsymmetryFactor = v.w;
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
					// luminanceIntensity is filled from w.
					sky_ambientIntensity.luminanceIntensity = v.w;
					return 4;
			
				// From here on w is ignored, and only x, y and z are used.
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

				// Scalar members read x only.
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
				// No case matched, so the result is 0 and no field changed.
				default:
					return 0;
			}
		}
	}
}
