/*
 * Copies values from an M324, which holds four groups i, j, k and l, each made of two
 * three-component parts a and b, into the one member of this Mod picked by a ModBit. It returns
 * how many components it wrote. The source is read as one flat run in the order i.a.x, i.a.y,
 * i.a.z, i.b.x, i.b.y, i.b.z, then j, k and l the same way. Each target takes the front of that
 * run in the order of its own parts and components, so targets with fewer or differently sized
 * parts read a shorter run and split it at other points.
 */
namespace Facepunch.Sky
{
	public partial struct Mod : System.IEquatable<Mod>
	{

		/// <summary>
		/// The v parameter is taken by ref but only read, never assigned. The return value is the
		/// count of assignments made for the chosen member: 24, 20, 16, 12, 4 or 1. It is 0 when
		/// the member has no case here. A caller can compare the result with 0 to tell whether the
		/// member was handled at all.
		/// </summary>
		public int Set(ModBit member, ref Facepunch.Sky.Structs.M324 v)
		{
			// There is no default branch. An unlisted member falls out of the switch and reaches
			// the final return.
			switch (member)
			{
				// The cloud_ColorVariance member has the same group and part paths as M324. Every
				// one of the 24 components is copied to the identical path, so nothing is
				// reordered or dropped.
				case ModBit.cloud_ColorVariance:
				{
					cloud_ColorVariance.i.a.x = v.i.a.x;
					cloud_ColorVariance.i.a.y = v.i.a.y;
					cloud_ColorVariance.i.a.z = v.i.a.z;
					cloud_ColorVariance.i.b.x = v.i.b.x;
					cloud_ColorVariance.i.b.y = v.i.b.y;
					cloud_ColorVariance.i.b.z = v.i.b.z;
					cloud_ColorVariance.j.a.x = v.j.a.x;
					cloud_ColorVariance.j.a.y = v.j.a.y;
					cloud_ColorVariance.j.a.z = v.j.a.z;
					cloud_ColorVariance.j.b.x = v.j.b.x;
					cloud_ColorVariance.j.b.y = v.j.b.y;
					cloud_ColorVariance.j.b.z = v.j.b.z;
					cloud_ColorVariance.k.a.x = v.k.a.x;
					cloud_ColorVariance.k.a.y = v.k.a.y;
					cloud_ColorVariance.k.a.z = v.k.a.z;
					cloud_ColorVariance.k.b.x = v.k.b.x;
					cloud_ColorVariance.k.b.y = v.k.b.y;
					cloud_ColorVariance.k.b.z = v.k.b.z;
					cloud_ColorVariance.l.a.x = v.l.a.x;
					cloud_ColorVariance.l.a.y = v.l.a.y;
					cloud_ColorVariance.l.a.z = v.l.a.z;
					cloud_ColorVariance.l.b.x = v.l.b.x;
					cloud_ColorVariance.l.b.y = v.l.b.y;
					cloud_ColorVariance.l.b.z = v.l.b.z;

					// This 24 is the full size of the source, and it matches the 24 assignments
					// above.
					return 24;
				}

				// This case uses the same one-to-one path copy as cloud_ColorVariance, and all 24
				// components are written.
				case ModBit.cloud_NearColorVariance:
				{
					cloud_NearColorVariance.i.a.x = v.i.a.x;
					cloud_NearColorVariance.i.a.y = v.i.a.y;
					cloud_NearColorVariance.i.a.z = v.i.a.z;
					cloud_NearColorVariance.i.b.x = v.i.b.x;
					cloud_NearColorVariance.i.b.y = v.i.b.y;
					cloud_NearColorVariance.i.b.z = v.i.b.z;
					cloud_NearColorVariance.j.a.x = v.j.a.x;
					cloud_NearColorVariance.j.a.y = v.j.a.y;
					cloud_NearColorVariance.j.a.z = v.j.a.z;
					cloud_NearColorVariance.j.b.x = v.j.b.x;
					cloud_NearColorVariance.j.b.y = v.j.b.y;
					cloud_NearColorVariance.j.b.z = v.j.b.z;
					cloud_NearColorVariance.k.a.x = v.k.a.x;
					cloud_NearColorVariance.k.a.y = v.k.a.y;
					cloud_NearColorVariance.k.a.z = v.k.a.z;
					cloud_NearColorVariance.k.b.x = v.k.b.x;
					cloud_NearColorVariance.k.b.y = v.k.b.y;
					cloud_NearColorVariance.k.b.z = v.k.b.z;
					cloud_NearColorVariance.l.a.x = v.l.a.x;
					cloud_NearColorVariance.l.a.y = v.l.a.y;
					cloud_NearColorVariance.l.a.z = v.l.a.z;
					cloud_NearColorVariance.l.b.x = v.l.b.x;
					cloud_NearColorVariance.l.b.y = v.l.b.y;
					cloud_NearColorVariance.l.b.z = v.l.b.z;

					return 24;
				}

				// The weather_Fog member has four parts a to d, each with six components x, y, z,
				// w, u, v. Each source group fills one part: its a triple goes to x, y, z and its
				// b triple goes to w, u, v. For example, v.j.b.y lands in weather_Fog.b.u.
				case ModBit.weather_Fog:
				{
					weather_Fog.a.x = v.i.a.x;
					weather_Fog.a.y = v.i.a.y;
					weather_Fog.a.z = v.i.a.z;
					weather_Fog.a.w = v.i.b.x;
					weather_Fog.a.u = v.i.b.y;
					weather_Fog.a.v = v.i.b.z;
					weather_Fog.b.x = v.j.a.x;
					weather_Fog.b.y = v.j.a.y;
					weather_Fog.b.z = v.j.a.z;
					weather_Fog.b.w = v.j.b.x;
					weather_Fog.b.u = v.j.b.y;
					weather_Fog.b.v = v.j.b.z;
					weather_Fog.c.x = v.k.a.x;
					weather_Fog.c.y = v.k.a.y;
					weather_Fog.c.z = v.k.a.z;
					weather_Fog.c.w = v.k.b.x;
					weather_Fog.c.u = v.k.b.y;
					weather_Fog.c.v = v.k.b.z;
					weather_Fog.d.x = v.l.a.x;
					weather_Fog.d.y = v.l.a.y;
					weather_Fog.d.z = v.l.a.z;
					weather_Fog.d.w = v.l.b.x;
					weather_Fog.d.u = v.l.b.y;
					weather_Fog.d.v = v.l.b.z;

					return 24;
				}

				// The parts here have five components (x, y, z, w, u), so the flat run is cut
				// every five values rather than at group edges, and parts straddle groups. For
				// example, part b runs from v.i.b.z to v.j.b.x, and part d starts at v.k.b.x. Only
				// the first 20 values are read, so v.l.a.z and all of v.l.b are left unused.
				case ModBit.daySky_Scattering:
				{
					daySky_Scattering.a.x = v.i.a.x;
					daySky_Scattering.a.y = v.i.a.y;
					daySky_Scattering.a.z = v.i.a.z;
					daySky_Scattering.a.w = v.i.b.x;
					daySky_Scattering.a.u = v.i.b.y;
					daySky_Scattering.b.x = v.i.b.z;
					daySky_Scattering.b.y = v.j.a.x;
					daySky_Scattering.b.z = v.j.a.y;
					daySky_Scattering.b.w = v.j.a.z;
					daySky_Scattering.b.u = v.j.b.x;
					daySky_Scattering.c.x = v.j.b.y;
					daySky_Scattering.c.y = v.j.b.z;
					daySky_Scattering.c.z = v.k.a.x;
					daySky_Scattering.c.w = v.k.a.y;
					daySky_Scattering.c.u = v.k.a.z;
					daySky_Scattering.d.x = v.k.b.x;
					daySky_Scattering.d.y = v.k.b.y;
					daySky_Scattering.d.z = v.k.b.z;
					daySky_Scattering.d.w = v.l.a.x;
					daySky_Scattering.d.u = v.l.a.y;

					// This 20 is four parts times five components.
					return 20;
				}

				// This case uses the same five-per-part packing as daySky_Scattering. v.j.b.y
				// begins part c, and the run stops at v.l.a.y.
				case ModBit.nightSky_Scattering:
				{
					nightSky_Scattering.a.x = v.i.a.x;
					nightSky_Scattering.a.y = v.i.a.y;
					nightSky_Scattering.a.z = v.i.a.z;
					nightSky_Scattering.a.w = v.i.b.x;
					nightSky_Scattering.a.u = v.i.b.y;
					nightSky_Scattering.b.x = v.i.b.z;
					nightSky_Scattering.b.y = v.j.a.x;
					nightSky_Scattering.b.z = v.j.a.y;
					nightSky_Scattering.b.w = v.j.a.z;
					nightSky_Scattering.b.u = v.j.b.x;
					nightSky_Scattering.c.x = v.j.b.y;
					nightSky_Scattering.c.y = v.j.b.z;
					nightSky_Scattering.c.z = v.k.a.x;
					nightSky_Scattering.c.w = v.k.a.y;
					nightSky_Scattering.c.u = v.k.a.z;
					nightSky_Scattering.d.x = v.k.b.x;
					nightSky_Scattering.d.y = v.k.b.y;
					nightSky_Scattering.d.z = v.k.b.z;
					nightSky_Scattering.d.w = v.l.a.x;
					nightSky_Scattering.d.u = v.l.a.y;

					return 20;
				}

				// The parts here have four components (x, y, z, w), so the first 16 flat values
				// are dealt out four at a time. Part b starts at v.i.b.y and part c at v.j.a.z.
				// Only v.k.b.x is read from k.b, and v.k.b.y onward, including all of group l, is
				// never read.
				case ModBit.daySky_LightIntensity:
				{
					daySky_LightIntensity.a.x = v.i.a.x;
					daySky_LightIntensity.a.y = v.i.a.y;
					daySky_LightIntensity.a.z = v.i.a.z;
					daySky_LightIntensity.a.w = v.i.b.x;
					daySky_LightIntensity.b.x = v.i.b.y;
					daySky_LightIntensity.b.y = v.i.b.z;
					daySky_LightIntensity.b.z = v.j.a.x;
					daySky_LightIntensity.b.w = v.j.a.y;
					daySky_LightIntensity.c.x = v.j.a.z;
					daySky_LightIntensity.c.y = v.j.b.x;
					daySky_LightIntensity.c.z = v.j.b.y;
					daySky_LightIntensity.c.w = v.j.b.z;
					daySky_LightIntensity.d.x = v.k.a.x;
					daySky_LightIntensity.d.y = v.k.a.y;
					daySky_LightIntensity.d.z = v.k.a.z;
					daySky_LightIntensity.d.w = v.k.b.x;

					return 16;
				}

				// This case uses the same four-per-part packing as daySky_LightIntensity, and the
				// run stops at v.k.b.x.
				case ModBit.nightSky_LightIntensity:
				{
					nightSky_LightIntensity.a.x = v.i.a.x;
					nightSky_LightIntensity.a.y = v.i.a.y;
					nightSky_LightIntensity.a.z = v.i.a.z;
					nightSky_LightIntensity.a.w = v.i.b.x;
					nightSky_LightIntensity.b.x = v.i.b.y;
					nightSky_LightIntensity.b.y = v.i.b.z;
					nightSky_LightIntensity.b.z = v.j.a.x;
					nightSky_LightIntensity.b.w = v.j.a.y;
					nightSky_LightIntensity.c.x = v.j.a.z;
					nightSky_LightIntensity.c.y = v.j.b.x;
					nightSky_LightIntensity.c.z = v.j.b.y;
					nightSky_LightIntensity.c.w = v.j.b.z;
					nightSky_LightIntensity.d.x = v.k.a.x;
					nightSky_LightIntensity.d.y = v.k.a.y;
					nightSky_LightIntensity.d.z = v.k.a.z;
					nightSky_LightIntensity.d.w = v.k.b.x;

					return 16;
				}

				// This case uses the same four-per-part packing as daySky_LightIntensity, writing
				// 16 values in all.
				case ModBit.sky_ambientIntensity:
				{
					sky_ambientIntensity.a.x = v.i.a.x;
					sky_ambientIntensity.a.y = v.i.a.y;
					sky_ambientIntensity.a.z = v.i.a.z;
					sky_ambientIntensity.a.w = v.i.b.x;
					sky_ambientIntensity.b.x = v.i.b.y;
					sky_ambientIntensity.b.y = v.i.b.z;
					sky_ambientIntensity.b.z = v.j.a.x;
					sky_ambientIntensity.b.w = v.j.a.y;
					sky_ambientIntensity.c.x = v.j.a.z;
					sky_ambientIntensity.c.y = v.j.b.x;
					sky_ambientIntensity.c.z = v.j.b.y;
					sky_ambientIntensity.c.w = v.j.b.z;
					sky_ambientIntensity.d.x = v.k.a.x;
					sky_ambientIntensity.d.y = v.k.a.y;
					sky_ambientIntensity.d.z = v.k.a.z;
					sky_ambientIntensity.d.w = v.k.b.x;

					return 16;
				}

				// Three-component parts line up with the source triples. Part a takes v.i.a, b
				// takes v.i.b, c takes v.j.a and d takes v.j.b, so groups k and l are not read.
				case ModBit.cloud_NearSpeed:
				{
					cloud_NearSpeed.a.x = v.i.a.x;
					cloud_NearSpeed.a.y = v.i.a.y;
					cloud_NearSpeed.a.z = v.i.a.z;
					cloud_NearSpeed.b.x = v.i.b.x;
					cloud_NearSpeed.b.y = v.i.b.y;
					cloud_NearSpeed.b.z = v.i.b.z;
					cloud_NearSpeed.c.x = v.j.a.x;
					cloud_NearSpeed.c.y = v.j.a.y;
					cloud_NearSpeed.c.z = v.j.a.z;
					cloud_NearSpeed.d.x = v.j.b.x;
					cloud_NearSpeed.d.y = v.j.b.y;
					cloud_NearSpeed.d.z = v.j.b.z;

					return 12;
				}

				// This case uses the same triple-for-triple copy from groups i and j as
				// cloud_NearSpeed.
				case ModBit.cloud_Speed:
				{
					cloud_Speed.a.x = v.i.a.x;
					cloud_Speed.a.y = v.i.a.y;
					cloud_Speed.a.z = v.i.a.z;
					cloud_Speed.b.x = v.i.b.x;
					cloud_Speed.b.y = v.i.b.y;
					cloud_Speed.b.z = v.i.b.z;
					cloud_Speed.c.x = v.j.a.x;
					cloud_Speed.c.y = v.j.a.y;
					cloud_Speed.c.z = v.j.a.z;
					cloud_Speed.d.x = v.j.b.x;
					cloud_Speed.d.y = v.j.b.y;
					cloud_Speed.d.z = v.j.b.z;

					return 12;
				}

				// This case uses the same triple-for-triple copy as cloud_NearSpeed, and 12 values
				// are written.
				case ModBit.daySky_LightFrequencies:
				{
					daySky_LightFrequencies.a.x = v.i.a.x;
					daySky_LightFrequencies.a.y = v.i.a.y;
					daySky_LightFrequencies.a.z = v.i.a.z;
					daySky_LightFrequencies.b.x = v.i.b.x;
					daySky_LightFrequencies.b.y = v.i.b.y;
					daySky_LightFrequencies.b.z = v.i.b.z;
					daySky_LightFrequencies.c.x = v.j.a.x;
					daySky_LightFrequencies.c.y = v.j.a.y;
					daySky_LightFrequencies.c.z = v.j.a.z;
					daySky_LightFrequencies.d.x = v.j.b.x;
					daySky_LightFrequencies.d.y = v.j.b.y;
					daySky_LightFrequencies.d.z = v.j.b.z;

					return 12;
				}

				// This case uses the same triple-for-triple copy as cloud_NearSpeed, reading only
				// groups i and j.
				case ModBit.daySky_Radii:
				{
					daySky_Radii.a.x = v.i.a.x;
					daySky_Radii.a.y = v.i.a.y;
					daySky_Radii.a.z = v.i.a.z;
					daySky_Radii.b.x = v.i.b.x;
					daySky_Radii.b.y = v.i.b.y;
					daySky_Radii.b.z = v.i.b.z;
					daySky_Radii.c.x = v.j.a.x;
					daySky_Radii.c.y = v.j.a.y;
					daySky_Radii.c.z = v.j.a.z;
					daySky_Radii.d.x = v.j.b.x;
					daySky_Radii.d.y = v.j.b.y;
					daySky_Radii.d.z = v.j.b.z;

					return 12;
				}

				// This case uses the same triple-for-triple copy as cloud_NearSpeed.
				case ModBit.nightSky_LightFrequencies:
				{
					nightSky_LightFrequencies.a.x = v.i.a.x;
					nightSky_LightFrequencies.a.y = v.i.a.y;
					nightSky_LightFrequencies.a.z = v.i.a.z;
					nightSky_LightFrequencies.b.x = v.i.b.x;
					nightSky_LightFrequencies.b.y = v.i.b.y;
					nightSky_LightFrequencies.b.z = v.i.b.z;
					nightSky_LightFrequencies.c.x = v.j.a.x;
					nightSky_LightFrequencies.c.y = v.j.a.y;
					nightSky_LightFrequencies.c.z = v.j.a.z;
					nightSky_LightFrequencies.d.x = v.j.b.x;
					nightSky_LightFrequencies.d.y = v.j.b.y;
					nightSky_LightFrequencies.d.z = v.j.b.z;

					return 12;
				}

				// This case uses the same triple-for-triple copy as cloud_NearSpeed, and it is the
				// last 12-value case.
				case ModBit.nightSky_Radii:
				{
					nightSky_Radii.a.x = v.i.a.x;
					nightSky_Radii.a.y = v.i.a.y;
					nightSky_Radii.a.z = v.i.a.z;
					nightSky_Radii.b.x = v.i.b.x;
					nightSky_Radii.b.y = v.i.b.y;
					nightSky_Radii.b.z = v.i.b.z;
					nightSky_Radii.c.x = v.j.a.x;
					nightSky_Radii.c.y = v.j.a.y;
					nightSky_Radii.c.z = v.j.a.z;
					nightSky_Radii.d.x = v.j.b.x;
					nightSky_Radii.d.y = v.j.b.y;
					nightSky_Radii.d.z = v.j.b.z;

					return 12;
				}

				// The four named slots take the first four flat values in order. Because the
				// source triple ends after afternoon, midnight comes from v.i.b.x, the first
				// component of the next triple.
				case ModBit.cloud_Cover:
				{
					cloud_Cover.morning = v.i.a.x;
					cloud_Cover.noon = v.i.a.y;
					cloud_Cover.afternoon = v.i.a.z;
					cloud_Cover.midnight = v.i.b.x;

					return 4;
				}

				// This case uses the same four-slot fill as cloud_Cover, so midnight again comes
				// from v.i.b.x.
				case ModBit.cloud_GlowVariance:
				{
					cloud_GlowVariance.morning = v.i.a.x;
					cloud_GlowVariance.noon = v.i.a.y;
					cloud_GlowVariance.afternoon = v.i.a.z;
					cloud_GlowVariance.midnight = v.i.b.x;

					return 4;
				}

				// This case uses the same four-slot fill as cloud_Cover.
				case ModBit.cloud_NearCover:
				{
					cloud_NearCover.morning = v.i.a.x;
					cloud_NearCover.noon = v.i.a.y;
					cloud_NearCover.afternoon = v.i.a.z;
					cloud_NearCover.midnight = v.i.b.x;

					return 4;
				}

				// This case uses the same four-slot fill as cloud_Cover.
				case ModBit.cloud_NearGlowVariance:
				{
					cloud_NearGlowVariance.morning = v.i.a.x;
					cloud_NearGlowVariance.noon = v.i.a.y;
					cloud_NearGlowVariance.afternoon = v.i.a.z;
					cloud_NearGlowVariance.midnight = v.i.b.x;

					return 4;
				}

				// This case uses the same four-slot fill as cloud_Cover.
				case ModBit.cloud_NearPrecipitationLevel:
				{
					cloud_NearPrecipitationLevel.morning = v.i.a.x;
					cloud_NearPrecipitationLevel.noon = v.i.a.y;
					cloud_NearPrecipitationLevel.afternoon = v.i.a.z;
					cloud_NearPrecipitationLevel.midnight = v.i.b.x;

					return 4;
				}

				// This case uses the same four-slot fill as cloud_Cover.
				case ModBit.cloud_NearViewDistance:
				{
					cloud_NearViewDistance.morning = v.i.a.x;
					cloud_NearViewDistance.noon = v.i.a.y;
					cloud_NearViewDistance.afternoon = v.i.a.z;
					cloud_NearViewDistance.midnight = v.i.b.x;

					return 4;
				}

				// This case uses the same four-slot fill as cloud_Cover.
				case ModBit.cloud_PrecipitationLevel:
				{
					cloud_PrecipitationLevel.morning = v.i.a.x;
					cloud_PrecipitationLevel.noon = v.i.a.y;
					cloud_PrecipitationLevel.afternoon = v.i.a.z;
					cloud_PrecipitationLevel.midnight = v.i.b.x;

					return 4;
				}

				// This case uses the same four-slot fill as cloud_Cover.
				case ModBit.cloud_ViewDistance:
				{
					cloud_ViewDistance.morning = v.i.a.x;
					cloud_ViewDistance.noon = v.i.a.y;
					cloud_ViewDistance.afternoon = v.i.a.z;
					cloud_ViewDistance.midnight = v.i.b.x;

					return 4;
				}

				// Only the x component of each part a to d is assigned, from the first four flat
				// values. Any other components those parts hold keep whatever values they had
				// before the call.
				case ModBit.daySky_LightBrightness:
				{
					daySky_LightBrightness.a.x = v.i.a.x;
					daySky_LightBrightness.b.x = v.i.a.y;
					daySky_LightBrightness.c.x = v.i.a.z;
					daySky_LightBrightness.d.x = v.i.b.x;

					return 4;
				}

				// This case uses the same four-slot fill as cloud_Cover.
				case ModBit.moon_Size:
				{
					moon_Size.morning = v.i.a.x;
					moon_Size.noon = v.i.a.y;
					moon_Size.afternoon = v.i.a.z;
					moon_Size.midnight = v.i.b.x;

					return 4;
				}

				// This case is written the same way as daySky_LightBrightness, setting only x in
				// parts a to d.
				case ModBit.nightSky_LightBrightness:
				{
					nightSky_LightBrightness.a.x = v.i.a.x;
					nightSky_LightBrightness.b.x = v.i.a.y;
					nightSky_LightBrightness.c.x = v.i.a.z;
					nightSky_LightBrightness.d.x = v.i.b.x;

					return 4;
				}

				// This case uses the same four-slot fill as cloud_Cover.
				case ModBit.rainCloud_Cover:
				{
					rainCloud_Cover.morning = v.i.a.x;
					rainCloud_Cover.noon = v.i.a.y;
					rainCloud_Cover.afternoon = v.i.a.z;
					rainCloud_Cover.midnight = v.i.b.x;

					return 4;
				}

				// Only the first flat value, v.i.a.x, is copied, into the member's x component.
				// The return of 1 reports that single write.
				case ModBit.weather_DropletLevel:
				{
					weather_DropletLevel.x = v.i.a.x;

					return 1;
				}

				// This case copies the single v.i.a.x value, as for weather_DropletLevel.
				case ModBit.weather_HeavyRainLevel:
				{
					weather_HeavyRainLevel.x = v.i.a.x;

					return 1;
				}

				// This case copies the single v.i.a.x value, as for weather_DropletLevel.
				case ModBit.weather_LightningFrequency:
				{
					weather_LightningFrequency.x = v.i.a.x;

					return 1;
				}

				// This case copies the single v.i.a.x value, as for weather_DropletLevel.
				case ModBit.weather_LightRainLevel:
				{
					weather_LightRainLevel.x = v.i.a.x;

					return 1;
				}
			}

			// This is reached only for a member with no case above. No field has been touched, so
			// the struct is unchanged when 0 comes back.
			return 0;
		}
	}
}
