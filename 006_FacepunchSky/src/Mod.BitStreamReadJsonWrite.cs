/*
 * Converts a Mod between two encodings. ReadFrom builds a Mod by pulling 284 single-precision
 * floats in a fixed sequence from a uLink BitStream, and Write emits a Mod as one JSON object
 * through a JSONStream. The binary form carries no field names, counts or separators, so each
 * value lands in a member purely by its position in the stream. The JSON form names each of 30
 * fields and passes the field by reference to a Write method chosen by its type, in the same field
 * order ReadFrom uses. The tag member takes part in neither path: ReadFrom sets it to null and
 * Write leaves it out.
 */
using uLink;

namespace Facepunch.Sky {

  public partial struct Mod : System.IEquatable<Mod> {
    /// <summary>
    /// Returns a new Mod filled from the stream's next 284 floats in one straight pass with no
    /// branches, so every call makes exactly 284 ReadSingle calls in the same order. No value is
    /// checked or clamped, so NaN, infinity or out-of-range numbers are stored as read. The blocks
    /// run from the widest field (24 floats) down to the narrowest (1 float), and within blocks of
    /// equal width the fields appear in name order. Inserting, removing or reordering any read
    /// shifts every later value into the wrong member.
    /// </summary>
    public static Facepunch.Sky.Mod ReadFrom(BitStream stream) {
      // Starts from the default struct, so every member is zero or null before the reads. Any
      // member that no read below assigns keeps that default in the returned value.
      var result = new Facepunch.Sky.Mod();
      // First block, floats 1 to 24: cloud_ColorVariance nested as i, j, k, l, each with a then b,
      // each with x, y, z (4 × 2 × 3 = 24). Nothing but position tells these apart, so swapping
      // two reads here would silently exchange those components.
      result.cloud_ColorVariance.i.a.x = stream.ReadSingle();
      result.cloud_ColorVariance.i.a.y = stream.ReadSingle();
      result.cloud_ColorVariance.i.a.z = stream.ReadSingle();
      result.cloud_ColorVariance.i.b.x = stream.ReadSingle();
      result.cloud_ColorVariance.i.b.y = stream.ReadSingle();
      result.cloud_ColorVariance.i.b.z = stream.ReadSingle();
      result.cloud_ColorVariance.j.a.x = stream.ReadSingle();
      result.cloud_ColorVariance.j.a.y = stream.ReadSingle();
      result.cloud_ColorVariance.j.a.z = stream.ReadSingle();
      result.cloud_ColorVariance.j.b.x = stream.ReadSingle();
      result.cloud_ColorVariance.j.b.y = stream.ReadSingle();
      result.cloud_ColorVariance.j.b.z = stream.ReadSingle();
      result.cloud_ColorVariance.k.a.x = stream.ReadSingle();
      result.cloud_ColorVariance.k.a.y = stream.ReadSingle();
      result.cloud_ColorVariance.k.a.z = stream.ReadSingle();
      result.cloud_ColorVariance.k.b.x = stream.ReadSingle();
      result.cloud_ColorVariance.k.b.y = stream.ReadSingle();
      result.cloud_ColorVariance.k.b.z = stream.ReadSingle();
      result.cloud_ColorVariance.l.a.x = stream.ReadSingle();
      result.cloud_ColorVariance.l.a.y = stream.ReadSingle();
      result.cloud_ColorVariance.l.a.z = stream.ReadSingle();
      result.cloud_ColorVariance.l.b.x = stream.ReadSingle();
      result.cloud_ColorVariance.l.b.y = stream.ReadSingle();
      result.cloud_ColorVariance.l.b.z = stream.ReadSingle();
      // cloud_NearColorVariance repeats the same 24-read pattern and occupies floats 25 to 48.
      result.cloud_NearColorVariance.i.a.x = stream.ReadSingle();
      result.cloud_NearColorVariance.i.a.y = stream.ReadSingle();
      result.cloud_NearColorVariance.i.a.z = stream.ReadSingle();
      result.cloud_NearColorVariance.i.b.x = stream.ReadSingle();
      result.cloud_NearColorVariance.i.b.y = stream.ReadSingle();
      result.cloud_NearColorVariance.i.b.z = stream.ReadSingle();
      result.cloud_NearColorVariance.j.a.x = stream.ReadSingle();
      result.cloud_NearColorVariance.j.a.y = stream.ReadSingle();
      result.cloud_NearColorVariance.j.a.z = stream.ReadSingle();
      result.cloud_NearColorVariance.j.b.x = stream.ReadSingle();
      result.cloud_NearColorVariance.j.b.y = stream.ReadSingle();
      result.cloud_NearColorVariance.j.b.z = stream.ReadSingle();
      result.cloud_NearColorVariance.k.a.x = stream.ReadSingle();
      result.cloud_NearColorVariance.k.a.y = stream.ReadSingle();
      result.cloud_NearColorVariance.k.a.z = stream.ReadSingle();
      result.cloud_NearColorVariance.k.b.x = stream.ReadSingle();
      result.cloud_NearColorVariance.k.b.y = stream.ReadSingle();
      result.cloud_NearColorVariance.k.b.z = stream.ReadSingle();
      result.cloud_NearColorVariance.l.a.x = stream.ReadSingle();
      result.cloud_NearColorVariance.l.a.y = stream.ReadSingle();
      result.cloud_NearColorVariance.l.a.z = stream.ReadSingle();
      result.cloud_NearColorVariance.l.b.x = stream.ReadSingle();
      result.cloud_NearColorVariance.l.b.y = stream.ReadSingle();
      result.cloud_NearColorVariance.l.b.z = stream.ReadSingle();
      // weather_Fog takes floats 49 to 72: groups a to d of six components each. The components
      // are read in the order x, y, z, w, u, v, not alphabetically, and that order must be kept.
      result.weather_Fog.a.x = stream.ReadSingle();
      result.weather_Fog.a.y = stream.ReadSingle();
      result.weather_Fog.a.z = stream.ReadSingle();
      result.weather_Fog.a.w = stream.ReadSingle();
      result.weather_Fog.a.u = stream.ReadSingle();
      result.weather_Fog.a.v = stream.ReadSingle();
      result.weather_Fog.b.x = stream.ReadSingle();
      result.weather_Fog.b.y = stream.ReadSingle();
      result.weather_Fog.b.z = stream.ReadSingle();
      result.weather_Fog.b.w = stream.ReadSingle();
      result.weather_Fog.b.u = stream.ReadSingle();
      result.weather_Fog.b.v = stream.ReadSingle();
      result.weather_Fog.c.x = stream.ReadSingle();
      result.weather_Fog.c.y = stream.ReadSingle();
      result.weather_Fog.c.z = stream.ReadSingle();
      result.weather_Fog.c.w = stream.ReadSingle();
      result.weather_Fog.c.u = stream.ReadSingle();
      result.weather_Fog.c.v = stream.ReadSingle();
      result.weather_Fog.d.x = stream.ReadSingle();
      result.weather_Fog.d.y = stream.ReadSingle();
      result.weather_Fog.d.z = stream.ReadSingle();
      result.weather_Fog.d.w = stream.ReadSingle();
      result.weather_Fog.d.u = stream.ReadSingle();
      result.weather_Fog.d.v = stream.ReadSingle();
      // daySky_Scattering (floats 73 to 92) and then nightSky_Scattering (floats 93 to 112) each
      // read groups a to d of five components in the order x, y, z, w, u.
      result.daySky_Scattering.a.x = stream.ReadSingle();
      result.daySky_Scattering.a.y = stream.ReadSingle();
      result.daySky_Scattering.a.z = stream.ReadSingle();
      result.daySky_Scattering.a.w = stream.ReadSingle();
      result.daySky_Scattering.a.u = stream.ReadSingle();
      result.daySky_Scattering.b.x = stream.ReadSingle();
      result.daySky_Scattering.b.y = stream.ReadSingle();
      result.daySky_Scattering.b.z = stream.ReadSingle();
      result.daySky_Scattering.b.w = stream.ReadSingle();
      result.daySky_Scattering.b.u = stream.ReadSingle();
      result.daySky_Scattering.c.x = stream.ReadSingle();
      result.daySky_Scattering.c.y = stream.ReadSingle();
      result.daySky_Scattering.c.z = stream.ReadSingle();
      result.daySky_Scattering.c.w = stream.ReadSingle();
      result.daySky_Scattering.c.u = stream.ReadSingle();
      result.daySky_Scattering.d.x = stream.ReadSingle();
      result.daySky_Scattering.d.y = stream.ReadSingle();
      result.daySky_Scattering.d.z = stream.ReadSingle();
      result.daySky_Scattering.d.w = stream.ReadSingle();
      result.daySky_Scattering.d.u = stream.ReadSingle();
      result.nightSky_Scattering.a.x = stream.ReadSingle();
      result.nightSky_Scattering.a.y = stream.ReadSingle();
      result.nightSky_Scattering.a.z = stream.ReadSingle();
      result.nightSky_Scattering.a.w = stream.ReadSingle();
      result.nightSky_Scattering.a.u = stream.ReadSingle();
      result.nightSky_Scattering.b.x = stream.ReadSingle();
      result.nightSky_Scattering.b.y = stream.ReadSingle();
      result.nightSky_Scattering.b.z = stream.ReadSingle();
      result.nightSky_Scattering.b.w = stream.ReadSingle();
      result.nightSky_Scattering.b.u = stream.ReadSingle();
      result.nightSky_Scattering.c.x = stream.ReadSingle();
      result.nightSky_Scattering.c.y = stream.ReadSingle();
      result.nightSky_Scattering.c.z = stream.ReadSingle();
      result.nightSky_Scattering.c.w = stream.ReadSingle();
      result.nightSky_Scattering.c.u = stream.ReadSingle();
      result.nightSky_Scattering.d.x = stream.ReadSingle();
      result.nightSky_Scattering.d.y = stream.ReadSingle();
      result.nightSky_Scattering.d.z = stream.ReadSingle();
      result.nightSky_Scattering.d.w = stream.ReadSingle();
      result.nightSky_Scattering.d.u = stream.ReadSingle();
      // Three 16-float blocks follow, each reading groups a to d with x, y, z, w.
      // daySky_LightIntensity takes floats 113 to 128 and nightSky_LightIntensity takes 129 to
      // 144.
      result.daySky_LightIntensity.a.x = stream.ReadSingle();
      result.daySky_LightIntensity.a.y = stream.ReadSingle();
      result.daySky_LightIntensity.a.z = stream.ReadSingle();
      result.daySky_LightIntensity.a.w = stream.ReadSingle();
      result.daySky_LightIntensity.b.x = stream.ReadSingle();
      result.daySky_LightIntensity.b.y = stream.ReadSingle();
      result.daySky_LightIntensity.b.z = stream.ReadSingle();
      result.daySky_LightIntensity.b.w = stream.ReadSingle();
      result.daySky_LightIntensity.c.x = stream.ReadSingle();
      result.daySky_LightIntensity.c.y = stream.ReadSingle();
      result.daySky_LightIntensity.c.z = stream.ReadSingle();
      result.daySky_LightIntensity.c.w = stream.ReadSingle();
      result.daySky_LightIntensity.d.x = stream.ReadSingle();
      result.daySky_LightIntensity.d.y = stream.ReadSingle();
      result.daySky_LightIntensity.d.z = stream.ReadSingle();
      result.daySky_LightIntensity.d.w = stream.ReadSingle();
      result.nightSky_LightIntensity.a.x = stream.ReadSingle();
      result.nightSky_LightIntensity.a.y = stream.ReadSingle();
      result.nightSky_LightIntensity.a.z = stream.ReadSingle();
      result.nightSky_LightIntensity.a.w = stream.ReadSingle();
      result.nightSky_LightIntensity.b.x = stream.ReadSingle();
      result.nightSky_LightIntensity.b.y = stream.ReadSingle();
      result.nightSky_LightIntensity.b.z = stream.ReadSingle();
      result.nightSky_LightIntensity.b.w = stream.ReadSingle();
      result.nightSky_LightIntensity.c.x = stream.ReadSingle();
      result.nightSky_LightIntensity.c.y = stream.ReadSingle();
      result.nightSky_LightIntensity.c.z = stream.ReadSingle();
      result.nightSky_LightIntensity.c.w = stream.ReadSingle();
      result.nightSky_LightIntensity.d.x = stream.ReadSingle();
      result.nightSky_LightIntensity.d.y = stream.ReadSingle();
      result.nightSky_LightIntensity.d.z = stream.ReadSingle();
      result.nightSky_LightIntensity.d.w = stream.ReadSingle();
      // sky_ambientIntensity takes floats 145 to 160 and ends the four-component section.
      result.sky_ambientIntensity.a.x = stream.ReadSingle();
      result.sky_ambientIntensity.a.y = stream.ReadSingle();
      result.sky_ambientIntensity.a.z = stream.ReadSingle();
      result.sky_ambientIntensity.a.w = stream.ReadSingle();
      result.sky_ambientIntensity.b.x = stream.ReadSingle();
      result.sky_ambientIntensity.b.y = stream.ReadSingle();
      result.sky_ambientIntensity.b.z = stream.ReadSingle();
      result.sky_ambientIntensity.b.w = stream.ReadSingle();
      result.sky_ambientIntensity.c.x = stream.ReadSingle();
      result.sky_ambientIntensity.c.y = stream.ReadSingle();
      result.sky_ambientIntensity.c.z = stream.ReadSingle();
      result.sky_ambientIntensity.c.w = stream.ReadSingle();
      result.sky_ambientIntensity.d.x = stream.ReadSingle();
      result.sky_ambientIntensity.d.y = stream.ReadSingle();
      result.sky_ambientIntensity.d.z = stream.ReadSingle();
      result.sky_ambientIntensity.d.w = stream.ReadSingle();
      // Six 12-float blocks follow, each reading groups a to d with x, y, z: cloud_NearSpeed,
      // cloud_Speed, daySky_LightFrequencies, daySky_Radii, nightSky_LightFrequencies and
      // nightSky_Radii. Together they cover floats 161 to 232 (160 + 6 × 12).
      result.cloud_NearSpeed.a.x = stream.ReadSingle();
      result.cloud_NearSpeed.a.y = stream.ReadSingle();
      result.cloud_NearSpeed.a.z = stream.ReadSingle();
      result.cloud_NearSpeed.b.x = stream.ReadSingle();
      result.cloud_NearSpeed.b.y = stream.ReadSingle();
      result.cloud_NearSpeed.b.z = stream.ReadSingle();
      result.cloud_NearSpeed.c.x = stream.ReadSingle();
      result.cloud_NearSpeed.c.y = stream.ReadSingle();
      result.cloud_NearSpeed.c.z = stream.ReadSingle();
      result.cloud_NearSpeed.d.x = stream.ReadSingle();
      result.cloud_NearSpeed.d.y = stream.ReadSingle();
      result.cloud_NearSpeed.d.z = stream.ReadSingle();
      result.cloud_Speed.a.x = stream.ReadSingle();
      result.cloud_Speed.a.y = stream.ReadSingle();
      result.cloud_Speed.a.z = stream.ReadSingle();
      result.cloud_Speed.b.x = stream.ReadSingle();
      result.cloud_Speed.b.y = stream.ReadSingle();
      result.cloud_Speed.b.z = stream.ReadSingle();
      result.cloud_Speed.c.x = stream.ReadSingle();
      result.cloud_Speed.c.y = stream.ReadSingle();
      result.cloud_Speed.c.z = stream.ReadSingle();
      result.cloud_Speed.d.x = stream.ReadSingle();
      result.cloud_Speed.d.y = stream.ReadSingle();
      result.cloud_Speed.d.z = stream.ReadSingle();
      // daySky_LightFrequencies is the third of the six, at floats 185 to 196. daySky_Radii takes
      // 197 to 208.
      result.daySky_LightFrequencies.a.x = stream.ReadSingle();
      result.daySky_LightFrequencies.a.y = stream.ReadSingle();
      result.daySky_LightFrequencies.a.z = stream.ReadSingle();
      result.daySky_LightFrequencies.b.x = stream.ReadSingle();
      result.daySky_LightFrequencies.b.y = stream.ReadSingle();
      result.daySky_LightFrequencies.b.z = stream.ReadSingle();
      result.daySky_LightFrequencies.c.x = stream.ReadSingle();
      result.daySky_LightFrequencies.c.y = stream.ReadSingle();
      result.daySky_LightFrequencies.c.z = stream.ReadSingle();
      result.daySky_LightFrequencies.d.x = stream.ReadSingle();
      result.daySky_LightFrequencies.d.y = stream.ReadSingle();
      result.daySky_LightFrequencies.d.z = stream.ReadSingle();
      result.daySky_Radii.a.x = stream.ReadSingle();
      result.daySky_Radii.a.y = stream.ReadSingle();
      result.daySky_Radii.a.z = stream.ReadSingle();
      result.daySky_Radii.b.x = stream.ReadSingle();
      result.daySky_Radii.b.y = stream.ReadSingle();
      result.daySky_Radii.b.z = stream.ReadSingle();
      result.daySky_Radii.c.x = stream.ReadSingle();
      result.daySky_Radii.c.y = stream.ReadSingle();
      result.daySky_Radii.c.z = stream.ReadSingle();
      result.daySky_Radii.d.x = stream.ReadSingle();
      result.daySky_Radii.d.y = stream.ReadSingle();
      result.daySky_Radii.d.z = stream.ReadSingle();
      // nightSky_LightFrequencies takes floats 209 to 220. nightSky_Radii then takes 221 to 232,
      // the last of the three-component blocks.
      result.nightSky_LightFrequencies.a.x = stream.ReadSingle();
      result.nightSky_LightFrequencies.a.y = stream.ReadSingle();
      result.nightSky_LightFrequencies.a.z = stream.ReadSingle();
      result.nightSky_LightFrequencies.b.x = stream.ReadSingle();
      result.nightSky_LightFrequencies.b.y = stream.ReadSingle();
      result.nightSky_LightFrequencies.b.z = stream.ReadSingle();
      result.nightSky_LightFrequencies.c.x = stream.ReadSingle();
      result.nightSky_LightFrequencies.c.y = stream.ReadSingle();
      result.nightSky_LightFrequencies.c.z = stream.ReadSingle();
      result.nightSky_LightFrequencies.d.x = stream.ReadSingle();
      result.nightSky_LightFrequencies.d.y = stream.ReadSingle();
      result.nightSky_LightFrequencies.d.z = stream.ReadSingle();
      result.nightSky_Radii.a.x = stream.ReadSingle();
      result.nightSky_Radii.a.y = stream.ReadSingle();
      result.nightSky_Radii.a.z = stream.ReadSingle();
      result.nightSky_Radii.b.x = stream.ReadSingle();
      result.nightSky_Radii.b.y = stream.ReadSingle();
      result.nightSky_Radii.b.z = stream.ReadSingle();
      result.nightSky_Radii.c.x = stream.ReadSingle();
      result.nightSky_Radii.c.y = stream.ReadSingle();
      result.nightSky_Radii.c.z = stream.ReadSingle();
      result.nightSky_Radii.d.x = stream.ReadSingle();
      result.nightSky_Radii.d.y = stream.ReadSingle();
      result.nightSky_Radii.d.z = stream.ReadSingle();
      // From here most fields take four floats named morning, noon, afternoon and midnight, read
      // in that order. The eight cloud fields together run from float 233 to float 264 (232 + 8 ×
      // 4).
      result.cloud_Cover.morning = stream.ReadSingle();
      result.cloud_Cover.noon = stream.ReadSingle();
      result.cloud_Cover.afternoon = stream.ReadSingle();
      result.cloud_Cover.midnight = stream.ReadSingle();
      result.cloud_GlowVariance.morning = stream.ReadSingle();
      result.cloud_GlowVariance.noon = stream.ReadSingle();
      result.cloud_GlowVariance.afternoon = stream.ReadSingle();
      result.cloud_GlowVariance.midnight = stream.ReadSingle();
      result.cloud_NearCover.morning = stream.ReadSingle();
      result.cloud_NearCover.noon = stream.ReadSingle();
      result.cloud_NearCover.afternoon = stream.ReadSingle();
      result.cloud_NearCover.midnight = stream.ReadSingle();
      result.cloud_NearGlowVariance.morning = stream.ReadSingle();
      result.cloud_NearGlowVariance.noon = stream.ReadSingle();
      result.cloud_NearGlowVariance.afternoon = stream.ReadSingle();
      result.cloud_NearGlowVariance.midnight = stream.ReadSingle();
      result.cloud_NearPrecipitationLevel.morning = stream.ReadSingle();
      result.cloud_NearPrecipitationLevel.noon = stream.ReadSingle();
      result.cloud_NearPrecipitationLevel.afternoon = stream.ReadSingle();
      result.cloud_NearPrecipitationLevel.midnight = stream.ReadSingle();
      result.cloud_NearViewDistance.morning = stream.ReadSingle();
      result.cloud_NearViewDistance.noon = stream.ReadSingle();
      result.cloud_NearViewDistance.afternoon = stream.ReadSingle();
      result.cloud_NearViewDistance.midnight = stream.ReadSingle();
      result.cloud_PrecipitationLevel.morning = stream.ReadSingle();
      result.cloud_PrecipitationLevel.noon = stream.ReadSingle();
      result.cloud_PrecipitationLevel.afternoon = stream.ReadSingle();
      result.cloud_PrecipitationLevel.midnight = stream.ReadSingle();
      result.cloud_ViewDistance.morning = stream.ReadSingle();
      result.cloud_ViewDistance.noon = stream.ReadSingle();
      result.cloud_ViewDistance.afternoon = stream.ReadSingle();
      result.cloud_ViewDistance.midnight = stream.ReadSingle();
      // daySky_LightBrightness fills only the x member of a, b, c and d, which is four floats (265
      // to 268). Because that is the same width as the morning-to-midnight fields, it sorts by
      // name among them rather than forming its own block.
      result.daySky_LightBrightness.a.x = stream.ReadSingle();
      result.daySky_LightBrightness.b.x = stream.ReadSingle();
      result.daySky_LightBrightness.c.x = stream.ReadSingle();
      result.daySky_LightBrightness.d.x = stream.ReadSingle();
      // moon_Size sits between the two LightBrightness fields because the four-float fields here
      // follow name order regardless of type. A field added in this range changes the stream
      // position of every field after it.
      result.moon_Size.morning = stream.ReadSingle();
      result.moon_Size.noon = stream.ReadSingle();
      result.moon_Size.afternoon = stream.ReadSingle();
      result.moon_Size.midnight = stream.ReadSingle();
      // nightSky_LightBrightness, like the day one, sets only x of each group, at floats 273 to
      // 276.
      result.nightSky_LightBrightness.a.x = stream.ReadSingle();
      result.nightSky_LightBrightness.b.x = stream.ReadSingle();
      result.nightSky_LightBrightness.c.x = stream.ReadSingle();
      result.nightSky_LightBrightness.d.x = stream.ReadSingle();
      // rainCloud_Cover takes floats 277 to 280 and is the last four-float field.
      result.rainCloud_Cover.morning = stream.ReadSingle();
      result.rainCloud_Cover.noon = stream.ReadSingle();
      result.rainCloud_Cover.afternoon = stream.ReadSingle();
      result.rainCloud_Cover.midnight = stream.ReadSingle();
      // The last four reads fill only x of each weather level, one float apiece (floats 281 to
      // 284). They follow name order compared without case, which puts LightningFrequency before
      // LightRainLevel.
      result.weather_DropletLevel.x = stream.ReadSingle();
      result.weather_HeavyRainLevel.x = stream.ReadSingle();
      result.weather_LightningFrequency.x = stream.ReadSingle();
      result.weather_LightRainLevel.x = stream.ReadSingle();
      // tag has no data in the stream. It is set to null, so the returned Mod never carries a tag.
      result.tag = null;
      return result;
    }

    /// <summary>
    /// Writes value as a single JSON object whose 30 properties follow the same field order as
    /// ReadFrom. Each property name is written first, and the field's own Write call then emits its
    /// value, so every WriteProperty must stay directly followed by its matching value write. value
    /// is passed by ref, which the language guarantees avoids copying this struct of at least 284
    /// floats on each call. tag is not written.
    /// </summary>
    public static void Write(JSONStream stream, ref Mod value) {
      // Opens the object. The WriteObjectEnd at the end of the method must run for the output to
      // be a complete object, and every property written here falls between those two calls.
      stream.WriteObjectStart();
      // Both 24-float colour-variance fields are written through M324.Write, each passed by
      // reference, mirroring the first 48 reads of ReadFrom.
      stream.WriteProperty("cloud_ColorVariance");
      Facepunch.Sky.Structs.M324.Write(stream, ref value.cloud_ColorVariance);
      stream.WriteProperty("cloud_NearColorVariance");
      Facepunch.Sky.Structs.M324.Write(stream, ref value.cloud_NearColorVariance);
      // weather_Fog is the only field passed to M64.Write. The two Scattering fields after it both
      // use M54.Write.
      stream.WriteProperty("weather_Fog");
      Facepunch.Sky.Structs.M64.Write(stream, ref value.weather_Fog);
      stream.WriteProperty("daySky_Scattering");
      Facepunch.Sky.Structs.M54.Write(stream, ref value.daySky_Scattering);
      stream.WriteProperty("nightSky_Scattering");
      Facepunch.Sky.Structs.M54.Write(stream, ref value.nightSky_Scattering);
      // The three four-component intensity fields share M44.Write. The six three-component fields
      // after them share M34.Write, in the same order in which ReadFrom reads them.
      stream.WriteProperty("daySky_LightIntensity");
      Facepunch.Sky.Structs.M44.Write(stream, ref value.daySky_LightIntensity);
      stream.WriteProperty("nightSky_LightIntensity");
      Facepunch.Sky.Structs.M44.Write(stream, ref value.nightSky_LightIntensity);
      stream.WriteProperty("sky_ambientIntensity");
      Facepunch.Sky.Structs.M44.Write(stream, ref value.sky_ambientIntensity);
      stream.WriteProperty("cloud_NearSpeed");
      Facepunch.Sky.Structs.M34.Write(stream, ref value.cloud_NearSpeed);
      stream.WriteProperty("cloud_Speed");
      Facepunch.Sky.Structs.M34.Write(stream, ref value.cloud_Speed);
      stream.WriteProperty("daySky_LightFrequencies");
      Facepunch.Sky.Structs.M34.Write(stream, ref value.daySky_LightFrequencies);
      stream.WriteProperty("daySky_Radii");
      Facepunch.Sky.Structs.M34.Write(stream, ref value.daySky_Radii);
      stream.WriteProperty("nightSky_LightFrequencies");
      Facepunch.Sky.Structs.M34.Write(stream, ref value.nightSky_LightFrequencies);
      stream.WriteProperty("nightSky_Radii");
      Facepunch.Sky.Structs.M34.Write(stream, ref value.nightSky_Radii);
      // Every morning-to-midnight field goes through daystate4_t.Write, including moon_Size and
      // rainCloud_Cover further down. Those two sit between the LightBrightness entries just as
      // they do in ReadFrom.
      stream.WriteProperty("cloud_Cover");
      Facepunch.Sky.Structs.daystate4_t.Write(stream, ref value.cloud_Cover);
      stream.WriteProperty("cloud_GlowVariance");
      Facepunch.Sky.Structs.daystate4_t.Write(stream, ref value.cloud_GlowVariance);
      stream.WriteProperty("cloud_NearCover");
      Facepunch.Sky.Structs.daystate4_t.Write(stream, ref value.cloud_NearCover);
      stream.WriteProperty("cloud_NearGlowVariance");
      Facepunch.Sky.Structs.daystate4_t.Write(stream, ref value.cloud_NearGlowVariance);
      stream.WriteProperty("cloud_NearPrecipitationLevel");
      Facepunch.Sky.Structs.daystate4_t.Write(stream, ref value.cloud_NearPrecipitationLevel);
      stream.WriteProperty("cloud_NearViewDistance");
      Facepunch.Sky.Structs.daystate4_t.Write(stream, ref value.cloud_NearViewDistance);
      stream.WriteProperty("cloud_PrecipitationLevel");
      Facepunch.Sky.Structs.daystate4_t.Write(stream, ref value.cloud_PrecipitationLevel);
      stream.WriteProperty("cloud_ViewDistance");
      Facepunch.Sky.Structs.daystate4_t.Write(stream, ref value.cloud_ViewDistance);
      // Both LightBrightness fields use M14.Write. ReadFrom sets only their x members, so in a Mod
      // freshly read from a stream any other member is still at its default.
      stream.WriteProperty("daySky_LightBrightness");
      Facepunch.Sky.Structs.M14.Write(stream, ref value.daySky_LightBrightness);
      stream.WriteProperty("moon_Size");
      Facepunch.Sky.Structs.daystate4_t.Write(stream, ref value.moon_Size);
      stream.WriteProperty("nightSky_LightBrightness");
      Facepunch.Sky.Structs.M14.Write(stream, ref value.nightSky_LightBrightness);
      stream.WriteProperty("rainCloud_Cover");
      Facepunch.Sky.Structs.daystate4_t.Write(stream, ref value.rainCloud_Cover);
      // The four single-float weather levels use V1.Write, in the same order as the last four
      // reads of ReadFrom.
      stream.WriteProperty("weather_DropletLevel");
      Facepunch.Sky.Structs.V1.Write(stream, ref value.weather_DropletLevel);
      stream.WriteProperty("weather_HeavyRainLevel");
      Facepunch.Sky.Structs.V1.Write(stream, ref value.weather_HeavyRainLevel);
      stream.WriteProperty("weather_LightningFrequency");
      Facepunch.Sky.Structs.V1.Write(stream, ref value.weather_LightningFrequency);
      stream.WriteProperty("weather_LightRainLevel");
      Facepunch.Sky.Structs.V1.Write(stream, ref value.weather_LightRainLevel);
      // Closes the object opened at the start. Because tag is never written, the JSON output never
      // includes it.
      stream.WriteObjectEnd();
    }
  }
}
