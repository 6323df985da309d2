namespace Facepunch.Sky
{
	//
	// flags tell you which sky and weather attributes are overriden
	// bits tell you indices to those attributes
	//
	public enum ModBit
	{
	    //s.daySky
		daySky_Radii = 0,
		/// <summary>
		/// Bit indices for ModFlags: the flag for a bit is 1 &lt;&lt; bit. A new entry needs a
		/// matching flag value, and 30 is the highest bit left before the sign bit.
		/// </summary>
		daySky_Scattering = 1,
		daySky_LightFrequencies = 2,
		daySky_LightBrightness = 3,
		daySky_LightIntensity = 4,
		//s.nightSky
		nightSky_Radii = 5,
		nightSky_Scattering = 6,
		nightSky_LightFrequencies = 7,
		nightSky_LightBrightness = 8,
		nightSky_LightIntensity = 9,
		sky_ambientIntensity = 10,
		//s.cloud
		cloud_PrecipitationLevel = 11,
		cloud_Cover = 12,
		cloud_GlowVariance = 13,
		cloud_ViewDistance = 14,
		cloud_ColorVariance = 15,
		cloud_Speed = 16,
		//s.weather
		rainCloud_Cover = 17,
		weather_LightningFrequency = 18,
		weather_LightRainLevel = 19,
		weather_HeavyRainLevel = 20,
		weather_DropletLevel = 21,
		//s.moon
		moon_Size = 22,
		//s.weather
		weather_Fog = 23,
		//s.cloud
		cloud_NearPrecipitationLevel = 24,
		cloud_NearCover = 25,
		cloud_NearGlowVariance = 26,
		cloud_NearViewDistance = 27,
		cloud_NearColorVariance = 28,
		cloud_NearSpeed = 29
	};
}
