/*
 * Copies values into one chosen member of the Mod struct, picked by a ModBit value, and returns a
 * fixed number for that member. The first two overloads take an rgb2_t and read its six channels
 * in order (color0.r, g, b, then color1.r, g, b), filling the member's slots front to back and
 * dropping any channels the member has no room for. The third overload reads four scalars, a.x,
 * b.x, c.x and d.x, from a Structs.M14, so wider members get only their first four slots written.
 * Members not listed write nothing and return 0.
 */
using System;
using UnityEngine;

using rgb2_t = Facepunch.Sky.Structs.rgb2_t;
using daystate4_t = Facepunch.Sky.Structs.daystate4_t;

namespace Facepunch.Sky {
	public partial struct Mod : IEquatable< Mod > {
		/// <summary>
		/// Mutates this struct in place, so calling it on a copy (a value read from a property
		/// getter, a list indexer or a readonly field) changes only that copy and the original
		/// keeps its old values. The ref parameter only spares copying the argument; v is read,
		/// never written. The switch body must match the by-value overload below case for case.
		/// </summary>
		public int Set( ModBit member, ref rgb2_t v ) {
			// The case is chosen before anything is written, so an unknown member leaves every
			// field untouched.
			switch ( member ) {
			// All six channels land in i.a and i.b in order. For example, color0 = (0.1, 0.2, 0.3)
			// and color1 = (0.4, 0.5, 0.6) give i.a = (0.1, 0.2, 0.3) and i.b = (0.4, 0.5, 0.6).
			case ModBit.cloud_ColorVariance:
				this.cloud_ColorVariance.i.a.x = v.color0.r;
				this.cloud_ColorVariance.i.a.y = v.color0.g;
				this.cloud_ColorVariance.i.a.z = v.color0.b;
				this.cloud_ColorVariance.i.b.x = v.color1.r;
				this.cloud_ColorVariance.i.b.y = v.color1.g;
				this.cloud_ColorVariance.i.b.z = v.color1.b;
				// The return value is fixed per member and is not the count of channels copied.
				// This member returns 24 here and in both other overloads, and
				// daySky_LightIntensity copies six channels but returns 16.
				return 6 * 4;
			// Same layout as cloud_ColorVariance: color0 goes to i.a and color1 to i.b.
			case ModBit.cloud_NearColorVariance:
				this.cloud_NearColorVariance.i.a.x = v.color0.r;
				this.cloud_NearColorVariance.i.a.y = v.color0.g;
				this.cloud_NearColorVariance.i.a.z = v.color0.b;
				this.cloud_NearColorVariance.i.b.x = v.color1.r;
				this.cloud_NearColorVariance.i.b.y = v.color1.g;
				this.cloud_NearColorVariance.i.b.z = v.color1.b;
				return 6 * 4;
			// Unlike the cases above, all six channels go into the single slot group a, filling x,
			// y, z, w, u and v in that order. Nothing is written under any other group.
			case ModBit.weather_Fog:
				this.weather_Fog.a.x = v.color0.r;
				this.weather_Fog.a.y = v.color0.g;
				this.weather_Fog.a.z = v.color0.b;
				this.weather_Fog.a.w = v.color1.r;
				this.weather_Fog.a.u = v.color1.g;
				this.weather_Fog.a.v = v.color1.b;
				return 6 * 4;
			// Five channels fill a.x through a.u, and the sixth, color1.b, spills into b.x. With
			// color1 = (0.4, 0.5, 0.6), a.w = 0.4, a.u = 0.5 and b.x = 0.6. Returns 20.
			case ModBit.daySky_Scattering:
				this.daySky_Scattering.a.x = v.color0.r;
				this.daySky_Scattering.a.y = v.color0.g;
				this.daySky_Scattering.a.z = v.color0.b;
				this.daySky_Scattering.a.w = v.color1.r;
				this.daySky_Scattering.a.u = v.color1.g;
				this.daySky_Scattering.b.x = v.color1.b;
				return 5 * 4;
			// Same five-plus-one split as daySky_Scattering, written into the night member.
			case ModBit.nightSky_Scattering:
				this.nightSky_Scattering.a.x = v.color0.r;
				this.nightSky_Scattering.a.y = v.color0.g;
				this.nightSky_Scattering.a.z = v.color0.b;
				this.nightSky_Scattering.a.w = v.color1.r;
				this.nightSky_Scattering.a.u = v.color1.g;
				this.nightSky_Scattering.b.x = v.color1.b;
				return 5 * 4;
			// Four channels fill a.x through a.w and the last two go to b.x and b.y. With color1 =
			// (0.4, 0.5, 0.6), a.w = 0.4, b.x = 0.5 and b.y = 0.6. Returns 16.
			case ModBit.daySky_LightIntensity:
				this.daySky_LightIntensity.a.x = v.color0.r;
				this.daySky_LightIntensity.a.y = v.color0.g;
				this.daySky_LightIntensity.a.z = v.color0.b;
				this.daySky_LightIntensity.a.w = v.color1.r;
				this.daySky_LightIntensity.b.x = v.color1.g;
				this.daySky_LightIntensity.b.y = v.color1.b;
				return 4 * 4;
			// Same four-plus-two split as daySky_LightIntensity.
			case ModBit.nightSky_LightIntensity:
				this.nightSky_LightIntensity.a.x = v.color0.r;
				this.nightSky_LightIntensity.a.y = v.color0.g;
				this.nightSky_LightIntensity.a.z = v.color0.b;
				this.nightSky_LightIntensity.a.w = v.color1.r;
				this.nightSky_LightIntensity.b.x = v.color1.g;
				this.nightSky_LightIntensity.b.y = v.color1.b;
				return 4 * 4;
			// Same four-plus-two split, returning 16 like the two intensity cases.
			case ModBit.sky_ambientIntensity:
				this.sky_ambientIntensity.a.x = v.color0.r;
				this.sky_ambientIntensity.a.y = v.color0.g;
				this.sky_ambientIntensity.a.z = v.color0.b;
				this.sky_ambientIntensity.a.w = v.color1.r;
				this.sky_ambientIntensity.b.x = v.color1.g;
				this.sky_ambientIntensity.b.y = v.color1.b;
				return 4 * 4;
			// color0 fills a.x, a.y, a.z and color1 fills b.x, b.y, b.z, the same shape as the
			// variance cases but returning 12 instead of 24.
			case ModBit.cloud_NearSpeed:
				this.cloud_NearSpeed.a.x = v.color0.r;
				this.cloud_NearSpeed.a.y = v.color0.g;
				this.cloud_NearSpeed.a.z = v.color0.b;
				this.cloud_NearSpeed.b.x = v.color1.r;
				this.cloud_NearSpeed.b.y = v.color1.g;
				this.cloud_NearSpeed.b.z = v.color1.b;
				return 3 * 4;
			case ModBit.cloud_Speed:
				this.cloud_Speed.a.x = v.color0.r;
				this.cloud_Speed.a.y = v.color0.g;
				this.cloud_Speed.a.z = v.color0.b;
				this.cloud_Speed.b.x = v.color1.r;
				this.cloud_Speed.b.y = v.color1.g;
				this.cloud_Speed.b.z = v.color1.b;
				return 3 * 4;
			// Same three-plus-three split as the speed cases, returning 12.
			case ModBit.daySky_LightFrequencies:
				this.daySky_LightFrequencies.a.x = v.color0.r;
				this.daySky_LightFrequencies.a.y = v.color0.g;
				this.daySky_LightFrequencies.a.z = v.color0.b;
				this.daySky_LightFrequencies.b.x = v.color1.r;
				this.daySky_LightFrequencies.b.y = v.color1.g;
				this.daySky_LightFrequencies.b.z = v.color1.b;
				return 3 * 4;
			// Same three-plus-three split, returning 12.
			case ModBit.daySky_Radii:
				this.daySky_Radii.a.x = v.color0.r;
				this.daySky_Radii.a.y = v.color0.g;
				this.daySky_Radii.a.z = v.color0.b;
				this.daySky_Radii.b.x = v.color1.r;
				this.daySky_Radii.b.y = v.color1.g;
				this.daySky_Radii.b.z = v.color1.b;
				return 3 * 4;
			case ModBit.nightSky_LightFrequencies:
				this.nightSky_LightFrequencies.a.x = v.color0.r;
				this.nightSky_LightFrequencies.a.y = v.color0.g;
				this.nightSky_LightFrequencies.a.z = v.color0.b;
				this.nightSky_LightFrequencies.b.x = v.color1.r;
				this.nightSky_LightFrequencies.b.y = v.color1.g;
				this.nightSky_LightFrequencies.b.z = v.color1.b;
				return 3 * 4;
			// Last of the three-plus-three cases; each of them returns 12.
			case ModBit.nightSky_Radii:
				this.nightSky_Radii.a.x = v.color0.r;
				this.nightSky_Radii.a.y = v.color0.g;
				this.nightSky_Radii.a.z = v.color0.b;
				this.nightSky_Radii.b.x = v.color1.r;
				this.nightSky_Radii.b.y = v.color1.g;
				this.nightSky_Radii.b.z = v.color1.b;
				return 3 * 4;
			// Four-slot members take color0.r, g, b and color1.r. With color0 = (0.1, 0.2, 0.3)
			// and color1 = (0.4, 0.5, 0.6): morning = 0.1, noon = 0.2, afternoon = 0.3, midnight =
			// 0.4. The values 0.5 and 0.6 are dropped, and the call returns 4.
			case ModBit.cloud_Cover:
				this.cloud_Cover.morning = v.color0.r;
				this.cloud_Cover.noon = v.color0.g;
				this.cloud_Cover.afternoon = v.color0.b;
				this.cloud_Cover.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_GlowVariance:
				this.cloud_GlowVariance.morning = v.color0.r;
				this.cloud_GlowVariance.noon = v.color0.g;
				this.cloud_GlowVariance.afternoon = v.color0.b;
				this.cloud_GlowVariance.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_NearCover:
				this.cloud_NearCover.morning = v.color0.r;
				this.cloud_NearCover.noon = v.color0.g;
				this.cloud_NearCover.afternoon = v.color0.b;
				this.cloud_NearCover.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_NearGlowVariance:
				this.cloud_NearGlowVariance.morning = v.color0.r;
				this.cloud_NearGlowVariance.noon = v.color0.g;
				this.cloud_NearGlowVariance.afternoon = v.color0.b;
				this.cloud_NearGlowVariance.midnight = v.color1.r;
				return 4;
			// Same four-slot pattern as cloud_Cover; color1.g and color1.b are ignored.
			case ModBit.cloud_NearPrecipitationLevel:
				this.cloud_NearPrecipitationLevel.morning = v.color0.r;
				this.cloud_NearPrecipitationLevel.noon = v.color0.g;
				this.cloud_NearPrecipitationLevel.afternoon = v.color0.b;
				this.cloud_NearPrecipitationLevel.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_NearViewDistance:
				this.cloud_NearViewDistance.morning = v.color0.r;
				this.cloud_NearViewDistance.noon = v.color0.g;
				this.cloud_NearViewDistance.afternoon = v.color0.b;
				this.cloud_NearViewDistance.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_PrecipitationLevel:
				this.cloud_PrecipitationLevel.morning = v.color0.r;
				this.cloud_PrecipitationLevel.noon = v.color0.g;
				this.cloud_PrecipitationLevel.afternoon = v.color0.b;
				this.cloud_PrecipitationLevel.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_ViewDistance:
				this.cloud_ViewDistance.morning = v.color0.r;
				this.cloud_ViewDistance.noon = v.color0.g;
				this.cloud_ViewDistance.afternoon = v.color0.b;
				this.cloud_ViewDistance.midnight = v.color1.r;
				return 4;
			// The four values go to the x slot of four separate groups, a.x, b.x, c.x and d.x,
			// rather than to named slots. The order is still color0.r, g, b, then color1.r.
			case ModBit.daySky_LightBrightness:
				this.daySky_LightBrightness.a.x = v.color0.r;
				this.daySky_LightBrightness.b.x = v.color0.g;
				this.daySky_LightBrightness.c.x = v.color0.b;
				this.daySky_LightBrightness.d.x = v.color1.r;
				return 4;
			case ModBit.moon_Size:
				this.moon_Size.morning = v.color0.r;
				this.moon_Size.noon = v.color0.g;
				this.moon_Size.afternoon = v.color0.b;
				this.moon_Size.midnight = v.color1.r;
				return 4;
			// Same a.x-to-d.x spread as daySky_LightBrightness, applied to the night member.
			case ModBit.nightSky_LightBrightness:
				this.nightSky_LightBrightness.a.x = v.color0.r;
				this.nightSky_LightBrightness.b.x = v.color0.g;
				this.nightSky_LightBrightness.c.x = v.color0.b;
				this.nightSky_LightBrightness.d.x = v.color1.r;
				return 4;
			// Last of the four-slot cases; each of them returns 4.
			case ModBit.rainCloud_Cover:
				this.rainCloud_Cover.morning = v.color0.r;
				this.rainCloud_Cover.noon = v.color0.g;
				this.rainCloud_Cover.afternoon = v.color0.b;
				this.rainCloud_Cover.midnight = v.color1.r;
				return 4;
			// Single-slot members take only color0.r. All other channels are discarded and the
			// call returns 1.
			case ModBit.weather_DropletLevel:
				this.weather_DropletLevel.x = v.color0.r;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				this.weather_HeavyRainLevel.x = v.color0.r;
				return 1;
			// Same single-channel pattern; only x is written.
			case ModBit.weather_LightningFrequency:
				this.weather_LightningFrequency.x = v.color0.r;
				return 1;
			case ModBit.weather_LightRainLevel:
				this.weather_LightRainLevel.x = v.color0.r;
				return 1;
			// Members with no case, including any added to ModBit later, return 0 and change
			// nothing. A caller can treat 0 as "not settable from this source".
			default:
				return 0;
			}
		}
		/// <summary>
		/// By-value counterpart of the ref overload above, with an identical switch. The argument
		/// is copied in, so a later change to the caller's variable does not reach this call. A
		/// case added to one overload must be added to the other, or the same member would set
		/// values through one call form and silently return 0 through the other.
		/// </summary>
		public int Set( ModBit member, rgb2_t v ) {
			switch ( member ) {
			// Same mapping as the ref overload: color0 goes to i.a and color1 to i.b, returning
			// 24.
			case ModBit.cloud_ColorVariance:
				this.cloud_ColorVariance.i.a.x = v.color0.r;
				this.cloud_ColorVariance.i.a.y = v.color0.g;
				this.cloud_ColorVariance.i.a.z = v.color0.b;
				this.cloud_ColorVariance.i.b.x = v.color1.r;
				this.cloud_ColorVariance.i.b.y = v.color1.g;
				this.cloud_ColorVariance.i.b.z = v.color1.b;
				return 6 * 4;
			case ModBit.cloud_NearColorVariance:
				this.cloud_NearColorVariance.i.a.x = v.color0.r;
				this.cloud_NearColorVariance.i.a.y = v.color0.g;
				this.cloud_NearColorVariance.i.a.z = v.color0.b;
				this.cloud_NearColorVariance.i.b.x = v.color1.r;
				this.cloud_NearColorVariance.i.b.y = v.color1.g;
				this.cloud_NearColorVariance.i.b.z = v.color1.b;
				return 6 * 4;
			// All six channels go into a.x through a.v, as in the ref overload.
			case ModBit.weather_Fog:
				this.weather_Fog.a.x = v.color0.r;
				this.weather_Fog.a.y = v.color0.g;
				this.weather_Fog.a.z = v.color0.b;
				this.weather_Fog.a.w = v.color1.r;
				this.weather_Fog.a.u = v.color1.g;
				this.weather_Fog.a.v = v.color1.b;
				return 6 * 4;
			// Five channels fill a.x through a.u and color1.b goes to b.x. Returns 20.
			case ModBit.daySky_Scattering:
				this.daySky_Scattering.a.x = v.color0.r;
				this.daySky_Scattering.a.y = v.color0.g;
				this.daySky_Scattering.a.z = v.color0.b;
				this.daySky_Scattering.a.w = v.color1.r;
				this.daySky_Scattering.a.u = v.color1.g;
				this.daySky_Scattering.b.x = v.color1.b;
				return 5 * 4;
			case ModBit.nightSky_Scattering:
				this.nightSky_Scattering.a.x = v.color0.r;
				this.nightSky_Scattering.a.y = v.color0.g;
				this.nightSky_Scattering.a.z = v.color0.b;
				this.nightSky_Scattering.a.w = v.color1.r;
				this.nightSky_Scattering.a.u = v.color1.g;
				this.nightSky_Scattering.b.x = v.color1.b;
				return 5 * 4;
			// Four channels fill a.x through a.w, then color1.g and color1.b go to b.x and b.y.
			// Returns 16.
			case ModBit.daySky_LightIntensity:
				this.daySky_LightIntensity.a.x = v.color0.r;
				this.daySky_LightIntensity.a.y = v.color0.g;
				this.daySky_LightIntensity.a.z = v.color0.b;
				this.daySky_LightIntensity.a.w = v.color1.r;
				this.daySky_LightIntensity.b.x = v.color1.g;
				this.daySky_LightIntensity.b.y = v.color1.b;
				return 4 * 4;
			case ModBit.nightSky_LightIntensity:
				this.nightSky_LightIntensity.a.x = v.color0.r;
				this.nightSky_LightIntensity.a.y = v.color0.g;
				this.nightSky_LightIntensity.a.z = v.color0.b;
				this.nightSky_LightIntensity.a.w = v.color1.r;
				this.nightSky_LightIntensity.b.x = v.color1.g;
				this.nightSky_LightIntensity.b.y = v.color1.b;
				return 4 * 4;
			case ModBit.sky_ambientIntensity:
				this.sky_ambientIntensity.a.x = v.color0.r;
				this.sky_ambientIntensity.a.y = v.color0.g;
				this.sky_ambientIntensity.a.z = v.color0.b;
				this.sky_ambientIntensity.a.w = v.color1.r;
				this.sky_ambientIntensity.b.x = v.color1.g;
				this.sky_ambientIntensity.b.y = v.color1.b;
				return 4 * 4;
			// Three-plus-three split into a and b. Returns 12.
			case ModBit.cloud_NearSpeed:
				this.cloud_NearSpeed.a.x = v.color0.r;
				this.cloud_NearSpeed.a.y = v.color0.g;
				this.cloud_NearSpeed.a.z = v.color0.b;
				this.cloud_NearSpeed.b.x = v.color1.r;
				this.cloud_NearSpeed.b.y = v.color1.g;
				this.cloud_NearSpeed.b.z = v.color1.b;
				return 3 * 4;
			case ModBit.cloud_Speed:
				this.cloud_Speed.a.x = v.color0.r;
				this.cloud_Speed.a.y = v.color0.g;
				this.cloud_Speed.a.z = v.color0.b;
				this.cloud_Speed.b.x = v.color1.r;
				this.cloud_Speed.b.y = v.color1.g;
				this.cloud_Speed.b.z = v.color1.b;
				return 3 * 4;
			case ModBit.daySky_LightFrequencies:
				this.daySky_LightFrequencies.a.x = v.color0.r;
				this.daySky_LightFrequencies.a.y = v.color0.g;
				this.daySky_LightFrequencies.a.z = v.color0.b;
				this.daySky_LightFrequencies.b.x = v.color1.r;
				this.daySky_LightFrequencies.b.y = v.color1.g;
				this.daySky_LightFrequencies.b.z = v.color1.b;
				return 3 * 4;
			case ModBit.daySky_Radii:
				this.daySky_Radii.a.x = v.color0.r;
				this.daySky_Radii.a.y = v.color0.g;
				this.daySky_Radii.a.z = v.color0.b;
				this.daySky_Radii.b.x = v.color1.r;
				this.daySky_Radii.b.y = v.color1.g;
				this.daySky_Radii.b.z = v.color1.b;
				return 3 * 4;
			case ModBit.nightSky_LightFrequencies:
				this.nightSky_LightFrequencies.a.x = v.color0.r;
				this.nightSky_LightFrequencies.a.y = v.color0.g;
				this.nightSky_LightFrequencies.a.z = v.color0.b;
				this.nightSky_LightFrequencies.b.x = v.color1.r;
				this.nightSky_LightFrequencies.b.y = v.color1.g;
				this.nightSky_LightFrequencies.b.z = v.color1.b;
				return 3 * 4;
			case ModBit.nightSky_Radii:
				this.nightSky_Radii.a.x = v.color0.r;
				this.nightSky_Radii.a.y = v.color0.g;
				this.nightSky_Radii.a.z = v.color0.b;
				this.nightSky_Radii.b.x = v.color1.r;
				this.nightSky_Radii.b.y = v.color1.g;
				this.nightSky_Radii.b.z = v.color1.b;
				return 3 * 4;
			// Four-slot mapping: morning, noon, afternoon and midnight take color0.r, g, b and
			// color1.r.
			case ModBit.cloud_Cover:
				this.cloud_Cover.morning = v.color0.r;
				this.cloud_Cover.noon = v.color0.g;
				this.cloud_Cover.afternoon = v.color0.b;
				this.cloud_Cover.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_GlowVariance:
				this.cloud_GlowVariance.morning = v.color0.r;
				this.cloud_GlowVariance.noon = v.color0.g;
				this.cloud_GlowVariance.afternoon = v.color0.b;
				this.cloud_GlowVariance.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_NearCover:
				this.cloud_NearCover.morning = v.color0.r;
				this.cloud_NearCover.noon = v.color0.g;
				this.cloud_NearCover.afternoon = v.color0.b;
				this.cloud_NearCover.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_NearGlowVariance:
				this.cloud_NearGlowVariance.morning = v.color0.r;
				this.cloud_NearGlowVariance.noon = v.color0.g;
				this.cloud_NearGlowVariance.afternoon = v.color0.b;
				this.cloud_NearGlowVariance.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_NearPrecipitationLevel:
				this.cloud_NearPrecipitationLevel.morning = v.color0.r;
				this.cloud_NearPrecipitationLevel.noon = v.color0.g;
				this.cloud_NearPrecipitationLevel.afternoon = v.color0.b;
				this.cloud_NearPrecipitationLevel.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_NearViewDistance:
				this.cloud_NearViewDistance.morning = v.color0.r;
				this.cloud_NearViewDistance.noon = v.color0.g;
				this.cloud_NearViewDistance.afternoon = v.color0.b;
				this.cloud_NearViewDistance.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_PrecipitationLevel:
				this.cloud_PrecipitationLevel.morning = v.color0.r;
				this.cloud_PrecipitationLevel.noon = v.color0.g;
				this.cloud_PrecipitationLevel.afternoon = v.color0.b;
				this.cloud_PrecipitationLevel.midnight = v.color1.r;
				return 4;
			case ModBit.cloud_ViewDistance:
				this.cloud_ViewDistance.morning = v.color0.r;
				this.cloud_ViewDistance.noon = v.color0.g;
				this.cloud_ViewDistance.afternoon = v.color0.b;
				this.cloud_ViewDistance.midnight = v.color1.r;
				return 4;
			// Each of the four values goes to the x slot of its own group, a through d.
			case ModBit.daySky_LightBrightness:
				this.daySky_LightBrightness.a.x = v.color0.r;
				this.daySky_LightBrightness.b.x = v.color0.g;
				this.daySky_LightBrightness.c.x = v.color0.b;
				this.daySky_LightBrightness.d.x = v.color1.r;
				return 4;
			case ModBit.moon_Size:
				this.moon_Size.morning = v.color0.r;
				this.moon_Size.noon = v.color0.g;
				this.moon_Size.afternoon = v.color0.b;
				this.moon_Size.midnight = v.color1.r;
				return 4;
			case ModBit.nightSky_LightBrightness:
				this.nightSky_LightBrightness.a.x = v.color0.r;
				this.nightSky_LightBrightness.b.x = v.color0.g;
				this.nightSky_LightBrightness.c.x = v.color0.b;
				this.nightSky_LightBrightness.d.x = v.color1.r;
				return 4;
			case ModBit.rainCloud_Cover:
				this.rainCloud_Cover.morning = v.color0.r;
				this.rainCloud_Cover.noon = v.color0.g;
				this.rainCloud_Cover.afternoon = v.color0.b;
				this.rainCloud_Cover.midnight = v.color1.r;
				return 4;
			// Only color0.r is kept. Returns 1.
			case ModBit.weather_DropletLevel:
				this.weather_DropletLevel.x = v.color0.r;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				this.weather_HeavyRainLevel.x = v.color0.r;
				return 1;
			case ModBit.weather_LightningFrequency:
				this.weather_LightningFrequency.x = v.color0.r;
				return 1;
			case ModBit.weather_LightRainLevel:
				this.weather_LightRainLevel.x = v.color0.r;
				return 1;
			// Unlisted members return 0 without writing, as in the ref overload.
			default:
				return 0;
			}
		}
		/// <summary>
		/// Fills a member from the four scalars a.x, b.x, c.x and d.x of v, in that order. Members
		/// with more than four slots get only their first four written, and the rest keep whatever
		/// they held before. The return values match the rgb2_t overloads member for member, so
		/// they do not show how many slots this call actually filled.
		/// </summary>
		public int Set( ModBit member, ref Structs.M14 v ) {
			switch ( member ) {
			// Only i.a.x, i.a.y, i.a.z and i.b.x are written; i.b.y and i.b.z keep their earlier
			// values. Still returns 24.
			case ModBit.cloud_ColorVariance:
				this.cloud_ColorVariance.i.a.x = v.a.x;
				this.cloud_ColorVariance.i.a.y = v.b.x;
				this.cloud_ColorVariance.i.a.z = v.c.x;
				this.cloud_ColorVariance.i.b.x = v.d.x;
				return 6 * 4;
			case ModBit.cloud_NearColorVariance:
				this.cloud_NearColorVariance.i.a.x = v.a.x;
				this.cloud_NearColorVariance.i.a.y = v.b.x;
				this.cloud_NearColorVariance.i.a.z = v.c.x;
				this.cloud_NearColorVariance.i.b.x = v.d.x;
				return 6 * 4;
			// With a.x = 1, b.x = 2, c.x = 3 and d.x = 4, the fog slots become a.x = 1, a.y = 2,
			// a.z = 3 and a.w = 4. The slots a.u and a.v are left as they were, and the call
			// returns 24.
			case ModBit.weather_Fog:
				this.weather_Fog.a.x = v.a.x;
				this.weather_Fog.a.y = v.b.x;
				this.weather_Fog.a.z = v.c.x;
				this.weather_Fog.a.w = v.d.x;
				return 6 * 4;
			// Fills a.x through a.w; b.x, which an rgb2_t would set, is not touched. Returns 20.
			case ModBit.daySky_Scattering:
				this.daySky_Scattering.a.x = v.a.x;
				this.daySky_Scattering.a.y = v.b.x;
				this.daySky_Scattering.a.z = v.c.x;
				this.daySky_Scattering.a.w = v.d.x;
				return 5 * 4;
			case ModBit.nightSky_Scattering:
				this.nightSky_Scattering.a.x = v.a.x;
				this.nightSky_Scattering.a.y = v.b.x;
				this.nightSky_Scattering.a.z = v.c.x;
				this.nightSky_Scattering.a.w = v.d.x;
				return 5 * 4;
			// Fills a.x through a.w; b.x and b.y keep their earlier values. Returns 16.
			case ModBit.daySky_LightIntensity:
				this.daySky_LightIntensity.a.x = v.a.x;
				this.daySky_LightIntensity.a.y = v.b.x;
				this.daySky_LightIntensity.a.z = v.c.x;
				this.daySky_LightIntensity.a.w = v.d.x;
				return 4 * 4;
			case ModBit.nightSky_LightIntensity:
				this.nightSky_LightIntensity.a.x = v.a.x;
				this.nightSky_LightIntensity.a.y = v.b.x;
				this.nightSky_LightIntensity.a.z = v.c.x;
				this.nightSky_LightIntensity.a.w = v.d.x;
				return 4 * 4;
			case ModBit.sky_ambientIntensity:
				this.sky_ambientIntensity.a.x = v.a.x;
				this.sky_ambientIntensity.a.y = v.b.x;
				this.sky_ambientIntensity.a.z = v.c.x;
				this.sky_ambientIntensity.a.w = v.d.x;
				return 4 * 4;
			// Three values go to a and the fourth to b.x; b.y and b.z are left unchanged. Returns
			// 12.
			case ModBit.cloud_NearSpeed:
				this.cloud_NearSpeed.a.x = v.a.x;
				this.cloud_NearSpeed.a.y = v.b.x;
				this.cloud_NearSpeed.a.z = v.c.x;
				this.cloud_NearSpeed.b.x = v.d.x;
				return 3 * 4;
			case ModBit.cloud_Speed:
				this.cloud_Speed.a.x = v.a.x;
				this.cloud_Speed.a.y = v.b.x;
				this.cloud_Speed.a.z = v.c.x;
				this.cloud_Speed.b.x = v.d.x;
				return 3 * 4;
			case ModBit.daySky_LightFrequencies:
				this.daySky_LightFrequencies.a.x = v.a.x;
				this.daySky_LightFrequencies.a.y = v.b.x;
				this.daySky_LightFrequencies.a.z = v.c.x;
				this.daySky_LightFrequencies.b.x = v.d.x;
				return 3 * 4;
			case ModBit.daySky_Radii:
				this.daySky_Radii.a.x = v.a.x;
				this.daySky_Radii.a.y = v.b.x;
				this.daySky_Radii.a.z = v.c.x;
				this.daySky_Radii.b.x = v.d.x;
				return 3 * 4;
			case ModBit.nightSky_LightFrequencies:
				this.nightSky_LightFrequencies.a.x = v.a.x;
				this.nightSky_LightFrequencies.a.y = v.b.x;
				this.nightSky_LightFrequencies.a.z = v.c.x;
				this.nightSky_LightFrequencies.b.x = v.d.x;
				return 3 * 4;
			case ModBit.nightSky_Radii:
				this.nightSky_Radii.a.x = v.a.x;
				this.nightSky_Radii.a.y = v.b.x;
				this.nightSky_Radii.a.z = v.c.x;
				this.nightSky_Radii.b.x = v.d.x;
				return 3 * 4;
			// Four scalars map one to one onto morning, noon, afternoon and midnight, so for
			// four-slot members this overload writes every slot and nothing is dropped.
			case ModBit.cloud_Cover:
				this.cloud_Cover.morning = v.a.x;
				this.cloud_Cover.noon = v.b.x;
				this.cloud_Cover.afternoon = v.c.x;
				this.cloud_Cover.midnight = v.d.x;
				return 4;
			case ModBit.cloud_GlowVariance:
				this.cloud_GlowVariance.morning = v.a.x;
				this.cloud_GlowVariance.noon = v.b.x;
				this.cloud_GlowVariance.afternoon = v.c.x;
				this.cloud_GlowVariance.midnight = v.d.x;
				return 4;
			case ModBit.cloud_NearCover:
				this.cloud_NearCover.morning = v.a.x;
				this.cloud_NearCover.noon = v.b.x;
				this.cloud_NearCover.afternoon = v.c.x;
				this.cloud_NearCover.midnight = v.d.x;
				return 4;
			case ModBit.cloud_NearGlowVariance:
				this.cloud_NearGlowVariance.morning = v.a.x;
				this.cloud_NearGlowVariance.noon = v.b.x;
				this.cloud_NearGlowVariance.afternoon = v.c.x;
				this.cloud_NearGlowVariance.midnight = v.d.x;
				return 4;
			case ModBit.cloud_NearPrecipitationLevel:
				this.cloud_NearPrecipitationLevel.morning = v.a.x;
				this.cloud_NearPrecipitationLevel.noon = v.b.x;
				this.cloud_NearPrecipitationLevel.afternoon = v.c.x;
				this.cloud_NearPrecipitationLevel.midnight = v.d.x;
				return 4;
			case ModBit.cloud_NearViewDistance:
				this.cloud_NearViewDistance.morning = v.a.x;
				this.cloud_NearViewDistance.noon = v.b.x;
				this.cloud_NearViewDistance.afternoon = v.c.x;
				this.cloud_NearViewDistance.midnight = v.d.x;
				return 4;
			case ModBit.cloud_PrecipitationLevel:
				this.cloud_PrecipitationLevel.morning = v.a.x;
				this.cloud_PrecipitationLevel.noon = v.b.x;
				this.cloud_PrecipitationLevel.afternoon = v.c.x;
				this.cloud_PrecipitationLevel.midnight = v.d.x;
				return 4;
			case ModBit.cloud_ViewDistance:
				this.cloud_ViewDistance.morning = v.a.x;
				this.cloud_ViewDistance.noon = v.b.x;
				this.cloud_ViewDistance.afternoon = v.c.x;
				this.cloud_ViewDistance.midnight = v.d.x;
				return 4;
			// a.x through d.x map straight onto the x slot of groups a through d.
			case ModBit.daySky_LightBrightness:
				this.daySky_LightBrightness.a.x = v.a.x;
				this.daySky_LightBrightness.b.x = v.b.x;
				this.daySky_LightBrightness.c.x = v.c.x;
				this.daySky_LightBrightness.d.x = v.d.x;
				return 4;
			case ModBit.moon_Size:
				this.moon_Size.morning = v.a.x;
				this.moon_Size.noon = v.b.x;
				this.moon_Size.afternoon = v.c.x;
				this.moon_Size.midnight = v.d.x;
				return 4;
			case ModBit.nightSky_LightBrightness:
				this.nightSky_LightBrightness.a.x = v.a.x;
				this.nightSky_LightBrightness.b.x = v.b.x;
				this.nightSky_LightBrightness.c.x = v.c.x;
				this.nightSky_LightBrightness.d.x = v.d.x;
				return 4;
			case ModBit.rainCloud_Cover:
				this.rainCloud_Cover.morning = v.a.x;
				this.rainCloud_Cover.noon = v.b.x;
				this.rainCloud_Cover.afternoon = v.c.x;
				this.rainCloud_Cover.midnight = v.d.x;
				return 4;
			// Only v.a.x is read; b.x, c.x and d.x are ignored. Returns 1.
			case ModBit.weather_DropletLevel:
				this.weather_DropletLevel.x = v.a.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				this.weather_HeavyRainLevel.x = v.a.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				this.weather_LightningFrequency.x = v.a.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				this.weather_LightRainLevel.x = v.a.x;
				return 1;
			// Unlisted members return 0 and leave this struct unchanged, as in the other two
			// overloads.
			default:
				return 0;
			}
		}
	}
}
