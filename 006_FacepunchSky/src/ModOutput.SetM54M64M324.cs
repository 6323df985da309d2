/*
 * Copies components of a packed value into one named parameter group of a ModOutput, chosen by a
 * ModBit, and returns how many scalar fields it wrote. Three packed shapes are accepted, M54, M64
 * and M324, each both by value and by ref. All five overloads share the same case list and the
 * same counts: 6 for the two colour-variance groups and fog, 5 for the two scattering groups, 4
 * for the three intensity groups, 3 for speeds, light frequencies and radii, and 1 for each
 * single-value member. Components are taken in a fixed order from the start of the packed value,
 * so a group with fewer fields leaves the trailing components unread. A ModBit with no case
 * returns 0 and changes nothing, and no overload assigns to its argument.
 */
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
	public partial struct ModOutput : System.IEquatable<ModOutput>
	{
		/// <summary>
		/// Takes the first five components from v.a in the order x, y, z, w, u, and a sixth from
		/// v.b.x; only the six-field groups reach v.b. Because ModOutput is a struct, the writes
		/// land on the variable Set is called through, so calling it on a temporary copy, such as a
		/// value returned by a property, updates only that copy.
		/// </summary>
		public int Set ( ModBit member, Facepunch.Sky.Structs.M54 v )
		{
			// Cases are grouped by how many fields they write, largest first. The grouping has no
			// effect on matching, because each case returns as soon as it has written its fields.
			switch ( member )
			{
			// color0 takes the first three components as r, g, b and color1 takes the next three.
			// With v.a = (0.1, 0.2, 0.3, 0.4, 0.5) in x, y, z, w, u order and v.b.x = 0.6, color0
			// becomes (0.1, 0.2, 0.3), color1 becomes (0.4, 0.5, 0.6) and the method returns 6.
			case ModBit.cloud_ColorVariance:
				cloud_ColorVariance.color0.r = v.a.x;
				cloud_ColorVariance.color0.g = v.a.y;
				cloud_ColorVariance.color0.b = v.a.z;
				cloud_ColorVariance.color1.r = v.a.w;
				cloud_ColorVariance.color1.g = v.a.u;
				cloud_ColorVariance.color1.b = v.b.x;
				return 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.color0.r = v.a.x;
				cloud_NearColorVariance.color0.g = v.a.y;
				cloud_NearColorVariance.color0.b = v.a.z;
				cloud_NearColorVariance.color1.r = v.a.w;
				cloud_NearColorVariance.color1.g = v.a.u;
				cloud_NearColorVariance.color1.b = v.b.x;
				return 6;
			// Fog fills six fields in the order density, angle, mix, desaturation, value, alpha;
			// alpha is the one that comes from v.b.x.
			case ModBit.weather_Fog:
				weather_Fog.density = v.a.x;
				weather_Fog.angle = v.a.y;
				weather_Fog.mix = v.a.z;
				weather_Fog.desaturation = v.a.w;
				weather_Fog.value = v.a.u;
				weather_Fog.alpha = v.b.x;
				return 6;
			// The scattering groups use all five components of v.a and never read v.b, so whatever
			// v.b holds is ignored for these members.
			case ModBit.daySky_Scattering:
				daySky_Scattering.rayleighConstant = v.a.x;
				daySky_Scattering.rayleighScaleDepth = v.a.y;
				daySky_Scattering.mieConstant = v.a.z;
				daySky_Scattering.mieAsymmetryFactor = v.a.w;
				daySky_Scattering.maxDistance = v.a.u;
				return 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.rayleighConstant = v.a.x;
				nightSky_Scattering.rayleighScaleDepth = v.a.y;
				nightSky_Scattering.mieConstant = v.a.z;
				nightSky_Scattering.mieAsymmetryFactor = v.a.w;
				nightSky_Scattering.maxDistance = v.a.u;
				return 5;
			// Intensity groups read x, y, z and w of v.a and leave v.a.u unread. The day, night
			// and ambient cases share the same four-field layout: directMix, directIntensity,
			// luminanceMix, luminanceIntensity.
			case ModBit.daySky_LightIntensity:
				daySky_LightIntensity.directMix = v.a.x;
				daySky_LightIntensity.directIntensity = v.a.y;
				daySky_LightIntensity.luminanceMix = v.a.z;
				daySky_LightIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.directMix = v.a.x;
				nightSky_LightIntensity.directIntensity = v.a.y;
				nightSky_LightIntensity.luminanceMix = v.a.z;
				nightSky_LightIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.directMix = v.a.x;
				sky_ambientIntensity.directIntensity = v.a.y;
				sky_ambientIntensity.luminanceMix = v.a.z;
				sky_ambientIntensity.luminanceIntensity = v.a.w;
				return 4;
			// The three-field cases read only v.a.x, v.a.y and v.a.z. Depending on the group,
			// these map in order to x/y/z, r/g/b or planet/atmosphere/camera.
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.x = v.a.x;
				cloud_NearSpeed.y = v.a.y;
				cloud_NearSpeed.z = v.a.z;
				return 3;
			case ModBit.cloud_Speed:
				cloud_Speed.x = v.a.x;
				cloud_Speed.y = v.a.y;
				cloud_Speed.z = v.a.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.r = v.a.x;
				daySky_LightFrequencies.g = v.a.y;
				daySky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.daySky_Radii:
				daySky_Radii.planet = v.a.x;
				daySky_Radii.atmosphere = v.a.y;
				daySky_Radii.camera = v.a.z;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.r = v.a.x;
				nightSky_LightFrequencies.g = v.a.y;
				nightSky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.planet = v.a.x;
				nightSky_Radii.atmosphere = v.a.y;
				nightSky_Radii.camera = v.a.z;
				return 3;
			// Each single-value member takes v.a.x, ignores the rest of v and returns 1.
			case ModBit.cloud_Cover:
				cloud_Cover = v.a.x;
				return 1;
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearCover:
				cloud_NearCover = v.a.x;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance = v.a.x;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance = v.a.x;
				return 1;
			case ModBit.daySky_LightBrightness:
				daySky_LightBrightness = v.a.x;
				return 1;
			case ModBit.moon_Size:
				moon_Size = v.a.x;
				return 1;
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness = v.a.x;
				return 1;
			case ModBit.rainCloud_Cover:
				rainCloud_Cover = v.a.x;
				return 1;
			case ModBit.weather_DropletLevel:
				weather_DropletLevel = v.a.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				weather_HeavyRainLevel = v.a.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				weather_LightningFrequency = v.a.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel = v.a.x;
				return 1;
			}
			// Reached for any ModBit with no case above. Nothing is written, so a result of 0
			// means the member was not set.
			return 0;
		}
		
		/// <summary>
		/// Has the same cases and counts as the M54 overload, but all six components come from v.a,
		/// read in the order x, y, z, w, u, v. No other part of v is read. The parameter is passed
		/// by ref, but Set only reads from it.
		/// </summary>
		public int Set ( ModBit member, ref Facepunch.Sky.Structs.M64 v )
		{
			switch ( member )
			{
			// The sixth colour component, color1.b, comes from v.a.v here, where the M54 overload
			// reads v.b.x.
			case ModBit.cloud_ColorVariance:
				cloud_ColorVariance.color0.r = v.a.x;
				cloud_ColorVariance.color0.g = v.a.y;
				cloud_ColorVariance.color0.b = v.a.z;
				cloud_ColorVariance.color1.r = v.a.w;
				cloud_ColorVariance.color1.g = v.a.u;
				cloud_ColorVariance.color1.b = v.a.v;
				return 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.color0.r = v.a.x;
				cloud_NearColorVariance.color0.g = v.a.y;
				cloud_NearColorVariance.color0.b = v.a.z;
				cloud_NearColorVariance.color1.r = v.a.w;
				cloud_NearColorVariance.color1.g = v.a.u;
				cloud_NearColorVariance.color1.b = v.a.v;
				return 6;
			// Fog alpha likewise comes from v.a.v rather than from a second part of v.
			case ModBit.weather_Fog:
				weather_Fog.density = v.a.x;
				weather_Fog.angle = v.a.y;
				weather_Fog.mix = v.a.z;
				weather_Fog.desaturation = v.a.w;
				weather_Fog.value = v.a.u;
				weather_Fog.alpha = v.a.v;
				return 6;
			// The five-field groups stop at v.a.u, so only the six-field cases above read v.a.v.
			case ModBit.daySky_Scattering:
				daySky_Scattering.rayleighConstant = v.a.x;
				daySky_Scattering.rayleighScaleDepth = v.a.y;
				daySky_Scattering.mieConstant = v.a.z;
				daySky_Scattering.mieAsymmetryFactor = v.a.w;
				daySky_Scattering.maxDistance = v.a.u;
				return 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.rayleighConstant = v.a.x;
				nightSky_Scattering.rayleighScaleDepth = v.a.y;
				nightSky_Scattering.mieConstant = v.a.z;
				nightSky_Scattering.mieAsymmetryFactor = v.a.w;
				nightSky_Scattering.maxDistance = v.a.u;
				return 5;
			case ModBit.daySky_LightIntensity:
				daySky_LightIntensity.directMix = v.a.x;
				daySky_LightIntensity.directIntensity = v.a.y;
				daySky_LightIntensity.luminanceMix = v.a.z;
				daySky_LightIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.directMix = v.a.x;
				nightSky_LightIntensity.directIntensity = v.a.y;
				nightSky_LightIntensity.luminanceMix = v.a.z;
				nightSky_LightIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.directMix = v.a.x;
				sky_ambientIntensity.directIntensity = v.a.y;
				sky_ambientIntensity.luminanceMix = v.a.z;
				sky_ambientIntensity.luminanceIntensity = v.a.w;
				return 4;
			// Three-field groups read only v.a.x, v.a.y and v.a.z; w, u and v are left unread.
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.x = v.a.x;
				cloud_NearSpeed.y = v.a.y;
				cloud_NearSpeed.z = v.a.z;
				return 3;
			case ModBit.cloud_Speed:
				cloud_Speed.x = v.a.x;
				cloud_Speed.y = v.a.y;
				cloud_Speed.z = v.a.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.r = v.a.x;
				daySky_LightFrequencies.g = v.a.y;
				daySky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.daySky_Radii:
				daySky_Radii.planet = v.a.x;
				daySky_Radii.atmosphere = v.a.y;
				daySky_Radii.camera = v.a.z;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.r = v.a.x;
				nightSky_LightFrequencies.g = v.a.y;
				nightSky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.planet = v.a.x;
				nightSky_Radii.atmosphere = v.a.y;
				nightSky_Radii.camera = v.a.z;
				return 3;
			// Single-value members copy v.a.x. For example, Set(ModBit.moon_Size, v) with v.a.x =
			// 2 makes moon_Size 2 and returns 1.
			case ModBit.cloud_Cover:
				cloud_Cover = v.a.x;
				return 1;
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearCover:
				cloud_NearCover = v.a.x;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance = v.a.x;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance = v.a.x;
				return 1;
			case ModBit.daySky_LightBrightness:
				daySky_LightBrightness = v.a.x;
				return 1;
			case ModBit.moon_Size:
				moon_Size = v.a.x;
				return 1;
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness = v.a.x;
				return 1;
			case ModBit.rainCloud_Cover:
				rainCloud_Cover = v.a.x;
				return 1;
			case ModBit.weather_DropletLevel:
				weather_DropletLevel = v.a.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				weather_HeavyRainLevel = v.a.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				weather_LightningFrequency = v.a.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel = v.a.x;
				return 1;
			}
			// No case matched: the struct is left as it was and the method returns 0.
			return 0;
		}
		
		/// <summary>
		/// By-value form of the ref M64 overload, with an identical body. A change to either case
		/// list must be made in both; otherwise the two forms would set different fields or return
		/// different counts for the same ModBit.
		/// </summary>
		public int Set ( ModBit member, Facepunch.Sky.Structs.M64 v )
		{
			switch ( member )
			{
			// The mapping matches the ref form: color0 comes from v.a.x, y, z and color1 from
			// v.a.w, u, v.
			case ModBit.cloud_ColorVariance:
				cloud_ColorVariance.color0.r = v.a.x;
				cloud_ColorVariance.color0.g = v.a.y;
				cloud_ColorVariance.color0.b = v.a.z;
				cloud_ColorVariance.color1.r = v.a.w;
				cloud_ColorVariance.color1.g = v.a.u;
				cloud_ColorVariance.color1.b = v.a.v;
				return 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.color0.r = v.a.x;
				cloud_NearColorVariance.color0.g = v.a.y;
				cloud_NearColorVariance.color0.b = v.a.z;
				cloud_NearColorVariance.color1.r = v.a.w;
				cloud_NearColorVariance.color1.g = v.a.u;
				cloud_NearColorVariance.color1.b = v.a.v;
				return 6;
			case ModBit.weather_Fog:
				weather_Fog.density = v.a.x;
				weather_Fog.angle = v.a.y;
				weather_Fog.mix = v.a.z;
				weather_Fog.desaturation = v.a.w;
				weather_Fog.value = v.a.u;
				weather_Fog.alpha = v.a.v;
				return 6;
			case ModBit.daySky_Scattering:
				daySky_Scattering.rayleighConstant = v.a.x;
				daySky_Scattering.rayleighScaleDepth = v.a.y;
				daySky_Scattering.mieConstant = v.a.z;
				daySky_Scattering.mieAsymmetryFactor = v.a.w;
				daySky_Scattering.maxDistance = v.a.u;
				return 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.rayleighConstant = v.a.x;
				nightSky_Scattering.rayleighScaleDepth = v.a.y;
				nightSky_Scattering.mieConstant = v.a.z;
				nightSky_Scattering.mieAsymmetryFactor = v.a.w;
				nightSky_Scattering.maxDistance = v.a.u;
				return 5;
			// Four-field groups read v.a.x through v.a.w; the last two components are unused.
			case ModBit.daySky_LightIntensity:
				daySky_LightIntensity.directMix = v.a.x;
				daySky_LightIntensity.directIntensity = v.a.y;
				daySky_LightIntensity.luminanceMix = v.a.z;
				daySky_LightIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.directMix = v.a.x;
				nightSky_LightIntensity.directIntensity = v.a.y;
				nightSky_LightIntensity.luminanceMix = v.a.z;
				nightSky_LightIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.directMix = v.a.x;
				sky_ambientIntensity.directIntensity = v.a.y;
				sky_ambientIntensity.luminanceMix = v.a.z;
				sky_ambientIntensity.luminanceIntensity = v.a.w;
				return 4;
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.x = v.a.x;
				cloud_NearSpeed.y = v.a.y;
				cloud_NearSpeed.z = v.a.z;
				return 3;
			case ModBit.cloud_Speed:
				cloud_Speed.x = v.a.x;
				cloud_Speed.y = v.a.y;
				cloud_Speed.z = v.a.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.r = v.a.x;
				daySky_LightFrequencies.g = v.a.y;
				daySky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.daySky_Radii:
				daySky_Radii.planet = v.a.x;
				daySky_Radii.atmosphere = v.a.y;
				daySky_Radii.camera = v.a.z;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.r = v.a.x;
				nightSky_LightFrequencies.g = v.a.y;
				nightSky_LightFrequencies.b = v.a.z;
				return 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.planet = v.a.x;
				nightSky_Radii.atmosphere = v.a.y;
				nightSky_Radii.camera = v.a.z;
				return 3;
			// From here on, each case writes one field from v.a.x and returns 1.
			case ModBit.cloud_Cover:
				cloud_Cover = v.a.x;
				return 1;
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearCover:
				cloud_NearCover = v.a.x;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance = v.a.x;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance = v.a.x;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel = v.a.x;
				return 1;
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance = v.a.x;
				return 1;
			case ModBit.daySky_LightBrightness:
				daySky_LightBrightness = v.a.x;
				return 1;
			case ModBit.moon_Size:
				moon_Size = v.a.x;
				return 1;
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness = v.a.x;
				return 1;
			case ModBit.rainCloud_Cover:
				rainCloud_Cover = v.a.x;
				return 1;
			case ModBit.weather_DropletLevel:
				weather_DropletLevel = v.a.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				weather_HeavyRainLevel = v.a.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				weather_LightningFrequency = v.a.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel = v.a.x;
				return 1;
			}
			// Any ModBit not named above reaches this line and returns 0 with no field changed.
			return 0;
		}
		
		/// <summary>
		/// Reads from v.i, which holds two triples, a and b. The first three fields of a group come
		/// from v.i.a.x, y, z, and any fourth to sixth fields come from v.i.b.x, y, z. Only groups
		/// with more than three fields touch v.i.b.
		/// </summary>
		public int Set ( ModBit member, ref Facepunch.Sky.Structs.M324 v )
		{
			switch ( member )
			{
			case ModBit.cloud_ColorVariance:
				cloud_ColorVariance.color0.r = v.i.a.x;
				cloud_ColorVariance.color0.g = v.i.a.y;
				cloud_ColorVariance.color0.b = v.i.a.z;
				cloud_ColorVariance.color1.r = v.i.b.x;
				cloud_ColorVariance.color1.g = v.i.b.y;
				cloud_ColorVariance.color1.b = v.i.b.z;
				return 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.color0.r = v.i.a.x;
				cloud_NearColorVariance.color0.g = v.i.a.y;
				cloud_NearColorVariance.color0.b = v.i.a.z;
				cloud_NearColorVariance.color1.r = v.i.b.x;
				cloud_NearColorVariance.color1.g = v.i.b.y;
				cloud_NearColorVariance.color1.b = v.i.b.z;
				return 6;
			// Fog splits evenly between the triples: density, angle and mix come from v.i.a, and
			// desaturation, value and alpha come from v.i.b.
			case ModBit.weather_Fog:
				weather_Fog.density = v.i.a.x;
				weather_Fog.angle = v.i.a.y;
				weather_Fog.mix = v.i.a.z;
				weather_Fog.desaturation = v.i.b.x;
				weather_Fog.value = v.i.b.y;
				weather_Fog.alpha = v.i.b.z;
				return 6;
			// With v.i.a = (1, 2, 3) and v.i.b = (4, 5, 6), this case sets rayleighConstant 1,
			// rayleighScaleDepth 2, mieConstant 3, mieAsymmetryFactor 4 and maxDistance 5. It
			// leaves v.i.b.z unread and returns 5.
			case ModBit.daySky_Scattering:
				daySky_Scattering.rayleighConstant = v.i.a.x;
				daySky_Scattering.rayleighScaleDepth = v.i.a.y;
				daySky_Scattering.mieConstant = v.i.a.z;
				daySky_Scattering.mieAsymmetryFactor = v.i.b.x;
				daySky_Scattering.maxDistance = v.i.b.y;
				return 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.rayleighConstant = v.i.a.x;
				nightSky_Scattering.rayleighScaleDepth = v.i.a.y;
				nightSky_Scattering.mieConstant = v.i.a.z;
				nightSky_Scattering.mieAsymmetryFactor = v.i.b.x;
				nightSky_Scattering.maxDistance = v.i.b.y;
				return 5;
			// Intensity groups take only v.i.b.x from the second triple, so v.i.b.y and v.i.b.z
			// are unread.
			case ModBit.daySky_LightIntensity:
				daySky_LightIntensity.directMix = v.i.a.x;
				daySky_LightIntensity.directIntensity = v.i.a.y;
				daySky_LightIntensity.luminanceMix = v.i.a.z;
				daySky_LightIntensity.luminanceIntensity = v.i.b.x;
				return 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.directMix = v.i.a.x;
				nightSky_LightIntensity.directIntensity = v.i.a.y;
				nightSky_LightIntensity.luminanceMix = v.i.a.z;
				nightSky_LightIntensity.luminanceIntensity = v.i.b.x;
				return 4;
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.directMix = v.i.a.x;
				sky_ambientIntensity.directIntensity = v.i.a.y;
				sky_ambientIntensity.luminanceMix = v.i.a.z;
				sky_ambientIntensity.luminanceIntensity = v.i.b.x;
				return 4;
			// From this case down, only v.i.a is read; the whole of v.i.b is ignored.
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.x = v.i.a.x;
				cloud_NearSpeed.y = v.i.a.y;
				cloud_NearSpeed.z = v.i.a.z;
				return 3;
			case ModBit.cloud_Speed:
				cloud_Speed.x = v.i.a.x;
				cloud_Speed.y = v.i.a.y;
				cloud_Speed.z = v.i.a.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.r = v.i.a.x;
				daySky_LightFrequencies.g = v.i.a.y;
				daySky_LightFrequencies.b = v.i.a.z;
				return 3;
			case ModBit.daySky_Radii:
				daySky_Radii.planet = v.i.a.x;
				daySky_Radii.atmosphere = v.i.a.y;
				daySky_Radii.camera = v.i.a.z;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.r = v.i.a.x;
				nightSky_LightFrequencies.g = v.i.a.y;
				nightSky_LightFrequencies.b = v.i.a.z;
				return 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.planet = v.i.a.x;
				nightSky_Radii.atmosphere = v.i.a.y;
				nightSky_Radii.camera = v.i.a.z;
				return 3;
			// Single-value members take v.i.a.x, the same first component the six-field cases use
			// for their first field.
			case ModBit.cloud_Cover:
				cloud_Cover = v.i.a.x;
				return 1;
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance = v.i.a.x;
				return 1;
			case ModBit.cloud_NearCover:
				cloud_NearCover = v.i.a.x;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance = v.i.a.x;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel = v.i.a.x;
				return 1;
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance = v.i.a.x;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel = v.i.a.x;
				return 1;
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance = v.i.a.x;
				return 1;
			case ModBit.daySky_LightBrightness:
				daySky_LightBrightness = v.i.a.x;
				return 1;
			case ModBit.moon_Size:
				moon_Size = v.i.a.x;
				return 1;
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness = v.i.a.x;
				return 1;
			case ModBit.rainCloud_Cover:
				rainCloud_Cover = v.i.a.x;
				return 1;
			case ModBit.weather_DropletLevel:
				weather_DropletLevel = v.i.a.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				weather_HeavyRainLevel = v.i.a.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				weather_LightningFrequency = v.i.a.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel = v.i.a.x;
				return 1;
			}
			// Returns 0 and leaves every field unchanged when the ModBit has no case.
			return 0;
		}
		
		/// <summary>
		/// By-value form of the ref M324 overload, with a matching body. Keep the two in step, so
		/// that a given ModBit maps the same components and returns the same count whichever form
		/// is called.
		/// </summary>
		public int Set ( ModBit member, Facepunch.Sky.Structs.M324 v )
		{
			switch ( member )
			{
			// color0 comes from v.i.a and color1 from v.i.b, each as r, g, b in x, y, z order.
			case ModBit.cloud_ColorVariance:
				cloud_ColorVariance.color0.r = v.i.a.x;
				cloud_ColorVariance.color0.g = v.i.a.y;
				cloud_ColorVariance.color0.b = v.i.a.z;
				cloud_ColorVariance.color1.r = v.i.b.x;
				cloud_ColorVariance.color1.g = v.i.b.y;
				cloud_ColorVariance.color1.b = v.i.b.z;
				return 6;
			case ModBit.cloud_NearColorVariance:
				cloud_NearColorVariance.color0.r = v.i.a.x;
				cloud_NearColorVariance.color0.g = v.i.a.y;
				cloud_NearColorVariance.color0.b = v.i.a.z;
				cloud_NearColorVariance.color1.r = v.i.b.x;
				cloud_NearColorVariance.color1.g = v.i.b.y;
				cloud_NearColorVariance.color1.b = v.i.b.z;
				return 6;
			case ModBit.weather_Fog:
				weather_Fog.density = v.i.a.x;
				weather_Fog.angle = v.i.a.y;
				weather_Fog.mix = v.i.a.z;
				weather_Fog.desaturation = v.i.b.x;
				weather_Fog.value = v.i.b.y;
				weather_Fog.alpha = v.i.b.z;
				return 6;
			// As in the ref form, maxDistance, the fifth field, comes from v.i.b.y and not from
			// v.i.a.
			case ModBit.daySky_Scattering:
				daySky_Scattering.rayleighConstant = v.i.a.x;
				daySky_Scattering.rayleighScaleDepth = v.i.a.y;
				daySky_Scattering.mieConstant = v.i.a.z;
				daySky_Scattering.mieAsymmetryFactor = v.i.b.x;
				daySky_Scattering.maxDistance = v.i.b.y;
				return 5;
			case ModBit.nightSky_Scattering:
				nightSky_Scattering.rayleighConstant = v.i.a.x;
				nightSky_Scattering.rayleighScaleDepth = v.i.a.y;
				nightSky_Scattering.mieConstant = v.i.a.z;
				nightSky_Scattering.mieAsymmetryFactor = v.i.b.x;
				nightSky_Scattering.maxDistance = v.i.b.y;
				return 5;
			case ModBit.daySky_LightIntensity:
				daySky_LightIntensity.directMix = v.i.a.x;
				daySky_LightIntensity.directIntensity = v.i.a.y;
				daySky_LightIntensity.luminanceMix = v.i.a.z;
				daySky_LightIntensity.luminanceIntensity = v.i.b.x;
				return 4;
			case ModBit.nightSky_LightIntensity:
				nightSky_LightIntensity.directMix = v.i.a.x;
				nightSky_LightIntensity.directIntensity = v.i.a.y;
				nightSky_LightIntensity.luminanceMix = v.i.a.z;
				nightSky_LightIntensity.luminanceIntensity = v.i.b.x;
				return 4;
			// The ambient intensity group uses the same split as the day and night groups: three
			// fields from v.i.a and luminanceIntensity from v.i.b.x.
			case ModBit.sky_ambientIntensity:
				sky_ambientIntensity.directMix = v.i.a.x;
				sky_ambientIntensity.directIntensity = v.i.a.y;
				sky_ambientIntensity.luminanceMix = v.i.a.z;
				sky_ambientIntensity.luminanceIntensity = v.i.b.x;
				return 4;
			case ModBit.cloud_NearSpeed:
				cloud_NearSpeed.x = v.i.a.x;
				cloud_NearSpeed.y = v.i.a.y;
				cloud_NearSpeed.z = v.i.a.z;
				return 3;
			case ModBit.cloud_Speed:
				cloud_Speed.x = v.i.a.x;
				cloud_Speed.y = v.i.a.y;
				cloud_Speed.z = v.i.a.z;
				return 3;
			case ModBit.daySky_LightFrequencies:
				daySky_LightFrequencies.r = v.i.a.x;
				daySky_LightFrequencies.g = v.i.a.y;
				daySky_LightFrequencies.b = v.i.a.z;
				return 3;
			case ModBit.daySky_Radii:
				daySky_Radii.planet = v.i.a.x;
				daySky_Radii.atmosphere = v.i.a.y;
				daySky_Radii.camera = v.i.a.z;
				return 3;
			case ModBit.nightSky_LightFrequencies:
				nightSky_LightFrequencies.r = v.i.a.x;
				nightSky_LightFrequencies.g = v.i.a.y;
				nightSky_LightFrequencies.b = v.i.a.z;
				return 3;
			case ModBit.nightSky_Radii:
				nightSky_Radii.planet = v.i.a.x;
				nightSky_Radii.atmosphere = v.i.a.y;
				nightSky_Radii.camera = v.i.a.z;
				return 3;
			// Each remaining case copies v.i.a.x into a single member and returns 1.
			case ModBit.cloud_Cover:
				cloud_Cover = v.i.a.x;
				return 1;
			case ModBit.cloud_GlowVariance:
				cloud_GlowVariance = v.i.a.x;
				return 1;
			case ModBit.cloud_NearCover:
				cloud_NearCover = v.i.a.x;
				return 1;
			case ModBit.cloud_NearGlowVariance:
				cloud_NearGlowVariance = v.i.a.x;
				return 1;
			case ModBit.cloud_NearPrecipitationLevel:
				cloud_NearPrecipitationLevel = v.i.a.x;
				return 1;
			case ModBit.cloud_NearViewDistance:
				cloud_NearViewDistance = v.i.a.x;
				return 1;
			case ModBit.cloud_PrecipitationLevel:
				cloud_PrecipitationLevel = v.i.a.x;
				return 1;
			case ModBit.cloud_ViewDistance:
				cloud_ViewDistance = v.i.a.x;
				return 1;
			case ModBit.daySky_LightBrightness:
				daySky_LightBrightness = v.i.a.x;
				return 1;
			case ModBit.moon_Size:
				moon_Size = v.i.a.x;
				return 1;
			case ModBit.nightSky_LightBrightness:
				nightSky_LightBrightness = v.i.a.x;
				return 1;
			case ModBit.rainCloud_Cover:
				rainCloud_Cover = v.i.a.x;
				return 1;
			case ModBit.weather_DropletLevel:
				weather_DropletLevel = v.i.a.x;
				return 1;
			case ModBit.weather_HeavyRainLevel:
				weather_HeavyRainLevel = v.i.a.x;
				return 1;
			case ModBit.weather_LightningFrequency:
				weather_LightningFrequency = v.i.a.x;
				return 1;
			case ModBit.weather_LightRainLevel:
				weather_LightRainLevel = v.i.a.x;
				return 1;
			}
			// Falls through to 0 for any ModBit not listed, so a caller can tell whether the
			// member was set.
			return 0;
		}
	}
}
