/*
 * Copies a three-number value, given either as a radii_t or as an rgb_t, into one field of this
 * Mod chosen by a ModBit, and returns a size number for that field. There are four Set overloads:
 * radii_t by reference, radii_t by value, rgb_t by reference and rgb_t by value. All four list the
 * same members in the same order and return the same number for each member. Depending on the
 * member, the three inputs land on x, y and z of one vector, on the morning, noon and afternoon
 * slots, or on the x of three separate vectors. For single-value members, only the first input is
 * kept. An unlisted ModBit changes nothing and returns 0.
 */
using System;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky {
/** The Mod struct is designed for direct manipulation by callers.
 * As such, each variable has been written as its array counterpart,
 * even though it is really more of a daystate4_t or a V4, etc.
 */
public partial struct Mod: IEquatable<Mod> {

	#region utility: 3-dimensional array member setter
	// This tells us that some caller wants to set 3 values at once,
	// given as a radii_t or an rgb_t.
	// Returns the array stride of the member that was set, or 0 if unknown.
	public int Set(ModBit member, ref radii_t v)
	{
		// We can't pass a function reference,
		// so here we have a switch() over every member.
		switch(member)
		{
		// The three members that return 24 come first. cloud_ColorVariance nests its vector one
		// level deeper, under i, so only i.a receives planet, atmosphere and camera, and no other
		// part of the member is assigned.
		case ModBit.cloud_ColorVariance:
			// Because Mod is a struct, these writes change the instance Set was called on. Calling
			// it on a copy, such as a Mod returned from a method, updates only that copy.
			cloud_ColorVariance.i.a.x =v.planet;
			cloud_ColorVariance.i.a.y =v.atmosphere;
			cloud_ColorVariance.i.a.z =v.camera;
			return 24;
		// Same path through i as cloud_ColorVariance, for the near layer, with the same result of
		// 24.
		case ModBit.cloud_NearColorVariance:
			cloud_NearColorVariance.i.a.x =v.planet;
			cloud_NearColorVariance.i.a.y =v.atmosphere;
			cloud_NearColorVariance.i.a.z =v.camera;
			return 24;
		// weather_Fog also returns 24 but holds its vector directly in a, without the extra i
		// level. A change to either layout has to be mirrored in this case and in the three
		// overloads below.
		case ModBit.weather_Fog:
			weather_Fog.a.x =v.planet;
			weather_Fog.a.y =v.atmosphere;
			weather_Fog.a.z =v.camera;
			return 24;
		// The scattering members return 20 and keep the same mapping. For example, v with planet
		// 1, atmosphere 2 and camera 3 leaves a.x = 1, a.y = 2 and a.z = 3 and returns 20.
		case ModBit.daySky_Scattering:
			daySky_Scattering.a.x =v.planet;
			daySky_Scattering.a.y =v.atmosphere;
			daySky_Scattering.a.z =v.camera;
			return 20;
		case ModBit.nightSky_Scattering:
			nightSky_Scattering.a.x =v.planet;
			nightSky_Scattering.a.y =v.atmosphere;
			nightSky_Scattering.a.z =v.camera;
			return 20;
		// The intensity members differ from the ones above only in the number they return, 16; the
		// same three fields are written.
		case ModBit.daySky_LightIntensity:
			daySky_LightIntensity.a.x =v.planet;
			daySky_LightIntensity.a.y =v.atmosphere;
			daySky_LightIntensity.a.z =v.camera;
			return 16;
		case ModBit.nightSky_LightIntensity:
			nightSky_LightIntensity.a.x =v.planet;
			nightSky_LightIntensity.a.y =v.atmosphere;
			nightSky_LightIntensity.a.z =v.camera;
			return 16;
		case ModBit.sky_ambientIntensity:
			sky_ambientIntensity.a.x =v.planet;
			sky_ambientIntensity.a.y =v.atmosphere;
			sky_ambientIntensity.a.z =v.camera;
			return 16;
		// From here down to nightSky_Radii, every case returns 12 and writes a.x, a.y and a.z in
		// that order.
		case ModBit.cloud_NearSpeed:
			cloud_NearSpeed.a.x =v.planet;
			cloud_NearSpeed.a.y =v.atmosphere;
			cloud_NearSpeed.a.z =v.camera;
			return 12;
		case ModBit.cloud_Speed:
			cloud_Speed.a.x =v.planet;
			cloud_Speed.a.y =v.atmosphere;
			cloud_Speed.a.z =v.camera;
			return 12;
		case ModBit.daySky_LightFrequencies:
			daySky_LightFrequencies.a.x =v.planet;
			daySky_LightFrequencies.a.y =v.atmosphere;
			daySky_LightFrequencies.a.z =v.camera;
			return 12;
		case ModBit.daySky_Radii:
			daySky_Radii.a.x =v.planet;
			daySky_Radii.a.y =v.atmosphere;
			daySky_Radii.a.z =v.camera;
			return 12;
		case ModBit.nightSky_LightFrequencies:
			nightSky_LightFrequencies.a.x =v.planet;
			nightSky_LightFrequencies.a.y =v.atmosphere;
			nightSky_LightFrequencies.a.z =v.camera;
			return 12;
		case ModBit.nightSky_Radii:
			nightSky_Radii.a.x =v.planet;
			nightSky_Radii.a.y =v.atmosphere;
			nightSky_Radii.a.z =v.camera;
			return 12;
		// Most cases that return 4 store into named time-of-day slots rather than a vector: planet
		// goes to morning, atmosphere to noon and camera to afternoon.
		case ModBit.cloud_Cover:
			cloud_Cover.morning =v.planet;
			cloud_Cover.noon =v.atmosphere;
			cloud_Cover.afternoon =v.camera;
			return 4;
		case ModBit.cloud_GlowVariance:
			cloud_GlowVariance.morning =v.planet;
			cloud_GlowVariance.noon =v.atmosphere;
			cloud_GlowVariance.afternoon =v.camera;
			return 4;
		case ModBit.cloud_NearCover:
			cloud_NearCover.morning =v.planet;
			cloud_NearCover.noon =v.atmosphere;
			cloud_NearCover.afternoon =v.camera;
			return 4;
		case ModBit.cloud_NearGlowVariance:
			cloud_NearGlowVariance.morning =v.planet;
			cloud_NearGlowVariance.noon =v.atmosphere;
			cloud_NearGlowVariance.afternoon =v.camera;
			return 4;
		case ModBit.cloud_NearPrecipitationLevel:
			cloud_NearPrecipitationLevel.morning =v.planet;
			cloud_NearPrecipitationLevel.noon =v.atmosphere;
			cloud_NearPrecipitationLevel.afternoon =v.camera;
			return 4;
		case ModBit.cloud_NearViewDistance:
			cloud_NearViewDistance.morning =v.planet;
			cloud_NearViewDistance.noon =v.atmosphere;
			cloud_NearViewDistance.afternoon =v.camera;
			return 4;
		case ModBit.cloud_PrecipitationLevel:
			cloud_PrecipitationLevel.morning =v.planet;
			cloud_PrecipitationLevel.noon =v.atmosphere;
			cloud_PrecipitationLevel.afternoon =v.camera;
			return 4;
		case ModBit.cloud_ViewDistance:
			cloud_ViewDistance.morning =v.planet;
			cloud_ViewDistance.noon =v.atmosphere;
			cloud_ViewDistance.afternoon =v.camera;
			return 4;
		// LightBrightness is the odd one in the 4 group. Each input goes to the x of a different
		// vector (a, b and c), and no other component of those vectors is assigned.
		case ModBit.daySky_LightBrightness:
			daySky_LightBrightness.a.x =v.planet;
			daySky_LightBrightness.b.x =v.atmosphere;
			daySky_LightBrightness.c.x =v.camera;
			return 4;
		case ModBit.moon_Size:
			moon_Size.morning =v.planet;
			moon_Size.noon =v.atmosphere;
			moon_Size.afternoon =v.camera;
			return 4;
		case ModBit.nightSky_LightBrightness:
			nightSky_LightBrightness.a.x =v.planet;
			nightSky_LightBrightness.b.x =v.atmosphere;
			nightSky_LightBrightness.c.x =v.camera;
			return 4;
		case ModBit.rainCloud_Cover:
			rainCloud_Cover.morning =v.planet;
			rainCloud_Cover.noon =v.atmosphere;
			rainCloud_Cover.afternoon =v.camera;
			return 4;
		// The last four members take a single value. Only v.planet is stored into x and 1 is
		// returned; atmosphere and camera are dropped without any signal to the caller.
		case ModBit.weather_DropletLevel:
			weather_DropletLevel.x =v.planet;
			return 1;
		case ModBit.weather_HeavyRainLevel:
			weather_HeavyRainLevel.x =v.planet;
			return 1;
		case ModBit.weather_LightningFrequency:
			weather_LightningFrequency.x =v.planet;
			return 1;
		case ModBit.weather_LightRainLevel:
			weather_LightRainLevel.x =v.planet;
			return 1;
		// Any ModBit without a case falls through to here, including enum members that were never
		// added to these switches. Nothing is written, and 0 lets the caller tell the value was
		// not stored.
		default:
			return 0;
		}
	}
	// clone of the function above, taking the value by copy
	public int Set(ModBit member, radii_t v)
	{
		// Same table as the ref overload, entry for entry. The bodies are separate copies, so
		// adding or changing a member means editing this one, the ref one and both rgb_t versions
		// below.
		switch(member)
		{
		case ModBit.cloud_ColorVariance:
			cloud_ColorVariance.i.a.x =v.planet;
			cloud_ColorVariance.i.a.y =v.atmosphere;
			cloud_ColorVariance.i.a.z =v.camera;
			return 24;
		case ModBit.cloud_NearColorVariance:
			cloud_NearColorVariance.i.a.x =v.planet;
			cloud_NearColorVariance.i.a.y =v.atmosphere;
			cloud_NearColorVariance.i.a.z =v.camera;
			return 24;
		case ModBit.weather_Fog:
			weather_Fog.a.x =v.planet;
			weather_Fog.a.y =v.atmosphere;
			weather_Fog.a.z =v.camera;
			return 24;
		case ModBit.daySky_Scattering:
			daySky_Scattering.a.x =v.planet;
			daySky_Scattering.a.y =v.atmosphere;
			daySky_Scattering.a.z =v.camera;
			return 20;
		case ModBit.nightSky_Scattering:
			nightSky_Scattering.a.x =v.planet;
			nightSky_Scattering.a.y =v.atmosphere;
			nightSky_Scattering.a.z =v.camera;
			return 20;
		// Intensity members return 16 here as well; the returned numbers must stay identical
		// across the overloads for callers to rely on them.
		case ModBit.daySky_LightIntensity:
			daySky_LightIntensity.a.x =v.planet;
			daySky_LightIntensity.a.y =v.atmosphere;
			daySky_LightIntensity.a.z =v.camera;
			return 16;
		case ModBit.nightSky_LightIntensity:
			nightSky_LightIntensity.a.x =v.planet;
			nightSky_LightIntensity.a.y =v.atmosphere;
			nightSky_LightIntensity.a.z =v.camera;
			return 16;
		case ModBit.sky_ambientIntensity:
			sky_ambientIntensity.a.x =v.planet;
			sky_ambientIntensity.a.y =v.atmosphere;
			sky_ambientIntensity.a.z =v.camera;
			return 16;
		case ModBit.cloud_NearSpeed:
			cloud_NearSpeed.a.x =v.planet;
			cloud_NearSpeed.a.y =v.atmosphere;
			cloud_NearSpeed.a.z =v.camera;
			return 12;
		case ModBit.cloud_Speed:
			cloud_Speed.a.x =v.planet;
			cloud_Speed.a.y =v.atmosphere;
			cloud_Speed.a.z =v.camera;
			return 12;
		case ModBit.daySky_LightFrequencies:
			daySky_LightFrequencies.a.x =v.planet;
			daySky_LightFrequencies.a.y =v.atmosphere;
			daySky_LightFrequencies.a.z =v.camera;
			return 12;
		case ModBit.daySky_Radii:
			daySky_Radii.a.x =v.planet;
			daySky_Radii.a.y =v.atmosphere;
			daySky_Radii.a.z =v.camera;
			return 12;
		case ModBit.nightSky_LightFrequencies:
			nightSky_LightFrequencies.a.x =v.planet;
			nightSky_LightFrequencies.a.y =v.atmosphere;
			nightSky_LightFrequencies.a.z =v.camera;
			return 12;
		case ModBit.nightSky_Radii:
			nightSky_Radii.a.x =v.planet;
			nightSky_Radii.a.y =v.atmosphere;
			nightSky_Radii.a.z =v.camera;
			return 12;
		// Same time-of-day mapping as the ref version: planet to morning, atmosphere to noon,
		// camera to afternoon.
		case ModBit.cloud_Cover:
			cloud_Cover.morning =v.planet;
			cloud_Cover.noon =v.atmosphere;
			cloud_Cover.afternoon =v.camera;
			return 4;
		case ModBit.cloud_GlowVariance:
			cloud_GlowVariance.morning =v.planet;
			cloud_GlowVariance.noon =v.atmosphere;
			cloud_GlowVariance.afternoon =v.camera;
			return 4;
		case ModBit.cloud_NearCover:
			cloud_NearCover.morning =v.planet;
			cloud_NearCover.noon =v.atmosphere;
			cloud_NearCover.afternoon =v.camera;
			return 4;
		case ModBit.cloud_NearGlowVariance:
			cloud_NearGlowVariance.morning =v.planet;
			cloud_NearGlowVariance.noon =v.atmosphere;
			cloud_NearGlowVariance.afternoon =v.camera;
			return 4;
		case ModBit.cloud_NearPrecipitationLevel:
			cloud_NearPrecipitationLevel.morning =v.planet;
			cloud_NearPrecipitationLevel.noon =v.atmosphere;
			cloud_NearPrecipitationLevel.afternoon =v.camera;
			return 4;
		case ModBit.cloud_NearViewDistance:
			cloud_NearViewDistance.morning =v.planet;
			cloud_NearViewDistance.noon =v.atmosphere;
			cloud_NearViewDistance.afternoon =v.camera;
			return 4;
		case ModBit.cloud_PrecipitationLevel:
			cloud_PrecipitationLevel.morning =v.planet;
			cloud_PrecipitationLevel.noon =v.atmosphere;
			cloud_PrecipitationLevel.afternoon =v.camera;
			return 4;
		case ModBit.cloud_ViewDistance:
			cloud_ViewDistance.morning =v.planet;
			cloud_ViewDistance.noon =v.atmosphere;
			cloud_ViewDistance.afternoon =v.camera;
			return 4;
		// As in the ref version, LightBrightness writes a.x, b.x and c.x rather than three
		// components of one vector.
		case ModBit.daySky_LightBrightness:
			daySky_LightBrightness.a.x =v.planet;
			daySky_LightBrightness.b.x =v.atmosphere;
			daySky_LightBrightness.c.x =v.camera;
			return 4;
		case ModBit.moon_Size:
			moon_Size.morning =v.planet;
			moon_Size.noon =v.atmosphere;
			moon_Size.afternoon =v.camera;
			return 4;
		case ModBit.nightSky_LightBrightness:
			nightSky_LightBrightness.a.x =v.planet;
			nightSky_LightBrightness.b.x =v.atmosphere;
			nightSky_LightBrightness.c.x =v.camera;
			return 4;
		case ModBit.rainCloud_Cover:
			rainCloud_Cover.morning =v.planet;
			rainCloud_Cover.noon =v.atmosphere;
			rainCloud_Cover.afternoon =v.camera;
			return 4;
		// The single-value members again keep only v.planet and return 1.
		case ModBit.weather_DropletLevel:
			weather_DropletLevel.x =v.planet;
			return 1;
		case ModBit.weather_HeavyRainLevel:
			weather_HeavyRainLevel.x =v.planet;
			return 1;
		case ModBit.weather_LightningFrequency:
			weather_LightningFrequency.x =v.planet;
			return 1;
		case ModBit.weather_LightRainLevel:
			weather_LightRainLevel.x =v.planet;
			return 1;
		// An unknown member returns 0 with no field written, matching the ref overload.
		default:
			return 0;
		}
	}
	/// <summary>
	/// Counterpart of the radii_t overloads for an rgb_t: r takes the place of planet, g of
	/// atmosphere and b of camera. The same three numbers given as either type therefore produce
	/// the same Mod state and the same result. Being ref, this overload needs an assignable
	/// variable as its argument, and it only reads from that variable.
	/// </summary>
	public int Set(ModBit member, ref rgb_t v)
	{
		switch(member)
		{
		// Example: v with r 0.5, g 0.25 and b 1 leaves cloud_ColorVariance.i.a at x 0.5, y 0.25, z
		// 1 and returns 24.
		case ModBit.cloud_ColorVariance:
			cloud_ColorVariance.i.a.x =v.r;
			cloud_ColorVariance.i.a.y =v.g;
			cloud_ColorVariance.i.a.z =v.b;
			return 24;
		case ModBit.cloud_NearColorVariance:
			cloud_NearColorVariance.i.a.x =v.r;
			cloud_NearColorVariance.i.a.y =v.g;
			cloud_NearColorVariance.i.a.z =v.b;
			return 24;
		// weather_Fog again skips the i level and writes straight into a.
		case ModBit.weather_Fog:
			weather_Fog.a.x =v.r;
			weather_Fog.a.y =v.g;
			weather_Fog.a.z =v.b;
			return 24;
		case ModBit.daySky_Scattering:
			daySky_Scattering.a.x =v.r;
			daySky_Scattering.a.y =v.g;
			daySky_Scattering.a.z =v.b;
			return 20;
		case ModBit.nightSky_Scattering:
			nightSky_Scattering.a.x =v.r;
			nightSky_Scattering.a.y =v.g;
			nightSky_Scattering.a.z =v.b;
			return 20;
		case ModBit.daySky_LightIntensity:
			daySky_LightIntensity.a.x =v.r;
			daySky_LightIntensity.a.y =v.g;
			daySky_LightIntensity.a.z =v.b;
			return 16;
		case ModBit.nightSky_LightIntensity:
			nightSky_LightIntensity.a.x =v.r;
			nightSky_LightIntensity.a.y =v.g;
			nightSky_LightIntensity.a.z =v.b;
			return 16;
		case ModBit.sky_ambientIntensity:
			sky_ambientIntensity.a.x =v.r;
			sky_ambientIntensity.a.y =v.g;
			sky_ambientIntensity.a.z =v.b;
			return 16;
		case ModBit.cloud_NearSpeed:
			cloud_NearSpeed.a.x =v.r;
			cloud_NearSpeed.a.y =v.g;
			cloud_NearSpeed.a.z =v.b;
			return 12;
		case ModBit.cloud_Speed:
			cloud_Speed.a.x =v.r;
			cloud_Speed.a.y =v.g;
			cloud_Speed.a.z =v.b;
			return 12;
		case ModBit.daySky_LightFrequencies:
			daySky_LightFrequencies.a.x =v.r;
			daySky_LightFrequencies.a.y =v.g;
			daySky_LightFrequencies.a.z =v.b;
			return 12;
		case ModBit.daySky_Radii:
			daySky_Radii.a.x =v.r;
			daySky_Radii.a.y =v.g;
			daySky_Radii.a.z =v.b;
			return 12;
		case ModBit.nightSky_LightFrequencies:
			nightSky_LightFrequencies.a.x =v.r;
			nightSky_LightFrequencies.a.y =v.g;
			nightSky_LightFrequencies.a.z =v.b;
			return 12;
		case ModBit.nightSky_Radii:
			nightSky_Radii.a.x =v.r;
			nightSky_Radii.a.y =v.g;
			nightSky_Radii.a.z =v.b;
			return 12;
		// For time-of-day members, r, g and b go to morning, noon and afternoon, so the three
		// channels are spread across three slots rather than kept as one colour.
		case ModBit.cloud_Cover:
			cloud_Cover.morning =v.r;
			cloud_Cover.noon =v.g;
			cloud_Cover.afternoon =v.b;
			return 4;
		case ModBit.cloud_GlowVariance:
			cloud_GlowVariance.morning =v.r;
			cloud_GlowVariance.noon =v.g;
			cloud_GlowVariance.afternoon =v.b;
			return 4;
		case ModBit.cloud_NearCover:
			cloud_NearCover.morning =v.r;
			cloud_NearCover.noon =v.g;
			cloud_NearCover.afternoon =v.b;
			return 4;
		case ModBit.cloud_NearGlowVariance:
			cloud_NearGlowVariance.morning =v.r;
			cloud_NearGlowVariance.noon =v.g;
			cloud_NearGlowVariance.afternoon =v.b;
			return 4;
		case ModBit.cloud_NearPrecipitationLevel:
			cloud_NearPrecipitationLevel.morning =v.r;
			cloud_NearPrecipitationLevel.noon =v.g;
			cloud_NearPrecipitationLevel.afternoon =v.b;
			return 4;
		case ModBit.cloud_NearViewDistance:
			cloud_NearViewDistance.morning =v.r;
			cloud_NearViewDistance.noon =v.g;
			cloud_NearViewDistance.afternoon =v.b;
			return 4;
		case ModBit.cloud_PrecipitationLevel:
			cloud_PrecipitationLevel.morning =v.r;
			cloud_PrecipitationLevel.noon =v.g;
			cloud_PrecipitationLevel.afternoon =v.b;
			return 4;
		case ModBit.cloud_ViewDistance:
			cloud_ViewDistance.morning =v.r;
			cloud_ViewDistance.noon =v.g;
			cloud_ViewDistance.afternoon =v.b;
			return 4;
		// Each channel lands on the x of its own vector: r in a.x, g in b.x and b in c.x.
		case ModBit.daySky_LightBrightness:
			daySky_LightBrightness.a.x =v.r;
			daySky_LightBrightness.b.x =v.g;
			daySky_LightBrightness.c.x =v.b;
			return 4;
		case ModBit.moon_Size:
			moon_Size.morning =v.r;
			moon_Size.noon =v.g;
			moon_Size.afternoon =v.b;
			return 4;
		case ModBit.nightSky_LightBrightness:
			nightSky_LightBrightness.a.x =v.r;
			nightSky_LightBrightness.b.x =v.g;
			nightSky_LightBrightness.c.x =v.b;
			return 4;
		case ModBit.rainCloud_Cover:
			rainCloud_Cover.morning =v.r;
			rainCloud_Cover.noon =v.g;
			rainCloud_Cover.afternoon =v.b;
			return 4;
		// For these four members only the red channel is stored; g and b are discarded and 1 is
		// returned.
		case ModBit.weather_DropletLevel:
			weather_DropletLevel.x =v.r;
			return 1;
		case ModBit.weather_HeavyRainLevel:
			weather_HeavyRainLevel.x =v.r;
			return 1;
		case ModBit.weather_LightningFrequency:
			weather_LightningFrequency.x =v.r;
			return 1;
		case ModBit.weather_LightRainLevel:
			weather_LightRainLevel.x =v.r;
			return 1;
		// A return of 0 means the member has no rgb_t mapping and the Mod is unchanged.
		default:
			return 0;
		}
	}
	/// <summary>
	/// By-value twin of the ref rgb_t overload, with the identical table. Unlike the ref form, it
	/// accepts any rgb_t expression, including a temporary.
	/// </summary>
	public int Set(ModBit member, rgb_t v)
	{
		switch(member)
		{
		// The writes go into the instance the method runs on. On a Mod read out into a copy, only
		// that copy is updated.
		case ModBit.cloud_ColorVariance:
			cloud_ColorVariance.i.a.x =v.r;
			cloud_ColorVariance.i.a.y =v.g;
			cloud_ColorVariance.i.a.z =v.b;
			return 24;
		case ModBit.cloud_NearColorVariance:
			cloud_NearColorVariance.i.a.x =v.r;
			cloud_NearColorVariance.i.a.y =v.g;
			cloud_NearColorVariance.i.a.z =v.b;
			return 24;
		case ModBit.weather_Fog:
			weather_Fog.a.x =v.r;
			weather_Fog.a.y =v.g;
			weather_Fog.a.z =v.b;
			return 24;
		case ModBit.daySky_Scattering:
			daySky_Scattering.a.x =v.r;
			daySky_Scattering.a.y =v.g;
			daySky_Scattering.a.z =v.b;
			return 20;
		case ModBit.nightSky_Scattering:
			nightSky_Scattering.a.x =v.r;
			nightSky_Scattering.a.y =v.g;
			nightSky_Scattering.a.z =v.b;
			return 20;
		// Intensity members return 16 in every overload.
		case ModBit.daySky_LightIntensity:
			daySky_LightIntensity.a.x =v.r;
			daySky_LightIntensity.a.y =v.g;
			daySky_LightIntensity.a.z =v.b;
			return 16;
		case ModBit.nightSky_LightIntensity:
			nightSky_LightIntensity.a.x =v.r;
			nightSky_LightIntensity.a.y =v.g;
			nightSky_LightIntensity.a.z =v.b;
			return 16;
		case ModBit.sky_ambientIntensity:
			sky_ambientIntensity.a.x =v.r;
			sky_ambientIntensity.a.y =v.g;
			sky_ambientIntensity.a.z =v.b;
			return 16;
		case ModBit.cloud_NearSpeed:
			cloud_NearSpeed.a.x =v.r;
			cloud_NearSpeed.a.y =v.g;
			cloud_NearSpeed.a.z =v.b;
			return 12;
		case ModBit.cloud_Speed:
			cloud_Speed.a.x =v.r;
			cloud_Speed.a.y =v.g;
			cloud_Speed.a.z =v.b;
			return 12;
		case ModBit.daySky_LightFrequencies:
			daySky_LightFrequencies.a.x =v.r;
			daySky_LightFrequencies.a.y =v.g;
			daySky_LightFrequencies.a.z =v.b;
			return 12;
		case ModBit.daySky_Radii:
			daySky_Radii.a.x =v.r;
			daySky_Radii.a.y =v.g;
			daySky_Radii.a.z =v.b;
			return 12;
		case ModBit.nightSky_LightFrequencies:
			nightSky_LightFrequencies.a.x =v.r;
			nightSky_LightFrequencies.a.y =v.g;
			nightSky_LightFrequencies.a.z =v.b;
			return 12;
		case ModBit.nightSky_Radii:
			nightSky_Radii.a.x =v.r;
			nightSky_Radii.a.y =v.g;
			nightSky_Radii.a.z =v.b;
			return 12;
		// Time-of-day members: r, g and b go to morning, noon and afternoon, and the result is 4.
		case ModBit.cloud_Cover:
			cloud_Cover.morning =v.r;
			cloud_Cover.noon =v.g;
			cloud_Cover.afternoon =v.b;
			return 4;
		case ModBit.cloud_GlowVariance:
			cloud_GlowVariance.morning =v.r;
			cloud_GlowVariance.noon =v.g;
			cloud_GlowVariance.afternoon =v.b;
			return 4;
		case ModBit.cloud_NearCover:
			cloud_NearCover.morning =v.r;
			cloud_NearCover.noon =v.g;
			cloud_NearCover.afternoon =v.b;
			return 4;
		case ModBit.cloud_NearGlowVariance:
			cloud_NearGlowVariance.morning =v.r;
			cloud_NearGlowVariance.noon =v.g;
			cloud_NearGlowVariance.afternoon =v.b;
			return 4;
		case ModBit.cloud_NearPrecipitationLevel:
			cloud_NearPrecipitationLevel.morning =v.r;
			cloud_NearPrecipitationLevel.noon =v.g;
			cloud_NearPrecipitationLevel.afternoon =v.b;
			return 4;
		case ModBit.cloud_NearViewDistance:
			cloud_NearViewDistance.morning =v.r;
			cloud_NearViewDistance.noon =v.g;
			cloud_NearViewDistance.afternoon =v.b;
			return 4;
		case ModBit.cloud_PrecipitationLevel:
			cloud_PrecipitationLevel.morning =v.r;
			cloud_PrecipitationLevel.noon =v.g;
			cloud_PrecipitationLevel.afternoon =v.b;
			return 4;
		case ModBit.cloud_ViewDistance:
			cloud_ViewDistance.morning =v.r;
			cloud_ViewDistance.noon =v.g;
			cloud_ViewDistance.afternoon =v.b;
			return 4;
		// LightBrightness writes one x per vector, as in the other three overloads.
		case ModBit.daySky_LightBrightness:
			daySky_LightBrightness.a.x =v.r;
			daySky_LightBrightness.b.x =v.g;
			daySky_LightBrightness.c.x =v.b;
			return 4;
		case ModBit.moon_Size:
			moon_Size.morning =v.r;
			moon_Size.noon =v.g;
			moon_Size.afternoon =v.b;
			return 4;
		case ModBit.nightSky_LightBrightness:
			nightSky_LightBrightness.a.x =v.r;
			nightSky_LightBrightness.b.x =v.g;
			nightSky_LightBrightness.c.x =v.b;
			return 4;
		case ModBit.rainCloud_Cover:
			rainCloud_Cover.morning =v.r;
			rainCloud_Cover.noon =v.g;
			rainCloud_Cover.afternoon =v.b;
			return 4;
		// weather_DropletLevel stores v.r alone. With r 0.7, g 0.1 and b 0.1, the member's x
		// becomes 0.7 and the call returns 1.
		case ModBit.weather_DropletLevel:
			weather_DropletLevel.x =v.r;
			return 1;
		case ModBit.weather_HeavyRainLevel:
			weather_HeavyRainLevel.x =v.r;
			return 1;
		case ModBit.weather_LightningFrequency:
			weather_LightningFrequency.x =v.r;
			return 1;
		case ModBit.weather_LightRainLevel:
			weather_LightRainLevel.x =v.r;
			return 1;
		// Unlisted members fall through to 0, leaving every field as it was.
		default:
			return 0;
		}
	}
	#endregion
}
}
