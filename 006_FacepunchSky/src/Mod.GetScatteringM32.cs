/*
 * Copies one selected member of the struct, chosen by a ModBit value, into a fixed-shape output
 * struct. It offers two views: a five-float scattering_t and a six-float M32 made of the vectors a
 * and b. Both overloads handle the same set of members and return the same integer for each. A
 * value of 0 comes back only from the default branch, for any ModBit not listed. Members with
 * fewer components than the output leave the extra slots at zero, so the out value is fully
 * assigned on every path.
 */
using System;

namespace Facepunch.Sky
{
	public partial struct Mod : IEquatable<Mod>
	{
		/// <summary>
		/// Fills a scattering_t by copying up to five floats, in a fixed order, into
		/// rayleighConstant, rayleighScaleDepth, mieConstant, mieAsymmetryFactor and maxDistance.
		/// The source fields are named by the case and have nothing to do with these output names.
		/// Each case writes every output field, either from the member or as 0f, because C#
		/// requires an out struct to be fully assigned before returning. The integer returned
		/// matches the M32 overload for the same member.
		/// </summary>
		public int Get(ModBit member, out Structs.scattering_t v)
		{
			switch (member)
			{
			// Reads through the nested i field: the three components of i.a, then i.b.x and i.b.y.
			// The sixth component, i.b.z, has no slot here; only the M32 overload returns it.
			case ModBit.cloud_ColorVariance:
				v.rayleighConstant = cloud_ColorVariance.i.a.x;
				v.rayleighScaleDepth = cloud_ColorVariance.i.a.y;
				v.mieConstant = cloud_ColorVariance.i.a.z;
				v.mieAsymmetryFactor = cloud_ColorVariance.i.b.x;
				v.maxDistance = cloud_ColorVariance.i.b.y;
				return 24;
			case ModBit.cloud_NearColorVariance:
				v.rayleighConstant = cloud_NearColorVariance.i.a.x;
				v.rayleighScaleDepth = cloud_NearColorVariance.i.a.y;
				v.mieConstant = cloud_NearColorVariance.i.a.z;
				v.mieAsymmetryFactor = cloud_NearColorVariance.i.b.x;
				v.maxDistance = cloud_NearColorVariance.i.b.y;
				return 24;
			// All five values come from the single vector a, in the order x, y, z, w, u. The
			// component a.v is not copied by this overload, although the M32 overload copies it.
			case ModBit.weather_Fog:
				v.rayleighConstant = weather_Fog.a.x;
				v.rayleighScaleDepth = weather_Fog.a.y;
				v.mieConstant = weather_Fog.a.z;
				v.mieAsymmetryFactor = weather_Fog.a.w;
				v.maxDistance = weather_Fog.a.u;
				return 24;
			// Takes the same five components of a as weather_Fog but returns 20 instead of 24. The
			// M32 overload also takes b.x from this member as a sixth value.
			case ModBit.daySky_Scattering:
				v.rayleighConstant = daySky_Scattering.a.x;
				v.rayleighScaleDepth = daySky_Scattering.a.y;
				v.mieConstant = daySky_Scattering.a.z;
				v.mieAsymmetryFactor = daySky_Scattering.a.w;
				v.maxDistance = daySky_Scattering.a.u;
				return 20;
			case ModBit.nightSky_Scattering:
				v.rayleighConstant = nightSky_Scattering.a.x;
				v.rayleighScaleDepth = nightSky_Scattering.a.y;
				v.mieConstant = nightSky_Scattering.a.z;
				v.mieAsymmetryFactor = nightSky_Scattering.a.w;
				v.maxDistance = nightSky_Scattering.a.u;
				return 20;
			// The first four values come from a.x through a.w, and maxDistance takes b.x. The M32
			// overload also copies b.y.
			case ModBit.daySky_LightIntensity:
				v.rayleighConstant = daySky_LightIntensity.a.x;
				v.rayleighScaleDepth = daySky_LightIntensity.a.y;
				v.mieConstant = daySky_LightIntensity.a.z;
				v.mieAsymmetryFactor = daySky_LightIntensity.a.w;
				v.maxDistance = daySky_LightIntensity.b.x;
				return 16;
			case ModBit.nightSky_LightIntensity:
				v.rayleighConstant = nightSky_LightIntensity.a.x;
				v.rayleighScaleDepth = nightSky_LightIntensity.a.y;
				v.mieConstant = nightSky_LightIntensity.a.z;
				v.mieAsymmetryFactor = nightSky_LightIntensity.a.w;
				v.maxDistance = nightSky_LightIntensity.b.x;
				return 16;
			case ModBit.sky_ambientIntensity:
				v.rayleighConstant = sky_ambientIntensity.a.x;
				v.rayleighScaleDepth = sky_ambientIntensity.a.y;
				v.mieConstant = sky_ambientIntensity.a.z;
				v.mieAsymmetryFactor = sky_ambientIntensity.a.w;
				v.maxDistance = sky_ambientIntensity.b.x;
				return 16;
			// From here through nightSky_Radii, each member has the shape a.x, a.y, a.z, b.x, b.y,
			// and each returns 12. b.z is not copied in this overload.
			case ModBit.cloud_NearSpeed:
				v.rayleighConstant = cloud_NearSpeed.a.x;
				v.rayleighScaleDepth = cloud_NearSpeed.a.y;
				v.mieConstant = cloud_NearSpeed.a.z;
				v.mieAsymmetryFactor = cloud_NearSpeed.b.x;
				v.maxDistance = cloud_NearSpeed.b.y;
				return 12;
			case ModBit.cloud_Speed:
				v.rayleighConstant = cloud_Speed.a.x;
				v.rayleighScaleDepth = cloud_Speed.a.y;
				v.mieConstant = cloud_Speed.a.z;
				v.mieAsymmetryFactor = cloud_Speed.b.x;
				v.maxDistance = cloud_Speed.b.y;
				return 12;
			case ModBit.daySky_LightFrequencies:
				v.rayleighConstant = daySky_LightFrequencies.a.x;
				v.rayleighScaleDepth = daySky_LightFrequencies.a.y;
				v.mieConstant = daySky_LightFrequencies.a.z;
				v.mieAsymmetryFactor = daySky_LightFrequencies.b.x;
				v.maxDistance = daySky_LightFrequencies.b.y;
				return 12;
			case ModBit.daySky_Radii:
				v.rayleighConstant = daySky_Radii.a.x;
				v.rayleighScaleDepth = daySky_Radii.a.y;
				v.mieConstant = daySky_Radii.a.z;
				v.mieAsymmetryFactor = daySky_Radii.b.x;
				v.maxDistance = daySky_Radii.b.y;
				return 12;
			case ModBit.nightSky_LightFrequencies:
				v.rayleighConstant = nightSky_LightFrequencies.a.x;
				v.rayleighScaleDepth = nightSky_LightFrequencies.a.y;
				v.mieConstant = nightSky_LightFrequencies.a.z;
				v.mieAsymmetryFactor = nightSky_LightFrequencies.b.x;
				v.maxDistance = nightSky_LightFrequencies.b.y;
				return 12;
			case ModBit.nightSky_Radii:
				v.rayleighConstant = nightSky_Radii.a.x;
				v.rayleighScaleDepth = nightSky_Radii.a.y;
				v.mieConstant = nightSky_Radii.a.z;
				v.mieAsymmetryFactor = nightSky_Radii.b.x;
				v.maxDistance = nightSky_Radii.b.y;
				return 12;
			// Four-value members map morning, noon, afternoon and midnight onto the first four
			// slots, and maxDistance is forced to 0f. For example, cloud_Cover values of morning
			// 0.2, noon 0.5, afternoon 0.4 and midnight 0.1 yield (0.2, 0.5, 0.4, 0.1, 0) and a
			// return of 4.
			case ModBit.cloud_Cover:
				v.maxDistance = 0f;
				v.rayleighConstant = cloud_Cover.morning;
				v.rayleighScaleDepth = cloud_Cover.noon;
				v.mieConstant = cloud_Cover.afternoon;
				v.mieAsymmetryFactor = cloud_Cover.midnight;
				return 4;
			case ModBit.cloud_GlowVariance:
				v.maxDistance = 0f;
				v.rayleighConstant = cloud_GlowVariance.morning;
				v.rayleighScaleDepth = cloud_GlowVariance.noon;
				v.mieConstant = cloud_GlowVariance.afternoon;
				v.mieAsymmetryFactor = cloud_GlowVariance.midnight;
				return 4;
			case ModBit.cloud_NearCover:
				v.maxDistance = 0f;
				v.rayleighConstant = cloud_NearCover.morning;
				v.rayleighScaleDepth = cloud_NearCover.noon;
				v.mieConstant = cloud_NearCover.afternoon;
				v.mieAsymmetryFactor = cloud_NearCover.midnight;
				return 4;
			case ModBit.cloud_NearGlowVariance:
				v.maxDistance = 0f;
				v.rayleighConstant = cloud_NearGlowVariance.morning;
				v.rayleighScaleDepth = cloud_NearGlowVariance.noon;
				v.mieConstant = cloud_NearGlowVariance.afternoon;
				v.mieAsymmetryFactor = cloud_NearGlowVariance.midnight;
				return 4;
			case ModBit.cloud_NearPrecipitationLevel:
				v.maxDistance = 0f;
				v.rayleighConstant = cloud_NearPrecipitationLevel.morning;
				v.rayleighScaleDepth = cloud_NearPrecipitationLevel.noon;
				v.mieConstant = cloud_NearPrecipitationLevel.afternoon;
				v.mieAsymmetryFactor = cloud_NearPrecipitationLevel.midnight;
				return 4;
			case ModBit.cloud_NearViewDistance:
				v.maxDistance = 0f;
				v.rayleighConstant = cloud_NearViewDistance.morning;
				v.rayleighScaleDepth = cloud_NearViewDistance.noon;
				v.mieConstant = cloud_NearViewDistance.afternoon;
				v.mieAsymmetryFactor = cloud_NearViewDistance.midnight;
				return 4;
			case ModBit.cloud_PrecipitationLevel:
				v.maxDistance = 0f;
				v.rayleighConstant = cloud_PrecipitationLevel.morning;
				v.rayleighScaleDepth = cloud_PrecipitationLevel.noon;
				v.mieConstant = cloud_PrecipitationLevel.afternoon;
				v.mieAsymmetryFactor = cloud_PrecipitationLevel.midnight;
				return 4;
			case ModBit.cloud_ViewDistance:
				v.maxDistance = 0f;
				v.rayleighConstant = cloud_ViewDistance.morning;
				v.rayleighScaleDepth = cloud_ViewDistance.noon;
				v.mieConstant = cloud_ViewDistance.afternoon;
				v.mieAsymmetryFactor = cloud_ViewDistance.midnight;
				return 4;
			// Instead of named time slots, this member contributes the x component of each of its
			// four vectors a, b, c and d, in that order.
			case ModBit.daySky_LightBrightness:
				v.maxDistance = 0f;
				v.rayleighConstant = daySky_LightBrightness.a.x;
				v.rayleighScaleDepth = daySky_LightBrightness.b.x;
				v.mieConstant = daySky_LightBrightness.c.x;
				v.mieAsymmetryFactor = daySky_LightBrightness.d.x;
				return 4;
			case ModBit.moon_Size:
				v.maxDistance = 0f;
				v.rayleighConstant = moon_Size.morning;
				v.rayleighScaleDepth = moon_Size.noon;
				v.mieConstant = moon_Size.afternoon;
				v.mieAsymmetryFactor = moon_Size.midnight;
				return 4;
			case ModBit.nightSky_LightBrightness:
				v.maxDistance = 0f;
				v.rayleighConstant = nightSky_LightBrightness.a.x;
				v.rayleighScaleDepth = nightSky_LightBrightness.b.x;
				v.mieConstant = nightSky_LightBrightness.c.x;
				v.mieAsymmetryFactor = nightSky_LightBrightness.d.x;
				return 4;
			case ModBit.rainCloud_Cover:
				v.maxDistance = 0f;
				v.rayleighConstant = rainCloud_Cover.morning;
				v.rayleighScaleDepth = rainCloud_Cover.noon;
				v.mieConstant = rainCloud_Cover.afternoon;
				v.mieAsymmetryFactor = rainCloud_Cover.midnight;
				return 4;
			// Single-value members copy only their x into rayleighConstant, zero the other four
			// fields, and return 1. A stored x of 3.0 therefore produces (3.0, 0, 0, 0, 0).
			case ModBit.weather_DropletLevel:
				v.maxDistance = 0f;
				v.mieAsymmetryFactor = 0f;
				v.mieConstant = 0f;
				v.rayleighScaleDepth = 0f;
				v.rayleighConstant = weather_DropletLevel.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				v.maxDistance = 0f;
				v.mieAsymmetryFactor = 0f;
				v.mieConstant = 0f;
				v.rayleighScaleDepth = 0f;
				v.rayleighConstant = weather_HeavyRainLevel.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				v.maxDistance = 0f;
				v.mieAsymmetryFactor = 0f;
				v.mieConstant = 0f;
				v.rayleighScaleDepth = 0f;
				v.rayleighConstant = weather_LightningFrequency.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				v.maxDistance = 0f;
				v.mieAsymmetryFactor = 0f;
				v.mieConstant = 0f;
				v.rayleighScaleDepth = 0f;
				v.rayleighConstant = weather_LightRainLevel.x;
				return 1;
			// Any ModBit without a case gets all five fields set to zero and a return of 0. Only
			// the return value, not the fields, separates this case from a listed member whose
			// stored values are all zero.
			default:
				v.rayleighConstant = (v.rayleighScaleDepth = (v.mieConstant = (v.mieAsymmetryFactor = (v.maxDistance = 0f))));
				return 0;
			}
		}

		/// <summary>
		/// Fills an M32 with up to six floats, laid out as a.x, a.y, a.z, b.x, b.y, b.z. It covers
		/// the same members with the same return values as the scattering_t overload. Where a
		/// member has a sixth component, this overload carries it in b.z, which the scattering_t
		/// view drops.
		/// </summary>
		public int Get(ModBit member, out Structs.M32 v)
		{
			switch (member)
			{
			// Copies all six components of i.a and i.b across component for component.
			case ModBit.cloud_ColorVariance:
				v.a.x = cloud_ColorVariance.i.a.x;
				v.a.y = cloud_ColorVariance.i.a.y;
				v.a.z = cloud_ColorVariance.i.a.z;
				v.b.x = cloud_ColorVariance.i.b.x;
				v.b.y = cloud_ColorVariance.i.b.y;
				v.b.z = cloud_ColorVariance.i.b.z;
				return 24;
			case ModBit.cloud_NearColorVariance:
				v.a.x = cloud_NearColorVariance.i.a.x;
				v.a.y = cloud_NearColorVariance.i.a.y;
				v.a.z = cloud_NearColorVariance.i.a.z;
				v.b.x = cloud_NearColorVariance.i.b.x;
				v.b.y = cloud_NearColorVariance.i.b.y;
				v.b.z = cloud_NearColorVariance.i.b.z;
				return 24;
			// The first five slots take a.x through a.u, as in the scattering_t overload, and b.z
			// takes the extra a.v.
			case ModBit.weather_Fog:
				v.a.x = weather_Fog.a.x;
				v.a.y = weather_Fog.a.y;
				v.a.z = weather_Fog.a.z;
				v.b.x = weather_Fog.a.w;
				v.b.y = weather_Fog.a.u;
				v.b.z = weather_Fog.a.v;
				return 24;
			// Takes five values from vector a, then b.x of the source as the sixth value in b.z.
			case ModBit.daySky_Scattering:
				v.a.x = daySky_Scattering.a.x;
				v.a.y = daySky_Scattering.a.y;
				v.a.z = daySky_Scattering.a.z;
				v.b.x = daySky_Scattering.a.w;
				v.b.y = daySky_Scattering.a.u;
				v.b.z = daySky_Scattering.b.x;
				return 20;
			case ModBit.nightSky_Scattering:
				v.a.x = nightSky_Scattering.a.x;
				v.a.y = nightSky_Scattering.a.y;
				v.a.z = nightSky_Scattering.a.z;
				v.b.x = nightSky_Scattering.a.w;
				v.b.y = nightSky_Scattering.a.u;
				v.b.z = nightSky_Scattering.b.x;
				return 20;
			// a.x through a.w fill a.xyz and b.x. The source's b.x and b.y then land in the
			// output's b.y and b.z.
			case ModBit.daySky_LightIntensity:
				v.a.x = daySky_LightIntensity.a.x;
				v.a.y = daySky_LightIntensity.a.y;
				v.a.z = daySky_LightIntensity.a.z;
				v.b.x = daySky_LightIntensity.a.w;
				v.b.y = daySky_LightIntensity.b.x;
				v.b.z = daySky_LightIntensity.b.y;
				return 16;
			case ModBit.nightSky_LightIntensity:
				v.a.x = nightSky_LightIntensity.a.x;
				v.a.y = nightSky_LightIntensity.a.y;
				v.a.z = nightSky_LightIntensity.a.z;
				v.b.x = nightSky_LightIntensity.a.w;
				v.b.y = nightSky_LightIntensity.b.x;
				v.b.z = nightSky_LightIntensity.b.y;
				return 16;
			case ModBit.sky_ambientIntensity:
				v.a.x = sky_ambientIntensity.a.x;
				v.a.y = sky_ambientIntensity.a.y;
				v.a.z = sky_ambientIntensity.a.z;
				v.b.x = sky_ambientIntensity.a.w;
				v.b.y = sky_ambientIntensity.b.x;
				v.b.z = sky_ambientIntensity.b.y;
				return 16;
			// This member and the five that follow, through nightSky_Radii, copy a and b component
			// for component.
			case ModBit.cloud_NearSpeed:
				v.a.x = cloud_NearSpeed.a.x;
				v.a.y = cloud_NearSpeed.a.y;
				v.a.z = cloud_NearSpeed.a.z;
				v.b.x = cloud_NearSpeed.b.x;
				v.b.y = cloud_NearSpeed.b.y;
				v.b.z = cloud_NearSpeed.b.z;
				return 12;
			case ModBit.cloud_Speed:
				v.a.x = cloud_Speed.a.x;
				v.a.y = cloud_Speed.a.y;
				v.a.z = cloud_Speed.a.z;
				v.b.x = cloud_Speed.b.x;
				v.b.y = cloud_Speed.b.y;
				v.b.z = cloud_Speed.b.z;
				return 12;
			case ModBit.daySky_LightFrequencies:
				v.a.x = daySky_LightFrequencies.a.x;
				v.a.y = daySky_LightFrequencies.a.y;
				v.a.z = daySky_LightFrequencies.a.z;
				v.b.x = daySky_LightFrequencies.b.x;
				v.b.y = daySky_LightFrequencies.b.y;
				v.b.z = daySky_LightFrequencies.b.z;
				return 12;
			case ModBit.daySky_Radii:
				v.a.x = daySky_Radii.a.x;
				v.a.y = daySky_Radii.a.y;
				v.a.z = daySky_Radii.a.z;
				v.b.x = daySky_Radii.b.x;
				v.b.y = daySky_Radii.b.y;
				v.b.z = daySky_Radii.b.z;
				return 12;
			case ModBit.nightSky_LightFrequencies:
				v.a.x = nightSky_LightFrequencies.a.x;
				v.a.y = nightSky_LightFrequencies.a.y;
				v.a.z = nightSky_LightFrequencies.a.z;
				v.b.x = nightSky_LightFrequencies.b.x;
				v.b.y = nightSky_LightFrequencies.b.y;
				v.b.z = nightSky_LightFrequencies.b.z;
				return 12;
			case ModBit.nightSky_Radii:
				v.a.x = nightSky_Radii.a.x;
				v.a.y = nightSky_Radii.a.y;
				v.a.z = nightSky_Radii.a.z;
				v.b.x = nightSky_Radii.b.x;
				v.b.y = nightSky_Radii.b.y;
				v.b.z = nightSky_Radii.b.z;
				return 12;
			// Clears b first and then overwrites b.x with midnight, so only b.y and b.z stay zero.
			// Clearing after the copies would wipe out the midnight value.
			case ModBit.cloud_Cover:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.x = cloud_Cover.morning;
				v.a.y = cloud_Cover.noon;
				v.a.z = cloud_Cover.afternoon;
				v.b.x = cloud_Cover.midnight;
				return 4;
			case ModBit.cloud_GlowVariance:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.x = cloud_GlowVariance.morning;
				v.a.y = cloud_GlowVariance.noon;
				v.a.z = cloud_GlowVariance.afternoon;
				v.b.x = cloud_GlowVariance.midnight;
				return 4;
			case ModBit.cloud_NearCover:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.x = cloud_NearCover.morning;
				v.a.y = cloud_NearCover.noon;
				v.a.z = cloud_NearCover.afternoon;
				v.b.x = cloud_NearCover.midnight;
				return 4;
			case ModBit.cloud_NearGlowVariance:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.x = cloud_NearGlowVariance.morning;
				v.a.y = cloud_NearGlowVariance.noon;
				v.a.z = cloud_NearGlowVariance.afternoon;
				v.b.x = cloud_NearGlowVariance.midnight;
				return 4;
			case ModBit.cloud_NearPrecipitationLevel:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.x = cloud_NearPrecipitationLevel.morning;
				v.a.y = cloud_NearPrecipitationLevel.noon;
				v.a.z = cloud_NearPrecipitationLevel.afternoon;
				v.b.x = cloud_NearPrecipitationLevel.midnight;
				return 4;
			case ModBit.cloud_NearViewDistance:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.x = cloud_NearViewDistance.morning;
				v.a.y = cloud_NearViewDistance.noon;
				v.a.z = cloud_NearViewDistance.afternoon;
				v.b.x = cloud_NearViewDistance.midnight;
				return 4;
			case ModBit.cloud_PrecipitationLevel:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.x = cloud_PrecipitationLevel.morning;
				v.a.y = cloud_PrecipitationLevel.noon;
				v.a.z = cloud_PrecipitationLevel.afternoon;
				v.b.x = cloud_PrecipitationLevel.midnight;
				return 4;
			case ModBit.cloud_ViewDistance:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.x = cloud_ViewDistance.morning;
				v.a.y = cloud_ViewDistance.noon;
				v.a.z = cloud_ViewDistance.afternoon;
				v.b.x = cloud_ViewDistance.midnight;
				return 4;
			// Fills a.x, a.y, a.z and b.x with the x component of this member's vectors a, b, c
			// and d, and leaves b.y and b.z at zero.
			case ModBit.daySky_LightBrightness:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.x = daySky_LightBrightness.a.x;
				v.a.y = daySky_LightBrightness.b.x;
				v.a.z = daySky_LightBrightness.c.x;
				v.b.x = daySky_LightBrightness.d.x;
				return 4;
			case ModBit.moon_Size:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.x = moon_Size.morning;
				v.a.y = moon_Size.noon;
				v.a.z = moon_Size.afternoon;
				v.b.x = moon_Size.midnight;
				return 4;
			case ModBit.nightSky_LightBrightness:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.x = nightSky_LightBrightness.a.x;
				v.a.y = nightSky_LightBrightness.b.x;
				v.a.z = nightSky_LightBrightness.c.x;
				v.b.x = nightSky_LightBrightness.d.x;
				return 4;
			case ModBit.rainCloud_Cover:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.x = rainCloud_Cover.morning;
				v.a.y = rainCloud_Cover.noon;
				v.a.z = rainCloud_Cover.afternoon;
				v.b.x = rainCloud_Cover.midnight;
				return 4;
			// Clears both vectors and then overwrites a.x. An x of 3.0 gives a = (3.0, 0, 0), b =
			// (0, 0, 0), and a return of 1. Without the clearing, the remaining slots of the out
			// value would be unassigned.
			case ModBit.weather_DropletLevel:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.z = (v.a.y = (v.a.x = 0f));
				v.a.x = weather_DropletLevel.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.z = (v.a.y = (v.a.x = 0f));
				v.a.x = weather_HeavyRainLevel.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.z = (v.a.y = (v.a.x = 0f));
				v.a.x = weather_LightningFrequency.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.z = (v.a.y = (v.a.x = 0f));
				v.a.x = weather_LightRainLevel.x;
				return 1;
			// Unmatched ModBit values give an all-zero M32 and a return of 0, the same as the
			// scattering_t overload.
			default:
				v.b.z = (v.b.y = (v.b.x = 0f));
				v.a.z = (v.a.y = (v.a.x = 0f));
				return 0;
			}
		}
	}
}
