/*
 * Gives each overridable sky, cloud, weather and moon setting its own bit, from 0x1 through
 * 0x20000000, so any set of overrides fits in one int: combine flags with bitwise OR and test them
 * with AND.
 */
namespace Facepunch.Sky
{
	//
	// flags tell you which sky and weather attributes are overriden
	// bits tell you indices to those attributes
	//
	public enum ModFlags
	{
		/// <summary>
		/// Zero has no bits set, so it matches no flag when tested with AND.
		/// </summary>
		None							=		0,
	    //s.daySky
		daySky_Radii					=		0x00000001,
		daySky_Scattering				=		0x00000002,
		daySky_LightFrequencies			=		0x00000004,
		daySky_LightBrightness			=		0x00000008,
		daySky_LightIntensity			=		0x00000010,
		//s.nightSky
		nightSky_Radii					=		0x00000020,
		nightSky_Scattering				=		0x00000040,
		nightSky_LightFrequencies		=		0x00000080,
		nightSky_LightBrightness		=		0x00000100,
		nightSky_LightIntensity			=		0x00000200,
		sky_ambientIntensity			=		0x00000400,
		//s.cloud
		cloud_PrecipitationLevel		=		0x00000800,
		cloud_Cover						=		0x00001000,
		cloud_GlowVariance				=		0x00002000,
		cloud_ViewDistance				=		0x00004000,
		cloud_ColorVariance				=		0x00008000,
		cloud_Speed						=		0x00010000,
		//s.weather
		rainCloud_Cover					=		0x00020000,
		weather_LightningFrequency		=		0x00040000,
		weather_LightRainLevel			=		0x00080000,
		weather_HeavyRainLevel			=		0x00100000,
		weather_DropletLevel			=		0x00200000,
	    //s.moon
		moon_Size						=		0x00400000,
		//s.weather
		weather_Fog						=		0x00800000,
		//s.cloud
		cloud_NearPrecipitationLevel	=		0x01000000,
		/// <summary>
		/// Each near cloud flag is its cloud_ counterpart shifted left 13 bits; for example
		/// cloud_Cover 0x1000 becomes cloud_NearCover 0x2000000, and bits 30 and 31 stay unused
		/// here.
		/// </summary>
		cloud_NearCover					=		0x02000000,
		cloud_NearGlowVariance			=		0x04000000,
		cloud_NearViewDistance			=		0x08000000,
		cloud_NearColorVariance			=		0x10000000,
		cloud_NearSpeed					=		0x20000000
	};
}
