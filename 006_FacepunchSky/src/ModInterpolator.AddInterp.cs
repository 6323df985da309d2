/*
 * Starts a timed blend of a mod's settings, limited to those named in flags. If none of them is
 * controlled yet, or the duration is zero or less, the call is handed to Immediately. Otherwise a
 * sampler slot is claimed and older samplers give up the flags. The slot gets a copy of the mod, a
 * fade rate, zero fade and the next importance. The flags are then added to interpolating and
 * controlling, and each named setting's values are written into target. Settings controlled before
 * the call change only target; newly controlled ones also get current, so they appear at once.
 */
using UnityEngine;

namespace Facepunch.Sky
{
  public sealed partial class ModInterpolator
  {
    // adds a sampler that fades <mod> in over <duration>
    public void AddInterp(ref Mod mod, ModFlags flags, float duration)
    {
      // An empty flag set has nothing to fade or apply, so it returns before a sampler slot is
      // taken or any controlling or interpolating bits change.
      if (flags == ModFlags.None) return;

      // none of <flags> is controlled yet or there is no <duration>:
      // apply <mod> at once
      if ((controlling & flags) == ModFlags.None || duration <= 0f)
      {
        // This path also catches a zero or negative duration even when the flags are already
        // controlled, so fadeRate below is only ever computed for a positive duration.
        Immediately(ref mod, flags); return;
      }

      // The new sampler takes the slot at idx. Every slot below idx is older, so the loop that
      // follows only visits earlier samplers.
      var idx = Grow();

      // earlier samplers give up the flags taken over by this one
      var toplessFlags = ~flags;
      // Masking with the complement clears exactly this call's flags in each older sampler and
      // keeps their other flags. For example, if an older sampler fades fog and cloud cover and
      // this call passes fog, the older one keeps fading only cloud cover. Its stored flags field
      // is untouched; only activeFlags shrinks.
      for (var i = 0; i < idx; ++i) array[i].activeFlags &= toplessFlags;

      // finally we initialize transition
      array[idx].activeFlags = array[idx].flags = flags;
      // The mod is copied into the slot here, so later changes to the caller's mod do not reach
      // this sampler, even though it was passed by ref.
      array[idx].interp = mod;
      // fadeRate is fade per unit of duration, so fade goes from 0 to 1 over duration. A duration
      // of 2 gives 0.5, and 0.25 gives 4. The 0.01 floor caps the rate at 100, so a very small
      // positive duration such as 0.001 finishes in 0.01 rather than giving a huge rate.
      array[idx].fadeRate = 1f / Mathf.Max(0.01f, duration);
      // Every sampler starts at fade 0, so its first frame still shows the values it is blending
      // away from.
      array[idx].fade = 0f;
      // importance grows by one with each added sampler, so a newer sampler always ranks above
      // every older one. The pre-increment means the first sampler after maxImportance 0 gets 1.
      array[idx].importance = ++maxImportance;

      // flags that were not controlled before
      var fadeout = ~controlling & flags;

      // we're ready for start
      interpolating |= flags;
      // fadeout must be computed before this line. Once controlling takes this call's flags,
      // ~controlling & flags is always zero, and the else branch that snaps newly controlled
      // settings would never run.
      controlling |= flags;

      // <target flags> → <mod flags>
      if (fadeout == ModFlags.None)
      {
        // Here every flag in this call was already controlled, so only target changes, and current
        // keeps its present values to blend from. Every flag checked in this branch must also be
        // checked in the else branch below; a flag missing from either one leaves that setting's
        // target stale on one path.
        if ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
        {
          // The whole nested value is copied field by field (i, j, k, l, each with a and b, each
          // with x, y and z), so the target matches the mod in every component.
          target.cloud_ColorVariance.i.a.x = mod.cloud_ColorVariance.i.a.x;
          // Each line writes a different field of target, so the order of these 24 lines has no
          // effect on the result. What matters is that the list names every component: a float
          // left out would keep whatever value an earlier call gave it while its neighbours moved
          // to the new mod.
          target.cloud_ColorVariance.i.a.y = mod.cloud_ColorVariance.i.a.y;
          target.cloud_ColorVariance.i.a.z = mod.cloud_ColorVariance.i.a.z;
          target.cloud_ColorVariance.i.b.x = mod.cloud_ColorVariance.i.b.x;
          target.cloud_ColorVariance.i.b.y = mod.cloud_ColorVariance.i.b.y;
          target.cloud_ColorVariance.i.b.z = mod.cloud_ColorVariance.i.b.z;
          // Group j begins here. Each group holds two halves, a and b, of three floats, so groups
          // i to l give 4 × 2 × 3 = 24 writes. Every colour variance block in this method, in both
          // branches, uses that same count.
          target.cloud_ColorVariance.j.a.x = mod.cloud_ColorVariance.j.a.x;
          target.cloud_ColorVariance.j.a.y = mod.cloud_ColorVariance.j.a.y;
          target.cloud_ColorVariance.j.a.z = mod.cloud_ColorVariance.j.a.z;
          target.cloud_ColorVariance.j.b.x = mod.cloud_ColorVariance.j.b.x;
          target.cloud_ColorVariance.j.b.y = mod.cloud_ColorVariance.j.b.y;
          target.cloud_ColorVariance.j.b.z = mod.cloud_ColorVariance.j.b.z;
          target.cloud_ColorVariance.k.a.x = mod.cloud_ColorVariance.k.a.x;
          target.cloud_ColorVariance.k.a.y = mod.cloud_ColorVariance.k.a.y;
          target.cloud_ColorVariance.k.a.z = mod.cloud_ColorVariance.k.a.z;
          target.cloud_ColorVariance.k.b.x = mod.cloud_ColorVariance.k.b.x;
          target.cloud_ColorVariance.k.b.y = mod.cloud_ColorVariance.k.b.y;
          target.cloud_ColorVariance.k.b.z = mod.cloud_ColorVariance.k.b.z;
          // The values are copied with no clamping or check, so whatever the mod holds, negative
          // or large, reaches target unchanged. This method applies no limits to any setting it
          // copies.
          target.cloud_ColorVariance.l.a.x = mod.cloud_ColorVariance.l.a.x;
          target.cloud_ColorVariance.l.a.y = mod.cloud_ColorVariance.l.a.y;
          target.cloud_ColorVariance.l.a.z = mod.cloud_ColorVariance.l.a.z;
          target.cloud_ColorVariance.l.b.x = mod.cloud_ColorVariance.l.b.x;
          target.cloud_ColorVariance.l.b.y = mod.cloud_ColorVariance.l.b.y;
          target.cloud_ColorVariance.l.b.z = mod.cloud_ColorVariance.l.b.z;
        }
        // The test (flags & X) == X holds only when every bit of X is present in flags, so a
        // setting is written only when the call names it. Settings the call does not name keep in
        // target whatever values earlier calls left there, even though the full mod was copied
        // into the sampler slot.
        if ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
        {
          // target is shared by every sampler, so these writes replace whatever an older call put
          // here for near colour variance. That older call's sampler also lost this flag from its
          // activeFlags in the loop above, so no slot below idx still lists it.
          target.cloud_NearColorVariance.i.a.x = mod.cloud_NearColorVariance.i.a.x;
          target.cloud_NearColorVariance.i.a.y = mod.cloud_NearColorVariance.i.a.y;
          target.cloud_NearColorVariance.i.a.z = mod.cloud_NearColorVariance.i.a.z;
          target.cloud_NearColorVariance.i.b.x = mod.cloud_NearColorVariance.i.b.x;
          target.cloud_NearColorVariance.i.b.y = mod.cloud_NearColorVariance.i.b.y;
          target.cloud_NearColorVariance.i.b.z = mod.cloud_NearColorVariance.i.b.z;
          target.cloud_NearColorVariance.j.a.x = mod.cloud_NearColorVariance.j.a.x;
          target.cloud_NearColorVariance.j.a.y = mod.cloud_NearColorVariance.j.a.y;
          target.cloud_NearColorVariance.j.a.z = mod.cloud_NearColorVariance.j.a.z;
          target.cloud_NearColorVariance.j.b.x = mod.cloud_NearColorVariance.j.b.x;
          target.cloud_NearColorVariance.j.b.y = mod.cloud_NearColorVariance.j.b.y;
          target.cloud_NearColorVariance.j.b.z = mod.cloud_NearColorVariance.j.b.z;
          target.cloud_NearColorVariance.k.a.x = mod.cloud_NearColorVariance.k.a.x;
          target.cloud_NearColorVariance.k.a.y = mod.cloud_NearColorVariance.k.a.y;
          target.cloud_NearColorVariance.k.a.z = mod.cloud_NearColorVariance.k.a.z;
          target.cloud_NearColorVariance.k.b.x = mod.cloud_NearColorVariance.k.b.x;
          target.cloud_NearColorVariance.k.b.y = mod.cloud_NearColorVariance.k.b.y;
          target.cloud_NearColorVariance.k.b.z = mod.cloud_NearColorVariance.k.b.z;
          target.cloud_NearColorVariance.l.a.x = mod.cloud_NearColorVariance.l.a.x;
          target.cloud_NearColorVariance.l.a.y = mod.cloud_NearColorVariance.l.a.y;
          target.cloud_NearColorVariance.l.a.z = mod.cloud_NearColorVariance.l.a.z;
          target.cloud_NearColorVariance.l.b.x = mod.cloud_NearColorVariance.l.b.x;
          target.cloud_NearColorVariance.l.b.y = mod.cloud_NearColorVariance.l.b.y;
          target.cloud_NearColorVariance.l.b.z = mod.cloud_NearColorVariance.l.b.z;
        }
        // Each block tests its own flag and writes only its own setting, so a call naming several
        // settings runs several blocks, and the order of the blocks does not change the result.
        // Example: flags holding fog and day scattering run this block and the next one and skip
        // the others in this branch.
        if ((flags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
        {
          // Fog has four groups a to d of six components, x, y, z, w, u and v, and all 24 are
          // copied.
          target.weather_Fog.a.x = mod.weather_Fog.a.x;
          // The fog snapping block and the fog target-only block in the else branch copy these
          // same 24 fields. All three lists must name the same ones, or fog could end with
          // different values depending on which path a call took.
          target.weather_Fog.a.y = mod.weather_Fog.a.y;
          target.weather_Fog.a.z = mod.weather_Fog.a.z;
          target.weather_Fog.a.w = mod.weather_Fog.a.w;
          target.weather_Fog.a.u = mod.weather_Fog.a.u;
          target.weather_Fog.a.v = mod.weather_Fog.a.v;
          target.weather_Fog.b.x = mod.weather_Fog.b.x;
          target.weather_Fog.b.y = mod.weather_Fog.b.y;
          target.weather_Fog.b.z = mod.weather_Fog.b.z;
          target.weather_Fog.b.w = mod.weather_Fog.b.w;
          target.weather_Fog.b.u = mod.weather_Fog.b.u;
          target.weather_Fog.b.v = mod.weather_Fog.b.v;
          target.weather_Fog.c.x = mod.weather_Fog.c.x;
          target.weather_Fog.c.y = mod.weather_Fog.c.y;
          target.weather_Fog.c.z = mod.weather_Fog.c.z;
          target.weather_Fog.c.w = mod.weather_Fog.c.w;
          target.weather_Fog.c.u = mod.weather_Fog.c.u;
          target.weather_Fog.c.v = mod.weather_Fog.c.v;
          // Group d is the last of the four. Nothing between the first and the last fog write
          // reads target, so no half-written fog state is seen inside this method.
          target.weather_Fog.d.x = mod.weather_Fog.d.x;
          target.weather_Fog.d.y = mod.weather_Fog.d.y;
          target.weather_Fog.d.z = mod.weather_Fog.d.z;
          target.weather_Fog.d.w = mod.weather_Fog.d.w;
          target.weather_Fog.d.u = mod.weather_Fog.d.u;
          target.weather_Fog.d.v = mod.weather_Fog.d.v;
        }
        // Day and night scattering are separate flags with separate blocks. A call naming only the
        // day one leaves the night scattering target untouched, and the reverse holds too, even
        // though both share the same 20-float shape.
        if ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
        {
          // Scattering has four groups of five components, x to u, and all 20 are copied.
          target.daySky_Scattering.a.x = mod.daySky_Scattering.a.x;
          target.daySky_Scattering.a.y = mod.daySky_Scattering.a.y;
          target.daySky_Scattering.a.z = mod.daySky_Scattering.a.z;
          target.daySky_Scattering.a.w = mod.daySky_Scattering.a.w;
          target.daySky_Scattering.a.u = mod.daySky_Scattering.a.u;
          target.daySky_Scattering.b.x = mod.daySky_Scattering.b.x;
          target.daySky_Scattering.b.y = mod.daySky_Scattering.b.y;
          target.daySky_Scattering.b.z = mod.daySky_Scattering.b.z;
          target.daySky_Scattering.b.w = mod.daySky_Scattering.b.w;
          target.daySky_Scattering.b.u = mod.daySky_Scattering.b.u;
          target.daySky_Scattering.c.x = mod.daySky_Scattering.c.x;
          target.daySky_Scattering.c.y = mod.daySky_Scattering.c.y;
          target.daySky_Scattering.c.z = mod.daySky_Scattering.c.z;
          target.daySky_Scattering.c.w = mod.daySky_Scattering.c.w;
          target.daySky_Scattering.c.u = mod.daySky_Scattering.c.u;
          target.daySky_Scattering.d.x = mod.daySky_Scattering.d.x;
          target.daySky_Scattering.d.y = mod.daySky_Scattering.d.y;
          target.daySky_Scattering.d.z = mod.daySky_Scattering.d.z;
          target.daySky_Scattering.d.w = mod.daySky_Scattering.d.w;
          target.daySky_Scattering.d.u = mod.daySky_Scattering.d.u;
        }
        // Night scattering mirrors the day block: groups a to d, five floats each, 20 writes. Both
        // lists are written out by hand, so a change to the scattering layout has to be made here,
        // in the day block and in the four matching blocks of the else branch.
        if ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
        {
          target.nightSky_Scattering.a.x = mod.nightSky_Scattering.a.x;
          target.nightSky_Scattering.a.y = mod.nightSky_Scattering.a.y;
          target.nightSky_Scattering.a.z = mod.nightSky_Scattering.a.z;
          target.nightSky_Scattering.a.w = mod.nightSky_Scattering.a.w;
          target.nightSky_Scattering.a.u = mod.nightSky_Scattering.a.u;
          target.nightSky_Scattering.b.x = mod.nightSky_Scattering.b.x;
          target.nightSky_Scattering.b.y = mod.nightSky_Scattering.b.y;
          target.nightSky_Scattering.b.z = mod.nightSky_Scattering.b.z;
          target.nightSky_Scattering.b.w = mod.nightSky_Scattering.b.w;
          target.nightSky_Scattering.b.u = mod.nightSky_Scattering.b.u;
          target.nightSky_Scattering.c.x = mod.nightSky_Scattering.c.x;
          target.nightSky_Scattering.c.y = mod.nightSky_Scattering.c.y;
          target.nightSky_Scattering.c.z = mod.nightSky_Scattering.c.z;
          target.nightSky_Scattering.c.w = mod.nightSky_Scattering.c.w;
          target.nightSky_Scattering.c.u = mod.nightSky_Scattering.c.u;
          target.nightSky_Scattering.d.x = mod.nightSky_Scattering.d.x;
          target.nightSky_Scattering.d.y = mod.nightSky_Scattering.d.y;
          target.nightSky_Scattering.d.z = mod.nightSky_Scattering.d.z;
          target.nightSky_Scattering.d.w = mod.nightSky_Scattering.d.w;
          target.nightSky_Scattering.d.u = mod.nightSky_Scattering.d.u;
        }
        // Past the early return, mod is only read in this method and never written, even though it
        // arrives by ref. target and array[idx].interp both take their values from it, so they
        // agree on every component written for the named settings when the call returns.
        if ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
        {
          // Light intensity has four groups of four components, x to w, and all 16 are copied.
          target.daySky_LightIntensity.a.x = mod.daySky_LightIntensity.a.x;
          target.daySky_LightIntensity.a.y = mod.daySky_LightIntensity.a.y;
          target.daySky_LightIntensity.a.z = mod.daySky_LightIntensity.a.z;
          target.daySky_LightIntensity.a.w = mod.daySky_LightIntensity.a.w;
          target.daySky_LightIntensity.b.x = mod.daySky_LightIntensity.b.x;
          target.daySky_LightIntensity.b.y = mod.daySky_LightIntensity.b.y;
          target.daySky_LightIntensity.b.z = mod.daySky_LightIntensity.b.z;
          target.daySky_LightIntensity.b.w = mod.daySky_LightIntensity.b.w;
          target.daySky_LightIntensity.c.x = mod.daySky_LightIntensity.c.x;
          target.daySky_LightIntensity.c.y = mod.daySky_LightIntensity.c.y;
          target.daySky_LightIntensity.c.z = mod.daySky_LightIntensity.c.z;
          target.daySky_LightIntensity.c.w = mod.daySky_LightIntensity.c.w;
          target.daySky_LightIntensity.d.x = mod.daySky_LightIntensity.d.x;
          target.daySky_LightIntensity.d.y = mod.daySky_LightIntensity.d.y;
          target.daySky_LightIntensity.d.z = mod.daySky_LightIntensity.d.z;
          target.daySky_LightIntensity.d.w = mod.daySky_LightIntensity.d.w;
        }
        // Night light intensity has the same 16 floats as the day block, four groups of x, y, z
        // and w, under its own flag. Day and night intensity can therefore be faded by different
        // calls, each with its own sampler and fade rate.
        if ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
        {
          target.nightSky_LightIntensity.a.x = mod.nightSky_LightIntensity.a.x;
          target.nightSky_LightIntensity.a.y = mod.nightSky_LightIntensity.a.y;
          target.nightSky_LightIntensity.a.z = mod.nightSky_LightIntensity.a.z;
          target.nightSky_LightIntensity.a.w = mod.nightSky_LightIntensity.a.w;
          target.nightSky_LightIntensity.b.x = mod.nightSky_LightIntensity.b.x;
          target.nightSky_LightIntensity.b.y = mod.nightSky_LightIntensity.b.y;
          target.nightSky_LightIntensity.b.z = mod.nightSky_LightIntensity.b.z;
          target.nightSky_LightIntensity.b.w = mod.nightSky_LightIntensity.b.w;
          target.nightSky_LightIntensity.c.x = mod.nightSky_LightIntensity.c.x;
          target.nightSky_LightIntensity.c.y = mod.nightSky_LightIntensity.c.y;
          target.nightSky_LightIntensity.c.z = mod.nightSky_LightIntensity.c.z;
          target.nightSky_LightIntensity.c.w = mod.nightSky_LightIntensity.c.w;
          target.nightSky_LightIntensity.d.x = mod.nightSky_LightIntensity.d.x;
          target.nightSky_LightIntensity.d.y = mod.nightSky_LightIntensity.d.y;
          target.nightSky_LightIntensity.d.z = mod.nightSky_LightIntensity.d.z;
          target.nightSky_LightIntensity.d.w = mod.nightSky_LightIntensity.d.w;
        }
        // Ambient intensity shares the four-by-four shape of the light intensity settings but is
        // one sky-wide flag with no day and night pair. A single call naming it sets all 16 of its
        // target floats.
        if ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
        {
          target.sky_ambientIntensity.a.x = mod.sky_ambientIntensity.a.x;
          target.sky_ambientIntensity.a.y = mod.sky_ambientIntensity.a.y;
          target.sky_ambientIntensity.a.z = mod.sky_ambientIntensity.a.z;
          target.sky_ambientIntensity.a.w = mod.sky_ambientIntensity.a.w;
          target.sky_ambientIntensity.b.x = mod.sky_ambientIntensity.b.x;
          target.sky_ambientIntensity.b.y = mod.sky_ambientIntensity.b.y;
          target.sky_ambientIntensity.b.z = mod.sky_ambientIntensity.b.z;
          target.sky_ambientIntensity.b.w = mod.sky_ambientIntensity.b.w;
          target.sky_ambientIntensity.c.x = mod.sky_ambientIntensity.c.x;
          target.sky_ambientIntensity.c.y = mod.sky_ambientIntensity.c.y;
          target.sky_ambientIntensity.c.z = mod.sky_ambientIntensity.c.z;
          target.sky_ambientIntensity.c.w = mod.sky_ambientIntensity.c.w;
          target.sky_ambientIntensity.d.x = mod.sky_ambientIntensity.d.x;
          target.sky_ambientIntensity.d.y = mod.sky_ambientIntensity.d.y;
          target.sky_ambientIntensity.d.z = mod.sky_ambientIntensity.d.z;
          target.sky_ambientIntensity.d.w = mod.sky_ambientIntensity.d.w;
        }
        // Near cloud speed and cloud speed, the next block, are different flags with the same
        // 12-float layout. Naming one leaves the other's target floats as they were, and the two
        // can be faded by separate calls with separate durations.
        if ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
        {
          // Speed, light frequency and radii settings have four groups of three components, x to
          // z, so 12 values each.
          target.cloud_NearSpeed.a.x = mod.cloud_NearSpeed.a.x;
          target.cloud_NearSpeed.a.y = mod.cloud_NearSpeed.a.y;
          target.cloud_NearSpeed.a.z = mod.cloud_NearSpeed.a.z;
          target.cloud_NearSpeed.b.x = mod.cloud_NearSpeed.b.x;
          target.cloud_NearSpeed.b.y = mod.cloud_NearSpeed.b.y;
          target.cloud_NearSpeed.b.z = mod.cloud_NearSpeed.b.z;
          target.cloud_NearSpeed.c.x = mod.cloud_NearSpeed.c.x;
          target.cloud_NearSpeed.c.y = mod.cloud_NearSpeed.c.y;
          target.cloud_NearSpeed.c.z = mod.cloud_NearSpeed.c.z;
          target.cloud_NearSpeed.d.x = mod.cloud_NearSpeed.d.x;
          target.cloud_NearSpeed.d.y = mod.cloud_NearSpeed.d.y;
          target.cloud_NearSpeed.d.z = mod.cloud_NearSpeed.d.z;
        }
        // Example: flags naming both speed settings run this block and the one above and write 24
        // floats, 12 each. Naming neither skips both and writes nothing for cloud speed.
        if ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
        {
          target.cloud_Speed.a.x = mod.cloud_Speed.a.x;
          target.cloud_Speed.a.y = mod.cloud_Speed.a.y;
          target.cloud_Speed.a.z = mod.cloud_Speed.a.z;
          target.cloud_Speed.b.x = mod.cloud_Speed.b.x;
          target.cloud_Speed.b.y = mod.cloud_Speed.b.y;
          target.cloud_Speed.b.z = mod.cloud_Speed.b.z;
          target.cloud_Speed.c.x = mod.cloud_Speed.c.x;
          target.cloud_Speed.c.y = mod.cloud_Speed.c.y;
          target.cloud_Speed.c.z = mod.cloud_Speed.c.z;
          target.cloud_Speed.d.x = mod.cloud_Speed.d.x;
          target.cloud_Speed.d.y = mod.cloud_Speed.d.y;
          target.cloud_Speed.d.z = mod.cloud_Speed.d.z;
        }
        // Light frequencies and radii each come as a day flag and a night flag. That gives four
        // more 12-float blocks, from here down to the night radii block.
        if ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
        {
          target.daySky_LightFrequencies.a.x = mod.daySky_LightFrequencies.a.x;
          target.daySky_LightFrequencies.a.y = mod.daySky_LightFrequencies.a.y;
          target.daySky_LightFrequencies.a.z = mod.daySky_LightFrequencies.a.z;
          target.daySky_LightFrequencies.b.x = mod.daySky_LightFrequencies.b.x;
          target.daySky_LightFrequencies.b.y = mod.daySky_LightFrequencies.b.y;
          target.daySky_LightFrequencies.b.z = mod.daySky_LightFrequencies.b.z;
          target.daySky_LightFrequencies.c.x = mod.daySky_LightFrequencies.c.x;
          target.daySky_LightFrequencies.c.y = mod.daySky_LightFrequencies.c.y;
          target.daySky_LightFrequencies.c.z = mod.daySky_LightFrequencies.c.z;
          target.daySky_LightFrequencies.d.x = mod.daySky_LightFrequencies.d.x;
          target.daySky_LightFrequencies.d.y = mod.daySky_LightFrequencies.d.y;
          target.daySky_LightFrequencies.d.z = mod.daySky_LightFrequencies.d.z;
        }
        // Duration plays no part in what these blocks write. target gets the mod's values in full
        // whatever the duration; duration only sets the sampler's fadeRate further up.
        if ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
        {
          target.daySky_Radii.a.x = mod.daySky_Radii.a.x;
          target.daySky_Radii.a.y = mod.daySky_Radii.a.y;
          target.daySky_Radii.a.z = mod.daySky_Radii.a.z;
          target.daySky_Radii.b.x = mod.daySky_Radii.b.x;
          target.daySky_Radii.b.y = mod.daySky_Radii.b.y;
          target.daySky_Radii.b.z = mod.daySky_Radii.b.z;
          target.daySky_Radii.c.x = mod.daySky_Radii.c.x;
          target.daySky_Radii.c.y = mod.daySky_Radii.c.y;
          target.daySky_Radii.c.z = mod.daySky_Radii.c.z;
          target.daySky_Radii.d.x = mod.daySky_Radii.d.x;
          target.daySky_Radii.d.y = mod.daySky_Radii.d.y;
          target.daySky_Radii.d.z = mod.daySky_Radii.d.z;
        }
        // Night light frequencies are the counterpart of the day block above: 12 floats, written
        // only when their own flag is named.
        if ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
        {
          target.nightSky_LightFrequencies.a.x = mod.nightSky_LightFrequencies.a.x;
          target.nightSky_LightFrequencies.a.y = mod.nightSky_LightFrequencies.a.y;
          target.nightSky_LightFrequencies.a.z = mod.nightSky_LightFrequencies.a.z;
          target.nightSky_LightFrequencies.b.x = mod.nightSky_LightFrequencies.b.x;
          target.nightSky_LightFrequencies.b.y = mod.nightSky_LightFrequencies.b.y;
          target.nightSky_LightFrequencies.b.z = mod.nightSky_LightFrequencies.b.z;
          target.nightSky_LightFrequencies.c.x = mod.nightSky_LightFrequencies.c.x;
          target.nightSky_LightFrequencies.c.y = mod.nightSky_LightFrequencies.c.y;
          target.nightSky_LightFrequencies.c.z = mod.nightSky_LightFrequencies.c.z;
          target.nightSky_LightFrequencies.d.x = mod.nightSky_LightFrequencies.d.x;
          target.nightSky_LightFrequencies.d.y = mod.nightSky_LightFrequencies.d.y;
          target.nightSky_LightFrequencies.d.z = mod.nightSky_LightFrequencies.d.z;
        }
        // Night radii close the 12-float settings. The settings below store four time-of-day
        // values, four x values, or a single x.
        if ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
        {
          target.nightSky_Radii.a.x = mod.nightSky_Radii.a.x;
          target.nightSky_Radii.a.y = mod.nightSky_Radii.a.y;
          target.nightSky_Radii.a.z = mod.nightSky_Radii.a.z;
          target.nightSky_Radii.b.x = mod.nightSky_Radii.b.x;
          target.nightSky_Radii.b.y = mod.nightSky_Radii.b.y;
          target.nightSky_Radii.b.z = mod.nightSky_Radii.b.z;
          target.nightSky_Radii.c.x = mod.nightSky_Radii.c.x;
          target.nightSky_Radii.c.y = mod.nightSky_Radii.c.y;
          target.nightSky_Radii.c.z = mod.nightSky_Radii.c.z;
          target.nightSky_Radii.d.x = mod.nightSky_Radii.d.x;
          target.nightSky_Radii.d.y = mod.nightSky_Radii.d.y;
          target.nightSky_Radii.d.z = mod.nightSky_Radii.d.z;
        }
        // These settings have no nested groups, so each block is four plain float copies. A
        // setting written here changes all four times of day in target at once; a call cannot
        // replace only the noon value.
        if ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
        {
          // Cover, glow, precipitation, view distance and moon size hold one value for each of
          // four times of day, and all four are copied.
          target.cloud_Cover.morning = mod.cloud_Cover.morning;
          target.cloud_Cover.noon = mod.cloud_Cover.noon;
          target.cloud_Cover.afternoon = mod.cloud_Cover.afternoon;
          target.cloud_Cover.midnight = mod.cloud_Cover.midnight;
        }
        // Glow variance is a separate flag from the colour variance blocks at the top. Fading
        // colour and glow together needs both flags in the same call, or two calls.
        if ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
        {
          target.cloud_GlowVariance.morning = mod.cloud_GlowVariance.morning;
          target.cloud_GlowVariance.noon = mod.cloud_GlowVariance.noon;
          target.cloud_GlowVariance.afternoon = mod.cloud_GlowVariance.afternoon;
          target.cloud_GlowVariance.midnight = mod.cloud_GlowVariance.midnight;
        }
        // Near cover is its own flag, apart from cloud_Cover above and rainCloud_Cover below, so
        // each of the three cover settings is written only when its own flag is named.
        if ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
        {
          target.cloud_NearCover.morning = mod.cloud_NearCover.morning;
          target.cloud_NearCover.noon = mod.cloud_NearCover.noon;
          target.cloud_NearCover.afternoon = mod.cloud_NearCover.afternoon;
          target.cloud_NearCover.midnight = mod.cloud_NearCover.midnight;
        }
        // Near glow variance pairs with glow variance in the same way near colour variance pairs
        // with colour variance: the same layout under a separate flag.
        if ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
        {
          target.cloud_NearGlowVariance.morning = mod.cloud_NearGlowVariance.morning;
          target.cloud_NearGlowVariance.noon = mod.cloud_NearGlowVariance.noon;
          target.cloud_NearGlowVariance.afternoon = mod.cloud_NearGlowVariance.afternoon;
          target.cloud_NearGlowVariance.midnight = mod.cloud_NearGlowVariance.midnight;
        }
        // Example: flags holding cloud_NearPrecipitationLevel and cloud_PrecipitationLevel run
        // this block and the one two blocks below, writing eight floats in all, four per setting.
        // The near view distance block between them runs only if its own flag is named too.
        if ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
        {
          target.cloud_NearPrecipitationLevel.morning = mod.cloud_NearPrecipitationLevel.morning;
          target.cloud_NearPrecipitationLevel.noon = mod.cloud_NearPrecipitationLevel.noon;
          target.cloud_NearPrecipitationLevel.afternoon = mod.cloud_NearPrecipitationLevel.afternoon;
          target.cloud_NearPrecipitationLevel.midnight = mod.cloud_NearPrecipitationLevel.midnight;
        }
        if ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
        {
          target.cloud_NearViewDistance.morning = mod.cloud_NearViewDistance.morning;
          target.cloud_NearViewDistance.noon = mod.cloud_NearViewDistance.noon;
          target.cloud_NearViewDistance.afternoon = mod.cloud_NearViewDistance.afternoon;
          target.cloud_NearViewDistance.midnight = mod.cloud_NearViewDistance.midnight;
        }
        if ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
        {
          target.cloud_PrecipitationLevel.morning = mod.cloud_PrecipitationLevel.morning;
          target.cloud_PrecipitationLevel.noon = mod.cloud_PrecipitationLevel.noon;
          target.cloud_PrecipitationLevel.afternoon = mod.cloud_PrecipitationLevel.afternoon;
          target.cloud_PrecipitationLevel.midnight = mod.cloud_PrecipitationLevel.midnight;
        }
        // Cloud view distance, like near view distance above, writes all four times of day.
        // Neither block reads the other, so their targets can differ.
        if ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
        {
          target.cloud_ViewDistance.morning = mod.cloud_ViewDistance.morning;
          target.cloud_ViewDistance.noon = mod.cloud_ViewDistance.noon;
          target.cloud_ViewDistance.afternoon = mod.cloud_ViewDistance.afternoon;
          target.cloud_ViewDistance.midnight = mod.cloud_ViewDistance.midnight;
        }
        // A call naming brightness but not intensity changes only these four floats and leaves the
        // 16 day light intensity floats in target as they were.
        if ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
        {
          // Only the x component of each of the four groups is copied for light brightness. Any
          // other components of target stay as they were.
          target.daySky_LightBrightness.a.x = mod.daySky_LightBrightness.a.x;
          target.daySky_LightBrightness.b.x = mod.daySky_LightBrightness.b.x;
          target.daySky_LightBrightness.c.x = mod.daySky_LightBrightness.c.x;
          target.daySky_LightBrightness.d.x = mod.daySky_LightBrightness.d.x;
        }
        // Moon size sits between the day and night brightness blocks but has no link to them. Its
        // four time-of-day values are copied whenever its flag is named.
        if ((flags & ModFlags.moon_Size) == ModFlags.moon_Size)
        {
          target.moon_Size.morning = mod.moon_Size.morning;
          target.moon_Size.noon = mod.moon_Size.noon;
          target.moon_Size.afternoon = mod.moon_Size.afternoon;
          target.moon_Size.midnight = mod.moon_Size.midnight;
        }
        // Night brightness follows the day brightness pattern: one x per group, four writes.
        if ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
        {
          target.nightSky_LightBrightness.a.x = mod.nightSky_LightBrightness.a.x;
          target.nightSky_LightBrightness.b.x = mod.nightSky_LightBrightness.b.x;
          target.nightSky_LightBrightness.c.x = mod.nightSky_LightBrightness.c.x;
          target.nightSky_LightBrightness.d.x = mod.nightSky_LightBrightness.d.x;
        }
        // Rain cloud cover is a flag of its own, so naming cloud_Cover does not reach this block,
        // and the reverse.
        if ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
        {
          target.rainCloud_Cover.morning = mod.rainCloud_Cover.morning;
          target.rainCloud_Cover.noon = mod.rainCloud_Cover.noon;
          target.rainCloud_Cover.afternoon = mod.rainCloud_Cover.afternoon;
          target.rainCloud_Cover.midnight = mod.rainCloud_Cover.midnight;
        }
        // The four weather levels are the last settings checked. Flags holding only weather bits
        // skip every block above and write at most four floats in this branch.
        if ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
        {
          // Each weather level holds a single x value.
          target.weather_DropletLevel.x = mod.weather_DropletLevel.x;
        }
        // Heavy rain and light rain, two blocks on, are separate flags, so one rain level can fade
        // while the other keeps its target.
        if ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
        {
          target.weather_HeavyRainLevel.x = mod.weather_HeavyRainLevel.x;
        }
        // Lightning frequency is one float, like the rain levels, and is copied only when named.
        if ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
        {
          target.weather_LightningFrequency.x = mod.weather_LightningFrequency.x;
        }
        // This is the last block of the first branch. When it is done the method returns with
        // current unchanged for every setting, since no line in this branch writes current.
        if ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
        {
          target.weather_LightRainLevel.x = mod.weather_LightRainLevel.x;
        }
      }
      // <target flags> ↔ <mod flags>
      else
      {
        // At least one flag in this call was not controlled before. For each such setting there is
        // no earlier value to fade from, so it is snapped. Settings that were already controlled
        // fade as in the branch above.
        if ((flags & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
        {
          // This flag was not controlled before this call. Writing both current and target to the
          // mod makes the setting appear at its new value at once, instead of blending from a
          // current value that nothing was keeping up to date.
          if ((fadeout & ModFlags.cloud_ColorVariance) == ModFlags.cloud_ColorVariance)
          {
            // In the chained assignment, the mod value goes into target first and that same value
            // then goes into current. Both end up equal to the mod.
            current.cloud_ColorVariance.i.a.x = target.cloud_ColorVariance.i.a.x = mod.cloud_ColorVariance.i.a.x;
            // The snapping path copies the same 24 floats as the target-only path below. The two
            // paths differ only in whether current is written, so their field lists have to stay
            // identical.
            current.cloud_ColorVariance.i.a.y = target.cloud_ColorVariance.i.a.y = mod.cloud_ColorVariance.i.a.y;
            current.cloud_ColorVariance.i.a.z = target.cloud_ColorVariance.i.a.z = mod.cloud_ColorVariance.i.a.z;
            current.cloud_ColorVariance.i.b.x = target.cloud_ColorVariance.i.b.x = mod.cloud_ColorVariance.i.b.x;
            current.cloud_ColorVariance.i.b.y = target.cloud_ColorVariance.i.b.y = mod.cloud_ColorVariance.i.b.y;
            current.cloud_ColorVariance.i.b.z = target.cloud_ColorVariance.i.b.z = mod.cloud_ColorVariance.i.b.z;
            // Example: a mod value of 0.4 here leaves both target and current at 0.4, so any blend
            // between the two yields 0.4, whatever the fade has reached.
            current.cloud_ColorVariance.j.a.x = target.cloud_ColorVariance.j.a.x = mod.cloud_ColorVariance.j.a.x;
            current.cloud_ColorVariance.j.a.y = target.cloud_ColorVariance.j.a.y = mod.cloud_ColorVariance.j.a.y;
            current.cloud_ColorVariance.j.a.z = target.cloud_ColorVariance.j.a.z = mod.cloud_ColorVariance.j.a.z;
            current.cloud_ColorVariance.j.b.x = target.cloud_ColorVariance.j.b.x = mod.cloud_ColorVariance.j.b.x;
            current.cloud_ColorVariance.j.b.y = target.cloud_ColorVariance.j.b.y = mod.cloud_ColorVariance.j.b.y;
            current.cloud_ColorVariance.j.b.z = target.cloud_ColorVariance.j.b.z = mod.cloud_ColorVariance.j.b.z;
            current.cloud_ColorVariance.k.a.x = target.cloud_ColorVariance.k.a.x = mod.cloud_ColorVariance.k.a.x;
            current.cloud_ColorVariance.k.a.y = target.cloud_ColorVariance.k.a.y = mod.cloud_ColorVariance.k.a.y;
            current.cloud_ColorVariance.k.a.z = target.cloud_ColorVariance.k.a.z = mod.cloud_ColorVariance.k.a.z;
            current.cloud_ColorVariance.k.b.x = target.cloud_ColorVariance.k.b.x = mod.cloud_ColorVariance.k.b.x;
            current.cloud_ColorVariance.k.b.y = target.cloud_ColorVariance.k.b.y = mod.cloud_ColorVariance.k.b.y;
            current.cloud_ColorVariance.k.b.z = target.cloud_ColorVariance.k.b.z = mod.cloud_ColorVariance.k.b.z;
            current.cloud_ColorVariance.l.a.x = target.cloud_ColorVariance.l.a.x = mod.cloud_ColorVariance.l.a.x;
            current.cloud_ColorVariance.l.a.y = target.cloud_ColorVariance.l.a.y = mod.cloud_ColorVariance.l.a.y;
            current.cloud_ColorVariance.l.a.z = target.cloud_ColorVariance.l.a.z = mod.cloud_ColorVariance.l.a.z;
            current.cloud_ColorVariance.l.b.x = target.cloud_ColorVariance.l.b.x = mod.cloud_ColorVariance.l.b.x;
            current.cloud_ColorVariance.l.b.y = target.cloud_ColorVariance.l.b.y = mod.cloud_ColorVariance.l.b.y;
            current.cloud_ColorVariance.l.b.z = target.cloud_ColorVariance.l.b.z = mod.cloud_ColorVariance.l.b.z;
          }
          else
          {
            // This flag was already controlled, so only target moves, and current blends toward it
            // over the duration.
            target.cloud_ColorVariance.i.a.x = mod.cloud_ColorVariance.i.a.x;
            // current is left out here because this setting was controlled before the call.
            // Overwriting current would make the setting jump to the new value instead of moving
            // toward it from where it stood.
            target.cloud_ColorVariance.i.a.y = mod.cloud_ColorVariance.i.a.y;
            target.cloud_ColorVariance.i.a.z = mod.cloud_ColorVariance.i.a.z;
            target.cloud_ColorVariance.i.b.x = mod.cloud_ColorVariance.i.b.x;
            target.cloud_ColorVariance.i.b.y = mod.cloud_ColorVariance.i.b.y;
            target.cloud_ColorVariance.i.b.z = mod.cloud_ColorVariance.i.b.z;
            target.cloud_ColorVariance.j.a.x = mod.cloud_ColorVariance.j.a.x;
            target.cloud_ColorVariance.j.a.y = mod.cloud_ColorVariance.j.a.y;
            target.cloud_ColorVariance.j.a.z = mod.cloud_ColorVariance.j.a.z;
            target.cloud_ColorVariance.j.b.x = mod.cloud_ColorVariance.j.b.x;
            target.cloud_ColorVariance.j.b.y = mod.cloud_ColorVariance.j.b.y;
            target.cloud_ColorVariance.j.b.z = mod.cloud_ColorVariance.j.b.z;
            target.cloud_ColorVariance.k.a.x = mod.cloud_ColorVariance.k.a.x;
            target.cloud_ColorVariance.k.a.y = mod.cloud_ColorVariance.k.a.y;
            target.cloud_ColorVariance.k.a.z = mod.cloud_ColorVariance.k.a.z;
            target.cloud_ColorVariance.k.b.x = mod.cloud_ColorVariance.k.b.x;
            target.cloud_ColorVariance.k.b.y = mod.cloud_ColorVariance.k.b.y;
            target.cloud_ColorVariance.k.b.z = mod.cloud_ColorVariance.k.b.z;
            target.cloud_ColorVariance.l.a.x = mod.cloud_ColorVariance.l.a.x;
            target.cloud_ColorVariance.l.a.y = mod.cloud_ColorVariance.l.a.y;
            target.cloud_ColorVariance.l.a.z = mod.cloud_ColorVariance.l.a.z;
            target.cloud_ColorVariance.l.b.x = mod.cloud_ColorVariance.l.b.x;
            target.cloud_ColorVariance.l.b.y = mod.cloud_ColorVariance.l.b.y;
            target.cloud_ColorVariance.l.b.z = mod.cloud_ColorVariance.l.b.z;
          }
        }
        // Reaching this branch means at least one flag in the call was controlled, since calls
        // with none go to Immediately, and at least one was not, since fadeout is not empty. So
        // the snapping and target-only paths can both run within one call, each setting choosing
        // by its own bits.
        if ((flags & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
        {
          // fadeout was masked with flags, so any setting in fadeout is also in flags. The outer
          // test picks the settings the call names, and this inner test splits them into newly
          // controlled ones, which snap, and already controlled ones, which only move target.
          if ((fadeout & ModFlags.cloud_NearColorVariance) == ModFlags.cloud_NearColorVariance)
          {
            // When this block ends, current and target hold the same 24 values for near colour
            // variance. The setting is still in the new sampler's flags, and that sampler's fade
            // still starts at 0.
            current.cloud_NearColorVariance.i.a.x = target.cloud_NearColorVariance.i.a.x = mod.cloud_NearColorVariance.i.a.x;
            current.cloud_NearColorVariance.i.a.y = target.cloud_NearColorVariance.i.a.y = mod.cloud_NearColorVariance.i.a.y;
            current.cloud_NearColorVariance.i.a.z = target.cloud_NearColorVariance.i.a.z = mod.cloud_NearColorVariance.i.a.z;
            current.cloud_NearColorVariance.i.b.x = target.cloud_NearColorVariance.i.b.x = mod.cloud_NearColorVariance.i.b.x;
            current.cloud_NearColorVariance.i.b.y = target.cloud_NearColorVariance.i.b.y = mod.cloud_NearColorVariance.i.b.y;
            current.cloud_NearColorVariance.i.b.z = target.cloud_NearColorVariance.i.b.z = mod.cloud_NearColorVariance.i.b.z;
            current.cloud_NearColorVariance.j.a.x = target.cloud_NearColorVariance.j.a.x = mod.cloud_NearColorVariance.j.a.x;
            current.cloud_NearColorVariance.j.a.y = target.cloud_NearColorVariance.j.a.y = mod.cloud_NearColorVariance.j.a.y;
            current.cloud_NearColorVariance.j.a.z = target.cloud_NearColorVariance.j.a.z = mod.cloud_NearColorVariance.j.a.z;
            current.cloud_NearColorVariance.j.b.x = target.cloud_NearColorVariance.j.b.x = mod.cloud_NearColorVariance.j.b.x;
            current.cloud_NearColorVariance.j.b.y = target.cloud_NearColorVariance.j.b.y = mod.cloud_NearColorVariance.j.b.y;
            current.cloud_NearColorVariance.j.b.z = target.cloud_NearColorVariance.j.b.z = mod.cloud_NearColorVariance.j.b.z;
            current.cloud_NearColorVariance.k.a.x = target.cloud_NearColorVariance.k.a.x = mod.cloud_NearColorVariance.k.a.x;
            current.cloud_NearColorVariance.k.a.y = target.cloud_NearColorVariance.k.a.y = mod.cloud_NearColorVariance.k.a.y;
            current.cloud_NearColorVariance.k.a.z = target.cloud_NearColorVariance.k.a.z = mod.cloud_NearColorVariance.k.a.z;
            current.cloud_NearColorVariance.k.b.x = target.cloud_NearColorVariance.k.b.x = mod.cloud_NearColorVariance.k.b.x;
            current.cloud_NearColorVariance.k.b.y = target.cloud_NearColorVariance.k.b.y = mod.cloud_NearColorVariance.k.b.y;
            current.cloud_NearColorVariance.k.b.z = target.cloud_NearColorVariance.k.b.z = mod.cloud_NearColorVariance.k.b.z;
            current.cloud_NearColorVariance.l.a.x = target.cloud_NearColorVariance.l.a.x = mod.cloud_NearColorVariance.l.a.x;
            current.cloud_NearColorVariance.l.a.y = target.cloud_NearColorVariance.l.a.y = mod.cloud_NearColorVariance.l.a.y;
            current.cloud_NearColorVariance.l.a.z = target.cloud_NearColorVariance.l.a.z = mod.cloud_NearColorVariance.l.a.z;
            current.cloud_NearColorVariance.l.b.x = target.cloud_NearColorVariance.l.b.x = mod.cloud_NearColorVariance.l.b.x;
            current.cloud_NearColorVariance.l.b.y = target.cloud_NearColorVariance.l.b.y = mod.cloud_NearColorVariance.l.b.y;
            current.cloud_NearColorVariance.l.b.z = target.cloud_NearColorVariance.l.b.z = mod.cloud_NearColorVariance.l.b.z;
          }
          else
          {
            // These target-only writes match the near colour variance block of the first branch
            // exactly, so for an already controlled setting the two branches behave alike.
            target.cloud_NearColorVariance.i.a.x = mod.cloud_NearColorVariance.i.a.x;
            target.cloud_NearColorVariance.i.a.y = mod.cloud_NearColorVariance.i.a.y;
            target.cloud_NearColorVariance.i.a.z = mod.cloud_NearColorVariance.i.a.z;
            target.cloud_NearColorVariance.i.b.x = mod.cloud_NearColorVariance.i.b.x;
            target.cloud_NearColorVariance.i.b.y = mod.cloud_NearColorVariance.i.b.y;
            target.cloud_NearColorVariance.i.b.z = mod.cloud_NearColorVariance.i.b.z;
            target.cloud_NearColorVariance.j.a.x = mod.cloud_NearColorVariance.j.a.x;
            target.cloud_NearColorVariance.j.a.y = mod.cloud_NearColorVariance.j.a.y;
            target.cloud_NearColorVariance.j.a.z = mod.cloud_NearColorVariance.j.a.z;
            target.cloud_NearColorVariance.j.b.x = mod.cloud_NearColorVariance.j.b.x;
            target.cloud_NearColorVariance.j.b.y = mod.cloud_NearColorVariance.j.b.y;
            target.cloud_NearColorVariance.j.b.z = mod.cloud_NearColorVariance.j.b.z;
            target.cloud_NearColorVariance.k.a.x = mod.cloud_NearColorVariance.k.a.x;
            target.cloud_NearColorVariance.k.a.y = mod.cloud_NearColorVariance.k.a.y;
            target.cloud_NearColorVariance.k.a.z = mod.cloud_NearColorVariance.k.a.z;
            target.cloud_NearColorVariance.k.b.x = mod.cloud_NearColorVariance.k.b.x;
            target.cloud_NearColorVariance.k.b.y = mod.cloud_NearColorVariance.k.b.y;
            target.cloud_NearColorVariance.k.b.z = mod.cloud_NearColorVariance.k.b.z;
            target.cloud_NearColorVariance.l.a.x = mod.cloud_NearColorVariance.l.a.x;
            target.cloud_NearColorVariance.l.a.y = mod.cloud_NearColorVariance.l.a.y;
            target.cloud_NearColorVariance.l.a.z = mod.cloud_NearColorVariance.l.a.z;
            target.cloud_NearColorVariance.l.b.x = mod.cloud_NearColorVariance.l.b.x;
            target.cloud_NearColorVariance.l.b.y = mod.cloud_NearColorVariance.l.b.y;
            target.cloud_NearColorVariance.l.b.z = mod.cloud_NearColorVariance.l.b.z;
          }
        }
        // Fog is decided on its own bits. In the same call fog may snap while cloud cover only
        // moves its target, or the other way round.
        if ((flags & ModFlags.weather_Fog) == ModFlags.weather_Fog)
        {
          // Example: controlling holds cloud_Cover but not weather_Fog, and a call passes
          // weather_Fog | cloud_Cover with a duration of 3. fadeout is weather_Fog, so this test
          // is true and fog snaps, while the cloud cover block further down takes its target-only
          // path. The sampler gets fadeRate 1/3 ≈ 0.333.
          if ((fadeout & ModFlags.weather_Fog) == ModFlags.weather_Fog)
          {
            // There are 24 fields, each written twice through the chained assignment, so snapping
            // fog makes 48 float stores against 24 on the target-only path.
            current.weather_Fog.a.x = target.weather_Fog.a.x = mod.weather_Fog.a.x;
            current.weather_Fog.a.y = target.weather_Fog.a.y = mod.weather_Fog.a.y;
            current.weather_Fog.a.z = target.weather_Fog.a.z = mod.weather_Fog.a.z;
            current.weather_Fog.a.w = target.weather_Fog.a.w = mod.weather_Fog.a.w;
            current.weather_Fog.a.u = target.weather_Fog.a.u = mod.weather_Fog.a.u;
            current.weather_Fog.a.v = target.weather_Fog.a.v = mod.weather_Fog.a.v;
            current.weather_Fog.b.x = target.weather_Fog.b.x = mod.weather_Fog.b.x;
            current.weather_Fog.b.y = target.weather_Fog.b.y = mod.weather_Fog.b.y;
            current.weather_Fog.b.z = target.weather_Fog.b.z = mod.weather_Fog.b.z;
            current.weather_Fog.b.w = target.weather_Fog.b.w = mod.weather_Fog.b.w;
            current.weather_Fog.b.u = target.weather_Fog.b.u = mod.weather_Fog.b.u;
            current.weather_Fog.b.v = target.weather_Fog.b.v = mod.weather_Fog.b.v;
            current.weather_Fog.c.x = target.weather_Fog.c.x = mod.weather_Fog.c.x;
            current.weather_Fog.c.y = target.weather_Fog.c.y = mod.weather_Fog.c.y;
            current.weather_Fog.c.z = target.weather_Fog.c.z = mod.weather_Fog.c.z;
            current.weather_Fog.c.w = target.weather_Fog.c.w = mod.weather_Fog.c.w;
            current.weather_Fog.c.u = target.weather_Fog.c.u = mod.weather_Fog.c.u;
            current.weather_Fog.c.v = target.weather_Fog.c.v = mod.weather_Fog.c.v;
            current.weather_Fog.d.x = target.weather_Fog.d.x = mod.weather_Fog.d.x;
            current.weather_Fog.d.y = target.weather_Fog.d.y = mod.weather_Fog.d.y;
            current.weather_Fog.d.z = target.weather_Fog.d.z = mod.weather_Fog.d.z;
            current.weather_Fog.d.w = target.weather_Fog.d.w = mod.weather_Fog.d.w;
            current.weather_Fog.d.u = target.weather_Fog.d.u = mod.weather_Fog.d.u;
            current.weather_Fog.d.v = target.weather_Fog.d.v = mod.weather_Fog.d.v;
          }
          else
          {
            // On this path fog was already controlled, so only its target moves. The fog values
            // current held before the call remain as the starting point.
            target.weather_Fog.a.x = mod.weather_Fog.a.x;
            target.weather_Fog.a.y = mod.weather_Fog.a.y;
            target.weather_Fog.a.z = mod.weather_Fog.a.z;
            target.weather_Fog.a.w = mod.weather_Fog.a.w;
            target.weather_Fog.a.u = mod.weather_Fog.a.u;
            target.weather_Fog.a.v = mod.weather_Fog.a.v;
            target.weather_Fog.b.x = mod.weather_Fog.b.x;
            target.weather_Fog.b.y = mod.weather_Fog.b.y;
            target.weather_Fog.b.z = mod.weather_Fog.b.z;
            target.weather_Fog.b.w = mod.weather_Fog.b.w;
            target.weather_Fog.b.u = mod.weather_Fog.b.u;
            target.weather_Fog.b.v = mod.weather_Fog.b.v;
            target.weather_Fog.c.x = mod.weather_Fog.c.x;
            target.weather_Fog.c.y = mod.weather_Fog.c.y;
            target.weather_Fog.c.z = mod.weather_Fog.c.z;
            target.weather_Fog.c.w = mod.weather_Fog.c.w;
            target.weather_Fog.c.u = mod.weather_Fog.c.u;
            target.weather_Fog.c.v = mod.weather_Fog.c.v;
            target.weather_Fog.d.x = mod.weather_Fog.d.x;
            target.weather_Fog.d.y = mod.weather_Fog.d.y;
            target.weather_Fog.d.z = mod.weather_Fog.d.z;
            target.weather_Fog.d.w = mod.weather_Fog.d.w;
            target.weather_Fog.d.u = mod.weather_Fog.d.u;
            target.weather_Fog.d.v = mod.weather_Fog.d.v;
          }
        }
        // Day scattering is tested separately from night scattering, so within one call one can
        // snap while the other only moves target.
        if ((flags & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
        {
          // After this call controlling includes every flag passed. While it still does, repeating
          // the same call with a positive duration finds fadeout empty and takes the first branch,
          // where day scattering only moves target.
          if ((fadeout & ModFlags.daySky_Scattering) == ModFlags.daySky_Scattering)
          {
            // The value chained into current is the one just stored in target, not a second read
            // of mod, so the two cannot differ for any of these 20 floats.
            current.daySky_Scattering.a.x = target.daySky_Scattering.a.x = mod.daySky_Scattering.a.x;
            current.daySky_Scattering.a.y = target.daySky_Scattering.a.y = mod.daySky_Scattering.a.y;
            current.daySky_Scattering.a.z = target.daySky_Scattering.a.z = mod.daySky_Scattering.a.z;
            current.daySky_Scattering.a.w = target.daySky_Scattering.a.w = mod.daySky_Scattering.a.w;
            current.daySky_Scattering.a.u = target.daySky_Scattering.a.u = mod.daySky_Scattering.a.u;
            current.daySky_Scattering.b.x = target.daySky_Scattering.b.x = mod.daySky_Scattering.b.x;
            current.daySky_Scattering.b.y = target.daySky_Scattering.b.y = mod.daySky_Scattering.b.y;
            current.daySky_Scattering.b.z = target.daySky_Scattering.b.z = mod.daySky_Scattering.b.z;
            current.daySky_Scattering.b.w = target.daySky_Scattering.b.w = mod.daySky_Scattering.b.w;
            current.daySky_Scattering.b.u = target.daySky_Scattering.b.u = mod.daySky_Scattering.b.u;
            current.daySky_Scattering.c.x = target.daySky_Scattering.c.x = mod.daySky_Scattering.c.x;
            current.daySky_Scattering.c.y = target.daySky_Scattering.c.y = mod.daySky_Scattering.c.y;
            current.daySky_Scattering.c.z = target.daySky_Scattering.c.z = mod.daySky_Scattering.c.z;
            current.daySky_Scattering.c.w = target.daySky_Scattering.c.w = mod.daySky_Scattering.c.w;
            current.daySky_Scattering.c.u = target.daySky_Scattering.c.u = mod.daySky_Scattering.c.u;
            current.daySky_Scattering.d.x = target.daySky_Scattering.d.x = mod.daySky_Scattering.d.x;
            current.daySky_Scattering.d.y = target.daySky_Scattering.d.y = mod.daySky_Scattering.d.y;
            current.daySky_Scattering.d.z = target.daySky_Scattering.d.z = mod.daySky_Scattering.d.z;
            current.daySky_Scattering.d.w = target.daySky_Scattering.d.w = mod.daySky_Scattering.d.w;
            current.daySky_Scattering.d.u = target.daySky_Scattering.d.u = mod.daySky_Scattering.d.u;
          }
          else
          {
            target.daySky_Scattering.a.x = mod.daySky_Scattering.a.x;
            target.daySky_Scattering.a.y = mod.daySky_Scattering.a.y;
            target.daySky_Scattering.a.z = mod.daySky_Scattering.a.z;
            target.daySky_Scattering.a.w = mod.daySky_Scattering.a.w;
            target.daySky_Scattering.a.u = mod.daySky_Scattering.a.u;
            target.daySky_Scattering.b.x = mod.daySky_Scattering.b.x;
            target.daySky_Scattering.b.y = mod.daySky_Scattering.b.y;
            target.daySky_Scattering.b.z = mod.daySky_Scattering.b.z;
            target.daySky_Scattering.b.w = mod.daySky_Scattering.b.w;
            target.daySky_Scattering.b.u = mod.daySky_Scattering.b.u;
            target.daySky_Scattering.c.x = mod.daySky_Scattering.c.x;
            target.daySky_Scattering.c.y = mod.daySky_Scattering.c.y;
            target.daySky_Scattering.c.z = mod.daySky_Scattering.c.z;
            target.daySky_Scattering.c.w = mod.daySky_Scattering.c.w;
            target.daySky_Scattering.c.u = mod.daySky_Scattering.c.u;
            target.daySky_Scattering.d.x = mod.daySky_Scattering.d.x;
            target.daySky_Scattering.d.y = mod.daySky_Scattering.d.y;
            target.daySky_Scattering.d.z = mod.daySky_Scattering.d.z;
            target.daySky_Scattering.d.w = mod.daySky_Scattering.d.w;
            target.daySky_Scattering.d.u = mod.daySky_Scattering.d.u;
          }
        }
        // Night scattering repeats the day scattering pattern with its own flag and its own
        // fadeout bits.
        if ((flags & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
        {
          // Example: controlling holds day scattering but not night scattering, and flags names
          // both. The day block above takes its target-only path and this test is true, so night
          // scattering snaps, with all 20 floats written to current and target.
          if ((fadeout & ModFlags.nightSky_Scattering) == ModFlags.nightSky_Scattering)
          {
            // A snapped setting is also gone from the activeFlags of every slot below idx, since
            // the loop near the top cleared the call's flags from them before this point.
            current.nightSky_Scattering.a.x = target.nightSky_Scattering.a.x = mod.nightSky_Scattering.a.x;
            current.nightSky_Scattering.a.y = target.nightSky_Scattering.a.y = mod.nightSky_Scattering.a.y;
            current.nightSky_Scattering.a.z = target.nightSky_Scattering.a.z = mod.nightSky_Scattering.a.z;
            current.nightSky_Scattering.a.w = target.nightSky_Scattering.a.w = mod.nightSky_Scattering.a.w;
            current.nightSky_Scattering.a.u = target.nightSky_Scattering.a.u = mod.nightSky_Scattering.a.u;
            current.nightSky_Scattering.b.x = target.nightSky_Scattering.b.x = mod.nightSky_Scattering.b.x;
            current.nightSky_Scattering.b.y = target.nightSky_Scattering.b.y = mod.nightSky_Scattering.b.y;
            current.nightSky_Scattering.b.z = target.nightSky_Scattering.b.z = mod.nightSky_Scattering.b.z;
            current.nightSky_Scattering.b.w = target.nightSky_Scattering.b.w = mod.nightSky_Scattering.b.w;
            current.nightSky_Scattering.b.u = target.nightSky_Scattering.b.u = mod.nightSky_Scattering.b.u;
            current.nightSky_Scattering.c.x = target.nightSky_Scattering.c.x = mod.nightSky_Scattering.c.x;
            current.nightSky_Scattering.c.y = target.nightSky_Scattering.c.y = mod.nightSky_Scattering.c.y;
            current.nightSky_Scattering.c.z = target.nightSky_Scattering.c.z = mod.nightSky_Scattering.c.z;
            current.nightSky_Scattering.c.w = target.nightSky_Scattering.c.w = mod.nightSky_Scattering.c.w;
            current.nightSky_Scattering.c.u = target.nightSky_Scattering.c.u = mod.nightSky_Scattering.c.u;
            current.nightSky_Scattering.d.x = target.nightSky_Scattering.d.x = mod.nightSky_Scattering.d.x;
            current.nightSky_Scattering.d.y = target.nightSky_Scattering.d.y = mod.nightSky_Scattering.d.y;
            current.nightSky_Scattering.d.z = target.nightSky_Scattering.d.z = mod.nightSky_Scattering.d.z;
            current.nightSky_Scattering.d.w = target.nightSky_Scattering.d.w = mod.nightSky_Scattering.d.w;
            current.nightSky_Scattering.d.u = target.nightSky_Scattering.d.u = mod.nightSky_Scattering.d.u;
          }
          else
          {
            // With night scattering already controlled, this path writes the same 20 target fields
            // as the first branch's night scattering block, and current keeps the values it had
            // before the call.
            target.nightSky_Scattering.a.x = mod.nightSky_Scattering.a.x;
            target.nightSky_Scattering.a.y = mod.nightSky_Scattering.a.y;
            target.nightSky_Scattering.a.z = mod.nightSky_Scattering.a.z;
            target.nightSky_Scattering.a.w = mod.nightSky_Scattering.a.w;
            target.nightSky_Scattering.a.u = mod.nightSky_Scattering.a.u;
            target.nightSky_Scattering.b.x = mod.nightSky_Scattering.b.x;
            target.nightSky_Scattering.b.y = mod.nightSky_Scattering.b.y;
            target.nightSky_Scattering.b.z = mod.nightSky_Scattering.b.z;
            target.nightSky_Scattering.b.w = mod.nightSky_Scattering.b.w;
            target.nightSky_Scattering.b.u = mod.nightSky_Scattering.b.u;
            target.nightSky_Scattering.c.x = mod.nightSky_Scattering.c.x;
            target.nightSky_Scattering.c.y = mod.nightSky_Scattering.c.y;
            target.nightSky_Scattering.c.z = mod.nightSky_Scattering.c.z;
            target.nightSky_Scattering.c.w = mod.nightSky_Scattering.c.w;
            target.nightSky_Scattering.c.u = mod.nightSky_Scattering.c.u;
            target.nightSky_Scattering.d.x = mod.nightSky_Scattering.d.x;
            target.nightSky_Scattering.d.y = mod.nightSky_Scattering.d.y;
            target.nightSky_Scattering.d.z = mod.nightSky_Scattering.d.z;
            target.nightSky_Scattering.d.w = mod.nightSky_Scattering.d.w;
            target.nightSky_Scattering.d.u = mod.nightSky_Scattering.d.u;
          }
        }
        if ((flags & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
        {
          // The new sampler has the highest importance so far whichever path a setting takes here.
          // Snapping changes current and target, not the sampler's ranking.
          if ((fadeout & ModFlags.daySky_LightIntensity) == ModFlags.daySky_LightIntensity)
          {
            // Example: a newly controlled day light intensity with a mod a.x of 1.2 gives
            // current.a.x = target.a.x = 1.2 on return, and the same holds for all 16 floats.
            current.daySky_LightIntensity.a.x = target.daySky_LightIntensity.a.x = mod.daySky_LightIntensity.a.x;
            current.daySky_LightIntensity.a.y = target.daySky_LightIntensity.a.y = mod.daySky_LightIntensity.a.y;
            current.daySky_LightIntensity.a.z = target.daySky_LightIntensity.a.z = mod.daySky_LightIntensity.a.z;
            current.daySky_LightIntensity.a.w = target.daySky_LightIntensity.a.w = mod.daySky_LightIntensity.a.w;
            current.daySky_LightIntensity.b.x = target.daySky_LightIntensity.b.x = mod.daySky_LightIntensity.b.x;
            current.daySky_LightIntensity.b.y = target.daySky_LightIntensity.b.y = mod.daySky_LightIntensity.b.y;
            current.daySky_LightIntensity.b.z = target.daySky_LightIntensity.b.z = mod.daySky_LightIntensity.b.z;
            current.daySky_LightIntensity.b.w = target.daySky_LightIntensity.b.w = mod.daySky_LightIntensity.b.w;
            current.daySky_LightIntensity.c.x = target.daySky_LightIntensity.c.x = mod.daySky_LightIntensity.c.x;
            current.daySky_LightIntensity.c.y = target.daySky_LightIntensity.c.y = mod.daySky_LightIntensity.c.y;
            current.daySky_LightIntensity.c.z = target.daySky_LightIntensity.c.z = mod.daySky_LightIntensity.c.z;
            current.daySky_LightIntensity.c.w = target.daySky_LightIntensity.c.w = mod.daySky_LightIntensity.c.w;
            current.daySky_LightIntensity.d.x = target.daySky_LightIntensity.d.x = mod.daySky_LightIntensity.d.x;
            current.daySky_LightIntensity.d.y = target.daySky_LightIntensity.d.y = mod.daySky_LightIntensity.d.y;
            current.daySky_LightIntensity.d.z = target.daySky_LightIntensity.d.z = mod.daySky_LightIntensity.d.z;
            current.daySky_LightIntensity.d.w = target.daySky_LightIntensity.d.w = mod.daySky_LightIntensity.d.w;
          }
          else
          {
            target.daySky_LightIntensity.a.x = mod.daySky_LightIntensity.a.x;
            target.daySky_LightIntensity.a.y = mod.daySky_LightIntensity.a.y;
            target.daySky_LightIntensity.a.z = mod.daySky_LightIntensity.a.z;
            target.daySky_LightIntensity.a.w = mod.daySky_LightIntensity.a.w;
            target.daySky_LightIntensity.b.x = mod.daySky_LightIntensity.b.x;
            target.daySky_LightIntensity.b.y = mod.daySky_LightIntensity.b.y;
            target.daySky_LightIntensity.b.z = mod.daySky_LightIntensity.b.z;
            target.daySky_LightIntensity.b.w = mod.daySky_LightIntensity.b.w;
            target.daySky_LightIntensity.c.x = mod.daySky_LightIntensity.c.x;
            target.daySky_LightIntensity.c.y = mod.daySky_LightIntensity.c.y;
            target.daySky_LightIntensity.c.z = mod.daySky_LightIntensity.c.z;
            target.daySky_LightIntensity.c.w = mod.daySky_LightIntensity.c.w;
            target.daySky_LightIntensity.d.x = mod.daySky_LightIntensity.d.x;
            target.daySky_LightIntensity.d.y = mod.daySky_LightIntensity.d.y;
            target.daySky_LightIntensity.d.z = mod.daySky_LightIntensity.d.z;
            target.daySky_LightIntensity.d.w = mod.daySky_LightIntensity.d.w;
          }
        }
        // Night light intensity is decided by its own bits, so within one call day intensity may
        // snap while night intensity fades, depending on which was controlled before.
        if ((flags & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
        {
          // Example: with day intensity controlled and night intensity not, a call naming both
          // gives a fadeout holding only the night intensity bits. This test is then true here and
          // false in the day block above.
          if ((fadeout & ModFlags.nightSky_LightIntensity) == ModFlags.nightSky_LightIntensity)
          {
            current.nightSky_LightIntensity.a.x = target.nightSky_LightIntensity.a.x = mod.nightSky_LightIntensity.a.x;
            current.nightSky_LightIntensity.a.y = target.nightSky_LightIntensity.a.y = mod.nightSky_LightIntensity.a.y;
            current.nightSky_LightIntensity.a.z = target.nightSky_LightIntensity.a.z = mod.nightSky_LightIntensity.a.z;
            current.nightSky_LightIntensity.a.w = target.nightSky_LightIntensity.a.w = mod.nightSky_LightIntensity.a.w;
            current.nightSky_LightIntensity.b.x = target.nightSky_LightIntensity.b.x = mod.nightSky_LightIntensity.b.x;
            current.nightSky_LightIntensity.b.y = target.nightSky_LightIntensity.b.y = mod.nightSky_LightIntensity.b.y;
            current.nightSky_LightIntensity.b.z = target.nightSky_LightIntensity.b.z = mod.nightSky_LightIntensity.b.z;
            current.nightSky_LightIntensity.b.w = target.nightSky_LightIntensity.b.w = mod.nightSky_LightIntensity.b.w;
            current.nightSky_LightIntensity.c.x = target.nightSky_LightIntensity.c.x = mod.nightSky_LightIntensity.c.x;
            current.nightSky_LightIntensity.c.y = target.nightSky_LightIntensity.c.y = mod.nightSky_LightIntensity.c.y;
            current.nightSky_LightIntensity.c.z = target.nightSky_LightIntensity.c.z = mod.nightSky_LightIntensity.c.z;
            current.nightSky_LightIntensity.c.w = target.nightSky_LightIntensity.c.w = mod.nightSky_LightIntensity.c.w;
            current.nightSky_LightIntensity.d.x = target.nightSky_LightIntensity.d.x = mod.nightSky_LightIntensity.d.x;
            current.nightSky_LightIntensity.d.y = target.nightSky_LightIntensity.d.y = mod.nightSky_LightIntensity.d.y;
            current.nightSky_LightIntensity.d.z = target.nightSky_LightIntensity.d.z = mod.nightSky_LightIntensity.d.z;
            current.nightSky_LightIntensity.d.w = target.nightSky_LightIntensity.d.w = mod.nightSky_LightIntensity.d.w;
          }
          else
          {
            target.nightSky_LightIntensity.a.x = mod.nightSky_LightIntensity.a.x;
            target.nightSky_LightIntensity.a.y = mod.nightSky_LightIntensity.a.y;
            target.nightSky_LightIntensity.a.z = mod.nightSky_LightIntensity.a.z;
            target.nightSky_LightIntensity.a.w = mod.nightSky_LightIntensity.a.w;
            target.nightSky_LightIntensity.b.x = mod.nightSky_LightIntensity.b.x;
            target.nightSky_LightIntensity.b.y = mod.nightSky_LightIntensity.b.y;
            target.nightSky_LightIntensity.b.z = mod.nightSky_LightIntensity.b.z;
            target.nightSky_LightIntensity.b.w = mod.nightSky_LightIntensity.b.w;
            target.nightSky_LightIntensity.c.x = mod.nightSky_LightIntensity.c.x;
            target.nightSky_LightIntensity.c.y = mod.nightSky_LightIntensity.c.y;
            target.nightSky_LightIntensity.c.z = mod.nightSky_LightIntensity.c.z;
            target.nightSky_LightIntensity.c.w = mod.nightSky_LightIntensity.c.w;
            target.nightSky_LightIntensity.d.x = mod.nightSky_LightIntensity.d.x;
            target.nightSky_LightIntensity.d.y = mod.nightSky_LightIntensity.d.y;
            target.nightSky_LightIntensity.d.z = mod.nightSky_LightIntensity.d.z;
            target.nightSky_LightIntensity.d.w = mod.nightSky_LightIntensity.d.w;
          }
        }
        // Ambient intensity takes the same two paths. There is only one ambient flag, so its bits
        // alone decide between them.
        if ((flags & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
        {
          if ((fadeout & ModFlags.sky_ambientIntensity) == ModFlags.sky_ambientIntensity)
          {
            // After this block current and target are equal for all 16 ambient floats, while
            // interpolating still includes the ambient flag, since interpolating took the whole of
            // flags before either branch ran.
            current.sky_ambientIntensity.a.x = target.sky_ambientIntensity.a.x = mod.sky_ambientIntensity.a.x;
            current.sky_ambientIntensity.a.y = target.sky_ambientIntensity.a.y = mod.sky_ambientIntensity.a.y;
            current.sky_ambientIntensity.a.z = target.sky_ambientIntensity.a.z = mod.sky_ambientIntensity.a.z;
            current.sky_ambientIntensity.a.w = target.sky_ambientIntensity.a.w = mod.sky_ambientIntensity.a.w;
            current.sky_ambientIntensity.b.x = target.sky_ambientIntensity.b.x = mod.sky_ambientIntensity.b.x;
            current.sky_ambientIntensity.b.y = target.sky_ambientIntensity.b.y = mod.sky_ambientIntensity.b.y;
            current.sky_ambientIntensity.b.z = target.sky_ambientIntensity.b.z = mod.sky_ambientIntensity.b.z;
            current.sky_ambientIntensity.b.w = target.sky_ambientIntensity.b.w = mod.sky_ambientIntensity.b.w;
            current.sky_ambientIntensity.c.x = target.sky_ambientIntensity.c.x = mod.sky_ambientIntensity.c.x;
            current.sky_ambientIntensity.c.y = target.sky_ambientIntensity.c.y = mod.sky_ambientIntensity.c.y;
            current.sky_ambientIntensity.c.z = target.sky_ambientIntensity.c.z = mod.sky_ambientIntensity.c.z;
            current.sky_ambientIntensity.c.w = target.sky_ambientIntensity.c.w = mod.sky_ambientIntensity.c.w;
            current.sky_ambientIntensity.d.x = target.sky_ambientIntensity.d.x = mod.sky_ambientIntensity.d.x;
            current.sky_ambientIntensity.d.y = target.sky_ambientIntensity.d.y = mod.sky_ambientIntensity.d.y;
            current.sky_ambientIntensity.d.z = target.sky_ambientIntensity.d.z = mod.sky_ambientIntensity.d.z;
            current.sky_ambientIntensity.d.w = target.sky_ambientIntensity.d.w = mod.sky_ambientIntensity.d.w;
          }
          else
          {
            // When ambient intensity was already controlled, the values current held before the
            // call are the only record of where the setting stood, which is why this path writes
            // target alone.
            target.sky_ambientIntensity.a.x = mod.sky_ambientIntensity.a.x;
            target.sky_ambientIntensity.a.y = mod.sky_ambientIntensity.a.y;
            target.sky_ambientIntensity.a.z = mod.sky_ambientIntensity.a.z;
            target.sky_ambientIntensity.a.w = mod.sky_ambientIntensity.a.w;
            target.sky_ambientIntensity.b.x = mod.sky_ambientIntensity.b.x;
            target.sky_ambientIntensity.b.y = mod.sky_ambientIntensity.b.y;
            target.sky_ambientIntensity.b.z = mod.sky_ambientIntensity.b.z;
            target.sky_ambientIntensity.b.w = mod.sky_ambientIntensity.b.w;
            target.sky_ambientIntensity.c.x = mod.sky_ambientIntensity.c.x;
            target.sky_ambientIntensity.c.y = mod.sky_ambientIntensity.c.y;
            target.sky_ambientIntensity.c.z = mod.sky_ambientIntensity.c.z;
            target.sky_ambientIntensity.c.w = mod.sky_ambientIntensity.c.w;
            target.sky_ambientIntensity.d.x = mod.sky_ambientIntensity.d.x;
            target.sky_ambientIntensity.d.y = mod.sky_ambientIntensity.d.y;
            target.sky_ambientIntensity.d.z = mod.sky_ambientIntensity.d.z;
            target.sky_ambientIntensity.d.w = mod.sky_ambientIntensity.d.w;
          }
        }
        // Near cloud speed and cloud speed each have their own bits in fadeout, so one may snap
        // while the other fades in the same call.
        if ((flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
        {
          if ((fadeout & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed)
          {
            // This block writes 12 floats, x to z over groups a to d, into both structures, 24
            // stores in all.
            current.cloud_NearSpeed.a.x = target.cloud_NearSpeed.a.x = mod.cloud_NearSpeed.a.x;
            current.cloud_NearSpeed.a.y = target.cloud_NearSpeed.a.y = mod.cloud_NearSpeed.a.y;
            current.cloud_NearSpeed.a.z = target.cloud_NearSpeed.a.z = mod.cloud_NearSpeed.a.z;
            current.cloud_NearSpeed.b.x = target.cloud_NearSpeed.b.x = mod.cloud_NearSpeed.b.x;
            current.cloud_NearSpeed.b.y = target.cloud_NearSpeed.b.y = mod.cloud_NearSpeed.b.y;
            current.cloud_NearSpeed.b.z = target.cloud_NearSpeed.b.z = mod.cloud_NearSpeed.b.z;
            current.cloud_NearSpeed.c.x = target.cloud_NearSpeed.c.x = mod.cloud_NearSpeed.c.x;
            current.cloud_NearSpeed.c.y = target.cloud_NearSpeed.c.y = mod.cloud_NearSpeed.c.y;
            current.cloud_NearSpeed.c.z = target.cloud_NearSpeed.c.z = mod.cloud_NearSpeed.c.z;
            current.cloud_NearSpeed.d.x = target.cloud_NearSpeed.d.x = mod.cloud_NearSpeed.d.x;
            current.cloud_NearSpeed.d.y = target.cloud_NearSpeed.d.y = mod.cloud_NearSpeed.d.y;
            current.cloud_NearSpeed.d.z = target.cloud_NearSpeed.d.z = mod.cloud_NearSpeed.d.z;
          }
          else
          {
            target.cloud_NearSpeed.a.x = mod.cloud_NearSpeed.a.x;
            target.cloud_NearSpeed.a.y = mod.cloud_NearSpeed.a.y;
            target.cloud_NearSpeed.a.z = mod.cloud_NearSpeed.a.z;
            target.cloud_NearSpeed.b.x = mod.cloud_NearSpeed.b.x;
            target.cloud_NearSpeed.b.y = mod.cloud_NearSpeed.b.y;
            target.cloud_NearSpeed.b.z = mod.cloud_NearSpeed.b.z;
            target.cloud_NearSpeed.c.x = mod.cloud_NearSpeed.c.x;
            target.cloud_NearSpeed.c.y = mod.cloud_NearSpeed.c.y;
            target.cloud_NearSpeed.c.z = mod.cloud_NearSpeed.c.z;
            target.cloud_NearSpeed.d.x = mod.cloud_NearSpeed.d.x;
            target.cloud_NearSpeed.d.y = mod.cloud_NearSpeed.d.y;
            target.cloud_NearSpeed.d.z = mod.cloud_NearSpeed.d.z;
          }
        }
        if ((flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
        {
          // Example: with only cloud_Speed controlled before, a call naming cloud_Speed and
          // cloud_NearSpeed snaps near speed in the block above and sends cloud speed to the
          // target-only path here.
          if ((fadeout & ModFlags.cloud_Speed) == ModFlags.cloud_Speed)
          {
            // On the snapping path for cloud speed no gap is left between current and the mod's
            // values: both structures hold them as soon as the call returns.
            current.cloud_Speed.a.x = target.cloud_Speed.a.x = mod.cloud_Speed.a.x;
            current.cloud_Speed.a.y = target.cloud_Speed.a.y = mod.cloud_Speed.a.y;
            current.cloud_Speed.a.z = target.cloud_Speed.a.z = mod.cloud_Speed.a.z;
            current.cloud_Speed.b.x = target.cloud_Speed.b.x = mod.cloud_Speed.b.x;
            current.cloud_Speed.b.y = target.cloud_Speed.b.y = mod.cloud_Speed.b.y;
            current.cloud_Speed.b.z = target.cloud_Speed.b.z = mod.cloud_Speed.b.z;
            current.cloud_Speed.c.x = target.cloud_Speed.c.x = mod.cloud_Speed.c.x;
            current.cloud_Speed.c.y = target.cloud_Speed.c.y = mod.cloud_Speed.c.y;
            current.cloud_Speed.c.z = target.cloud_Speed.c.z = mod.cloud_Speed.c.z;
            current.cloud_Speed.d.x = target.cloud_Speed.d.x = mod.cloud_Speed.d.x;
            current.cloud_Speed.d.y = target.cloud_Speed.d.y = mod.cloud_Speed.d.y;
            current.cloud_Speed.d.z = target.cloud_Speed.d.z = mod.cloud_Speed.d.z;
          }
          else
          {
            target.cloud_Speed.a.x = mod.cloud_Speed.a.x;
            target.cloud_Speed.a.y = mod.cloud_Speed.a.y;
            target.cloud_Speed.a.z = mod.cloud_Speed.a.z;
            target.cloud_Speed.b.x = mod.cloud_Speed.b.x;
            target.cloud_Speed.b.y = mod.cloud_Speed.b.y;
            target.cloud_Speed.b.z = mod.cloud_Speed.b.z;
            target.cloud_Speed.c.x = mod.cloud_Speed.c.x;
            target.cloud_Speed.c.y = mod.cloud_Speed.c.y;
            target.cloud_Speed.c.z = mod.cloud_Speed.c.z;
            target.cloud_Speed.d.x = mod.cloud_Speed.d.x;
            target.cloud_Speed.d.y = mod.cloud_Speed.d.y;
            target.cloud_Speed.d.z = mod.cloud_Speed.d.z;
          }
        }
        // Day light frequencies, day radii, night light frequencies and night radii are four more
        // 12-float settings, like the two speed settings above, and each takes the same pair of
        // paths.
        if ((flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
        {
          // Each inner test uses the same bits as its outer test. A setting whose flag value spans
          // several bits snaps only when all of them were outside controlling before the call; if
          // some were controlled, it takes the target-only path.
          if ((fadeout & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies)
          {
            current.daySky_LightFrequencies.a.x = target.daySky_LightFrequencies.a.x = mod.daySky_LightFrequencies.a.x;
            current.daySky_LightFrequencies.a.y = target.daySky_LightFrequencies.a.y = mod.daySky_LightFrequencies.a.y;
            current.daySky_LightFrequencies.a.z = target.daySky_LightFrequencies.a.z = mod.daySky_LightFrequencies.a.z;
            current.daySky_LightFrequencies.b.x = target.daySky_LightFrequencies.b.x = mod.daySky_LightFrequencies.b.x;
            current.daySky_LightFrequencies.b.y = target.daySky_LightFrequencies.b.y = mod.daySky_LightFrequencies.b.y;
            current.daySky_LightFrequencies.b.z = target.daySky_LightFrequencies.b.z = mod.daySky_LightFrequencies.b.z;
            current.daySky_LightFrequencies.c.x = target.daySky_LightFrequencies.c.x = mod.daySky_LightFrequencies.c.x;
            current.daySky_LightFrequencies.c.y = target.daySky_LightFrequencies.c.y = mod.daySky_LightFrequencies.c.y;
            current.daySky_LightFrequencies.c.z = target.daySky_LightFrequencies.c.z = mod.daySky_LightFrequencies.c.z;
            current.daySky_LightFrequencies.d.x = target.daySky_LightFrequencies.d.x = mod.daySky_LightFrequencies.d.x;
            current.daySky_LightFrequencies.d.y = target.daySky_LightFrequencies.d.y = mod.daySky_LightFrequencies.d.y;
            current.daySky_LightFrequencies.d.z = target.daySky_LightFrequencies.d.z = mod.daySky_LightFrequencies.d.z;
          }
          else
          {
            target.daySky_LightFrequencies.a.x = mod.daySky_LightFrequencies.a.x;
            target.daySky_LightFrequencies.a.y = mod.daySky_LightFrequencies.a.y;
            target.daySky_LightFrequencies.a.z = mod.daySky_LightFrequencies.a.z;
            target.daySky_LightFrequencies.b.x = mod.daySky_LightFrequencies.b.x;
            target.daySky_LightFrequencies.b.y = mod.daySky_LightFrequencies.b.y;
            target.daySky_LightFrequencies.b.z = mod.daySky_LightFrequencies.b.z;
            target.daySky_LightFrequencies.c.x = mod.daySky_LightFrequencies.c.x;
            target.daySky_LightFrequencies.c.y = mod.daySky_LightFrequencies.c.y;
            target.daySky_LightFrequencies.c.z = mod.daySky_LightFrequencies.c.z;
            target.daySky_LightFrequencies.d.x = mod.daySky_LightFrequencies.d.x;
            target.daySky_LightFrequencies.d.y = mod.daySky_LightFrequencies.d.y;
            target.daySky_LightFrequencies.d.z = mod.daySky_LightFrequencies.d.z;
          }
        }
        if ((flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
        {
          if ((fadeout & ModFlags.daySky_Radii) == ModFlags.daySky_Radii)
          {
            // Example: a call naming day radii and night radii when only night radii was
            // controlled snaps this block, and sends night radii to its target-only path two
            // blocks below.
            current.daySky_Radii.a.x = target.daySky_Radii.a.x = mod.daySky_Radii.a.x;
            current.daySky_Radii.a.y = target.daySky_Radii.a.y = mod.daySky_Radii.a.y;
            current.daySky_Radii.a.z = target.daySky_Radii.a.z = mod.daySky_Radii.a.z;
            current.daySky_Radii.b.x = target.daySky_Radii.b.x = mod.daySky_Radii.b.x;
            current.daySky_Radii.b.y = target.daySky_Radii.b.y = mod.daySky_Radii.b.y;
            current.daySky_Radii.b.z = target.daySky_Radii.b.z = mod.daySky_Radii.b.z;
            current.daySky_Radii.c.x = target.daySky_Radii.c.x = mod.daySky_Radii.c.x;
            current.daySky_Radii.c.y = target.daySky_Radii.c.y = mod.daySky_Radii.c.y;
            current.daySky_Radii.c.z = target.daySky_Radii.c.z = mod.daySky_Radii.c.z;
            current.daySky_Radii.d.x = target.daySky_Radii.d.x = mod.daySky_Radii.d.x;
            current.daySky_Radii.d.y = target.daySky_Radii.d.y = mod.daySky_Radii.d.y;
            current.daySky_Radii.d.z = target.daySky_Radii.d.z = mod.daySky_Radii.d.z;
          }
          else
          {
            target.daySky_Radii.a.x = mod.daySky_Radii.a.x;
            target.daySky_Radii.a.y = mod.daySky_Radii.a.y;
            target.daySky_Radii.a.z = mod.daySky_Radii.a.z;
            target.daySky_Radii.b.x = mod.daySky_Radii.b.x;
            target.daySky_Radii.b.y = mod.daySky_Radii.b.y;
            target.daySky_Radii.b.z = mod.daySky_Radii.b.z;
            target.daySky_Radii.c.x = mod.daySky_Radii.c.x;
            target.daySky_Radii.c.y = mod.daySky_Radii.c.y;
            target.daySky_Radii.c.z = mod.daySky_Radii.c.z;
            target.daySky_Radii.d.x = mod.daySky_Radii.d.x;
            target.daySky_Radii.d.y = mod.daySky_Radii.d.y;
            target.daySky_Radii.d.z = mod.daySky_Radii.d.z;
          }
        }
        // Night light frequencies choose their path on their own bits, with no link to the day
        // frequencies decided two blocks above.
        if ((flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
        {
          if ((fadeout & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies)
          {
            current.nightSky_LightFrequencies.a.x = target.nightSky_LightFrequencies.a.x = mod.nightSky_LightFrequencies.a.x;
            current.nightSky_LightFrequencies.a.y = target.nightSky_LightFrequencies.a.y = mod.nightSky_LightFrequencies.a.y;
            current.nightSky_LightFrequencies.a.z = target.nightSky_LightFrequencies.a.z = mod.nightSky_LightFrequencies.a.z;
            current.nightSky_LightFrequencies.b.x = target.nightSky_LightFrequencies.b.x = mod.nightSky_LightFrequencies.b.x;
            current.nightSky_LightFrequencies.b.y = target.nightSky_LightFrequencies.b.y = mod.nightSky_LightFrequencies.b.y;
            current.nightSky_LightFrequencies.b.z = target.nightSky_LightFrequencies.b.z = mod.nightSky_LightFrequencies.b.z;
            current.nightSky_LightFrequencies.c.x = target.nightSky_LightFrequencies.c.x = mod.nightSky_LightFrequencies.c.x;
            current.nightSky_LightFrequencies.c.y = target.nightSky_LightFrequencies.c.y = mod.nightSky_LightFrequencies.c.y;
            current.nightSky_LightFrequencies.c.z = target.nightSky_LightFrequencies.c.z = mod.nightSky_LightFrequencies.c.z;
            current.nightSky_LightFrequencies.d.x = target.nightSky_LightFrequencies.d.x = mod.nightSky_LightFrequencies.d.x;
            current.nightSky_LightFrequencies.d.y = target.nightSky_LightFrequencies.d.y = mod.nightSky_LightFrequencies.d.y;
            current.nightSky_LightFrequencies.d.z = target.nightSky_LightFrequencies.d.z = mod.nightSky_LightFrequencies.d.z;
          }
          else
          {
            target.nightSky_LightFrequencies.a.x = mod.nightSky_LightFrequencies.a.x;
            target.nightSky_LightFrequencies.a.y = mod.nightSky_LightFrequencies.a.y;
            target.nightSky_LightFrequencies.a.z = mod.nightSky_LightFrequencies.a.z;
            target.nightSky_LightFrequencies.b.x = mod.nightSky_LightFrequencies.b.x;
            target.nightSky_LightFrequencies.b.y = mod.nightSky_LightFrequencies.b.y;
            target.nightSky_LightFrequencies.b.z = mod.nightSky_LightFrequencies.b.z;
            target.nightSky_LightFrequencies.c.x = mod.nightSky_LightFrequencies.c.x;
            target.nightSky_LightFrequencies.c.y = mod.nightSky_LightFrequencies.c.y;
            target.nightSky_LightFrequencies.c.z = mod.nightSky_LightFrequencies.c.z;
            target.nightSky_LightFrequencies.d.x = mod.nightSky_LightFrequencies.d.x;
            target.nightSky_LightFrequencies.d.y = mod.nightSky_LightFrequencies.d.y;
            target.nightSky_LightFrequencies.d.z = mod.nightSky_LightFrequencies.d.z;
          }
        }
        if ((flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
        {
          // A first fade that names night radii snaps them only if some other named flag was
          // already controlled. If no named flag was controlled, the call never gets here and
          // Immediately handles it.
          if ((fadeout & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii)
          {
            current.nightSky_Radii.a.x = target.nightSky_Radii.a.x = mod.nightSky_Radii.a.x;
            current.nightSky_Radii.a.y = target.nightSky_Radii.a.y = mod.nightSky_Radii.a.y;
            current.nightSky_Radii.a.z = target.nightSky_Radii.a.z = mod.nightSky_Radii.a.z;
            current.nightSky_Radii.b.x = target.nightSky_Radii.b.x = mod.nightSky_Radii.b.x;
            current.nightSky_Radii.b.y = target.nightSky_Radii.b.y = mod.nightSky_Radii.b.y;
            current.nightSky_Radii.b.z = target.nightSky_Radii.b.z = mod.nightSky_Radii.b.z;
            current.nightSky_Radii.c.x = target.nightSky_Radii.c.x = mod.nightSky_Radii.c.x;
            current.nightSky_Radii.c.y = target.nightSky_Radii.c.y = mod.nightSky_Radii.c.y;
            current.nightSky_Radii.c.z = target.nightSky_Radii.c.z = mod.nightSky_Radii.c.z;
            current.nightSky_Radii.d.x = target.nightSky_Radii.d.x = mod.nightSky_Radii.d.x;
            current.nightSky_Radii.d.y = target.nightSky_Radii.d.y = mod.nightSky_Radii.d.y;
            current.nightSky_Radii.d.z = target.nightSky_Radii.d.z = mod.nightSky_Radii.d.z;
          }
          else
          {
            target.nightSky_Radii.a.x = mod.nightSky_Radii.a.x;
            target.nightSky_Radii.a.y = mod.nightSky_Radii.a.y;
            target.nightSky_Radii.a.z = mod.nightSky_Radii.a.z;
            target.nightSky_Radii.b.x = mod.nightSky_Radii.b.x;
            target.nightSky_Radii.b.y = mod.nightSky_Radii.b.y;
            target.nightSky_Radii.b.z = mod.nightSky_Radii.b.z;
            target.nightSky_Radii.c.x = mod.nightSky_Radii.c.x;
            target.nightSky_Radii.c.y = mod.nightSky_Radii.c.y;
            target.nightSky_Radii.c.z = mod.nightSky_Radii.c.z;
            target.nightSky_Radii.d.x = mod.nightSky_Radii.d.x;
            target.nightSky_Radii.d.y = mod.nightSky_Radii.d.y;
            target.nightSky_Radii.d.z = mod.nightSky_Radii.d.z;
          }
        }
        // The time-of-day settings take the same two paths, with four floats each: morning, noon,
        // afternoon and midnight.
        if ((flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
        {
          // Example: cloud cover newly controlled, with mod values 0.2, 0.5, 0.6 and 0.1 from
          // morning to midnight, leaves current and target both holding those four values.
          if ((fadeout & ModFlags.cloud_Cover) == ModFlags.cloud_Cover)
          {
            current.cloud_Cover.morning = target.cloud_Cover.morning = mod.cloud_Cover.morning;
            current.cloud_Cover.noon = target.cloud_Cover.noon = mod.cloud_Cover.noon;
            current.cloud_Cover.afternoon = target.cloud_Cover.afternoon = mod.cloud_Cover.afternoon;
            current.cloud_Cover.midnight = target.cloud_Cover.midnight = mod.cloud_Cover.midnight;
          }
          else
          {
            // Example: cloud cover already controlled, with current.noon at 0.3 and a mod noon of
            // 0.8. target.noon becomes 0.8 and current.noon stays 0.3.
            target.cloud_Cover.morning = mod.cloud_Cover.morning;
            target.cloud_Cover.noon = mod.cloud_Cover.noon;
            target.cloud_Cover.afternoon = mod.cloud_Cover.afternoon;
            target.cloud_Cover.midnight = mod.cloud_Cover.midnight;
          }
        }
        if ((flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
        {
          // Glow variance follows the cover pattern: four values, written to both structures when
          // newly controlled and to target alone otherwise.
          if ((fadeout & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance)
          {
            current.cloud_GlowVariance.morning = target.cloud_GlowVariance.morning = mod.cloud_GlowVariance.morning;
            current.cloud_GlowVariance.noon = target.cloud_GlowVariance.noon = mod.cloud_GlowVariance.noon;
            current.cloud_GlowVariance.afternoon = target.cloud_GlowVariance.afternoon = mod.cloud_GlowVariance.afternoon;
            current.cloud_GlowVariance.midnight = target.cloud_GlowVariance.midnight = mod.cloud_GlowVariance.midnight;
          }
          else
          {
            target.cloud_GlowVariance.morning = mod.cloud_GlowVariance.morning;
            target.cloud_GlowVariance.noon = mod.cloud_GlowVariance.noon;
            target.cloud_GlowVariance.afternoon = mod.cloud_GlowVariance.afternoon;
            target.cloud_GlowVariance.midnight = mod.cloud_GlowVariance.midnight;
          }
        }
        // Near cover has its own fadeout bits, so near and far cover can take different paths in
        // one call.
        if ((flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
        {
          if ((fadeout & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover)
          {
            current.cloud_NearCover.morning = target.cloud_NearCover.morning = mod.cloud_NearCover.morning;
            current.cloud_NearCover.noon = target.cloud_NearCover.noon = mod.cloud_NearCover.noon;
            current.cloud_NearCover.afternoon = target.cloud_NearCover.afternoon = mod.cloud_NearCover.afternoon;
            current.cloud_NearCover.midnight = target.cloud_NearCover.midnight = mod.cloud_NearCover.midnight;
          }
          else
          {
            target.cloud_NearCover.morning = mod.cloud_NearCover.morning;
            target.cloud_NearCover.noon = mod.cloud_NearCover.noon;
            target.cloud_NearCover.afternoon = mod.cloud_NearCover.afternoon;
            target.cloud_NearCover.midnight = mod.cloud_NearCover.midnight;
          }
        }
        if ((flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
        {
          if ((fadeout & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance)
          {
            current.cloud_NearGlowVariance.morning = target.cloud_NearGlowVariance.morning = mod.cloud_NearGlowVariance.morning;
            current.cloud_NearGlowVariance.noon = target.cloud_NearGlowVariance.noon = mod.cloud_NearGlowVariance.noon;
            current.cloud_NearGlowVariance.afternoon = target.cloud_NearGlowVariance.afternoon = mod.cloud_NearGlowVariance.afternoon;
            current.cloud_NearGlowVariance.midnight = target.cloud_NearGlowVariance.midnight = mod.cloud_NearGlowVariance.midnight;
          }
          else
          {
            target.cloud_NearGlowVariance.morning = mod.cloud_NearGlowVariance.morning;
            target.cloud_NearGlowVariance.noon = mod.cloud_NearGlowVariance.noon;
            target.cloud_NearGlowVariance.afternoon = mod.cloud_NearGlowVariance.afternoon;
            target.cloud_NearGlowVariance.midnight = mod.cloud_NearGlowVariance.midnight;
          }
        }
        // Near precipitation and precipitation, two blocks below, each snap or fade on their own
        // bits.
        if ((flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
        {
          if ((fadeout & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel)
          {
            current.cloud_NearPrecipitationLevel.morning = target.cloud_NearPrecipitationLevel.morning = mod.cloud_NearPrecipitationLevel.morning;
            current.cloud_NearPrecipitationLevel.noon = target.cloud_NearPrecipitationLevel.noon = mod.cloud_NearPrecipitationLevel.noon;
            current.cloud_NearPrecipitationLevel.afternoon = target.cloud_NearPrecipitationLevel.afternoon = mod.cloud_NearPrecipitationLevel.afternoon;
            current.cloud_NearPrecipitationLevel.midnight = target.cloud_NearPrecipitationLevel.midnight = mod.cloud_NearPrecipitationLevel.midnight;
          }
          else
          {
            target.cloud_NearPrecipitationLevel.morning = mod.cloud_NearPrecipitationLevel.morning;
            target.cloud_NearPrecipitationLevel.noon = mod.cloud_NearPrecipitationLevel.noon;
            target.cloud_NearPrecipitationLevel.afternoon = mod.cloud_NearPrecipitationLevel.afternoon;
            target.cloud_NearPrecipitationLevel.midnight = mod.cloud_NearPrecipitationLevel.midnight;
          }
        }
        if ((flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
        {
          // Example: near view distance newly controlled with a mod morning of 500 gives
          // current.morning and target.morning 500. If it was already controlled with
          // current.morning at 300, target.morning becomes 500 and current.morning stays 300.
          if ((fadeout & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance)
          {
            current.cloud_NearViewDistance.morning = target.cloud_NearViewDistance.morning = mod.cloud_NearViewDistance.morning;
            current.cloud_NearViewDistance.noon = target.cloud_NearViewDistance.noon = mod.cloud_NearViewDistance.noon;
            current.cloud_NearViewDistance.afternoon = target.cloud_NearViewDistance.afternoon = mod.cloud_NearViewDistance.afternoon;
            current.cloud_NearViewDistance.midnight = target.cloud_NearViewDistance.midnight = mod.cloud_NearViewDistance.midnight;
          }
          else
          {
            target.cloud_NearViewDistance.morning = mod.cloud_NearViewDistance.morning;
            target.cloud_NearViewDistance.noon = mod.cloud_NearViewDistance.noon;
            target.cloud_NearViewDistance.afternoon = mod.cloud_NearViewDistance.afternoon;
            target.cloud_NearViewDistance.midnight = mod.cloud_NearViewDistance.midnight;
          }
        }
        if ((flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
        {
          if ((fadeout & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel)
          {
            current.cloud_PrecipitationLevel.morning = target.cloud_PrecipitationLevel.morning = mod.cloud_PrecipitationLevel.morning;
            current.cloud_PrecipitationLevel.noon = target.cloud_PrecipitationLevel.noon = mod.cloud_PrecipitationLevel.noon;
            current.cloud_PrecipitationLevel.afternoon = target.cloud_PrecipitationLevel.afternoon = mod.cloud_PrecipitationLevel.afternoon;
            current.cloud_PrecipitationLevel.midnight = target.cloud_PrecipitationLevel.midnight = mod.cloud_PrecipitationLevel.midnight;
          }
          else
          {
            target.cloud_PrecipitationLevel.morning = mod.cloud_PrecipitationLevel.morning;
            target.cloud_PrecipitationLevel.noon = mod.cloud_PrecipitationLevel.noon;
            target.cloud_PrecipitationLevel.afternoon = mod.cloud_PrecipitationLevel.afternoon;
            target.cloud_PrecipitationLevel.midnight = mod.cloud_PrecipitationLevel.midnight;
          }
        }
        if ((flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
        {
          if ((fadeout & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance)
          {
            current.cloud_ViewDistance.morning = target.cloud_ViewDistance.morning = mod.cloud_ViewDistance.morning;
            current.cloud_ViewDistance.noon = target.cloud_ViewDistance.noon = mod.cloud_ViewDistance.noon;
            current.cloud_ViewDistance.afternoon = target.cloud_ViewDistance.afternoon = mod.cloud_ViewDistance.afternoon;
            current.cloud_ViewDistance.midnight = target.cloud_ViewDistance.midnight = mod.cloud_ViewDistance.midnight;
          }
          else
          {
            target.cloud_ViewDistance.morning = mod.cloud_ViewDistance.morning;
            target.cloud_ViewDistance.noon = mod.cloud_ViewDistance.noon;
            target.cloud_ViewDistance.afternoon = mod.cloud_ViewDistance.afternoon;
            target.cloud_ViewDistance.midnight = mod.cloud_ViewDistance.midnight;
          }
        }
        if ((flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
        {
          // Example: day brightness newly controlled with a mod a.x of 2 gives current.a.x =
          // target.a.x = 2, and the same for b, c and d, four floats in each structure.
          if ((fadeout & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness)
          {
            // As in the other branch, only the x component of each of the four brightness groups
            // is written, to both current and target.
            current.daySky_LightBrightness.a.x = target.daySky_LightBrightness.a.x = mod.daySky_LightBrightness.a.x;
            current.daySky_LightBrightness.b.x = target.daySky_LightBrightness.b.x = mod.daySky_LightBrightness.b.x;
            current.daySky_LightBrightness.c.x = target.daySky_LightBrightness.c.x = mod.daySky_LightBrightness.c.x;
            current.daySky_LightBrightness.d.x = target.daySky_LightBrightness.d.x = mod.daySky_LightBrightness.d.x;
          }
          else
          {
            // The target-only path for day brightness writes the same four x values as the
            // snapping path and leaves current's x values where they were before the call.
            target.daySky_LightBrightness.a.x = mod.daySky_LightBrightness.a.x;
            target.daySky_LightBrightness.b.x = mod.daySky_LightBrightness.b.x;
            target.daySky_LightBrightness.c.x = mod.daySky_LightBrightness.c.x;
            target.daySky_LightBrightness.d.x = mod.daySky_LightBrightness.d.x;
          }
        }
        // Moon size snaps or fades on its own bits, with no link to the brightness settings on
        // either side of it.
        if ((flags & ModFlags.moon_Size) == ModFlags.moon_Size)
        {
          if ((fadeout & ModFlags.moon_Size) == ModFlags.moon_Size)
          {
            current.moon_Size.morning = target.moon_Size.morning = mod.moon_Size.morning;
            current.moon_Size.noon = target.moon_Size.noon = mod.moon_Size.noon;
            current.moon_Size.afternoon = target.moon_Size.afternoon = mod.moon_Size.afternoon;
            current.moon_Size.midnight = target.moon_Size.midnight = mod.moon_Size.midnight;
          }
          else
          {
            target.moon_Size.morning = mod.moon_Size.morning;
            target.moon_Size.noon = mod.moon_Size.noon;
            target.moon_Size.afternoon = mod.moon_Size.afternoon;
            target.moon_Size.midnight = mod.moon_Size.midnight;
          }
        }
        if ((flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
        {
          if ((fadeout & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness)
          {
            current.nightSky_LightBrightness.a.x = target.nightSky_LightBrightness.a.x = mod.nightSky_LightBrightness.a.x;
            current.nightSky_LightBrightness.b.x = target.nightSky_LightBrightness.b.x = mod.nightSky_LightBrightness.b.x;
            current.nightSky_LightBrightness.c.x = target.nightSky_LightBrightness.c.x = mod.nightSky_LightBrightness.c.x;
            current.nightSky_LightBrightness.d.x = target.nightSky_LightBrightness.d.x = mod.nightSky_LightBrightness.d.x;
          }
          else
          {
            target.nightSky_LightBrightness.a.x = mod.nightSky_LightBrightness.a.x;
            target.nightSky_LightBrightness.b.x = mod.nightSky_LightBrightness.b.x;
            target.nightSky_LightBrightness.c.x = mod.nightSky_LightBrightness.c.x;
            target.nightSky_LightBrightness.d.x = mod.nightSky_LightBrightness.d.x;
          }
        }
        // Rain cloud cover is checked after the other cover settings. Its path depends only on
        // whether its own bits were in controlling before the call.
        if ((flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
        {
          if ((fadeout & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover)
          {
            current.rainCloud_Cover.morning = target.rainCloud_Cover.morning = mod.rainCloud_Cover.morning;
            current.rainCloud_Cover.noon = target.rainCloud_Cover.noon = mod.rainCloud_Cover.noon;
            current.rainCloud_Cover.afternoon = target.rainCloud_Cover.afternoon = mod.rainCloud_Cover.afternoon;
            current.rainCloud_Cover.midnight = target.rainCloud_Cover.midnight = mod.rainCloud_Cover.midnight;
          }
          else
          {
            target.rainCloud_Cover.morning = mod.rainCloud_Cover.morning;
            target.rainCloud_Cover.noon = mod.rainCloud_Cover.noon;
            target.rainCloud_Cover.afternoon = mod.rainCloud_Cover.afternoon;
            target.rainCloud_Cover.midnight = mod.rainCloud_Cover.midnight;
          }
        }
        // The four weather levels come last, each a single float, so snapping one makes two stores
        // and the target-only path makes one.
        if ((flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
        {
          // Example: droplet level newly controlled with a mod x of 0.6 leaves current.x and
          // target.x both at 0.6. If it was already controlled with current.x at 0.1, target.x
          // becomes 0.6 and current.x stays 0.1.
          if ((fadeout & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel)
          {
            // A snapped weather level sets its single x value on current and target together.
            current.weather_DropletLevel.x = target.weather_DropletLevel.x = mod.weather_DropletLevel.x;
          }
          else
          {
            target.weather_DropletLevel.x = mod.weather_DropletLevel.x;
          }
        }
        // Heavy rain and light rain have separate bits, so in one call heavy rain may snap while
        // light rain only moves its target.
        if ((flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
        {
          if ((fadeout & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel)
          {
            current.weather_HeavyRainLevel.x = target.weather_HeavyRainLevel.x = mod.weather_HeavyRainLevel.x;
          }
          else
          {
            target.weather_HeavyRainLevel.x = mod.weather_HeavyRainLevel.x;
          }
        }
        // Lightning frequency follows the same single-value pattern as the rain levels.
        if ((flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
        {
          if ((fadeout & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency)
          {
            current.weather_LightningFrequency.x = target.weather_LightningFrequency.x = mod.weather_LightningFrequency.x;
          }
          else
          {
            target.weather_LightningFrequency.x = mod.weather_LightningFrequency.x;
          }
        }
        // Light rain is the last setting tested, and no step runs after these blocks. The method's
        // writes are then complete: the slot at idx, the activeFlags of older slots,
        // maxImportance, interpolating, controlling, target and, for snapped settings, current.
        if ((flags & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
        {
          if ((fadeout & ModFlags.weather_LightRainLevel) == ModFlags.weather_LightRainLevel)
          {
            current.weather_LightRainLevel.x = target.weather_LightRainLevel.x = mod.weather_LightRainLevel.x;
          }
          else
          {
            target.weather_LightRainLevel.x = mod.weather_LightRainLevel.x;
          }
        }
      }
    }
  } // ModInterpolator
} // namespace
