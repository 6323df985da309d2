using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
	public partial struct ModOutput : System.IEquatable<ModOutput>
	{
		/// <summary>
		/// Every path assigns all twenty-four floats (a, b, c and d, each with x, y, z, w, u, v)
		/// before returning. C# requires every field of an out struct to be assigned, so removing
		/// any zeroing line stops this from compiling.
		/// </summary>
		public int Get(ModBit member, out M64 v)
		{
			// Members with no case fall through to the code after the switch, which returns 0 and
			// leaves every slot zero. A new ModBit therefore reads as empty until it gets its own
			// case.
			switch (member)
			{
				case ModBit.cloud_ColorVariance:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					// Colour pairs store only red, green and blue: color0 fills x, y, z and color1
					// fills w, u, v. Alpha is not carried, which is why six slots are enough.
					v.a.x = cloud_ColorVariance.color0.r;
					v.a.y = cloud_ColorVariance.color0.g;
					v.a.z = cloud_ColorVariance.color0.b;
					v.a.w = cloud_ColorVariance.color1.r;
					v.a.u = cloud_ColorVariance.color1.g;
					v.a.v = cloud_ColorVariance.color1.b;
					return 6;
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
				// The fog fields go into slots x, y, z, w, u, v in declaration order: density,
				// angle, mix, desaturation, value, alpha.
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
				// In the five-value cases a.v is zeroed together with b.w, because a.v is the one
				// slot in a that is not written below.
				case ModBit.daySky_Scattering:
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.a.v = v.b.w = 0f;
					// The slot order is rayleighConstant, rayleighScaleDepth, mieConstant,
					// mieAsymmetryFactor, maxDistance. A reader that maps slots back to fields
					// must use the same order.
					v.a.x = daySky_Scattering.rayleighConstant;
					v.a.y = daySky_Scattering.rayleighScaleDepth;
					v.a.z = daySky_Scattering.mieConstant;
					v.a.w = daySky_Scattering.mieAsymmetryFactor;
					v.a.u = daySky_Scattering.maxDistance;
					return 5;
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
				// In the four-value cases a.u and a.v stay zero, and the count of 4 covers x
				// through w.
				case ModBit.daySky_LightIntensity:
					float distance;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					// The local is only a carrier for the zero, so that a.u and a.v are cleared in
					// a chained assignment. It holds no distance.
					distance = v.a.v = 0f;
					v.a.u = distance;
					v.a.x = daySky_LightIntensity.directMix;
					v.a.y = daySky_LightIntensity.directIntensity;
					v.a.z = daySky_LightIntensity.luminanceMix;
					v.a.w = daySky_LightIntensity.luminanceIntensity;
					return 4;
				case ModBit.nightSky_LightIntensity:
					float distance_0;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					distance_0 = v.a.v = 0f;
					v.a.u = distance_0;
					v.a.x = nightSky_LightIntensity.directMix;
					v.a.y = nightSky_LightIntensity.directIntensity;
					v.a.z = nightSky_LightIntensity.luminanceMix;
					v.a.w = nightSky_LightIntensity.luminanceIntensity;
					return 4;
				case ModBit.sky_ambientIntensity:
					float distance_1;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					distance_1 = v.a.v = 0f;
					v.a.u = distance_1;
					v.a.x = sky_ambientIntensity.directMix;
					v.a.y = sky_ambientIntensity.directIntensity;
					v.a.z = sky_ambientIntensity.luminanceMix;
					v.a.w = sky_ambientIntensity.luminanceIntensity;
					return 4;
				// In the three-value cases only x, y and z carry data, and w, u and v are zeroed
				// through the local. A count of 3 means slots x, y and z.
				case ModBit.cloud_NearSpeed:
					float distance_2;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					distance_2 = v.a.v = 0f;
					v.a.u = v.a.w = distance_2;
					v.a.x = cloud_NearSpeed.x;
					v.a.y = cloud_NearSpeed.y;
					v.a.z = cloud_NearSpeed.z;
					return 3;
				case ModBit.cloud_Speed:
					float distance_3;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					distance_3 = v.a.v = 0f;
					v.a.u = v.a.w = distance_3;
					v.a.x = cloud_Speed.x;
					v.a.y = cloud_Speed.y;
					v.a.z = cloud_Speed.z;
					return 3;
				// The light frequencies are read from the r, g and b fields, in that order, into
				// x, y, z.
				case ModBit.daySky_LightFrequencies:
					float distance_4;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					distance_4 = v.a.v = 0f;
					v.a.u = v.a.w = distance_4;
					v.a.x = daySky_LightFrequencies.r;
					v.a.y = daySky_LightFrequencies.g;
					v.a.z = daySky_LightFrequencies.b;
					return 3;
				// The radii slot order is planet, atmosphere, camera. This case and nightSky_Radii
				// must keep the same order so that day and night values line up slot by slot.
				case ModBit.daySky_Radii:
					float distance_5;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					distance_5 = v.a.v = 0f;
					v.a.u = v.a.w = distance_5;
					v.a.x = daySky_Radii.planet;
					v.a.y = daySky_Radii.atmosphere;
					v.a.z = daySky_Radii.camera;
					return 3;
				case ModBit.nightSky_LightFrequencies:
					float distance_6;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					distance_6 = v.a.v = 0f;
					v.a.u = v.a.w = distance_6;
					v.a.x = nightSky_LightFrequencies.r;
					v.a.y = nightSky_LightFrequencies.g;
					v.a.z = nightSky_LightFrequencies.b;
					return 3;
				case ModBit.nightSky_Radii:
					float distance_7;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.y = v.b.z = 0f;
					v.b.w = 0f;
					distance_7 = v.a.v = 0f;
					v.a.u = v.a.w = distance_7;
					v.a.x = nightSky_Radii.planet;
					v.a.y = nightSky_Radii.atmosphere;
					v.a.z = nightSky_Radii.camera;
					return 3;
				// In the single-value cases only a.x carries data. The two locals zero the
				// remaining five slots of a in two chains. For example, cloud_Cover = 0.4 gives
				// a.x = 0.4, every other slot 0, and a return of 1.
				case ModBit.cloud_Cover:
					float distance_8;
					float distance_9;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					// b.w has no separate line here because it is assigned in the chained zeroing
					// of b just above.
					distance_8 = v.a.v = 0f;
					v.a.u = distance_8;
					distance_9 = v.a.w = 0f;
					v.a.z = distance_9;
					v.a.y = distance_9;
					v.a.x = cloud_Cover;
					return 1;
				case ModBit.cloud_GlowVariance:
					float distance_10;
					float distance_11;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_10 = v.a.v = 0f;
					v.a.u = distance_10;
					distance_11 = v.a.w = 0f;
					v.a.z = distance_11;
					v.a.y = distance_11;
					v.a.x = cloud_GlowVariance;
					return 1;
				case ModBit.cloud_NearCover:
					float distance_12;
					float distance_13;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_12 = v.a.v = 0f;
					v.a.u = distance_12;
					distance_13 = v.a.w = 0f;
					v.a.z = distance_13;
					v.a.y = distance_13;
					v.a.x = cloud_NearCover;
					return 1;
				case ModBit.cloud_NearGlowVariance:
					float distance_14;
					float distance_15;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_14 = v.a.v = 0f;
					v.a.u = distance_14;
					distance_15 = v.a.w = 0f;
					v.a.z = distance_15;
					v.a.y = distance_15;
					v.a.x = cloud_NearGlowVariance;
					return 1;
				case ModBit.cloud_NearPrecipitationLevel:
					float distance_16;
					float distance_17;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_16 = v.a.v = 0f;
					v.a.u = distance_16;
					distance_17 = v.a.w = 0f;
					v.a.z = distance_17;
					v.a.y = distance_17;
					v.a.x = cloud_NearPrecipitationLevel;
					return 1;
				case ModBit.cloud_NearViewDistance:
					float distance_18;
					float distance_19;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_18 = v.a.v = 0f;
					v.a.u = distance_18;
					distance_19 = v.a.w = 0f;
					v.a.z = distance_19;
					v.a.y = distance_19;
					v.a.x = cloud_NearViewDistance;
					return 1;
				case ModBit.cloud_PrecipitationLevel:
					float distance_20;
					float distance_21;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_20 = v.a.v = 0f;
					v.a.u = distance_20;
					distance_21 = v.a.w = 0f;
					v.a.z = distance_21;
					v.a.y = distance_21;
					v.a.x = cloud_PrecipitationLevel;
					return 1;
				case ModBit.cloud_ViewDistance:
					float distance_22;
					float distance_23;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_22 = v.a.v = 0f;
					v.a.u = distance_22;
					distance_23 = v.a.w = 0f;
					v.a.z = distance_23;
					v.a.y = distance_23;
					v.a.x = cloud_ViewDistance;
					return 1;
				case ModBit.daySky_LightBrightness:
					float distance_24;
					float distance_25;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_24 = v.a.v = 0f;
					v.a.u = distance_24;
					distance_25 = v.a.w = 0f;
					v.a.z = distance_25;
					v.a.y = distance_25;
					v.a.x = daySky_LightBrightness;
					return 1;
				case ModBit.moon_Size:
					float distance_26;
					float distance_27;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_26 = v.a.v = 0f;
					v.a.u = distance_26;
					distance_27 = v.a.w = 0f;
					v.a.z = distance_27;
					v.a.y = distance_27;
					v.a.x = moon_Size;
					return 1;
				case ModBit.nightSky_LightBrightness:
					float distance_28;
					float distance_29;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_28 = v.a.v = 0f;
					v.a.u = distance_28;
					distance_29 = v.a.w = 0f;
					v.a.z = distance_29;
					v.a.y = distance_29;
					v.a.x = nightSky_LightBrightness;
					return 1;
				case ModBit.rainCloud_Cover:
					float distance_30;
					float distance_31;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_30 = v.a.v = 0f;
					v.a.u = distance_30;
					distance_31 = v.a.w = 0f;
					v.a.z = distance_31;
					v.a.y = distance_31;
					v.a.x = rainCloud_Cover;
					return 1;
				case ModBit.weather_DropletLevel:
					float distance_32;
					float distance_33;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_32 = v.a.v = 0f;
					v.a.u = distance_32;
					distance_33 = v.a.w = 0f;
					v.a.z = distance_33;
					v.a.y = distance_33;
					v.a.x = weather_DropletLevel;
					return 1;
				case ModBit.weather_HeavyRainLevel:
					float distance_34;
					float distance_35;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_34 = v.a.v = 0f;
					v.a.u = distance_34;
					distance_35 = v.a.w = 0f;
					v.a.z = distance_35;
					v.a.y = distance_35;
					v.a.x = weather_HeavyRainLevel;
					return 1;
				case ModBit.weather_LightningFrequency:
					float distance_36;
					float distance_37;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_36 = v.a.v = 0f;
					v.a.u = distance_36;
					distance_37 = v.a.w = 0f;
					v.a.z = distance_37;
					v.a.y = distance_37;
					v.a.x = weather_LightningFrequency;
					return 1;
				case ModBit.weather_LightRainLevel:
					float distance_38;
					float distance_39;
					v.d.u = v.d.v = 0f;
					v.d.x = v.d.w = v.d.y = v.d.z = 0f;
					v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
					v.c.w = 0f;
					v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
					distance_38 = v.a.v = 0f;
					v.a.u = distance_38;
					distance_39 = v.a.w = 0f;
					v.a.z = distance_39;
					v.a.y = distance_39;
					v.a.x = weather_LightRainLevel;
					return 1;
			}
			// This is the fallback for any member not listed above. All twenty-four slots end up
			// zero, and the return of 0 tells callers that nothing was written.
			float distance_40;
			v.d.u = v.d.v = 0f;
			v.d.x = v.d.w = v.d.y = v.d.z = 0f;
			v.c.x = v.c.u = v.c.v = v.c.y = v.c.z = 0f;
			v.c.w = 0f;
			v.b.x = v.b.u = v.b.v = v.b.w = v.b.y = v.b.z = 0f;
			distance_40 = v.a.v = 0f;
			v.a.u = distance_40;
			v.a.w = distance_40;
			float zero = 0f;
			v.a.z = zero;
			v.a.y = zero;
			v.a.x = zero;
			return 0;
		}
	}
}
