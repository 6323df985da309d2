/*
 * Resolves the effective value of individual sky and weather settings from a stack of modifier
 * entries in the shared array field. Each entry carries a flags mask, an interp block of
 * per-setting values and a fade weight. Every method here handles one setting the same way. It
 * scans downward from index upto-1 and takes the nearest entry whose flags include that setting.
 * When that entry's fade is below 1, it resolves the same setting from the entries beneath and
 * mixes the two linearly. If nothing below upto sets the setting, the out value is zeroed and
 * false is returned, so callers can tell an unset setting from a real zero.
 */
using UnityEngine;
using uLink;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky {
    public sealed partial class ModInterpolator {

        /// <summary>
        /// Resolves cloud_NearSpeed, an M34 of parts a to d with x, y and z each, from entries
        /// strictly below index upto. It reads array[upto-1] first, so upto must lie between 0 and
        /// array.Length. Example: entry 0 holds 10 at fade 1, entry 1 lacks the flag, and entry 2
        /// holds 30 at fade 0.25. Calling with upto 3 matches entry 2, resolves 10 from entry 0 and
        /// gives 10*0.75 + 30*0.25 = 15 for that component.
        /// </summary>
        private bool __interp_up_cloud_NearSpeed__(int upto, out M34 value) {
            // Walks from the highest index downward, so the nearest flagged entry wins. When upto
            // is 0 or less, the body never runs and the zero fallback applies.
            for (int a = upto-1; a >= 0; a--) {
              // The mask test needs every bit of ModFlags.cloud_NearSpeed to be set. An entry that
              // does not set this value is passed over, however many other settings it carries.
              if ((array[a].flags & ModFlags.cloud_NearSpeed) == ModFlags.cloud_NearSpeed) {
                // The entry's own value is copied first so that it stands as the result whenever
                // no mixing happens. That is the case when fade is 1 or more, or when nothing
                // below supplies the setting.
                value.a.x = array[a].interp.cloud_NearSpeed.a.x;
                value.a.y = array[a].interp.cloud_NearSpeed.a.y;
                value.a.z = array[a].interp.cloud_NearSpeed.a.z;
                value.b.x = array[a].interp.cloud_NearSpeed.b.x;
                value.b.y = array[a].interp.cloud_NearSpeed.b.y;
                value.b.z = array[a].interp.cloud_NearSpeed.b.z;
                value.c.x = array[a].interp.cloud_NearSpeed.c.x;
                value.c.y = array[a].interp.cloud_NearSpeed.c.y;
                value.c.z = array[a].interp.cloud_NearSpeed.c.z;
                value.d.x = array[a].interp.cloud_NearSpeed.d.x;
                value.d.y = array[a].interp.cloud_NearSpeed.d.y;
                value.d.z = array[a].interp.cloud_NearSpeed.d.z;
                // A fade of 1 or more makes this entry fully replace what lies beneath, and the
                // recursive lookup is skipped. Any smaller fade asks for a mix with the lower
                // result.
                if (array[a].fade < 1f) {
                    M34 b;
                    // The current index a becomes the new limit, so the recursive call only
                    // searches strictly lower entries and always terminates. Each level resumes
                    // below the previous match, so one top-level call reads each entry's flags at
                    // most once. If the call finds nothing, the copied value is kept unscaled
                    // rather than faded toward zero.
                    if (__interp_up_cloud_NearSpeed__(a, out b)) {
                      // fb weights this entry and fa the lower result, and the two always sum to
                      // 1. A fade of 0 gives the lower value exactly, and 0.5 gives the midpoint.
                      // Fade is not clamped, so a negative fade gives fa above 1.
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      // All twelve components are mixed independently with the same pair of
                      // weights. The lower result b may itself already be a mix of several
                      // entries.
                      value.a.x = b.a.x*fa + value.a.x*fb;
                      value.a.y = b.a.y*fa + value.a.y*fb;
                      value.a.z = b.a.z*fa + value.a.z*fb;
                      value.b.x = b.b.x*fa + value.b.x*fb;
                      value.b.y = b.b.y*fa + value.b.y*fb;
                      value.b.z = b.b.z*fa + value.b.z*fb;
                      value.c.x = b.c.x*fa + value.c.x*fb;
                      value.c.y = b.c.y*fa + value.c.y*fb;
                      value.c.z = b.c.z*fa + value.c.z*fb;
                      value.d.x = b.d.x*fa + value.d.x*fb;
                      value.d.y = b.d.y*fa + value.d.y*fb;
                      value.d.z = b.d.z*fa + value.d.z*fb;
                    }
                }
                // Returns at the first flagged entry. Entries further down affect the result only
                // through the recursive mix above.
                return true;
              }
            }
            // An out parameter must be fully assigned on every return path, so each component is
            // zeroed here. Callers should test the false return rather than read these zeros as a
            // real setting.
            value.a.x = 0;
            value.a.y = 0;
            value.a.z = 0;
            value.b.x = 0;
            value.b.y = 0;
            value.b.z = 0;
            value.c.x = 0;
            value.c.y = 0;
            value.c.z = 0;
            value.d.x = 0;
            value.d.y = 0;
            value.d.z = 0;
            return false;
        }
        /// <summary>
        /// Same resolution as the cloud_NearSpeed resolver, but it reads the cloud_Speed mask and
        /// field. The two are resolved independently, so an entry may set one without the other,
        /// and each comes from its own flagged entries.
        /// </summary>
        private bool __interp_up_cloud_Speed__(int upto, out M34 value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.cloud_Speed) == ModFlags.cloud_Speed) {
                value.a.x = array[a].interp.cloud_Speed.a.x;
                value.a.y = array[a].interp.cloud_Speed.a.y;
                value.a.z = array[a].interp.cloud_Speed.a.z;
                value.b.x = array[a].interp.cloud_Speed.b.x;
                value.b.y = array[a].interp.cloud_Speed.b.y;
                value.b.z = array[a].interp.cloud_Speed.b.z;
                value.c.x = array[a].interp.cloud_Speed.c.x;
                value.c.y = array[a].interp.cloud_Speed.c.y;
                value.c.z = array[a].interp.cloud_Speed.c.z;
                value.d.x = array[a].interp.cloud_Speed.d.x;
                value.d.y = array[a].interp.cloud_Speed.d.y;
                value.d.z = array[a].interp.cloud_Speed.d.z;
                // Example: an entry at fade 0.4 holding 5, over a lower resolved 20, gives 20*0.6
                // + 5*0.4 = 14 for that component.
                if (array[a].fade < 1f) {
                    M34 b;
                    if (__interp_up_cloud_Speed__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.a.x = b.a.x*fa + value.a.x*fb;
                      value.a.y = b.a.y*fa + value.a.y*fb;
                      value.a.z = b.a.z*fa + value.a.z*fb;
                      value.b.x = b.b.x*fa + value.b.x*fb;
                      value.b.y = b.b.y*fa + value.b.y*fb;
                      value.b.z = b.b.z*fa + value.b.z*fb;
                      value.c.x = b.c.x*fa + value.c.x*fb;
                      value.c.y = b.c.y*fa + value.c.y*fb;
                      value.c.z = b.c.z*fa + value.c.z*fb;
                      value.d.x = b.d.x*fa + value.d.x*fb;
                      value.d.y = b.d.y*fa + value.d.y*fb;
                      value.d.z = b.d.z*fa + value.d.z*fb;
                    }
                }
                return true;
              }
            }
            // Reached only when no entry below upto carries the cloud_Speed flag; all twelve
            // components become zero and false is returned.
            value.a.x = 0;
            value.a.y = 0;
            value.a.z = 0;
            value.b.x = 0;
            value.b.y = 0;
            value.b.z = 0;
            value.c.x = 0;
            value.c.y = 0;
            value.c.z = 0;
            value.d.x = 0;
            value.d.y = 0;
            value.d.z = 0;
            return false;
        }
        /// <summary>
        /// Resolves daySky_LightFrequencies with the same override-and-fade rule. Because the
        /// recursive result is itself resolved, a chain of partly faded entries nests. Take three
        /// flagged entries holding 0, 8 and 16 at fades 1, 0.5 and 0.5, from bottom to top. The
        /// middle entry resolves to 0*0.5 + 8*0.5 = 4, and the top to 4*0.5 + 16*0.5 = 10.
        /// </summary>
        private bool __interp_up_daySky_LightFrequencies__(int upto, out M34 value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.daySky_LightFrequencies) == ModFlags.daySky_LightFrequencies) {
                value.a.x = array[a].interp.daySky_LightFrequencies.a.x;
                value.a.y = array[a].interp.daySky_LightFrequencies.a.y;
                value.a.z = array[a].interp.daySky_LightFrequencies.a.z;
                value.b.x = array[a].interp.daySky_LightFrequencies.b.x;
                value.b.y = array[a].interp.daySky_LightFrequencies.b.y;
                value.b.z = array[a].interp.daySky_LightFrequencies.b.z;
                value.c.x = array[a].interp.daySky_LightFrequencies.c.x;
                value.c.y = array[a].interp.daySky_LightFrequencies.c.y;
                value.c.z = array[a].interp.daySky_LightFrequencies.c.z;
                value.d.x = array[a].interp.daySky_LightFrequencies.d.x;
                value.d.y = array[a].interp.daySky_LightFrequencies.d.y;
                value.d.z = array[a].interp.daySky_LightFrequencies.d.z;
                // The fade used is that of the matched entry only. Unflagged entries between it
                // and upto have no say, whatever their own fade.
                if (array[a].fade < 1f) {
                    M34 b;
                    if (__interp_up_daySky_LightFrequencies__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.a.x = b.a.x*fa + value.a.x*fb;
                      value.a.y = b.a.y*fa + value.a.y*fb;
                      value.a.z = b.a.z*fa + value.a.z*fb;
                      value.b.x = b.b.x*fa + value.b.x*fb;
                      value.b.y = b.b.y*fa + value.b.y*fb;
                      value.b.z = b.b.z*fa + value.b.z*fb;
                      value.c.x = b.c.x*fa + value.c.x*fb;
                      value.c.y = b.c.y*fa + value.c.y*fb;
                      value.c.z = b.c.z*fa + value.c.z*fb;
                      value.d.x = b.d.x*fa + value.d.x*fb;
                      value.d.y = b.d.y*fa + value.d.y*fb;
                      value.d.z = b.d.z*fa + value.d.z*fb;
                    }
                }
                return true;
              }
            }
            // No flagged entry was found below upto, so every component is zeroed and false is
            // returned.
            value.a.x = 0;
            value.a.y = 0;
            value.a.z = 0;
            value.b.x = 0;
            value.b.y = 0;
            value.b.z = 0;
            value.c.x = 0;
            value.c.y = 0;
            value.c.z = 0;
            value.d.x = 0;
            value.d.y = 0;
            value.d.z = 0;
            return false;
        }
        /// <summary>
        /// Resolves daySky_Radii from the topmost flagged entry below upto, together with the
        /// entries beneath it when its fade is under 1. Passing a smaller upto resolves the value
        /// as if the higher entries were absent. The method only reads array and changes nothing in
        /// it.
        /// </summary>
        private bool __interp_up_daySky_Radii__(int upto, out M34 value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.daySky_Radii) == ModFlags.daySky_Radii) {
                value.a.x = array[a].interp.daySky_Radii.a.x;
                value.a.y = array[a].interp.daySky_Radii.a.y;
                value.a.z = array[a].interp.daySky_Radii.a.z;
                value.b.x = array[a].interp.daySky_Radii.b.x;
                value.b.y = array[a].interp.daySky_Radii.b.y;
                value.b.z = array[a].interp.daySky_Radii.b.z;
                value.c.x = array[a].interp.daySky_Radii.c.x;
                value.c.y = array[a].interp.daySky_Radii.c.y;
                value.c.z = array[a].interp.daySky_Radii.c.z;
                value.d.x = array[a].interp.daySky_Radii.d.x;
                value.d.y = array[a].interp.daySky_Radii.d.y;
                value.d.z = array[a].interp.daySky_Radii.d.z;
                // Example: own 6 at fade 0.75, over a lower resolved 2, gives 2*0.25 + 6*0.75 = 5.
                if (array[a].fade < 1f) {
                    M34 b;
                    if (__interp_up_daySky_Radii__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.a.x = b.a.x*fa + value.a.x*fb;
                      value.a.y = b.a.y*fa + value.a.y*fb;
                      value.a.z = b.a.z*fa + value.a.z*fb;
                      value.b.x = b.b.x*fa + value.b.x*fb;
                      value.b.y = b.b.y*fa + value.b.y*fb;
                      value.b.z = b.b.z*fa + value.b.z*fb;
                      value.c.x = b.c.x*fa + value.c.x*fb;
                      value.c.y = b.c.y*fa + value.c.y*fb;
                      value.c.z = b.c.z*fa + value.c.z*fb;
                      value.d.x = b.d.x*fa + value.d.x*fb;
                      value.d.y = b.d.y*fa + value.d.y*fb;
                      value.d.z = b.d.z*fa + value.d.z*fb;
                    }
                }
                return true;
              }
            }
            // Fallback when no entry below upto sets daySky_Radii.
            value.a.x = 0;
            value.a.y = 0;
            value.a.z = 0;
            value.b.x = 0;
            value.b.y = 0;
            value.b.z = 0;
            value.c.x = 0;
            value.c.y = 0;
            value.c.z = 0;
            value.d.x = 0;
            value.d.y = 0;
            value.d.z = 0;
            return false;
        }
        /// <summary>
        /// Same shape as the daySky_LightFrequencies resolver, but it reads the
        /// nightSky_LightFrequencies mask and field. It shares the array entries and their fade
        /// values but keeps no state of its own between calls.
        /// </summary>
        private bool __interp_up_nightSky_LightFrequencies__(int upto, out M34 value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.nightSky_LightFrequencies) == ModFlags.nightSky_LightFrequencies) {
                value.a.x = array[a].interp.nightSky_LightFrequencies.a.x;
                value.a.y = array[a].interp.nightSky_LightFrequencies.a.y;
                value.a.z = array[a].interp.nightSky_LightFrequencies.a.z;
                value.b.x = array[a].interp.nightSky_LightFrequencies.b.x;
                value.b.y = array[a].interp.nightSky_LightFrequencies.b.y;
                value.b.z = array[a].interp.nightSky_LightFrequencies.b.z;
                value.c.x = array[a].interp.nightSky_LightFrequencies.c.x;
                value.c.y = array[a].interp.nightSky_LightFrequencies.c.y;
                value.c.z = array[a].interp.nightSky_LightFrequencies.c.z;
                value.d.x = array[a].interp.nightSky_LightFrequencies.d.x;
                value.d.y = array[a].interp.nightSky_LightFrequencies.d.y;
                value.d.z = array[a].interp.nightSky_LightFrequencies.d.z;
                // A fade of exactly 1 skips the lower lookup altogether. Only values below 1 cost
                // a further scan.
                if (array[a].fade < 1f) {
                    M34 b;
                    if (__interp_up_nightSky_LightFrequencies__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.a.x = b.a.x*fa + value.a.x*fb;
                      value.a.y = b.a.y*fa + value.a.y*fb;
                      value.a.z = b.a.z*fa + value.a.z*fb;
                      value.b.x = b.b.x*fa + value.b.x*fb;
                      value.b.y = b.b.y*fa + value.b.y*fb;
                      value.b.z = b.b.z*fa + value.b.z*fb;
                      value.c.x = b.c.x*fa + value.c.x*fb;
                      value.c.y = b.c.y*fa + value.c.y*fb;
                      value.c.z = b.c.z*fa + value.c.z*fb;
                      value.d.x = b.d.x*fa + value.d.x*fb;
                      value.d.y = b.d.y*fa + value.d.y*fb;
                      value.d.z = b.d.z*fa + value.d.z*fb;
                    }
                }
                return true;
              }
            }
            // Zeroed result with false for an unset nightSky_LightFrequencies.
            value.a.x = 0;
            value.a.y = 0;
            value.a.z = 0;
            value.b.x = 0;
            value.b.y = 0;
            value.b.z = 0;
            value.c.x = 0;
            value.c.y = 0;
            value.c.z = 0;
            value.d.x = 0;
            value.d.y = 0;
            value.d.z = 0;
            return false;
        }
        /// <summary>
        /// Resolves nightSky_Radii with the nearest-flagged-entry rule. The result is mixed with
        /// lower entries only when the matched entry's fade is below 1.
        /// </summary>
        private bool __interp_up_nightSky_Radii__(int upto, out M34 value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.nightSky_Radii) == ModFlags.nightSky_Radii) {
                value.a.x = array[a].interp.nightSky_Radii.a.x;
                value.a.y = array[a].interp.nightSky_Radii.a.y;
                value.a.z = array[a].interp.nightSky_Radii.a.z;
                value.b.x = array[a].interp.nightSky_Radii.b.x;
                value.b.y = array[a].interp.nightSky_Radii.b.y;
                value.b.z = array[a].interp.nightSky_Radii.b.z;
                value.c.x = array[a].interp.nightSky_Radii.c.x;
                value.c.y = array[a].interp.nightSky_Radii.c.y;
                value.c.z = array[a].interp.nightSky_Radii.c.z;
                value.d.x = array[a].interp.nightSky_Radii.d.x;
                value.d.y = array[a].interp.nightSky_Radii.d.y;
                value.d.z = array[a].interp.nightSky_Radii.d.z;
                // With fade 0, fb is 0 and fa is 1, so the copied own value is entirely replaced
                // by the lower result. It survives only if nothing below sets the flag.
                if (array[a].fade < 1f) {
                    M34 b;
                    if (__interp_up_nightSky_Radii__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.a.x = b.a.x*fa + value.a.x*fb;
                      value.a.y = b.a.y*fa + value.a.y*fb;
                      value.a.z = b.a.z*fa + value.a.z*fb;
                      value.b.x = b.b.x*fa + value.b.x*fb;
                      value.b.y = b.b.y*fa + value.b.y*fb;
                      value.b.z = b.b.z*fa + value.b.z*fb;
                      value.c.x = b.c.x*fa + value.c.x*fb;
                      value.c.y = b.c.y*fa + value.c.y*fb;
                      value.c.z = b.c.z*fa + value.c.z*fb;
                      value.d.x = b.d.x*fa + value.d.x*fb;
                      value.d.y = b.d.y*fa + value.d.y*fb;
                      value.d.z = b.d.z*fa + value.d.z*fb;
                    }
                }
                return true;
              }
            }
            // Zeroed result with false for an unset nightSky_Radii.
            value.a.x = 0;
            value.a.y = 0;
            value.a.z = 0;
            value.b.x = 0;
            value.b.y = 0;
            value.b.z = 0;
            value.c.x = 0;
            value.c.y = 0;
            value.c.z = 0;
            value.d.x = 0;
            value.d.y = 0;
            value.d.z = 0;
            return false;
        }
        /// <summary>
        /// Resolves cloud_Cover, a daystate4_t with morning, noon, afternoon and midnight values.
        /// It uses the same nearest-entry and fade rule, and all four values are copied and mixed
        /// separately with one shared weight.
        /// </summary>
        private bool __interp_up_cloud_Cover__(int upto, out daystate4_t value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.cloud_Cover) == ModFlags.cloud_Cover) {
                value.morning = array[a].interp.cloud_Cover.morning;
                value.noon = array[a].interp.cloud_Cover.noon;
                value.afternoon = array[a].interp.cloud_Cover.afternoon;
                value.midnight = array[a].interp.cloud_Cover.midnight;
                // Example: at fade 0.2, a lower noon of 1 and an own noon of 0 give 1*0.8 + 0*0.2
                // = 0.8. The other three values mix the same way.
                if (array[a].fade < 1f) {
                    daystate4_t b;
                    if (__interp_up_cloud_Cover__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.morning = b.morning*fa + value.morning*fb;
                      value.noon = b.noon*fa + value.noon*fb;
                      value.afternoon = b.afternoon*fa + value.afternoon*fb;
                      value.midnight = b.midnight*fa + value.midnight*fb;
                    }
                }
                return true;
              }
            }
            // With no flagged entry, all four values are zero and false is returned.
            value.morning = 0;
            value.noon = 0;
            value.afternoon = 0;
            value.midnight = 0;
            return false;
        }
        /// <summary>
        /// Resolves cloud_GlowVariance from the highest entry below upto that carries its flag,
        /// mixing with lower entries only when that entry's fade is below 1.
        /// </summary>
        private bool __interp_up_cloud_GlowVariance__(int upto, out daystate4_t value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.cloud_GlowVariance) == ModFlags.cloud_GlowVariance) {
                value.morning = array[a].interp.cloud_GlowVariance.morning;
                value.noon = array[a].interp.cloud_GlowVariance.noon;
                value.afternoon = array[a].interp.cloud_GlowVariance.afternoon;
                value.midnight = array[a].interp.cloud_GlowVariance.midnight;
                if (array[a].fade < 1f) {
                    daystate4_t b;
                    // The lower result b is used only when this call returns true. On false, b
                    // holds zeros and is ignored, leaving the copied values in place.
                    if (__interp_up_cloud_GlowVariance__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.morning = b.morning*fa + value.morning*fb;
                      value.noon = b.noon*fa + value.noon*fb;
                      value.afternoon = b.afternoon*fa + value.afternoon*fb;
                      value.midnight = b.midnight*fa + value.midnight*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of four zeros and false for an unset cloud_GlowVariance.
            value.morning = 0;
            value.noon = 0;
            value.afternoon = 0;
            value.midnight = 0;
            return false;
        }
        /// <summary>
        /// Resolves cloud_NearCover separately from cloud_Cover. Each reads its own flag, so one
        /// entry can override one of them while the other still comes from lower entries.
        /// </summary>
        private bool __interp_up_cloud_NearCover__(int upto, out daystate4_t value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.cloud_NearCover) == ModFlags.cloud_NearCover) {
                value.morning = array[a].interp.cloud_NearCover.morning;
                value.noon = array[a].interp.cloud_NearCover.noon;
                value.afternoon = array[a].interp.cloud_NearCover.afternoon;
                value.midnight = array[a].interp.cloud_NearCover.midnight;
                // Example: at fade 0.5, an own morning of 0.9 over a lower 0.3 gives 0.6.
                if (array[a].fade < 1f) {
                    daystate4_t b;
                    if (__interp_up_cloud_NearCover__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.morning = b.morning*fa + value.morning*fb;
                      value.noon = b.noon*fa + value.noon*fb;
                      value.afternoon = b.afternoon*fa + value.afternoon*fb;
                      value.midnight = b.midnight*fa + value.midnight*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of four zeros and false for an unset cloud_NearCover.
            value.morning = 0;
            value.noon = 0;
            value.afternoon = 0;
            value.midnight = 0;
            return false;
        }
        /// <summary>
        /// Resolves cloud_NearGlowVariance with the same downward scan and fade mixing as the other
        /// daystate4_t resolvers here.
        /// </summary>
        private bool __interp_up_cloud_NearGlowVariance__(int upto, out daystate4_t value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.cloud_NearGlowVariance) == ModFlags.cloud_NearGlowVariance) {
                value.morning = array[a].interp.cloud_NearGlowVariance.morning;
                value.noon = array[a].interp.cloud_NearGlowVariance.noon;
                value.afternoon = array[a].interp.cloud_NearGlowVariance.afternoon;
                value.midnight = array[a].interp.cloud_NearGlowVariance.midnight;
                // Below full fade, the four values become a weighted mean of this entry and the
                // resolved lower stack.
                if (array[a].fade < 1f) {
                    daystate4_t b;
                    if (__interp_up_cloud_NearGlowVariance__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.morning = b.morning*fa + value.morning*fb;
                      value.noon = b.noon*fa + value.noon*fb;
                      value.afternoon = b.afternoon*fa + value.afternoon*fb;
                      value.midnight = b.midnight*fa + value.midnight*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of four zeros and false for an unset cloud_NearGlowVariance.
            value.morning = 0;
            value.noon = 0;
            value.afternoon = 0;
            value.midnight = 0;
            return false;
        }
        /// <summary>
        /// Resolves cloud_NearPrecipitationLevel. The topmost flagged entry below upto decides,
        /// softened toward lower entries by its fade.
        /// </summary>
        private bool __interp_up_cloud_NearPrecipitationLevel__(int upto, out daystate4_t value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.cloud_NearPrecipitationLevel) == ModFlags.cloud_NearPrecipitationLevel) {
                value.morning = array[a].interp.cloud_NearPrecipitationLevel.morning;
                value.noon = array[a].interp.cloud_NearPrecipitationLevel.noon;
                value.afternoon = array[a].interp.cloud_NearPrecipitationLevel.afternoon;
                value.midnight = array[a].interp.cloud_NearPrecipitationLevel.midnight;
                // Example: at fade 0.1, an own afternoon of 1 over a lower 0 gives 0.1, so a
                // mostly faded entry changes the lower value only slightly.
                if (array[a].fade < 1f) {
                    daystate4_t b;
                    if (__interp_up_cloud_NearPrecipitationLevel__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.morning = b.morning*fa + value.morning*fb;
                      value.noon = b.noon*fa + value.noon*fb;
                      value.afternoon = b.afternoon*fa + value.afternoon*fb;
                      value.midnight = b.midnight*fa + value.midnight*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of four zeros and false for an unset cloud_NearPrecipitationLevel.
            value.morning = 0;
            value.noon = 0;
            value.afternoon = 0;
            value.midnight = 0;
            return false;
        }
        /// <summary>
        /// Resolves cloud_NearViewDistance from the nearest flagged entry below upto, mixing with
        /// lower entries when its fade is below 1.
        /// </summary>
        private bool __interp_up_cloud_NearViewDistance__(int upto, out daystate4_t value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.cloud_NearViewDistance) == ModFlags.cloud_NearViewDistance) {
                value.morning = array[a].interp.cloud_NearViewDistance.morning;
                value.noon = array[a].interp.cloud_NearViewDistance.noon;
                value.afternoon = array[a].interp.cloud_NearViewDistance.afternoon;
                value.midnight = array[a].interp.cloud_NearViewDistance.midnight;
                // Values are mixed as plain numbers with no range check, so the result lies
                // between the two inputs only while fade stays within 0 to 1.
                if (array[a].fade < 1f) {
                    daystate4_t b;
                    if (__interp_up_cloud_NearViewDistance__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.morning = b.morning*fa + value.morning*fb;
                      value.noon = b.noon*fa + value.noon*fb;
                      value.afternoon = b.afternoon*fa + value.afternoon*fb;
                      value.midnight = b.midnight*fa + value.midnight*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of four zeros and false for an unset cloud_NearViewDistance.
            value.morning = 0;
            value.noon = 0;
            value.afternoon = 0;
            value.midnight = 0;
            return false;
        }
        /// <summary>
        /// Resolves cloud_PrecipitationLevel, the non-near counterpart of
        /// cloud_NearPrecipitationLevel, from its own flag and field.
        /// </summary>
        private bool __interp_up_cloud_PrecipitationLevel__(int upto, out daystate4_t value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.cloud_PrecipitationLevel) == ModFlags.cloud_PrecipitationLevel) {
                value.morning = array[a].interp.cloud_PrecipitationLevel.morning;
                value.noon = array[a].interp.cloud_PrecipitationLevel.noon;
                value.afternoon = array[a].interp.cloud_PrecipitationLevel.afternoon;
                value.midnight = array[a].interp.cloud_PrecipitationLevel.midnight;
                // The recursive lookup starts below the matched index, never at or above it.
                if (array[a].fade < 1f) {
                    daystate4_t b;
                    if (__interp_up_cloud_PrecipitationLevel__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.morning = b.morning*fa + value.morning*fb;
                      value.noon = b.noon*fa + value.noon*fb;
                      value.afternoon = b.afternoon*fa + value.afternoon*fb;
                      value.midnight = b.midnight*fa + value.midnight*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of four zeros and false for an unset cloud_PrecipitationLevel.
            value.morning = 0;
            value.noon = 0;
            value.afternoon = 0;
            value.midnight = 0;
            return false;
        }
        /// <summary>
        /// Resolves cloud_ViewDistance with the same override-and-fade rule, independently of
        /// cloud_NearViewDistance.
        /// </summary>
        private bool __interp_up_cloud_ViewDistance__(int upto, out daystate4_t value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.cloud_ViewDistance) == ModFlags.cloud_ViewDistance) {
                value.morning = array[a].interp.cloud_ViewDistance.morning;
                value.noon = array[a].interp.cloud_ViewDistance.noon;
                value.afternoon = array[a].interp.cloud_ViewDistance.afternoon;
                value.midnight = array[a].interp.cloud_ViewDistance.midnight;
                // Example: at fade 0.5, an own midnight of 400 over a lower 200 gives 300.
                if (array[a].fade < 1f) {
                    daystate4_t b;
                    if (__interp_up_cloud_ViewDistance__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.morning = b.morning*fa + value.morning*fb;
                      value.noon = b.noon*fa + value.noon*fb;
                      value.afternoon = b.afternoon*fa + value.afternoon*fb;
                      value.midnight = b.midnight*fa + value.midnight*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of four zeros and false for an unset cloud_ViewDistance.
            value.morning = 0;
            value.noon = 0;
            value.afternoon = 0;
            value.midnight = 0;
            return false;
        }
        /// <summary>
        /// Resolves daySky_LightBrightness, an M14. Only the x component of each part a to d is
        /// copied, mixed and zeroed.
        /// </summary>
        private bool __interp_up_daySky_LightBrightness__(int upto, out M14 value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.daySky_LightBrightness) == ModFlags.daySky_LightBrightness) {
                value.a.x = array[a].interp.daySky_LightBrightness.a.x;
                value.b.x = array[a].interp.daySky_LightBrightness.b.x;
                value.c.x = array[a].interp.daySky_LightBrightness.c.x;
                value.d.x = array[a].interp.daySky_LightBrightness.d.x;
                // Example: at fade 0.25, an own a.x of 4 over a lower 0 gives 1.
                if (array[a].fade < 1f) {
                    M14 b;
                    if (__interp_up_daySky_LightBrightness__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.a.x = b.a.x*fa + value.a.x*fb;
                      value.b.x = b.b.x*fa + value.b.x*fb;
                      value.c.x = b.c.x*fa + value.c.x*fb;
                      value.d.x = b.d.x*fa + value.d.x*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of zero x components and false for an unset daySky_LightBrightness.
            value.a.x = 0;
            value.b.x = 0;
            value.c.x = 0;
            value.d.x = 0;
            return false;
        }
        /// <summary>
        /// Resolves moon_Size as a daystate4_t from the nearest flagged entry below upto, mixed
        /// with lower entries by fade.
        /// </summary>
        private bool __interp_up_moon_Size__(int upto, out daystate4_t value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.moon_Size) == ModFlags.moon_Size) {
                value.morning = array[a].interp.moon_Size.morning;
                value.noon = array[a].interp.moon_Size.noon;
                value.afternoon = array[a].interp.moon_Size.afternoon;
                value.midnight = array[a].interp.moon_Size.midnight;
                // Below full fade, each of the four values moves toward the lower result in
                // proportion to 1 - fade.
                if (array[a].fade < 1f) {
                    daystate4_t b;
                    if (__interp_up_moon_Size__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.morning = b.morning*fa + value.morning*fb;
                      value.noon = b.noon*fa + value.noon*fb;
                      value.afternoon = b.afternoon*fa + value.afternoon*fb;
                      value.midnight = b.midnight*fa + value.midnight*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of four zeros and false for an unset moon_Size.
            value.morning = 0;
            value.noon = 0;
            value.afternoon = 0;
            value.midnight = 0;
            return false;
        }
        /// <summary>
        /// Resolves nightSky_LightBrightness with the same four x components and rule as the
        /// daySky_LightBrightness resolver, but under its own flag.
        /// </summary>
        private bool __interp_up_nightSky_LightBrightness__(int upto, out M14 value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.nightSky_LightBrightness) == ModFlags.nightSky_LightBrightness) {
                value.a.x = array[a].interp.nightSky_LightBrightness.a.x;
                value.b.x = array[a].interp.nightSky_LightBrightness.b.x;
                value.c.x = array[a].interp.nightSky_LightBrightness.c.x;
                value.d.x = array[a].interp.nightSky_LightBrightness.d.x;
                // The lower lookup runs only for a fade below 1.
                if (array[a].fade < 1f) {
                    M14 b;
                    if (__interp_up_nightSky_LightBrightness__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.a.x = b.a.x*fa + value.a.x*fb;
                      value.b.x = b.b.x*fa + value.b.x*fb;
                      value.c.x = b.c.x*fa + value.c.x*fb;
                      value.d.x = b.d.x*fa + value.d.x*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of zero x components and false for an unset nightSky_LightBrightness.
            value.a.x = 0;
            value.b.x = 0;
            value.c.x = 0;
            value.d.x = 0;
            return false;
        }
        /// <summary>
        /// Resolves rainCloud_Cover, separately from cloud_Cover, under its own flag and field.
        /// </summary>
        private bool __interp_up_rainCloud_Cover__(int upto, out daystate4_t value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.rainCloud_Cover) == ModFlags.rainCloud_Cover) {
                value.morning = array[a].interp.rainCloud_Cover.morning;
                value.noon = array[a].interp.rainCloud_Cover.noon;
                value.afternoon = array[a].interp.rainCloud_Cover.afternoon;
                value.midnight = array[a].interp.rainCloud_Cover.midnight;
                // Example: at fade 0.6, an own noon of 0.5 over a lower 0 gives 0.3.
                if (array[a].fade < 1f) {
                    daystate4_t b;
                    if (__interp_up_rainCloud_Cover__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.morning = b.morning*fa + value.morning*fb;
                      value.noon = b.noon*fa + value.noon*fb;
                      value.afternoon = b.afternoon*fa + value.afternoon*fb;
                      value.midnight = b.midnight*fa + value.midnight*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of four zeros and false for an unset rainCloud_Cover.
            value.morning = 0;
            value.noon = 0;
            value.afternoon = 0;
            value.midnight = 0;
            return false;
        }
        /// <summary>
        /// Resolves weather_DropletLevel, a V1 with the single component x. This is the simplest
        /// form of the rule: an own 0.6 at fade 0.5 over a lower 0.2 gives 0.4.
        /// </summary>
        private bool __interp_up_weather_DropletLevel__(int upto, out V1 value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.weather_DropletLevel) == ModFlags.weather_DropletLevel) {
                value.x = array[a].interp.weather_DropletLevel.x;
                // A fade of 1 or more keeps x as copied, without looking lower.
                if (array[a].fade < 1f) {
                    V1 b;
                    if (__interp_up_weather_DropletLevel__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.x = b.x*fa + value.x*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of zero and false for an unset weather_DropletLevel.
            value.x = 0;
            return false;
        }
        /// <summary>
        /// Resolves weather_HeavyRainLevel as a single x value from the nearest flagged entry below
        /// upto, mixed by fade.
        /// </summary>
        private bool __interp_up_weather_HeavyRainLevel__(int upto, out V1 value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.weather_HeavyRainLevel) == ModFlags.weather_HeavyRainLevel) {
                value.x = array[a].interp.weather_HeavyRainLevel.x;
                // Example: at fade 0.3, an own 1 over a lower 0.5 gives 0.5*0.7 + 1*0.3 = 0.65.
                if (array[a].fade < 1f) {
                    V1 b;
                    if (__interp_up_weather_HeavyRainLevel__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.x = b.x*fa + value.x*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of zero and false for an unset weather_HeavyRainLevel.
            value.x = 0;
            return false;
        }
        /// <summary>
        /// Resolves weather_LightningFrequency as a single x value under its own flag, using the
        /// same downward scan and fade mixing.
        /// </summary>
        private bool __interp_up_weather_LightningFrequency__(int upto, out V1 value) {
            for (int a = upto-1; a >= 0; a--) {
              if ((array[a].flags & ModFlags.weather_LightningFrequency) == ModFlags.weather_LightningFrequency) {
                value.x = array[a].interp.weather_LightningFrequency.x;
                // If no lower entry sets this flag, x keeps the entry's own value even at a low
                // fade.
                if (array[a].fade < 1f) {
                    V1 b;
                    if (__interp_up_weather_LightningFrequency__(a, out b)) {
                      var fb = array[a].fade; 
                      var fa = 1f - fb; 
                      value.x = b.x*fa + value.x*fb;
                    }
                }
                return true;
              }
            }
            // Fallback of zero and false for an unset weather_LightningFrequency.
            value.x = 0;
            return false;
        }


    }
}
