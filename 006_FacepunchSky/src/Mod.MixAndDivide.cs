/*
 * Blends several sets of sky settings into one weighted average in two phases. The phases share a
 * running total, sumState, and a per-setting weight record, sum. Mix is called once per source: it
 * adds that source's flagged settings, each scaled by its weight, into sumState, and adds that
 * weight to the matching field of sum. Divide runs after all sources and reuses Mix with each
 * setting's reciprocal weight and a fresh Mod as the total, so each setting ends as its sum
 * divided by its weight. Each of the thirty settings has its own flag, block and weight. Mix never
 * clears sumState or sum, so whatever they hold before the first call counts in the result.
 */
using System;
using UnityEngine;

namespace Facepunch.Sky
{
    public partial struct Mod : IEquatable<Mod>
    {
        /// <summary>
        /// Adds one source's values, scaled by m, into the running total sumState, and adds m to
        /// the matching field of sum for each setting it touches. It never divides, so sumState
        /// holds a weighted sum, not an average, until each field is divided by its own weight in
        /// sum. Example: two sources with cloud_Cover.noon of 0.2 at weight 1 and 0.8 at weight 3
        /// leave sumState.cloud_Cover.noon at 0.2 + 2.4 = 2.6 and sum.cloud_Cover at 4, which
        /// averages to 0.65. The same holds for every other setting below.
        /// </summary>
        public static void Mix (ref Mod state, ModFlags flags, float m, ref Mod sumState, ref ModWeight sum)
        {
            // Each setting is mixed only when its flag is set in flags, so sources can add to some
            // settings and leave the rest of the total and its weight untouched. The test needs
            // every bit of the flag value to be present. A setting no source ever flags keeps
            // weight 0 in sum, and dividing by that weight would give NaN or infinity for a float.
            // The caller must guard against that case.
            if ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
            {
                // All components of one setting are scaled by the same m. That keeps their ratios
                // intact once the total is divided by the weight. If a new component is added to a
                // field's type, it needs its own line here, or it will stay at whatever sumState
                // started with.
                sumState.cloud_ColorVariance.i.a.x += state.cloud_ColorVariance.i.a.x * m;
                // Each of i, j, k and l holds two parts, a and b, of three components each, 24
                // floats in all, and every one is scaled by the same m. Example: a source with
                // i.a.y of 0.5 mixed at m of 2 adds 1.0 to the total's i.a.y. A second source with
                // 0.1 at m of 1 brings the total to 1.1, which with a weight of 3 later averages
                // to about 0.367.
                sumState.cloud_ColorVariance.i.a.y += state.cloud_ColorVariance.i.a.y * m;
                sumState.cloud_ColorVariance.i.a.z += state.cloud_ColorVariance.i.a.z * m;
                sumState.cloud_ColorVariance.i.b.x += state.cloud_ColorVariance.i.b.x * m;
                sumState.cloud_ColorVariance.i.b.y += state.cloud_ColorVariance.i.b.y * m;
                sumState.cloud_ColorVariance.i.b.z += state.cloud_ColorVariance.i.b.z * m;
                sumState.cloud_ColorVariance.j.a.x += state.cloud_ColorVariance.j.a.x * m;
                sumState.cloud_ColorVariance.j.a.y += state.cloud_ColorVariance.j.a.y * m;
                sumState.cloud_ColorVariance.j.a.z += state.cloud_ColorVariance.j.a.z * m;
                sumState.cloud_ColorVariance.j.b.x += state.cloud_ColorVariance.j.b.x * m;
                sumState.cloud_ColorVariance.j.b.y += state.cloud_ColorVariance.j.b.y * m;
                sumState.cloud_ColorVariance.j.b.z += state.cloud_ColorVariance.j.b.z * m;
                sumState.cloud_ColorVariance.k.a.x += state.cloud_ColorVariance.k.a.x * m;
                sumState.cloud_ColorVariance.k.a.y += state.cloud_ColorVariance.k.a.y * m;
                sumState.cloud_ColorVariance.k.a.z += state.cloud_ColorVariance.k.a.z * m;
                sumState.cloud_ColorVariance.k.b.x += state.cloud_ColorVariance.k.b.x * m;
                sumState.cloud_ColorVariance.k.b.y += state.cloud_ColorVariance.k.b.y * m;
                sumState.cloud_ColorVariance.k.b.z += state.cloud_ColorVariance.k.b.z * m;
                sumState.cloud_ColorVariance.l.a.x += state.cloud_ColorVariance.l.a.x * m;
                sumState.cloud_ColorVariance.l.a.y += state.cloud_ColorVariance.l.a.y * m;
                sumState.cloud_ColorVariance.l.a.z += state.cloud_ColorVariance.l.a.z * m;
                sumState.cloud_ColorVariance.l.b.x += state.cloud_ColorVariance.l.b.x * m;
                sumState.cloud_ColorVariance.l.b.y += state.cloud_ColorVariance.l.b.y * m;
                sumState.cloud_ColorVariance.l.b.z += state.cloud_ColorVariance.l.b.z * m;
                // The weight is added once per setting, not once per component. That makes it the
                // divisor for every component of that setting. Leaving it out, or adding it more
                // than once, would skew the average for the whole setting.
                sum.cloud_ColorVariance += m;
            }
            // This block follows the same pattern as cloud_ColorVariance, but it uses its own flag
            // and its own weight, so near and far clouds blend independently.
            if ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
            {
                // The near block repeats the 24 lines of the far block field for field. Mix only
                // reads state, so the source passed in comes out unchanged unless the same
                // variable is also passed as sumState. In that case each line reads the growing
                // total, and a value x becomes x times (1 + m) instead of gaining a second source.
                sumState.cloud_NearColorVariance.i.a.x += state.cloud_NearColorVariance.i.a.x * m;
                sumState.cloud_NearColorVariance.i.a.y += state.cloud_NearColorVariance.i.a.y * m;
                sumState.cloud_NearColorVariance.i.a.z += state.cloud_NearColorVariance.i.a.z * m;
                sumState.cloud_NearColorVariance.i.b.x += state.cloud_NearColorVariance.i.b.x * m;
                sumState.cloud_NearColorVariance.i.b.y += state.cloud_NearColorVariance.i.b.y * m;
                sumState.cloud_NearColorVariance.i.b.z += state.cloud_NearColorVariance.i.b.z * m;
                sumState.cloud_NearColorVariance.j.a.x += state.cloud_NearColorVariance.j.a.x * m;
                sumState.cloud_NearColorVariance.j.a.y += state.cloud_NearColorVariance.j.a.y * m;
                sumState.cloud_NearColorVariance.j.a.z += state.cloud_NearColorVariance.j.a.z * m;
                sumState.cloud_NearColorVariance.j.b.x += state.cloud_NearColorVariance.j.b.x * m;
                sumState.cloud_NearColorVariance.j.b.y += state.cloud_NearColorVariance.j.b.y * m;
                sumState.cloud_NearColorVariance.j.b.z += state.cloud_NearColorVariance.j.b.z * m;
                sumState.cloud_NearColorVariance.k.a.x += state.cloud_NearColorVariance.k.a.x * m;
                sumState.cloud_NearColorVariance.k.a.y += state.cloud_NearColorVariance.k.a.y * m;
                sumState.cloud_NearColorVariance.k.a.z += state.cloud_NearColorVariance.k.a.z * m;
                sumState.cloud_NearColorVariance.k.b.x += state.cloud_NearColorVariance.k.b.x * m;
                sumState.cloud_NearColorVariance.k.b.y += state.cloud_NearColorVariance.k.b.y * m;
                sumState.cloud_NearColorVariance.k.b.z += state.cloud_NearColorVariance.k.b.z * m;
                sumState.cloud_NearColorVariance.l.a.x += state.cloud_NearColorVariance.l.a.x * m;
                sumState.cloud_NearColorVariance.l.a.y += state.cloud_NearColorVariance.l.a.y * m;
                sumState.cloud_NearColorVariance.l.a.z += state.cloud_NearColorVariance.l.a.z * m;
                sumState.cloud_NearColorVariance.l.b.x += state.cloud_NearColorVariance.l.b.x * m;
                sumState.cloud_NearColorVariance.l.b.y += state.cloud_NearColorVariance.l.b.y * m;
                sumState.cloud_NearColorVariance.l.b.z += state.cloud_NearColorVariance.l.b.z * m;
                // The weight is added whenever the flag is set, so a source mixed twice with the
                // same flags counts twice: two calls at m of 1 weigh it the same as one call at m
                // of 2.
                sum.cloud_NearColorVariance += m;
            }
            // Fog and scattering have six and five components per part. Every one must be added
            // here, or the average will mix blended and unblended values.
            if ((flags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
            {
                // Fog has four parts, a to d, of six components each, x, y, z, w, u and v, so 24
                // floats share this one weight. Example: a.w of 10 at m of 0.5 adds 5 to the
                // total's a.w and 0.5 to sum.weather_Fog.
                sumState.weather_Fog.a.x += state.weather_Fog.a.x * m;
                sumState.weather_Fog.a.y += state.weather_Fog.a.y * m;
                sumState.weather_Fog.a.z += state.weather_Fog.a.z * m;
                sumState.weather_Fog.a.w += state.weather_Fog.a.w * m;
                sumState.weather_Fog.a.u += state.weather_Fog.a.u * m;
                sumState.weather_Fog.a.v += state.weather_Fog.a.v * m;
                sumState.weather_Fog.b.x += state.weather_Fog.b.x * m;
                sumState.weather_Fog.b.y += state.weather_Fog.b.y * m;
                sumState.weather_Fog.b.z += state.weather_Fog.b.z * m;
                sumState.weather_Fog.b.w += state.weather_Fog.b.w * m;
                sumState.weather_Fog.b.u += state.weather_Fog.b.u * m;
                sumState.weather_Fog.b.v += state.weather_Fog.b.v * m;
                sumState.weather_Fog.c.x += state.weather_Fog.c.x * m;
                sumState.weather_Fog.c.y += state.weather_Fog.c.y * m;
                sumState.weather_Fog.c.z += state.weather_Fog.c.z * m;
                sumState.weather_Fog.c.w += state.weather_Fog.c.w * m;
                sumState.weather_Fog.c.u += state.weather_Fog.c.u * m;
                sumState.weather_Fog.c.v += state.weather_Fog.c.v * m;
                sumState.weather_Fog.d.x += state.weather_Fog.d.x * m;
                sumState.weather_Fog.d.y += state.weather_Fog.d.y * m;
                sumState.weather_Fog.d.z += state.weather_Fog.d.z * m;
                sumState.weather_Fog.d.w += state.weather_Fog.d.w * m;
                sumState.weather_Fog.d.u += state.weather_Fog.d.u * m;
                sumState.weather_Fog.d.v += state.weather_Fog.d.v * m;
                // With m of 0, finite values add nothing and the weight does not change, so a
                // source with zero weight has no effect. A NaN or infinite value in state still
                // spoils the total, since multiplying it by 0 gives NaN.
                sum.weather_Fog += m;
            }
            // Day scattering has four parts of five components, x, y, z, w and u, so 20 floats
            // share one weight. The flag test is made separately for each block, so one flags
            // value with several bits set mixes all of those settings in a single call.
            if ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
            {
                sumState.daySky_Scattering.a.x += state.daySky_Scattering.a.x * m;
                sumState.daySky_Scattering.a.y += state.daySky_Scattering.a.y * m;
                sumState.daySky_Scattering.a.z += state.daySky_Scattering.a.z * m;
                sumState.daySky_Scattering.a.w += state.daySky_Scattering.a.w * m;
                sumState.daySky_Scattering.a.u += state.daySky_Scattering.a.u * m;
                sumState.daySky_Scattering.b.x += state.daySky_Scattering.b.x * m;
                sumState.daySky_Scattering.b.y += state.daySky_Scattering.b.y * m;
                sumState.daySky_Scattering.b.z += state.daySky_Scattering.b.z * m;
                sumState.daySky_Scattering.b.w += state.daySky_Scattering.b.w * m;
                sumState.daySky_Scattering.b.u += state.daySky_Scattering.b.u * m;
                sumState.daySky_Scattering.c.x += state.daySky_Scattering.c.x * m;
                sumState.daySky_Scattering.c.y += state.daySky_Scattering.c.y * m;
                sumState.daySky_Scattering.c.z += state.daySky_Scattering.c.z * m;
                sumState.daySky_Scattering.c.w += state.daySky_Scattering.c.w * m;
                sumState.daySky_Scattering.c.u += state.daySky_Scattering.c.u * m;
                sumState.daySky_Scattering.d.x += state.daySky_Scattering.d.x * m;
                sumState.daySky_Scattering.d.y += state.daySky_Scattering.d.y * m;
                sumState.daySky_Scattering.d.z += state.daySky_Scattering.d.z * m;
                sumState.daySky_Scattering.d.w += state.daySky_Scattering.d.w * m;
                sumState.daySky_Scattering.d.u += state.daySky_Scattering.d.u * m;
                sum.daySky_Scattering += m;
            }
            // Night scattering keeps its own weight. Example: one source at weight 1 flags only
            // day scattering, and another at weight 3 flags both. Day is then averaged over a
            // weight of 4, while night has a weight of 3 and ends as that second source's own
            // values.
            if ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
            {
                sumState.nightSky_Scattering.a.x += state.nightSky_Scattering.a.x * m;
                sumState.nightSky_Scattering.a.y += state.nightSky_Scattering.a.y * m;
                sumState.nightSky_Scattering.a.z += state.nightSky_Scattering.a.z * m;
                sumState.nightSky_Scattering.a.w += state.nightSky_Scattering.a.w * m;
                sumState.nightSky_Scattering.a.u += state.nightSky_Scattering.a.u * m;
                sumState.nightSky_Scattering.b.x += state.nightSky_Scattering.b.x * m;
                sumState.nightSky_Scattering.b.y += state.nightSky_Scattering.b.y * m;
                sumState.nightSky_Scattering.b.z += state.nightSky_Scattering.b.z * m;
                sumState.nightSky_Scattering.b.w += state.nightSky_Scattering.b.w * m;
                sumState.nightSky_Scattering.b.u += state.nightSky_Scattering.b.u * m;
                sumState.nightSky_Scattering.c.x += state.nightSky_Scattering.c.x * m;
                sumState.nightSky_Scattering.c.y += state.nightSky_Scattering.c.y * m;
                sumState.nightSky_Scattering.c.z += state.nightSky_Scattering.c.z * m;
                sumState.nightSky_Scattering.c.w += state.nightSky_Scattering.c.w * m;
                sumState.nightSky_Scattering.c.u += state.nightSky_Scattering.c.u * m;
                sumState.nightSky_Scattering.d.x += state.nightSky_Scattering.d.x * m;
                sumState.nightSky_Scattering.d.y += state.nightSky_Scattering.d.y * m;
                sumState.nightSky_Scattering.d.z += state.nightSky_Scattering.d.z * m;
                sumState.nightSky_Scattering.d.w += state.nightSky_Scattering.d.w * m;
                sumState.nightSky_Scattering.d.u += state.nightSky_Scattering.d.u * m;
                sum.nightSky_Scattering += m;
            }
            // The sixteen light-intensity components are accumulated under a single weight, so the
            // day intensity is averaged as one unit.
            if ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
            {
                // The intensity has four parts of four components, x, y, z and w. Example: two
                // sources with a.x of 1 and 3 at weights 1 and 1 leave a total of 4 and a weight
                // of 2, averaging 2. At weights 1 and 3 the total is 10 and the weight 4,
                // averaging 2.5.
                sumState.daySky_LightIntensity.a.x += state.daySky_LightIntensity.a.x * m;
                sumState.daySky_LightIntensity.a.y += state.daySky_LightIntensity.a.y * m;
                sumState.daySky_LightIntensity.a.z += state.daySky_LightIntensity.a.z * m;
                sumState.daySky_LightIntensity.a.w += state.daySky_LightIntensity.a.w * m;
                sumState.daySky_LightIntensity.b.x += state.daySky_LightIntensity.b.x * m;
                sumState.daySky_LightIntensity.b.y += state.daySky_LightIntensity.b.y * m;
                sumState.daySky_LightIntensity.b.z += state.daySky_LightIntensity.b.z * m;
                sumState.daySky_LightIntensity.b.w += state.daySky_LightIntensity.b.w * m;
                sumState.daySky_LightIntensity.c.x += state.daySky_LightIntensity.c.x * m;
                sumState.daySky_LightIntensity.c.y += state.daySky_LightIntensity.c.y * m;
                sumState.daySky_LightIntensity.c.z += state.daySky_LightIntensity.c.z * m;
                sumState.daySky_LightIntensity.c.w += state.daySky_LightIntensity.c.w * m;
                sumState.daySky_LightIntensity.d.x += state.daySky_LightIntensity.d.x * m;
                sumState.daySky_LightIntensity.d.y += state.daySky_LightIntensity.d.y * m;
                sumState.daySky_LightIntensity.d.z += state.daySky_LightIntensity.d.z * m;
                sumState.daySky_LightIntensity.d.w += state.daySky_LightIntensity.d.w * m;
                sum.daySky_LightIntensity += m;
            }
            if ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
            {
                // Blocks write disjoint fields, so their order inside Mix does not matter.
                // Changing the order in which sources are mixed can still shift the last bits of a
                // total, since float addition rounds at each step.
                sumState.nightSky_LightIntensity.a.x += state.nightSky_LightIntensity.a.x * m;
                sumState.nightSky_LightIntensity.a.y += state.nightSky_LightIntensity.a.y * m;
                sumState.nightSky_LightIntensity.a.z += state.nightSky_LightIntensity.a.z * m;
                sumState.nightSky_LightIntensity.a.w += state.nightSky_LightIntensity.a.w * m;
                sumState.nightSky_LightIntensity.b.x += state.nightSky_LightIntensity.b.x * m;
                sumState.nightSky_LightIntensity.b.y += state.nightSky_LightIntensity.b.y * m;
                sumState.nightSky_LightIntensity.b.z += state.nightSky_LightIntensity.b.z * m;
                sumState.nightSky_LightIntensity.b.w += state.nightSky_LightIntensity.b.w * m;
                sumState.nightSky_LightIntensity.c.x += state.nightSky_LightIntensity.c.x * m;
                sumState.nightSky_LightIntensity.c.y += state.nightSky_LightIntensity.c.y * m;
                sumState.nightSky_LightIntensity.c.z += state.nightSky_LightIntensity.c.z * m;
                sumState.nightSky_LightIntensity.c.w += state.nightSky_LightIntensity.c.w * m;
                sumState.nightSky_LightIntensity.d.x += state.nightSky_LightIntensity.d.x * m;
                sumState.nightSky_LightIntensity.d.y += state.nightSky_LightIntensity.d.y * m;
                sumState.nightSky_LightIntensity.d.z += state.nightSky_LightIntensity.d.z * m;
                sumState.nightSky_LightIntensity.d.w += state.nightSky_LightIntensity.d.w * m;
                sum.nightSky_LightIntensity += m;
            }
            // The ambient intensity has its own flag and weight, separate from the day and night
            // light intensity.
            if ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
            {
                // Ambient intensity uses the same a-to-d, x-to-w layout. A negative m is not
                // rejected: it subtracts the source's values and lowers the weight. If that brings
                // the weight to 0, the later division fails the same way as for a setting no
                // source flagged.
                sumState.sky_ambientIntensity.a.x += state.sky_ambientIntensity.a.x * m;
                sumState.sky_ambientIntensity.a.y += state.sky_ambientIntensity.a.y * m;
                sumState.sky_ambientIntensity.a.z += state.sky_ambientIntensity.a.z * m;
                sumState.sky_ambientIntensity.a.w += state.sky_ambientIntensity.a.w * m;
                sumState.sky_ambientIntensity.b.x += state.sky_ambientIntensity.b.x * m;
                sumState.sky_ambientIntensity.b.y += state.sky_ambientIntensity.b.y * m;
                sumState.sky_ambientIntensity.b.z += state.sky_ambientIntensity.b.z * m;
                sumState.sky_ambientIntensity.b.w += state.sky_ambientIntensity.b.w * m;
                sumState.sky_ambientIntensity.c.x += state.sky_ambientIntensity.c.x * m;
                sumState.sky_ambientIntensity.c.y += state.sky_ambientIntensity.c.y * m;
                sumState.sky_ambientIntensity.c.z += state.sky_ambientIntensity.c.z * m;
                sumState.sky_ambientIntensity.c.w += state.sky_ambientIntensity.c.w * m;
                sumState.sky_ambientIntensity.d.x += state.sky_ambientIntensity.d.x * m;
                sumState.sky_ambientIntensity.d.y += state.sky_ambientIntensity.d.y * m;
                sumState.sky_ambientIntensity.d.z += state.sky_ambientIntensity.d.z * m;
                sumState.sky_ambientIntensity.d.w += state.sky_ambientIntensity.d.w * m;
                sum.sky_ambientIntensity += m;
            }
            // The two speed settings, near and far, are weighted independently. A source can
            // change one without pulling the other toward its own values.
            if ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
            {
                // The speed settings have four parts of three components, x, y and z, so each
                // setting holds 12 floats. Example: b.z of 4 at m of 0.25 adds 1 to the total's
                // b.z and 0.25 to sum.cloud_NearSpeed.
                sumState.cloud_NearSpeed.a.x += state.cloud_NearSpeed.a.x * m;
                sumState.cloud_NearSpeed.a.y += state.cloud_NearSpeed.a.y * m;
                sumState.cloud_NearSpeed.a.z += state.cloud_NearSpeed.a.z * m;
                sumState.cloud_NearSpeed.b.x += state.cloud_NearSpeed.b.x * m;
                sumState.cloud_NearSpeed.b.y += state.cloud_NearSpeed.b.y * m;
                sumState.cloud_NearSpeed.b.z += state.cloud_NearSpeed.b.z * m;
                sumState.cloud_NearSpeed.c.x += state.cloud_NearSpeed.c.x * m;
                sumState.cloud_NearSpeed.c.y += state.cloud_NearSpeed.c.y * m;
                sumState.cloud_NearSpeed.c.z += state.cloud_NearSpeed.c.z * m;
                sumState.cloud_NearSpeed.d.x += state.cloud_NearSpeed.d.x * m;
                sumState.cloud_NearSpeed.d.y += state.cloud_NearSpeed.d.y * m;
                sumState.cloud_NearSpeed.d.z += state.cloud_NearSpeed.d.z * m;
                sum.cloud_NearSpeed += m;
            }
            // The far speed block has the same layout, and its weight goes into sum.cloud_Speed,
            // never into the near field.
            if ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
            {
                sumState.cloud_Speed.a.x += state.cloud_Speed.a.x * m;
                sumState.cloud_Speed.a.y += state.cloud_Speed.a.y * m;
                sumState.cloud_Speed.a.z += state.cloud_Speed.a.z * m;
                sumState.cloud_Speed.b.x += state.cloud_Speed.b.x * m;
                sumState.cloud_Speed.b.y += state.cloud_Speed.b.y * m;
                sumState.cloud_Speed.b.z += state.cloud_Speed.b.z * m;
                sumState.cloud_Speed.c.x += state.cloud_Speed.c.x * m;
                sumState.cloud_Speed.c.y += state.cloud_Speed.c.y * m;
                sumState.cloud_Speed.c.z += state.cloud_Speed.c.z * m;
                sumState.cloud_Speed.d.x += state.cloud_Speed.d.x * m;
                sumState.cloud_Speed.d.y += state.cloud_Speed.d.y * m;
                sumState.cloud_Speed.d.z += state.cloud_Speed.d.z * m;
                sum.cloud_Speed += m;
            }
            // Light frequencies and radii use the same three-component, a-to-d layout as the
            // speeds. Each setting's weight field in sum has the same name as its flag and its
            // field in Mod, and that shared name is what keeps the three matched across blocks.
            if ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
            {
                sumState.daySky_LightFrequencies.a.x += state.daySky_LightFrequencies.a.x * m;
                sumState.daySky_LightFrequencies.a.y += state.daySky_LightFrequencies.a.y * m;
                sumState.daySky_LightFrequencies.a.z += state.daySky_LightFrequencies.a.z * m;
                sumState.daySky_LightFrequencies.b.x += state.daySky_LightFrequencies.b.x * m;
                sumState.daySky_LightFrequencies.b.y += state.daySky_LightFrequencies.b.y * m;
                sumState.daySky_LightFrequencies.b.z += state.daySky_LightFrequencies.b.z * m;
                sumState.daySky_LightFrequencies.c.x += state.daySky_LightFrequencies.c.x * m;
                sumState.daySky_LightFrequencies.c.y += state.daySky_LightFrequencies.c.y * m;
                sumState.daySky_LightFrequencies.c.z += state.daySky_LightFrequencies.c.z * m;
                sumState.daySky_LightFrequencies.d.x += state.daySky_LightFrequencies.d.x * m;
                sumState.daySky_LightFrequencies.d.y += state.daySky_LightFrequencies.d.y * m;
                sumState.daySky_LightFrequencies.d.z += state.daySky_LightFrequencies.d.z * m;
                sum.daySky_LightFrequencies += m;
            }
            // The radii are weighted apart from the frequencies, so a source can set the day radii
            // alone while the frequencies are averaged over other sources only.
            if ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
            {
                sumState.daySky_Radii.a.x += state.daySky_Radii.a.x * m;
                sumState.daySky_Radii.a.y += state.daySky_Radii.a.y * m;
                sumState.daySky_Radii.a.z += state.daySky_Radii.a.z * m;
                sumState.daySky_Radii.b.x += state.daySky_Radii.b.x * m;
                sumState.daySky_Radii.b.y += state.daySky_Radii.b.y * m;
                sumState.daySky_Radii.b.z += state.daySky_Radii.b.z * m;
                sumState.daySky_Radii.c.x += state.daySky_Radii.c.x * m;
                sumState.daySky_Radii.c.y += state.daySky_Radii.c.y * m;
                sumState.daySky_Radii.c.z += state.daySky_Radii.c.z * m;
                sumState.daySky_Radii.d.x += state.daySky_Radii.d.x * m;
                sumState.daySky_Radii.d.y += state.daySky_Radii.d.y * m;
                sumState.daySky_Radii.d.z += state.daySky_Radii.d.z * m;
                sum.daySky_Radii += m;
            }
            // The night frequencies mirror the day ones under their own flag and their own weight
            // field.
            if ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
            {
                sumState.nightSky_LightFrequencies.a.x += state.nightSky_LightFrequencies.a.x * m;
                sumState.nightSky_LightFrequencies.a.y += state.nightSky_LightFrequencies.a.y * m;
                sumState.nightSky_LightFrequencies.a.z += state.nightSky_LightFrequencies.a.z * m;
                sumState.nightSky_LightFrequencies.b.x += state.nightSky_LightFrequencies.b.x * m;
                sumState.nightSky_LightFrequencies.b.y += state.nightSky_LightFrequencies.b.y * m;
                sumState.nightSky_LightFrequencies.b.z += state.nightSky_LightFrequencies.b.z * m;
                sumState.nightSky_LightFrequencies.c.x += state.nightSky_LightFrequencies.c.x * m;
                sumState.nightSky_LightFrequencies.c.y += state.nightSky_LightFrequencies.c.y * m;
                sumState.nightSky_LightFrequencies.c.z += state.nightSky_LightFrequencies.c.z * m;
                sumState.nightSky_LightFrequencies.d.x += state.nightSky_LightFrequencies.d.x * m;
                sumState.nightSky_LightFrequencies.d.y += state.nightSky_LightFrequencies.d.y * m;
                sumState.nightSky_LightFrequencies.d.z += state.nightSky_LightFrequencies.d.z * m;
                sum.nightSky_LightFrequencies += m;
            }
            // The night radii follow the day radii's layout with their own flag and weight. Each
            // product is a float, so a value times m beyond the float range becomes infinity in
            // the total, and the average for that component is then infinite or NaN.
            if ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
            {
                sumState.nightSky_Radii.a.x += state.nightSky_Radii.a.x * m;
                sumState.nightSky_Radii.a.y += state.nightSky_Radii.a.y * m;
                sumState.nightSky_Radii.a.z += state.nightSky_Radii.a.z * m;
                sumState.nightSky_Radii.b.x += state.nightSky_Radii.b.x * m;
                sumState.nightSky_Radii.b.y += state.nightSky_Radii.b.y * m;
                sumState.nightSky_Radii.b.z += state.nightSky_Radii.b.z * m;
                sumState.nightSky_Radii.c.x += state.nightSky_Radii.c.x * m;
                sumState.nightSky_Radii.c.y += state.nightSky_Radii.c.y * m;
                sumState.nightSky_Radii.c.z += state.nightSky_Radii.c.z * m;
                sumState.nightSky_Radii.d.x += state.nightSky_Radii.d.x * m;
                sumState.nightSky_Radii.d.y += state.nightSky_Radii.d.y * m;
                sumState.nightSky_Radii.d.z += state.nightSky_Radii.d.z * m;
                sum.nightSky_Radii += m;
            }
            // Settings that vary across the day carry four time-of-day values. They are all scaled
            // together, so a source's shape over the day is kept in proportion within the total.
            if ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
            {
                // Example for a whole setting: a morning of 0.4 at m of 2 and one of 0.1 at m of 1
                // give a total of 0.9 and a weight of 3, so the averaged morning is 0.3. Noon,
                // afternoon and midnight are divided by that same weight of 3.
                sumState.cloud_Cover.morning += state.cloud_Cover.morning * m;
                sumState.cloud_Cover.noon += state.cloud_Cover.noon * m;
                sumState.cloud_Cover.afternoon += state.cloud_Cover.afternoon * m;
                sumState.cloud_Cover.midnight += state.cloud_Cover.midnight * m;
                sum.cloud_Cover += m;
            }
            if ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
            {
                // Glow variance uses the same four time-of-day fields under its own weight,
                // independent of cover.
                sumState.cloud_GlowVariance.morning += state.cloud_GlowVariance.morning * m;
                sumState.cloud_GlowVariance.noon += state.cloud_GlowVariance.noon * m;
                sumState.cloud_GlowVariance.afternoon += state.cloud_GlowVariance.afternoon * m;
                sumState.cloud_GlowVariance.midnight += state.cloud_GlowVariance.midnight * m;
                sum.cloud_GlowVariance += m;
            }
            if ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
            {
                // The near cover has a weight apart from cloud_Cover, so a source flagging only
                // one of the two shifts only that one.
                sumState.cloud_NearCover.morning += state.cloud_NearCover.morning * m;
                sumState.cloud_NearCover.noon += state.cloud_NearCover.noon * m;
                sumState.cloud_NearCover.afternoon += state.cloud_NearCover.afternoon * m;
                sumState.cloud_NearCover.midnight += state.cloud_NearCover.midnight * m;
                sum.cloud_NearCover += m;
            }
            if ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
            {
                // Near glow variance follows the same four-field pattern under
                // sum.cloud_NearGlowVariance.
                sumState.cloud_NearGlowVariance.morning += state.cloud_NearGlowVariance.morning * m;
                sumState.cloud_NearGlowVariance.noon += state.cloud_NearGlowVariance.noon * m;
                sumState.cloud_NearGlowVariance.afternoon += state.cloud_NearGlowVariance.afternoon * m;
                sumState.cloud_NearGlowVariance.midnight += state.cloud_NearGlowVariance.midnight * m;
                sum.cloud_NearGlowVariance += m;
            }
            if ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
            {
                // This total is a weighted sum, so it can exceed any single source's value until
                // Divide runs. For example, 0.6 and 0.8 at weight 1 each sum to 1.4 before
                // averaging to 0.7.
                sumState.cloud_NearPrecipitationLevel.morning += state.cloud_NearPrecipitationLevel.morning * m;
                sumState.cloud_NearPrecipitationLevel.noon += state.cloud_NearPrecipitationLevel.noon * m;
                sumState.cloud_NearPrecipitationLevel.afternoon += state.cloud_NearPrecipitationLevel.afternoon * m;
                sumState.cloud_NearPrecipitationLevel.midnight += state.cloud_NearPrecipitationLevel.midnight * m;
                sum.cloud_NearPrecipitationLevel += m;
            }
            if ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
            {
                // Near view distance has four fields under one weight of its own, separate from
                // the far view distance below.
                sumState.cloud_NearViewDistance.morning += state.cloud_NearViewDistance.morning * m;
                sumState.cloud_NearViewDistance.noon += state.cloud_NearViewDistance.noon * m;
                sumState.cloud_NearViewDistance.afternoon += state.cloud_NearViewDistance.afternoon * m;
                sumState.cloud_NearViewDistance.midnight += state.cloud_NearViewDistance.midnight * m;
                sum.cloud_NearViewDistance += m;
            }
            if ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
            {
                // The far precipitation level has its own flag, apart from the near one in the
                // block above.
                sumState.cloud_PrecipitationLevel.morning += state.cloud_PrecipitationLevel.morning * m;
                sumState.cloud_PrecipitationLevel.noon += state.cloud_PrecipitationLevel.noon * m;
                sumState.cloud_PrecipitationLevel.afternoon += state.cloud_PrecipitationLevel.afternoon * m;
                sumState.cloud_PrecipitationLevel.midnight += state.cloud_PrecipitationLevel.midnight * m;
                sum.cloud_PrecipitationLevel += m;
            }
            if ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
            {
                // The far view distance keeps its own weight. If no source flags it,
                // sum.cloud_ViewDistance stays at its starting value.
                sumState.cloud_ViewDistance.morning += state.cloud_ViewDistance.morning * m;
                sumState.cloud_ViewDistance.noon += state.cloud_ViewDistance.noon * m;
                sumState.cloud_ViewDistance.afternoon += state.cloud_ViewDistance.afternoon * m;
                sumState.cloud_ViewDistance.midnight += state.cloud_ViewDistance.midnight * m;
                sum.cloud_ViewDistance += m;
            }
            // Only the x component of each part is accumulated for brightness. Any other
            // components in sumState keep their starting values, and dividing them by the weight
            // would scale them without any source's contribution.
            if ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
            {
                // Example: a.x values of 2 and 6 at weights 1 and 1 leave a total of 8 and a
                // weight of 2, so the averaged a.x is 4. The values b.x, c.x and d.x are divided
                // by that same weight.
                sumState.daySky_LightBrightness.a.x += state.daySky_LightBrightness.a.x * m;
                sumState.daySky_LightBrightness.b.x += state.daySky_LightBrightness.b.x * m;
                sumState.daySky_LightBrightness.c.x += state.daySky_LightBrightness.c.x * m;
                sumState.daySky_LightBrightness.d.x += state.daySky_LightBrightness.d.x * m;
                sum.daySky_LightBrightness += m;
            }
            if ((flags & ModFlags.moon_Size) == ModFlags.moon_Size)
            {
                // Moon size has four time-of-day fields like the cloud settings, and its own
                // weight.
                sumState.moon_Size.morning += state.moon_Size.morning * m;
                sumState.moon_Size.noon += state.moon_Size.noon * m;
                sumState.moon_Size.afternoon += state.moon_Size.afternoon * m;
                sumState.moon_Size.midnight += state.moon_Size.midnight * m;
                sum.moon_Size += m;
            }
            // The night brightness follows the same rule as the day brightness: only x is mixed.
            if ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
            {
                // Example: a.x of 0.5 at m of 4 adds 2 to the total and 4 to
                // sum.nightSky_LightBrightness.
                sumState.nightSky_LightBrightness.a.x += state.nightSky_LightBrightness.a.x * m;
                sumState.nightSky_LightBrightness.b.x += state.nightSky_LightBrightness.b.x * m;
                sumState.nightSky_LightBrightness.c.x += state.nightSky_LightBrightness.c.x * m;
                sumState.nightSky_LightBrightness.d.x += state.nightSky_LightBrightness.d.x * m;
                sum.nightSky_LightBrightness += m;
            }
            if ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
            {
                // Rain cloud cover is weighted apart from cloud_Cover and cloud_NearCover.
                sumState.rainCloud_Cover.morning += state.rainCloud_Cover.morning * m;
                sumState.rainCloud_Cover.noon += state.rainCloud_Cover.noon * m;
                sumState.rainCloud_Cover.afternoon += state.rainCloud_Cover.afternoon * m;
                sumState.rainCloud_Cover.midnight += state.rainCloud_Cover.midnight * m;
                sum.rainCloud_Cover += m;
            }
            // The weather levels are single values. Each still keeps its own weight, so rain,
            // droplets and lightning can be set by different sources.
            if ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
            {
                // Only x is accumulated. Example: droplet levels of 1 at m of 1 and 0 at m of 3
                // leave a total of 1 and a weight of 4, which averages to 0.25.
                sumState.weather_DropletLevel.x += state.weather_DropletLevel.x * m;
                sum.weather_DropletLevel += m;
            }
            if ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
            {
                // The heavy rain level is averaged over only the sources that flag it, so it does
                // not follow the droplet or light rain levels.
                sumState.weather_HeavyRainLevel.x += state.weather_HeavyRainLevel.x * m;
                sum.weather_HeavyRainLevel += m;
            }
            if ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
            {
                // Lightning frequency is a single x value with its own flag and weight.
                sumState.weather_LightningFrequency.x += state.weather_LightningFrequency.x * m;
                sum.weather_LightningFrequency += m;
            }
            if ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
            {
                // This is the last block. A new setting needs its own block here, with its own
                // flag and weight field. Divide picks it up only if its ModBit lies between
                // kFirstBit and kLastBit and its flag equals 1 shifted by that bit.
                sumState.weather_LightRainLevel.x += state.weather_LightRainLevel.x * m;
                sum.weather_LightRainLevel += m;
            }
        }

        /// <summary>
        /// Divides each setting of sumState by its own weight in sum, turning the sums Mix leaves
        /// into weighted averages. Run Fallback first, so that no weight is zero.
        /// </summary>
        public static void Divide(ref Mod sumState, ref ModWeight sum)
        {
            // The result is built in a separate Mod, so Mix reads the totals and writes the
            // averages in different variables. Each mixed component ends as its starting value in
            // this fresh Mod plus the total times 1 / weight. Only the components Mix copies, plus
            // tag, carry over. Any other field of sumState takes the fresh Mod's value instead.
            Mod average = new Mod();
            // Mix also adds each reciprocal into this weight record, which is then dropped, so sum
            // still holds the weights after Divide. Calling Divide twice on the same pair divides
            // twice: a total of 2.6 at weight 4 gives 0.65, and then 0.1625.
            ModWeight unused = new ModWeight();
            // tag has no flag and no block in Mix, so it is copied by hand. Without this line the
            // result would carry the fresh Mod's tag.
            average.tag = sumState.tag;
            // The loop visits every ModBit from first to last, both included. It calls Mix once
            // per bit with a flags value that has only that bit set, so each call mixes only the
            // setting whose flag equals that single bit.
            for (ModBit bit = ModBitInfo.kFirstBit; bit <= ModBitInfo.kLastBit; bit++)
                Mix(ref sumState, (ModFlags)(1 << (int)bit), 1f / sum[bit], ref average, ref unused);
            // After this assignment sumState holds averages, not sums. Further Mix calls into it
            // would add weighted values to averages while sum still holds the old weights, so a
            // new blend needs a new total and weight record.
            sumState = average;
        }
    }
}
