/*
 * Writes float data into one member of a Mod, chosen by a ModBit, and returns how many floats that
 * member holds. The M324 overload reads its argument as a flat run of 24 floats: i.a.x, i.a.y,
 * i.a.z, i.b.x, i.b.y, i.b.z, then j, k and l in the same pattern. It feeds the first N of those
 * floats into the member's components in their declared order. The two float overloads write only
 * the member's first component, but they return the same per-member counts (24, 20, 16, 12, 4 or
 * 1). A return of 0 means the ModBit had no case and nothing changed. Because Mod is a struct,
 * calling Set on a copy changes only that copy.
 */
using System;
using UnityEngine;
using Facepunch;
using Facepunch.Sky;
using uLink;

namespace Facepunch.Sky {
	public partial struct Mod : IEquatable<Mod> {
		/// <summary>
		/// Copies the member's share of v, where N is the count returned. Source floats past N are
		/// never read, so for a 4-float member only v.i.a and v.i.b.x need meaningful values. For
		/// example, cloud_Cover reads floats 1 to 4, and daySky_Scattering reads floats 1 to 20.
		/// </summary>
		public int Set (ModBit member, Facepunch.Sky.Structs.M324 v) {
			// Cases run from the widest members down to the single-float ones. A switch does not
			// depend on case order, so a new member can go anywhere, but its return value must
			// equal the number of floats the case assigns.
			switch (member) {
			// A 24-float member uses every float of v, and the shapes match one to one: group i to
			// i, j to j, k to k and l to l, with a to a and b to b inside each.
			case ModBit.cloud_ColorVariance: {
				this.cloud_ColorVariance.i.a.x = v.i.a.x;
				this.cloud_ColorVariance.i.a.y = v.i.a.y;
				this.cloud_ColorVariance.i.a.z = v.i.a.z;
				this.cloud_ColorVariance.i.b.x = v.i.b.x;
				this.cloud_ColorVariance.i.b.y = v.i.b.y;
				this.cloud_ColorVariance.i.b.z = v.i.b.z;
				this.cloud_ColorVariance.j.a.x = v.j.a.x;
				this.cloud_ColorVariance.j.a.y = v.j.a.y;
				this.cloud_ColorVariance.j.a.z = v.j.a.z;
				this.cloud_ColorVariance.j.b.x = v.j.b.x;
				this.cloud_ColorVariance.j.b.y = v.j.b.y;
				this.cloud_ColorVariance.j.b.z = v.j.b.z;
				this.cloud_ColorVariance.k.a.x = v.k.a.x;
				this.cloud_ColorVariance.k.a.y = v.k.a.y;
				this.cloud_ColorVariance.k.a.z = v.k.a.z;
				this.cloud_ColorVariance.k.b.x = v.k.b.x;
				this.cloud_ColorVariance.k.b.y = v.k.b.y;
				this.cloud_ColorVariance.k.b.z = v.k.b.z;
				this.cloud_ColorVariance.l.a.x = v.l.a.x;
				this.cloud_ColorVariance.l.a.y = v.l.a.y;
				this.cloud_ColorVariance.l.a.z = v.l.a.z;
				this.cloud_ColorVariance.l.b.x = v.l.b.x;
				this.cloud_ColorVariance.l.b.y = v.l.b.y;
				this.cloud_ColorVariance.l.b.z = v.l.b.z;
				// The return equals the 24 assignments above, so a caller learns how many floats
				// of v were consumed.
				return 24;
			}
			// This is the same one-to-one copy as cloud_ColorVariance. The other two overloads
			// also return 24 for this member, so the counts stay in step across all three.
			case ModBit.cloud_NearColorVariance: {
				this.cloud_NearColorVariance.i.a.x = v.i.a.x;
				this.cloud_NearColorVariance.i.a.y = v.i.a.y;
				this.cloud_NearColorVariance.i.a.z = v.i.a.z;
				this.cloud_NearColorVariance.i.b.x = v.i.b.x;
				this.cloud_NearColorVariance.i.b.y = v.i.b.y;
				this.cloud_NearColorVariance.i.b.z = v.i.b.z;
				this.cloud_NearColorVariance.j.a.x = v.j.a.x;
				this.cloud_NearColorVariance.j.a.y = v.j.a.y;
				this.cloud_NearColorVariance.j.a.z = v.j.a.z;
				this.cloud_NearColorVariance.j.b.x = v.j.b.x;
				this.cloud_NearColorVariance.j.b.y = v.j.b.y;
				this.cloud_NearColorVariance.j.b.z = v.j.b.z;
				this.cloud_NearColorVariance.k.a.x = v.k.a.x;
				this.cloud_NearColorVariance.k.a.y = v.k.a.y;
				this.cloud_NearColorVariance.k.a.z = v.k.a.z;
				this.cloud_NearColorVariance.k.b.x = v.k.b.x;
				this.cloud_NearColorVariance.k.b.y = v.k.b.y;
				this.cloud_NearColorVariance.k.b.z = v.k.b.z;
				this.cloud_NearColorVariance.l.a.x = v.l.a.x;
				this.cloud_NearColorVariance.l.a.y = v.l.a.y;
				this.cloud_NearColorVariance.l.a.z = v.l.a.z;
				this.cloud_NearColorVariance.l.b.x = v.l.b.x;
				this.cloud_NearColorVariance.l.b.y = v.l.b.y;
				this.cloud_NearColorVariance.l.b.z = v.l.b.z;
				return 24;
			}
			// weather_Fog has four groups of six components (x, y, z, w, u, v), and each group
			// fits exactly one source pair: a takes v.i.a and v.i.b, b takes v.j, c takes v.k, and
			// d takes v.l.
			case ModBit.weather_Fog: {
				this.weather_Fog.a.x = v.i.a.x;
				this.weather_Fog.a.y = v.i.a.y;
				this.weather_Fog.a.z = v.i.a.z;
				// The fourth component, w, opens the second half of the group and takes v.i.b.x,
				// the fourth float of the flat sequence.
				this.weather_Fog.a.w = v.i.b.x;
				this.weather_Fog.a.u = v.i.b.y;
				this.weather_Fog.a.v = v.i.b.z;
				this.weather_Fog.b.x = v.j.a.x;
				this.weather_Fog.b.y = v.j.a.y;
				this.weather_Fog.b.z = v.j.a.z;
				this.weather_Fog.b.w = v.j.b.x;
				this.weather_Fog.b.u = v.j.b.y;
				this.weather_Fog.b.v = v.j.b.z;
				this.weather_Fog.c.x = v.k.a.x;
				this.weather_Fog.c.y = v.k.a.y;
				this.weather_Fog.c.z = v.k.a.z;
				this.weather_Fog.c.w = v.k.b.x;
				this.weather_Fog.c.u = v.k.b.y;
				this.weather_Fog.c.v = v.k.b.z;
				this.weather_Fog.d.x = v.l.a.x;
				this.weather_Fog.d.y = v.l.a.y;
				this.weather_Fog.d.z = v.l.a.z;
				this.weather_Fog.d.w = v.l.b.x;
				this.weather_Fog.d.u = v.l.b.y;
				this.weather_Fog.d.v = v.l.b.z;
				return 24;
			}
			// Groups here have five components (x, y, z, w, u), which do not line up with the
			// source's three-float halves, so the flat sequence spills across them. a takes floats
			// 1 to 5, b takes 6 to 10, c takes 11 to 15 and d takes 16 to 20.
			case ModBit.daySky_Scattering: {
				this.daySky_Scattering.a.x = v.i.a.x;
				this.daySky_Scattering.a.y = v.i.a.y;
				this.daySky_Scattering.a.z = v.i.a.z;
				this.daySky_Scattering.a.w = v.i.b.x;
				this.daySky_Scattering.a.u = v.i.b.y;
				// b.x is the sixth flat float, v.i.b.z, because a has already used the first five.
				this.daySky_Scattering.b.x = v.i.b.z;
				this.daySky_Scattering.b.y = v.j.a.x;
				this.daySky_Scattering.b.z = v.j.a.y;
				this.daySky_Scattering.b.w = v.j.a.z;
				this.daySky_Scattering.b.u = v.j.b.x;
				this.daySky_Scattering.c.x = v.j.b.y;
				this.daySky_Scattering.c.y = v.j.b.z;
				this.daySky_Scattering.c.z = v.k.a.x;
				this.daySky_Scattering.c.w = v.k.a.y;
				this.daySky_Scattering.c.u = v.k.a.z;
				this.daySky_Scattering.d.x = v.k.b.x;
				this.daySky_Scattering.d.y = v.k.b.y;
				this.daySky_Scattering.d.z = v.k.b.z;
				this.daySky_Scattering.d.w = v.l.a.x;
				this.daySky_Scattering.d.u = v.l.a.y;
				// Four groups of five give 20. The last four source floats, v.l.a.z and v.l.b.x to
				// v.l.b.z, are not read.
				return 20;
			}
			// This uses the same five-per-group index pattern as daySky_Scattering, float for
			// float.
			case ModBit.nightSky_Scattering: {
				this.nightSky_Scattering.a.x = v.i.a.x;
				this.nightSky_Scattering.a.y = v.i.a.y;
				this.nightSky_Scattering.a.z = v.i.a.z;
				this.nightSky_Scattering.a.w = v.i.b.x;
				this.nightSky_Scattering.a.u = v.i.b.y;
				this.nightSky_Scattering.b.x = v.i.b.z;
				this.nightSky_Scattering.b.y = v.j.a.x;
				this.nightSky_Scattering.b.z = v.j.a.y;
				this.nightSky_Scattering.b.w = v.j.a.z;
				this.nightSky_Scattering.b.u = v.j.b.x;
				this.nightSky_Scattering.c.x = v.j.b.y;
				this.nightSky_Scattering.c.y = v.j.b.z;
				this.nightSky_Scattering.c.z = v.k.a.x;
				this.nightSky_Scattering.c.w = v.k.a.y;
				this.nightSky_Scattering.c.u = v.k.a.z;
				this.nightSky_Scattering.d.x = v.k.b.x;
				this.nightSky_Scattering.d.y = v.k.b.y;
				this.nightSky_Scattering.d.z = v.k.b.z;
				this.nightSky_Scattering.d.w = v.l.a.x;
				this.nightSky_Scattering.d.u = v.l.a.y;
				return 20;
			}
			// Groups of four components (x, y, z, w) take the floats in runs of four: a gets
			// floats 1 to 4, b gets 5 to 8, c gets 9 to 12 and d gets 13 to 16.
			case ModBit.daySky_LightIntensity: {
				this.daySky_LightIntensity.a.x = v.i.a.x;
				this.daySky_LightIntensity.a.y = v.i.a.y;
				this.daySky_LightIntensity.a.z = v.i.a.z;
				this.daySky_LightIntensity.a.w = v.i.b.x;
				// b starts at the fifth flat float, v.i.b.y, so the runs of four cross the
				// boundaries between source halves.
				this.daySky_LightIntensity.b.x = v.i.b.y;
				this.daySky_LightIntensity.b.y = v.i.b.z;
				this.daySky_LightIntensity.b.z = v.j.a.x;
				this.daySky_LightIntensity.b.w = v.j.a.y;
				this.daySky_LightIntensity.c.x = v.j.a.z;
				this.daySky_LightIntensity.c.y = v.j.b.x;
				this.daySky_LightIntensity.c.z = v.j.b.y;
				this.daySky_LightIntensity.c.w = v.j.b.z;
				this.daySky_LightIntensity.d.x = v.k.a.x;
				this.daySky_LightIntensity.d.y = v.k.a.y;
				this.daySky_LightIntensity.d.z = v.k.a.z;
				this.daySky_LightIntensity.d.w = v.k.b.x;
				// 16 floats are consumed. Everything from v.k.b.y onward, including all of v.l,
				// stays unread.
				return 16;
			}
			// The layout matches daySky_LightIntensity, with runs of four starting at v.i.a.x,
			// v.i.b.y, v.j.a.z and v.k.a.x.
			case ModBit.nightSky_LightIntensity: {
				this.nightSky_LightIntensity.a.x = v.i.a.x;
				this.nightSky_LightIntensity.a.y = v.i.a.y;
				this.nightSky_LightIntensity.a.z = v.i.a.z;
				this.nightSky_LightIntensity.a.w = v.i.b.x;
				this.nightSky_LightIntensity.b.x = v.i.b.y;
				this.nightSky_LightIntensity.b.y = v.i.b.z;
				this.nightSky_LightIntensity.b.z = v.j.a.x;
				this.nightSky_LightIntensity.b.w = v.j.a.y;
				this.nightSky_LightIntensity.c.x = v.j.a.z;
				this.nightSky_LightIntensity.c.y = v.j.b.x;
				this.nightSky_LightIntensity.c.z = v.j.b.y;
				this.nightSky_LightIntensity.c.w = v.j.b.z;
				this.nightSky_LightIntensity.d.x = v.k.a.x;
				this.nightSky_LightIntensity.d.y = v.k.a.y;
				this.nightSky_LightIntensity.d.z = v.k.a.z;
				this.nightSky_LightIntensity.d.w = v.k.b.x;
				return 16;
			}
			// sky_ambientIntensity follows the same four-per-group mapping, so it also ignores
			// v.k.b.y and everything after it.
			case ModBit.sky_ambientIntensity: {
				this.sky_ambientIntensity.a.x = v.i.a.x;
				this.sky_ambientIntensity.a.y = v.i.a.y;
				this.sky_ambientIntensity.a.z = v.i.a.z;
				this.sky_ambientIntensity.a.w = v.i.b.x;
				this.sky_ambientIntensity.b.x = v.i.b.y;
				this.sky_ambientIntensity.b.y = v.i.b.z;
				this.sky_ambientIntensity.b.z = v.j.a.x;
				this.sky_ambientIntensity.b.w = v.j.a.y;
				this.sky_ambientIntensity.c.x = v.j.a.z;
				this.sky_ambientIntensity.c.y = v.j.b.x;
				this.sky_ambientIntensity.c.z = v.j.b.y;
				this.sky_ambientIntensity.c.w = v.j.b.z;
				this.sky_ambientIntensity.d.x = v.k.a.x;
				this.sky_ambientIntensity.d.y = v.k.a.y;
				this.sky_ambientIntensity.d.z = v.k.a.z;
				this.sky_ambientIntensity.d.w = v.k.b.x;
				return 16;
			}
			// Three-component groups line up exactly with the source halves: a takes v.i.a, b
			// takes v.i.b, c takes v.j.a and d takes v.j.b. Groups k and l of v are never read.
			case ModBit.cloud_NearSpeed: {
				this.cloud_NearSpeed.a.x = v.i.a.x;
				this.cloud_NearSpeed.a.y = v.i.a.y;
				this.cloud_NearSpeed.a.z = v.i.a.z;
				this.cloud_NearSpeed.b.x = v.i.b.x;
				this.cloud_NearSpeed.b.y = v.i.b.y;
				this.cloud_NearSpeed.b.z = v.i.b.z;
				this.cloud_NearSpeed.c.x = v.j.a.x;
				this.cloud_NearSpeed.c.y = v.j.a.y;
				this.cloud_NearSpeed.c.z = v.j.a.z;
				this.cloud_NearSpeed.d.x = v.j.b.x;
				this.cloud_NearSpeed.d.y = v.j.b.y;
				this.cloud_NearSpeed.d.z = v.j.b.z;
				// Four groups of three give 12.
				return 12;
			}
			// This uses the same half-for-half mapping as cloud_NearSpeed, over the first 12 flat
			// floats.
			case ModBit.cloud_Speed: {
				this.cloud_Speed.a.x = v.i.a.x;
				this.cloud_Speed.a.y = v.i.a.y;
				this.cloud_Speed.a.z = v.i.a.z;
				this.cloud_Speed.b.x = v.i.b.x;
				this.cloud_Speed.b.y = v.i.b.y;
				this.cloud_Speed.b.z = v.i.b.z;
				this.cloud_Speed.c.x = v.j.a.x;
				this.cloud_Speed.c.y = v.j.a.y;
				this.cloud_Speed.c.z = v.j.a.z;
				this.cloud_Speed.d.x = v.j.b.x;
				this.cloud_Speed.d.y = v.j.b.y;
				this.cloud_Speed.d.z = v.j.b.z;
				return 12;
			}
			// The mapping matches cloud_NearSpeed, with one three-float source half per group.
			case ModBit.daySky_LightFrequencies: {
				this.daySky_LightFrequencies.a.x = v.i.a.x;
				this.daySky_LightFrequencies.a.y = v.i.a.y;
				this.daySky_LightFrequencies.a.z = v.i.a.z;
				this.daySky_LightFrequencies.b.x = v.i.b.x;
				this.daySky_LightFrequencies.b.y = v.i.b.y;
				this.daySky_LightFrequencies.b.z = v.i.b.z;
				this.daySky_LightFrequencies.c.x = v.j.a.x;
				this.daySky_LightFrequencies.c.y = v.j.a.y;
				this.daySky_LightFrequencies.c.z = v.j.a.z;
				this.daySky_LightFrequencies.d.x = v.j.b.x;
				this.daySky_LightFrequencies.d.y = v.j.b.y;
				this.daySky_LightFrequencies.d.z = v.j.b.z;
				return 12;
			}
			// This uses the same half-per-group copy, so d.z comes from v.j.b.z, the twelfth flat
			// float.
			case ModBit.daySky_Radii: {
				this.daySky_Radii.a.x = v.i.a.x;
				this.daySky_Radii.a.y = v.i.a.y;
				this.daySky_Radii.a.z = v.i.a.z;
				this.daySky_Radii.b.x = v.i.b.x;
				this.daySky_Radii.b.y = v.i.b.y;
				this.daySky_Radii.b.z = v.i.b.z;
				this.daySky_Radii.c.x = v.j.a.x;
				this.daySky_Radii.c.y = v.j.a.y;
				this.daySky_Radii.c.z = v.j.a.z;
				this.daySky_Radii.d.x = v.j.b.x;
				this.daySky_Radii.d.y = v.j.b.y;
				this.daySky_Radii.d.z = v.j.b.z;
				return 12;
			}
			// The mapping is identical to daySky_LightFrequencies.
			case ModBit.nightSky_LightFrequencies: {
				this.nightSky_LightFrequencies.a.x = v.i.a.x;
				this.nightSky_LightFrequencies.a.y = v.i.a.y;
				this.nightSky_LightFrequencies.a.z = v.i.a.z;
				this.nightSky_LightFrequencies.b.x = v.i.b.x;
				this.nightSky_LightFrequencies.b.y = v.i.b.y;
				this.nightSky_LightFrequencies.b.z = v.i.b.z;
				this.nightSky_LightFrequencies.c.x = v.j.a.x;
				this.nightSky_LightFrequencies.c.y = v.j.a.y;
				this.nightSky_LightFrequencies.c.z = v.j.a.z;
				this.nightSky_LightFrequencies.d.x = v.j.b.x;
				this.nightSky_LightFrequencies.d.y = v.j.b.y;
				this.nightSky_LightFrequencies.d.z = v.j.b.z;
				return 12;
			}
			// The mapping is identical to daySky_Radii, returning 12.
			case ModBit.nightSky_Radii: {
				this.nightSky_Radii.a.x = v.i.a.x;
				this.nightSky_Radii.a.y = v.i.a.y;
				this.nightSky_Radii.a.z = v.i.a.z;
				this.nightSky_Radii.b.x = v.i.b.x;
				this.nightSky_Radii.b.y = v.i.b.y;
				this.nightSky_Radii.b.z = v.i.b.z;
				this.nightSky_Radii.c.x = v.j.a.x;
				this.nightSky_Radii.c.y = v.j.a.y;
				this.nightSky_Radii.c.z = v.j.a.z;
				this.nightSky_Radii.d.x = v.j.b.x;
				this.nightSky_Radii.d.y = v.j.b.y;
				this.nightSky_Radii.d.z = v.j.b.z;
				return 12;
			}
			// Members with morning, noon, afternoon and midnight fields take the first four flat
			// floats in that order. For example, if v.i.a is (1, 2, 3) and v.i.b.x is 4,
			// cloud_Cover becomes morning 1, noon 2, afternoon 3 and midnight 4.
			case ModBit.cloud_Cover: {
				this.cloud_Cover.morning = v.i.a.x;
				this.cloud_Cover.noon = v.i.a.y;
				this.cloud_Cover.afternoon = v.i.a.z;
				// midnight comes from v.i.b.x, not from a z component, because the flat order
				// moves to the second half after three floats.
				this.cloud_Cover.midnight = v.i.b.x;
				return 4;
			}
			// This uses the same four time-of-day slots as cloud_Cover, from the same four source
			// floats.
			case ModBit.cloud_GlowVariance: {
				this.cloud_GlowVariance.morning = v.i.a.x;
				this.cloud_GlowVariance.noon = v.i.a.y;
				this.cloud_GlowVariance.afternoon = v.i.a.z;
				this.cloud_GlowVariance.midnight = v.i.b.x;
				return 4;
			}
			// The copy follows the cloud_Cover pattern. v.i.b.y and everything after it are
			// ignored.
			case ModBit.cloud_NearCover: {
				this.cloud_NearCover.morning = v.i.a.x;
				this.cloud_NearCover.noon = v.i.a.y;
				this.cloud_NearCover.afternoon = v.i.a.z;
				this.cloud_NearCover.midnight = v.i.b.x;
				return 4;
			}
			case ModBit.cloud_NearGlowVariance: {
				this.cloud_NearGlowVariance.morning = v.i.a.x;
				this.cloud_NearGlowVariance.noon = v.i.a.y;
				this.cloud_NearGlowVariance.afternoon = v.i.a.z;
				this.cloud_NearGlowVariance.midnight = v.i.b.x;
				return 4;
			}
			case ModBit.cloud_NearPrecipitationLevel: {
				this.cloud_NearPrecipitationLevel.morning = v.i.a.x;
				this.cloud_NearPrecipitationLevel.noon = v.i.a.y;
				this.cloud_NearPrecipitationLevel.afternoon = v.i.a.z;
				this.cloud_NearPrecipitationLevel.midnight = v.i.b.x;
				return 4;
			}
			case ModBit.cloud_NearViewDistance: {
				this.cloud_NearViewDistance.morning = v.i.a.x;
				this.cloud_NearViewDistance.noon = v.i.a.y;
				this.cloud_NearViewDistance.afternoon = v.i.a.z;
				this.cloud_NearViewDistance.midnight = v.i.b.x;
				return 4;
			}
			case ModBit.cloud_PrecipitationLevel: {
				this.cloud_PrecipitationLevel.morning = v.i.a.x;
				this.cloud_PrecipitationLevel.noon = v.i.a.y;
				this.cloud_PrecipitationLevel.afternoon = v.i.a.z;
				this.cloud_PrecipitationLevel.midnight = v.i.b.x;
				return 4;
			}
			case ModBit.cloud_ViewDistance: {
				this.cloud_ViewDistance.morning = v.i.a.x;
				this.cloud_ViewDistance.noon = v.i.a.y;
				this.cloud_ViewDistance.afternoon = v.i.a.z;
				this.cloud_ViewDistance.midnight = v.i.b.x;
				return 4;
			}
			// Only the x of each of the four groups is written. The first four flat floats go to
			// a.x, b.x, c.x and d.x, and every other component of a to d keeps its previous value.
			case ModBit.daySky_LightBrightness: {
				this.daySky_LightBrightness.a.x = v.i.a.x;
				// b.x takes the second flat float, v.i.a.y, not a float from a later group.
				this.daySky_LightBrightness.b.x = v.i.a.y;
				this.daySky_LightBrightness.c.x = v.i.a.z;
				this.daySky_LightBrightness.d.x = v.i.b.x;
				return 4;
			}
			// moon_Size fills its four time-of-day slots the same way as cloud_Cover.
			case ModBit.moon_Size: {
				this.moon_Size.morning = v.i.a.x;
				this.moon_Size.noon = v.i.a.y;
				this.moon_Size.afternoon = v.i.a.z;
				this.moon_Size.midnight = v.i.b.x;
				return 4;
			}
			// This writes the x components only, as in daySky_LightBrightness. The returned 4
			// counts those x components.
			case ModBit.nightSky_LightBrightness: {
				this.nightSky_LightBrightness.a.x = v.i.a.x;
				this.nightSky_LightBrightness.b.x = v.i.a.y;
				this.nightSky_LightBrightness.c.x = v.i.a.z;
				this.nightSky_LightBrightness.d.x = v.i.b.x;
				return 4;
			}
			// This uses the same time-of-day copy of floats 1 to 4.
			case ModBit.rainCloud_Cover: {
				this.rainCloud_Cover.morning = v.i.a.x;
				this.rainCloud_Cover.noon = v.i.a.y;
				this.rainCloud_Cover.afternoon = v.i.a.z;
				this.rainCloud_Cover.midnight = v.i.b.x;
				return 4;
			}
			// A single-float member reads only v.i.a.x and returns 1. x is the one component
			// written.
			case ModBit.weather_DropletLevel: {
				this.weather_DropletLevel.x = v.i.a.x;
				return 1;
			}
			// This is the same one-float copy as weather_DropletLevel.
			case ModBit.weather_HeavyRainLevel: {
				this.weather_HeavyRainLevel.x = v.i.a.x;
				return 1;
			}
			// Only v.i.a.x is used. The rest of v is ignored.
			case ModBit.weather_LightningFrequency: {
				this.weather_LightningFrequency.x = v.i.a.x;
				return 1;
			}
			// A single float goes into x, and the method returns 1.
			case ModBit.weather_LightRainLevel: {
				this.weather_LightRainLevel.x = v.i.a.x;
				return 1;
			}
			// A ModBit without a case writes nothing and returns 0. Every handled member returns
			// at least 1, so 0 tells the caller the member was not handled.
			default:
				return 0;
			}
		} // int Set (ModBit member, Facepunch.Sky.Structs.M324 v)
		/// <summary>
		/// Writes v into the member's first component only: the x of its first group, or morning.
		/// Every other component keeps its value, yet the method returns the member's full float
		/// count, the same numbers the M324 overload returns. v is read but never assigned, so the
		/// caller's variable is the same after the call.
		/// </summary>
		public int Set (ModBit member, ref float v) {
			switch (member) {
			// For a 24-float member one call changes a single float, and the other 23 keep what
			// they held before.
			case ModBit.cloud_ColorVariance: {
				this.cloud_ColorVariance.i.a.x = v;
				return 24;
			}
			case ModBit.cloud_NearColorVariance: {
				this.cloud_NearColorVariance.i.a.x = v;
				return 24;
			}
			// Only a.x of the fog groups changes. a.y through d.v are left as they were.
			case ModBit.weather_Fog: {
				this.weather_Fog.a.x = v;
				return 24;
			}
			// For the five-component groups only a.x is set, although the return still reports 20.
			case ModBit.daySky_Scattering: {
				this.daySky_Scattering.a.x = v;
				return 20;
			}
			case ModBit.nightSky_Scattering: {
				this.nightSky_Scattering.a.x = v;
				return 20;
			}
			// A single call here sets the first of 16 floats.
			case ModBit.daySky_LightIntensity: {
				this.daySky_LightIntensity.a.x = v;
				return 16;
			}
			case ModBit.nightSky_LightIntensity: {
				this.nightSky_LightIntensity.a.x = v;
				return 16;
			}
			case ModBit.sky_ambientIntensity: {
				this.sky_ambientIntensity.a.x = v;
				return 16;
			}
			// Only a.x changes. Groups b, c and d stay as they were.
			case ModBit.cloud_NearSpeed: {
				this.cloud_NearSpeed.a.x = v;
				return 12;
			}
			case ModBit.cloud_Speed: {
				this.cloud_Speed.a.x = v;
				return 12;
			}
			case ModBit.daySky_LightFrequencies: {
				this.daySky_LightFrequencies.a.x = v;
				return 12;
			}
			case ModBit.daySky_Radii: {
				this.daySky_Radii.a.x = v;
				return 12;
			}
			case ModBit.nightSky_LightFrequencies: {
				this.nightSky_LightFrequencies.a.x = v;
				return 12;
			}
			case ModBit.nightSky_Radii: {
				this.nightSky_Radii.a.x = v;
				return 12;
			}
			// For the time-of-day members, v lands in morning. noon, afternoon and midnight are
			// untouched.
			case ModBit.cloud_Cover: {
				this.cloud_Cover.morning = v;
				return 4;
			}
			case ModBit.cloud_GlowVariance: {
				this.cloud_GlowVariance.morning = v;
				return 4;
			}
			case ModBit.cloud_NearCover: {
				this.cloud_NearCover.morning = v;
				return 4;
			}
			case ModBit.cloud_NearGlowVariance: {
				this.cloud_NearGlowVariance.morning = v;
				return 4;
			}
			case ModBit.cloud_NearPrecipitationLevel: {
				this.cloud_NearPrecipitationLevel.morning = v;
				return 4;
			}
			case ModBit.cloud_NearViewDistance: {
				this.cloud_NearViewDistance.morning = v;
				return 4;
			}
			case ModBit.cloud_PrecipitationLevel: {
				this.cloud_PrecipitationLevel.morning = v;
				return 4;
			}
			case ModBit.cloud_ViewDistance: {
				this.cloud_ViewDistance.morning = v;
				return 4;
			}
			// Only a.x changes here. b.x, c.x and d.x keep their earlier values.
			case ModBit.daySky_LightBrightness: {
				this.daySky_LightBrightness.a.x = v;
				return 4;
			}
			case ModBit.moon_Size: {
				this.moon_Size.morning = v;
				return 4;
			}
			case ModBit.nightSky_LightBrightness: {
				this.nightSky_LightBrightness.a.x = v;
				return 4;
			}
			case ModBit.rainCloud_Cover: {
				this.rainCloud_Cover.morning = v;
				return 4;
			}
			// For a single-float member this overload writes the whole member, so the floats
			// written and the count returned agree at 1.
			case ModBit.weather_DropletLevel: {
				this.weather_DropletLevel.x = v;
				return 1;
			}
			case ModBit.weather_HeavyRainLevel: {
				this.weather_HeavyRainLevel.x = v;
				return 1;
			}
			case ModBit.weather_LightningFrequency: {
				this.weather_LightningFrequency.x = v;
				return 1;
			}
			case ModBit.weather_LightRainLevel: {
				this.weather_LightRainLevel.x = v;
				return 1;
			}
			// An unhandled member returns 0 and leaves the struct as it was, as in the M324
			// overload.
			default:
				return 0;
			}
		} // int Set (ModBit member, ref float v)
		/// <summary>
		/// Same members, targets and return values as the ref float overload, but v is taken by
		/// value. Because both only read v, calls to either give the same resulting struct.
		/// </summary>
		public int Set (ModBit member, float v) {
			switch (member) {
			// The returned 24 is the member's width. The number of floats this call writes is 1.
			case ModBit.cloud_ColorVariance: {
				this.cloud_ColorVariance.i.a.x = v;
				return 24;
			}
			case ModBit.cloud_NearColorVariance: {
				this.cloud_NearColorVariance.i.a.x = v;
				return 24;
			}
			case ModBit.weather_Fog: {
				this.weather_Fog.a.x = v;
				return 24;
			}
			case ModBit.daySky_Scattering: {
				this.daySky_Scattering.a.x = v;
				return 20;
			}
			case ModBit.nightSky_Scattering: {
				this.nightSky_Scattering.a.x = v;
				return 20;
			}
			case ModBit.daySky_LightIntensity: {
				this.daySky_LightIntensity.a.x = v;
				return 16;
			}
			case ModBit.nightSky_LightIntensity: {
				this.nightSky_LightIntensity.a.x = v;
				return 16;
			}
			case ModBit.sky_ambientIntensity: {
				this.sky_ambientIntensity.a.x = v;
				return 16;
			}
			case ModBit.cloud_NearSpeed: {
				this.cloud_NearSpeed.a.x = v;
				return 12;
			}
			case ModBit.cloud_Speed: {
				this.cloud_Speed.a.x = v;
				return 12;
			}
			case ModBit.daySky_LightFrequencies: {
				this.daySky_LightFrequencies.a.x = v;
				return 12;
			}
			case ModBit.daySky_Radii: {
				this.daySky_Radii.a.x = v;
				return 12;
			}
			case ModBit.nightSky_LightFrequencies: {
				this.nightSky_LightFrequencies.a.x = v;
				return 12;
			}
			case ModBit.nightSky_Radii: {
				this.nightSky_Radii.a.x = v;
				return 12;
			}
			// morning is the only slot set, and the method returns the member's four-float width.
			case ModBit.cloud_Cover: {
				this.cloud_Cover.morning = v;
				return 4;
			}
			case ModBit.cloud_GlowVariance: {
				this.cloud_GlowVariance.morning = v;
				return 4;
			}
			case ModBit.cloud_NearCover: {
				this.cloud_NearCover.morning = v;
				return 4;
			}
			case ModBit.cloud_NearGlowVariance: {
				this.cloud_NearGlowVariance.morning = v;
				return 4;
			}
			case ModBit.cloud_NearPrecipitationLevel: {
				this.cloud_NearPrecipitationLevel.morning = v;
				return 4;
			}
			case ModBit.cloud_NearViewDistance: {
				this.cloud_NearViewDistance.morning = v;
				return 4;
			}
			case ModBit.cloud_PrecipitationLevel: {
				this.cloud_PrecipitationLevel.morning = v;
				return 4;
			}
			case ModBit.cloud_ViewDistance: {
				this.cloud_ViewDistance.morning = v;
				return 4;
			}
			// This sets only a.x, the first of the four x components that the M324 overload fills.
			case ModBit.daySky_LightBrightness: {
				this.daySky_LightBrightness.a.x = v;
				return 4;
			}
			case ModBit.moon_Size: {
				this.moon_Size.morning = v;
				return 4;
			}
			case ModBit.nightSky_LightBrightness: {
				this.nightSky_LightBrightness.a.x = v;
				return 4;
			}
			case ModBit.rainCloud_Cover: {
				this.rainCloud_Cover.morning = v;
				return 4;
			}
			// For one-float members the whole value is replaced, so the returned 1 is exact.
			case ModBit.weather_DropletLevel: {
				this.weather_DropletLevel.x = v;
				return 1;
			}
			case ModBit.weather_HeavyRainLevel: {
				this.weather_HeavyRainLevel.x = v;
				return 1;
			}
			case ModBit.weather_LightningFrequency: {
				this.weather_LightningFrequency.x = v;
				return 1;
			}
			case ModBit.weather_LightRainLevel: {
				this.weather_LightRainLevel.x = v;
				return 1;
			}
			// Falling through to here leaves every field unchanged. A return of 0 is the only sign
			// that no write took place.
			default:
				return 0;
			}
		} // int Set (ModBit member, float v)
	} // struct Mod
} // namespace Facepunch.Sky {
