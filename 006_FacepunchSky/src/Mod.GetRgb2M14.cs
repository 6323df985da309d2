/*
 * Copies one sky or weather setting of Mod, chosen by a ModBit value, into a fixed-shape output
 * struct. One overload fills an rgb2_t (two colours of three channels, six slots), the other an
 * M14 (four slots, a.x to d.x). The M14 overload always receives the first four slots of the
 * rgb2_t overload's sequence, in the same order. For any member, both overloads return the same
 * integer, and both return 0 with zeroed output for a ModBit they do not handle. Slots a member
 * has no data for are set to 0 rather than left as they were.
 */
using System;
using Structs=Facepunch.Sky.Structs;

namespace Facepunch.Sky {
	public partial struct Mod : System.IEquatable<Mod>{
		/// <summary>
		/// Lays the selected member's values out as color0.r, color0.g, color0.b, color1.r,
		/// color1.g, color1.b and returns a per-member constant. Cases are grouped by that
		/// constant, from 24 down to 1, with 0 for the default. Every path assigns all six
		/// channels, as an out parameter requires, so callers never see leftover data.
		/// </summary>
		public int Get(ModBit member, out Structs.rgb2_t v){
			// Each case reads only from this; the struct is never modified, so calling Get has no
			// side effects on the Mod.
			switch(member){
				// The two colour-variance members read from a nested .i, taking i.a's x,y,z as
				// color0 and i.b's x,y,z as color1.
				case ModBit.cloud_ColorVariance:
					v.color0.r = this.cloud_ColorVariance.i.a.x;
					v.color0.g = this.cloud_ColorVariance.i.a.y;
					v.color0.b = this.cloud_ColorVariance.i.a.z;
					v.color1.r = this.cloud_ColorVariance.i.b.x;
					v.color1.g = this.cloud_ColorVariance.i.b.y;
					v.color1.b = this.cloud_ColorVariance.i.b.z;
					return 24;
				case ModBit.cloud_NearColorVariance:
					v.color0.r = this.cloud_NearColorVariance.i.a.x;
					v.color0.g = this.cloud_NearColorVariance.i.a.y;
					v.color0.b = this.cloud_NearColorVariance.i.a.z;
					v.color1.r = this.cloud_NearColorVariance.i.b.x;
					v.color1.g = this.cloud_NearColorVariance.i.b.y;
					v.color1.b = this.cloud_NearColorVariance.i.b.z;
					return 24;
				// All six values come from the single field a, in the order x, y, z, w, u, v, so
				// color1 holds w, u, v rather than a second vector.
				case ModBit.weather_Fog:
					v.color0.r = this.weather_Fog.a.x;
					v.color0.g = this.weather_Fog.a.y;
					v.color0.b = this.weather_Fog.a.z;
					v.color1.r = this.weather_Fog.a.w;
					v.color1.g = this.weather_Fog.a.u;
					v.color1.b = this.weather_Fog.a.v;
					return 24;
				// Five values come from a (x, y, z, w, u) and the sixth from b.x, spilling over
				// into the second field.
				case ModBit.daySky_Scattering:
					v.color0.r = this.daySky_Scattering.a.x;
					v.color0.g = this.daySky_Scattering.a.y;
					v.color0.b = this.daySky_Scattering.a.z;
					v.color1.r = this.daySky_Scattering.a.w;
					v.color1.g = this.daySky_Scattering.a.u;
					v.color1.b = this.daySky_Scattering.b.x;
					return 20;
				case ModBit.nightSky_Scattering:
					v.color0.r = this.nightSky_Scattering.a.x;
					v.color0.g = this.nightSky_Scattering.a.y;
					v.color0.b = this.nightSky_Scattering.a.z;
					v.color1.r = this.nightSky_Scattering.a.w;
					v.color1.g = this.nightSky_Scattering.a.u;
					v.color1.b = this.nightSky_Scattering.b.x;
					return 20;
				// Four values come from a (x, y, z, w) and the last two from b.x and b.y. The
				// light-intensity and ambient-intensity cases share this layout.
				case ModBit.daySky_LightIntensity:
					v.color0.r = this.daySky_LightIntensity.a.x;
					v.color0.g = this.daySky_LightIntensity.a.y;
					v.color0.b = this.daySky_LightIntensity.a.z;
					v.color1.r = this.daySky_LightIntensity.a.w;
					v.color1.g = this.daySky_LightIntensity.b.x;
					v.color1.b = this.daySky_LightIntensity.b.y;
					return 16;
				case ModBit.nightSky_LightIntensity:
					v.color0.r = this.nightSky_LightIntensity.a.x;
					v.color0.g = this.nightSky_LightIntensity.a.y;
					v.color0.b = this.nightSky_LightIntensity.a.z;
					v.color1.r = this.nightSky_LightIntensity.a.w;
					v.color1.g = this.nightSky_LightIntensity.b.x;
					v.color1.b = this.nightSky_LightIntensity.b.y;
					return 16;
				case ModBit.sky_ambientIntensity:
					v.color0.r = this.sky_ambientIntensity.a.x;
					v.color0.g = this.sky_ambientIntensity.a.y;
					v.color0.b = this.sky_ambientIntensity.a.z;
					v.color1.r = this.sky_ambientIntensity.a.w;
					v.color1.g = this.sky_ambientIntensity.b.x;
					v.color1.b = this.sky_ambientIntensity.b.y;
					return 16;
				// This group, through nightSky_Radii, copies a.x,y,z into color0 and b.x,y,z into
				// color1. All six channels are filled, yet the return value is 12, smaller than
				// the 16 returned for the same channel count above.
				case ModBit.cloud_NearSpeed:
					v.color0.r = this.cloud_NearSpeed.a.x;
					v.color0.g = this.cloud_NearSpeed.a.y;
					v.color0.b = this.cloud_NearSpeed.a.z;
					v.color1.r = this.cloud_NearSpeed.b.x;
					v.color1.g = this.cloud_NearSpeed.b.y;
					v.color1.b = this.cloud_NearSpeed.b.z;
					return 12;
				case ModBit.cloud_Speed:
					v.color0.r = this.cloud_Speed.a.x;
					v.color0.g = this.cloud_Speed.a.y;
					v.color0.b = this.cloud_Speed.a.z;
					v.color1.r = this.cloud_Speed.b.x;
					v.color1.g = this.cloud_Speed.b.y;
					v.color1.b = this.cloud_Speed.b.z;
					return 12;
				case ModBit.daySky_LightFrequencies:
					v.color0.r = this.daySky_LightFrequencies.a.x;
					v.color0.g = this.daySky_LightFrequencies.a.y;
					v.color0.b = this.daySky_LightFrequencies.a.z;
					v.color1.r = this.daySky_LightFrequencies.b.x;
					v.color1.g = this.daySky_LightFrequencies.b.y;
					v.color1.b = this.daySky_LightFrequencies.b.z;
					return 12;
				case ModBit.daySky_Radii:
					v.color0.r = this.daySky_Radii.a.x;
					v.color0.g = this.daySky_Radii.a.y;
					v.color0.b = this.daySky_Radii.a.z;
					v.color1.r = this.daySky_Radii.b.x;
					v.color1.g = this.daySky_Radii.b.y;
					v.color1.b = this.daySky_Radii.b.z;
					return 12;
				case ModBit.nightSky_LightFrequencies:
					v.color0.r = this.nightSky_LightFrequencies.a.x;
					v.color0.g = this.nightSky_LightFrequencies.a.y;
					v.color0.b = this.nightSky_LightFrequencies.a.z;
					v.color1.r = this.nightSky_LightFrequencies.b.x;
					v.color1.g = this.nightSky_LightFrequencies.b.y;
					v.color1.b = this.nightSky_LightFrequencies.b.z;
					return 12;
				case ModBit.nightSky_Radii:
					v.color0.r = this.nightSky_Radii.a.x;
					v.color0.g = this.nightSky_Radii.a.y;
					v.color0.b = this.nightSky_Radii.a.z;
					v.color1.r = this.nightSky_Radii.b.x;
					v.color1.g = this.nightSky_Radii.b.y;
					v.color1.b = this.nightSky_Radii.b.z;
					return 12;
				// Four-slot members keyed by time of day fill color0 with morning, noon and
				// afternoon and put midnight in color1.r. Example: morning 0.2, noon 0.5,
				// afternoon 0.3 and midnight 0.1 give color0 (0.2, 0.5, 0.3), color1 (0.1, 0, 0)
				// and a return of 4.
				case ModBit.cloud_Cover:
					// The chain also zeroes color1.r, so it must run before the midnight line.
					// Moving it after that line would wipe midnight back to 0.
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.r = this.cloud_Cover.morning;
					v.color0.g = this.cloud_Cover.noon;
					v.color0.b = this.cloud_Cover.afternoon;
					v.color1.r = this.cloud_Cover.midnight;
					return 4;
				case ModBit.cloud_GlowVariance:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.r = this.cloud_GlowVariance.morning;
					v.color0.g = this.cloud_GlowVariance.noon;
					v.color0.b = this.cloud_GlowVariance.afternoon;
					v.color1.r = this.cloud_GlowVariance.midnight;
					return 4;
				case ModBit.cloud_NearCover:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.r = this.cloud_NearCover.morning;
					v.color0.g = this.cloud_NearCover.noon;
					v.color0.b = this.cloud_NearCover.afternoon;
					v.color1.r = this.cloud_NearCover.midnight;
					return 4;
				case ModBit.cloud_NearGlowVariance:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.r = this.cloud_NearGlowVariance.morning;
					v.color0.g = this.cloud_NearGlowVariance.noon;
					v.color0.b = this.cloud_NearGlowVariance.afternoon;
					v.color1.r = this.cloud_NearGlowVariance.midnight;
					return 4;
				case ModBit.cloud_NearPrecipitationLevel:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.r = this.cloud_NearPrecipitationLevel.morning;
					v.color0.g = this.cloud_NearPrecipitationLevel.noon;
					v.color0.b = this.cloud_NearPrecipitationLevel.afternoon;
					v.color1.r = this.cloud_NearPrecipitationLevel.midnight;
					return 4;
				case ModBit.cloud_NearViewDistance:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.r = this.cloud_NearViewDistance.morning;
					v.color0.g = this.cloud_NearViewDistance.noon;
					v.color0.b = this.cloud_NearViewDistance.afternoon;
					v.color1.r = this.cloud_NearViewDistance.midnight;
					return 4;
				case ModBit.cloud_PrecipitationLevel:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.r = this.cloud_PrecipitationLevel.morning;
					v.color0.g = this.cloud_PrecipitationLevel.noon;
					v.color0.b = this.cloud_PrecipitationLevel.afternoon;
					v.color1.r = this.cloud_PrecipitationLevel.midnight;
					return 4;
				case ModBit.cloud_ViewDistance:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.r = this.cloud_ViewDistance.morning;
					v.color0.g = this.cloud_ViewDistance.noon;
					v.color0.b = this.cloud_ViewDistance.afternoon;
					v.color1.r = this.cloud_ViewDistance.midnight;
					return 4;
				// Unlike the time-of-day members, the brightness members take the x of four
				// separate fields a, b, c and d, but they land in the same four slots.
				case ModBit.daySky_LightBrightness:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.r = this.daySky_LightBrightness.a.x;
					v.color0.g = this.daySky_LightBrightness.b.x;
					v.color0.b = this.daySky_LightBrightness.c.x;
					v.color1.r = this.daySky_LightBrightness.d.x;
					return 4;
				case ModBit.moon_Size:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.r = this.moon_Size.morning;
					v.color0.g = this.moon_Size.noon;
					v.color0.b = this.moon_Size.afternoon;
					v.color1.r = this.moon_Size.midnight;
					return 4;
				case ModBit.nightSky_LightBrightness:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.r = this.nightSky_LightBrightness.a.x;
					v.color0.g = this.nightSky_LightBrightness.b.x;
					v.color0.b = this.nightSky_LightBrightness.c.x;
					v.color1.r = this.nightSky_LightBrightness.d.x;
					return 4;
				case ModBit.rainCloud_Cover:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.r = this.rainCloud_Cover.morning;
					v.color0.g = this.rainCloud_Cover.noon;
					v.color0.b = this.rainCloud_Cover.afternoon;
					v.color1.r = this.rainCloud_Cover.midnight;
					return 4;
				// The single-value weather members put their x in color0.r and zero the other five
				// channels, returning 1.
				case ModBit.weather_DropletLevel:
					v.color1.b = v.color1.g = v.color1.r = 0;
					// These two lines zero every channel except color0.r, which the next line
					// sets. This keeps the out parameter fully assigned.
					v.color0.b = v.color0.g = 0;
					v.color0.r = this.weather_DropletLevel.x;
					return 1;
				case ModBit.weather_HeavyRainLevel:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.b = v.color0.g = 0;
					v.color0.r = this.weather_HeavyRainLevel.x;
					return 1;
				case ModBit.weather_LightningFrequency:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.b = v.color0.g = 0;
					v.color0.r = this.weather_LightningFrequency.x;
					return 1;
				case ModBit.weather_LightRainLevel:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.b = v.color0.g = 0;
					v.color0.r = this.weather_LightRainLevel.x;
					return 1;
				// Any ModBit not listed, including unknown values, gives all-zero output and
				// returns 0. A caller can treat 0 as "not available in this shape".
				default:
					v.color1.b = v.color1.g = v.color1.r = 0;
					v.color0.b = v.color0.g = v.color0.r = 0;
					return 0;
			}
		}
		/// <summary>
		/// Fills M14 with the first four values of the same sequence the rgb2_t overload uses, one
		/// per a.x, b.x, c.x, d.x. Values beyond the fourth are dropped. Return values match the
		/// other overload case by case, so a caller can switch output shape without its size logic
		/// changing.
		/// </summary>
		public int Get(ModBit member, out Structs.M14 v){
			switch(member){
				// i.b.x goes to d.x, matching color1.r in the rgb2_t overload. i.b.y and i.b.z are
				// not copied into this shape.
				case ModBit.cloud_ColorVariance:
					v.a.x = this.cloud_ColorVariance.i.a.x;
					v.b.x = this.cloud_ColorVariance.i.a.y;
					v.c.x = this.cloud_ColorVariance.i.a.z;
					v.d.x = this.cloud_ColorVariance.i.b.x;
					return 24;
				case ModBit.cloud_NearColorVariance:
					v.a.x = this.cloud_NearColorVariance.i.a.x;
					v.b.x = this.cloud_NearColorVariance.i.a.y;
					v.c.x = this.cloud_NearColorVariance.i.a.z;
					v.d.x = this.cloud_NearColorVariance.i.b.x;
					return 24;
				// Only a.x through a.w are taken; the u and v values that the rgb2_t overload puts
				// in color1.g and color1.b are left out.
				case ModBit.weather_Fog:
					v.a.x = this.weather_Fog.a.x;
					v.b.x = this.weather_Fog.a.y;
					v.c.x = this.weather_Fog.a.z;
					v.d.x = this.weather_Fog.a.w;
					return 24;
				// The fourth slot is a.w here, while a.u and b.x, used by the six-channel
				// overload, are dropped. The return stays 20 even though only four values are
				// copied.
				case ModBit.daySky_Scattering:
					v.a.x = this.daySky_Scattering.a.x;
					v.b.x = this.daySky_Scattering.a.y;
					v.c.x = this.daySky_Scattering.a.z;
					v.d.x = this.daySky_Scattering.a.w;
					return 20;
				case ModBit.nightSky_Scattering:
					v.a.x = this.nightSky_Scattering.a.x;
					v.b.x = this.nightSky_Scattering.a.y;
					v.c.x = this.nightSky_Scattering.a.z;
					v.d.x = this.nightSky_Scattering.a.w;
					return 20;
				case ModBit.daySky_LightIntensity:
					v.a.x = this.daySky_LightIntensity.a.x;
					v.b.x = this.daySky_LightIntensity.a.y;
					v.c.x = this.daySky_LightIntensity.a.z;
					v.d.x = this.daySky_LightIntensity.a.w;
					return 16;
				case ModBit.nightSky_LightIntensity:
					v.a.x = this.nightSky_LightIntensity.a.x;
					v.b.x = this.nightSky_LightIntensity.a.y;
					v.c.x = this.nightSky_LightIntensity.a.z;
					v.d.x = this.nightSky_LightIntensity.a.w;
					return 16;
				case ModBit.sky_ambientIntensity:
					v.a.x = this.sky_ambientIntensity.a.x;
					v.b.x = this.sky_ambientIntensity.a.y;
					v.c.x = this.sky_ambientIntensity.a.z;
					v.d.x = this.sky_ambientIntensity.a.w;
					return 16;
				// Three values come from a and only b.x from b, so b.y and b.z are not copied into
				// this shape. Return values are unchanged from the rgb2_t overload.
				case ModBit.cloud_NearSpeed:
					v.a.x = this.cloud_NearSpeed.a.x;
					v.b.x = this.cloud_NearSpeed.a.y;
					v.c.x = this.cloud_NearSpeed.a.z;
					v.d.x = this.cloud_NearSpeed.b.x;
					return 12;
				case ModBit.cloud_Speed:
					v.a.x = this.cloud_Speed.a.x;
					v.b.x = this.cloud_Speed.a.y;
					v.c.x = this.cloud_Speed.a.z;
					v.d.x = this.cloud_Speed.b.x;
					return 12;
				case ModBit.daySky_LightFrequencies:
					v.a.x = this.daySky_LightFrequencies.a.x;
					v.b.x = this.daySky_LightFrequencies.a.y;
					v.c.x = this.daySky_LightFrequencies.a.z;
					v.d.x = this.daySky_LightFrequencies.b.x;
					return 12;
				case ModBit.daySky_Radii:
					v.a.x = this.daySky_Radii.a.x;
					v.b.x = this.daySky_Radii.a.y;
					v.c.x = this.daySky_Radii.a.z;
					v.d.x = this.daySky_Radii.b.x;
					return 12;
				case ModBit.nightSky_LightFrequencies:
					v.a.x = this.nightSky_LightFrequencies.a.x;
					v.b.x = this.nightSky_LightFrequencies.a.y;
					v.c.x = this.nightSky_LightFrequencies.a.z;
					v.d.x = this.nightSky_LightFrequencies.b.x;
					return 12;
				case ModBit.nightSky_Radii:
					v.a.x = this.nightSky_Radii.a.x;
					v.b.x = this.nightSky_Radii.a.y;
					v.c.x = this.nightSky_Radii.a.z;
					v.d.x = this.nightSky_Radii.b.x;
					return 12;
				// Time-of-day members map directly: morning to a.x, noon to b.x, afternoon to c.x,
				// midnight to d.x. All four slots are real data, so no zeroing is needed.
				case ModBit.cloud_Cover:
					v.a.x = this.cloud_Cover.morning;
					v.b.x = this.cloud_Cover.noon;
					v.c.x = this.cloud_Cover.afternoon;
					v.d.x = this.cloud_Cover.midnight;
					return 4;
				case ModBit.cloud_GlowVariance:
					v.a.x = this.cloud_GlowVariance.morning;
					v.b.x = this.cloud_GlowVariance.noon;
					v.c.x = this.cloud_GlowVariance.afternoon;
					v.d.x = this.cloud_GlowVariance.midnight;
					return 4;
				case ModBit.cloud_NearCover:
					v.a.x = this.cloud_NearCover.morning;
					v.b.x = this.cloud_NearCover.noon;
					v.c.x = this.cloud_NearCover.afternoon;
					v.d.x = this.cloud_NearCover.midnight;
					return 4;
				case ModBit.cloud_NearGlowVariance:
					v.a.x = this.cloud_NearGlowVariance.morning;
					v.b.x = this.cloud_NearGlowVariance.noon;
					v.c.x = this.cloud_NearGlowVariance.afternoon;
					v.d.x = this.cloud_NearGlowVariance.midnight;
					return 4;
				case ModBit.cloud_NearPrecipitationLevel:
					v.a.x = this.cloud_NearPrecipitationLevel.morning;
					v.b.x = this.cloud_NearPrecipitationLevel.noon;
					v.c.x = this.cloud_NearPrecipitationLevel.afternoon;
					v.d.x = this.cloud_NearPrecipitationLevel.midnight;
					return 4;
				case ModBit.cloud_NearViewDistance:
					v.a.x = this.cloud_NearViewDistance.morning;
					v.b.x = this.cloud_NearViewDistance.noon;
					v.c.x = this.cloud_NearViewDistance.afternoon;
					v.d.x = this.cloud_NearViewDistance.midnight;
					return 4;
				case ModBit.cloud_PrecipitationLevel:
					v.a.x = this.cloud_PrecipitationLevel.morning;
					v.b.x = this.cloud_PrecipitationLevel.noon;
					v.c.x = this.cloud_PrecipitationLevel.afternoon;
					v.d.x = this.cloud_PrecipitationLevel.midnight;
					return 4;
				case ModBit.cloud_ViewDistance:
					v.a.x = this.cloud_ViewDistance.morning;
					v.b.x = this.cloud_ViewDistance.noon;
					v.c.x = this.cloud_ViewDistance.afternoon;
					v.d.x = this.cloud_ViewDistance.midnight;
					return 4;
				// Each brightness slot reads only the x of its matching field; any other
				// components of a, b, c and d in the source are not read.
				case ModBit.daySky_LightBrightness:
					v.a.x = this.daySky_LightBrightness.a.x;
					v.b.x = this.daySky_LightBrightness.b.x;
					v.c.x = this.daySky_LightBrightness.c.x;
					v.d.x = this.daySky_LightBrightness.d.x;
					return 4;
				case ModBit.moon_Size:
					v.a.x = this.moon_Size.morning;
					v.b.x = this.moon_Size.noon;
					v.c.x = this.moon_Size.afternoon;
					v.d.x = this.moon_Size.midnight;
					return 4;
				case ModBit.nightSky_LightBrightness:
					v.a.x = this.nightSky_LightBrightness.a.x;
					v.b.x = this.nightSky_LightBrightness.b.x;
					v.c.x = this.nightSky_LightBrightness.c.x;
					v.d.x = this.nightSky_LightBrightness.d.x;
					return 4;
				case ModBit.rainCloud_Cover:
					v.a.x = this.rainCloud_Cover.morning;
					v.b.x = this.rainCloud_Cover.noon;
					v.c.x = this.rainCloud_Cover.afternoon;
					v.d.x = this.rainCloud_Cover.midnight;
					return 4;
				// Only a.x carries data for the single-value weather members. b.x, c.x and d.x are
				// zeroed so the out value is fully assigned; the order of these two lines does not
				// matter here because the zeroed slots do not overlap a.x.
				case ModBit.weather_DropletLevel:
					v.d.x = v.c.x = v.b.x = 0;
					v.a.x = this.weather_DropletLevel.x;
					return 1;
				case ModBit.weather_HeavyRainLevel:
					v.d.x = v.c.x = v.b.x = 0;
					v.a.x = this.weather_HeavyRainLevel.x;
					return 1;
				case ModBit.weather_LightningFrequency:
					v.d.x = v.c.x = v.b.x = 0;
					v.a.x = this.weather_LightningFrequency.x;
					return 1;
				case ModBit.weather_LightRainLevel:
					v.d.x = v.c.x = v.b.x = 0;
					v.a.x = this.weather_LightRainLevel.x;
					return 1;
				// Unhandled ModBit values zero all four slots and return 0, the same result as the
				// rgb2_t overload's default.
				default:
					v.d.x = v.c.x = v.b.x = v.a.x = 0;
					return 0;
			}
		}
	}
}
