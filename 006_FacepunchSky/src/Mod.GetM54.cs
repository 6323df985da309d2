/*
 * Reads one sky or weather setting of a Mod, picked by a ModBit value, and copies its floats into
 * one fixed-shape M54, so settings of different shapes come back through a single out parameter.
 * The M54 holds twenty float slots in four groups a to d of five components (x, y, z, w, u). Each
 * case packs the setting's components into those slots in order, starting at v.a.x, and sets every
 * slot it does not fill to 0f. The int result is a count that depends on the case taken, and it is
 * 0 for any member the switch does not list.
 */
using System;
using Facepunch.Sky.Structs;
namespace Facepunch.Sky
{
	public partial struct Mod : IEquatable<Mod>
	{
		/// <summary>
		/// Every path assigns all twenty slots of v, as C# requires for a struct out parameter, so
		/// a caller never sees leftover data and unused slots come back as 0f. The possible results
		/// are 24, 20, 16, 12, 4, 1 and 0. For the cases returning 20 or fewer, the count equals
		/// the number of leading slots copied from the setting, so a caller can read that many
		/// values from v.a.x onward.
		/// </summary>
		public int Get(ModBit member, out M54 v)
		{
			// Slot order everywhere is a.x, a.y, a.z, a.w, a.u, then b, c and d in the same
			// pattern. Counting from zero, flattened slot n is group n / 5 and component n % 5.
			// For example, slot 7 is group 1 (b) and component 2 (z).
			switch (member)
			{
			// The source is read as nested groups i, j, k and l, each with halves a and b holding
			// three components, and the values are taken in that nesting order. So i.b.x lands in
			// v.a.w and j.a.x in v.b.y. All twenty slots are written, so this case needs no
			// zeroing, and it returns 24.
			case ModBit.cloud_ColorVariance:
			{
				v.a.x = this.cloud_ColorVariance.i.a.x;
				v.a.y = this.cloud_ColorVariance.i.a.y;
				v.a.z = this.cloud_ColorVariance.i.a.z;
				v.a.w = this.cloud_ColorVariance.i.b.x;
				v.a.u = this.cloud_ColorVariance.i.b.y;
				v.b.x = this.cloud_ColorVariance.i.b.z;
				v.b.y = this.cloud_ColorVariance.j.a.x;
				v.b.z = this.cloud_ColorVariance.j.a.y;
				v.b.w = this.cloud_ColorVariance.j.a.z;
				v.b.u = this.cloud_ColorVariance.j.b.x;
				v.c.x = this.cloud_ColorVariance.j.b.y;
				v.c.y = this.cloud_ColorVariance.j.b.z;
				v.c.z = this.cloud_ColorVariance.k.a.x;
				v.c.w = this.cloud_ColorVariance.k.a.y;
				v.c.u = this.cloud_ColorVariance.k.a.z;
				v.d.x = this.cloud_ColorVariance.k.b.x;
				v.d.y = this.cloud_ColorVariance.k.b.y;
				v.d.z = this.cloud_ColorVariance.k.b.z;
				v.d.w = this.cloud_ColorVariance.l.a.x;
				v.d.u = this.cloud_ColorVariance.l.a.y;
				return 24;
			}
			// Same packing as cloud_ColorVariance, reading cloud_NearColorVariance. The last value
			// copied is l.a.y, which goes into v.d.u.
			case ModBit.cloud_NearColorVariance:
			{
				v.a.x = this.cloud_NearColorVariance.i.a.x;
				v.a.y = this.cloud_NearColorVariance.i.a.y;
				v.a.z = this.cloud_NearColorVariance.i.a.z;
				v.a.w = this.cloud_NearColorVariance.i.b.x;
				v.a.u = this.cloud_NearColorVariance.i.b.y;
				v.b.x = this.cloud_NearColorVariance.i.b.z;
				v.b.y = this.cloud_NearColorVariance.j.a.x;
				v.b.z = this.cloud_NearColorVariance.j.a.y;
				v.b.w = this.cloud_NearColorVariance.j.a.z;
				v.b.u = this.cloud_NearColorVariance.j.b.x;
				v.c.x = this.cloud_NearColorVariance.j.b.y;
				v.c.y = this.cloud_NearColorVariance.j.b.z;
				v.c.z = this.cloud_NearColorVariance.k.a.x;
				v.c.w = this.cloud_NearColorVariance.k.a.y;
				v.c.u = this.cloud_NearColorVariance.k.a.z;
				v.d.x = this.cloud_NearColorVariance.k.b.x;
				v.d.y = this.cloud_NearColorVariance.k.b.y;
				v.d.z = this.cloud_NearColorVariance.k.b.z;
				v.d.w = this.cloud_NearColorVariance.l.a.x;
				v.d.u = this.cloud_NearColorVariance.l.a.y;
				return 24;
			}
			// weather_Fog is read as groups a to d of six components (x, y, z, w, u, v), one more
			// than an M54 group holds. Each source group therefore spills into the next slot
			// group: a.v goes to v.b.x, b.u and b.v go to v.c.x and v.c.y, and d.x and d.y end in
			// v.d.w and v.d.u. The result is 24.
			case ModBit.weather_Fog:
			{
				v.a.x = this.weather_Fog.a.x;
				v.a.y = this.weather_Fog.a.y;
				v.a.z = this.weather_Fog.a.z;
				v.a.w = this.weather_Fog.a.w;
				v.a.u = this.weather_Fog.a.u;
				v.b.x = this.weather_Fog.a.v;
				v.b.y = this.weather_Fog.b.x;
				v.b.z = this.weather_Fog.b.y;
				v.b.w = this.weather_Fog.b.z;
				v.b.u = this.weather_Fog.b.w;
				v.c.x = this.weather_Fog.b.u;
				v.c.y = this.weather_Fog.b.v;
				v.c.z = this.weather_Fog.c.x;
				v.c.w = this.weather_Fog.c.y;
				v.c.u = this.weather_Fog.c.z;
				v.d.x = this.weather_Fog.c.w;
				v.d.y = this.weather_Fog.c.u;
				v.d.z = this.weather_Fog.c.v;
				v.d.w = this.weather_Fog.d.x;
				v.d.u = this.weather_Fog.d.y;
				return 24;
			}
			// The scattering settings have the same five-component groups as M54, so each group
			// maps straight across, a to a through d to d. All twenty slots are used and the count
			// is 20.
			case ModBit.daySky_Scattering:
			{
				v.a.x = this.daySky_Scattering.a.x;
				v.a.y = this.daySky_Scattering.a.y;
				v.a.z = this.daySky_Scattering.a.z;
				v.a.w = this.daySky_Scattering.a.w;
				v.a.u = this.daySky_Scattering.a.u;
				v.b.x = this.daySky_Scattering.b.x;
				v.b.y = this.daySky_Scattering.b.y;
				v.b.z = this.daySky_Scattering.b.z;
				v.b.w = this.daySky_Scattering.b.w;
				v.b.u = this.daySky_Scattering.b.u;
				v.c.x = this.daySky_Scattering.c.x;
				v.c.y = this.daySky_Scattering.c.y;
				v.c.z = this.daySky_Scattering.c.z;
				v.c.w = this.daySky_Scattering.c.w;
				v.c.u = this.daySky_Scattering.c.u;
				v.d.x = this.daySky_Scattering.d.x;
				v.d.y = this.daySky_Scattering.d.y;
				v.d.z = this.daySky_Scattering.d.z;
				v.d.w = this.daySky_Scattering.d.w;
				v.d.u = this.daySky_Scattering.d.u;
				return 20;
			}
			// Same one-to-one group copy as daySky_Scattering, reading the night setting.
			case ModBit.nightSky_Scattering:
			{
				v.a.x = this.nightSky_Scattering.a.x;
				v.a.y = this.nightSky_Scattering.a.y;
				v.a.z = this.nightSky_Scattering.a.z;
				v.a.w = this.nightSky_Scattering.a.w;
				v.a.u = this.nightSky_Scattering.a.u;
				v.b.x = this.nightSky_Scattering.b.x;
				v.b.y = this.nightSky_Scattering.b.y;
				v.b.z = this.nightSky_Scattering.b.z;
				v.b.w = this.nightSky_Scattering.b.w;
				v.b.u = this.nightSky_Scattering.b.u;
				v.c.x = this.nightSky_Scattering.c.x;
				v.c.y = this.nightSky_Scattering.c.y;
				v.c.z = this.nightSky_Scattering.c.z;
				v.c.w = this.nightSky_Scattering.c.w;
				v.c.u = this.nightSky_Scattering.c.u;
				v.d.x = this.nightSky_Scattering.d.x;
				v.d.y = this.nightSky_Scattering.d.y;
				v.d.z = this.nightSky_Scattering.d.z;
				v.d.w = this.nightSky_Scattering.d.w;
				v.d.u = this.nightSky_Scattering.d.u;
				return 20;
			}
			// Light intensity is four groups of four components (x, y, z, w), sixteen values in
			// all. Packed five to a slot group, a.x through a.w fill v.a.x through v.a.w, b.x
			// falls into v.a.u, c.y reaches v.b.u, and the last value d.w ends at v.d.x, the
			// sixteenth slot.
			case ModBit.daySky_LightIntensity:
			{
				// Zeroes the four trailing slots v.d.y through v.d.u, which the sixteen copies
				// below never reach.
				v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)));
				v.a.x = this.daySky_LightIntensity.a.x;
				v.a.y = this.daySky_LightIntensity.a.y;
				v.a.z = this.daySky_LightIntensity.a.z;
				v.a.w = this.daySky_LightIntensity.a.w;
				v.a.u = this.daySky_LightIntensity.b.x;
				v.b.x = this.daySky_LightIntensity.b.y;
				v.b.y = this.daySky_LightIntensity.b.z;
				v.b.z = this.daySky_LightIntensity.b.w;
				v.b.w = this.daySky_LightIntensity.c.x;
				v.b.u = this.daySky_LightIntensity.c.y;
				v.c.x = this.daySky_LightIntensity.c.z;
				v.c.y = this.daySky_LightIntensity.c.w;
				v.c.z = this.daySky_LightIntensity.d.x;
				v.c.w = this.daySky_LightIntensity.d.y;
				v.c.u = this.daySky_LightIntensity.d.z;
				v.d.x = this.daySky_LightIntensity.d.w;
				return 16;
			}
			// Same sixteen-value packing and zeroed tail as daySky_LightIntensity.
			case ModBit.nightSky_LightIntensity:
			{
				v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)));
				v.a.x = this.nightSky_LightIntensity.a.x;
				v.a.y = this.nightSky_LightIntensity.a.y;
				v.a.z = this.nightSky_LightIntensity.a.z;
				v.a.w = this.nightSky_LightIntensity.a.w;
				v.a.u = this.nightSky_LightIntensity.b.x;
				v.b.x = this.nightSky_LightIntensity.b.y;
				v.b.y = this.nightSky_LightIntensity.b.z;
				v.b.z = this.nightSky_LightIntensity.b.w;
				v.b.w = this.nightSky_LightIntensity.c.x;
				v.b.u = this.nightSky_LightIntensity.c.y;
				v.c.x = this.nightSky_LightIntensity.c.z;
				v.c.y = this.nightSky_LightIntensity.c.w;
				v.c.z = this.nightSky_LightIntensity.d.x;
				v.c.w = this.nightSky_LightIntensity.d.y;
				v.c.u = this.nightSky_LightIntensity.d.z;
				v.d.x = this.nightSky_LightIntensity.d.w;
				return 16;
			}
			// sky_ambientIntensity has the same four-by-four shape and packing, and it also
			// returns 16.
			case ModBit.sky_ambientIntensity:
			{
				v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)));
				v.a.x = this.sky_ambientIntensity.a.x;
				v.a.y = this.sky_ambientIntensity.a.y;
				v.a.z = this.sky_ambientIntensity.a.z;
				v.a.w = this.sky_ambientIntensity.a.w;
				v.a.u = this.sky_ambientIntensity.b.x;
				v.b.x = this.sky_ambientIntensity.b.y;
				v.b.y = this.sky_ambientIntensity.b.z;
				v.b.z = this.sky_ambientIntensity.b.w;
				v.b.w = this.sky_ambientIntensity.c.x;
				v.b.u = this.sky_ambientIntensity.c.y;
				v.c.x = this.sky_ambientIntensity.c.z;
				v.c.y = this.sky_ambientIntensity.c.w;
				v.c.z = this.sky_ambientIntensity.d.x;
				v.c.w = this.sky_ambientIntensity.d.y;
				v.c.u = this.sky_ambientIntensity.d.z;
				v.d.x = this.sky_ambientIntensity.d.w;
				return 16;
			}
			// The speed settings are four groups of three components (x, y, z), twelve values
			// ending at v.c.y. For example, a.x to a.z fill v.a.x to v.a.z, b.x and b.y go to
			// v.a.w and v.a.u, b.z goes to v.b.x, and d.z lands in v.c.y.
			case ModBit.cloud_NearSpeed:
			{
				// Zeroes the eight slots from v.c.z through v.d.u (slots 13 to 20), which twelve
				// values leave empty.
				v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))));
				v.a.x = this.cloud_NearSpeed.a.x;
				v.a.y = this.cloud_NearSpeed.a.y;
				v.a.z = this.cloud_NearSpeed.a.z;
				v.a.w = this.cloud_NearSpeed.b.x;
				v.a.u = this.cloud_NearSpeed.b.y;
				v.b.x = this.cloud_NearSpeed.b.z;
				v.b.y = this.cloud_NearSpeed.c.x;
				v.b.z = this.cloud_NearSpeed.c.y;
				v.b.w = this.cloud_NearSpeed.c.z;
				v.b.u = this.cloud_NearSpeed.d.x;
				v.c.x = this.cloud_NearSpeed.d.y;
				v.c.y = this.cloud_NearSpeed.d.z;
				return 12;
			}
			// Same twelve-value packing and zeroed tail as cloud_NearSpeed.
			case ModBit.cloud_Speed:
			{
				v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))));
				v.a.x = this.cloud_Speed.a.x;
				v.a.y = this.cloud_Speed.a.y;
				v.a.z = this.cloud_Speed.a.z;
				v.a.w = this.cloud_Speed.b.x;
				v.a.u = this.cloud_Speed.b.y;
				v.b.x = this.cloud_Speed.b.z;
				v.b.y = this.cloud_Speed.c.x;
				v.b.z = this.cloud_Speed.c.y;
				v.b.w = this.cloud_Speed.c.z;
				v.b.u = this.cloud_Speed.d.x;
				v.c.x = this.cloud_Speed.d.y;
				v.c.y = this.cloud_Speed.d.z;
				return 12;
			}
			// Light frequencies share the four-by-three layout: d.x goes to v.b.u, the tail is
			// zeroed from v.c.z, and the count is 12.
			case ModBit.daySky_LightFrequencies:
			{
				v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))));
				v.a.x = this.daySky_LightFrequencies.a.x;
				v.a.y = this.daySky_LightFrequencies.a.y;
				v.a.z = this.daySky_LightFrequencies.a.z;
				v.a.w = this.daySky_LightFrequencies.b.x;
				v.a.u = this.daySky_LightFrequencies.b.y;
				v.b.x = this.daySky_LightFrequencies.b.z;
				v.b.y = this.daySky_LightFrequencies.c.x;
				v.b.z = this.daySky_LightFrequencies.c.y;
				v.b.w = this.daySky_LightFrequencies.c.z;
				v.b.u = this.daySky_LightFrequencies.d.x;
				v.c.x = this.daySky_LightFrequencies.d.y;
				v.c.y = this.daySky_LightFrequencies.d.z;
				return 12;
			}
			// daySky_Radii is packed exactly like the speeds and light frequencies.
			case ModBit.daySky_Radii:
			{
				v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))));
				v.a.x = this.daySky_Radii.a.x;
				v.a.y = this.daySky_Radii.a.y;
				v.a.z = this.daySky_Radii.a.z;
				v.a.w = this.daySky_Radii.b.x;
				v.a.u = this.daySky_Radii.b.y;
				v.b.x = this.daySky_Radii.b.z;
				v.b.y = this.daySky_Radii.c.x;
				v.b.z = this.daySky_Radii.c.y;
				v.b.w = this.daySky_Radii.c.z;
				v.b.u = this.daySky_Radii.d.x;
				v.c.x = this.daySky_Radii.d.y;
				v.c.y = this.daySky_Radii.d.z;
				return 12;
			}
			// Night light frequencies use the same twelve-slot packing as the day version.
			case ModBit.nightSky_LightFrequencies:
			{
				v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))));
				v.a.x = this.nightSky_LightFrequencies.a.x;
				v.a.y = this.nightSky_LightFrequencies.a.y;
				v.a.z = this.nightSky_LightFrequencies.a.z;
				v.a.w = this.nightSky_LightFrequencies.b.x;
				v.a.u = this.nightSky_LightFrequencies.b.y;
				v.b.x = this.nightSky_LightFrequencies.b.z;
				v.b.y = this.nightSky_LightFrequencies.c.x;
				v.b.z = this.nightSky_LightFrequencies.c.y;
				v.b.w = this.nightSky_LightFrequencies.c.z;
				v.b.u = this.nightSky_LightFrequencies.d.x;
				v.c.x = this.nightSky_LightFrequencies.d.y;
				v.c.y = this.nightSky_LightFrequencies.d.z;
				return 12;
			}
			// nightSky_Radii matches daySky_Radii slot for slot.
			case ModBit.nightSky_Radii:
			{
				v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))));
				v.a.x = this.nightSky_Radii.a.x;
				v.a.y = this.nightSky_Radii.a.y;
				v.a.z = this.nightSky_Radii.a.z;
				v.a.w = this.nightSky_Radii.b.x;
				v.a.u = this.nightSky_Radii.b.y;
				v.b.x = this.nightSky_Radii.b.z;
				v.b.y = this.nightSky_Radii.c.x;
				v.b.z = this.nightSky_Radii.c.y;
				v.b.w = this.nightSky_Radii.c.z;
				v.b.u = this.nightSky_Radii.d.x;
				v.c.x = this.nightSky_Radii.d.y;
				v.c.y = this.nightSky_Radii.d.z;
				return 12;
			}
			// Time-of-day settings supply four named values, copied in the fixed order morning,
			// noon, afternoon, midnight into v.a.x through v.a.w. The sixteen slots from v.a.u
			// onward are zeroed, and the count is 4.
			case ModBit.cloud_Cover:
			{
				v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))));
				v.a.x = this.cloud_Cover.morning;
				v.a.y = this.cloud_Cover.noon;
				v.a.z = this.cloud_Cover.afternoon;
				v.a.w = this.cloud_Cover.midnight;
				return 4;
			}
			// Each cloud setting from here to cloud_ViewDistance uses the same four-slot order.
			// Code that reads v.a.x as the morning value relies on every one of these cases
			// keeping that order.
			case ModBit.cloud_GlowVariance:
			{
				v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))));
				v.a.x = this.cloud_GlowVariance.morning;
				v.a.y = this.cloud_GlowVariance.noon;
				v.a.z = this.cloud_GlowVariance.afternoon;
				v.a.w = this.cloud_GlowVariance.midnight;
				return 4;
			}
			case ModBit.cloud_NearCover:
			{
				v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))));
				v.a.x = this.cloud_NearCover.morning;
				v.a.y = this.cloud_NearCover.noon;
				v.a.z = this.cloud_NearCover.afternoon;
				v.a.w = this.cloud_NearCover.midnight;
				return 4;
			}
			case ModBit.cloud_NearGlowVariance:
			{
				v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))));
				v.a.x = this.cloud_NearGlowVariance.morning;
				v.a.y = this.cloud_NearGlowVariance.noon;
				v.a.z = this.cloud_NearGlowVariance.afternoon;
				v.a.w = this.cloud_NearGlowVariance.midnight;
				return 4;
			}
			case ModBit.cloud_NearPrecipitationLevel:
			{
				v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))));
				v.a.x = this.cloud_NearPrecipitationLevel.morning;
				v.a.y = this.cloud_NearPrecipitationLevel.noon;
				v.a.z = this.cloud_NearPrecipitationLevel.afternoon;
				v.a.w = this.cloud_NearPrecipitationLevel.midnight;
				return 4;
			}
			case ModBit.cloud_NearViewDistance:
			{
				v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))));
				v.a.x = this.cloud_NearViewDistance.morning;
				v.a.y = this.cloud_NearViewDistance.noon;
				v.a.z = this.cloud_NearViewDistance.afternoon;
				v.a.w = this.cloud_NearViewDistance.midnight;
				return 4;
			}
			case ModBit.cloud_PrecipitationLevel:
			{
				v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))));
				v.a.x = this.cloud_PrecipitationLevel.morning;
				v.a.y = this.cloud_PrecipitationLevel.noon;
				v.a.z = this.cloud_PrecipitationLevel.afternoon;
				v.a.w = this.cloud_PrecipitationLevel.midnight;
				return 4;
			}
			case ModBit.cloud_ViewDistance:
			{
				v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))));
				v.a.x = this.cloud_ViewDistance.morning;
				v.a.y = this.cloud_ViewDistance.noon;
				v.a.z = this.cloud_ViewDistance.afternoon;
				v.a.w = this.cloud_ViewDistance.midnight;
				return 4;
			}
			// Brightness takes only the x component of each of its four groups, a.x, b.x, c.x and
			// d.x, into v.a.x through v.a.w. No other components of those groups are read, and the
			// count is 4, the same as for the time-of-day cases.
			case ModBit.daySky_LightBrightness:
			{
				v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))));
				v.a.x = this.daySky_LightBrightness.a.x;
				v.a.y = this.daySky_LightBrightness.b.x;
				v.a.z = this.daySky_LightBrightness.c.x;
				v.a.w = this.daySky_LightBrightness.d.x;
				return 4;
			}
			// moon_Size uses the same morning-to-midnight slot order as the cloud cover settings.
			case ModBit.moon_Size:
			{
				v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))));
				v.a.x = this.moon_Size.morning;
				v.a.y = this.moon_Size.noon;
				v.a.z = this.moon_Size.afternoon;
				v.a.w = this.moon_Size.midnight;
				return 4;
			}
			// Same x-only pick as daySky_LightBrightness, reading the night setting.
			case ModBit.nightSky_LightBrightness:
			{
				v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))));
				v.a.x = this.nightSky_LightBrightness.a.x;
				v.a.y = this.nightSky_LightBrightness.b.x;
				v.a.z = this.nightSky_LightBrightness.c.x;
				v.a.w = this.nightSky_LightBrightness.d.x;
				return 4;
			}
			// rainCloud_Cover also places its four time-of-day values in the first four slots.
			case ModBit.rainCloud_Cover:
			{
				v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))));
				v.a.x = this.rainCloud_Cover.morning;
				v.a.y = this.rainCloud_Cover.noon;
				v.a.z = this.rainCloud_Cover.afternoon;
				v.a.w = this.rainCloud_Cover.midnight;
				return 4;
			}
			// Single-value weather settings use only v.a.x. The other nineteen slots are zeroed
			// and the count is 1.
			case ModBit.weather_DropletLevel:
			{
				v.a.y = (v.a.z = (v.a.w = (v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f))))))))))))))))));
				// Only the x component of weather_DropletLevel is read.
				v.a.x = this.weather_DropletLevel.x;
				return 1;
			}
			case ModBit.weather_HeavyRainLevel:
			{
				v.a.y = (v.a.z = (v.a.w = (v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f))))))))))))))))));
				v.a.x = this.weather_HeavyRainLevel.x;
				return 1;
			}
			// Same one-slot copy as the droplet level, reading weather_LightningFrequency.
			case ModBit.weather_LightningFrequency:
			{
				v.a.y = (v.a.z = (v.a.w = (v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f))))))))))))))))));
				v.a.x = this.weather_LightningFrequency.x;
				return 1;
			}
			// Same one-slot copy, reading weather_LightRainLevel.
			case ModBit.weather_LightRainLevel:
			{
				v.a.y = (v.a.z = (v.a.w = (v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f))))))))))))))))));
				v.a.x = this.weather_LightRainLevel.x;
				return 1;
			}
			// Any ModBit value not listed above gets all twenty slots set to 0f and a count of 0.
			// A caller can use that 0 result to tell that nothing was copied.
			default:
			{
				v.a.x = (v.a.y = (v.a.z = (v.a.w = (v.a.u = (v.b.x = (v.b.y = (v.b.z = (v.b.w = (v.b.u = (v.c.x = (v.c.y = (v.c.z = (v.c.w = (v.c.u = (v.d.x = (v.d.y = (v.d.z = (v.d.w = (v.d.u = 0f)))))))))))))))))));
				return 0;
			}
			}
		}
	}
}
