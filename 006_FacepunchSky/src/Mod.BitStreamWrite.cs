/*
 * Writes a fixed set of Mod's sky, cloud, moon and weather fields into a uLink BitStream as a flat
 * run of 284 single-precision floats, one WriteSingle call per nested component. WriteTo is the
 * only member shown here. It adds no count, field name or separator of its own, so the stream
 * holds values only by their position. Whatever reads this data back must take the floats in
 * exactly this sequence, and adding, removing or reordering any write shifts every later value.
 * The sequence starts with the widest fields at 24 floats each, then goes down through 20, 16, 12
 * and 4 to single floats, and within each width the fields run by name.
 */
using Facepunch.Sky.Structs;
using System;
using uLink;
using UnityEngine;
using Facepunch.Sky;

namespace Facepunch.Sky
{
    public partial struct Mod : IEquatable<Mod>
    {
        /// <summary>
        /// Runs as one straight pass with no branches or loops, so the amount written never depends
        /// on the field values: any Mod, including one holding all defaults, produces the same 284
        /// writes. The caller owns the stream, and writing starts wherever the stream currently
        /// stands, so anything meant to come before these values has to be written first. If a
        /// write throws partway, the floats written before it stay in the stream. The method only
        /// reads fields and does not assign to the struct.
        /// </summary>
        public void WriteTo(BitStream stream)
        {
            // cloud_ColorVariance fills floats 0 to 23. Each of its four members i, j, k and l is
            // taken as a pair, a then b, and each of those as x, y, z, giving 4 × 2 × 3 = 24
            // values.
            stream.WriteSingle(this.cloud_ColorVariance.i.a.x);
            stream.WriteSingle(this.cloud_ColorVariance.i.a.y);
            stream.WriteSingle(this.cloud_ColorVariance.i.a.z);
            stream.WriteSingle(this.cloud_ColorVariance.i.b.x);
            stream.WriteSingle(this.cloud_ColorVariance.i.b.y);
            stream.WriteSingle(this.cloud_ColorVariance.i.b.z);
            stream.WriteSingle(this.cloud_ColorVariance.j.a.x);
            stream.WriteSingle(this.cloud_ColorVariance.j.a.y);
            stream.WriteSingle(this.cloud_ColorVariance.j.a.z);
            stream.WriteSingle(this.cloud_ColorVariance.j.b.x);
            stream.WriteSingle(this.cloud_ColorVariance.j.b.y);
            stream.WriteSingle(this.cloud_ColorVariance.j.b.z);
            stream.WriteSingle(this.cloud_ColorVariance.k.a.x);
            stream.WriteSingle(this.cloud_ColorVariance.k.a.y);
            stream.WriteSingle(this.cloud_ColorVariance.k.a.z);
            stream.WriteSingle(this.cloud_ColorVariance.k.b.x);
            stream.WriteSingle(this.cloud_ColorVariance.k.b.y);
            stream.WriteSingle(this.cloud_ColorVariance.k.b.z);
            stream.WriteSingle(this.cloud_ColorVariance.l.a.x);
            stream.WriteSingle(this.cloud_ColorVariance.l.a.y);
            stream.WriteSingle(this.cloud_ColorVariance.l.a.z);
            stream.WriteSingle(this.cloud_ColorVariance.l.b.x);
            stream.WriteSingle(this.cloud_ColorVariance.l.b.y);
            stream.WriteSingle(this.cloud_ColorVariance.l.b.z);
            // cloud_NearColorVariance uses the same i/j/k/l, a/b, x/y/z layout at floats 24 to 47,
            // so together with the block above it makes 48 values of one shape.
            stream.WriteSingle(this.cloud_NearColorVariance.i.a.x);
            stream.WriteSingle(this.cloud_NearColorVariance.i.a.y);
            stream.WriteSingle(this.cloud_NearColorVariance.i.a.z);
            stream.WriteSingle(this.cloud_NearColorVariance.i.b.x);
            stream.WriteSingle(this.cloud_NearColorVariance.i.b.y);
            stream.WriteSingle(this.cloud_NearColorVariance.i.b.z);
            stream.WriteSingle(this.cloud_NearColorVariance.j.a.x);
            stream.WriteSingle(this.cloud_NearColorVariance.j.a.y);
            stream.WriteSingle(this.cloud_NearColorVariance.j.a.z);
            stream.WriteSingle(this.cloud_NearColorVariance.j.b.x);
            stream.WriteSingle(this.cloud_NearColorVariance.j.b.y);
            stream.WriteSingle(this.cloud_NearColorVariance.j.b.z);
            stream.WriteSingle(this.cloud_NearColorVariance.k.a.x);
            stream.WriteSingle(this.cloud_NearColorVariance.k.a.y);
            stream.WriteSingle(this.cloud_NearColorVariance.k.a.z);
            stream.WriteSingle(this.cloud_NearColorVariance.k.b.x);
            stream.WriteSingle(this.cloud_NearColorVariance.k.b.y);
            stream.WriteSingle(this.cloud_NearColorVariance.k.b.z);
            stream.WriteSingle(this.cloud_NearColorVariance.l.a.x);
            stream.WriteSingle(this.cloud_NearColorVariance.l.a.y);
            stream.WriteSingle(this.cloud_NearColorVariance.l.a.z);
            stream.WriteSingle(this.cloud_NearColorVariance.l.b.x);
            stream.WriteSingle(this.cloud_NearColorVariance.l.b.y);
            stream.WriteSingle(this.cloud_NearColorVariance.l.b.z);
            // weather_Fog writes four members, a to d, with six components each in the order x, y,
            // z, w, u, v, filling floats 48 to 71. Note that u and v come after w, not before x.
            stream.WriteSingle(this.weather_Fog.a.x);
            stream.WriteSingle(this.weather_Fog.a.y);
            stream.WriteSingle(this.weather_Fog.a.z);
            stream.WriteSingle(this.weather_Fog.a.w);
            stream.WriteSingle(this.weather_Fog.a.u);
            stream.WriteSingle(this.weather_Fog.a.v);
            stream.WriteSingle(this.weather_Fog.b.x);
            stream.WriteSingle(this.weather_Fog.b.y);
            stream.WriteSingle(this.weather_Fog.b.z);
            stream.WriteSingle(this.weather_Fog.b.w);
            stream.WriteSingle(this.weather_Fog.b.u);
            stream.WriteSingle(this.weather_Fog.b.v);
            stream.WriteSingle(this.weather_Fog.c.x);
            stream.WriteSingle(this.weather_Fog.c.y);
            stream.WriteSingle(this.weather_Fog.c.z);
            stream.WriteSingle(this.weather_Fog.c.w);
            stream.WriteSingle(this.weather_Fog.c.u);
            stream.WriteSingle(this.weather_Fog.c.v);
            stream.WriteSingle(this.weather_Fog.d.x);
            stream.WriteSingle(this.weather_Fog.d.y);
            stream.WriteSingle(this.weather_Fog.d.z);
            stream.WriteSingle(this.weather_Fog.d.w);
            stream.WriteSingle(this.weather_Fog.d.u);
            stream.WriteSingle(this.weather_Fog.d.v);
            // daySky_Scattering uses five components per member (x, y, z, w, u), so its four
            // members take floats 72 to 91. Unlike weather_Fog, it has no v here.
            stream.WriteSingle(this.daySky_Scattering.a.x);
            stream.WriteSingle(this.daySky_Scattering.a.y);
            stream.WriteSingle(this.daySky_Scattering.a.z);
            stream.WriteSingle(this.daySky_Scattering.a.w);
            stream.WriteSingle(this.daySky_Scattering.a.u);
            stream.WriteSingle(this.daySky_Scattering.b.x);
            stream.WriteSingle(this.daySky_Scattering.b.y);
            stream.WriteSingle(this.daySky_Scattering.b.z);
            stream.WriteSingle(this.daySky_Scattering.b.w);
            stream.WriteSingle(this.daySky_Scattering.b.u);
            stream.WriteSingle(this.daySky_Scattering.c.x);
            stream.WriteSingle(this.daySky_Scattering.c.y);
            stream.WriteSingle(this.daySky_Scattering.c.z);
            stream.WriteSingle(this.daySky_Scattering.c.w);
            stream.WriteSingle(this.daySky_Scattering.c.u);
            stream.WriteSingle(this.daySky_Scattering.d.x);
            stream.WriteSingle(this.daySky_Scattering.d.y);
            stream.WriteSingle(this.daySky_Scattering.d.z);
            stream.WriteSingle(this.daySky_Scattering.d.w);
            stream.WriteSingle(this.daySky_Scattering.d.u);
            // nightSky_Scattering uses the same five-component layout as the daytime block, taking
            // floats 92 to 111 for 20 values.
            stream.WriteSingle(this.nightSky_Scattering.a.x);
            stream.WriteSingle(this.nightSky_Scattering.a.y);
            stream.WriteSingle(this.nightSky_Scattering.a.z);
            stream.WriteSingle(this.nightSky_Scattering.a.w);
            stream.WriteSingle(this.nightSky_Scattering.a.u);
            stream.WriteSingle(this.nightSky_Scattering.b.x);
            stream.WriteSingle(this.nightSky_Scattering.b.y);
            stream.WriteSingle(this.nightSky_Scattering.b.z);
            stream.WriteSingle(this.nightSky_Scattering.b.w);
            stream.WriteSingle(this.nightSky_Scattering.b.u);
            stream.WriteSingle(this.nightSky_Scattering.c.x);
            stream.WriteSingle(this.nightSky_Scattering.c.y);
            stream.WriteSingle(this.nightSky_Scattering.c.z);
            stream.WriteSingle(this.nightSky_Scattering.c.w);
            stream.WriteSingle(this.nightSky_Scattering.c.u);
            stream.WriteSingle(this.nightSky_Scattering.d.x);
            stream.WriteSingle(this.nightSky_Scattering.d.y);
            stream.WriteSingle(this.nightSky_Scattering.d.z);
            stream.WriteSingle(this.nightSky_Scattering.d.w);
            stream.WriteSingle(this.nightSky_Scattering.d.u);
            // daySky_LightIntensity writes x, y, z, w for each of a to d, which is 16 floats at
            // positions 112 to 127.
            stream.WriteSingle(this.daySky_LightIntensity.a.x);
            stream.WriteSingle(this.daySky_LightIntensity.a.y);
            stream.WriteSingle(this.daySky_LightIntensity.a.z);
            stream.WriteSingle(this.daySky_LightIntensity.a.w);
            stream.WriteSingle(this.daySky_LightIntensity.b.x);
            stream.WriteSingle(this.daySky_LightIntensity.b.y);
            stream.WriteSingle(this.daySky_LightIntensity.b.z);
            stream.WriteSingle(this.daySky_LightIntensity.b.w);
            stream.WriteSingle(this.daySky_LightIntensity.c.x);
            stream.WriteSingle(this.daySky_LightIntensity.c.y);
            stream.WriteSingle(this.daySky_LightIntensity.c.z);
            stream.WriteSingle(this.daySky_LightIntensity.c.w);
            stream.WriteSingle(this.daySky_LightIntensity.d.x);
            stream.WriteSingle(this.daySky_LightIntensity.d.y);
            stream.WriteSingle(this.daySky_LightIntensity.d.z);
            stream.WriteSingle(this.daySky_LightIntensity.d.w);
            // nightSky_LightIntensity uses the same four-by-four layout at floats 128 to 143.
            stream.WriteSingle(this.nightSky_LightIntensity.a.x);
            stream.WriteSingle(this.nightSky_LightIntensity.a.y);
            stream.WriteSingle(this.nightSky_LightIntensity.a.z);
            stream.WriteSingle(this.nightSky_LightIntensity.a.w);
            stream.WriteSingle(this.nightSky_LightIntensity.b.x);
            stream.WriteSingle(this.nightSky_LightIntensity.b.y);
            stream.WriteSingle(this.nightSky_LightIntensity.b.z);
            stream.WriteSingle(this.nightSky_LightIntensity.b.w);
            stream.WriteSingle(this.nightSky_LightIntensity.c.x);
            stream.WriteSingle(this.nightSky_LightIntensity.c.y);
            stream.WriteSingle(this.nightSky_LightIntensity.c.z);
            stream.WriteSingle(this.nightSky_LightIntensity.c.w);
            stream.WriteSingle(this.nightSky_LightIntensity.d.x);
            stream.WriteSingle(this.nightSky_LightIntensity.d.y);
            stream.WriteSingle(this.nightSky_LightIntensity.d.z);
            stream.WriteSingle(this.nightSky_LightIntensity.d.w);
            // sky_ambientIntensity fills floats 144 to 159 with four members of four components
            // each; it is the last of the 16-value blocks.
            stream.WriteSingle(this.sky_ambientIntensity.a.x);
            stream.WriteSingle(this.sky_ambientIntensity.a.y);
            stream.WriteSingle(this.sky_ambientIntensity.a.z);
            stream.WriteSingle(this.sky_ambientIntensity.a.w);
            stream.WriteSingle(this.sky_ambientIntensity.b.x);
            stream.WriteSingle(this.sky_ambientIntensity.b.y);
            stream.WriteSingle(this.sky_ambientIntensity.b.z);
            stream.WriteSingle(this.sky_ambientIntensity.b.w);
            stream.WriteSingle(this.sky_ambientIntensity.c.x);
            stream.WriteSingle(this.sky_ambientIntensity.c.y);
            stream.WriteSingle(this.sky_ambientIntensity.c.z);
            stream.WriteSingle(this.sky_ambientIntensity.c.w);
            stream.WriteSingle(this.sky_ambientIntensity.d.x);
            stream.WriteSingle(this.sky_ambientIntensity.d.y);
            stream.WriteSingle(this.sky_ambientIntensity.d.z);
            stream.WriteSingle(this.sky_ambientIntensity.d.w);
            // Each of the next six fields writes three components (x, y, z) for members a to d, 12
            // floats apiece. cloud_NearSpeed takes floats 160 to 171.
            stream.WriteSingle(this.cloud_NearSpeed.a.x);
            stream.WriteSingle(this.cloud_NearSpeed.a.y);
            stream.WriteSingle(this.cloud_NearSpeed.a.z);
            stream.WriteSingle(this.cloud_NearSpeed.b.x);
            stream.WriteSingle(this.cloud_NearSpeed.b.y);
            stream.WriteSingle(this.cloud_NearSpeed.b.z);
            stream.WriteSingle(this.cloud_NearSpeed.c.x);
            stream.WriteSingle(this.cloud_NearSpeed.c.y);
            stream.WriteSingle(this.cloud_NearSpeed.c.z);
            stream.WriteSingle(this.cloud_NearSpeed.d.x);
            stream.WriteSingle(this.cloud_NearSpeed.d.y);
            stream.WriteSingle(this.cloud_NearSpeed.d.z);
            // cloud_Speed follows at floats 172 to 183, in the same a-to-d, x-y-z order as
            // cloud_NearSpeed.
            stream.WriteSingle(this.cloud_Speed.a.x);
            stream.WriteSingle(this.cloud_Speed.a.y);
            stream.WriteSingle(this.cloud_Speed.a.z);
            stream.WriteSingle(this.cloud_Speed.b.x);
            stream.WriteSingle(this.cloud_Speed.b.y);
            stream.WriteSingle(this.cloud_Speed.b.z);
            stream.WriteSingle(this.cloud_Speed.c.x);
            stream.WriteSingle(this.cloud_Speed.c.y);
            stream.WriteSingle(this.cloud_Speed.c.z);
            stream.WriteSingle(this.cloud_Speed.d.x);
            stream.WriteSingle(this.cloud_Speed.d.y);
            stream.WriteSingle(this.cloud_Speed.d.z);
            // daySky_LightFrequencies takes floats 184 to 195.
            stream.WriteSingle(this.daySky_LightFrequencies.a.x);
            stream.WriteSingle(this.daySky_LightFrequencies.a.y);
            stream.WriteSingle(this.daySky_LightFrequencies.a.z);
            stream.WriteSingle(this.daySky_LightFrequencies.b.x);
            stream.WriteSingle(this.daySky_LightFrequencies.b.y);
            stream.WriteSingle(this.daySky_LightFrequencies.b.z);
            stream.WriteSingle(this.daySky_LightFrequencies.c.x);
            stream.WriteSingle(this.daySky_LightFrequencies.c.y);
            stream.WriteSingle(this.daySky_LightFrequencies.c.z);
            stream.WriteSingle(this.daySky_LightFrequencies.d.x);
            stream.WriteSingle(this.daySky_LightFrequencies.d.y);
            stream.WriteSingle(this.daySky_LightFrequencies.d.z);
            // daySky_Radii takes floats 196 to 207.
            stream.WriteSingle(this.daySky_Radii.a.x);
            stream.WriteSingle(this.daySky_Radii.a.y);
            stream.WriteSingle(this.daySky_Radii.a.z);
            stream.WriteSingle(this.daySky_Radii.b.x);
            stream.WriteSingle(this.daySky_Radii.b.y);
            stream.WriteSingle(this.daySky_Radii.b.z);
            stream.WriteSingle(this.daySky_Radii.c.x);
            stream.WriteSingle(this.daySky_Radii.c.y);
            stream.WriteSingle(this.daySky_Radii.c.z);
            stream.WriteSingle(this.daySky_Radii.d.x);
            stream.WriteSingle(this.daySky_Radii.d.y);
            stream.WriteSingle(this.daySky_Radii.d.z);
            // nightSky_LightFrequencies takes floats 208 to 219.
            stream.WriteSingle(this.nightSky_LightFrequencies.a.x);
            stream.WriteSingle(this.nightSky_LightFrequencies.a.y);
            stream.WriteSingle(this.nightSky_LightFrequencies.a.z);
            stream.WriteSingle(this.nightSky_LightFrequencies.b.x);
            stream.WriteSingle(this.nightSky_LightFrequencies.b.y);
            stream.WriteSingle(this.nightSky_LightFrequencies.b.z);
            stream.WriteSingle(this.nightSky_LightFrequencies.c.x);
            stream.WriteSingle(this.nightSky_LightFrequencies.c.y);
            stream.WriteSingle(this.nightSky_LightFrequencies.c.z);
            stream.WriteSingle(this.nightSky_LightFrequencies.d.x);
            stream.WriteSingle(this.nightSky_LightFrequencies.d.y);
            stream.WriteSingle(this.nightSky_LightFrequencies.d.z);
            // nightSky_Radii takes floats 220 to 231, the last of the 12-value blocks.
            stream.WriteSingle(this.nightSky_Radii.a.x);
            stream.WriteSingle(this.nightSky_Radii.a.y);
            stream.WriteSingle(this.nightSky_Radii.a.z);
            stream.WriteSingle(this.nightSky_Radii.b.x);
            stream.WriteSingle(this.nightSky_Radii.b.y);
            stream.WriteSingle(this.nightSky_Radii.b.z);
            stream.WriteSingle(this.nightSky_Radii.c.x);
            stream.WriteSingle(this.nightSky_Radii.c.y);
            stream.WriteSingle(this.nightSky_Radii.c.z);
            stream.WriteSingle(this.nightSky_Radii.d.x);
            stream.WriteSingle(this.nightSky_Radii.d.y);
            stream.WriteSingle(this.nightSky_Radii.d.z);
            // From here on, most fields hold four named values written as morning, noon,
            // afternoon, midnight, in that order every time. cloud_Cover takes floats 232 to 235,
            // and each of the seven cloud fields after it adds four more, ending at float 263.
            stream.WriteSingle(this.cloud_Cover.morning);
            stream.WriteSingle(this.cloud_Cover.noon);
            stream.WriteSingle(this.cloud_Cover.afternoon);
            stream.WriteSingle(this.cloud_Cover.midnight);
            // cloud_GlowVariance takes floats 236 to 239.
            stream.WriteSingle(this.cloud_GlowVariance.morning);
            stream.WriteSingle(this.cloud_GlowVariance.noon);
            stream.WriteSingle(this.cloud_GlowVariance.afternoon);
            stream.WriteSingle(this.cloud_GlowVariance.midnight);
            // cloud_NearCover takes floats 240 to 243.
            stream.WriteSingle(this.cloud_NearCover.morning);
            stream.WriteSingle(this.cloud_NearCover.noon);
            stream.WriteSingle(this.cloud_NearCover.afternoon);
            stream.WriteSingle(this.cloud_NearCover.midnight);
            // cloud_NearGlowVariance takes floats 244 to 247.
            stream.WriteSingle(this.cloud_NearGlowVariance.morning);
            stream.WriteSingle(this.cloud_NearGlowVariance.noon);
            stream.WriteSingle(this.cloud_NearGlowVariance.afternoon);
            stream.WriteSingle(this.cloud_NearGlowVariance.midnight);
            // cloud_NearPrecipitationLevel takes floats 248 to 251.
            stream.WriteSingle(this.cloud_NearPrecipitationLevel.morning);
            stream.WriteSingle(this.cloud_NearPrecipitationLevel.noon);
            stream.WriteSingle(this.cloud_NearPrecipitationLevel.afternoon);
            stream.WriteSingle(this.cloud_NearPrecipitationLevel.midnight);
            // cloud_NearViewDistance takes floats 252 to 255.
            stream.WriteSingle(this.cloud_NearViewDistance.morning);
            stream.WriteSingle(this.cloud_NearViewDistance.noon);
            stream.WriteSingle(this.cloud_NearViewDistance.afternoon);
            stream.WriteSingle(this.cloud_NearViewDistance.midnight);
            // cloud_PrecipitationLevel takes floats 256 to 259.
            stream.WriteSingle(this.cloud_PrecipitationLevel.morning);
            stream.WriteSingle(this.cloud_PrecipitationLevel.noon);
            stream.WriteSingle(this.cloud_PrecipitationLevel.afternoon);
            stream.WriteSingle(this.cloud_PrecipitationLevel.midnight);
            // cloud_ViewDistance takes floats 260 to 263, the last of the eight cloud fields
            // written by time of day.
            stream.WriteSingle(this.cloud_ViewDistance.morning);
            stream.WriteSingle(this.cloud_ViewDistance.noon);
            stream.WriteSingle(this.cloud_ViewDistance.afternoon);
            stream.WriteSingle(this.cloud_ViewDistance.midnight);
            // daySky_LightBrightness is written as only the x component of each member a to d,
            // four floats at positions 264 to 267. No other component of these members goes into
            // the stream.
            stream.WriteSingle(this.daySky_LightBrightness.a.x);
            stream.WriteSingle(this.daySky_LightBrightness.b.x);
            stream.WriteSingle(this.daySky_LightBrightness.c.x);
            stream.WriteSingle(this.daySky_LightBrightness.d.x);
            // moon_Size returns to the morning, noon, afternoon, midnight order and takes floats
            // 268 to 271.
            stream.WriteSingle(this.moon_Size.morning);
            stream.WriteSingle(this.moon_Size.noon);
            stream.WriteSingle(this.moon_Size.afternoon);
            stream.WriteSingle(this.moon_Size.midnight);
            // nightSky_LightBrightness, like its daytime counterpart, sends only x from each of a
            // to d, taking floats 272 to 275.
            stream.WriteSingle(this.nightSky_LightBrightness.a.x);
            stream.WriteSingle(this.nightSky_LightBrightness.b.x);
            stream.WriteSingle(this.nightSky_LightBrightness.c.x);
            stream.WriteSingle(this.nightSky_LightBrightness.d.x);
            // rainCloud_Cover takes floats 276 to 279 in the same time-of-day order as the cloud
            // fields.
            stream.WriteSingle(this.rainCloud_Cover.morning);
            stream.WriteSingle(this.rainCloud_Cover.noon);
            stream.WriteSingle(this.rainCloud_Cover.afternoon);
            stream.WriteSingle(this.rainCloud_Cover.midnight);
            // Each of the last four fields contributes one float, its x component.
            // weather_DropletLevel is float 280.
            stream.WriteSingle(this.weather_DropletLevel.x);
            // weather_HeavyRainLevel is float 281.
            stream.WriteSingle(this.weather_HeavyRainLevel.x);
            // weather_LightningFrequency is float 282. It sorts before weather_LightRainLevel when
            // names are compared without regard to case.
            stream.WriteSingle(this.weather_LightningFrequency.x);
            // weather_LightRainLevel is float 283, the final value of the 284.
            stream.WriteSingle(this.weather_LightRainLevel.x);
        }
    }
}
