/*
 * Copies up to six float components from an input into one member of Mod, chosen by a ModBit
 * value, and returns a fixed number that depends on which member matched. There are three Set
 * overloads, and they share one mapping. The V6 overload reads x, y, z, w, u and v in that order.
 * The two fog_t overloads read density, angle, mix, desaturation, value and alpha in the same
 * positions, so the same input lands in the same slots whichever overload is used. Members that
 * hold fewer than six values take only the leading components and ignore the rest, and an
 * unmatched ModBit writes nothing and returns 0.
 */
using System;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
  public partial struct Mod : System.IEquatable<Facepunch.Sky.Mod>
  {
    /// <summary>
    /// Writes the components of v into the member selected by member and returns that case's
    /// number. Because Mod is a struct, the writes land in the instance the call is made on;
    /// calling Set on a copy, such as a value returned by a property, changes only that copy. v is
    /// taken by value, so the caller's V6 is never altered. The returned number is fixed per case
    /// and is not the count of components written: cloud_Speed writes six components and returns
    /// 12, while weather_Fog writes six and returns 24.
    /// </summary>
    public int Set(ModBit member, V6 v)
    {
      // The cases are grouped by their returned number, from 24 down to 1. A switch on an enum
      // matches by value, so the order of cases has no effect on which branch runs, and each
      // ModBit may appear only once per switch.
      switch (member)
      {
        // cloud_ColorVariance stores its six values through a nested i member, split three and
        // three across a and b. With v = (1, 2, 3, 4, 5, 6), i.a gets x=1, y=2, z=3, i.b gets x=4,
        // y=5, z=6, and the call returns 24.
        case ModBit.cloud_ColorVariance:
          this.cloud_ColorVariance.i.a.x = v.x;
          this.cloud_ColorVariance.i.a.y = v.y;
          this.cloud_ColorVariance.i.a.z = v.z;
          this.cloud_ColorVariance.i.b.x = v.w;
          this.cloud_ColorVariance.i.b.y = v.u;
          this.cloud_ColorVariance.i.b.z = v.v;return 24;
        // Same split and same return value as cloud_ColorVariance, applied to the near-cloud
        // member.
        case ModBit.cloud_NearColorVariance:
          this.cloud_NearColorVariance.i.a.x = v.x;
          this.cloud_NearColorVariance.i.a.y = v.y;
          this.cloud_NearColorVariance.i.a.z = v.z;
          this.cloud_NearColorVariance.i.b.x = v.w;
          this.cloud_NearColorVariance.i.b.y = v.u;
          this.cloud_NearColorVariance.i.b.z = v.v;return 24;
        // weather_Fog keeps all six values in a single sub-member a whose fields are named like
        // V6's own, so the copy is one-to-one: a.x from x through a.v from v.
        case ModBit.weather_Fog:
          this.weather_Fog.a.x = v.x;
          this.weather_Fog.a.y = v.y;
          this.weather_Fog.a.z = v.z;
          this.weather_Fog.a.w = v.w;
          this.weather_Fog.a.u = v.u;
          this.weather_Fog.a.v = v.v;return 24;
        // Scattering holds five values in a and the sixth in b.x. With v = (1, 2, 3, 4, 5, 6), a
        // receives 1 to 5 and b.x receives 6. Other fields of b keep whatever they held before,
        // and the call returns 20.
        case ModBit.daySky_Scattering:
          this.daySky_Scattering.a.x = v.x;
          this.daySky_Scattering.a.y = v.y;
          this.daySky_Scattering.a.z = v.z;
          this.daySky_Scattering.a.w = v.w;
          this.daySky_Scattering.a.u = v.u;
          this.daySky_Scattering.b.x = v.v;return 20;
        // Night counterpart of daySky_Scattering, with the same five-plus-one split and return
        // value.
        case ModBit.nightSky_Scattering:
          this.nightSky_Scattering.a.x = v.x;
          this.nightSky_Scattering.a.y = v.y;
          this.nightSky_Scattering.a.z = v.z;
          this.nightSky_Scattering.a.w = v.w;
          this.nightSky_Scattering.a.u = v.u;
          this.nightSky_Scattering.b.x = v.v;return 20;
        // Light intensity members split four and two: x, y, z and w go to a, and u and v go to b.x
        // and b.y. With v = (1, 2, 3, 4, 5, 6), b.x is 5 and b.y is 6, and the call returns 16.
        case ModBit.daySky_LightIntensity:
          this.daySky_LightIntensity.a.x = v.x;
          this.daySky_LightIntensity.a.y = v.y;
          this.daySky_LightIntensity.a.z = v.z;
          this.daySky_LightIntensity.a.w = v.w;
          this.daySky_LightIntensity.b.x = v.u;
          this.daySky_LightIntensity.b.y = v.v;return 16;
        case ModBit.nightSky_LightIntensity:
          this.nightSky_LightIntensity.a.x = v.x;
          this.nightSky_LightIntensity.a.y = v.y;
          this.nightSky_LightIntensity.a.z = v.z;
          this.nightSky_LightIntensity.a.w = v.w;
          this.nightSky_LightIntensity.b.x = v.u;
          this.nightSky_LightIntensity.b.y = v.v;return 16;
        // sky_ambientIntensity uses the same four-and-two layout and return value as the two light
        // intensity cases above.
        case ModBit.sky_ambientIntensity:
          this.sky_ambientIntensity.a.x = v.x;
          this.sky_ambientIntensity.a.y = v.y;
          this.sky_ambientIntensity.a.z = v.z;
          this.sky_ambientIntensity.a.w = v.w;
          this.sky_ambientIntensity.b.x = v.u;
          this.sky_ambientIntensity.b.y = v.v;return 16;
        // The speed, light frequency and radii members split three and three across a and b, like
        // the color variance members, but return 12 instead of 24. The returned number therefore
        // follows the member, not the shape of the write.
        case ModBit.cloud_NearSpeed:
          this.cloud_NearSpeed.a.x = v.x;
          this.cloud_NearSpeed.a.y = v.y;
          this.cloud_NearSpeed.a.z = v.z;
          this.cloud_NearSpeed.b.x = v.w;
          this.cloud_NearSpeed.b.y = v.u;
          this.cloud_NearSpeed.b.z = v.v;return 12;
        case ModBit.cloud_Speed:
          this.cloud_Speed.a.x = v.x;
          this.cloud_Speed.a.y = v.y;
          this.cloud_Speed.a.z = v.z;
          this.cloud_Speed.b.x = v.w;
          this.cloud_Speed.b.y = v.u;
          this.cloud_Speed.b.z = v.v;return 12;
        case ModBit.daySky_LightFrequencies:
          this.daySky_LightFrequencies.a.x = v.x;
          this.daySky_LightFrequencies.a.y = v.y;
          this.daySky_LightFrequencies.a.z = v.z;
          this.daySky_LightFrequencies.b.x = v.w;
          this.daySky_LightFrequencies.b.y = v.u;
          this.daySky_LightFrequencies.b.z = v.v;return 12;
        case ModBit.daySky_Radii:
          this.daySky_Radii.a.x = v.x;
          this.daySky_Radii.a.y = v.y;
          this.daySky_Radii.a.z = v.z;
          this.daySky_Radii.b.x = v.w;
          this.daySky_Radii.b.y = v.u;
          this.daySky_Radii.b.z = v.v;return 12;
        case ModBit.nightSky_LightFrequencies:
          this.nightSky_LightFrequencies.a.x = v.x;
          this.nightSky_LightFrequencies.a.y = v.y;
          this.nightSky_LightFrequencies.a.z = v.z;
          this.nightSky_LightFrequencies.b.x = v.w;
          this.nightSky_LightFrequencies.b.y = v.u;
          this.nightSky_LightFrequencies.b.z = v.v;return 12;
        case ModBit.nightSky_Radii:
          this.nightSky_Radii.a.x = v.x;
          this.nightSky_Radii.a.y = v.y;
          this.nightSky_Radii.a.z = v.z;
          this.nightSky_Radii.b.x = v.w;
          this.nightSky_Radii.b.y = v.u;
          this.nightSky_Radii.b.z = v.v;return 12;
        // Members with morning, noon, afternoon and midnight fields take only the first four
        // components, in that order, and u and v are ignored. With v = (1, 2, 3, 4, 5, 6), morning
        // is 1, noon 2, afternoon 3 and midnight 4, while 5 and 6 are dropped; the call returns 4.
        case ModBit.cloud_Cover:
          this.cloud_Cover.morning = v.x;
          this.cloud_Cover.noon = v.y;
          this.cloud_Cover.afternoon = v.z;
          this.cloud_Cover.midnight = v.w;return 4;
        case ModBit.cloud_GlowVariance:
          this.cloud_GlowVariance.morning = v.x;
          this.cloud_GlowVariance.noon = v.y;
          this.cloud_GlowVariance.afternoon = v.z;
          this.cloud_GlowVariance.midnight = v.w;return 4;
        case ModBit.cloud_NearCover:
          this.cloud_NearCover.morning = v.x;
          this.cloud_NearCover.noon = v.y;
          this.cloud_NearCover.afternoon = v.z;
          this.cloud_NearCover.midnight = v.w;return 4;
        case ModBit.cloud_NearGlowVariance:
          this.cloud_NearGlowVariance.morning = v.x;
          this.cloud_NearGlowVariance.noon = v.y;
          this.cloud_NearGlowVariance.afternoon = v.z;
          this.cloud_NearGlowVariance.midnight = v.w;return 4;
        case ModBit.cloud_NearPrecipitationLevel:
          this.cloud_NearPrecipitationLevel.morning = v.x;
          this.cloud_NearPrecipitationLevel.noon = v.y;
          this.cloud_NearPrecipitationLevel.afternoon = v.z;
          this.cloud_NearPrecipitationLevel.midnight = v.w;return 4;
        case ModBit.cloud_NearViewDistance:
          this.cloud_NearViewDistance.morning = v.x;
          this.cloud_NearViewDistance.noon = v.y;
          this.cloud_NearViewDistance.afternoon = v.z;
          this.cloud_NearViewDistance.midnight = v.w;return 4;
        case ModBit.cloud_PrecipitationLevel:
          this.cloud_PrecipitationLevel.morning = v.x;
          this.cloud_PrecipitationLevel.noon = v.y;
          this.cloud_PrecipitationLevel.afternoon = v.z;
          this.cloud_PrecipitationLevel.midnight = v.w;return 4;
        case ModBit.cloud_ViewDistance:
          this.cloud_ViewDistance.morning = v.x;
          this.cloud_ViewDistance.noon = v.y;
          this.cloud_ViewDistance.afternoon = v.z;
          this.cloud_ViewDistance.midnight = v.w;return 4;
        // LightBrightness spreads its four values over the x field of four separate sub-members a,
        // b, c and d, instead of four fields of one. Only those x fields change.
        case ModBit.daySky_LightBrightness:
          this.daySky_LightBrightness.a.x = v.x;
          this.daySky_LightBrightness.b.x = v.y;
          this.daySky_LightBrightness.c.x = v.z;
          this.daySky_LightBrightness.d.x = v.w;return 4;
        // moon_Size uses the same morning-to-midnight layout and return value of 4 as the cloud
        // cover members around it.
        case ModBit.moon_Size:
          this.moon_Size.morning = v.x;
          this.moon_Size.noon = v.y;
          this.moon_Size.afternoon = v.z;
          this.moon_Size.midnight = v.w;return 4;
        case ModBit.nightSky_LightBrightness:
          this.nightSky_LightBrightness.a.x = v.x;
          this.nightSky_LightBrightness.b.x = v.y;
          this.nightSky_LightBrightness.c.x = v.z;
          this.nightSky_LightBrightness.d.x = v.w;return 4;
        case ModBit.rainCloud_Cover:
          this.rainCloud_Cover.morning = v.x;
          this.rainCloud_Cover.noon = v.y;
          this.rainCloud_Cover.afternoon = v.z;
          this.rainCloud_Cover.midnight = v.w;return 4;
        // The four weather level members take a single value from x alone and return 1. The other
        // five components of v are ignored.
        case ModBit.weather_DropletLevel:
          this.weather_DropletLevel.x = v.x;return 1;
        case ModBit.weather_HeavyRainLevel:
          this.weather_HeavyRainLevel.x = v.x;return 1;
        case ModBit.weather_LightningFrequency:
          this.weather_LightningFrequency.x = v.x;return 1;
        case ModBit.weather_LightRainLevel:
          this.weather_LightRainLevel.x = v.x;return 1;
        // Any ModBit without a case above leaves the struct untouched and returns 0. A caller can
        // test for 0 to detect a member this overload cannot set.
        default:
          return 0;
      }
    }
    
    /// <summary>
    /// Same member mapping as the V6 overload, with the fog_t fields standing in by position:
    /// density for x, angle for y, mix for z, desaturation for w, value for u and alpha for v. v is
    /// passed by reference, which avoids copying the struct on each call, and the body only reads
    /// from it, so the caller's fog_t is left unchanged. The caller must pass an assignable
    /// variable, not a property or a computed value.
    /// </summary>
    public int Set(ModBit member, ref fog_t v)
    {
      // Each case below returns the same number as its V6 counterpart, so callers can treat the
      // return from either overload alike.
      switch (member)
      {
        // density, angle and mix go to i.a.x, i.a.y and i.a.z. desaturation, value and alpha go to
        // i.b.x, i.b.y and i.b.z.
        case ModBit.cloud_ColorVariance:
          this.cloud_ColorVariance.i.a.x = v.density;
          this.cloud_ColorVariance.i.a.y = v.angle;
          this.cloud_ColorVariance.i.a.z = v.mix;
          this.cloud_ColorVariance.i.b.x = v.desaturation;
          this.cloud_ColorVariance.i.b.y = v.value;
          this.cloud_ColorVariance.i.b.z = v.alpha;return 24;
        case ModBit.cloud_NearColorVariance:
          this.cloud_NearColorVariance.i.a.x = v.density;
          this.cloud_NearColorVariance.i.a.y = v.angle;
          this.cloud_NearColorVariance.i.a.z = v.mix;
          this.cloud_NearColorVariance.i.b.x = v.desaturation;
          this.cloud_NearColorVariance.i.b.y = v.value;
          this.cloud_NearColorVariance.i.b.z = v.alpha;return 24;
        // weather_Fog receives density in a.x through alpha in a.v. It is the only case in which
        // all six fog_t fields go into one sub-member.
        case ModBit.weather_Fog:
          this.weather_Fog.a.x = v.density;
          this.weather_Fog.a.y = v.angle;
          this.weather_Fog.a.z = v.mix;
          this.weather_Fog.a.w = v.desaturation;
          this.weather_Fog.a.u = v.value;
          this.weather_Fog.a.v = v.alpha;return 24;
        // For the scattering members, density through value fill a, and alpha alone goes to b.x.
        case ModBit.daySky_Scattering:
          this.daySky_Scattering.a.x = v.density;
          this.daySky_Scattering.a.y = v.angle;
          this.daySky_Scattering.a.z = v.mix;
          this.daySky_Scattering.a.w = v.desaturation;
          this.daySky_Scattering.a.u = v.value;
          this.daySky_Scattering.b.x = v.alpha;return 20;
        case ModBit.nightSky_Scattering:
          this.nightSky_Scattering.a.x = v.density;
          this.nightSky_Scattering.a.y = v.angle;
          this.nightSky_Scattering.a.z = v.mix;
          this.nightSky_Scattering.a.w = v.desaturation;
          this.nightSky_Scattering.a.u = v.value;
          this.nightSky_Scattering.b.x = v.alpha;return 20;
        // For the intensity members, value and alpha land in b.x and b.y, while density through
        // desaturation fill a.
        case ModBit.daySky_LightIntensity:
          this.daySky_LightIntensity.a.x = v.density;
          this.daySky_LightIntensity.a.y = v.angle;
          this.daySky_LightIntensity.a.z = v.mix;
          this.daySky_LightIntensity.a.w = v.desaturation;
          this.daySky_LightIntensity.b.x = v.value;
          this.daySky_LightIntensity.b.y = v.alpha;return 16;
        case ModBit.nightSky_LightIntensity:
          this.nightSky_LightIntensity.a.x = v.density;
          this.nightSky_LightIntensity.a.y = v.angle;
          this.nightSky_LightIntensity.a.z = v.mix;
          this.nightSky_LightIntensity.a.w = v.desaturation;
          this.nightSky_LightIntensity.b.x = v.value;
          this.nightSky_LightIntensity.b.y = v.alpha;return 16;
        case ModBit.sky_ambientIntensity:
          this.sky_ambientIntensity.a.x = v.density;
          this.sky_ambientIntensity.a.y = v.angle;
          this.sky_ambientIntensity.a.z = v.mix;
          this.sky_ambientIntensity.a.w = v.desaturation;
          this.sky_ambientIntensity.b.x = v.value;
          this.sky_ambientIntensity.b.y = v.alpha;return 16;
        // The split here is three and three: density, angle and mix go to a, and desaturation,
        // value and alpha go to b.
        case ModBit.cloud_NearSpeed:
          this.cloud_NearSpeed.a.x = v.density;
          this.cloud_NearSpeed.a.y = v.angle;
          this.cloud_NearSpeed.a.z = v.mix;
          this.cloud_NearSpeed.b.x = v.desaturation;
          this.cloud_NearSpeed.b.y = v.value;
          this.cloud_NearSpeed.b.z = v.alpha;return 12;
        case ModBit.cloud_Speed:
          this.cloud_Speed.a.x = v.density;
          this.cloud_Speed.a.y = v.angle;
          this.cloud_Speed.a.z = v.mix;
          this.cloud_Speed.b.x = v.desaturation;
          this.cloud_Speed.b.y = v.value;
          this.cloud_Speed.b.z = v.alpha;return 12;
        case ModBit.daySky_LightFrequencies:
          this.daySky_LightFrequencies.a.x = v.density;
          this.daySky_LightFrequencies.a.y = v.angle;
          this.daySky_LightFrequencies.a.z = v.mix;
          this.daySky_LightFrequencies.b.x = v.desaturation;
          this.daySky_LightFrequencies.b.y = v.value;
          this.daySky_LightFrequencies.b.z = v.alpha;return 12;
        case ModBit.daySky_Radii:
          this.daySky_Radii.a.x = v.density;
          this.daySky_Radii.a.y = v.angle;
          this.daySky_Radii.a.z = v.mix;
          this.daySky_Radii.b.x = v.desaturation;
          this.daySky_Radii.b.y = v.value;
          this.daySky_Radii.b.z = v.alpha;return 12;
        case ModBit.nightSky_LightFrequencies:
          this.nightSky_LightFrequencies.a.x = v.density;
          this.nightSky_LightFrequencies.a.y = v.angle;
          this.nightSky_LightFrequencies.a.z = v.mix;
          this.nightSky_LightFrequencies.b.x = v.desaturation;
          this.nightSky_LightFrequencies.b.y = v.value;
          this.nightSky_LightFrequencies.b.z = v.alpha;return 12;
        case ModBit.nightSky_Radii:
          this.nightSky_Radii.a.x = v.density;
          this.nightSky_Radii.a.y = v.angle;
          this.nightSky_Radii.a.z = v.mix;
          this.nightSky_Radii.b.x = v.desaturation;
          this.nightSky_Radii.b.y = v.value;
          this.nightSky_Radii.b.z = v.alpha;return 12;
        // Four-slot members use only density, angle, mix and desaturation, as morning, noon,
        // afternoon and midnight. value and alpha are ignored, so setting them on the fog_t has no
        // effect on these members.
        case ModBit.cloud_Cover:
          this.cloud_Cover.morning = v.density;
          this.cloud_Cover.noon = v.angle;
          this.cloud_Cover.afternoon = v.mix;
          this.cloud_Cover.midnight = v.desaturation;return 4;
        case ModBit.cloud_GlowVariance:
          this.cloud_GlowVariance.morning = v.density;
          this.cloud_GlowVariance.noon = v.angle;
          this.cloud_GlowVariance.afternoon = v.mix;
          this.cloud_GlowVariance.midnight = v.desaturation;return 4;
        case ModBit.cloud_NearCover:
          this.cloud_NearCover.morning = v.density;
          this.cloud_NearCover.noon = v.angle;
          this.cloud_NearCover.afternoon = v.mix;
          this.cloud_NearCover.midnight = v.desaturation;return 4;
        case ModBit.cloud_NearGlowVariance:
          this.cloud_NearGlowVariance.morning = v.density;
          this.cloud_NearGlowVariance.noon = v.angle;
          this.cloud_NearGlowVariance.afternoon = v.mix;
          this.cloud_NearGlowVariance.midnight = v.desaturation;return 4;
        case ModBit.cloud_NearPrecipitationLevel:
          this.cloud_NearPrecipitationLevel.morning = v.density;
          this.cloud_NearPrecipitationLevel.noon = v.angle;
          this.cloud_NearPrecipitationLevel.afternoon = v.mix;
          this.cloud_NearPrecipitationLevel.midnight = v.desaturation;return 4;
        case ModBit.cloud_NearViewDistance:
          this.cloud_NearViewDistance.morning = v.density;
          this.cloud_NearViewDistance.noon = v.angle;
          this.cloud_NearViewDistance.afternoon = v.mix;
          this.cloud_NearViewDistance.midnight = v.desaturation;return 4;
        case ModBit.cloud_PrecipitationLevel:
          this.cloud_PrecipitationLevel.morning = v.density;
          this.cloud_PrecipitationLevel.noon = v.angle;
          this.cloud_PrecipitationLevel.afternoon = v.mix;
          this.cloud_PrecipitationLevel.midnight = v.desaturation;return 4;
        case ModBit.cloud_ViewDistance:
          this.cloud_ViewDistance.morning = v.density;
          this.cloud_ViewDistance.noon = v.angle;
          this.cloud_ViewDistance.afternoon = v.mix;
          this.cloud_ViewDistance.midnight = v.desaturation;return 4;
        // density, angle, mix and desaturation go to the x field of a, b, c and d respectively; no
        // other field of those sub-members is written.
        case ModBit.daySky_LightBrightness:
          this.daySky_LightBrightness.a.x = v.density;
          this.daySky_LightBrightness.b.x = v.angle;
          this.daySky_LightBrightness.c.x = v.mix;
          this.daySky_LightBrightness.d.x = v.desaturation;return 4;
        case ModBit.moon_Size:
          this.moon_Size.morning = v.density;
          this.moon_Size.noon = v.angle;
          this.moon_Size.afternoon = v.mix;
          this.moon_Size.midnight = v.desaturation;return 4;
        case ModBit.nightSky_LightBrightness:
          this.nightSky_LightBrightness.a.x = v.density;
          this.nightSky_LightBrightness.b.x = v.angle;
          this.nightSky_LightBrightness.c.x = v.mix;
          this.nightSky_LightBrightness.d.x = v.desaturation;return 4;
        case ModBit.rainCloud_Cover:
          this.rainCloud_Cover.morning = v.density;
          this.rainCloud_Cover.noon = v.angle;
          this.rainCloud_Cover.afternoon = v.mix;
          this.rainCloud_Cover.midnight = v.desaturation;return 4;
        // Only density is read for the weather level members. Every other fog_t field is ignored.
        case ModBit.weather_DropletLevel:
          this.weather_DropletLevel.x = v.density;return 1;
        case ModBit.weather_HeavyRainLevel:
          this.weather_HeavyRainLevel.x = v.density;return 1;
        case ModBit.weather_LightningFrequency:
          this.weather_LightningFrequency.x = v.density;return 1;
        case ModBit.weather_LightRainLevel:
          this.weather_LightRainLevel.x = v.density;return 1;
        // Unmatched members leave the struct unchanged and return 0, as in the V6 overload.
        default:
          return 0;
      }
    }
    
    /// <summary>
    /// By-value twin of the ref fog_t overload, with an identical body. It accepts any fog_t
    /// expression, such as a property value or a constructor call, but copies the struct into the
    /// call. C# overload resolution picks this overload unless the argument is marked with ref.
    /// </summary>
    public int Set(ModBit member, fog_t v)
    {
      // This body duplicates the ref overload case for case. Any member added, removed or remapped
      // there has to be changed here too, or the two calls will write different slots for the same
      // ModBit.
      switch (member)
      {
        // With density 0.5, angle 30, mix 1, desaturation 0, value 2 and alpha 1,
        // cloud_ColorVariance ends with i.a = (0.5, 30, 1) and i.b = (0, 2, 1), and the call
        // returns 24.
        case ModBit.cloud_ColorVariance:
          this.cloud_ColorVariance.i.a.x = v.density;
          this.cloud_ColorVariance.i.a.y = v.angle;
          this.cloud_ColorVariance.i.a.z = v.mix;
          this.cloud_ColorVariance.i.b.x = v.desaturation;
          this.cloud_ColorVariance.i.b.y = v.value;
          this.cloud_ColorVariance.i.b.z = v.alpha;return 24;
        case ModBit.cloud_NearColorVariance:
          this.cloud_NearColorVariance.i.a.x = v.density;
          this.cloud_NearColorVariance.i.a.y = v.angle;
          this.cloud_NearColorVariance.i.a.z = v.mix;
          this.cloud_NearColorVariance.i.b.x = v.desaturation;
          this.cloud_NearColorVariance.i.b.y = v.value;
          this.cloud_NearColorVariance.i.b.z = v.alpha;return 24;
        case ModBit.weather_Fog:
          this.weather_Fog.a.x = v.density;
          this.weather_Fog.a.y = v.angle;
          this.weather_Fog.a.z = v.mix;
          this.weather_Fog.a.w = v.desaturation;
          this.weather_Fog.a.u = v.value;
          this.weather_Fog.a.v = v.alpha;return 24;
        // density through value go to a.x to a.u and alpha to b.x; the rest of b is left as it
        // was, and the call returns 20.
        case ModBit.daySky_Scattering:
          this.daySky_Scattering.a.x = v.density;
          this.daySky_Scattering.a.y = v.angle;
          this.daySky_Scattering.a.z = v.mix;
          this.daySky_Scattering.a.w = v.desaturation;
          this.daySky_Scattering.a.u = v.value;
          this.daySky_Scattering.b.x = v.alpha;return 20;
        case ModBit.nightSky_Scattering:
          this.nightSky_Scattering.a.x = v.density;
          this.nightSky_Scattering.a.y = v.angle;
          this.nightSky_Scattering.a.z = v.mix;
          this.nightSky_Scattering.a.w = v.desaturation;
          this.nightSky_Scattering.a.u = v.value;
          this.nightSky_Scattering.b.x = v.alpha;return 20;
        // For the intensity members, density through desaturation fill a, value and alpha fill b.x
        // and b.y, and the call returns 16.
        case ModBit.daySky_LightIntensity:
          this.daySky_LightIntensity.a.x = v.density;
          this.daySky_LightIntensity.a.y = v.angle;
          this.daySky_LightIntensity.a.z = v.mix;
          this.daySky_LightIntensity.a.w = v.desaturation;
          this.daySky_LightIntensity.b.x = v.value;
          this.daySky_LightIntensity.b.y = v.alpha;return 16;
        case ModBit.nightSky_LightIntensity:
          this.nightSky_LightIntensity.a.x = v.density;
          this.nightSky_LightIntensity.a.y = v.angle;
          this.nightSky_LightIntensity.a.z = v.mix;
          this.nightSky_LightIntensity.a.w = v.desaturation;
          this.nightSky_LightIntensity.b.x = v.value;
          this.nightSky_LightIntensity.b.y = v.alpha;return 16;
        case ModBit.sky_ambientIntensity:
          this.sky_ambientIntensity.a.x = v.density;
          this.sky_ambientIntensity.a.y = v.angle;
          this.sky_ambientIntensity.a.z = v.mix;
          this.sky_ambientIntensity.a.w = v.desaturation;
          this.sky_ambientIntensity.b.x = v.value;
          this.sky_ambientIntensity.b.y = v.alpha;return 16;
        case ModBit.cloud_NearSpeed:
          this.cloud_NearSpeed.a.x = v.density;
          this.cloud_NearSpeed.a.y = v.angle;
          this.cloud_NearSpeed.a.z = v.mix;
          this.cloud_NearSpeed.b.x = v.desaturation;
          this.cloud_NearSpeed.b.y = v.value;
          this.cloud_NearSpeed.b.z = v.alpha;return 12;
        case ModBit.cloud_Speed:
          this.cloud_Speed.a.x = v.density;
          this.cloud_Speed.a.y = v.angle;
          this.cloud_Speed.a.z = v.mix;
          this.cloud_Speed.b.x = v.desaturation;
          this.cloud_Speed.b.y = v.value;
          this.cloud_Speed.b.z = v.alpha;return 12;
        case ModBit.daySky_LightFrequencies:
          this.daySky_LightFrequencies.a.x = v.density;
          this.daySky_LightFrequencies.a.y = v.angle;
          this.daySky_LightFrequencies.a.z = v.mix;
          this.daySky_LightFrequencies.b.x = v.desaturation;
          this.daySky_LightFrequencies.b.y = v.value;
          this.daySky_LightFrequencies.b.z = v.alpha;return 12;
        case ModBit.daySky_Radii:
          this.daySky_Radii.a.x = v.density;
          this.daySky_Radii.a.y = v.angle;
          this.daySky_Radii.a.z = v.mix;
          this.daySky_Radii.b.x = v.desaturation;
          this.daySky_Radii.b.y = v.value;
          this.daySky_Radii.b.z = v.alpha;return 12;
        case ModBit.nightSky_LightFrequencies:
          this.nightSky_LightFrequencies.a.x = v.density;
          this.nightSky_LightFrequencies.a.y = v.angle;
          this.nightSky_LightFrequencies.a.z = v.mix;
          this.nightSky_LightFrequencies.b.x = v.desaturation;
          this.nightSky_LightFrequencies.b.y = v.value;
          this.nightSky_LightFrequencies.b.z = v.alpha;return 12;
        case ModBit.nightSky_Radii:
          this.nightSky_Radii.a.x = v.density;
          this.nightSky_Radii.a.y = v.angle;
          this.nightSky_Radii.a.z = v.mix;
          this.nightSky_Radii.b.x = v.desaturation;
          this.nightSky_Radii.b.y = v.value;
          this.nightSky_Radii.b.z = v.alpha;return 12;
        // Four-slot members again read only the first four fog_t fields. A fog_t whose value and
        // alpha differ produces the same result here as one whose value and alpha are equal.
        case ModBit.cloud_Cover:
          this.cloud_Cover.morning = v.density;
          this.cloud_Cover.noon = v.angle;
          this.cloud_Cover.afternoon = v.mix;
          this.cloud_Cover.midnight = v.desaturation;return 4;
        case ModBit.cloud_GlowVariance:
          this.cloud_GlowVariance.morning = v.density;
          this.cloud_GlowVariance.noon = v.angle;
          this.cloud_GlowVariance.afternoon = v.mix;
          this.cloud_GlowVariance.midnight = v.desaturation;return 4;
        case ModBit.cloud_NearCover:
          this.cloud_NearCover.morning = v.density;
          this.cloud_NearCover.noon = v.angle;
          this.cloud_NearCover.afternoon = v.mix;
          this.cloud_NearCover.midnight = v.desaturation;return 4;
        case ModBit.cloud_NearGlowVariance:
          this.cloud_NearGlowVariance.morning = v.density;
          this.cloud_NearGlowVariance.noon = v.angle;
          this.cloud_NearGlowVariance.afternoon = v.mix;
          this.cloud_NearGlowVariance.midnight = v.desaturation;return 4;
        case ModBit.cloud_NearPrecipitationLevel:
          this.cloud_NearPrecipitationLevel.morning = v.density;
          this.cloud_NearPrecipitationLevel.noon = v.angle;
          this.cloud_NearPrecipitationLevel.afternoon = v.mix;
          this.cloud_NearPrecipitationLevel.midnight = v.desaturation;return 4;
        case ModBit.cloud_NearViewDistance:
          this.cloud_NearViewDistance.morning = v.density;
          this.cloud_NearViewDistance.noon = v.angle;
          this.cloud_NearViewDistance.afternoon = v.mix;
          this.cloud_NearViewDistance.midnight = v.desaturation;return 4;
        case ModBit.cloud_PrecipitationLevel:
          this.cloud_PrecipitationLevel.morning = v.density;
          this.cloud_PrecipitationLevel.noon = v.angle;
          this.cloud_PrecipitationLevel.afternoon = v.mix;
          this.cloud_PrecipitationLevel.midnight = v.desaturation;return 4;
        case ModBit.cloud_ViewDistance:
          this.cloud_ViewDistance.morning = v.density;
          this.cloud_ViewDistance.noon = v.angle;
          this.cloud_ViewDistance.afternoon = v.mix;
          this.cloud_ViewDistance.midnight = v.desaturation;return 4;
        case ModBit.daySky_LightBrightness:
          this.daySky_LightBrightness.a.x = v.density;
          this.daySky_LightBrightness.b.x = v.angle;
          this.daySky_LightBrightness.c.x = v.mix;
          this.daySky_LightBrightness.d.x = v.desaturation;return 4;
        case ModBit.moon_Size:
          this.moon_Size.morning = v.density;
          this.moon_Size.noon = v.angle;
          this.moon_Size.afternoon = v.mix;
          this.moon_Size.midnight = v.desaturation;return 4;
        case ModBit.nightSky_LightBrightness:
          this.nightSky_LightBrightness.a.x = v.density;
          this.nightSky_LightBrightness.b.x = v.angle;
          this.nightSky_LightBrightness.c.x = v.mix;
          this.nightSky_LightBrightness.d.x = v.desaturation;return 4;
        case ModBit.rainCloud_Cover:
          this.rainCloud_Cover.morning = v.density;
          this.rainCloud_Cover.noon = v.angle;
          this.rainCloud_Cover.afternoon = v.mix;
          this.rainCloud_Cover.midnight = v.desaturation;return 4;
        // The weather level members copy density into x and return 1, whatever the other five
        // fields hold.
        case ModBit.weather_DropletLevel:
          this.weather_DropletLevel.x = v.density;return 1;
        case ModBit.weather_HeavyRainLevel:
          this.weather_HeavyRainLevel.x = v.density;return 1;
        case ModBit.weather_LightningFrequency:
          this.weather_LightningFrequency.x = v.density;return 1;
        case ModBit.weather_LightRainLevel:
          this.weather_LightRainLevel.x = v.density;return 1;
        // A ModBit not handled above returns 0 without writing anything.
        default:
          return 0;
      }
    }
  }
}
