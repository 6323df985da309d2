/*
 * Copies the parts of a packed value into one member of this Mod, chosen by a ModBit tag, and
 * returns a fixed int for that member. One overload reads the five named fields of a scattering_t.
 * The other two read the six components of an M32 in the order a.x, a.y, a.z, b.x, b.y, b.z, and
 * they differ only in whether the argument is passed by reference. All three handle the same
 * thirty members, return the same value for each, and write nothing and return 0 for any other
 * tag. Because Mod is a struct, the writes go to the instance the method is called on, so calling
 * Set on a copy, such as one returned by a property or a defensive copy of a readonly field,
 * leaves the original unchanged.
 */
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
	public partial struct Mod : System.IEquatable<Mod>
	{
		/// <summary>
		/// Spreads the scattering_t fields over the slots of the selected member in a fixed order:
		/// rayleighConstant, rayleighScaleDepth, mieConstant, mieAsymmetryFactor, maxDistance. A
		/// target with fewer than five slots takes a prefix of that order. A target with six slots
		/// keeps its old value in the slot that has no field to fill it. Each member returns the
		/// same int as in the M32 overloads, so a caller can switch between source types without
		/// changing how it reads the result.
		/// </summary>
		public int Set( ModBit member, scattering_t v )
		{
			// Exactly one case runs for each call. Tags not listed fall through to default, and
			// the struct is left untouched.
			switch ( member )
			{
				// These colour-variance members are reached through i. The five fields fill i.a.x,
				// i.a.y, i.a.z, i.b.x and i.b.y. i.b.z keeps its current value because
				// scattering_t has no sixth field.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.i.a.x = v.rayleighConstant;
					cloud_ColorVariance.i.a.y = v.rayleighScaleDepth;
					cloud_ColorVariance.i.a.z = v.mieConstant;
					cloud_ColorVariance.i.b.x = v.mieAsymmetryFactor;
					cloud_ColorVariance.i.b.y = v.maxDistance;
					// The result is a fixed per-member constant, not the number of slots written.
					// Here five slots are written and 24 is returned.
					return 24;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.i.a.x = v.rayleighConstant;
					cloud_NearColorVariance.i.a.y = v.rayleighScaleDepth;
					cloud_NearColorVariance.i.a.z = v.mieConstant;
					cloud_NearColorVariance.i.b.x = v.mieAsymmetryFactor;
					cloud_NearColorVariance.i.b.y = v.maxDistance;
					return 24;
				// weather_Fog holds all of its slots in a single a, so the five values go to a.x,
				// a.y, a.z, a.w and a.u. a.v is not touched.
				case ModBit.weather_Fog:
					weather_Fog.a.x = v.rayleighConstant;
					weather_Fog.a.y = v.rayleighScaleDepth;
					weather_Fog.a.z = v.mieConstant;
					weather_Fog.a.w = v.mieAsymmetryFactor;
					weather_Fog.a.u = v.maxDistance;
					return 24;
				// The scattering members also fill a.x through a.u. Their b.x, which both M32
				// overloads set from v.b.z, is not written on this path.
				case ModBit.daySky_Scattering:
					daySky_Scattering.a.x = v.rayleighConstant;
					daySky_Scattering.a.y = v.rayleighScaleDepth;
					daySky_Scattering.a.z = v.mieConstant;
					daySky_Scattering.a.w = v.mieAsymmetryFactor;
					daySky_Scattering.a.u = v.maxDistance;
					// Both scattering members return 20, which sets them apart from the 24 group
					// even though both groups are given five writes here.
					return 20;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.a.x = v.rayleighConstant;
					nightSky_Scattering.a.y = v.rayleighScaleDepth;
					nightSky_Scattering.a.z = v.mieConstant;
					nightSky_Scattering.a.w = v.mieAsymmetryFactor;
					nightSky_Scattering.a.u = v.maxDistance;
					return 20;
				// For the light-intensity and ambient members, the first four fields fill a.x to
				// a.w and maxDistance goes to b.x. b.y keeps its earlier value.
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.a.x = v.rayleighConstant;
					daySky_LightIntensity.a.y = v.rayleighScaleDepth;
					daySky_LightIntensity.a.z = v.mieConstant;
					daySky_LightIntensity.a.w = v.mieAsymmetryFactor;
					daySky_LightIntensity.b.x = v.maxDistance;
					return 16;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.a.x = v.rayleighConstant;
					nightSky_LightIntensity.a.y = v.rayleighScaleDepth;
					nightSky_LightIntensity.a.z = v.mieConstant;
					nightSky_LightIntensity.a.w = v.mieAsymmetryFactor;
					nightSky_LightIntensity.b.x = v.maxDistance;
					return 16;
				// sky_ambientIntensity has the same four-plus-two layout as the two LightIntensity
				// members and returns the same 16.
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.a.x = v.rayleighConstant;
					sky_ambientIntensity.a.y = v.rayleighScaleDepth;
					sky_ambientIntensity.a.z = v.mieConstant;
					sky_ambientIntensity.a.w = v.mieAsymmetryFactor;
					sky_ambientIntensity.b.x = v.maxDistance;
					return 16;
				// The speed, frequency and radii members split the values three into a and two
				// into b, so b.z keeps its previous value.
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.a.x = v.rayleighConstant;
					cloud_NearSpeed.a.y = v.rayleighScaleDepth;
					cloud_NearSpeed.a.z = v.mieConstant;
					cloud_NearSpeed.b.x = v.mieAsymmetryFactor;
					cloud_NearSpeed.b.y = v.maxDistance;
					// All six members in this a-plus-b group return 12.
					return 12;
				case ModBit.cloud_Speed:
					cloud_Speed.a.x = v.rayleighConstant;
					cloud_Speed.a.y = v.rayleighScaleDepth;
					cloud_Speed.a.z = v.mieConstant;
					cloud_Speed.b.x = v.mieAsymmetryFactor;
					cloud_Speed.b.y = v.maxDistance;
					return 12;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.a.x = v.rayleighConstant;
					daySky_LightFrequencies.a.y = v.rayleighScaleDepth;
					daySky_LightFrequencies.a.z = v.mieConstant;
					daySky_LightFrequencies.b.x = v.mieAsymmetryFactor;
					daySky_LightFrequencies.b.y = v.maxDistance;
					return 12;
				case ModBit.daySky_Radii:
					daySky_Radii.a.x = v.rayleighConstant;
					daySky_Radii.a.y = v.rayleighScaleDepth;
					daySky_Radii.a.z = v.mieConstant;
					daySky_Radii.b.x = v.mieAsymmetryFactor;
					daySky_Radii.b.y = v.maxDistance;
					return 12;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.a.x = v.rayleighConstant;
					nightSky_LightFrequencies.a.y = v.rayleighScaleDepth;
					nightSky_LightFrequencies.a.z = v.mieConstant;
					nightSky_LightFrequencies.b.x = v.mieAsymmetryFactor;
					nightSky_LightFrequencies.b.y = v.maxDistance;
					return 12;
				case ModBit.nightSky_Radii:
					nightSky_Radii.a.x = v.rayleighConstant;
					nightSky_Radii.a.y = v.rayleighScaleDepth;
					nightSky_Radii.a.z = v.mieConstant;
					nightSky_Radii.b.x = v.mieAsymmetryFactor;
					nightSky_Radii.b.y = v.maxDistance;
					return 12;
				// Members with morning, noon, afternoon and midnight slots take the first four
				// fields in that order. maxDistance is not stored anywhere. For example, a
				// mieAsymmetryFactor of 0.5 becomes cloud_Cover.midnight = 0.5.
				case ModBit.cloud_Cover:
					cloud_Cover.morning = v.rayleighConstant;
					cloud_Cover.noon = v.rayleighScaleDepth;
					cloud_Cover.afternoon = v.mieConstant;
					cloud_Cover.midnight = v.mieAsymmetryFactor;
					return 4;
				case ModBit.cloud_GlowVariance:
					cloud_GlowVariance.morning = v.rayleighConstant;
					cloud_GlowVariance.noon = v.rayleighScaleDepth;
					cloud_GlowVariance.afternoon = v.mieConstant;
					cloud_GlowVariance.midnight = v.mieAsymmetryFactor;
					return 4;
				case ModBit.cloud_NearCover:
					cloud_NearCover.morning = v.rayleighConstant;
					cloud_NearCover.noon = v.rayleighScaleDepth;
					cloud_NearCover.afternoon = v.mieConstant;
					cloud_NearCover.midnight = v.mieAsymmetryFactor;
					return 4;
				case ModBit.cloud_NearGlowVariance:
					cloud_NearGlowVariance.morning = v.rayleighConstant;
					cloud_NearGlowVariance.noon = v.rayleighScaleDepth;
					cloud_NearGlowVariance.afternoon = v.mieConstant;
					cloud_NearGlowVariance.midnight = v.mieAsymmetryFactor;
					return 4;
				case ModBit.cloud_NearPrecipitationLevel:
					cloud_NearPrecipitationLevel.morning = v.rayleighConstant;
					cloud_NearPrecipitationLevel.noon = v.rayleighScaleDepth;
					cloud_NearPrecipitationLevel.afternoon = v.mieConstant;
					cloud_NearPrecipitationLevel.midnight = v.mieAsymmetryFactor;
					return 4;
				case ModBit.cloud_NearViewDistance:
					cloud_NearViewDistance.morning = v.rayleighConstant;
					cloud_NearViewDistance.noon = v.rayleighScaleDepth;
					cloud_NearViewDistance.afternoon = v.mieConstant;
					cloud_NearViewDistance.midnight = v.mieAsymmetryFactor;
					return 4;
				case ModBit.cloud_PrecipitationLevel:
					cloud_PrecipitationLevel.morning = v.rayleighConstant;
					cloud_PrecipitationLevel.noon = v.rayleighScaleDepth;
					cloud_PrecipitationLevel.afternoon = v.mieConstant;
					cloud_PrecipitationLevel.midnight = v.mieAsymmetryFactor;
					return 4;
				case ModBit.cloud_ViewDistance:
					cloud_ViewDistance.morning = v.rayleighConstant;
					cloud_ViewDistance.noon = v.rayleighScaleDepth;
					cloud_ViewDistance.afternoon = v.mieConstant;
					cloud_ViewDistance.midnight = v.mieAsymmetryFactor;
					return 4;
				// The LightBrightness members take the x of four separate sub-members a, b, c and
				// d, not four components of one vector. None of the three overloads writes any
				// other component of those sub-members.
				case ModBit.daySky_LightBrightness:
					daySky_LightBrightness.a.x = v.rayleighConstant;
					daySky_LightBrightness.b.x = v.rayleighScaleDepth;
					daySky_LightBrightness.c.x = v.mieConstant;
					daySky_LightBrightness.d.x = v.mieAsymmetryFactor;
					return 4;
				// moon_Size uses the same four-slot time-of-day layout as the cloud cover members,
				// even though it sits among the sky members.
				case ModBit.moon_Size:
					moon_Size.morning = v.rayleighConstant;
					moon_Size.noon = v.rayleighScaleDepth;
					moon_Size.afternoon = v.mieConstant;
					moon_Size.midnight = v.mieAsymmetryFactor;
					return 4;
				case ModBit.nightSky_LightBrightness:
					nightSky_LightBrightness.a.x = v.rayleighConstant;
					nightSky_LightBrightness.b.x = v.rayleighScaleDepth;
					nightSky_LightBrightness.c.x = v.mieConstant;
					nightSky_LightBrightness.d.x = v.mieAsymmetryFactor;
					return 4;
				case ModBit.rainCloud_Cover:
					rainCloud_Cover.morning = v.rayleighConstant;
					rainCloud_Cover.noon = v.rayleighScaleDepth;
					rainCloud_Cover.afternoon = v.mieConstant;
					rainCloud_Cover.midnight = v.mieAsymmetryFactor;
					return 4;
				// Single-slot weather members store only rayleighConstant, in x. The other four
				// fields are ignored and the call returns 1.
				case ModBit.weather_DropletLevel:
					weather_DropletLevel.x = v.rayleighConstant;
					return 1;
				case ModBit.weather_HeavyRainLevel:
					weather_HeavyRainLevel.x = v.rayleighConstant;
					return 1;
				case ModBit.weather_LightningFrequency:
					weather_LightningFrequency.x = v.rayleighConstant;
					return 1;
				case ModBit.weather_LightRainLevel:
					weather_LightRainLevel.x = v.rayleighConstant;
					return 1;
				// An unrecognised member changes nothing and returns 0. Testing the result against
				// zero is the only way the caller learns that the value was not applied.
				default:
					return 0;
			}
		}

		/// <summary>
		/// Moves the six M32 components into the selected member. v is passed by reference so the
		/// M32 is not copied for the call. The body only reads v, so the caller's variable is
		/// unchanged afterwards. The body matches the by-value overload below line for line. Any
		/// change to a mapping here has to be made there too, or the two overloads will give
		/// different results for the same input.
		/// </summary>
		public int Set( ModBit member, ref M32 v )
		{
			// The cases and their return values match the scattering_t overload one for one. What
			// differs is that the sixth source value has a slot to go to.
			switch ( member )
			{
				// The six components map straight across: v.a.x to v.a.z go to i.a.x to i.a.z, and
				// v.b.x to v.b.z go to i.b.x to i.b.z.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.i.a.x = v.a.x;
					cloud_ColorVariance.i.a.y = v.a.y;
					cloud_ColorVariance.i.a.z = v.a.z;
					cloud_ColorVariance.i.b.x = v.b.x;
					cloud_ColorVariance.i.b.y = v.b.y;
					cloud_ColorVariance.i.b.z = v.b.z;
					return 24;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.i.a.x = v.a.x;
					cloud_NearColorVariance.i.a.y = v.a.y;
					cloud_NearColorVariance.i.a.z = v.a.z;
					cloud_NearColorVariance.i.b.x = v.b.x;
					cloud_NearColorVariance.i.b.y = v.b.y;
					cloud_NearColorVariance.i.b.z = v.b.z;
					return 24;
				// weather_Fog flattens all six components into one vector, so v.b.x becomes a.w,
				// v.b.y becomes a.u and v.b.z becomes a.v.
				case ModBit.weather_Fog:
					weather_Fog.a.x = v.a.x;
					weather_Fog.a.y = v.a.y;
					weather_Fog.a.z = v.a.z;
					weather_Fog.a.w = v.b.x;
					weather_Fog.a.u = v.b.y;
					weather_Fog.a.v = v.b.z;
					return 24;
				// Example: with v.a = (1, 2, 3) and v.b = (4, 5, 6), daySky_Scattering ends up
				// with a.x to a.u = 1, 2, 3, 4, 5 and b.x = 6, and the call returns 20.
				case ModBit.daySky_Scattering:
					daySky_Scattering.a.x = v.a.x;
					daySky_Scattering.a.y = v.a.y;
					daySky_Scattering.a.z = v.a.z;
					daySky_Scattering.a.w = v.b.x;
					daySky_Scattering.a.u = v.b.y;
					daySky_Scattering.b.x = v.b.z;
					return 20;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.a.x = v.a.x;
					nightSky_Scattering.a.y = v.a.y;
					nightSky_Scattering.a.z = v.a.z;
					nightSky_Scattering.a.w = v.b.x;
					nightSky_Scattering.a.u = v.b.y;
					nightSky_Scattering.b.x = v.b.z;
					return 20;
				// The first four components fill a.x to a.w, and v.b.y and v.b.z move to b.x and
				// b.y. The target therefore splits at four where the source splits at three.
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.a.x = v.a.x;
					daySky_LightIntensity.a.y = v.a.y;
					daySky_LightIntensity.a.z = v.a.z;
					daySky_LightIntensity.a.w = v.b.x;
					daySky_LightIntensity.b.x = v.b.y;
					daySky_LightIntensity.b.y = v.b.z;
					return 16;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.a.x = v.a.x;
					nightSky_LightIntensity.a.y = v.a.y;
					nightSky_LightIntensity.a.z = v.a.z;
					nightSky_LightIntensity.a.w = v.b.x;
					nightSky_LightIntensity.b.x = v.b.y;
					nightSky_LightIntensity.b.y = v.b.z;
					return 16;
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.a.x = v.a.x;
					sky_ambientIntensity.a.y = v.a.y;
					sky_ambientIntensity.a.z = v.a.z;
					sky_ambientIntensity.a.w = v.b.x;
					sky_ambientIntensity.b.x = v.b.y;
					sky_ambientIntensity.b.y = v.b.z;
					return 16;
				// These six members have the same three-plus-three shape as M32, so each component
				// keeps its a or b position and its x, y or z index.
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.a.x = v.a.x;
					cloud_NearSpeed.a.y = v.a.y;
					cloud_NearSpeed.a.z = v.a.z;
					cloud_NearSpeed.b.x = v.b.x;
					cloud_NearSpeed.b.y = v.b.y;
					cloud_NearSpeed.b.z = v.b.z;
					return 12;
				case ModBit.cloud_Speed:
					cloud_Speed.a.x = v.a.x;
					cloud_Speed.a.y = v.a.y;
					cloud_Speed.a.z = v.a.z;
					cloud_Speed.b.x = v.b.x;
					cloud_Speed.b.y = v.b.y;
					cloud_Speed.b.z = v.b.z;
					return 12;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.a.x = v.a.x;
					daySky_LightFrequencies.a.y = v.a.y;
					daySky_LightFrequencies.a.z = v.a.z;
					daySky_LightFrequencies.b.x = v.b.x;
					daySky_LightFrequencies.b.y = v.b.y;
					daySky_LightFrequencies.b.z = v.b.z;
					return 12;
				case ModBit.daySky_Radii:
					daySky_Radii.a.x = v.a.x;
					daySky_Radii.a.y = v.a.y;
					daySky_Radii.a.z = v.a.z;
					daySky_Radii.b.x = v.b.x;
					daySky_Radii.b.y = v.b.y;
					daySky_Radii.b.z = v.b.z;
					return 12;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.a.x = v.a.x;
					nightSky_LightFrequencies.a.y = v.a.y;
					nightSky_LightFrequencies.a.z = v.a.z;
					nightSky_LightFrequencies.b.x = v.b.x;
					nightSky_LightFrequencies.b.y = v.b.y;
					nightSky_LightFrequencies.b.z = v.b.z;
					return 12;
				case ModBit.nightSky_Radii:
					nightSky_Radii.a.x = v.a.x;
					nightSky_Radii.a.y = v.a.y;
					nightSky_Radii.a.z = v.a.z;
					nightSky_Radii.b.x = v.b.x;
					nightSky_Radii.b.y = v.b.y;
					nightSky_Radii.b.z = v.b.z;
					return 12;
				// Only four components are read: v.a.x, v.a.y and v.a.z go to morning, noon and
				// afternoon, and v.b.x goes to midnight. v.b.y and v.b.z are dropped.
				case ModBit.cloud_Cover:
					cloud_Cover.morning = v.a.x;
					cloud_Cover.noon = v.a.y;
					cloud_Cover.afternoon = v.a.z;
					cloud_Cover.midnight = v.b.x;
					return 4;
				case ModBit.cloud_GlowVariance:
					cloud_GlowVariance.morning = v.a.x;
					cloud_GlowVariance.noon = v.a.y;
					cloud_GlowVariance.afternoon = v.a.z;
					cloud_GlowVariance.midnight = v.b.x;
					return 4;
				case ModBit.cloud_NearCover:
					cloud_NearCover.morning = v.a.x;
					cloud_NearCover.noon = v.a.y;
					cloud_NearCover.afternoon = v.a.z;
					cloud_NearCover.midnight = v.b.x;
					return 4;
				case ModBit.cloud_NearGlowVariance:
					cloud_NearGlowVariance.morning = v.a.x;
					cloud_NearGlowVariance.noon = v.a.y;
					cloud_NearGlowVariance.afternoon = v.a.z;
					cloud_NearGlowVariance.midnight = v.b.x;
					return 4;
				case ModBit.cloud_NearPrecipitationLevel:
					cloud_NearPrecipitationLevel.morning = v.a.x;
					cloud_NearPrecipitationLevel.noon = v.a.y;
					cloud_NearPrecipitationLevel.afternoon = v.a.z;
					cloud_NearPrecipitationLevel.midnight = v.b.x;
					return 4;
				case ModBit.cloud_NearViewDistance:
					cloud_NearViewDistance.morning = v.a.x;
					cloud_NearViewDistance.noon = v.a.y;
					cloud_NearViewDistance.afternoon = v.a.z;
					cloud_NearViewDistance.midnight = v.b.x;
					return 4;
				case ModBit.cloud_PrecipitationLevel:
					cloud_PrecipitationLevel.morning = v.a.x;
					cloud_PrecipitationLevel.noon = v.a.y;
					cloud_PrecipitationLevel.afternoon = v.a.z;
					cloud_PrecipitationLevel.midnight = v.b.x;
					return 4;
				case ModBit.cloud_ViewDistance:
					cloud_ViewDistance.morning = v.a.x;
					cloud_ViewDistance.noon = v.a.y;
					cloud_ViewDistance.afternoon = v.a.z;
					cloud_ViewDistance.midnight = v.b.x;
					return 4;
				// The four components used go to a.x, b.x, c.x and d.x in turn. Example: v.a = (7,
				// 8, 9) and v.b.x = 10 give a.x = 7, b.x = 8, c.x = 9, d.x = 10, with a return of
				// 4.
				case ModBit.daySky_LightBrightness:
					daySky_LightBrightness.a.x = v.a.x;
					daySky_LightBrightness.b.x = v.a.y;
					daySky_LightBrightness.c.x = v.a.z;
					daySky_LightBrightness.d.x = v.b.x;
					return 4;
				case ModBit.moon_Size:
					moon_Size.morning = v.a.x;
					moon_Size.noon = v.a.y;
					moon_Size.afternoon = v.a.z;
					moon_Size.midnight = v.b.x;
					return 4;
				case ModBit.nightSky_LightBrightness:
					nightSky_LightBrightness.a.x = v.a.x;
					nightSky_LightBrightness.b.x = v.a.y;
					nightSky_LightBrightness.c.x = v.a.z;
					nightSky_LightBrightness.d.x = v.b.x;
					return 4;
				case ModBit.rainCloud_Cover:
					rainCloud_Cover.morning = v.a.x;
					rainCloud_Cover.noon = v.a.y;
					rainCloud_Cover.afternoon = v.a.z;
					rainCloud_Cover.midnight = v.b.x;
					return 4;
				// Single-slot members read only v.a.x and return 1, the smallest nonzero result.
				case ModBit.weather_DropletLevel:
					weather_DropletLevel.x = v.a.x;
					return 1;
				case ModBit.weather_HeavyRainLevel:
					weather_HeavyRainLevel.x = v.a.x;
					return 1;
				case ModBit.weather_LightningFrequency:
					weather_LightningFrequency.x = v.a.x;
					return 1;
				case ModBit.weather_LightRainLevel:
					weather_LightRainLevel.x = v.a.x;
					return 1;
				// No write and a result of 0, as in the other overloads.
				default:
					return 0;
			}
		}

		/// <summary>
		/// Same mapping as the ref overload, with an identical body. Taking v by value lets callers
		/// pass temporaries, properties and readonly fields, which a ref parameter cannot accept,
		/// at the cost of copying the M32 into the call.
		/// </summary>
		public int Set( ModBit member, M32 v )
		{
			// The thirty cases, their order and their results are the same as in the two overloads
			// above.
			switch ( member )
			{
				// The colour-variance members copy component for component through i.
				case ModBit.cloud_ColorVariance:
					cloud_ColorVariance.i.a.x = v.a.x;
					cloud_ColorVariance.i.a.y = v.a.y;
					cloud_ColorVariance.i.a.z = v.a.z;
					cloud_ColorVariance.i.b.x = v.b.x;
					cloud_ColorVariance.i.b.y = v.b.y;
					cloud_ColorVariance.i.b.z = v.b.z;
					return 24;
				case ModBit.cloud_NearColorVariance:
					cloud_NearColorVariance.i.a.x = v.a.x;
					cloud_NearColorVariance.i.a.y = v.a.y;
					cloud_NearColorVariance.i.a.z = v.a.z;
					cloud_NearColorVariance.i.b.x = v.b.x;
					cloud_NearColorVariance.i.b.y = v.b.y;
					cloud_NearColorVariance.i.b.z = v.b.z;
					return 24;
				// weather_Fog packs all six values into the single vector a, ending at a.v.
				case ModBit.weather_Fog:
					weather_Fog.a.x = v.a.x;
					weather_Fog.a.y = v.a.y;
					weather_Fog.a.z = v.a.z;
					weather_Fog.a.w = v.b.x;
					weather_Fog.a.u = v.b.y;
					weather_Fog.a.v = v.b.z;
					return 24;
				// The scattering members take five values in a and put the sixth, v.b.z, in b.x.
				case ModBit.daySky_Scattering:
					daySky_Scattering.a.x = v.a.x;
					daySky_Scattering.a.y = v.a.y;
					daySky_Scattering.a.z = v.a.z;
					daySky_Scattering.a.w = v.b.x;
					daySky_Scattering.a.u = v.b.y;
					daySky_Scattering.b.x = v.b.z;
					return 20;
				case ModBit.nightSky_Scattering:
					nightSky_Scattering.a.x = v.a.x;
					nightSky_Scattering.a.y = v.a.y;
					nightSky_Scattering.a.z = v.a.z;
					nightSky_Scattering.a.w = v.b.x;
					nightSky_Scattering.a.u = v.b.y;
					nightSky_Scattering.b.x = v.b.z;
					return 20;
				// Four values go into a and the last two into b.x and b.y.
				case ModBit.daySky_LightIntensity:
					daySky_LightIntensity.a.x = v.a.x;
					daySky_LightIntensity.a.y = v.a.y;
					daySky_LightIntensity.a.z = v.a.z;
					daySky_LightIntensity.a.w = v.b.x;
					daySky_LightIntensity.b.x = v.b.y;
					daySky_LightIntensity.b.y = v.b.z;
					return 16;
				case ModBit.nightSky_LightIntensity:
					nightSky_LightIntensity.a.x = v.a.x;
					nightSky_LightIntensity.a.y = v.a.y;
					nightSky_LightIntensity.a.z = v.a.z;
					nightSky_LightIntensity.a.w = v.b.x;
					nightSky_LightIntensity.b.x = v.b.y;
					nightSky_LightIntensity.b.y = v.b.z;
					return 16;
				case ModBit.sky_ambientIntensity:
					sky_ambientIntensity.a.x = v.a.x;
					sky_ambientIntensity.a.y = v.a.y;
					sky_ambientIntensity.a.z = v.a.z;
					sky_ambientIntensity.a.w = v.b.x;
					sky_ambientIntensity.b.x = v.b.y;
					sky_ambientIntensity.b.y = v.b.z;
					return 16;
				// The three-plus-three members keep each component in its own position.
				case ModBit.cloud_NearSpeed:
					cloud_NearSpeed.a.x = v.a.x;
					cloud_NearSpeed.a.y = v.a.y;
					cloud_NearSpeed.a.z = v.a.z;
					cloud_NearSpeed.b.x = v.b.x;
					cloud_NearSpeed.b.y = v.b.y;
					cloud_NearSpeed.b.z = v.b.z;
					return 12;
				case ModBit.cloud_Speed:
					cloud_Speed.a.x = v.a.x;
					cloud_Speed.a.y = v.a.y;
					cloud_Speed.a.z = v.a.z;
					cloud_Speed.b.x = v.b.x;
					cloud_Speed.b.y = v.b.y;
					cloud_Speed.b.z = v.b.z;
					return 12;
				case ModBit.daySky_LightFrequencies:
					daySky_LightFrequencies.a.x = v.a.x;
					daySky_LightFrequencies.a.y = v.a.y;
					daySky_LightFrequencies.a.z = v.a.z;
					daySky_LightFrequencies.b.x = v.b.x;
					daySky_LightFrequencies.b.y = v.b.y;
					daySky_LightFrequencies.b.z = v.b.z;
					return 12;
				case ModBit.daySky_Radii:
					daySky_Radii.a.x = v.a.x;
					daySky_Radii.a.y = v.a.y;
					daySky_Radii.a.z = v.a.z;
					daySky_Radii.b.x = v.b.x;
					daySky_Radii.b.y = v.b.y;
					daySky_Radii.b.z = v.b.z;
					return 12;
				case ModBit.nightSky_LightFrequencies:
					nightSky_LightFrequencies.a.x = v.a.x;
					nightSky_LightFrequencies.a.y = v.a.y;
					nightSky_LightFrequencies.a.z = v.a.z;
					nightSky_LightFrequencies.b.x = v.b.x;
					nightSky_LightFrequencies.b.y = v.b.y;
					nightSky_LightFrequencies.b.z = v.b.z;
					return 12;
				case ModBit.nightSky_Radii:
					nightSky_Radii.a.x = v.a.x;
					nightSky_Radii.a.y = v.a.y;
					nightSky_Radii.a.z = v.a.z;
					nightSky_Radii.b.x = v.b.x;
					nightSky_Radii.b.y = v.b.y;
					nightSky_Radii.b.z = v.b.z;
					return 12;
				// Time-of-day members use v.a.x, v.a.y, v.a.z and v.b.x. The rest of v is ignored.
				case ModBit.cloud_Cover:
					cloud_Cover.morning = v.a.x;
					cloud_Cover.noon = v.a.y;
					cloud_Cover.afternoon = v.a.z;
					cloud_Cover.midnight = v.b.x;
					return 4;
				case ModBit.cloud_GlowVariance:
					cloud_GlowVariance.morning = v.a.x;
					cloud_GlowVariance.noon = v.a.y;
					cloud_GlowVariance.afternoon = v.a.z;
					cloud_GlowVariance.midnight = v.b.x;
					return 4;
				case ModBit.cloud_NearCover:
					cloud_NearCover.morning = v.a.x;
					cloud_NearCover.noon = v.a.y;
					cloud_NearCover.afternoon = v.a.z;
					cloud_NearCover.midnight = v.b.x;
					return 4;
				case ModBit.cloud_NearGlowVariance:
					cloud_NearGlowVariance.morning = v.a.x;
					cloud_NearGlowVariance.noon = v.a.y;
					cloud_NearGlowVariance.afternoon = v.a.z;
					cloud_NearGlowVariance.midnight = v.b.x;
					return 4;
				case ModBit.cloud_NearPrecipitationLevel:
					cloud_NearPrecipitationLevel.morning = v.a.x;
					cloud_NearPrecipitationLevel.noon = v.a.y;
					cloud_NearPrecipitationLevel.afternoon = v.a.z;
					cloud_NearPrecipitationLevel.midnight = v.b.x;
					return 4;
				case ModBit.cloud_NearViewDistance:
					cloud_NearViewDistance.morning = v.a.x;
					cloud_NearViewDistance.noon = v.a.y;
					cloud_NearViewDistance.afternoon = v.a.z;
					cloud_NearViewDistance.midnight = v.b.x;
					return 4;
				case ModBit.cloud_PrecipitationLevel:
					cloud_PrecipitationLevel.morning = v.a.x;
					cloud_PrecipitationLevel.noon = v.a.y;
					cloud_PrecipitationLevel.afternoon = v.a.z;
					cloud_PrecipitationLevel.midnight = v.b.x;
					return 4;
				case ModBit.cloud_ViewDistance:
					cloud_ViewDistance.morning = v.a.x;
					cloud_ViewDistance.noon = v.a.y;
					cloud_ViewDistance.afternoon = v.a.z;
					cloud_ViewDistance.midnight = v.b.x;
					return 4;
				// Brightness goes into the x of four sub-members, not into one vector.
				case ModBit.daySky_LightBrightness:
					daySky_LightBrightness.a.x = v.a.x;
					daySky_LightBrightness.b.x = v.a.y;
					daySky_LightBrightness.c.x = v.a.z;
					daySky_LightBrightness.d.x = v.b.x;
					return 4;
				case ModBit.moon_Size:
					moon_Size.morning = v.a.x;
					moon_Size.noon = v.a.y;
					moon_Size.afternoon = v.a.z;
					moon_Size.midnight = v.b.x;
					return 4;
				case ModBit.nightSky_LightBrightness:
					nightSky_LightBrightness.a.x = v.a.x;
					nightSky_LightBrightness.b.x = v.a.y;
					nightSky_LightBrightness.c.x = v.a.z;
					nightSky_LightBrightness.d.x = v.b.x;
					return 4;
				case ModBit.rainCloud_Cover:
					rainCloud_Cover.morning = v.a.x;
					rainCloud_Cover.noon = v.a.y;
					rainCloud_Cover.afternoon = v.a.z;
					rainCloud_Cover.midnight = v.b.x;
					return 4;
				// Only v.a.x is stored, and the call returns 1.
				case ModBit.weather_DropletLevel:
					weather_DropletLevel.x = v.a.x;
					return 1;
				case ModBit.weather_HeavyRainLevel:
					weather_HeavyRainLevel.x = v.a.x;
					return 1;
				case ModBit.weather_LightningFrequency:
					weather_LightningFrequency.x = v.a.x;
					return 1;
				case ModBit.weather_LightRainLevel:
					weather_LightRainLevel.x = v.a.x;
					return 1;
				// Any other tag leaves the struct as it was and returns 0.
				default:
					return 0;
			}
		}
	} // Mod
} // Facepunch.Sky
