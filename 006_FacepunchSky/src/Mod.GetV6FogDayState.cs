/*
 * Reads one sky setting of a Mod, chosen by a ModBit value, into an out struct supplied by the
 * caller. Three Get overloads share the same switch over the same members. Each source is
 * flattened into an ordered run of up to six floats. The overloads differ only in how many slots
 * they keep and what those slots are called: six for V6 and fog_t, four for daystate4_t. Every
 * path writes every field of the out struct, as C# requires for an out parameter, and zeroes any
 * slot a source lacks. The int returned is the same for a given member in all three overloads, and
 * is 0 for any member not listed.
 */
namespace Facepunch.Sky
{
  using daystate4_t = Structs.daystate4_t;
  using fog_t = Structs.fog_t;
  using V6 = Structs.V6;

  public partial struct Mod : System.IEquatable<Mod>
  {
    /// <summary>
    /// Copies the chosen member into v one slot at a time, in the order x, y, z, w, u, v. Six-value
    /// sources fill all six slots. Day-state sources fill x to w and zero u and v. Single-value
    /// weather members fill x and zero the rest. Example: for ModBit.cloud_Speed, v.x to v.z take
    /// cloud_Speed.a.x to a.z, v.w to v.v take b.x to b.z, and the call returns 12.
    /// </summary>
    public int Get(ModBit member, out V6 v)
    {
      // Cases are ordered by return value, from 24 down to 1. Members that share a return value do
      // not always share a source layout; both colour-variance members and weather_Fog return 24,
      // yet they read different field paths.
      switch (member)
      {
      // Both colour-variance members read through the nested i. The x, y and z of i.a go to x, y
      // and z, and the x, y and z of i.b go to w, u and v.
      case ModBit.cloud_ColorVariance:
        v.x = cloud_ColorVariance.i.a.x;
        v.y = cloud_ColorVariance.i.a.y;
        v.z = cloud_ColorVariance.i.a.z;
        v.w = cloud_ColorVariance.i.b.x;
        v.u = cloud_ColorVariance.i.b.y;
        v.v = cloud_ColorVariance.i.b.z;
        return 24;
      case ModBit.cloud_NearColorVariance:
        v.x = cloud_NearColorVariance.i.a.x;
        v.y = cloud_NearColorVariance.i.a.y;
        v.z = cloud_NearColorVariance.i.a.z;
        v.w = cloud_NearColorVariance.i.b.x;
        v.u = cloud_NearColorVariance.i.b.y;
        v.v = cloud_NearColorVariance.i.b.z;
        return 24;
      // weather_Fog is the only member whose six slots all come from one field, a, read in a's own
      // x, y, z, w, u, v order.
      case ModBit.weather_Fog:
        v.x = weather_Fog.a.x;
        v.y = weather_Fog.a.y;
        v.z = weather_Fog.a.z;
        v.w = weather_Fog.a.w;
        v.u = weather_Fog.a.u;
        v.v = weather_Fog.a.v;
        return 24;
      // The scattering members split five and one: a supplies x through u, and only b.x is taken
      // from b.
      case ModBit.daySky_Scattering:
        v.x = daySky_Scattering.a.x;
        v.y = daySky_Scattering.a.y;
        v.z = daySky_Scattering.a.z;
        v.w = daySky_Scattering.a.w;
        v.u = daySky_Scattering.a.u;
        v.v = daySky_Scattering.b.x;
        // Both scattering members fill all six slots, like weather_Fog, but return 20 rather than
        // 24.
        return 20;
      case ModBit.nightSky_Scattering:
        v.x = nightSky_Scattering.a.x;
        v.y = nightSky_Scattering.a.y;
        v.z = nightSky_Scattering.a.z;
        v.w = nightSky_Scattering.a.w;
        v.u = nightSky_Scattering.a.u;
        v.v = nightSky_Scattering.b.x;
        return 20;
      // The light-intensity members and sky_ambientIntensity split four and two: a.x to a.w fill
      // the first four slots, then b.x and b.y fill u and v.
      case ModBit.daySky_LightIntensity:
        v.x = daySky_LightIntensity.a.x;
        v.y = daySky_LightIntensity.a.y;
        v.z = daySky_LightIntensity.a.z;
        v.w = daySky_LightIntensity.a.w;
        v.u = daySky_LightIntensity.b.x;
        v.v = daySky_LightIntensity.b.y;
        return 16;
      case ModBit.nightSky_LightIntensity:
        v.x = nightSky_LightIntensity.a.x;
        v.y = nightSky_LightIntensity.a.y;
        v.z = nightSky_LightIntensity.a.z;
        v.w = nightSky_LightIntensity.a.w;
        v.u = nightSky_LightIntensity.b.x;
        v.v = nightSky_LightIntensity.b.y;
        return 16;
      case ModBit.sky_ambientIntensity:
        v.x = sky_ambientIntensity.a.x;
        v.y = sky_ambientIntensity.a.y;
        v.z = sky_ambientIntensity.a.z;
        v.w = sky_ambientIntensity.a.w;
        v.u = sky_ambientIntensity.b.x;
        v.v = sky_ambientIntensity.b.y;
        return 16;
      // Speed, light-frequency and radii members split three and three between a and b. This
      // matches the colour-variance layout but has no nested i, and these members return 12.
      case ModBit.cloud_NearSpeed:
        v.x = cloud_NearSpeed.a.x;
        v.y = cloud_NearSpeed.a.y;
        v.z = cloud_NearSpeed.a.z;
        v.w = cloud_NearSpeed.b.x;
        v.u = cloud_NearSpeed.b.y;
        v.v = cloud_NearSpeed.b.z;
        return 12;
      case ModBit.cloud_Speed:
        v.x = cloud_Speed.a.x;
        v.y = cloud_Speed.a.y;
        v.z = cloud_Speed.a.z;
        v.w = cloud_Speed.b.x;
        v.u = cloud_Speed.b.y;
        v.v = cloud_Speed.b.z;
        return 12;
      case ModBit.daySky_LightFrequencies:
        v.x = daySky_LightFrequencies.a.x;
        v.y = daySky_LightFrequencies.a.y;
        v.z = daySky_LightFrequencies.a.z;
        v.w = daySky_LightFrequencies.b.x;
        v.u = daySky_LightFrequencies.b.y;
        v.v = daySky_LightFrequencies.b.z;
        return 12;
      case ModBit.daySky_Radii:
        v.x = daySky_Radii.a.x;
        v.y = daySky_Radii.a.y;
        v.z = daySky_Radii.a.z;
        v.w = daySky_Radii.b.x;
        v.u = daySky_Radii.b.y;
        v.v = daySky_Radii.b.z;
        return 12;
      case ModBit.nightSky_LightFrequencies:
        v.x = nightSky_LightFrequencies.a.x;
        v.y = nightSky_LightFrequencies.a.y;
        v.z = nightSky_LightFrequencies.a.z;
        v.w = nightSky_LightFrequencies.b.x;
        v.u = nightSky_LightFrequencies.b.y;
        v.v = nightSky_LightFrequencies.b.z;
        return 12;
      case ModBit.nightSky_Radii:
        v.x = nightSky_Radii.a.x;
        v.y = nightSky_Radii.a.y;
        v.z = nightSky_Radii.a.z;
        v.w = nightSky_Radii.b.x;
        v.u = nightSky_Radii.b.y;
        v.v = nightSky_Radii.b.z;
        return 12;
      // Every source from here on supplies four values, so u and v are zeroed. The zeroing and the
      // copies write different fields, so their order does not matter.
      case ModBit.cloud_Cover:
        v.u = v.v = 0.0f;
        // Morning goes to x, noon to y, afternoon to z and midnight to w. The daystate4_t overload
        // puts the same four values into morning, noon, afternoon and midnight, so the two
        // overloads line up slot for slot.
        v.x = cloud_Cover.morning;
        v.y = cloud_Cover.noon;
        v.z = cloud_Cover.afternoon;
        v.w = cloud_Cover.midnight;
        return 4;
      case ModBit.cloud_GlowVariance:
        v.u = v.v = 0.0f;
        v.x = cloud_GlowVariance.morning;
        v.y = cloud_GlowVariance.noon;
        v.z = cloud_GlowVariance.afternoon;
        v.w = cloud_GlowVariance.midnight;
        return 4;
      case ModBit.cloud_NearCover:
        v.u = v.v = 0.0f;
        v.x = cloud_NearCover.morning;
        v.y = cloud_NearCover.noon;
        v.z = cloud_NearCover.afternoon;
        v.w = cloud_NearCover.midnight;
        return 4;
      case ModBit.cloud_NearGlowVariance:
        v.u = v.v = 0.0f;
        v.x = cloud_NearGlowVariance.morning;
        v.y = cloud_NearGlowVariance.noon;
        v.z = cloud_NearGlowVariance.afternoon;
        v.w = cloud_NearGlowVariance.midnight;
        return 4;
      case ModBit.cloud_NearPrecipitationLevel:
        v.u = v.v = 0.0f;
        v.x = cloud_NearPrecipitationLevel.morning;
        v.y = cloud_NearPrecipitationLevel.noon;
        v.z = cloud_NearPrecipitationLevel.afternoon;
        v.w = cloud_NearPrecipitationLevel.midnight;
        return 4;
      case ModBit.cloud_NearViewDistance:
        v.u = v.v = 0.0f;
        v.x = cloud_NearViewDistance.morning;
        v.y = cloud_NearViewDistance.noon;
        v.z = cloud_NearViewDistance.afternoon;
        v.w = cloud_NearViewDistance.midnight;
        return 4;
      case ModBit.cloud_PrecipitationLevel:
        v.u = v.v = 0.0f;
        v.x = cloud_PrecipitationLevel.morning;
        v.y = cloud_PrecipitationLevel.noon;
        v.z = cloud_PrecipitationLevel.afternoon;
        v.w = cloud_PrecipitationLevel.midnight;
        return 4;
      case ModBit.cloud_ViewDistance:
        v.u = v.v = 0.0f;
        v.x = cloud_ViewDistance.morning;
        v.y = cloud_ViewDistance.noon;
        v.z = cloud_ViewDistance.afternoon;
        v.w = cloud_ViewDistance.midnight;
        return 4;
      // The light-brightness members take only the x of a, b, c and d, one per slot; no other
      // field of those four is read.
      case ModBit.daySky_LightBrightness:
        v.u = v.v = 0.0f;
        v.x = daySky_LightBrightness.a.x;
        v.y = daySky_LightBrightness.b.x;
        v.z = daySky_LightBrightness.c.x;
        v.w = daySky_LightBrightness.d.x;
        return 4;
      case ModBit.moon_Size:
        v.u = v.v = 0.0f;
        v.x = moon_Size.morning;
        v.y = moon_Size.noon;
        v.z = moon_Size.afternoon;
        v.w = moon_Size.midnight;
        return 4;
      case ModBit.nightSky_LightBrightness:
        v.u = v.v = 0.0f;
        v.x = nightSky_LightBrightness.a.x;
        v.y = nightSky_LightBrightness.b.x;
        v.z = nightSky_LightBrightness.c.x;
        v.w = nightSky_LightBrightness.d.x;
        return 4;
      case ModBit.rainCloud_Cover:
        v.u = v.v = 0.0f;
        v.x = rainCloud_Cover.morning;
        v.y = rainCloud_Cover.noon;
        v.z = rainCloud_Cover.afternoon;
        v.w = rainCloud_Cover.midnight;
        return 4;
      // The single-value weather members fill only x, from the member's own x, and zero the other
      // five slots. They are the only cases that return 1.
      case ModBit.weather_DropletLevel:
        v.v = v.u = v.w = v.z = v.y = 0.0f;
        v.x = weather_DropletLevel.x;
        return 1;
      case ModBit.weather_HeavyRainLevel:
        v.v = v.u = v.w = v.z = v.y = 0.0f;
        v.x = weather_HeavyRainLevel.x;
        return 1;
      case ModBit.weather_LightningFrequency:
        v.v = v.u = v.w = v.z = v.y = 0.0f;
        v.x = weather_LightningFrequency.x;
        return 1;
      case ModBit.weather_LightRainLevel:
        v.v = v.u = v.w = v.z = v.y = 0.0f;
        v.x = weather_LightRainLevel.x;
        return 1;
      // Any ModBit not listed above lands here. All six slots become zero and the method returns
      // 0. The return value, not the slot contents, is what separates an unlisted member from a
      // listed one whose values are all zero.
      default:
        v.x = v.y = v.z = v.w = v.u = v.v = 0.0f;
        return 0;
      }
    }
    /// <summary>
    /// Uses the same dispatch, return values and slot order as the V6 overload, but names the six
    /// slots density, angle, mix, desaturation, value and alpha. These slots are filled by position
    /// whatever member is chosen. Example: for ModBit.moon_Size, density gets moon_Size.morning,
    /// angle gets noon, mix gets afternoon and desaturation gets midnight. Value and alpha are 0,
    /// and the call returns 4.
    /// </summary>
    public int Get(ModBit member, out fog_t v)
    {
      // The three overloads repeat the same member list and return values. Only matching code
      // keeps them in step, so a case added or changed here needs the same change in the other
      // two.
      switch(member)
      {
      case ModBit.cloud_ColorVariance:
        v.density = cloud_ColorVariance.i.a.x;
        v.angle = cloud_ColorVariance.i.a.y;
        v.mix = cloud_ColorVariance.i.a.z;
        v.desaturation = cloud_ColorVariance.i.b.x;
        v.value = cloud_ColorVariance.i.b.y;
        v.alpha = cloud_ColorVariance.i.b.z;
        return 24;
      case ModBit.cloud_NearColorVariance:
        v.density = cloud_NearColorVariance.i.a.x;
        v.angle = cloud_NearColorVariance.i.a.y;
        v.mix = cloud_NearColorVariance.i.a.z;
        v.desaturation = cloud_NearColorVariance.i.b.x;
        v.value = cloud_NearColorVariance.i.b.y;
        v.alpha = cloud_NearColorVariance.i.b.z;
        return 24;
      // For weather_Fog the slots match a's fields one to one, so density is a.x and alpha is a.v.
      case ModBit.weather_Fog:
        v.density = weather_Fog.a.x;
        v.angle = weather_Fog.a.y;
        v.mix = weather_Fog.a.z;
        v.desaturation = weather_Fog.a.w;
        v.value = weather_Fog.a.u;
        v.alpha = weather_Fog.a.v;
        return 24;
      // For the scattering members, alpha is the only slot filled from b; density through value
      // come from a.
      case ModBit.daySky_Scattering:
        v.density = daySky_Scattering.a.x;
        v.angle = daySky_Scattering.a.y;
        v.mix = daySky_Scattering.a.z;
        v.desaturation = daySky_Scattering.a.w;
        v.value = daySky_Scattering.a.u;
        v.alpha = daySky_Scattering.b.x;
        return 20;
      case ModBit.nightSky_Scattering:
        v.density = nightSky_Scattering.a.x;
        v.angle = nightSky_Scattering.a.y;
        v.mix = nightSky_Scattering.a.z;
        v.desaturation = nightSky_Scattering.a.w;
        v.value = nightSky_Scattering.a.u;
        v.alpha = nightSky_Scattering.b.x;
        return 20;
      // For the intensity members, density through desaturation come from a.x to a.w, and value
      // and alpha from b.x and b.y.
      case ModBit.daySky_LightIntensity:
        v.density = daySky_LightIntensity.a.x;
        v.angle = daySky_LightIntensity.a.y;
        v.mix = daySky_LightIntensity.a.z;
        v.desaturation = daySky_LightIntensity.a.w;
        v.value = daySky_LightIntensity.b.x;
        v.alpha = daySky_LightIntensity.b.y;
        return 16;
      case ModBit.nightSky_LightIntensity:
        v.density = nightSky_LightIntensity.a.x;
        v.angle = nightSky_LightIntensity.a.y;
        v.mix = nightSky_LightIntensity.a.z;
        v.desaturation = nightSky_LightIntensity.a.w;
        v.value = nightSky_LightIntensity.b.x;
        v.alpha = nightSky_LightIntensity.b.y;
        return 16;
      case ModBit.sky_ambientIntensity:
        v.density = sky_ambientIntensity.a.x;
        v.angle = sky_ambientIntensity.a.y;
        v.mix = sky_ambientIntensity.a.z;
        v.desaturation = sky_ambientIntensity.a.w;
        v.value = sky_ambientIntensity.b.x;
        v.alpha = sky_ambientIntensity.b.y;
        return 16;
      // For the three-and-three members, desaturation, value and alpha come from b.x, b.y and b.z,
      // so each of these slots takes a different source field than in the scattering cases.
      case ModBit.cloud_NearSpeed:
        v.density = cloud_NearSpeed.a.x;
        v.angle = cloud_NearSpeed.a.y;
        v.mix = cloud_NearSpeed.a.z;
        v.desaturation = cloud_NearSpeed.b.x;
        v.value = cloud_NearSpeed.b.y;
        v.alpha = cloud_NearSpeed.b.z;
        return 12;
      case ModBit.cloud_Speed:
        v.density = cloud_Speed.a.x;
        v.angle = cloud_Speed.a.y;
        v.mix = cloud_Speed.a.z;
        v.desaturation = cloud_Speed.b.x;
        v.value = cloud_Speed.b.y;
        v.alpha = cloud_Speed.b.z;
        return 12;
      case ModBit.daySky_LightFrequencies:
        v.density = daySky_LightFrequencies.a.x;
        v.angle = daySky_LightFrequencies.a.y;
        v.mix = daySky_LightFrequencies.a.z;
        v.desaturation = daySky_LightFrequencies.b.x;
        v.value = daySky_LightFrequencies.b.y;
        v.alpha = daySky_LightFrequencies.b.z;
        return 12;
      case ModBit.daySky_Radii:
        v.density = daySky_Radii.a.x;
        v.angle = daySky_Radii.a.y;
        v.mix = daySky_Radii.a.z;
        v.desaturation = daySky_Radii.b.x;
        v.value = daySky_Radii.b.y;
        v.alpha = daySky_Radii.b.z;
        return 12;
      case ModBit.nightSky_LightFrequencies:
        v.density = nightSky_LightFrequencies.a.x;
        v.angle = nightSky_LightFrequencies.a.y;
        v.mix = nightSky_LightFrequencies.a.z;
        v.desaturation = nightSky_LightFrequencies.b.x;
        v.value = nightSky_LightFrequencies.b.y;
        v.alpha = nightSky_LightFrequencies.b.z;
        return 12;
      case ModBit.nightSky_Radii:
        v.density = nightSky_Radii.a.x;
        v.angle = nightSky_Radii.a.y;
        v.mix = nightSky_Radii.a.z;
        v.desaturation = nightSky_Radii.b.x;
        v.value = nightSky_Radii.b.y;
        v.alpha = nightSky_Radii.b.z;
        return 12;
      // Day-state sources leave value and alpha at 0. These are the same two slots the V6 overload
      // zeroes as u and v.
      case ModBit.cloud_Cover:
        v.alpha = v.value = 0.0f;
        v.density = cloud_Cover.morning;
        v.angle = cloud_Cover.noon;
        v.mix = cloud_Cover.afternoon;
        v.desaturation = cloud_Cover.midnight;
        return 4;
      case ModBit.cloud_GlowVariance:
        v.alpha = v.value = 0.0f;
        v.density = cloud_GlowVariance.morning;
        v.angle = cloud_GlowVariance.noon;
        v.mix = cloud_GlowVariance.afternoon;
        v.desaturation = cloud_GlowVariance.midnight;
        return 4;
      case ModBit.cloud_NearCover:
        v.alpha = v.value = 0.0f;
        v.density = cloud_NearCover.morning;
        v.angle = cloud_NearCover.noon;
        v.mix = cloud_NearCover.afternoon;
        v.desaturation = cloud_NearCover.midnight;
        return 4;
      case ModBit.cloud_NearGlowVariance:
        v.alpha = v.value = 0.0f;
        v.density = cloud_NearGlowVariance.morning;
        v.angle = cloud_NearGlowVariance.noon;
        v.mix = cloud_NearGlowVariance.afternoon;
        v.desaturation = cloud_NearGlowVariance.midnight;
        return 4;
      case ModBit.cloud_NearPrecipitationLevel:
        v.alpha = v.value = 0.0f;
        v.density = cloud_NearPrecipitationLevel.morning;
        v.angle = cloud_NearPrecipitationLevel.noon;
        v.mix = cloud_NearPrecipitationLevel.afternoon;
        v.desaturation = cloud_NearPrecipitationLevel.midnight;
        return 4;
      case ModBit.cloud_NearViewDistance:
        v.alpha = v.value = 0.0f;
        v.density = cloud_NearViewDistance.morning;
        v.angle = cloud_NearViewDistance.noon;
        v.mix = cloud_NearViewDistance.afternoon;
        v.desaturation = cloud_NearViewDistance.midnight;
        return 4;
      case ModBit.cloud_PrecipitationLevel:
        v.alpha = v.value = 0.0f;
        v.density = cloud_PrecipitationLevel.morning;
        v.angle = cloud_PrecipitationLevel.noon;
        v.mix = cloud_PrecipitationLevel.afternoon;
        v.desaturation = cloud_PrecipitationLevel.midnight;
        return 4;
      case ModBit.cloud_ViewDistance:
        v.alpha = v.value = 0.0f;
        v.density = cloud_ViewDistance.morning;
        v.angle = cloud_ViewDistance.noon;
        v.mix = cloud_ViewDistance.afternoon;
        v.desaturation = cloud_ViewDistance.midnight;
        return 4;
      // As in the V6 overload, only the x of a, b, c and d is read for light brightness.
      case ModBit.daySky_LightBrightness:
        v.alpha = v.value = 0.0f;
        v.density = daySky_LightBrightness.a.x;
        v.angle = daySky_LightBrightness.b.x;
        v.mix = daySky_LightBrightness.c.x;
        v.desaturation = daySky_LightBrightness.d.x;
        return 4;
      case ModBit.moon_Size:
        v.alpha = v.value = 0.0f;
        v.density = moon_Size.morning;
        v.angle = moon_Size.noon;
        v.mix = moon_Size.afternoon;
        v.desaturation = moon_Size.midnight;
        return 4;
      case ModBit.nightSky_LightBrightness:
        v.alpha = v.value = 0.0f;
        v.density = nightSky_LightBrightness.a.x;
        v.angle = nightSky_LightBrightness.b.x;
        v.mix = nightSky_LightBrightness.c.x;
        v.desaturation = nightSky_LightBrightness.d.x;
        return 4;
      case ModBit.rainCloud_Cover:
        v.alpha = v.value = 0.0f;
        v.density = rainCloud_Cover.morning;
        v.angle = rainCloud_Cover.noon;
        v.mix = rainCloud_Cover.afternoon;
        v.desaturation = rainCloud_Cover.midnight;
        return 4;
      // The weather levels put their single x into density, the first slot, and zero angle through
      // alpha.
      case ModBit.weather_DropletLevel:
        v.alpha = v.value = v.desaturation = v.mix = v.angle = 0.0f;
        v.density = weather_DropletLevel.x;
        return 1;
      case ModBit.weather_HeavyRainLevel:
        v.alpha = v.value = v.desaturation = v.mix = v.angle = 0.0f;
        v.density = weather_HeavyRainLevel.x;
        return 1;
      case ModBit.weather_LightningFrequency:
        v.alpha = v.value = v.desaturation = v.mix = v.angle = 0.0f;
        v.density = weather_LightningFrequency.x;
        return 1;
      case ModBit.weather_LightRainLevel:
        v.alpha = v.value = v.desaturation = v.mix = v.angle = 0.0f;
        v.density = weather_LightRainLevel.x;
        return 1;
      // Unlisted members zero all six named slots and return 0, matching the V6 overload.
      default:
        v.density = v.angle = v.mix = v.desaturation = v.value = v.alpha = 0.0f;
        return 0;
      }
    }
    /// <summary>
    /// Keeps only the first four slots of each member, named morning, noon, afternoon and midnight,
    /// and drops the rest. It still returns the same number as the other overloads. Example: for
    /// ModBit.daySky_Scattering, morning to midnight take a.x to a.w, a.u and b.x are not read, and
    /// the call returns 20. The return value therefore does not count the fields written.
    /// </summary>
    public int Get(ModBit member, out daystate4_t v)
    {
      switch (member)
      {
      // For the colour-variance members the cut falls after i.b.x, so i.b.y and i.b.z are not
      // read.
      case ModBit.cloud_ColorVariance:
        v.morning = cloud_ColorVariance.i.a.x;
        v.noon = cloud_ColorVariance.i.a.y;
        v.afternoon = cloud_ColorVariance.i.a.z;
        v.midnight = cloud_ColorVariance.i.b.x;
        return 24;
      case ModBit.cloud_NearColorVariance:
        v.morning = cloud_NearColorVariance.i.a.x;
        v.noon = cloud_NearColorVariance.i.a.y;
        v.afternoon = cloud_NearColorVariance.i.a.z;
        v.midnight = cloud_NearColorVariance.i.b.x;
        return 24;
      // For weather_Fog, both scattering members, both light-intensity members and
      // sky_ambientIntensity, the four slots come from a.x to a.w alone, and nothing from b is
      // read.
      case ModBit.weather_Fog:
        v.morning = weather_Fog.a.x;
        v.noon = weather_Fog.a.y;
        v.afternoon = weather_Fog.a.z;
        v.midnight = weather_Fog.a.w;
        return 24;
      case ModBit.daySky_Scattering:
        v.morning = daySky_Scattering.a.x;
        v.noon = daySky_Scattering.a.y;
        v.afternoon = daySky_Scattering.a.z;
        v.midnight = daySky_Scattering.a.w;
        return 20;
      case ModBit.nightSky_Scattering:
        v.morning = nightSky_Scattering.a.x;
        v.noon = nightSky_Scattering.a.y;
        v.afternoon = nightSky_Scattering.a.z;
        v.midnight = nightSky_Scattering.a.w;
        return 20;
      case ModBit.daySky_LightIntensity:
        v.morning = daySky_LightIntensity.a.x;
        v.noon = daySky_LightIntensity.a.y;
        v.afternoon = daySky_LightIntensity.a.z;
        v.midnight = daySky_LightIntensity.a.w;
        return 16;
      case ModBit.nightSky_LightIntensity:
        v.morning = nightSky_LightIntensity.a.x;
        v.noon = nightSky_LightIntensity.a.y;
        v.afternoon = nightSky_LightIntensity.a.z;
        v.midnight = nightSky_LightIntensity.a.w;
        return 16;
      case ModBit.sky_ambientIntensity:
        v.morning = sky_ambientIntensity.a.x;
        v.noon = sky_ambientIntensity.a.y;
        v.afternoon = sky_ambientIntensity.a.z;
        v.midnight = sky_ambientIntensity.a.w;
        return 16;
      // For the three-and-three members, midnight crosses into b and gets b.x; b.y and b.z are not
      // read.
      case ModBit.cloud_NearSpeed:
        v.morning = cloud_NearSpeed.a.x;
        v.noon = cloud_NearSpeed.a.y;
        v.afternoon = cloud_NearSpeed.a.z;
        v.midnight = cloud_NearSpeed.b.x;
        return 12;
      case ModBit.cloud_Speed:
        v.morning = cloud_Speed.a.x;
        v.noon = cloud_Speed.a.y;
        v.afternoon = cloud_Speed.a.z;
        v.midnight = cloud_Speed.b.x;
        return 12;
      case ModBit.daySky_LightFrequencies:
        v.morning = daySky_LightFrequencies.a.x;
        v.noon = daySky_LightFrequencies.a.y;
        v.afternoon = daySky_LightFrequencies.a.z;
        v.midnight = daySky_LightFrequencies.b.x;
        return 12;
      case ModBit.daySky_Radii:
        v.morning = daySky_Radii.a.x;
        v.noon = daySky_Radii.a.y;
        v.afternoon = daySky_Radii.a.z;
        v.midnight = daySky_Radii.b.x;
        return 12;
      case ModBit.nightSky_LightFrequencies:
        v.morning = nightSky_LightFrequencies.a.x;
        v.noon = nightSky_LightFrequencies.a.y;
        v.afternoon = nightSky_LightFrequencies.a.z;
        v.midnight = nightSky_LightFrequencies.b.x;
        return 12;
      case ModBit.nightSky_Radii:
        v.morning = nightSky_Radii.a.x;
        v.noon = nightSky_Radii.a.y;
        v.afternoon = nightSky_Radii.a.z;
        v.midnight = nightSky_Radii.b.x;
        return 12;
      // Day-state sources copy field for field with no zeroing, because all four slots are
      // written.
      case ModBit.cloud_Cover:
        v.morning = cloud_Cover.morning;
        v.noon = cloud_Cover.noon;
        v.afternoon = cloud_Cover.afternoon;
        v.midnight = cloud_Cover.midnight;
        return 4;
      case ModBit.cloud_GlowVariance:
        v.morning = cloud_GlowVariance.morning;
        v.noon = cloud_GlowVariance.noon;
        v.afternoon = cloud_GlowVariance.afternoon;
        v.midnight = cloud_GlowVariance.midnight;
        return 4;
      case ModBit.cloud_NearCover:
        v.morning = cloud_NearCover.morning;
        v.noon = cloud_NearCover.noon;
        v.afternoon = cloud_NearCover.afternoon;
        v.midnight = cloud_NearCover.midnight;
        return 4;
      case ModBit.cloud_NearGlowVariance:
        v.morning = cloud_NearGlowVariance.morning;
        v.noon = cloud_NearGlowVariance.noon;
        v.afternoon = cloud_NearGlowVariance.afternoon;
        v.midnight = cloud_NearGlowVariance.midnight;
        return 4;
      case ModBit.cloud_NearPrecipitationLevel:
        v.morning = cloud_NearPrecipitationLevel.morning;
        v.noon = cloud_NearPrecipitationLevel.noon;
        v.afternoon = cloud_NearPrecipitationLevel.afternoon;
        v.midnight = cloud_NearPrecipitationLevel.midnight;
        return 4;
      case ModBit.cloud_NearViewDistance:
        v.morning = cloud_NearViewDistance.morning;
        v.noon = cloud_NearViewDistance.noon;
        v.afternoon = cloud_NearViewDistance.afternoon;
        v.midnight = cloud_NearViewDistance.midnight;
        return 4;
      case ModBit.cloud_PrecipitationLevel:
        v.morning = cloud_PrecipitationLevel.morning;
        v.noon = cloud_PrecipitationLevel.noon;
        v.afternoon = cloud_PrecipitationLevel.afternoon;
        v.midnight = cloud_PrecipitationLevel.midnight;
        return 4;
      case ModBit.cloud_ViewDistance:
        v.morning = cloud_ViewDistance.morning;
        v.noon = cloud_ViewDistance.noon;
        v.afternoon = cloud_ViewDistance.afternoon;
        v.midnight = cloud_ViewDistance.midnight;
        return 4;
      // For light brightness, each day state takes the x of a different field: morning from a,
      // noon from b, afternoon from c and midnight from d.
      case ModBit.daySky_LightBrightness:
        v.morning = daySky_LightBrightness.a.x;
        v.noon = daySky_LightBrightness.b.x;
        v.afternoon = daySky_LightBrightness.c.x;
        v.midnight = daySky_LightBrightness.d.x;
        return 4;
      case ModBit.moon_Size:
        v.morning = moon_Size.morning;
        v.noon = moon_Size.noon;
        v.afternoon = moon_Size.afternoon;
        v.midnight = moon_Size.midnight;
        return 4;
      case ModBit.nightSky_LightBrightness:
        v.morning = nightSky_LightBrightness.a.x;
        v.noon = nightSky_LightBrightness.b.x;
        v.afternoon = nightSky_LightBrightness.c.x;
        v.midnight = nightSky_LightBrightness.d.x;
        return 4;
      case ModBit.rainCloud_Cover:
        v.morning = rainCloud_Cover.morning;
        v.noon = rainCloud_Cover.noon;
        v.afternoon = rainCloud_Cover.afternoon;
        v.midnight = rainCloud_Cover.midnight;
        return 4;
      // The single-value members store their x in morning and zero noon, afternoon and midnight,
      // so morning alone carries the value.
      case ModBit.weather_DropletLevel:
        v.midnight = v.afternoon = v.noon = 0.0f;
        v.morning = weather_DropletLevel.x;
        return 1;
      case ModBit.weather_HeavyRainLevel:
        v.midnight = v.afternoon = v.noon = 0.0f;
        v.morning = weather_HeavyRainLevel.x;
        return 1;
      case ModBit.weather_LightningFrequency:
        v.midnight = v.afternoon = v.noon = 0.0f;
        v.morning = weather_LightningFrequency.x;
        return 1;
      case ModBit.weather_LightRainLevel:
        v.midnight = v.afternoon = v.noon = 0.0f;
        v.morning = weather_LightRainLevel.x;
        return 1;
      // Unlisted members set all four day states to zero and return 0, as in the other overloads.
      default:
        v.morning = v.noon = v.afternoon = v.midnight = 0.0f;
        return 0;
      }
    }
  }
}
