/*
 * Copies a four-value daystate4_t or a five-value scattering_t into one member of this Mod, picked
 * by a ModBit value. Each Set overload is a switch over the same thirty member cases. It writes
 * the source values into that member's fields in a fixed positional order. It then returns a fixed
 * number for that member: 24, 20, 16, 12, 4 or 1, the same for a given member in all three
 * overloads. It returns 0, writing nothing, when the ModBit value matches no case. Fields the
 * chosen case does not reach keep their earlier values, so a call is a partial overwrite rather
 * than a reset, and because Mod is a struct the writes land only on the instance the call is made
 * on.
 */
using System;

using UnityEngine;

using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
	public partial struct Mod : IEquatable<Mod>
	{
		/// <summary>
		/// Writes the four daystate4_t values into the member named by member, in the order
		/// morning, noon, afternoon, midnight. v is taken by reference but only read, so the
		/// caller's value is left as it was. The body matches the by-value overload below case for
		/// case, so either overload gives the same writes and the same return for the same input.
		/// </summary>
		public int Set(ModBit member, ref daystate4_t v)
		{
			// Cases are grouped by the number they return, from largest to smallest. The order
			// does not change which case runs, since each ModBit value can match at most one
			// label.
			switch (member)
			{
			// Three values go into i.a.x, i.a.y and i.a.z and the fourth into i.b.x, while i.b.y
			// is left untouched here; only the scattering_t overload writes it. Example: morning
			// 1, noon 2, afternoon 3, midnight 4 gives i.a.x 1, i.a.y 2, i.a.z 3, i.b.x 4 and
			// returns 24.
			case ModBit.cloud_ColorVariance:
				this.cloud_ColorVariance.i.a.x = v.morning;
				this.cloud_ColorVariance.i.a.y = v.noon;
				this.cloud_ColorVariance.i.a.z = v.afternoon;
				this.cloud_ColorVariance.i.b.x = v.midnight;
				return 24;

			// The near color variance member uses the same i.a and i.b layout and the same return
			// number as the member above.
			case ModBit.cloud_NearColorVariance:
				this.cloud_NearColorVariance.i.a.x = v.morning;
				this.cloud_NearColorVariance.i.a.y = v.noon;
				this.cloud_NearColorVariance.i.a.z = v.afternoon;
				this.cloud_NearColorVariance.i.b.x = v.midnight;
				return 24;

			// Unlike the two color variance cases, all four values fit in a alone, as x, y, z and
			// w. a.u keeps its earlier value because only the scattering_t overload writes it.
			case ModBit.weather_Fog:
				this.weather_Fog.a.x = v.morning;
				this.weather_Fog.a.y = v.noon;
				this.weather_Fog.a.z = v.afternoon;
				this.weather_Fog.a.w = v.midnight;
				return 24;

			// The two scattering members use the same a.x to a.w layout as weather_Fog but return
			// 20 instead of 24. The return number is therefore fixed per member and does not
			// follow from how many fields a case writes.
			case ModBit.daySky_Scattering:
				this.daySky_Scattering.a.x = v.morning;
				this.daySky_Scattering.a.y = v.noon;
				this.daySky_Scattering.a.z = v.afternoon;
				this.daySky_Scattering.a.w = v.midnight;
				return 20;

			case ModBit.nightSky_Scattering:
				this.nightSky_Scattering.a.x = v.morning;
				this.nightSky_Scattering.a.y = v.noon;
				this.nightSky_Scattering.a.z = v.afternoon;
				this.nightSky_Scattering.a.w = v.midnight;
				return 20;

			// Light intensity and ambient intensity also fill a.x through a.w, and all three of
			// these members return 16.
			case ModBit.daySky_LightIntensity:
				this.daySky_LightIntensity.a.x = v.morning;
				this.daySky_LightIntensity.a.y = v.noon;
				this.daySky_LightIntensity.a.z = v.afternoon;
				this.daySky_LightIntensity.a.w = v.midnight;
				return 16;

			case ModBit.nightSky_LightIntensity:
				this.nightSky_LightIntensity.a.x = v.morning;
				this.nightSky_LightIntensity.a.y = v.noon;
				this.nightSky_LightIntensity.a.z = v.afternoon;
				this.nightSky_LightIntensity.a.w = v.midnight;
				return 16;

			case ModBit.sky_ambientIntensity:
				this.sky_ambientIntensity.a.x = v.morning;
				this.sky_ambientIntensity.a.y = v.noon;
				this.sky_ambientIntensity.a.z = v.afternoon;
				this.sky_ambientIntensity.a.w = v.midnight;
				return 16;

			// From here through nightSky_Radii the layout is again three values in a and the
			// fourth in b.x, with 12 returned. Example: cloud_NearSpeed with morning 0.1, noon
			// 0.2, afternoon 0.3, midnight 0.4 sets a.x 0.1, a.y 0.2, a.z 0.3 and b.x 0.4, and
			// leaves b.y unchanged.
			case ModBit.cloud_NearSpeed:
				this.cloud_NearSpeed.a.x = v.morning;
				this.cloud_NearSpeed.a.y = v.noon;
				this.cloud_NearSpeed.a.z = v.afternoon;
				this.cloud_NearSpeed.b.x = v.midnight;
				return 12;

			case ModBit.cloud_Speed:
				this.cloud_Speed.a.x = v.morning;
				this.cloud_Speed.a.y = v.noon;
				this.cloud_Speed.a.z = v.afternoon;
				this.cloud_Speed.b.x = v.midnight;
				return 12;

			case ModBit.daySky_LightFrequencies:
				this.daySky_LightFrequencies.a.x = v.morning;
				this.daySky_LightFrequencies.a.y = v.noon;
				this.daySky_LightFrequencies.a.z = v.afternoon;
				this.daySky_LightFrequencies.b.x = v.midnight;
				return 12;

			case ModBit.daySky_Radii:
				this.daySky_Radii.a.x = v.morning;
				this.daySky_Radii.a.y = v.noon;
				this.daySky_Radii.a.z = v.afternoon;
				this.daySky_Radii.b.x = v.midnight;
				return 12;

			// The night-sky frequency and radius members mirror the day-sky pair exactly,
			// including the return of 12.
			case ModBit.nightSky_LightFrequencies:
				this.nightSky_LightFrequencies.a.x = v.morning;
				this.nightSky_LightFrequencies.a.y = v.noon;
				this.nightSky_LightFrequencies.a.z = v.afternoon;
				this.nightSky_LightFrequencies.b.x = v.midnight;
				return 12;

			case ModBit.nightSky_Radii:
				this.nightSky_Radii.a.x = v.morning;
				this.nightSky_Radii.a.y = v.noon;
				this.nightSky_Radii.a.z = v.afternoon;
				this.nightSky_Radii.b.x = v.midnight;
				return 12;

			// These members have fields named morning, noon, afternoon and midnight, so each value
			// is copied to the field of the same name, and 4 is returned.
			case ModBit.cloud_Cover:
				this.cloud_Cover.morning = v.morning;
				this.cloud_Cover.noon = v.noon;
				this.cloud_Cover.afternoon = v.afternoon;
				this.cloud_Cover.midnight = v.midnight;
				return 4;

			case ModBit.cloud_GlowVariance:
				this.cloud_GlowVariance.morning = v.morning;
				this.cloud_GlowVariance.noon = v.noon;
				this.cloud_GlowVariance.afternoon = v.afternoon;
				this.cloud_GlowVariance.midnight = v.midnight;
				return 4;

			case ModBit.cloud_NearCover:
				this.cloud_NearCover.morning = v.morning;
				this.cloud_NearCover.noon = v.noon;
				this.cloud_NearCover.afternoon = v.afternoon;
				this.cloud_NearCover.midnight = v.midnight;
				return 4;

			case ModBit.cloud_NearGlowVariance:
				this.cloud_NearGlowVariance.morning = v.morning;
				this.cloud_NearGlowVariance.noon = v.noon;
				this.cloud_NearGlowVariance.afternoon = v.afternoon;
				this.cloud_NearGlowVariance.midnight = v.midnight;
				return 4;

			case ModBit.cloud_NearPrecipitationLevel:
				this.cloud_NearPrecipitationLevel.morning = v.morning;
				this.cloud_NearPrecipitationLevel.noon = v.noon;
				this.cloud_NearPrecipitationLevel.afternoon = v.afternoon;
				this.cloud_NearPrecipitationLevel.midnight = v.midnight;
				return 4;

			case ModBit.cloud_NearViewDistance:
				this.cloud_NearViewDistance.morning = v.morning;
				this.cloud_NearViewDistance.noon = v.noon;
				this.cloud_NearViewDistance.afternoon = v.afternoon;
				this.cloud_NearViewDistance.midnight = v.midnight;
				return 4;

			case ModBit.cloud_PrecipitationLevel:
				this.cloud_PrecipitationLevel.morning = v.morning;
				this.cloud_PrecipitationLevel.noon = v.noon;
				this.cloud_PrecipitationLevel.afternoon = v.afternoon;
				this.cloud_PrecipitationLevel.midnight = v.midnight;
				return 4;

			case ModBit.cloud_ViewDistance:
				this.cloud_ViewDistance.morning = v.morning;
				this.cloud_ViewDistance.noon = v.noon;
				this.cloud_ViewDistance.afternoon = v.afternoon;
				this.cloud_ViewDistance.midnight = v.midnight;
				return 4;

			// The brightness members spread the four values over four separate sub-members,
			// writing only x of each of a, b, c and d. Any other components of those sub-members
			// are untouched.
			case ModBit.daySky_LightBrightness:
				this.daySky_LightBrightness.a.x = v.morning;
				this.daySky_LightBrightness.b.x = v.noon;
				this.daySky_LightBrightness.c.x = v.afternoon;
				this.daySky_LightBrightness.d.x = v.midnight;
				return 4;

			case ModBit.moon_Size:
				this.moon_Size.morning = v.morning;
				this.moon_Size.noon = v.noon;
				this.moon_Size.afternoon = v.afternoon;
				this.moon_Size.midnight = v.midnight;
				return 4;

			case ModBit.nightSky_LightBrightness:
				this.nightSky_LightBrightness.a.x = v.morning;
				this.nightSky_LightBrightness.b.x = v.noon;
				this.nightSky_LightBrightness.c.x = v.afternoon;
				this.nightSky_LightBrightness.d.x = v.midnight;
				return 4;

			case ModBit.rainCloud_Cover:
				this.rainCloud_Cover.morning = v.morning;
				this.rainCloud_Cover.noon = v.noon;
				this.rainCloud_Cover.afternoon = v.afternoon;
				this.rainCloud_Cover.midnight = v.midnight;
				return 4;

			// The weather level members take a single value: only morning is stored, into x, and 1
			// is returned. Noon, afternoon and midnight are ignored. Example: morning 0.5 and noon
			// 0.9 set x to 0.5 and return 1.
			case ModBit.weather_DropletLevel:
				this.weather_DropletLevel.x = v.morning;
				return 1;

			case ModBit.weather_HeavyRainLevel:
				this.weather_HeavyRainLevel.x = v.morning;
				return 1;

			case ModBit.weather_LightningFrequency:
				this.weather_LightningFrequency.x = v.morning;
				return 1;

			case ModBit.weather_LightRainLevel:
				this.weather_LightRainLevel.x = v.morning;
				return 1;
			}

			// Any ModBit value without a case lands here, where nothing in this Mod changes and 0
			// is returned. A caller can tell a handled member from an unhandled one by checking
			// for a nonzero result.
			return 0;
		}

		/// <summary>
		/// Same mapping as the ref daystate4_t overload, but v arrives as a copy of the caller's
		/// argument. This overload also accepts values that cannot be passed by reference, such as
		/// a property result or a temporary.
		/// </summary>
		public int Set(ModBit member, daystate4_t v)
		{
			// The case list and return numbers match the ref overload one for one, and neither
			// switch calls anything shared. An edit to one switch has to be repeated in the other
			// to keep them in step.
			switch (member)
			{
			// As in the ref overload, i.b.y is left alone for both color variance members.
			case ModBit.cloud_ColorVariance:
				this.cloud_ColorVariance.i.a.x = v.morning;
				this.cloud_ColorVariance.i.a.y = v.noon;
				this.cloud_ColorVariance.i.a.z = v.afternoon;
				this.cloud_ColorVariance.i.b.x = v.midnight;
				return 24;

			case ModBit.cloud_NearColorVariance:
				this.cloud_NearColorVariance.i.a.x = v.morning;
				this.cloud_NearColorVariance.i.a.y = v.noon;
				this.cloud_NearColorVariance.i.a.z = v.afternoon;
				this.cloud_NearColorVariance.i.b.x = v.midnight;
				return 24;

			// weather_Fog fills a.x to a.w with a.u untouched. It returns 24 like the color
			// variance members even though it writes a different set of fields.
			case ModBit.weather_Fog:
				this.weather_Fog.a.x = v.morning;
				this.weather_Fog.a.y = v.noon;
				this.weather_Fog.a.z = v.afternoon;
				this.weather_Fog.a.w = v.midnight;
				return 24;

			// The scattering members write four components of a and return 20.
			case ModBit.daySky_Scattering:
				this.daySky_Scattering.a.x = v.morning;
				this.daySky_Scattering.a.y = v.noon;
				this.daySky_Scattering.a.z = v.afternoon;
				this.daySky_Scattering.a.w = v.midnight;
				return 20;

			case ModBit.nightSky_Scattering:
				this.nightSky_Scattering.a.x = v.morning;
				this.nightSky_Scattering.a.y = v.noon;
				this.nightSky_Scattering.a.z = v.afternoon;
				this.nightSky_Scattering.a.w = v.midnight;
				return 20;

			// The intensity members use the same four-component write into a and return 16.
			case ModBit.daySky_LightIntensity:
				this.daySky_LightIntensity.a.x = v.morning;
				this.daySky_LightIntensity.a.y = v.noon;
				this.daySky_LightIntensity.a.z = v.afternoon;
				this.daySky_LightIntensity.a.w = v.midnight;
				return 16;

			case ModBit.nightSky_LightIntensity:
				this.nightSky_LightIntensity.a.x = v.morning;
				this.nightSky_LightIntensity.a.y = v.noon;
				this.nightSky_LightIntensity.a.z = v.afternoon;
				this.nightSky_LightIntensity.a.w = v.midnight;
				return 16;

			case ModBit.sky_ambientIntensity:
				this.sky_ambientIntensity.a.x = v.morning;
				this.sky_ambientIntensity.a.y = v.noon;
				this.sky_ambientIntensity.a.z = v.afternoon;
				this.sky_ambientIntensity.a.w = v.midnight;
				return 16;

			// The speed, frequency and radius members put the fourth value in b.x and return 12.
			case ModBit.cloud_NearSpeed:
				this.cloud_NearSpeed.a.x = v.morning;
				this.cloud_NearSpeed.a.y = v.noon;
				this.cloud_NearSpeed.a.z = v.afternoon;
				this.cloud_NearSpeed.b.x = v.midnight;
				return 12;

			case ModBit.cloud_Speed:
				this.cloud_Speed.a.x = v.morning;
				this.cloud_Speed.a.y = v.noon;
				this.cloud_Speed.a.z = v.afternoon;
				this.cloud_Speed.b.x = v.midnight;
				return 12;

			case ModBit.daySky_LightFrequencies:
				this.daySky_LightFrequencies.a.x = v.morning;
				this.daySky_LightFrequencies.a.y = v.noon;
				this.daySky_LightFrequencies.a.z = v.afternoon;
				this.daySky_LightFrequencies.b.x = v.midnight;
				return 12;

			case ModBit.daySky_Radii:
				this.daySky_Radii.a.x = v.morning;
				this.daySky_Radii.a.y = v.noon;
				this.daySky_Radii.a.z = v.afternoon;
				this.daySky_Radii.b.x = v.midnight;
				return 12;

			case ModBit.nightSky_LightFrequencies:
				this.nightSky_LightFrequencies.a.x = v.morning;
				this.nightSky_LightFrequencies.a.y = v.noon;
				this.nightSky_LightFrequencies.a.z = v.afternoon;
				this.nightSky_LightFrequencies.b.x = v.midnight;
				return 12;

			case ModBit.nightSky_Radii:
				this.nightSky_Radii.a.x = v.morning;
				this.nightSky_Radii.a.y = v.noon;
				this.nightSky_Radii.a.z = v.afternoon;
				this.nightSky_Radii.b.x = v.midnight;
				return 12;

			// The named-field members copy each value to the field of the same name and return 4.
			case ModBit.cloud_Cover:
				this.cloud_Cover.morning = v.morning;
				this.cloud_Cover.noon = v.noon;
				this.cloud_Cover.afternoon = v.afternoon;
				this.cloud_Cover.midnight = v.midnight;
				return 4;

			case ModBit.cloud_GlowVariance:
				this.cloud_GlowVariance.morning = v.morning;
				this.cloud_GlowVariance.noon = v.noon;
				this.cloud_GlowVariance.afternoon = v.afternoon;
				this.cloud_GlowVariance.midnight = v.midnight;
				return 4;

			case ModBit.cloud_NearCover:
				this.cloud_NearCover.morning = v.morning;
				this.cloud_NearCover.noon = v.noon;
				this.cloud_NearCover.afternoon = v.afternoon;
				this.cloud_NearCover.midnight = v.midnight;
				return 4;

			case ModBit.cloud_NearGlowVariance:
				this.cloud_NearGlowVariance.morning = v.morning;
				this.cloud_NearGlowVariance.noon = v.noon;
				this.cloud_NearGlowVariance.afternoon = v.afternoon;
				this.cloud_NearGlowVariance.midnight = v.midnight;
				return 4;

			case ModBit.cloud_NearPrecipitationLevel:
				this.cloud_NearPrecipitationLevel.morning = v.morning;
				this.cloud_NearPrecipitationLevel.noon = v.noon;
				this.cloud_NearPrecipitationLevel.afternoon = v.afternoon;
				this.cloud_NearPrecipitationLevel.midnight = v.midnight;
				return 4;

			case ModBit.cloud_NearViewDistance:
				this.cloud_NearViewDistance.morning = v.morning;
				this.cloud_NearViewDistance.noon = v.noon;
				this.cloud_NearViewDistance.afternoon = v.afternoon;
				this.cloud_NearViewDistance.midnight = v.midnight;
				return 4;

			case ModBit.cloud_PrecipitationLevel:
				this.cloud_PrecipitationLevel.morning = v.morning;
				this.cloud_PrecipitationLevel.noon = v.noon;
				this.cloud_PrecipitationLevel.afternoon = v.afternoon;
				this.cloud_PrecipitationLevel.midnight = v.midnight;
				return 4;

			case ModBit.cloud_ViewDistance:
				this.cloud_ViewDistance.morning = v.morning;
				this.cloud_ViewDistance.noon = v.noon;
				this.cloud_ViewDistance.afternoon = v.afternoon;
				this.cloud_ViewDistance.midnight = v.midnight;
				return 4;

			// The brightness members store one value per sub-member, writing x only.
			case ModBit.daySky_LightBrightness:
				this.daySky_LightBrightness.a.x = v.morning;
				this.daySky_LightBrightness.b.x = v.noon;
				this.daySky_LightBrightness.c.x = v.afternoon;
				this.daySky_LightBrightness.d.x = v.midnight;
				return 4;

			case ModBit.moon_Size:
				this.moon_Size.morning = v.morning;
				this.moon_Size.noon = v.noon;
				this.moon_Size.afternoon = v.afternoon;
				this.moon_Size.midnight = v.midnight;
				return 4;

			case ModBit.nightSky_LightBrightness:
				this.nightSky_LightBrightness.a.x = v.morning;
				this.nightSky_LightBrightness.b.x = v.noon;
				this.nightSky_LightBrightness.c.x = v.afternoon;
				this.nightSky_LightBrightness.d.x = v.midnight;
				return 4;

			case ModBit.rainCloud_Cover:
				this.rainCloud_Cover.morning = v.morning;
				this.rainCloud_Cover.noon = v.noon;
				this.rainCloud_Cover.afternoon = v.afternoon;
				this.rainCloud_Cover.midnight = v.midnight;
				return 4;

			// The weather levels keep only the morning value and return 1.
			case ModBit.weather_DropletLevel:
				this.weather_DropletLevel.x = v.morning;
				return 1;

			case ModBit.weather_HeavyRainLevel:
				this.weather_HeavyRainLevel.x = v.morning;
				return 1;

			case ModBit.weather_LightningFrequency:
				this.weather_LightningFrequency.x = v.morning;
				return 1;

			case ModBit.weather_LightRainLevel:
				this.weather_LightRainLevel.x = v.morning;
				return 1;
			}

			// An unmatched member gets no write and a return of 0, the same as in the ref
			// overload.
			return 0;
		}

		/// <summary>
		/// Writes a scattering_t into the chosen member, reading its five values in the order
		/// rayleighConstant, rayleighScaleDepth, mieConstant, mieAsymmetryFactor, maxDistance. The
		/// first four values go to the same slots the daystate4_t overloads use. Where a case has a
		/// fifth slot, maxDistance goes there. Members with only four slots drop maxDistance, and
		/// the weather levels keep only rayleighConstant. Return numbers per member are the same as
		/// in the daystate4_t overloads.
		/// </summary>
		public int Set(ModBit member, ref scattering_t v)
		{
			switch (member)
			{
			// maxDistance goes to i.b.y, the one component of the color variance members that the
			// daystate4_t overloads never write. Example: values 1, 2, 3, 4, 5 set i.a.x, i.a.y,
			// i.a.z, i.b.x and i.b.y to 1 through 5 in turn and return 24.
			case ModBit.cloud_ColorVariance:
				this.cloud_ColorVariance.i.a.x = v.rayleighConstant;
				this.cloud_ColorVariance.i.a.y = v.rayleighScaleDepth;
				this.cloud_ColorVariance.i.a.z = v.mieConstant;
				this.cloud_ColorVariance.i.b.x = v.mieAsymmetryFactor;
				this.cloud_ColorVariance.i.b.y = v.maxDistance;
				return 24;

			case ModBit.cloud_NearColorVariance:
				this.cloud_NearColorVariance.i.a.x = v.rayleighConstant;
				this.cloud_NearColorVariance.i.a.y = v.rayleighScaleDepth;
				this.cloud_NearColorVariance.i.a.z = v.mieConstant;
				this.cloud_NearColorVariance.i.b.x = v.mieAsymmetryFactor;
				this.cloud_NearColorVariance.i.b.y = v.maxDistance;
				return 24;

			// Here the fifth value goes to a.u, so all five values land in a.
			case ModBit.weather_Fog:
				this.weather_Fog.a.x = v.rayleighConstant;
				this.weather_Fog.a.y = v.rayleighScaleDepth;
				this.weather_Fog.a.z = v.mieConstant;
				this.weather_Fog.a.w = v.mieAsymmetryFactor;
				this.weather_Fog.a.u = v.maxDistance;
				return 24;

			// The scattering members also put all five values in a, ending with maxDistance in
			// a.u, and return 20.
			case ModBit.daySky_Scattering:
				this.daySky_Scattering.a.x = v.rayleighConstant;
				this.daySky_Scattering.a.y = v.rayleighScaleDepth;
				this.daySky_Scattering.a.z = v.mieConstant;
				this.daySky_Scattering.a.w = v.mieAsymmetryFactor;
				this.daySky_Scattering.a.u = v.maxDistance;
				return 20;

			case ModBit.nightSky_Scattering:
				this.nightSky_Scattering.a.x = v.rayleighConstant;
				this.nightSky_Scattering.a.y = v.rayleighScaleDepth;
				this.nightSky_Scattering.a.z = v.mieConstant;
				this.nightSky_Scattering.a.w = v.mieAsymmetryFactor;
				this.nightSky_Scattering.a.u = v.maxDistance;
				return 20;

			// For the intensity members this case writes a.x to a.w and puts maxDistance in b.x
			// rather than a.u. The daystate4_t overloads do not write b.x for these members.
			case ModBit.daySky_LightIntensity:
				this.daySky_LightIntensity.a.x = v.rayleighConstant;
				this.daySky_LightIntensity.a.y = v.rayleighScaleDepth;
				this.daySky_LightIntensity.a.z = v.mieConstant;
				this.daySky_LightIntensity.a.w = v.mieAsymmetryFactor;
				this.daySky_LightIntensity.b.x = v.maxDistance;
				return 16;

			case ModBit.nightSky_LightIntensity:
				this.nightSky_LightIntensity.a.x = v.rayleighConstant;
				this.nightSky_LightIntensity.a.y = v.rayleighScaleDepth;
				this.nightSky_LightIntensity.a.z = v.mieConstant;
				this.nightSky_LightIntensity.a.w = v.mieAsymmetryFactor;
				this.nightSky_LightIntensity.b.x = v.maxDistance;
				return 16;

			case ModBit.sky_ambientIntensity:
				this.sky_ambientIntensity.a.x = v.rayleighConstant;
				this.sky_ambientIntensity.a.y = v.rayleighScaleDepth;
				this.sky_ambientIntensity.a.z = v.mieConstant;
				this.sky_ambientIntensity.a.w = v.mieAsymmetryFactor;
				this.sky_ambientIntensity.b.x = v.maxDistance;
				return 16;

			// maxDistance goes to b.y, next to mieAsymmetryFactor in b.x. The daystate4_t
			// overloads leave b.y untouched.
			case ModBit.cloud_NearSpeed:
				this.cloud_NearSpeed.a.x = v.rayleighConstant;
				this.cloud_NearSpeed.a.y = v.rayleighScaleDepth;
				this.cloud_NearSpeed.a.z = v.mieConstant;
				this.cloud_NearSpeed.b.x = v.mieAsymmetryFactor;
				this.cloud_NearSpeed.b.y = v.maxDistance;
				return 12;

			case ModBit.cloud_Speed:
				this.cloud_Speed.a.x = v.rayleighConstant;
				this.cloud_Speed.a.y = v.rayleighScaleDepth;
				this.cloud_Speed.a.z = v.mieConstant;
				this.cloud_Speed.b.x = v.mieAsymmetryFactor;
				this.cloud_Speed.b.y = v.maxDistance;
				return 12;

			case ModBit.daySky_LightFrequencies:
				this.daySky_LightFrequencies.a.x = v.rayleighConstant;
				this.daySky_LightFrequencies.a.y = v.rayleighScaleDepth;
				this.daySky_LightFrequencies.a.z = v.mieConstant;
				this.daySky_LightFrequencies.b.x = v.mieAsymmetryFactor;
				this.daySky_LightFrequencies.b.y = v.maxDistance;
				return 12;

			case ModBit.daySky_Radii:
				this.daySky_Radii.a.x = v.rayleighConstant;
				this.daySky_Radii.a.y = v.rayleighScaleDepth;
				this.daySky_Radii.a.z = v.mieConstant;
				this.daySky_Radii.b.x = v.mieAsymmetryFactor;
				this.daySky_Radii.b.y = v.maxDistance;
				return 12;

			case ModBit.nightSky_LightFrequencies:
				this.nightSky_LightFrequencies.a.x = v.rayleighConstant;
				this.nightSky_LightFrequencies.a.y = v.rayleighScaleDepth;
				this.nightSky_LightFrequencies.a.z = v.mieConstant;
				this.nightSky_LightFrequencies.b.x = v.mieAsymmetryFactor;
				this.nightSky_LightFrequencies.b.y = v.maxDistance;
				return 12;

			case ModBit.nightSky_Radii:
				this.nightSky_Radii.a.x = v.rayleighConstant;
				this.nightSky_Radii.a.y = v.rayleighScaleDepth;
				this.nightSky_Radii.a.z = v.mieConstant;
				this.nightSky_Radii.b.x = v.mieAsymmetryFactor;
				this.nightSky_Radii.b.y = v.maxDistance;
				return 12;

			// These members have only the four named fields, so maxDistance is not read here or in
			// the cases below. The Rayleigh and Mie values land in morning, noon, afternoon and
			// midnight in that order. Example: cloud_Cover with values 1, 2, 3, 4, 5 ends with
			// morning 1, noon 2, afternoon 3, midnight 4, drops the 5, and returns 4.
			case ModBit.cloud_Cover:
				this.cloud_Cover.morning = v.rayleighConstant;
				this.cloud_Cover.noon = v.rayleighScaleDepth;
				this.cloud_Cover.afternoon = v.mieConstant;
				this.cloud_Cover.midnight = v.mieAsymmetryFactor;
				return 4;

			case ModBit.cloud_GlowVariance:
				this.cloud_GlowVariance.morning = v.rayleighConstant;
				this.cloud_GlowVariance.noon = v.rayleighScaleDepth;
				this.cloud_GlowVariance.afternoon = v.mieConstant;
				this.cloud_GlowVariance.midnight = v.mieAsymmetryFactor;
				return 4;

			case ModBit.cloud_NearCover:
				this.cloud_NearCover.morning = v.rayleighConstant;
				this.cloud_NearCover.noon = v.rayleighScaleDepth;
				this.cloud_NearCover.afternoon = v.mieConstant;
				this.cloud_NearCover.midnight = v.mieAsymmetryFactor;
				return 4;

			case ModBit.cloud_NearGlowVariance:
				this.cloud_NearGlowVariance.morning = v.rayleighConstant;
				this.cloud_NearGlowVariance.noon = v.rayleighScaleDepth;
				this.cloud_NearGlowVariance.afternoon = v.mieConstant;
				this.cloud_NearGlowVariance.midnight = v.mieAsymmetryFactor;
				return 4;

			case ModBit.cloud_NearPrecipitationLevel:
				this.cloud_NearPrecipitationLevel.morning = v.rayleighConstant;
				this.cloud_NearPrecipitationLevel.noon = v.rayleighScaleDepth;
				this.cloud_NearPrecipitationLevel.afternoon = v.mieConstant;
				this.cloud_NearPrecipitationLevel.midnight = v.mieAsymmetryFactor;
				return 4;

			case ModBit.cloud_NearViewDistance:
				this.cloud_NearViewDistance.morning = v.rayleighConstant;
				this.cloud_NearViewDistance.noon = v.rayleighScaleDepth;
				this.cloud_NearViewDistance.afternoon = v.mieConstant;
				this.cloud_NearViewDistance.midnight = v.mieAsymmetryFactor;
				return 4;

			case ModBit.cloud_PrecipitationLevel:
				this.cloud_PrecipitationLevel.morning = v.rayleighConstant;
				this.cloud_PrecipitationLevel.noon = v.rayleighScaleDepth;
				this.cloud_PrecipitationLevel.afternoon = v.mieConstant;
				this.cloud_PrecipitationLevel.midnight = v.mieAsymmetryFactor;
				return 4;

			case ModBit.cloud_ViewDistance:
				this.cloud_ViewDistance.morning = v.rayleighConstant;
				this.cloud_ViewDistance.noon = v.rayleighScaleDepth;
				this.cloud_ViewDistance.afternoon = v.mieConstant;
				this.cloud_ViewDistance.midnight = v.mieAsymmetryFactor;
				return 4;

			// The brightness members take one value per sub-member, in the x of a, b, c and d, and
			// maxDistance is dropped here too.
			case ModBit.daySky_LightBrightness:
				this.daySky_LightBrightness.a.x = v.rayleighConstant;
				this.daySky_LightBrightness.b.x = v.rayleighScaleDepth;
				this.daySky_LightBrightness.c.x = v.mieConstant;
				this.daySky_LightBrightness.d.x = v.mieAsymmetryFactor;
				return 4;

			case ModBit.moon_Size:
				this.moon_Size.morning = v.rayleighConstant;
				this.moon_Size.noon = v.rayleighScaleDepth;
				this.moon_Size.afternoon = v.mieConstant;
				this.moon_Size.midnight = v.mieAsymmetryFactor;
				return 4;

			case ModBit.nightSky_LightBrightness:
				this.nightSky_LightBrightness.a.x = v.rayleighConstant;
				this.nightSky_LightBrightness.b.x = v.rayleighScaleDepth;
				this.nightSky_LightBrightness.c.x = v.mieConstant;
				this.nightSky_LightBrightness.d.x = v.mieAsymmetryFactor;
				return 4;

			case ModBit.rainCloud_Cover:
				this.rainCloud_Cover.morning = v.rayleighConstant;
				this.rainCloud_Cover.noon = v.rayleighScaleDepth;
				this.rainCloud_Cover.afternoon = v.mieConstant;
				this.rainCloud_Cover.midnight = v.mieAsymmetryFactor;
				return 4;

			// Only rayleighConstant is kept for the weather levels, and the other four scattering
			// values are not stored.
			case ModBit.weather_DropletLevel:
				this.weather_DropletLevel.x = v.rayleighConstant;
				return 1;

			case ModBit.weather_HeavyRainLevel:
				this.weather_HeavyRainLevel.x = v.rayleighConstant;
				return 1;

			case ModBit.weather_LightningFrequency:
				this.weather_LightningFrequency.x = v.rayleighConstant;
				return 1;

			case ModBit.weather_LightRainLevel:
				this.weather_LightRainLevel.x = v.rayleighConstant;
				return 1;
			}

			// Unmatched members fall through to 0 with no write, matching both daystate4_t
			// overloads.
			return 0;
		}
	}
}
