/*
 * Flattens one chosen field of a Mod into a fixed 24-float M324 buffer and reports how many
 * leading slots hold that field's data. The caller names the field with a ModBit, and the switch
 * copies its components into consecutive slots in the order i.a.x, i.a.y, i.a.z, i.b.x through
 * l.b.z, so slot 0 is i.a.x, slot 5 is i.b.z, slot 12 is k.a.x and slot 23 is l.b.z. Fields here
 * are 24, 20, 16, 12, 4 or 1 floats wide, and an unlisted ModBit gives an all-zero buffer with a
 * count of 0. Each path writes all 24 slots, so the whole buffer is defined, but only the first
 * count slots belong to the field.
 */
using System;
using UnityEngine;
using Facepunch.Sky.Structs;
using uLink;

namespace Facepunch.Sky
{
	public partial struct Mod : IEquatable<Mod>
	{
		/// <summary>
		/// Returns the number of leading slots of v filled from the selected field, from 0 to 24;
		/// every slot past that count is set to 0f, so a caller can rely on the padding being zero
		/// rather than left over from an earlier call.
		/// </summary>
		public int Get(ModBit member, out M324 v)
		{
			// In each branch the zeroing chain and the copy lines together name all 24 slots, with
			// no slot in both; if a slot were left out of both, the out parameter would not be
			// fully assigned and the method would not compile.
			switch(member)
			{
				// The full-width cases: the source has the same i, j, k, l and a, b nesting as
				// M324, so each component lands in the slot with the same path and no padding is
				// needed.
				case ModBit.cloud_ColorVariance:
					v.i.a.x=cloud_ColorVariance.i.a.x;
					v.i.a.y=cloud_ColorVariance.i.a.y;
					v.i.a.z=cloud_ColorVariance.i.a.z;
					v.i.b.x=cloud_ColorVariance.i.b.x;
					v.i.b.y=cloud_ColorVariance.i.b.y;
					v.i.b.z=cloud_ColorVariance.i.b.z;
					v.j.a.x=cloud_ColorVariance.j.a.x;
					v.j.a.y=cloud_ColorVariance.j.a.y;
					v.j.a.z=cloud_ColorVariance.j.a.z;
					v.j.b.x=cloud_ColorVariance.j.b.x;
					v.j.b.y=cloud_ColorVariance.j.b.y;
					v.j.b.z=cloud_ColorVariance.j.b.z;
					v.k.a.x=cloud_ColorVariance.k.a.x;
					v.k.a.y=cloud_ColorVariance.k.a.y;
					v.k.a.z=cloud_ColorVariance.k.a.z;
					v.k.b.x=cloud_ColorVariance.k.b.x;
					v.k.b.y=cloud_ColorVariance.k.b.y;
					v.k.b.z=cloud_ColorVariance.k.b.z;
					v.l.a.x=cloud_ColorVariance.l.a.x;
					v.l.a.y=cloud_ColorVariance.l.a.y;
					v.l.a.z=cloud_ColorVariance.l.a.z;
					v.l.b.x=cloud_ColorVariance.l.b.x;
					v.l.b.y=cloud_ColorVariance.l.b.y;
					v.l.b.z=cloud_ColorVariance.l.b.z;
					// All 24 slots come from the source field, so nothing is zeroed in this
					// branch.
					return 24;
				// Same one-to-one copy as the branch above, applied to the near cloud layer's
				// field.
				case ModBit.cloud_NearColorVariance:
					v.i.a.x=cloud_NearColorVariance.i.a.x;
					v.i.a.y=cloud_NearColorVariance.i.a.y;
					v.i.a.z=cloud_NearColorVariance.i.a.z;
					v.i.b.x=cloud_NearColorVariance.i.b.x;
					v.i.b.y=cloud_NearColorVariance.i.b.y;
					v.i.b.z=cloud_NearColorVariance.i.b.z;
					v.j.a.x=cloud_NearColorVariance.j.a.x;
					v.j.a.y=cloud_NearColorVariance.j.a.y;
					v.j.a.z=cloud_NearColorVariance.j.a.z;
					v.j.b.x=cloud_NearColorVariance.j.b.x;
					v.j.b.y=cloud_NearColorVariance.j.b.y;
					v.j.b.z=cloud_NearColorVariance.j.b.z;
					v.k.a.x=cloud_NearColorVariance.k.a.x;
					v.k.a.y=cloud_NearColorVariance.k.a.y;
					v.k.a.z=cloud_NearColorVariance.k.a.z;
					v.k.b.x=cloud_NearColorVariance.k.b.x;
					v.k.b.y=cloud_NearColorVariance.k.b.y;
					v.k.b.z=cloud_NearColorVariance.k.b.z;
					v.l.a.x=cloud_NearColorVariance.l.a.x;
					v.l.a.y=cloud_NearColorVariance.l.a.y;
					v.l.a.z=cloud_NearColorVariance.l.a.z;
					v.l.b.x=cloud_NearColorVariance.l.b.x;
					v.l.b.y=cloud_NearColorVariance.l.b.y;
					v.l.b.z=cloud_NearColorVariance.l.b.z;
					return 24;
				// The fog field has four parts, a to d, each with six components read in the order
				// x, y, z, w, u, v; each part fills one group of six slots (i, j, k, l).
				case ModBit.weather_Fog:
					v.i.a.x=weather_Fog.a.x;
					v.i.a.y=weather_Fog.a.y;
					v.i.a.z=weather_Fog.a.z;
					// The fourth, fifth and sixth components go into the b triple, so for example
					// part c's w lands in k.b.x, slot 15.
					v.i.b.x=weather_Fog.a.w;
					v.i.b.y=weather_Fog.a.u;
					v.i.b.z=weather_Fog.a.v;
					v.j.a.x=weather_Fog.b.x;
					v.j.a.y=weather_Fog.b.y;
					v.j.a.z=weather_Fog.b.z;
					v.j.b.x=weather_Fog.b.w;
					v.j.b.y=weather_Fog.b.u;
					v.j.b.z=weather_Fog.b.v;
					v.k.a.x=weather_Fog.c.x;
					v.k.a.y=weather_Fog.c.y;
					v.k.a.z=weather_Fog.c.z;
					v.k.b.x=weather_Fog.c.w;
					v.k.b.y=weather_Fog.c.u;
					v.k.b.z=weather_Fog.c.v;
					v.l.a.x=weather_Fog.d.x;
					v.l.a.y=weather_Fog.d.y;
					v.l.a.z=weather_Fog.d.z;
					v.l.b.x=weather_Fog.d.w;
					v.l.b.y=weather_Fog.d.u;
					v.l.b.z=weather_Fog.d.v;
					// Four parts times six components gives the full 24.
					return 24;
				// Five components per part (x, y, z, w, u) are packed back to back, so parts
				// straddle the a/b triples: part a takes slots 0 to 4, b takes 5 to 9, c 10 to 14
				// and d 15 to 19.
				case ModBit.daySky_Scattering:
					// Slots 20 to 23, the tail after the twentieth value, are cleared before the
					// copy.
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=0f;
					v.i.a.x=daySky_Scattering.a.x;
					v.i.a.y=daySky_Scattering.a.y;
					v.i.a.z=daySky_Scattering.a.z;
					v.i.b.x=daySky_Scattering.a.w;
					v.i.b.y=daySky_Scattering.a.u;
					// Part b starts at slot 5, the last slot of the i.b triple, because part a
					// used only five of the first six slots.
					v.i.b.z=daySky_Scattering.b.x;
					v.j.a.x=daySky_Scattering.b.y;
					v.j.a.y=daySky_Scattering.b.z;
					v.j.a.z=daySky_Scattering.b.w;
					v.j.b.x=daySky_Scattering.b.u;
					v.j.b.y=daySky_Scattering.c.x;
					v.j.b.z=daySky_Scattering.c.y;
					v.k.a.x=daySky_Scattering.c.z;
					v.k.a.y=daySky_Scattering.c.w;
					v.k.a.z=daySky_Scattering.c.u;
					v.k.b.x=daySky_Scattering.d.x;
					v.k.b.y=daySky_Scattering.d.y;
					v.k.b.z=daySky_Scattering.d.z;
					v.l.a.x=daySky_Scattering.d.w;
					v.l.a.y=daySky_Scattering.d.u;
					// Four parts times five components gives 20 used slots.
					return 20;
				// Same packing as the day scattering branch: five values per part in slots 0 to
				// 19, with slots 20 to 23 zeroed.
				case ModBit.nightSky_Scattering:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=0f;
					v.i.a.x=nightSky_Scattering.a.x;
					v.i.a.y=nightSky_Scattering.a.y;
					v.i.a.z=nightSky_Scattering.a.z;
					v.i.b.x=nightSky_Scattering.a.w;
					v.i.b.y=nightSky_Scattering.a.u;
					v.i.b.z=nightSky_Scattering.b.x;
					v.j.a.x=nightSky_Scattering.b.y;
					v.j.a.y=nightSky_Scattering.b.z;
					v.j.a.z=nightSky_Scattering.b.w;
					v.j.b.x=nightSky_Scattering.b.u;
					v.j.b.y=nightSky_Scattering.c.x;
					v.j.b.z=nightSky_Scattering.c.y;
					v.k.a.x=nightSky_Scattering.c.z;
					v.k.a.y=nightSky_Scattering.c.w;
					v.k.a.z=nightSky_Scattering.c.u;
					v.k.b.x=nightSky_Scattering.d.x;
					v.k.b.y=nightSky_Scattering.d.y;
					v.k.b.z=nightSky_Scattering.d.z;
					v.l.a.x=nightSky_Scattering.d.w;
					v.l.a.y=nightSky_Scattering.d.u;
					return 20;
				// Four components per part (x, y, z, w) are packed contiguously: part a in slots 0
				// to 3, b in 4 to 7, c in 8 to 11, d in 12 to 15.
				case ModBit.daySky_LightIntensity:
					// Clears slots 16 to 23, the ones after part d's last value.
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=0f;
					v.i.a.x=daySky_LightIntensity.a.x;
					v.i.a.y=daySky_LightIntensity.a.y;
					v.i.a.z=daySky_LightIntensity.a.z;
					// Part a's w spills into i.b.x, and part b begins at i.b.y, slot 4, so parts
					// do not line up with the triples.
					v.i.b.x=daySky_LightIntensity.a.w;
					v.i.b.y=daySky_LightIntensity.b.x;
					v.i.b.z=daySky_LightIntensity.b.y;
					v.j.a.x=daySky_LightIntensity.b.z;
					v.j.a.y=daySky_LightIntensity.b.w;
					v.j.a.z=daySky_LightIntensity.c.x;
					v.j.b.x=daySky_LightIntensity.c.y;
					v.j.b.y=daySky_LightIntensity.c.z;
					v.j.b.z=daySky_LightIntensity.c.w;
					v.k.a.x=daySky_LightIntensity.d.x;
					v.k.a.y=daySky_LightIntensity.d.y;
					v.k.a.z=daySky_LightIntensity.d.z;
					v.k.b.x=daySky_LightIntensity.d.w;
					// Four parts times four components gives 16.
					return 16;
				// Same four-per-part packing as the day light intensity branch, with slots 16 to
				// 23 zeroed.
				case ModBit.nightSky_LightIntensity:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=0f;
					v.i.a.x=nightSky_LightIntensity.a.x;
					v.i.a.y=nightSky_LightIntensity.a.y;
					v.i.a.z=nightSky_LightIntensity.a.z;
					v.i.b.x=nightSky_LightIntensity.a.w;
					v.i.b.y=nightSky_LightIntensity.b.x;
					v.i.b.z=nightSky_LightIntensity.b.y;
					v.j.a.x=nightSky_LightIntensity.b.z;
					v.j.a.y=nightSky_LightIntensity.b.w;
					v.j.a.z=nightSky_LightIntensity.c.x;
					v.j.b.x=nightSky_LightIntensity.c.y;
					v.j.b.y=nightSky_LightIntensity.c.z;
					v.j.b.z=nightSky_LightIntensity.c.w;
					v.k.a.x=nightSky_LightIntensity.d.x;
					v.k.a.y=nightSky_LightIntensity.d.y;
					v.k.a.z=nightSky_LightIntensity.d.z;
					v.k.b.x=nightSky_LightIntensity.d.w;
					return 16;
				// Same four-per-part packing again, with parts a to d in slots 0 to 15.
				case ModBit.sky_ambientIntensity:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=0f;
					v.i.a.x=sky_ambientIntensity.a.x;
					v.i.a.y=sky_ambientIntensity.a.y;
					v.i.a.z=sky_ambientIntensity.a.z;
					v.i.b.x=sky_ambientIntensity.a.w;
					v.i.b.y=sky_ambientIntensity.b.x;
					v.i.b.z=sky_ambientIntensity.b.y;
					v.j.a.x=sky_ambientIntensity.b.z;
					v.j.a.y=sky_ambientIntensity.b.w;
					v.j.a.z=sky_ambientIntensity.c.x;
					v.j.b.x=sky_ambientIntensity.c.y;
					v.j.b.y=sky_ambientIntensity.c.z;
					v.j.b.z=sky_ambientIntensity.c.w;
					v.k.a.x=sky_ambientIntensity.d.x;
					v.k.a.y=sky_ambientIntensity.d.y;
					v.k.a.z=sky_ambientIntensity.d.z;
					v.k.b.x=sky_ambientIntensity.d.w;
					return 16;
				// Three components per part (x, y, z), so each part fills exactly one triple: a in
				// i.a, b in i.b, c in j.a, d in j.b.
				case ModBit.cloud_NearSpeed:
					// Clears the k and l groups, slots 12 to 23.
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=0f;
					v.i.a.x=cloud_NearSpeed.a.x;
					v.i.a.y=cloud_NearSpeed.a.y;
					v.i.a.z=cloud_NearSpeed.a.z;
					v.i.b.x=cloud_NearSpeed.b.x;
					v.i.b.y=cloud_NearSpeed.b.y;
					v.i.b.z=cloud_NearSpeed.b.z;
					v.j.a.x=cloud_NearSpeed.c.x;
					v.j.a.y=cloud_NearSpeed.c.y;
					v.j.a.z=cloud_NearSpeed.c.z;
					v.j.b.x=cloud_NearSpeed.d.x;
					v.j.b.y=cloud_NearSpeed.d.y;
					v.j.b.z=cloud_NearSpeed.d.z;
					// Four parts times three components gives 12.
					return 12;
				// Same one-part-per-triple layout as the near cloud speed branch.
				case ModBit.cloud_Speed:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=0f;
					v.i.a.x=cloud_Speed.a.x;
					v.i.a.y=cloud_Speed.a.y;
					v.i.a.z=cloud_Speed.a.z;
					v.i.b.x=cloud_Speed.b.x;
					v.i.b.y=cloud_Speed.b.y;
					v.i.b.z=cloud_Speed.b.z;
					v.j.a.x=cloud_Speed.c.x;
					v.j.a.y=cloud_Speed.c.y;
					v.j.a.z=cloud_Speed.c.z;
					v.j.b.x=cloud_Speed.d.x;
					v.j.b.y=cloud_Speed.d.y;
					v.j.b.z=cloud_Speed.d.z;
					return 12;
				// Same three-per-part layout, with the k and l groups zeroed.
				case ModBit.daySky_LightFrequencies:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=0f;
					v.i.a.x=daySky_LightFrequencies.a.x;
					v.i.a.y=daySky_LightFrequencies.a.y;
					v.i.a.z=daySky_LightFrequencies.a.z;
					v.i.b.x=daySky_LightFrequencies.b.x;
					v.i.b.y=daySky_LightFrequencies.b.y;
					v.i.b.z=daySky_LightFrequencies.b.z;
					v.j.a.x=daySky_LightFrequencies.c.x;
					v.j.a.y=daySky_LightFrequencies.c.y;
					v.j.a.z=daySky_LightFrequencies.c.z;
					v.j.b.x=daySky_LightFrequencies.d.x;
					v.j.b.y=daySky_LightFrequencies.d.y;
					v.j.b.z=daySky_LightFrequencies.d.z;
					return 12;
				// Same three-per-part layout as the light frequency branch.
				case ModBit.daySky_Radii:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=0f;
					v.i.a.x=daySky_Radii.a.x;
					v.i.a.y=daySky_Radii.a.y;
					v.i.a.z=daySky_Radii.a.z;
					v.i.b.x=daySky_Radii.b.x;
					v.i.b.y=daySky_Radii.b.y;
					v.i.b.z=daySky_Radii.b.z;
					v.j.a.x=daySky_Radii.c.x;
					v.j.a.y=daySky_Radii.c.y;
					v.j.a.z=daySky_Radii.c.z;
					v.j.b.x=daySky_Radii.d.x;
					v.j.b.y=daySky_Radii.d.y;
					v.j.b.z=daySky_Radii.d.z;
					return 12;
				// Same three-per-part layout for the night sky field.
				case ModBit.nightSky_LightFrequencies:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=0f;
					v.i.a.x=nightSky_LightFrequencies.a.x;
					v.i.a.y=nightSky_LightFrequencies.a.y;
					v.i.a.z=nightSky_LightFrequencies.a.z;
					v.i.b.x=nightSky_LightFrequencies.b.x;
					v.i.b.y=nightSky_LightFrequencies.b.y;
					v.i.b.z=nightSky_LightFrequencies.b.z;
					v.j.a.x=nightSky_LightFrequencies.c.x;
					v.j.a.y=nightSky_LightFrequencies.c.y;
					v.j.a.z=nightSky_LightFrequencies.c.z;
					v.j.b.x=nightSky_LightFrequencies.d.x;
					v.j.b.y=nightSky_LightFrequencies.d.y;
					v.j.b.z=nightSky_LightFrequencies.d.z;
					return 12;
				// Same three-per-part layout as the day radii branch.
				case ModBit.nightSky_Radii:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=0f;
					v.i.a.x=nightSky_Radii.a.x;
					v.i.a.y=nightSky_Radii.a.y;
					v.i.a.z=nightSky_Radii.a.z;
					v.i.b.x=nightSky_Radii.b.x;
					v.i.b.y=nightSky_Radii.b.y;
					v.i.b.z=nightSky_Radii.b.z;
					v.j.a.x=nightSky_Radii.c.x;
					v.j.a.y=nightSky_Radii.c.y;
					v.j.a.z=nightSky_Radii.c.z;
					v.j.b.x=nightSky_Radii.d.x;
					v.j.b.y=nightSky_Radii.d.y;
					v.j.b.z=nightSky_Radii.d.z;
					return 12;
				// Four scalars keyed by time of day are stored in the order morning, noon,
				// afternoon, midnight in slots 0 to 3.
				case ModBit.cloud_Cover:
					// Clears every slot from i.b.y (slot 4) to the end.
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=0f;
					v.i.a.x=cloud_Cover.morning;
					v.i.a.y=cloud_Cover.noon;
					v.i.a.z=cloud_Cover.afternoon;
					v.i.b.x=cloud_Cover.midnight;
					// One value per time of day gives 4.
					return 4;
				// Same morning, noon, afternoon, midnight order as the cloud cover branch.
				case ModBit.cloud_GlowVariance:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=0f;
					v.i.a.x=cloud_GlowVariance.morning;
					v.i.a.y=cloud_GlowVariance.noon;
					v.i.a.z=cloud_GlowVariance.afternoon;
					v.i.b.x=cloud_GlowVariance.midnight;
					return 4;
				// Same four-scalar layout for the near cloud layer.
				case ModBit.cloud_NearCover:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=0f;
					v.i.a.x=cloud_NearCover.morning;
					v.i.a.y=cloud_NearCover.noon;
					v.i.a.z=cloud_NearCover.afternoon;
					v.i.b.x=cloud_NearCover.midnight;
					return 4;
				// Same four-scalar layout as the other time-of-day cases.
				case ModBit.cloud_NearGlowVariance:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=0f;
					v.i.a.x=cloud_NearGlowVariance.morning;
					v.i.a.y=cloud_NearGlowVariance.noon;
					v.i.a.z=cloud_NearGlowVariance.afternoon;
					v.i.b.x=cloud_NearGlowVariance.midnight;
					return 4;
				// Same four-scalar layout, slots 0 to 3, with slots 4 to 23 zeroed.
				case ModBit.cloud_NearPrecipitationLevel:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=0f;
					v.i.a.x=cloud_NearPrecipitationLevel.morning;
					v.i.a.y=cloud_NearPrecipitationLevel.noon;
					v.i.a.z=cloud_NearPrecipitationLevel.afternoon;
					v.i.b.x=cloud_NearPrecipitationLevel.midnight;
					return 4;
				// Same four-scalar layout as the cloud view distance branch.
				case ModBit.cloud_NearViewDistance:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=0f;
					v.i.a.x=cloud_NearViewDistance.morning;
					v.i.a.y=cloud_NearViewDistance.noon;
					v.i.a.z=cloud_NearViewDistance.afternoon;
					v.i.b.x=cloud_NearViewDistance.midnight;
					return 4;
				// Same four-scalar layout as the near precipitation branch.
				case ModBit.cloud_PrecipitationLevel:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=0f;
					v.i.a.x=cloud_PrecipitationLevel.morning;
					v.i.a.y=cloud_PrecipitationLevel.noon;
					v.i.a.z=cloud_PrecipitationLevel.afternoon;
					v.i.b.x=cloud_PrecipitationLevel.midnight;
					return 4;
				// Same four-scalar layout in slots 0 to 3.
				case ModBit.cloud_ViewDistance:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=0f;
					v.i.a.x=cloud_ViewDistance.morning;
					v.i.a.y=cloud_ViewDistance.noon;
					v.i.a.z=cloud_ViewDistance.afternoon;
					v.i.b.x=cloud_ViewDistance.midnight;
					return 4;
				// This field also has parts a to d, but only each part's x is read, so the four x
				// values fill slots 0 to 3; the other components of each part are not exported.
				case ModBit.daySky_LightBrightness:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=0f;
					// Part a's x goes to slot 0, b's x to slot 1, c's x to slot 2 and d's x to
					// slot 3.
					v.i.a.x=daySky_LightBrightness.a.x;
					v.i.a.y=daySky_LightBrightness.b.x;
					v.i.a.z=daySky_LightBrightness.c.x;
					v.i.b.x=daySky_LightBrightness.d.x;
					return 4;
				// Back to the time-of-day layout: morning, noon, afternoon, midnight in slots 0 to
				// 3.
				case ModBit.moon_Size:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=0f;
					v.i.a.x=moon_Size.morning;
					v.i.a.y=moon_Size.noon;
					v.i.a.z=moon_Size.afternoon;
					v.i.b.x=moon_Size.midnight;
					return 4;
				// Same x-only read as the day light brightness branch: each part's x goes to slots
				// 0 to 3.
				case ModBit.nightSky_LightBrightness:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=0f;
					v.i.a.x=nightSky_LightBrightness.a.x;
					v.i.a.y=nightSky_LightBrightness.b.x;
					v.i.a.z=nightSky_LightBrightness.c.x;
					v.i.b.x=nightSky_LightBrightness.d.x;
					return 4;
				// Same four-scalar time-of-day layout as the cloud cover branch.
				case ModBit.rainCloud_Cover:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=0f;
					v.i.a.x=rainCloud_Cover.morning;
					v.i.a.y=rainCloud_Cover.noon;
					v.i.a.z=rainCloud_Cover.afternoon;
					v.i.b.x=rainCloud_Cover.midnight;
					return 4;
				// Single-value cases: only the field's x goes to slot 0, and slots 1 to 23 are
				// cleared.
				case ModBit.weather_DropletLevel:
					// Zeroes everything after i.a.x, leaving one slot for the value.
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=v.i.b.x=v.i.a.z=v.i.a.y=0f;
					v.i.a.x=weather_DropletLevel.x;
					// A count of 1 tells the caller that only i.a.x holds data.
					return 1;
				// Same single-value layout as the droplet level branch.
				case ModBit.weather_HeavyRainLevel:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=v.i.b.x=v.i.a.z=v.i.a.y=0f;
					v.i.a.x=weather_HeavyRainLevel.x;
					return 1;
				// Same single-value layout, with only slot 0 filled.
				case ModBit.weather_LightningFrequency:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=v.i.b.x=v.i.a.z=v.i.a.y=0f;
					v.i.a.x=weather_LightningFrequency.x;
					return 1;
				// Same single-value layout as the other weather level cases.
				case ModBit.weather_LightRainLevel:
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=v.i.b.x=v.i.a.z=v.i.a.y=0f;
					v.i.a.x=weather_LightRainLevel.x;
					return 1;
				// Any ModBit not listed above, including one with no exported field, falls here
				// and exports nothing.
				default:
					// All 24 slots, i.a.x included, are cleared so the out parameter is still
					// fully assigned.
					v.l.b.z=v.l.b.y=v.l.b.x=v.l.a.z=v.l.a.y=v.l.a.x=v.k.b.z=v.k.b.y=v.k.b.x=v.k.a.z=v.k.a.y=v.k.a.x=v.j.b.z=v.j.b.y=v.j.b.x=v.j.a.z=v.j.a.y=v.j.a.x=v.i.b.z=v.i.b.y=v.i.b.x=v.i.a.z=v.i.a.y=v.i.a.x=0f;
					// A count of 0 means no slot holds field data, so the caller can tell an
					// unlisted ModBit apart from a field whose values are all zero.
					return 0;
			}
		}
	}
}
