/*
 * Looks up one member of Mod by its ModBit value and either reads the first float of that member
 * with Get or writes one, two or three floats into it with the Set overloads. Get and all six Set
 * overloads are each a single switch over the same 30 cases, in the same order. The int each
 * method returns depends only on which member was picked: 24, 20, 16, 12, 4 or 1, and 0 for any
 * member the switch does not handle. The ref and by-value Set overloads for each argument type
 * have identical bodies. Because Mod is a struct, a Set call changes only the instance it is made
 * on.
 */
using System;

namespace Facepunch.Sky {
	using Structs;
	public partial struct Mod : IEquatable<Mod> {  
		/// <summary>
		/// Reads only the first float slot of the chosen member. That slot is x of part a for the
		/// vector-like members (reached through i for the two colour-variance members), morning for
		/// the time-of-day members, a.x for the two light-brightness members and plain x for the
		/// four weather levels. The return value is fixed by the case, not by how much was read.
		/// For example, daySky_Scattering yields a.x and returns sizeof(float) * 5, which is 4 * 5
		/// = 20.
		/// </summary>
		public int Get(ModBit member, out float v) {
			// The cases run in descending order of return value: 24, 20, 16, 12, then 4, then 1.
			// Every Set overload below repeats this order, which makes it easier to check a new
			// case in all seven switches side by side.
			switch(member) {
			#region Floats
			// The two colour-variance members are read one level deeper, through i, before a.x.
			// Every other vector-like member reads a.x directly, so a path change for these two
			// must also be made in each Set overload.
			case ModBit.cloud_ColorVariance:
				v = cloud_ColorVariance.i.a.x; return sizeof(float) * 6;
			case ModBit.cloud_NearColorVariance:
				v = cloud_NearColorVariance.i.a.x; return sizeof(float) * 6;
			case ModBit.weather_Fog:
				v = weather_Fog.a.x; return sizeof(float) * 6;
			// The scattering pair returns 20; the read path a.x is the same as in the 24 group
			// above.
			case ModBit.daySky_Scattering: 
				v = daySky_Scattering.a.x; return sizeof(float) * 5;
			case ModBit.nightSky_Scattering:
				v = nightSky_Scattering.a.x; return sizeof(float) * 5;
			// The next three cases return 16 and the six after them return 12. Only the return
			// value changes from group to group, never the field that is read.
			case ModBit.daySky_LightIntensity: 
				v = daySky_LightIntensity.a.x; return sizeof(float) * 4;
			case ModBit.nightSky_LightIntensity:
				v = nightSky_LightIntensity.a.x; return sizeof(float) * 4;
			case ModBit.sky_ambientIntensity:
				v = sky_ambientIntensity.a.x; return sizeof(float) * 4;
			case ModBit.cloud_NearSpeed:
				v = cloud_NearSpeed.a.x; return sizeof(float) * 3;
			case ModBit.cloud_Speed:
				v = cloud_Speed.a.x; return sizeof(float) * 3;
			case ModBit.daySky_LightFrequencies:
				v = daySky_LightFrequencies.a.x; return sizeof(float) * 3;
			case ModBit.daySky_Radii:
				v = daySky_Radii.a.x; return sizeof(float) * 3;
			case ModBit.nightSky_LightFrequencies:
				v = nightSky_LightFrequencies.a.x; return sizeof(float) * 3;
			case ModBit.nightSky_Radii:
				v = nightSky_Radii.a.x; return sizeof(float) * 3;
			// From here the time-of-day members are read through morning instead of a.x, and the
			// return drops to sizeof(float), which is 4.
			case ModBit.cloud_Cover:
				v = cloud_Cover.morning; return sizeof(float);
			case ModBit.cloud_GlowVariance:
				v = cloud_GlowVariance.morning; return sizeof(float);
			case ModBit.cloud_NearCover:
				v = cloud_NearCover.morning; return sizeof(float);
			case ModBit.cloud_NearGlowVariance:
				v = cloud_NearGlowVariance.morning; return sizeof(float);
			case ModBit.cloud_NearPrecipitationLevel:
				v = cloud_NearPrecipitationLevel.morning; return sizeof(float);
			case ModBit.cloud_NearViewDistance:
				v = cloud_NearViewDistance.morning; return sizeof(float);
			case ModBit.cloud_PrecipitationLevel:
				v = cloud_PrecipitationLevel.morning; return sizeof(float);
			case ModBit.cloud_ViewDistance:
				v = cloud_ViewDistance.morning; return sizeof(float);
			// The light-brightness members sit among the time-of-day members and return the same
			// 4, but they read a.x like the vector-like members rather than morning.
			case ModBit.daySky_LightBrightness:
				v = daySky_LightBrightness.a.x; return sizeof(float);
			case ModBit.moon_Size:
				v = moon_Size.morning; return sizeof(float);
			case ModBit.nightSky_LightBrightness:
				v = nightSky_LightBrightness.a.x; return sizeof(float);
			case ModBit.rainCloud_Cover:
				v = rainCloud_Cover.morning; return sizeof(float);
			// The four weather levels read a plain x and return the literal 1 instead of a
			// multiple of sizeof(float). A caller that scales by the return therefore gets 1 here,
			// not the 4 that sizeof(float) would give.
			case ModBit.weather_DropletLevel:
				v = weather_DropletLevel.x; return 1;
			case ModBit.weather_HeavyRainLevel:	
				v = weather_HeavyRainLevel.x; return 1;
			case ModBit.weather_LightningFrequency: 
				v = weather_LightningFrequency.x; return 1;
			case ModBit.weather_LightRainLevel:
				v = weather_LightRainLevel.x; return 1;
			#endregion
			// Any ModBit outside these 30 cases lands here. v must be assigned on every path
			// because it is an out parameter, so it gets 0f. A handled member can also yield 0f,
			// so callers must test the return value, not v: 0 means unhandled, and every handled
			// case returns at least 1.
			default:
				v = 0f;
				return 0;
			}			
		}

		/// <summary>
		/// Writes only v.x, into the same first slot that Get reads. Get called after this overload
		/// on the same instance therefore yields v.x for each of the 30 members. v is passed by ref
		/// but is only read, never assigned, so the caller's variable is unchanged. Because Mod is
		/// a struct, calling this through a copy, such as a value returned from a method, updates
		/// only that copy.
		/// </summary>
		public int Set(ModBit member, ref V1 v){
			switch(member) {
			#region Floats
			case ModBit.cloud_ColorVariance:
				// Each case returns the same value that Get returns for the same member, so a
				// caller may use the result of either call for that member.
				cloud_ColorVariance.i.a.x = v.x; return sizeof(float) * 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.i.a.x = v.x; return sizeof(float) * 6;
			case ModBit.weather_Fog:
				weather_Fog.a.x = v.x; return sizeof(float) * 6;
			case ModBit.daySky_Scattering: 
				daySky_Scattering.a.x = v.x; return sizeof(float) * 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.a.x = v.x; return sizeof(float) * 5;
			case ModBit.daySky_LightIntensity: 
				daySky_LightIntensity.a.x = v.x; return sizeof(float) * 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.a.x = v.x; return sizeof(float) * 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.a.x = v.x; return sizeof(float) * 4;
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.a.x = v.x; return sizeof(float) * 3;
			case ModBit.cloud_Speed:
				cloud_Speed.a.x = v.x; return sizeof(float) * 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.a.x = v.x; return sizeof(float) * 3;
			case ModBit.daySky_Radii:
				daySky_Radii.a.x = v.x; return sizeof(float) * 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.a.x = v.x; return sizeof(float) * 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.a.x = v.x; return sizeof(float) * 3;
			case ModBit.cloud_Cover:
				// From here the time-of-day members are written through morning, mirroring Get;
				// noon and afternoon keep their values.
				cloud_Cover.morning = v.x; return sizeof(float);
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance.morning = v.x; return sizeof(float);
			case ModBit.cloud_NearCover:
				cloud_NearCover.morning = v.x; return sizeof(float);
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance.morning = v.x; return sizeof(float);
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel.morning = v.x; return sizeof(float);
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance.morning = v.x; return sizeof(float);
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel.morning = v.x; return sizeof(float);
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance.morning = v.x; return sizeof(float);
			case ModBit.daySky_LightBrightness:
				daySky_LightBrightness.a.x = v.x; return sizeof(float);
			case ModBit.moon_Size:
				moon_Size.morning = v.x; return sizeof(float);
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness.a.x = v.x; return sizeof(float);
			case ModBit.rainCloud_Cover:
				rainCloud_Cover.morning = v.x; return sizeof(float);
			case ModBit.weather_DropletLevel:
				// Only x is written for the weather levels, and the return is 1 as in Get.
				weather_DropletLevel.x = v.x; return 1;
			case ModBit.weather_HeavyRainLevel:	
				weather_HeavyRainLevel.x = v.x; return 1;
			case ModBit.weather_LightningFrequency: 
				weather_LightningFrequency.x = v.x; return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel.x = v.x; return 1;
			#endregion
			// Unhandled members leave the instance unchanged and return 0, matching the 0 from
			// Get.
			default:
				return 0;
			}			
		}

		/// <summary>
		/// Same cases and returns as the ref V1 overload, but v arrives by value, so a caller can
		/// pass an expression that is not a variable. A change to any case here needs the same
		/// change in the ref overload to keep the two in step.
		/// </summary>
		public int Set(ModBit member, V1 v){
			switch(member) {
			#region Floats
			case ModBit.cloud_ColorVariance:
				// As in the ref form, the colour-variance members are reached through i before
				// a.x.
				cloud_ColorVariance.i.a.x = v.x; return sizeof(float) * 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.i.a.x = v.x; return sizeof(float) * 6;
			case ModBit.weather_Fog:
				weather_Fog.a.x = v.x; return sizeof(float) * 6;
			case ModBit.daySky_Scattering: 
				daySky_Scattering.a.x = v.x; return sizeof(float) * 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.a.x = v.x; return sizeof(float) * 5;
			case ModBit.daySky_LightIntensity: 
				daySky_LightIntensity.a.x = v.x; return sizeof(float) * 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.a.x = v.x; return sizeof(float) * 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.a.x = v.x; return sizeof(float) * 4;
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.a.x = v.x; return sizeof(float) * 3;
			case ModBit.cloud_Speed:
				cloud_Speed.a.x = v.x; return sizeof(float) * 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.a.x = v.x; return sizeof(float) * 3;
			case ModBit.daySky_Radii:
				daySky_Radii.a.x = v.x; return sizeof(float) * 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.a.x = v.x; return sizeof(float) * 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.a.x = v.x; return sizeof(float) * 3;
			case ModBit.cloud_Cover:
				cloud_Cover.morning = v.x; return sizeof(float);
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance.morning = v.x; return sizeof(float);
			case ModBit.cloud_NearCover:
				cloud_NearCover.morning = v.x; return sizeof(float);
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance.morning = v.x; return sizeof(float);
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel.morning = v.x; return sizeof(float);
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance.morning = v.x; return sizeof(float);
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel.morning = v.x; return sizeof(float);
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance.morning = v.x; return sizeof(float);
			case ModBit.daySky_LightBrightness:
				daySky_LightBrightness.a.x = v.x; return sizeof(float);
			case ModBit.moon_Size:
				moon_Size.morning = v.x; return sizeof(float);
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness.a.x = v.x; return sizeof(float);
			case ModBit.rainCloud_Cover:
				rainCloud_Cover.morning = v.x; return sizeof(float);
			case ModBit.weather_DropletLevel:
				weather_DropletLevel.x = v.x; return 1;
			case ModBit.weather_HeavyRainLevel:	
				weather_HeavyRainLevel.x = v.x; return 1;
			case ModBit.weather_LightningFrequency: 
				weather_LightningFrequency.x = v.x; return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel.x = v.x; return 1;
			#endregion
			default:
				// Unhandled members change nothing and return 0.
				return 0;
			}			
		}

		/// <summary>
		/// Writes v.x and v.y into the first two slots of the member: a.x and a.y for the
		/// vector-like members, morning and noon for the time-of-day members. The return value is
		/// the same as in the V1 overloads and does not grow with the extra float written;
		/// daySky_LightIntensity still returns 4 * 4 = 16.
		/// </summary>
		public int Set(ModBit member, ref V2 v){
			switch(member) {
			#region Floats
			case ModBit.cloud_ColorVariance:
				// For the colour-variance members both writes go under i, into a.x and then a.y.
				// a.z is left as it was.
				cloud_ColorVariance.i.a.x = v.x; cloud_ColorVariance.i.a.y = v.y; return sizeof(float) * 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.i.a.x = v.x; cloud_NearColorVariance.i.a.y = v.y; return sizeof(float) * 6;
			case ModBit.weather_Fog:
				weather_Fog.a.x = v.x; weather_Fog.a.y = v.y; return sizeof(float) * 6;
			case ModBit.daySky_Scattering: 
				daySky_Scattering.a.x = v.x; daySky_Scattering.a.y = v.y; return sizeof(float) * 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.a.x = v.x; nightSky_Scattering.a.y = v.y; return sizeof(float) * 5;
			case ModBit.daySky_LightIntensity: 
				daySky_LightIntensity.a.x = v.x; daySky_LightIntensity.a.y = v.y; return sizeof(float) * 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.a.x = v.x; nightSky_LightIntensity.a.y = v.y; return sizeof(float) * 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.a.x = v.x; sky_ambientIntensity.a.y = v.y; return sizeof(float) * 4;
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.a.x = v.x; cloud_NearSpeed.a.y = v.y; return sizeof(float) * 3;
			case ModBit.cloud_Speed:
				cloud_Speed.a.x = v.x; cloud_Speed.a.y = v.y; return sizeof(float) * 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.a.x = v.x; daySky_LightFrequencies.a.y = v.y; return sizeof(float) * 3;
			case ModBit.daySky_Radii:
				daySky_Radii.a.x = v.x; daySky_Radii.a.y = v.y; return sizeof(float) * 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.a.x = v.x; nightSky_LightFrequencies.a.y = v.y; return sizeof(float) * 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.a.x = v.x; nightSky_Radii.a.y = v.y; return sizeof(float) * 3;
			case ModBit.cloud_Cover:
				// The time-of-day members take v.x as morning and v.y as noon, and afternoon is
				// left as it was. For example, v.x = 0.2 and v.y = 0.8 leave cloud_Cover.morning =
				// 0.2 and cloud_Cover.noon = 0.8, and the call returns 4.
				cloud_Cover.morning = v.x; cloud_Cover.noon = v.y; return sizeof(float);
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance.morning = v.x; cloud_GlowVariance.noon = v.y; return sizeof(float);
			case ModBit.cloud_NearCover:
				cloud_NearCover.morning = v.x; cloud_NearCover.noon = v.y; return sizeof(float);
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance.morning = v.x; cloud_NearGlowVariance.noon = v.y; return sizeof(float);
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel.morning = v.x; cloud_NearPrecipitationLevel.noon = v.y; return sizeof(float);
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance.morning = v.x; cloud_NearViewDistance.noon = v.y; return sizeof(float);
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel.morning = v.x; cloud_PrecipitationLevel.noon = v.y; return sizeof(float);
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance.morning = v.x; cloud_ViewDistance.noon = v.y; return sizeof(float);
			case ModBit.daySky_LightBrightness:
				// The light-brightness members spread the pair across parts instead of along one:
				// v.x goes to a.x and v.y to b.x. Only the x field of each part changes.
				daySky_LightBrightness.a.x = v.x; daySky_LightBrightness.b.x = v.y; return sizeof(float);
			case ModBit.moon_Size:
				moon_Size.morning = v.x; moon_Size.noon = v.y; return sizeof(float);
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness.a.x = v.x; nightSky_LightBrightness.b.x = v.y; return sizeof(float);
			case ModBit.rainCloud_Cover:
				rainCloud_Cover.morning = v.x; rainCloud_Cover.noon = v.y; return sizeof(float);
			// The weather levels write x only, so v.y is dropped and the effect matches the V1
			// overloads.
			case ModBit.weather_DropletLevel:
				weather_DropletLevel.x = v.x; return 1;
			case ModBit.weather_HeavyRainLevel:	
				weather_HeavyRainLevel.x = v.x; return 1;
			case ModBit.weather_LightningFrequency: 
				weather_LightningFrequency.x = v.x; return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel.x = v.x; return 1;
			#endregion
			default:
				// Unhandled members change nothing and return 0.
				return 0;
			}			
		}
		
		/// <summary>
		/// By-value twin of the ref V2 overload, with identical cases and returns. A caller can
		/// pass a value directly instead of a variable.
		/// </summary>
		public int Set(ModBit member, V2 v){
			switch(member) {
			#region Floats
			case ModBit.cloud_ColorVariance:
				// Mirrors the ref V2 case: both writes go under i, into a.x and a.y.
				cloud_ColorVariance.i.a.x = v.x; cloud_ColorVariance.i.a.y = v.y; return sizeof(float) * 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.i.a.x = v.x; cloud_NearColorVariance.i.a.y = v.y; return sizeof(float) * 6;
			case ModBit.weather_Fog:
				weather_Fog.a.x = v.x; weather_Fog.a.y = v.y; return sizeof(float) * 6;
			case ModBit.daySky_Scattering: 
				daySky_Scattering.a.x = v.x; daySky_Scattering.a.y = v.y; return sizeof(float) * 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.a.x = v.x; nightSky_Scattering.a.y = v.y; return sizeof(float) * 5;
			case ModBit.daySky_LightIntensity: 
				daySky_LightIntensity.a.x = v.x; daySky_LightIntensity.a.y = v.y; return sizeof(float) * 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.a.x = v.x; nightSky_LightIntensity.a.y = v.y; return sizeof(float) * 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.a.x = v.x; sky_ambientIntensity.a.y = v.y; return sizeof(float) * 4;
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.a.x = v.x; cloud_NearSpeed.a.y = v.y; return sizeof(float) * 3;
			case ModBit.cloud_Speed:
				cloud_Speed.a.x = v.x; cloud_Speed.a.y = v.y; return sizeof(float) * 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.a.x = v.x; daySky_LightFrequencies.a.y = v.y; return sizeof(float) * 3;
			case ModBit.daySky_Radii:
				daySky_Radii.a.x = v.x; daySky_Radii.a.y = v.y; return sizeof(float) * 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.a.x = v.x; nightSky_LightFrequencies.a.y = v.y; return sizeof(float) * 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.a.x = v.x; nightSky_Radii.a.y = v.y; return sizeof(float) * 3;
			case ModBit.cloud_Cover:
				cloud_Cover.morning = v.x; cloud_Cover.noon = v.y; return sizeof(float);
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance.morning = v.x; cloud_GlowVariance.noon = v.y; return sizeof(float);
			case ModBit.cloud_NearCover:
				cloud_NearCover.morning = v.x; cloud_NearCover.noon = v.y; return sizeof(float);
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance.morning = v.x; cloud_NearGlowVariance.noon = v.y; return sizeof(float);
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel.morning = v.x; cloud_NearPrecipitationLevel.noon = v.y; return sizeof(float);
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance.morning = v.x; cloud_NearViewDistance.noon = v.y; return sizeof(float);
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel.morning = v.x; cloud_PrecipitationLevel.noon = v.y; return sizeof(float);
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance.morning = v.x; cloud_ViewDistance.noon = v.y; return sizeof(float);
			case ModBit.daySky_LightBrightness:
				// v.x goes to a.x and v.y to b.x, as in the ref form.
				daySky_LightBrightness.a.x = v.x; daySky_LightBrightness.b.x = v.y; return sizeof(float);
			case ModBit.moon_Size:
				moon_Size.morning = v.x; moon_Size.noon = v.y; return sizeof(float);
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness.a.x = v.x; nightSky_LightBrightness.b.x = v.y; return sizeof(float);
			case ModBit.rainCloud_Cover:
				rainCloud_Cover.morning = v.x; rainCloud_Cover.noon = v.y; return sizeof(float);
			case ModBit.weather_DropletLevel:
				// Only x is written and v.y is ignored, as in the ref form.
				weather_DropletLevel.x = v.x; return 1;
			case ModBit.weather_HeavyRainLevel:	
				weather_HeavyRainLevel.x = v.x; return 1;
			case ModBit.weather_LightningFrequency: 
				weather_LightningFrequency.x = v.x; return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel.x = v.x; return 1;
			#endregion
			default:
				// Unhandled members change nothing and return 0.
				return 0;
			}			
		}

		/// <summary>
		/// Writes v.x, v.y and v.z into the first three slots: a.x, a.y and a.z for the vector-like
		/// members, morning, noon and afternoon for the time-of-day members, and a.x, b.x and c.x
		/// for light brightness. For example, v = (1, 2, 3) with moon_Size leaves morning = 1, noon
		/// = 2 and afternoon = 3 and returns 4.
		/// </summary>
		public int Set(ModBit member, ref V3 v){
			switch(member) {
			#region Floats
			case ModBit.cloud_ColorVariance:
				// Only i.a.x, i.a.y and i.a.z are written, yet the return is still 4 * 6 = 24. The
				// result therefore reports a fixed value per member, not how many floats this call
				// changed.
				cloud_ColorVariance.i.a.x = v.x; cloud_ColorVariance.i.a.y = v.y; cloud_ColorVariance.i.a.z = v.z; return sizeof(float) * 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.i.a.x = v.x; cloud_NearColorVariance.i.a.y = v.y; cloud_NearColorVariance.i.a.z = v.z; return sizeof(float) * 6;
			case ModBit.weather_Fog:
				weather_Fog.a.x = v.x; weather_Fog.a.y = v.y; weather_Fog.a.z = v.z; return sizeof(float) * 6;
			case ModBit.daySky_Scattering: 
				daySky_Scattering.a.x = v.x; daySky_Scattering.a.y = v.y; daySky_Scattering.a.z = v.z; return sizeof(float) * 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.a.x = v.x; nightSky_Scattering.a.y = v.y; nightSky_Scattering.a.z = v.z; return sizeof(float) * 5;
			case ModBit.daySky_LightIntensity: 
				daySky_LightIntensity.a.x = v.x; daySky_LightIntensity.a.y = v.y; daySky_LightIntensity.a.z = v.z; return sizeof(float) * 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.a.x = v.x; nightSky_LightIntensity.a.y = v.y; nightSky_LightIntensity.a.z = v.z; return sizeof(float) * 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.a.x = v.x; sky_ambientIntensity.a.y = v.y; sky_ambientIntensity.a.z = v.z; return sizeof(float) * 4;
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.a.x = v.x; cloud_NearSpeed.a.y = v.y; cloud_NearSpeed.a.z = v.z; return sizeof(float) * 3;
			case ModBit.cloud_Speed:
				cloud_Speed.a.x = v.x; cloud_Speed.a.y = v.y; cloud_Speed.a.z = v.z; return sizeof(float) * 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.a.x = v.x; daySky_LightFrequencies.a.y = v.y; daySky_LightFrequencies.a.z = v.z; return sizeof(float) * 3;
			case ModBit.daySky_Radii:
				daySky_Radii.a.x = v.x; daySky_Radii.a.y = v.y; daySky_Radii.a.z = v.z; return sizeof(float) * 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.a.x = v.x; nightSky_LightFrequencies.a.y = v.y; nightSky_LightFrequencies.a.z = v.z; return sizeof(float) * 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.a.x = v.x; nightSky_Radii.a.y = v.y; nightSky_Radii.a.z = v.z; return sizeof(float) * 3;
			case ModBit.cloud_Cover:
				// The time-of-day members now also receive v.z as afternoon, completing the three
				// slots this overload can reach.
				cloud_Cover.morning = v.x; cloud_Cover.noon = v.y; cloud_Cover.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance.morning = v.x; cloud_GlowVariance.noon = v.y; cloud_GlowVariance.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_NearCover:
				cloud_NearCover.morning = v.x; cloud_NearCover.noon = v.y; cloud_NearCover.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance.morning = v.x; cloud_NearGlowVariance.noon = v.y; cloud_NearGlowVariance.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel.morning = v.x; cloud_NearPrecipitationLevel.noon = v.y; cloud_NearPrecipitationLevel.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance.morning = v.x; cloud_NearViewDistance.noon = v.y; cloud_NearViewDistance.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel.morning = v.x; cloud_PrecipitationLevel.noon = v.y; cloud_PrecipitationLevel.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance.morning = v.x; cloud_ViewDistance.noon = v.y; cloud_ViewDistance.afternoon = v.z; return sizeof(float);
			case ModBit.daySky_LightBrightness:
				// Light brightness takes one float from each of a, b and c, in that order, so v.z
				// lands in c.x.
				daySky_LightBrightness.a.x = v.x; daySky_LightBrightness.b.x = v.y; daySky_LightBrightness.c.x = v.z; return sizeof(float);
			case ModBit.moon_Size:
				moon_Size.morning = v.x; moon_Size.noon = v.y; moon_Size.afternoon = v.z; return sizeof(float);
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness.a.x = v.x; nightSky_LightBrightness.b.x = v.y; nightSky_LightBrightness.c.x = v.z; return sizeof(float);
			case ModBit.rainCloud_Cover:
				rainCloud_Cover.morning = v.x; rainCloud_Cover.noon = v.y; rainCloud_Cover.afternoon = v.z; return sizeof(float);
			// v.y and v.z are dropped for the weather levels; only x changes and the return stays
			// 1.
			case ModBit.weather_DropletLevel:
				weather_DropletLevel.x = v.x; return 1;
			case ModBit.weather_HeavyRainLevel:	
				weather_HeavyRainLevel.x = v.x; return 1;
			case ModBit.weather_LightningFrequency: 
				weather_LightningFrequency.x = v.x; return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel.x = v.x; return 1;
			#endregion
			default:
				// Unhandled members change nothing and return 0, as in every other overload.
				return 0;
			}			
		}		

		/// <summary>
		/// By-value twin of the ref V3 overload, with the same cases, write order and returns. A
		/// caller can pass an expression directly instead of an assignable variable.
		/// </summary>
		public int Set(ModBit member, V3 v){
			switch(member) {
			#region Floats
			case ModBit.cloud_ColorVariance:
				// Same path as the ref form: three writes under i and a return of 24.
				cloud_ColorVariance.i.a.x = v.x; cloud_ColorVariance.i.a.y = v.y; cloud_ColorVariance.i.a.z = v.z; return sizeof(float) * 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.i.a.x = v.x; cloud_NearColorVariance.i.a.y = v.y; cloud_NearColorVariance.i.a.z = v.z; return sizeof(float) * 6;
			case ModBit.weather_Fog:
				weather_Fog.a.x = v.x; weather_Fog.a.y = v.y; weather_Fog.a.z = v.z; return sizeof(float) * 6;
			case ModBit.daySky_Scattering: 
				daySky_Scattering.a.x = v.x; daySky_Scattering.a.y = v.y; daySky_Scattering.a.z = v.z; return sizeof(float) * 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.a.x = v.x; nightSky_Scattering.a.y = v.y; nightSky_Scattering.a.z = v.z; return sizeof(float) * 5;
			case ModBit.daySky_LightIntensity: 
				daySky_LightIntensity.a.x = v.x; daySky_LightIntensity.a.y = v.y; daySky_LightIntensity.a.z = v.z; return sizeof(float) * 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.a.x = v.x; nightSky_LightIntensity.a.y = v.y; nightSky_LightIntensity.a.z = v.z; return sizeof(float) * 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.a.x = v.x; sky_ambientIntensity.a.y = v.y; sky_ambientIntensity.a.z = v.z; return sizeof(float) * 4;
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.a.x = v.x; cloud_NearSpeed.a.y = v.y; cloud_NearSpeed.a.z = v.z; return sizeof(float) * 3;
			case ModBit.cloud_Speed:
				cloud_Speed.a.x = v.x; cloud_Speed.a.y = v.y; cloud_Speed.a.z = v.z; return sizeof(float) * 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.a.x = v.x; daySky_LightFrequencies.a.y = v.y; daySky_LightFrequencies.a.z = v.z; return sizeof(float) * 3;
			case ModBit.daySky_Radii:
				daySky_Radii.a.x = v.x; daySky_Radii.a.y = v.y; daySky_Radii.a.z = v.z; return sizeof(float) * 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.a.x = v.x; nightSky_LightFrequencies.a.y = v.y; nightSky_LightFrequencies.a.z = v.z; return sizeof(float) * 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.a.x = v.x; nightSky_Radii.a.y = v.y; nightSky_Radii.a.z = v.z; return sizeof(float) * 3;
			case ModBit.cloud_Cover:
				cloud_Cover.morning = v.x; cloud_Cover.noon = v.y; cloud_Cover.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance.morning = v.x; cloud_GlowVariance.noon = v.y; cloud_GlowVariance.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_NearCover:
				cloud_NearCover.morning = v.x; cloud_NearCover.noon = v.y; cloud_NearCover.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance.morning = v.x; cloud_NearGlowVariance.noon = v.y; cloud_NearGlowVariance.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel.morning = v.x; cloud_NearPrecipitationLevel.noon = v.y; cloud_NearPrecipitationLevel.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance.morning = v.x; cloud_NearViewDistance.noon = v.y; cloud_NearViewDistance.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel.morning = v.x; cloud_PrecipitationLevel.noon = v.y; cloud_PrecipitationLevel.afternoon = v.z; return sizeof(float);
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance.morning = v.x; cloud_ViewDistance.noon = v.y; cloud_ViewDistance.afternoon = v.z; return sizeof(float);
			case ModBit.daySky_LightBrightness:
				// v.x, v.y and v.z go to a.x, b.x and c.x, as in the ref form.
				daySky_LightBrightness.a.x = v.x; daySky_LightBrightness.b.x = v.y; daySky_LightBrightness.c.x = v.z; return sizeof(float);
			case ModBit.moon_Size:
				moon_Size.morning = v.x; moon_Size.noon = v.y; moon_Size.afternoon = v.z; return sizeof(float);
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness.a.x = v.x; nightSky_LightBrightness.b.x = v.y; nightSky_LightBrightness.c.x = v.z; return sizeof(float);
			case ModBit.rainCloud_Cover:
				rainCloud_Cover.morning = v.x; rainCloud_Cover.noon = v.y; rainCloud_Cover.afternoon = v.z; return sizeof(float);
			case ModBit.weather_DropletLevel:
				// Only x is written for the weather levels; v.y and v.z are ignored and the result
				// is 1.
				weather_DropletLevel.x = v.x; return 1;
			case ModBit.weather_HeavyRainLevel:	
				weather_HeavyRainLevel.x = v.x; return 1;
			case ModBit.weather_LightningFrequency: 
				weather_LightningFrequency.x = v.x; return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel.x = v.x; return 1;
			#endregion
			default:
				// Unhandled members change nothing and return 0, as in Get and every other Set
				// overload.
				return 0;
			}			
		}	
	}
}
