/*
 * Converts the Mod struct to and from a JSON object through JSONStream, with one property per
 * field, keyed by the field's own name. Write emits only the fields whose bits are set in a
 * ModFlags mask, always in the same fixed order, and hands each value to the static Write of that
 * field's type (M324, M64, M54, M44, M34, daystate4_t, M14 or V1). Both Read overloads accept
 * properties in any order and use the key to pick the matching type's Read, which fills that field
 * of the caller's struct in place. The second Read also rebuilds the ModFlags mask from the keys
 * it saw, so its output can be passed straight back to Write to emit the same set of fields.
 */
using System;
using Facepunch.Sky.Structs;
using uLink;
using UnityEngine;

namespace Facepunch.Sky {

    public partial struct Mod : System.IEquatable<Mod> {
		/// <summary>
		/// Writes one JSON object holding the selected fields of value; value is passed by ref, and
		/// no line here assigns to it. Each test requires every bit of a ModFlags member to be
		/// present in flags, so a mask sharing no bits with any member produces just an empty
		/// object.
		/// </summary>
		public static void Write(JSONStream stream, ref Mod value, ModFlags flags) {
			// The object start has to come before any WriteProperty, and each WriteProperty below
			// is followed by exactly one value write; dropping either half of a pair would leave a
			// key without a value or a value without a key.
			stream.WriteObjectStart();
			// Output order follows these blocks, not the order the bits were combined: flags =
			// weather_Fog | cloud_ColorVariance writes cloud_ColorVariance first and weather_Fog
			// second.
			if ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance) {
				stream.WriteProperty("cloud_ColorVariance");
				M324.Write(stream, ref value.cloud_ColorVariance);
			}
			if ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance) {
				stream.WriteProperty("cloud_NearColorVariance");
				M324.Write(stream, ref value.cloud_NearColorVariance);
			}
			if ((flags & ModFlags.weather_Fog) == ModFlags.weather_Fog) {
				stream.WriteProperty("weather_Fog");
				M64.Write(stream, ref value.weather_Fog);
			}
			// The day and night scattering fields share the M54 writer, so their JSON shape is
			// whatever M54.Write produces for both.
			if ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering) {
				stream.WriteProperty("daySky_Scattering");
				M54.Write(stream, ref value.daySky_Scattering);
			}
			if ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering) {
				stream.WriteProperty("nightSky_Scattering");
				M54.Write(stream, ref value.nightSky_Scattering);
			}
			// The three intensity fields all go through M44, so a change to M44's format affects
			// all three keys at once.
			if ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity) {
				stream.WriteProperty("daySky_LightIntensity");
				M44.Write(stream, ref value.daySky_LightIntensity);
			}
			if ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity) {
				stream.WriteProperty("nightSky_LightIntensity");
				M44.Write(stream, ref value.nightSky_LightIntensity);
			}
			if ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity) {
				stream.WriteProperty("sky_ambientIntensity");
				M44.Write(stream, ref value.sky_ambientIntensity);
			}
			// Six M34-typed fields follow; each key string must stay identical to the matching
			// case in both Read overloads, or a written field would be skipped on read.
			if ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed) {
				stream.WriteProperty("cloud_NearSpeed");
				M34.Write(stream, ref value.cloud_NearSpeed);
			}
			if ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed) {
				stream.WriteProperty("cloud_Speed");
				M34.Write(stream, ref value.cloud_Speed);
			}
			if ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies) {
				stream.WriteProperty("daySky_LightFrequencies");
				M34.Write(stream, ref value.daySky_LightFrequencies);
			}
			if ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii) {
				stream.WriteProperty("daySky_Radii");
				M34.Write(stream, ref value.daySky_Radii);
			}
			if ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies) {
				stream.WriteProperty("nightSky_LightFrequencies");
				M34.Write(stream, ref value.nightSky_LightFrequencies);
			}
			if ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii) {
				stream.WriteProperty("nightSky_Radii");
				M34.Write(stream, ref value.nightSky_Radii);
			}
			// Most of the remaining fields are daystate4_t values; the two M14 brightness fields
			// and moon_Size are mixed among them, so check each field's type before copying a
			// block.
			if ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover) {
				stream.WriteProperty("cloud_Cover");
				daystate4_t.Write(stream, ref value.cloud_Cover);
			}
			if ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance) {
				stream.WriteProperty("cloud_GlowVariance");
				daystate4_t.Write(stream, ref value.cloud_GlowVariance);
			}
			if ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover) {
				stream.WriteProperty("cloud_NearCover");
				daystate4_t.Write(stream, ref value.cloud_NearCover);
			}
			if ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance) {
				stream.WriteProperty("cloud_NearGlowVariance");
				daystate4_t.Write(stream, ref value.cloud_NearGlowVariance);
			}
			if ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel) {
				stream.WriteProperty("cloud_NearPrecipitationLevel");
				daystate4_t.Write(stream, ref value.cloud_NearPrecipitationLevel);
			}
			if ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance) {
				stream.WriteProperty("cloud_NearViewDistance");
				daystate4_t.Write(stream, ref value.cloud_NearViewDistance);
			}
			if ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel) {
				stream.WriteProperty("cloud_PrecipitationLevel");
				daystate4_t.Write(stream, ref value.cloud_PrecipitationLevel);
			}
			if ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance) {
				stream.WriteProperty("cloud_ViewDistance");
				daystate4_t.Write(stream, ref value.cloud_ViewDistance);
			}
			if ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness) {
				stream.WriteProperty("daySky_LightBrightness");
				M14.Write(stream, ref value.daySky_LightBrightness);
			}
			if ((flags & ModFlags.moon_Size) == ModFlags.moon_Size) {
				stream.WriteProperty("moon_Size");
				daystate4_t.Write(stream, ref value.moon_Size);
			}
			if ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness) {
				stream.WriteProperty("nightSky_LightBrightness");
				M14.Write(stream, ref value.nightSky_LightBrightness);
			}
			if ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover) {
				stream.WriteProperty("rainCloud_Cover");
				daystate4_t.Write(stream, ref value.rainCloud_Cover);
			}
			// The four weather level fields use V1; they are the last properties written, just
			// before the object is closed.
			if ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel) {
				stream.WriteProperty("weather_DropletLevel");
				V1.Write(stream, ref value.weather_DropletLevel);
			}
			if ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel) {
				stream.WriteProperty("weather_HeavyRainLevel");
				V1.Write(stream, ref value.weather_HeavyRainLevel);
			}
			if ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency) {
				stream.WriteProperty("weather_LightningFrequency");
				V1.Write(stream, ref value.weather_LightningFrequency);
			}
			if ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel) {
				stream.WriteProperty("weather_LightRainLevel");
				V1.Write(stream, ref value.weather_LightRainLevel);
			}
			// Closes the object opened above; it runs even when no field was selected.
			stream.WriteObjectEnd();
		}

		/// <summary>
		/// Fills only the fields whose keys appear in the object and leaves every other field of
		/// value as it was on entry, so a caller that wants unlisted fields cleared must pass in a
		/// default struct. Which fields were present is not reported; use the overload with the
		/// flags out parameter for that.
		/// </summary>
		public static void Read(JSONStream stream, ref Mod value) {
			stream.ReadObjectStart();
			// The initial null is never read, because ReadNextProperty assigns key through its out
			// parameter before the switch uses it.
			string key = null;
			// Each pass handles one property, and the loop ends when ReadNextProperty returns
			// false.
			while (stream.ReadNextProperty(out key)) {
				// Matching is by exact, case-sensitive string, and there is no default case, so a
				// key not listed here calls no reader and changes no field. A key that appears
				// twice runs its reader twice, and the later value overwrites the earlier one.
				switch (key) {
					case "cloud_ColorVariance": M324.Read(stream, ref value.cloud_ColorVariance); break;
					case "cloud_NearColorVariance": M324.Read(stream, ref value.cloud_NearColorVariance); break;
					case "weather_Fog": M64.Read(stream, ref value.weather_Fog); break;
					case "daySky_Scattering": M54.Read(stream, ref value.daySky_Scattering); break;
					case "nightSky_Scattering": M54.Read(stream, ref value.nightSky_Scattering); break;
					case "daySky_LightIntensity": M44.Read(stream, ref value.daySky_LightIntensity); break;
					case "nightSky_LightIntensity": M44.Read(stream, ref value.nightSky_LightIntensity); break;
					case "sky_ambientIntensity": M44.Read(stream, ref value.sky_ambientIntensity); break;
					case "cloud_NearSpeed": M34.Read(stream, ref value.cloud_NearSpeed); break;
					case "cloud_Speed": M34.Read(stream, ref value.cloud_Speed); break;
					case "daySky_LightFrequencies": M34.Read(stream, ref value.daySky_LightFrequencies); break;
					case "daySky_Radii": M34.Read(stream, ref value.daySky_Radii); break;
					case "nightSky_LightFrequencies": M34.Read(stream, ref value.nightSky_LightFrequencies); break;
					case "nightSky_Radii": M34.Read(stream, ref value.nightSky_Radii); break;
					// The case order here does not matter, because each key selects only its own
					// field; it mirrors Write only for readability.
					case "cloud_Cover": daystate4_t.Read(stream, ref value.cloud_Cover); break;
					case "cloud_GlowVariance": daystate4_t.Read(stream, ref value.cloud_GlowVariance); break;
					case "cloud_NearCover": daystate4_t.Read(stream, ref value.cloud_NearCover); break;
					case "cloud_NearGlowVariance": daystate4_t.Read(stream, ref value.cloud_NearGlowVariance); break;
					case "cloud_NearPrecipitationLevel": daystate4_t.Read(stream, ref value.cloud_NearPrecipitationLevel); break;
					case "cloud_NearViewDistance": daystate4_t.Read(stream, ref value.cloud_NearViewDistance); break;
					case "cloud_PrecipitationLevel": daystate4_t.Read(stream, ref value.cloud_PrecipitationLevel); break;
					case "cloud_ViewDistance": daystate4_t.Read(stream, ref value.cloud_ViewDistance); break;
					case "daySky_LightBrightness": M14.Read(stream, ref value.daySky_LightBrightness); break;
					case "moon_Size": daystate4_t.Read(stream, ref value.moon_Size); break;
					case "nightSky_LightBrightness": M14.Read(stream, ref value.nightSky_LightBrightness); break;
					case "rainCloud_Cover": daystate4_t.Read(stream, ref value.rainCloud_Cover); break;
					// As in Write, the four weather fields are read with V1.Read.
					case "weather_DropletLevel": V1.Read(stream, ref value.weather_DropletLevel); break;
					case "weather_HeavyRainLevel": V1.Read(stream, ref value.weather_HeavyRainLevel); break;
					case "weather_LightningFrequency": V1.Read(stream, ref value.weather_LightningFrequency); break;
					case "weather_LightRainLevel": V1.Read(stream, ref value.weather_LightRainLevel); break;
				}
			}
		}
		
		/// <summary>
		/// Same parsing as the overload above, but it also records in flags each field that was
		/// actually read. For example, an object with keys "moon_Size" and "cloud_Speed" returns
		/// flags = moon_Size | cloud_Speed, and passing that mask back to Write emits cloud_Speed
		/// before moon_Size, following Write's fixed order.
		/// </summary>
		public static void Read(JSONStream stream, ref Mod value, out ModFlags flags) {
			// Clearing flags first makes the result describe only this object; as an out parameter
			// it must be assigned before the method returns in any case.
			flags = ModFlags.None;
			stream.ReadObjectStart();
			string key = null;
			while (stream.ReadNextProperty(out key)) {
				switch (key) {
					// The bit is OR-ed in after the field's reader has run, and OR-ing the same
					// bit again for a repeated key leaves flags unchanged.
					case "cloud_ColorVariance": M324.Read(stream, ref value.cloud_ColorVariance); flags |= ModFlags.cloud_ColorVariance; break;
					case "cloud_NearColorVariance": M324.Read(stream, ref value.cloud_NearColorVariance); flags |= ModFlags.cloud_NearColorVariance; break;
					case "weather_Fog": M64.Read(stream, ref value.weather_Fog); flags |= ModFlags.weather_Fog; break;
					case "daySky_Scattering": M54.Read(stream, ref value.daySky_Scattering); flags |= ModFlags.daySky_Scattering; break;
					case "nightSky_Scattering": M54.Read(stream, ref value.nightSky_Scattering); flags |= ModFlags.nightSky_Scattering; break;
					case "daySky_LightIntensity": M44.Read(stream, ref value.daySky_LightIntensity); flags |= ModFlags.daySky_LightIntensity; break;
					case "nightSky_LightIntensity": M44.Read(stream, ref value.nightSky_LightIntensity); flags |= ModFlags.nightSky_LightIntensity; break;
					case "sky_ambientIntensity": M44.Read(stream, ref value.sky_ambientIntensity); flags |= ModFlags.sky_ambientIntensity; break;
					case "cloud_NearSpeed": M34.Read(stream, ref value.cloud_NearSpeed); flags |= ModFlags.cloud_NearSpeed; break;
					case "cloud_Speed": M34.Read(stream, ref value.cloud_Speed); flags |= ModFlags.cloud_Speed; break;
					case "daySky_LightFrequencies": M34.Read(stream, ref value.daySky_LightFrequencies); flags |= ModFlags.daySky_LightFrequencies; break;
					case "daySky_Radii": M34.Read(stream, ref value.daySky_Radii); flags |= ModFlags.daySky_Radii; break;
					case "nightSky_LightFrequencies": M34.Read(stream, ref value.nightSky_LightFrequencies); flags |= ModFlags.nightSky_LightFrequencies; break;
					case "nightSky_Radii": M34.Read(stream, ref value.nightSky_Radii); flags |= ModFlags.nightSky_Radii; break;
					// Each case pairs a key with its ModFlags member by name; if a key and its
					// flag drift apart, the returned mask would stop matching what Write selects
					// for that field.
					case "cloud_Cover": daystate4_t.Read(stream, ref value.cloud_Cover); flags |= ModFlags.cloud_Cover; break;
					case "cloud_GlowVariance": daystate4_t.Read(stream, ref value.cloud_GlowVariance); flags |= ModFlags.cloud_GlowVariance; break;
					case "cloud_NearCover": daystate4_t.Read(stream, ref value.cloud_NearCover); flags |= ModFlags.cloud_NearCover; break;
					case "cloud_NearGlowVariance": daystate4_t.Read(stream, ref value.cloud_NearGlowVariance); flags |= ModFlags.cloud_NearGlowVariance; break;
					case "cloud_NearPrecipitationLevel": daystate4_t.Read(stream, ref value.cloud_NearPrecipitationLevel); flags |= ModFlags.cloud_NearPrecipitationLevel; break;
					case "cloud_NearViewDistance": daystate4_t.Read(stream, ref value.cloud_NearViewDistance); flags |= ModFlags.cloud_NearViewDistance; break;
					case "cloud_PrecipitationLevel": daystate4_t.Read(stream, ref value.cloud_PrecipitationLevel); flags |= ModFlags.cloud_PrecipitationLevel; break;
					case "cloud_ViewDistance": daystate4_t.Read(stream, ref value.cloud_ViewDistance); flags |= ModFlags.cloud_ViewDistance; break;
					case "daySky_LightBrightness": M14.Read(stream, ref value.daySky_LightBrightness); flags |= ModFlags.daySky_LightBrightness; break;
					case "moon_Size": daystate4_t.Read(stream, ref value.moon_Size); flags |= ModFlags.moon_Size; break;
					case "nightSky_LightBrightness": M14.Read(stream, ref value.nightSky_LightBrightness); flags |= ModFlags.nightSky_LightBrightness; break;
					case "rainCloud_Cover": daystate4_t.Read(stream, ref value.rainCloud_Cover); flags |= ModFlags.rainCloud_Cover; break;
					case "weather_DropletLevel": V1.Read(stream, ref value.weather_DropletLevel); flags |= ModFlags.weather_DropletLevel; break;
					case "weather_HeavyRainLevel": V1.Read(stream, ref value.weather_HeavyRainLevel); flags |= ModFlags.weather_HeavyRainLevel; break;
					case "weather_LightningFrequency": V1.Read(stream, ref value.weather_LightningFrequency); flags |= ModFlags.weather_LightningFrequency; break;
					// The last case must set weather_LightRainLevel exactly as Write tests it, so
					// that a Read followed by a Write keeps this field.
					case "weather_LightRainLevel": V1.Read(stream, ref value.weather_LightRainLevel); flags |= ModFlags.weather_LightRainLevel; break;
				}
			}
		}
	}
}
