/*
 * Reads one selected field of a Mod value and flattens its scalar components into a fixed 24-slot
 * M64, returning how many leading slots carry data. The M64 is treated as four groups a, b, c, d
 * of six slots each, walked in the order x, y, z, w, u, v, so slot n lands in group n / 6 at
 * position n % 6. Every case fills slots from a.x onward without gaps, then sets every remaining
 * slot to zero. A caller can therefore read the returned count of values from the front and rely
 * on zeros after it. ModBit values not listed give an all-zero result and a count of 0.
 */
using System;

using Facepunch.Sky.Structs;
using Facepunch.Utility;

namespace Facepunch.Sky {
    public partial struct Mod : IEquatable<Mod> {
        /// <summary>
        /// Copies the field chosen by member into v and returns its component count: 24, 20, 16,
        /// 12, 4 or 1 for the handled members, 0 otherwise. Because v is an out parameter of struct
        /// type, C# requires every one of its 24 slots to be assigned on each path before
        /// returning. That is why each case explicitly zeroes the slots its field does not fill;
        /// removing any zero assignment stops the method from compiling. The method only reads
        /// fields of this and assigns nothing but v.
        /// </summary>
        public int Get(ModBit member, out M64 v) {
            // Cases are grouped by component count, largest first. The shape of each source field,
            // not the member name, decides how its components are walked into slots.
            switch (member) {
                // The source nests four parts i, j, k, l, each holding a and b with x, y, z. Each
                // part fills one output group: its a.x, a.y, a.z go to x, y, z and its b.x, b.y,
                // b.z go to w, u, v. So i maps to group a and l to group d, using all 24 slots
                // with nothing left to zero.
                case ModBit.cloud_ColorVariance:
                    v.a.x = this.cloud_ColorVariance.i.a.x;
                    v.a.y = this.cloud_ColorVariance.i.a.y;
                    v.a.z = this.cloud_ColorVariance.i.a.z;
                    v.a.w = this.cloud_ColorVariance.i.b.x;
                    v.a.u = this.cloud_ColorVariance.i.b.y;
                    v.a.v = this.cloud_ColorVariance.i.b.z;
                    v.b.x = this.cloud_ColorVariance.j.a.x;
                    v.b.y = this.cloud_ColorVariance.j.a.y;
                    v.b.z = this.cloud_ColorVariance.j.a.z;
                    v.b.w = this.cloud_ColorVariance.j.b.x;
                    v.b.u = this.cloud_ColorVariance.j.b.y;
                    v.b.v = this.cloud_ColorVariance.j.b.z;
                    v.c.x = this.cloud_ColorVariance.k.a.x;
                    v.c.y = this.cloud_ColorVariance.k.a.y;
                    v.c.z = this.cloud_ColorVariance.k.a.z;
                    v.c.w = this.cloud_ColorVariance.k.b.x;
                    v.c.u = this.cloud_ColorVariance.k.b.y;
                    v.c.v = this.cloud_ColorVariance.k.b.z;
                    v.d.x = this.cloud_ColorVariance.l.a.x;
                    v.d.y = this.cloud_ColorVariance.l.a.y;
                    v.d.z = this.cloud_ColorVariance.l.a.z;
                    v.d.w = this.cloud_ColorVariance.l.b.x;
                    v.d.u = this.cloud_ColorVariance.l.b.y;
                    v.d.v = this.cloud_ColorVariance.l.b.z;
                    // 24 = 4 parts × 2 halves × 3 components, so every slot of v holds source
                    // data.
                    return 24;
                // Uses the same nested i, j, k, l layout and slot mapping as cloud_ColorVariance,
                // so it also fills all 24 slots. The two cases are written line for line alike,
                // apart from the field read.
                case ModBit.cloud_NearColorVariance:
                    v.a.x = this.cloud_NearColorVariance.i.a.x;
                    v.a.y = this.cloud_NearColorVariance.i.a.y;
                    v.a.z = this.cloud_NearColorVariance.i.a.z;
                    v.a.w = this.cloud_NearColorVariance.i.b.x;
                    v.a.u = this.cloud_NearColorVariance.i.b.y;
                    v.a.v = this.cloud_NearColorVariance.i.b.z;
                    v.b.x = this.cloud_NearColorVariance.j.a.x;
                    v.b.y = this.cloud_NearColorVariance.j.a.y;
                    v.b.z = this.cloud_NearColorVariance.j.a.z;
                    v.b.w = this.cloud_NearColorVariance.j.b.x;
                    v.b.u = this.cloud_NearColorVariance.j.b.y;
                    v.b.v = this.cloud_NearColorVariance.j.b.z;
                    v.c.x = this.cloud_NearColorVariance.k.a.x;
                    v.c.y = this.cloud_NearColorVariance.k.a.y;
                    v.c.z = this.cloud_NearColorVariance.k.a.z;
                    v.c.w = this.cloud_NearColorVariance.k.b.x;
                    v.c.u = this.cloud_NearColorVariance.k.b.y;
                    v.c.v = this.cloud_NearColorVariance.k.b.z;
                    v.d.x = this.cloud_NearColorVariance.l.a.x;
                    v.d.y = this.cloud_NearColorVariance.l.a.y;
                    v.d.z = this.cloud_NearColorVariance.l.a.z;
                    v.d.w = this.cloud_NearColorVariance.l.b.x;
                    v.d.u = this.cloud_NearColorVariance.l.b.y;
                    v.d.v = this.cloud_NearColorVariance.l.b.z;
                    return 24;
                // The source has groups a to d with six components named like the output's, so
                // each value is copied to the same group and position. This is the one case where
                // the layout passes through unchanged.
                case ModBit.weather_Fog:
                    v.a.x = this.weather_Fog.a.x;
                    v.a.y = this.weather_Fog.a.y;
                    v.a.z = this.weather_Fog.a.z;
                    v.a.w = this.weather_Fog.a.w;
                    v.a.u = this.weather_Fog.a.u;
                    v.a.v = this.weather_Fog.a.v;
                    v.b.x = this.weather_Fog.b.x;
                    v.b.y = this.weather_Fog.b.y;
                    v.b.z = this.weather_Fog.b.z;
                    v.b.w = this.weather_Fog.b.w;
                    v.b.u = this.weather_Fog.b.u;
                    v.b.v = this.weather_Fog.b.v;
                    v.c.x = this.weather_Fog.c.x;
                    v.c.y = this.weather_Fog.c.y;
                    v.c.z = this.weather_Fog.c.z;
                    v.c.w = this.weather_Fog.c.w;
                    v.c.u = this.weather_Fog.c.u;
                    v.c.v = this.weather_Fog.c.v;
                    v.d.x = this.weather_Fog.d.x;
                    v.d.y = this.weather_Fog.d.y;
                    v.d.z = this.weather_Fog.d.z;
                    v.d.w = this.weather_Fog.d.w;
                    v.d.u = this.weather_Fog.d.u;
                    v.d.v = this.weather_Fog.d.v;
                    return 24;
                // The source has groups a to d of five components x, y, z, w, u, 20 values in all.
                // They are packed back to back, so a source group's components spill across output
                // groups: source b starts at slot 5, which is a.v, and continues into b.x to b.w.
                case ModBit.daySky_Scattering:
                    // Slots 20 to 23 (d.z, d.w, d.u, d.v) lie past the 20 packed values but must
                    // still be assigned for the out parameter, so they are zeroed. They never
                    // overlap the copied slots, so the order of zeroing and copying does not
                    // change the result.
                    v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.a.x = this.daySky_Scattering.a.x;
                    v.a.y = this.daySky_Scattering.a.y;
                    v.a.z = this.daySky_Scattering.a.z;
                    v.a.w = this.daySky_Scattering.a.w;
                    v.a.u = this.daySky_Scattering.a.u;
                    v.a.v = this.daySky_Scattering.b.x;
                    v.b.x = this.daySky_Scattering.b.y;
                    v.b.y = this.daySky_Scattering.b.z;
                    v.b.z = this.daySky_Scattering.b.w;
                    v.b.w = this.daySky_Scattering.b.u;
                    v.b.u = this.daySky_Scattering.c.x;
                    v.b.v = this.daySky_Scattering.c.y;
                    v.c.x = this.daySky_Scattering.c.z;
                    v.c.y = this.daySky_Scattering.c.w;
                    v.c.z = this.daySky_Scattering.c.u;
                    // Worked slot: source d.x is value index 3 × 5 + 0 = 15. 15 / 6 = 2 selects
                    // group c and 15 % 6 = 3 selects the fourth position, w, giving c.w.
                    v.c.w = this.daySky_Scattering.d.x;
                    v.c.u = this.daySky_Scattering.d.y;
                    v.c.v = this.daySky_Scattering.d.z;
                    v.d.x = this.daySky_Scattering.d.w;
                    v.d.y = this.daySky_Scattering.d.u;
                    // The count matches the last filled slot, d.y, which is slot 19, so slots 0 to
                    // 19 are data.
                    return 20;
                // Uses the same five-component packing and the same zeroed tail, slots 20 to 23,
                // as daySky_Scattering.
                case ModBit.nightSky_Scattering:
                    v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.a.x = this.nightSky_Scattering.a.x;
                    v.a.y = this.nightSky_Scattering.a.y;
                    v.a.z = this.nightSky_Scattering.a.z;
                    v.a.w = this.nightSky_Scattering.a.w;
                    v.a.u = this.nightSky_Scattering.a.u;
                    v.a.v = this.nightSky_Scattering.b.x;
                    v.b.x = this.nightSky_Scattering.b.y;
                    v.b.y = this.nightSky_Scattering.b.z;
                    v.b.z = this.nightSky_Scattering.b.w;
                    v.b.w = this.nightSky_Scattering.b.u;
                    v.b.u = this.nightSky_Scattering.c.x;
                    v.b.v = this.nightSky_Scattering.c.y;
                    v.c.x = this.nightSky_Scattering.c.z;
                    v.c.y = this.nightSky_Scattering.c.w;
                    v.c.z = this.nightSky_Scattering.c.u;
                    v.c.w = this.nightSky_Scattering.d.x;
                    v.c.u = this.nightSky_Scattering.d.y;
                    v.c.v = this.nightSky_Scattering.d.z;
                    v.d.x = this.nightSky_Scattering.d.w;
                    v.d.y = this.nightSky_Scattering.d.u;
                    return 20;
                // The source has groups a to d of four components x, y, z, w, giving 16 values
                // packed in order. Source b begins at slot 4 (a.u), c at slot 8 (b.z) and d at
                // slot 12 (c.x).
                case ModBit.daySky_LightIntensity:
                    // Slots 16 to 23 are unused: the whole of group d here, and slots 16 and 17,
                    // which are c.u and c.v, on the next line.
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.c.u = v.c.v = 0;
                    v.a.x = this.daySky_LightIntensity.a.x;
                    v.a.y = this.daySky_LightIntensity.a.y;
                    v.a.z = this.daySky_LightIntensity.a.z;
                    v.a.w = this.daySky_LightIntensity.a.w;
                    v.a.u = this.daySky_LightIntensity.b.x;
                    v.a.v = this.daySky_LightIntensity.b.y;
                    v.b.x = this.daySky_LightIntensity.b.z;
                    v.b.y = this.daySky_LightIntensity.b.w;
                    // Worked slot: source c.x is index 2 × 4 = 8. 8 / 6 = 1 gives group b and 8 %
                    // 6 = 2 gives position z.
                    v.b.z = this.daySky_LightIntensity.c.x;
                    v.b.w = this.daySky_LightIntensity.c.y;
                    v.b.u = this.daySky_LightIntensity.c.z;
                    v.b.v = this.daySky_LightIntensity.c.w;
                    v.c.x = this.daySky_LightIntensity.d.x;
                    v.c.y = this.daySky_LightIntensity.d.y;
                    v.c.z = this.daySky_LightIntensity.d.z;
                    v.c.w = this.daySky_LightIntensity.d.w;
                    return 16;
                // Uses the same four-component packing as daySky_LightIntensity, with the same
                // zeroed slots 16 to 23.
                case ModBit.nightSky_LightIntensity:
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.c.u = v.c.v = 0;
                    v.a.x = this.nightSky_LightIntensity.a.x;
                    v.a.y = this.nightSky_LightIntensity.a.y;
                    v.a.z = this.nightSky_LightIntensity.a.z;
                    v.a.w = this.nightSky_LightIntensity.a.w;
                    v.a.u = this.nightSky_LightIntensity.b.x;
                    v.a.v = this.nightSky_LightIntensity.b.y;
                    v.b.x = this.nightSky_LightIntensity.b.z;
                    v.b.y = this.nightSky_LightIntensity.b.w;
                    v.b.z = this.nightSky_LightIntensity.c.x;
                    v.b.w = this.nightSky_LightIntensity.c.y;
                    v.b.u = this.nightSky_LightIntensity.c.z;
                    v.b.v = this.nightSky_LightIntensity.c.w;
                    v.c.x = this.nightSky_LightIntensity.d.x;
                    v.c.y = this.nightSky_LightIntensity.d.y;
                    v.c.z = this.nightSky_LightIntensity.d.z;
                    v.c.w = this.nightSky_LightIntensity.d.w;
                    return 16;
                // Uses the same four-component packing and zeroed slots 16 to 23 as the two
                // LightIntensity cases above.
                case ModBit.sky_ambientIntensity:
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.c.u = v.c.v = 0;
                    v.a.x = this.sky_ambientIntensity.a.x;
                    v.a.y = this.sky_ambientIntensity.a.y;
                    v.a.z = this.sky_ambientIntensity.a.z;
                    v.a.w = this.sky_ambientIntensity.a.w;
                    v.a.u = this.sky_ambientIntensity.b.x;
                    v.a.v = this.sky_ambientIntensity.b.y;
                    v.b.x = this.sky_ambientIntensity.b.z;
                    v.b.y = this.sky_ambientIntensity.b.w;
                    v.b.z = this.sky_ambientIntensity.c.x;
                    v.b.w = this.sky_ambientIntensity.c.y;
                    v.b.u = this.sky_ambientIntensity.c.z;
                    v.b.v = this.sky_ambientIntensity.c.w;
                    v.c.x = this.sky_ambientIntensity.d.x;
                    v.c.y = this.sky_ambientIntensity.d.y;
                    v.c.z = this.sky_ambientIntensity.d.z;
                    v.c.w = this.sky_ambientIntensity.d.w;
                    return 16;
                // The source has groups a to d of three components x, y, z, 12 values, so two
                // source groups fill one output group. Source a and b fill output a, source c and
                // d fill output b, and output groups c and d are zeroed entirely.
                case ModBit.cloud_NearSpeed:
                    v.c.x = v.c.w = v.c.z = v.c.y = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.a.x = this.cloud_NearSpeed.a.x;
                    v.a.y = this.cloud_NearSpeed.a.y;
                    v.a.z = this.cloud_NearSpeed.a.z;
                    v.a.w = this.cloud_NearSpeed.b.x;
                    v.a.u = this.cloud_NearSpeed.b.y;
                    v.a.v = this.cloud_NearSpeed.b.z;
                    v.b.x = this.cloud_NearSpeed.c.x;
                    v.b.y = this.cloud_NearSpeed.c.y;
                    v.b.z = this.cloud_NearSpeed.c.z;
                    // Worked slot: source d.x is index 3 × 3 = 9. 9 / 6 = 1 and 9 % 6 = 3 give
                    // b.w.
                    v.b.w = this.cloud_NearSpeed.d.x;
                    v.b.u = this.cloud_NearSpeed.d.y;
                    v.b.v = this.cloud_NearSpeed.d.z;
                    return 12;
                // Uses the same three-component packing into output groups a and b as
                // cloud_NearSpeed.
                case ModBit.cloud_Speed:
                    v.c.x = v.c.w = v.c.z = v.c.y = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.a.x = this.cloud_Speed.a.x;
                    v.a.y = this.cloud_Speed.a.y;
                    v.a.z = this.cloud_Speed.a.z;
                    v.a.w = this.cloud_Speed.b.x;
                    v.a.u = this.cloud_Speed.b.y;
                    v.a.v = this.cloud_Speed.b.z;
                    v.b.x = this.cloud_Speed.c.x;
                    v.b.y = this.cloud_Speed.c.y;
                    v.b.z = this.cloud_Speed.c.z;
                    v.b.w = this.cloud_Speed.d.x;
                    v.b.u = this.cloud_Speed.d.y;
                    v.b.v = this.cloud_Speed.d.z;
                    return 12;
                // Uses the same three-component packing as cloud_NearSpeed, with output groups c
                // and d cleared.
                case ModBit.daySky_LightFrequencies:
                    v.c.x = v.c.w = v.c.z = v.c.y = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.a.x = this.daySky_LightFrequencies.a.x;
                    v.a.y = this.daySky_LightFrequencies.a.y;
                    v.a.z = this.daySky_LightFrequencies.a.z;
                    v.a.w = this.daySky_LightFrequencies.b.x;
                    v.a.u = this.daySky_LightFrequencies.b.y;
                    v.a.v = this.daySky_LightFrequencies.b.z;
                    v.b.x = this.daySky_LightFrequencies.c.x;
                    v.b.y = this.daySky_LightFrequencies.c.y;
                    v.b.z = this.daySky_LightFrequencies.c.z;
                    v.b.w = this.daySky_LightFrequencies.d.x;
                    v.b.u = this.daySky_LightFrequencies.d.y;
                    v.b.v = this.daySky_LightFrequencies.d.z;
                    return 12;
                // Uses the same three-component packing as cloud_NearSpeed; 12 values occupy slots
                // 0 to 11.
                case ModBit.daySky_Radii:
                    v.c.x = v.c.w = v.c.z = v.c.y = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.a.x = this.daySky_Radii.a.x;
                    v.a.y = this.daySky_Radii.a.y;
                    v.a.z = this.daySky_Radii.a.z;
                    v.a.w = this.daySky_Radii.b.x;
                    v.a.u = this.daySky_Radii.b.y;
                    v.a.v = this.daySky_Radii.b.z;
                    v.b.x = this.daySky_Radii.c.x;
                    v.b.y = this.daySky_Radii.c.y;
                    v.b.z = this.daySky_Radii.c.z;
                    v.b.w = this.daySky_Radii.d.x;
                    v.b.u = this.daySky_Radii.d.y;
                    v.b.v = this.daySky_Radii.d.z;
                    return 12;
                // Uses the same three-component packing as daySky_LightFrequencies.
                case ModBit.nightSky_LightFrequencies:
                    v.c.x = v.c.w = v.c.z = v.c.y = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.a.x = this.nightSky_LightFrequencies.a.x;
                    v.a.y = this.nightSky_LightFrequencies.a.y;
                    v.a.z = this.nightSky_LightFrequencies.a.z;
                    v.a.w = this.nightSky_LightFrequencies.b.x;
                    v.a.u = this.nightSky_LightFrequencies.b.y;
                    v.a.v = this.nightSky_LightFrequencies.b.z;
                    v.b.x = this.nightSky_LightFrequencies.c.x;
                    v.b.y = this.nightSky_LightFrequencies.c.y;
                    v.b.z = this.nightSky_LightFrequencies.c.z;
                    v.b.w = this.nightSky_LightFrequencies.d.x;
                    v.b.u = this.nightSky_LightFrequencies.d.y;
                    v.b.v = this.nightSky_LightFrequencies.d.z;
                    return 12;
                // Uses the same three-component packing as daySky_Radii.
                case ModBit.nightSky_Radii:
                    v.c.x = v.c.w = v.c.z = v.c.y = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.a.x = this.nightSky_Radii.a.x;
                    v.a.y = this.nightSky_Radii.a.y;
                    v.a.z = this.nightSky_Radii.a.z;
                    v.a.w = this.nightSky_Radii.b.x;
                    v.a.u = this.nightSky_Radii.b.y;
                    v.a.v = this.nightSky_Radii.b.z;
                    v.b.x = this.nightSky_Radii.c.x;
                    v.b.y = this.nightSky_Radii.c.y;
                    v.b.z = this.nightSky_Radii.c.z;
                    v.b.w = this.nightSky_Radii.d.x;
                    v.b.u = this.nightSky_Radii.d.y;
                    v.b.v = this.nightSky_Radii.d.z;
                    return 12;
                // The source holds four named values, morning, noon, afternoon and midnight,
                // written in that order to a.x, a.y, a.z and a.w. Everything from a.u onward, 20
                // slots in all, is zeroed.
                case ModBit.cloud_Cover:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    // a.u and a.v are the only slots of group a beyond the four values; groups b,
                    // c and d are cleared in full on the lines above.
                    v.a.v = v.a.u = 0;
                    v.a.x = this.cloud_Cover.morning;
                    v.a.y = this.cloud_Cover.noon;
                    v.a.z = this.cloud_Cover.afternoon;
                    v.a.w = this.cloud_Cover.midnight;
                    return 4;
                // Uses the same four-value time-of-day layout as cloud_Cover, filling a.x to a.w.
                case ModBit.cloud_GlowVariance:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = 0;
                    v.a.x = this.cloud_GlowVariance.morning;
                    v.a.y = this.cloud_GlowVariance.noon;
                    v.a.z = this.cloud_GlowVariance.afternoon;
                    v.a.w = this.cloud_GlowVariance.midnight;
                    return 4;
                // Uses the time-of-day layout again: morning to a.x through midnight to a.w, count
                // 4.
                case ModBit.cloud_NearCover:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = 0;
                    v.a.x = this.cloud_NearCover.morning;
                    v.a.y = this.cloud_NearCover.noon;
                    v.a.z = this.cloud_NearCover.afternoon;
                    v.a.w = this.cloud_NearCover.midnight;
                    return 4;
                case ModBit.cloud_NearGlowVariance:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = 0;
                    v.a.x = this.cloud_NearGlowVariance.morning;
                    v.a.y = this.cloud_NearGlowVariance.noon;
                    v.a.z = this.cloud_NearGlowVariance.afternoon;
                    v.a.w = this.cloud_NearGlowVariance.midnight;
                    return 4;
                // Uses the same time-of-day layout, with the same 20 zeroed slots from a.u onward.
                case ModBit.cloud_NearPrecipitationLevel:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = 0;
                    v.a.x = this.cloud_NearPrecipitationLevel.morning;
                    v.a.y = this.cloud_NearPrecipitationLevel.noon;
                    v.a.z = this.cloud_NearPrecipitationLevel.afternoon;
                    v.a.w = this.cloud_NearPrecipitationLevel.midnight;
                    return 4;
                case ModBit.cloud_NearViewDistance:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = 0;
                    v.a.x = this.cloud_NearViewDistance.morning;
                    v.a.y = this.cloud_NearViewDistance.noon;
                    v.a.z = this.cloud_NearViewDistance.afternoon;
                    v.a.w = this.cloud_NearViewDistance.midnight;
                    return 4;
                // Uses the same time-of-day layout as cloud_NearPrecipitationLevel.
                case ModBit.cloud_PrecipitationLevel:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = 0;
                    v.a.x = this.cloud_PrecipitationLevel.morning;
                    v.a.y = this.cloud_PrecipitationLevel.noon;
                    v.a.z = this.cloud_PrecipitationLevel.afternoon;
                    v.a.w = this.cloud_PrecipitationLevel.midnight;
                    return 4;
                // Uses the same time-of-day layout as cloud_Cover.
                case ModBit.cloud_ViewDistance:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = 0;
                    v.a.x = this.cloud_ViewDistance.morning;
                    v.a.y = this.cloud_ViewDistance.noon;
                    v.a.z = this.cloud_ViewDistance.afternoon;
                    v.a.w = this.cloud_ViewDistance.midnight;
                    return 4;
                // The source has groups a to d, but only each group's x component is read, giving
                // four values in a.x to a.w. Any other components of the source groups are not
                // carried into v, so the count of 4 covers everything this member exposes through
                // Get.
                case ModBit.daySky_LightBrightness:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = 0;
                    v.a.x = this.daySky_LightBrightness.a.x;
                    v.a.y = this.daySky_LightBrightness.b.x;
                    v.a.z = this.daySky_LightBrightness.c.x;
                    v.a.w = this.daySky_LightBrightness.d.x;
                    return 4;
                // Uses the time-of-day layout like cloud_Cover, even though it sits between the
                // two LightBrightness cases. Switch order has no effect on which case runs.
                case ModBit.moon_Size:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = 0;
                    v.a.x = this.moon_Size.morning;
                    v.a.y = this.moon_Size.noon;
                    v.a.z = this.moon_Size.afternoon;
                    v.a.w = this.moon_Size.midnight;
                    return 4;
                // Reads only the x component of each of groups a to d, the same as
                // daySky_LightBrightness.
                case ModBit.nightSky_LightBrightness:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = 0;
                    v.a.x = this.nightSky_LightBrightness.a.x;
                    v.a.y = this.nightSky_LightBrightness.b.x;
                    v.a.z = this.nightSky_LightBrightness.c.x;
                    v.a.w = this.nightSky_LightBrightness.d.x;
                    return 4;
                // Uses the same time-of-day layout as cloud_Cover, count 4.
                case ModBit.rainCloud_Cover:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = 0;
                    v.a.x = this.rainCloud_Cover.morning;
                    v.a.y = this.rainCloud_Cover.noon;
                    v.a.z = this.rainCloud_Cover.afternoon;
                    v.a.w = this.rainCloud_Cover.midnight;
                    return 4;
                // Only the source's x component is copied, into a.x; all 23 other slots are zeroed
                // and the count is 1.
                case ModBit.weather_DropletLevel:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    // Clears group a apart from a.x, which is written on the next line.
                    v.a.v = v.a.u = v.a.w = v.a.z = v.a.y = 0;
                    v.a.x = this.weather_DropletLevel.x;
                    return 1;
                // Single-value case laid out like weather_DropletLevel: a.x only, count 1.
                case ModBit.weather_HeavyRainLevel:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = v.a.w = v.a.z = v.a.y = 0;
                    v.a.x = this.weather_HeavyRainLevel.x;
                    return 1;
                // Single-value case laid out like weather_DropletLevel.
                case ModBit.weather_LightningFrequency:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = v.a.w = v.a.z = v.a.y = 0;
                    v.a.x = this.weather_LightningFrequency.x;
                    return 1;
                // Single-value case laid out like weather_DropletLevel.
                case ModBit.weather_LightRainLevel:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = v.a.w = v.a.z = v.a.y = 0;
                    v.a.x = this.weather_LightRainLevel.x;
                    return 1;
                // Any ModBit not listed ends here, including an enum value outside the named
                // members. v becomes all zeros and 0 is returned, so a caller that loops over the
                // count reads nothing.
                default:
                    v.c.w = v.c.z = v.c.y = v.c.x = v.c.v = v.c.u = 0;
                    v.d.x = v.d.y = v.d.z = v.d.w = v.d.u = v.d.v = 0;
                    v.b.w = v.b.z = v.b.y = v.b.x = v.b.v = v.b.u = 0;
                    v.a.v = v.a.u = 0;
                    v.a.x = v.a.w = v.a.z = v.a.y = 0;
                    // Every handled case returns at least 1. A result of 0 therefore tells an
                    // unhandled member apart from a handled one whose values happen to be zero.
                    return 0;
            }
        }
    }
}
