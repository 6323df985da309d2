/*
 * Copies one member of ModOutput, chosen by a ModBit, into a fixed-shape M64 value and reports how
 * many of its slots carry data. Get switches on the member and writes its floats into group a in
 * slot order x, y, z, w, u, v. It zeroes every other slot of a and all of b, c and d, then returns
 * the number of filled slots: 6, 5, 4, 3 or 1 depending on the member. A member with no case
 * yields an all-zero value and 0, so callers should read only the first count slots of a.
 */
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
	public partial struct ModOutput : System.IEquatable<ModOutput>
	{
		/// <summary>
		/// C# requires an out struct to be fully assigned before any return, so every case writes
		/// all six named slots in each of a, b, c and d, even though at most six slots ever hold
		/// data. The method only reads this struct's fields and never changes them.
		/// </summary>
		public int Get(ModBit member, out M64 v)
		{
			// Each case follows the same pattern: clear d, c and b, clear the unused tail of a,
			// then fill a from x onward. These slots do not overlap, so the order of the
			// assignments does not change the result.
			switch (member)
			{
				// Two colors are packed into one group, so RGB does not line up with xyz past the
				// first color. For example, color0 (0.2, 0.4, 0.6) and color1 (1, 0.5, 0.1) give x
				// 0.2, y 0.4, z 0.6, w 1, u 0.5, v 0.1, and the method returns 6.
				case ModBit.cloud_ColorVariance:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					v.a.x = cloud_ColorVariance.color0.r;
					v.a.y = cloud_ColorVariance.color0.g;
					v.a.z = cloud_ColorVariance.color0.b;
					v.a.w = cloud_ColorVariance.color1.r;
					v.a.u = cloud_ColorVariance.color1.g;
					v.a.v = cloud_ColorVariance.color1.b;
					return 6;
				// Same layout as the case above, reading the near-cloud color pair instead.
				case ModBit.cloud_NearColorVariance:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					v.a.x = cloud_NearColorVariance.color0.r;
					v.a.y = cloud_NearColorVariance.color0.g;
					v.a.z = cloud_NearColorVariance.color0.b;
					v.a.w = cloud_NearColorVariance.color1.r;
					v.a.u = cloud_NearColorVariance.color1.g;
					v.a.v = cloud_NearColorVariance.color1.b;
					return 6;
				// Fog fills all six slots by position: density, angle, mix, desaturation, value,
				// alpha. A consumer that indexes by slot depends on this order, so reordering
				// these lines changes what it reads.
				case ModBit.weather_Fog:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					v.a.x = weather_Fog.density;
					v.a.y = weather_Fog.angle;
					v.a.z = weather_Fog.mix;
					v.a.w = weather_Fog.desaturation;
					v.a.u = weather_Fog.value;
					v.a.v = weather_Fog.alpha;
					return 6;
				// Five values fill x through u. Here v is the only slot of a left empty, and it is
				// cleared together with b.w.
				case ModBit.daySky_Scattering:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					// The chained assignment clears a.v, the unused sixth slot, along with b.w.
					// Dropping a.v from it would leave the out value partly unassigned.
					v.a.v = v.b.w = 0f;
					v.a.x = daySky_Scattering.rayleighConstant;
					v.a.y = daySky_Scattering.rayleighScaleDepth;
					v.a.z = daySky_Scattering.mieConstant;
					v.a.w = daySky_Scattering.mieAsymmetryFactor;
					v.a.u = daySky_Scattering.maxDistance;
					return 5;
				// Night scattering uses the same five positions as day scattering, so the two
				// results can be compared or blended slot by slot.
				case ModBit.nightSky_Scattering:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.a.v = v.b.w = 0f;
					v.a.x = nightSky_Scattering.rayleighConstant;
					v.a.y = nightSky_Scattering.rayleighScaleDepth;
					v.a.z = nightSky_Scattering.mieConstant;
					v.a.w = nightSky_Scattering.mieAsymmetryFactor;
					v.a.u = nightSky_Scattering.maxDistance;
					return 5;
				// Four values fill x through w. The u and v slots of a are cleared separately
				// below.
				case ModBit.daySky_LightIntensity:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					// With a count of 4, slots u and v must be zero. This line supplies them
					// before the four data slots are written.
					v.a.u = v.a.v = 0f;
					v.a.x = daySky_LightIntensity.directMix;
					v.a.y = daySky_LightIntensity.directIntensity;
					v.a.z = daySky_LightIntensity.luminanceMix;
					v.a.w = daySky_LightIntensity.luminanceIntensity;
					return 4;
				case ModBit.nightSky_LightIntensity:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					v.a.u = v.a.v = 0f;
					v.a.x = nightSky_LightIntensity.directMix;
					v.a.y = nightSky_LightIntensity.directIntensity;
					v.a.z = nightSky_LightIntensity.luminanceMix;
					v.a.w = nightSky_LightIntensity.luminanceIntensity;
					return 4;
				// Ambient intensity reuses the four-field layout of the light-intensity members
				// and returns the same count.
				case ModBit.sky_ambientIntensity:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					v.a.u = v.a.v = 0f;
					v.a.x = sky_ambientIntensity.directMix;
					v.a.y = sky_ambientIntensity.directIntensity;
					v.a.z = sky_ambientIntensity.luminanceMix;
					v.a.w = sky_ambientIntensity.luminanceIntensity;
					return 4;
				// In the three-value cases only x, y and z carry data, and w, u and v are zeroed. A count of 3 means slots x, y and z.
				case ModBit.cloud_NearSpeed:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					// The three unused slots of a are cleared in one chain before x, y and z are
					// filled from the vector's components.
					v.a.u = v.a.w = v.a.v = 0f;
					v.a.x = cloud_NearSpeed.x;
					v.a.y = cloud_NearSpeed.y;
					v.a.z = cloud_NearSpeed.z;
					return 3;
				case ModBit.cloud_Speed:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					v.a.u = v.a.w = v.a.v = 0f;
					v.a.x = cloud_Speed.x;
					v.a.y = cloud_Speed.y;
					v.a.z = cloud_Speed.z;
					return 3;
				// Color channels map directly: r to x, g to y, b to z. The result is a count of 3
				// with nothing in w, u or v.
				case ModBit.daySky_LightFrequencies:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					v.a.u = v.a.w = v.a.v = 0f;
					v.a.x = daySky_LightFrequencies.r;
					v.a.y = daySky_LightFrequencies.g;
					v.a.z = daySky_LightFrequencies.b;
					return 3;
				// Radii go in as planet, atmosphere, camera in x, y, z. The same order is repeated
				// for the night-sky radii further down.
				case ModBit.daySky_Radii:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					v.a.u = v.a.w = v.a.v = 0f;
					v.a.x = daySky_Radii.planet;
					v.a.y = daySky_Radii.atmosphere;
					v.a.z = daySky_Radii.camera;
					return 3;
				case ModBit.nightSky_LightFrequencies:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					v.a.u = v.a.w = v.a.v = 0f;
					v.a.x = nightSky_LightFrequencies.r;
					v.a.y = nightSky_LightFrequencies.g;
					v.a.z = nightSky_LightFrequencies.b;
					return 3;
				case ModBit.nightSky_Radii:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					v.a.u = v.a.w = v.a.v = 0f;
					v.a.x = nightSky_Radii.planet;
					v.a.y = nightSky_Radii.atmosphere;
					v.a.z = nightSky_Radii.camera;
					return 3;
				// Single-value cases write only a.x and return 1. Every other slot, including the
				// rest of a, is cleared over three lines before the value is stored.
				case ModBit.cloud_Cover:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					// In these cases b.w joins the chain that clears b, because a.v is not shared
					// with it as in the five-value cases.
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					// For example, if cloud_Cover is 0.75, the result has a.x 0.75 and zero
					// everywhere else, and the method returns 1.
					v.a.x = cloud_Cover;
					return 1;
				case ModBit.cloud_GlowVariance:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = cloud_GlowVariance;
					return 1;
				case ModBit.cloud_NearCover:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = cloud_NearCover;
					return 1;
				case ModBit.cloud_NearGlowVariance:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = cloud_NearGlowVariance;
					return 1;
				case ModBit.cloud_NearPrecipitationLevel:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = cloud_NearPrecipitationLevel;
					return 1;
				case ModBit.cloud_NearViewDistance:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = cloud_NearViewDistance;
					return 1;
				case ModBit.cloud_PrecipitationLevel:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = cloud_PrecipitationLevel;
					return 1;
				case ModBit.cloud_ViewDistance:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = cloud_ViewDistance;
					return 1;
				case ModBit.daySky_LightBrightness:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = daySky_LightBrightness;
					return 1;
				// Moon size is treated like any other scalar. It lands in a.x with a count of 1.
				case ModBit.moon_Size:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = moon_Size;
					return 1;
				case ModBit.nightSky_LightBrightness:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = nightSky_LightBrightness;
					return 1;
				case ModBit.rainCloud_Cover:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = rainCloud_Cover;
					return 1;
				// The weather level and frequency members that follow are all scalars with the
				// same single-slot layout.
				case ModBit.weather_DropletLevel:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = weather_DropletLevel;
					return 1;
				case ModBit.weather_HeavyRainLevel:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = weather_HeavyRainLevel;
					return 1;
				case ModBit.weather_LightningFrequency:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = weather_LightningFrequency;
					return 1;
				case ModBit.weather_LightRainLevel:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					v.a.u = v.a.v = 0f;
					v.a.z = v.a.w = 0f;
					v.a.y = 0f;
					v.a.x = weather_LightRainLevel;
					return 1;
			}
			// Any member without a case above falls through to here. This includes enum values
			// that are not listed or that are out of range. The whole out value is zeroed so the
			// definite-assignment rule still holds.
			v.d.u = v.d.v = 0f;
			v.d.x = v.d.w = v.d.y = v.d.z = 0f;
			v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
			v.c.w = 0f;
			v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
			v.a.u = v.a.v = 0f;
			v.a.w = 0f;
			v.a.z = 0f;
			v.a.y = 0f;
			v.a.x = 0f;
			// A count of 0 tells the caller that nothing in v holds data. This is the only way to
			// tell an unhandled member apart from a scalar whose value is zero.
			return 0;
		}
	}
}
