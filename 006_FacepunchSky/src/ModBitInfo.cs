/*
 * Converts the ModBit enum and the ModFlags set to and from JSONStream text, writing each listed
 * member by its name and reading those names back. A single ModBit with no listed name is written
 * as an integer. A numeric item read inside a ModFlags array replaces the whole set built so far.
 * Every name written is one the matching Read accepts. ModFlags bits that match no listed name are
 * not written.
 */
using UnityEngine;

namespace Facepunch.Sky
{
	// - Bit information access
	// Holds simple bit related information for an enum with a sequential flags.
	public static class ModBitInfo
	{
		/// <summary>
		/// These are the bounds of the sequential bit range. The switches below do not follow this
		/// order; daySky_Radii is listed twelfth.
		/// </summary>
		public const ModBit kFirstBit = ModBit.daySky_Radii;
		public const ModBit  kLastBit = ModBit.cloud_NearSpeed;
		/// <summary>
		/// 0x3FFFFFFF sets the low 30 bits, matching the 30 names each switch below handles.
		/// </summary>
		public const ModFlags kAllFlags = (ModFlags)0x3FFFFFFF;
		
		/// <summary>
		/// Writes one ModBit as a JSON text token holding its member name; for example, weather_Fog
		/// is written as "weather_Fog".
		/// </summary>
		public static void Write(JSONStream stream, ModBit value)
		{
			switch (value)
			{
				case ModBit.cloud_ColorVariance:
					stream.WriteText("cloud_ColorVariance"); break;
				
				case ModBit.cloud_NearColorVariance:
					stream.WriteText("cloud_NearColorVariance"); break;
				
				case ModBit.weather_Fog:
					stream.WriteText("weather_Fog"); break;
				
				case ModBit.daySky_Scattering:
					stream.WriteText("daySky_Scattering"); break;
				
				case ModBit.nightSky_Scattering:
					stream.WriteText("nightSky_Scattering"); break;
				
				case ModBit.daySky_LightIntensity:
					stream.WriteText("daySky_LightIntensity"); break;
				
				case ModBit.nightSky_LightIntensity:
					stream.WriteText("nightSky_LightIntensity"); break;
				
				case ModBit.sky_ambientIntensity:
					stream.WriteText("sky_ambientIntensity"); break;
				
				// cloud_NearSpeed is kLastBit, yet its case is ninth here; the order of the cases
				// has no effect on the output.
				case ModBit.cloud_NearSpeed:
					stream.WriteText("cloud_NearSpeed"); break;
				
				case ModBit.cloud_Speed:
					stream.WriteText("cloud_Speed"); break;
				
				case ModBit.daySky_LightFrequencies:
					stream.WriteText("daySky_LightFrequencies"); break;
				
				case ModBit.daySky_Radii:
					stream.WriteText("daySky_Radii"); break;
				
				case ModBit.nightSky_LightFrequencies:
					stream.WriteText("nightSky_LightFrequencies"); break;
				
				case ModBit.nightSky_Radii:
					stream.WriteText("nightSky_Radii"); break;
				
				case ModBit.cloud_Cover:
					stream.WriteText("cloud_Cover"); break;
				
				case ModBit.cloud_GlowVariance:
					stream.WriteText("cloud_GlowVariance"); break;
				
				case ModBit.cloud_NearCover:
					stream.WriteText("cloud_NearCover"); break;
				
				case ModBit.cloud_NearGlowVariance:
					stream.WriteText("cloud_NearGlowVariance"); break;
				
				case ModBit.cloud_NearPrecipitationLevel:
					stream.WriteText("cloud_NearPrecipitationLevel"); break;
				
				case ModBit.cloud_NearViewDistance:
					stream.WriteText("cloud_NearViewDistance"); break;
				
				case ModBit.cloud_PrecipitationLevel:
					stream.WriteText("cloud_PrecipitationLevel"); break;
				
				case ModBit.cloud_ViewDistance:
					stream.WriteText("cloud_ViewDistance"); break;
				
				case ModBit.daySky_LightBrightness:
					stream.WriteText("daySky_LightBrightness"); break;
				
				case ModBit.moon_Size:
					stream.WriteText("moon_Size"); break;
				
				case ModBit.nightSky_LightBrightness:
					stream.WriteText("nightSky_LightBrightness"); break;
				
				case ModBit.rainCloud_Cover:
					stream.WriteText("rainCloud_Cover"); break;
				
				case ModBit.weather_DropletLevel:
					stream.WriteText("weather_DropletLevel"); break;
				
				case ModBit.weather_HeavyRainLevel:
					stream.WriteText("weather_HeavyRainLevel"); break;
				
				case ModBit.weather_LightningFrequency:
					stream.WriteText("weather_LightningFrequency"); break;
				
				case ModBit.weather_LightRainLevel:
					stream.WriteText("weather_LightRainLevel"); break;
				
				// A value that matches none of the cases is written with WriteInteger instead of a
				// name, so it still produces a token.
				default:
					stream.WriteInteger((int) value);
					break;
			}
		}
		
		/// <summary>
		/// Writes a flag set as a JSON array of the names of its set flags. The names follow the
		/// fixed order of the checks below rather than bit position, and ModFlags.None gives an
		/// empty array.
		/// </summary>
		public static void Write(JSONStream stream, ModFlags value)
		{
			stream.WriteArrayStart();
			
			// Masking and then comparing with the flag itself tests that every bit of that flag is
			// present. So a set holding cloud_ColorVariance and weather_Fog writes both names, in
			// that order.
			if ((value & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
				stream.WriteText("cloud_ColorVariance");
			
			if ((value & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
				stream.WriteText("cloud_NearColorVariance");
			
			if ((value & ModFlags.weather_Fog) == ModFlags.weather_Fog)
				stream.WriteText("weather_Fog");
			
			if ((value & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
				stream.WriteText("daySky_Scattering");
			
			if ((value & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
				stream.WriteText("nightSky_Scattering");
			
			if ((value & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
				stream.WriteText("daySky_LightIntensity");
			
			if ((value & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
				stream.WriteText("nightSky_LightIntensity");
			
			if ((value & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
				stream.WriteText("sky_ambientIntensity");
			
			if ((value & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
				stream.WriteText("cloud_NearSpeed");
			
			if ((value & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
				stream.WriteText("cloud_Speed");
			
			if ((value & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
				stream.WriteText("daySky_LightFrequencies");
			
			if ((value & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
				stream.WriteText("daySky_Radii");
			
			if ((value & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
				stream.WriteText("nightSky_LightFrequencies");
			
			if ((value & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
				stream.WriteText("nightSky_Radii");
			
			if ((value & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
				stream.WriteText("cloud_Cover");
			
			if ((value & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
				stream.WriteText("cloud_GlowVariance");
			
			if ((value & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
				stream.WriteText("cloud_NearCover");
			
			if ((value & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
				stream.WriteText("cloud_NearGlowVariance");
			
			if ((value & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
				stream.WriteText("cloud_NearPrecipitationLevel");
			
			if ((value & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
				stream.WriteText("cloud_NearViewDistance");
			
			if ((value & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
				stream.WriteText("cloud_PrecipitationLevel");
			
			if ((value & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
				stream.WriteText("cloud_ViewDistance");
			
			if ((value & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
				stream.WriteText("daySky_LightBrightness");
			
			if ((value & ModFlags.moon_Size) == ModFlags.moon_Size)
				stream.WriteText("moon_Size");
			
			if ((value & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
				stream.WriteText("nightSky_LightBrightness");
			
			if ((value & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
				stream.WriteText("rainCloud_Cover");
			
			if ((value & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
				stream.WriteText("weather_DropletLevel");
			
			if ((value & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
				stream.WriteText("weather_HeavyRainLevel");
			
			if ((value & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
				stream.WriteText("weather_LightningFrequency");
			
			// Set bits that match none of these checks produce no entry in the array.
			if ((value & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
				stream.WriteText("weather_LightRainLevel");
			
			// The closing token is written unconditionally, so Read(ModFlags) finds an ArrayEnd
			// even for an empty set.
			stream.WriteArrayEnd();
		}
		
		/// <summary>
		/// Reads one text token into value. It returns true when the token is a listed name or an
		/// integer string; otherwise it returns false and leaves value as it was.
		/// </summary>
		public static bool Read(JSONStream stream, ref ModBit value)
		{
			string _text;
			int    _item;
			
			// The text is kept in _text so the default case can try it as an integer after every
			// name fails.
			switch (_text = stream.ReadText())
			{
				// Matching is exact and case-sensitive, as with any C# string switch, so
				// "Weather_fog" falls through to the integer attempt and fails there.
				case "cloud_ColorVariance":
					value = ModBit.cloud_ColorVariance; return true;
				
				case "cloud_NearColorVariance":
					value = ModBit.cloud_NearColorVariance; return true;
				
				case "weather_Fog":
					value = ModBit.weather_Fog; return true;
				
				case "daySky_Scattering":
					value = ModBit.daySky_Scattering; return true;
				
				case "nightSky_Scattering":
					value = ModBit.nightSky_Scattering; return true;
				
				case "daySky_LightIntensity":
					value = ModBit.daySky_LightIntensity; return true;
				
				case "nightSky_LightIntensity":
					value = ModBit.nightSky_LightIntensity; return true;
				
				case "sky_ambientIntensity":
					value = ModBit.sky_ambientIntensity; return true;
				
				case "cloud_NearSpeed":
					value = ModBit.cloud_NearSpeed; return true;
				
				case "cloud_Speed":
					value = ModBit.cloud_Speed; return true;
				
				case "daySky_LightFrequencies":
					value = ModBit.daySky_LightFrequencies; return true;
				
				case "daySky_Radii":
					value = ModBit.daySky_Radii; return true;
				
				case "nightSky_LightFrequencies":
					value = ModBit.nightSky_LightFrequencies; return true;
				
				case "nightSky_Radii":
					value = ModBit.nightSky_Radii; return true;
				
				case "cloud_Cover":
					value = ModBit.cloud_Cover; return true;
				
				case "cloud_GlowVariance":
					value = ModBit.cloud_GlowVariance; return true;
				
				case "cloud_NearCover":
					value = ModBit.cloud_NearCover; return true;
				
				case "cloud_NearGlowVariance":
					value = ModBit.cloud_NearGlowVariance; return true;
				
				case "cloud_NearPrecipitationLevel":
					value = ModBit.cloud_NearPrecipitationLevel; return true;
				
				case "cloud_NearViewDistance":
					value = ModBit.cloud_NearViewDistance; return true;
				
				case "cloud_PrecipitationLevel":
					value = ModBit.cloud_PrecipitationLevel; return true;
				
				case "cloud_ViewDistance":
					value = ModBit.cloud_ViewDistance; return true;
				
				case "daySky_LightBrightness":
					value = ModBit.daySky_LightBrightness; return true;
				
				case "moon_Size":
					value = ModBit.moon_Size; return true;
				
				case "nightSky_LightBrightness":
					value = ModBit.nightSky_LightBrightness; return true;
				
				case "rainCloud_Cover":
					value = ModBit.rainCloud_Cover; return true;
				
				case "weather_DropletLevel":
					value = ModBit.weather_DropletLevel; return true;
				
				case "weather_HeavyRainLevel":
					value = ModBit.weather_HeavyRainLevel; return true;
				
				case "weather_LightningFrequency":
					value = ModBit.weather_LightningFrequency; return true;
				
				case "weather_LightRainLevel":
					value = ModBit.weather_LightRainLevel; return true;
				
				default:
					// A numeric string is cast straight to ModBit, so the text "12" yields
					// (ModBit)12.
					if (int.TryParse(_text, out _item))
					{
						value = (ModBit)(_item);
						return true;
					}
					
					break;
			}
			
			// Reached only when the text is neither a listed name nor an integer; the caller's
			// value is unchanged.
			return false;
		}
		
		/// <summary>
		/// Reads a JSON array of flag names into value, starting from an empty set and ORing in
		/// each recognised name. For example, ["weather_Fog", "moon_Size"] yields weather_Fog |
		/// moon_Size. The method returns nothing, so unrecognised items give no failure signal.
		/// </summary>
		public static void Read(JSONStream stream, ref ModFlags value)
		{
			stream.ReadArrayStart();
			
			// Resetting first means flags already in the caller's value never carry into the
			// result.
			value = ModFlags.None;
			
			string _text;
			int    _item;
			
			// The loop ends on the array's closing token or when stream.Read returns false. Each
			// pass reads one item and matches its text.
			while (stream.Read() && (stream.token != JSONToken.ArrayEnd))
			{
				// Unlike Read(ModBit), each item is taken from stream.text after stream.Read has
				// advanced, not from ReadText.
				switch (_text = stream.text)
				{
					// Duplicate names are harmless, because ORing the same flag twice changes
					// nothing.
					case "cloud_ColorVariance":               value |= ModFlags.cloud_ColorVariance;               break;
					case "cloud_NearColorVariance":           value |= ModFlags.cloud_NearColorVariance;           break;
					case "weather_Fog":                       value |= ModFlags.weather_Fog;                       break;
					case "daySky_Scattering":                 value |= ModFlags.daySky_Scattering;                 break;
					case "nightSky_Scattering":               value |= ModFlags.nightSky_Scattering;               break;
					case "daySky_LightIntensity":             value |= ModFlags.daySky_LightIntensity;             break;
					case "nightSky_LightIntensity":           value |= ModFlags.nightSky_LightIntensity;           break;
					case "sky_ambientIntensity":              value |= ModFlags.sky_ambientIntensity;              break;
					case "cloud_NearSpeed":                   value |= ModFlags.cloud_NearSpeed;                   break;
					case "cloud_Speed":                       value |= ModFlags.cloud_Speed;                       break;
					case "daySky_LightFrequencies":           value |= ModFlags.daySky_LightFrequencies;           break;
					case "daySky_Radii":                      value |= ModFlags.daySky_Radii;                      break;
					case "nightSky_LightFrequencies":         value |= ModFlags.nightSky_LightFrequencies;         break;
					case "nightSky_Radii":                    value |= ModFlags.nightSky_Radii;                    break;
					case "cloud_Cover":                       value |= ModFlags.cloud_Cover;                       break;
					case "cloud_GlowVariance":                value |= ModFlags.cloud_GlowVariance;                break;
					case "cloud_NearCover":                   value |= ModFlags.cloud_NearCover;                   break;
					case "cloud_NearGlowVariance":            value |= ModFlags.cloud_NearGlowVariance;            break;
					case "cloud_NearPrecipitationLevel":      value |= ModFlags.cloud_NearPrecipitationLevel;      break;
					case "cloud_NearViewDistance":            value |= ModFlags.cloud_NearViewDistance;            break;
					case "cloud_PrecipitationLevel":          value |= ModFlags.cloud_PrecipitationLevel;          break;
					case "cloud_ViewDistance":                value |= ModFlags.cloud_ViewDistance;                break;
					case "daySky_LightBrightness":            value |= ModFlags.daySky_LightBrightness;            break;
					case "moon_Size":                         value |= ModFlags.moon_Size;                         break;
					case "nightSky_LightBrightness":          value |= ModFlags.nightSky_LightBrightness;          break;
					case "rainCloud_Cover":                   value |= ModFlags.rainCloud_Cover;                   break;
					case "weather_DropletLevel":              value |= ModFlags.weather_DropletLevel;              break;
					case "weather_HeavyRainLevel":            value |= ModFlags.weather_HeavyRainLevel;            break;
					case "weather_LightningFrequency":        value |= ModFlags.weather_LightningFrequency;        break;
					case "weather_LightRainLevel":            value |= ModFlags.weather_LightRainLevel;            break;
					
					default:
						// A numeric item assigns rather than ORs. So ["weather_Fog", "5"] ends as
						// (ModFlags)5 and drops weather_Fog, while any names after the number are
						// ORed onto it. Text that is neither a name nor a number is skipped.
						if (int.TryParse(_text, out _item))
							value = (ModFlags)(_item);
						
						break;
				}
			}
		}
	}
}
