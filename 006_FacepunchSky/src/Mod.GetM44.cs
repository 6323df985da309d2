/*
 * Copies one sky or weather setting of Mod, picked by a ModBit value, into a single M44 block of
 * sixteen floats, so settings of many different shapes can be read through one call. Each case
 * writes the setting's components into v row by row, a then b, c and d, each row in x, y, z, w
 * order, and sets every slot it does not fill to zero. The int it returns depends on the setting's
 * shape (24, 20, 16, 12, 4 or 1) and is 0 for a member no case handles.
 */
using UnityEngine;
using Facepunch.Utility;
using uLink;
using Facepunch.Sky.Structs;
namespace Facepunch.Sky
{
	public partial struct Mod
	{
		/// <summary>
		/// All sixteen fields of v are assigned on every path, which C# requires of an out struct
		/// before return; that is why each case writes zeros into the slots it leaves unused, and
		/// callers get zeros rather than leftover values there. The return value is fixed per case
		/// and is not always the number of slots written.
		/// </summary>
		public int Get (ModBit member , out M44 v)
		{
			// Cases are grouped by the layout of the source field; members inside one group differ
			// only in the field they read, so a new member should copy the group whose source
			// shape matches.
			switch (member)
			{
				// The source has parts i, j and k, each with a and b of x, y, z. The copy fills
				// all sixteen slots in order: i.a and i.b give six, j.a and j.b six more, then k.a
				// three and k.b.x one. k.b.y and k.b.z do not fit in v, though the case returns
				// 24.
				case ModBit.cloud_ColorVariance: 
					v.a.x = cloud_ColorVariance.i.a.x;
					v.a.y = cloud_ColorVariance.i.a.y;
					v.a.z = cloud_ColorVariance.i.a.z;
					v.a.w = cloud_ColorVariance.i.b.x;
					v.b.x = cloud_ColorVariance.i.b.y;
					v.b.y = cloud_ColorVariance.i.b.z;
					v.b.z = cloud_ColorVariance.j.a.x;
					v.b.w = cloud_ColorVariance.j.a.y;
					v.c.x = cloud_ColorVariance.j.a.z;
					v.c.y = cloud_ColorVariance.j.b.x;
					v.c.z = cloud_ColorVariance.j.b.y;
					v.c.w = cloud_ColorVariance.j.b.z;
					v.d.x = cloud_ColorVariance.k.a.x;
					v.d.y = cloud_ColorVariance.k.a.y;
					v.d.z = cloud_ColorVariance.k.a.z;
					v.d.w = cloud_ColorVariance.k.b.x;
					// Every slot was set above, so no zero fill is needed in this case.
					return 24;
				case ModBit.cloud_NearColorVariance: 
					v.a.x = cloud_NearColorVariance.i.a.x;
					v.a.y = cloud_NearColorVariance.i.a.y;
					v.a.z = cloud_NearColorVariance.i.a.z;
					v.a.w = cloud_NearColorVariance.i.b.x;
					v.b.x = cloud_NearColorVariance.i.b.y;
					v.b.y = cloud_NearColorVariance.i.b.z;
					v.b.z = cloud_NearColorVariance.j.a.x;
					v.b.w = cloud_NearColorVariance.j.a.y;
					v.c.x = cloud_NearColorVariance.j.a.z;
					v.c.y = cloud_NearColorVariance.j.b.x;
					v.c.z = cloud_NearColorVariance.j.b.y;
					v.c.w = cloud_NearColorVariance.j.b.z;
					v.d.x = cloud_NearColorVariance.k.a.x;
					v.d.y = cloud_NearColorVariance.k.a.y;
					v.d.z = cloud_NearColorVariance.k.a.z;
					v.d.w = cloud_NearColorVariance.k.b.x;
					return 24;
				// The source has parts a, b and c, each with x, y, z, w, u, v. a takes slots a.x
				// through b.y, b takes b.z through c.w, and c.x through c.w fill row d, so c.u and
				// c.v are not carried. This case returns 24.
				case ModBit.weather_Fog: 
					v.a.x = weather_Fog.a.x;
					v.a.y = weather_Fog.a.y;
					v.a.z = weather_Fog.a.z;
					v.a.w = weather_Fog.a.w;
					v.b.x = weather_Fog.a.u;
					v.b.y = weather_Fog.a.v;
					v.b.z = weather_Fog.b.x;
					v.b.w = weather_Fog.b.y;
					v.c.x = weather_Fog.b.z;
					v.c.y = weather_Fog.b.w;
					v.c.z = weather_Fog.b.u;
					v.c.w = weather_Fog.b.v;
					v.d.x = weather_Fog.c.x;
					v.d.y = weather_Fog.c.y;
					v.d.z = weather_Fog.c.z;
					v.d.w = weather_Fog.c.w;
					return 24;
				// Each part here has x, y, z, w, u, so a (five), b (five) and c (five) plus d.x
				// make the sixteen slots; for example source b.x lands in v.b.y because a.u
				// already took v.b.x. The rest of d is not carried, and the case returns 20.
				case ModBit.daySky_Scattering: 
					v.a.x = daySky_Scattering.a.x;
					v.a.y = daySky_Scattering.a.y;
					v.a.z = daySky_Scattering.a.z;
					v.a.w = daySky_Scattering.a.w;
					v.b.x = daySky_Scattering.a.u;
					v.b.y = daySky_Scattering.b.x;
					v.b.z = daySky_Scattering.b.y;
					v.b.w = daySky_Scattering.b.z;
					v.c.x = daySky_Scattering.b.w;
					v.c.y = daySky_Scattering.b.u;
					v.c.z = daySky_Scattering.c.x;
					v.c.w = daySky_Scattering.c.y;
					v.d.x = daySky_Scattering.c.z;
					v.d.y = daySky_Scattering.c.w;
					v.d.z = daySky_Scattering.c.u;
					v.d.w = daySky_Scattering.d.x;
					return 20;
				case ModBit.nightSky_Scattering: 
					v.a.x = nightSky_Scattering.a.x;
					v.a.y = nightSky_Scattering.a.y;
					v.a.z = nightSky_Scattering.a.z;
					v.a.w = nightSky_Scattering.a.w;
					v.b.x = nightSky_Scattering.a.u;
					v.b.y = nightSky_Scattering.b.x;
					v.b.z = nightSky_Scattering.b.y;
					v.b.w = nightSky_Scattering.b.z;
					v.c.x = nightSky_Scattering.b.w;
					v.c.y = nightSky_Scattering.b.u;
					v.c.z = nightSky_Scattering.c.x;
					v.c.w = nightSky_Scattering.c.y;
					v.d.x = nightSky_Scattering.c.z;
					v.d.y = nightSky_Scattering.c.w;
					v.d.z = nightSky_Scattering.c.u;
					v.d.w = nightSky_Scattering.d.x;
					return 20;
				// Four-component parts map straight across, source a to row a and so on, filling
				// all sixteen slots with no shifting; the three 16-returning cases share this
				// layout.
				case ModBit.daySky_LightIntensity: 
					v.a.x = daySky_LightIntensity.a.x;
					v.a.y = daySky_LightIntensity.a.y;
					v.a.z = daySky_LightIntensity.a.z;
					v.a.w = daySky_LightIntensity.a.w;
					v.b.x = daySky_LightIntensity.b.x;
					v.b.y = daySky_LightIntensity.b.y;
					v.b.z = daySky_LightIntensity.b.z;
					v.b.w = daySky_LightIntensity.b.w;
					v.c.x = daySky_LightIntensity.c.x;
					v.c.y = daySky_LightIntensity.c.y;
					v.c.z = daySky_LightIntensity.c.z;
					v.c.w = daySky_LightIntensity.c.w;
					v.d.x = daySky_LightIntensity.d.x;
					v.d.y = daySky_LightIntensity.d.y;
					v.d.z = daySky_LightIntensity.d.z;
					v.d.w = daySky_LightIntensity.d.w;
					return 16;
				case ModBit.nightSky_LightIntensity: 
					v.a.x = nightSky_LightIntensity.a.x;
					v.a.y = nightSky_LightIntensity.a.y;
					v.a.z = nightSky_LightIntensity.a.z;
					v.a.w = nightSky_LightIntensity.a.w;
					v.b.x = nightSky_LightIntensity.b.x;
					v.b.y = nightSky_LightIntensity.b.y;
					v.b.z = nightSky_LightIntensity.b.z;
					v.b.w = nightSky_LightIntensity.b.w;
					v.c.x = nightSky_LightIntensity.c.x;
					v.c.y = nightSky_LightIntensity.c.y;
					v.c.z = nightSky_LightIntensity.c.z;
					v.c.w = nightSky_LightIntensity.c.w;
					v.d.x = nightSky_LightIntensity.d.x;
					v.d.y = nightSky_LightIntensity.d.y;
					v.d.z = nightSky_LightIntensity.d.z;
					v.d.w = nightSky_LightIntensity.d.w;
					return 16;
				case ModBit.sky_ambientIntensity: 
					v.a.x = sky_ambientIntensity.a.x;
					v.a.y = sky_ambientIntensity.a.y;
					v.a.z = sky_ambientIntensity.a.z;
					v.a.w = sky_ambientIntensity.a.w;
					v.b.x = sky_ambientIntensity.b.x;
					v.b.y = sky_ambientIntensity.b.y;
					v.b.z = sky_ambientIntensity.b.z;
					v.b.w = sky_ambientIntensity.b.w;
					v.c.x = sky_ambientIntensity.c.x;
					v.c.y = sky_ambientIntensity.c.y;
					v.c.z = sky_ambientIntensity.c.z;
					v.c.w = sky_ambientIntensity.c.w;
					v.d.x = sky_ambientIntensity.d.x;
					v.d.y = sky_ambientIntensity.d.y;
					v.d.z = sky_ambientIntensity.d.z;
					v.d.w = sky_ambientIntensity.d.w;
					return 16;
				// From here through nightSky_Radii the source has parts a to d of x, y, z each,
				// twelve values packed without gaps into rows a, b and c. For example a=(1,2,3)
				// and b=(4,5,6) give v.a=(1,2,3,4) and v.b starting (5,6).
				case ModBit.cloud_NearSpeed: 
					// Row d gets no source value in this layout, so it is zeroed first to complete
					// the out assignment.
					v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = cloud_NearSpeed.a.x;
					v.a.y = cloud_NearSpeed.a.y;
					v.a.z = cloud_NearSpeed.a.z;
					v.a.w = cloud_NearSpeed.b.x;
					v.b.x = cloud_NearSpeed.b.y;
					v.b.y = cloud_NearSpeed.b.z;
					v.b.z = cloud_NearSpeed.c.x;
					v.b.w = cloud_NearSpeed.c.y;
					v.c.x = cloud_NearSpeed.c.z;
					v.c.y = cloud_NearSpeed.d.x;
					v.c.z = cloud_NearSpeed.d.y;
					v.c.w = cloud_NearSpeed.d.z;
					// 12 matches the slots copied into rows a to c.
					return 12;
				case ModBit.cloud_Speed: 
					v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = cloud_Speed.a.x;
					v.a.y = cloud_Speed.a.y;
					v.a.z = cloud_Speed.a.z;
					v.a.w = cloud_Speed.b.x;
					v.b.x = cloud_Speed.b.y;
					v.b.y = cloud_Speed.b.z;
					v.b.z = cloud_Speed.c.x;
					v.b.w = cloud_Speed.c.y;
					v.c.x = cloud_Speed.c.z;
					v.c.y = cloud_Speed.d.x;
					v.c.z = cloud_Speed.d.y;
					v.c.w = cloud_Speed.d.z;
					return 12;
				case ModBit.daySky_LightFrequencies: 
					v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = daySky_LightFrequencies.a.x;
					v.a.y = daySky_LightFrequencies.a.y;
					v.a.z = daySky_LightFrequencies.a.z;
					v.a.w = daySky_LightFrequencies.b.x;
					v.b.x = daySky_LightFrequencies.b.y;
					v.b.y = daySky_LightFrequencies.b.z;
					v.b.z = daySky_LightFrequencies.c.x;
					v.b.w = daySky_LightFrequencies.c.y;
					v.c.x = daySky_LightFrequencies.c.z;
					v.c.y = daySky_LightFrequencies.d.x;
					v.c.z = daySky_LightFrequencies.d.y;
					v.c.w = daySky_LightFrequencies.d.z;
					return 12;
				case ModBit.daySky_Radii: 
					v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = daySky_Radii.a.x;
					v.a.y = daySky_Radii.a.y;
					v.a.z = daySky_Radii.a.z;
					v.a.w = daySky_Radii.b.x;
					v.b.x = daySky_Radii.b.y;
					v.b.y = daySky_Radii.b.z;
					v.b.z = daySky_Radii.c.x;
					v.b.w = daySky_Radii.c.y;
					v.c.x = daySky_Radii.c.z;
					v.c.y = daySky_Radii.d.x;
					v.c.z = daySky_Radii.d.y;
					v.c.w = daySky_Radii.d.z;
					return 12;
				case ModBit.nightSky_LightFrequencies: 
					v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = nightSky_LightFrequencies.a.x;
					v.a.y = nightSky_LightFrequencies.a.y;
					v.a.z = nightSky_LightFrequencies.a.z;
					v.a.w = nightSky_LightFrequencies.b.x;
					v.b.x = nightSky_LightFrequencies.b.y;
					v.b.y = nightSky_LightFrequencies.b.z;
					v.b.z = nightSky_LightFrequencies.c.x;
					v.b.w = nightSky_LightFrequencies.c.y;
					v.c.x = nightSky_LightFrequencies.c.z;
					v.c.y = nightSky_LightFrequencies.d.x;
					v.c.z = nightSky_LightFrequencies.d.y;
					v.c.w = nightSky_LightFrequencies.d.z;
					return 12;
				case ModBit.nightSky_Radii: 
					v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = nightSky_Radii.a.x;
					v.a.y = nightSky_Radii.a.y;
					v.a.z = nightSky_Radii.a.z;
					v.a.w = nightSky_Radii.b.x;
					v.b.x = nightSky_Radii.b.y;
					v.b.y = nightSky_Radii.b.z;
					v.b.z = nightSky_Radii.c.x;
					v.b.w = nightSky_Radii.c.y;
					v.c.x = nightSky_Radii.c.z;
					v.c.y = nightSky_Radii.d.x;
					v.c.z = nightSky_Radii.d.y;
					v.c.w = nightSky_Radii.d.z;
					return 12;
				// Settings with morning, noon, afternoon and midnight values fill only row a in
				// that order. With 0.2, 0.5, 0.4 and 0.1, v.a becomes (0.2, 0.5, 0.4, 0.1), every
				// other slot is 0, and the call returns 4.
				case ModBit.cloud_Cover: 
					// Rows b, c and d are cleared before row a is written; the chained assignment
					// sets all twelve to zero in one statement.
					v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = cloud_Cover.morning;
					v.a.y = cloud_Cover.noon;
					v.a.z = cloud_Cover.afternoon;
					v.a.w = cloud_Cover.midnight;
					return 4;
				case ModBit.cloud_GlowVariance: 
					v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = cloud_GlowVariance.morning;
					v.a.y = cloud_GlowVariance.noon;
					v.a.z = cloud_GlowVariance.afternoon;
					v.a.w = cloud_GlowVariance.midnight;
					return 4;
				case ModBit.cloud_NearCover: 
					v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = cloud_NearCover.morning;
					v.a.y = cloud_NearCover.noon;
					v.a.z = cloud_NearCover.afternoon;
					v.a.w = cloud_NearCover.midnight;
					return 4;
				case ModBit.cloud_NearGlowVariance: 
					v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = cloud_NearGlowVariance.morning;
					v.a.y = cloud_NearGlowVariance.noon;
					v.a.z = cloud_NearGlowVariance.afternoon;
					v.a.w = cloud_NearGlowVariance.midnight;
					return 4;
				case ModBit.cloud_NearPrecipitationLevel: 
					v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = cloud_NearPrecipitationLevel.morning;
					v.a.y = cloud_NearPrecipitationLevel.noon;
					v.a.z = cloud_NearPrecipitationLevel.afternoon;
					v.a.w = cloud_NearPrecipitationLevel.midnight;
					return 4;
				case ModBit.cloud_NearViewDistance: 
					v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = cloud_NearViewDistance.morning;
					v.a.y = cloud_NearViewDistance.noon;
					v.a.z = cloud_NearViewDistance.afternoon;
					v.a.w = cloud_NearViewDistance.midnight;
					return 4;
				case ModBit.cloud_PrecipitationLevel: 
					v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = cloud_PrecipitationLevel.morning;
					v.a.y = cloud_PrecipitationLevel.noon;
					v.a.z = cloud_PrecipitationLevel.afternoon;
					v.a.w = cloud_PrecipitationLevel.midnight;
					return 4;
				case ModBit.cloud_ViewDistance: 
					v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = cloud_ViewDistance.morning;
					v.a.y = cloud_ViewDistance.noon;
					v.a.z = cloud_ViewDistance.afternoon;
					v.a.w = cloud_ViewDistance.midnight;
					return 4;
				// This setting is read differently from its neighbours: only the x of each of its
				// parts a, b, c and d is taken, giving v.a = (a.x, b.x, c.x, d.x), and any other
				// components of those parts are not carried.
				case ModBit.daySky_LightBrightness: 
					v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = daySky_LightBrightness.a.x;
					v.a.y = daySky_LightBrightness.b.x;
					v.a.z = daySky_LightBrightness.c.x;
					v.a.w = daySky_LightBrightness.d.x;
					return 4;
				// Same four-value row layout as the cover cases: morning, noon, afternoon and
				// midnight go into v.a.x through v.a.w.
				case ModBit.moon_Size: 
					v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = moon_Size.morning;
					v.a.y = moon_Size.noon;
					v.a.z = moon_Size.afternoon;
					v.a.w = moon_Size.midnight;
					return 4;
				// Like daySky_LightBrightness, this takes the first component of each of four
				// parts into row a.
				case ModBit.nightSky_LightBrightness: 
					v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = nightSky_LightBrightness.a.x;
					v.a.y = nightSky_LightBrightness.b.x;
					v.a.z = nightSky_LightBrightness.c.x;
					v.a.w = nightSky_LightBrightness.d.x;
					return 4;
				case ModBit.rainCloud_Cover: 
					v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = rainCloud_Cover.morning;
					v.a.y = rainCloud_Cover.noon;
					v.a.z = rainCloud_Cover.afternoon;
					v.a.w = rainCloud_Cover.midnight;
					return 4;
				// Single-value settings: only the x of the source goes into v.a.x, and the other
				// fifteen slots are zero.
				case ModBit.weather_DropletLevel: 
					// v.a.x is left out of this chain because the next line writes it; all other
					// slots must still be assigned here.
					v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = weather_DropletLevel.x;
					// The return of 1 tells the caller that only v.a.x holds data.
					return 1;
				case ModBit.weather_HeavyRainLevel: 
					v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = weather_HeavyRainLevel.x;
					return 1;
				case ModBit.weather_LightningFrequency: 
					v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = weather_LightningFrequency.x;
					return 1;
				case ModBit.weather_LightRainLevel: 
					v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d.z = v.d.w = 0;
					v.a.x = weather_LightRainLevel.x;
					return 1;
				// A member no case handles is not an error: v comes back all zeros and the return
				// is 0, so callers can test the return value to tell this apart from a real
				// setting whose values happen to be zero.
				default: 
					// All sixteen slots are zeroed here because no copy follows; this statement
					// alone meets the out assignment rule for this path.
					v.a.x = v.a.y = v.a.z = v.a.w = v.b.x = v.b.y = v.b.z = v.b.w = v.c.x = v.c.y = v.c.z = v.c.w = v.d.x = v.d.y = v.d
					.z = v.d.w = 0;
					// 0 is returned only from this default path; every handled member returns at
					// least 1.
					return 0;
				
			}
		}
	}
}
