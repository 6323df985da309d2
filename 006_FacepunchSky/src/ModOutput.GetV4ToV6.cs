/*
 * Reads one member of the modifier output, picked by a ModBit, into a fixed-width float vector:
 * V4, V5, V6, or the four-field ambientmix_t. All four overloads share one switch layout. A
 * member's components go into the leading slots in a fixed order, slots past the member's width
 * are set to zero, and components past the target's width are dropped. The int returned is the
 * member's own width (6, 5, 4, 3 or 1), not the number of slots filled, so a caller can compare it
 * with the target's width to see when data was cut off. A ModBit with no case gives an all-zero
 * vector and 0.
 */
using System;
using UnityEngine;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
    /// <summary>
    /// A structure containing all of the output parameters of a set of modifiers.
    /// </summary>
    public partial struct ModOutput : IEquatable<ModOutput>
    {
        #region Methods

        /// <summary>
        /// Four-slot read. A member with up to four components fills x, y, z, w in order and the
        /// rest are zeroed. A wider member keeps only its first four components. Example:
        /// daySky_Scattering copies rayleighConstant, rayleighScaleDepth, mieConstant and
        /// mieAsymmetryFactor, drops maxDistance, and still returns 5, so the caller can tell one
        /// component is missing.
        /// </summary>
        public int Get(
            ModBit member,
            out V4 v)
        {
            // Every case writes all four slots, with member data or with 0. That leaves v fully
            // assigned on every path, as an out parameter requires, and the caller's variable
            // never keeps values from before the call. A new case added here has to do the same.
            switch (member)
            {

            // The colour pair has six components: color0 r, g, b go into x, y, z and color1 r
            // lands in w. color1 g and b do not fit, and the return of 6 against a width of 4
            // shows that two components were not copied.
            case ModBit.cloud_ColorVariance:
                v.x = cloud_ColorVariance.color0.r;
                v.y = cloud_ColorVariance.color0.g;
                v.z = cloud_ColorVariance.color0.b;
                v.w = cloud_ColorVariance.color1.r;
                return 6;

            // The near colour variance has the same six-component layout as cloud_ColorVariance,
            // so it is cut off at the same place and reports the same width.
            case ModBit.cloud_NearColorVariance:
                v.x = cloud_NearColorVariance.color0.r;
                v.y = cloud_NearColorVariance.color0.g;
                v.z = cloud_NearColorVariance.color0.b;
                v.w = cloud_NearColorVariance.color1.r;
                return 6;

            // Fog has six components in the order density, angle, mix, desaturation, value, alpha,
            // as the V6 overload lays them out. Only the first four fit here, so value and alpha
            // are lost while 6 is returned.
            case ModBit.weather_Fog:
                v.x = weather_Fog.density;
                v.y = weather_Fog.angle;
                v.z = weather_Fog.mix;
                v.w = weather_Fog.desaturation;
                return 6;

            // Scattering is five wide. maxDistance, its fifth component, is the one left out of a
            // V4.
            case ModBit.daySky_Scattering:
                v.x = daySky_Scattering.rayleighConstant;
                v.y = daySky_Scattering.rayleighScaleDepth;
                v.z = daySky_Scattering.mieConstant;
                v.w = daySky_Scattering.mieAsymmetryFactor;
                return 5;

            // Night scattering uses the day layout slot for slot, so code that interprets x
            // through w can treat the day and night members alike.
            case ModBit.nightSky_Scattering:
                v.x = nightSky_Scattering.rayleighConstant;
                v.y = nightSky_Scattering.rayleighScaleDepth;
                v.z = nightSky_Scattering.mieConstant;
                v.w = nightSky_Scattering.mieAsymmetryFactor;
                return 5;

            // The light-intensity members are exactly four wide: nothing is zeroed and nothing is
            // dropped, and the return of 4 matches the vector width. The ambientmix_t overload
            // uses the same slot order.
            case ModBit.daySky_LightIntensity:
                v.x = daySky_LightIntensity.directMix;
                v.y = daySky_LightIntensity.directIntensity;
                v.z = daySky_LightIntensity.luminanceMix;
                v.w = daySky_LightIntensity.luminanceIntensity;
                return 4;

            case ModBit.nightSky_LightIntensity:
                v.x = nightSky_LightIntensity.directMix;
                v.y = nightSky_LightIntensity.directIntensity;
                v.z = nightSky_LightIntensity.luminanceMix;
                v.w = nightSky_LightIntensity.luminanceIntensity;
                return 4;

            // sky_ambientIntensity has the same four fields as the day and night light intensities
            // and is copied the same way.
            case ModBit.sky_ambientIntensity:
                v.x = sky_ambientIntensity.directMix;
                v.y = sky_ambientIntensity.directIntensity;
                v.z = sky_ambientIntensity.luminanceMix;
                v.w = sky_ambientIntensity.luminanceIntensity;
                return 4;

            // Three-component members fill x, y, z and zero w. These are speed x, y, z,
            // frequencies r, g, b, and radii planet, atmosphere, camera. The zero write comes
            // first here, but the order does not matter, since each slot is written exactly once
            // before the return.
            case ModBit.cloud_NearSpeed:
                v.w = 0f;
                v.x = cloud_NearSpeed.x;
                v.y = cloud_NearSpeed.y;
                v.z = cloud_NearSpeed.z;
                return 3;

            case ModBit.cloud_Speed:
                v.w = 0f;
                v.x = cloud_Speed.x;
                v.y = cloud_Speed.y;
                v.z = cloud_Speed.z;
                return 3;

            // Light frequencies keep r, g, b order in x, y, z, so a caller can read them back as a
            // colour from the first three slots.
            case ModBit.daySky_LightFrequencies:
                v.w = 0f;
                v.x = daySky_LightFrequencies.r;
                v.y = daySky_LightFrequencies.g;
                v.z = daySky_LightFrequencies.b;
                return 3;

            // Radii go in as planet, atmosphere, camera in x, y, z. The night radii below use the
            // same order.
            case ModBit.daySky_Radii:
                v.w = 0f;
                v.x = daySky_Radii.planet;
                v.y = daySky_Radii.atmosphere;
                v.z = daySky_Radii.camera;
                return 3;

            case ModBit.nightSky_LightFrequencies:
                v.w = 0f;
                v.x = nightSky_LightFrequencies.r;
                v.y = nightSky_LightFrequencies.g;
                v.z = nightSky_LightFrequencies.b;
                return 3;

            case ModBit.nightSky_Radii:
                v.w = 0f;
                v.x = nightSky_Radii.planet;
                v.y = nightSky_Radii.atmosphere;
                v.z = nightSky_Radii.camera;
                return 3;

            // A scalar member goes into x alone, and the other three slots are cleared with one
            // chained assignment. Example: a cloud_Cover of 0.75 gives (0.75, 0, 0, 0) and returns
            // 1.
            case ModBit.cloud_Cover:
                v.w = v.z = v.y = 0f;
                v.x = cloud_Cover;
                return 1;

            case ModBit.cloud_GlowVariance:
                v.w = v.z = v.y = 0f;
                v.x = cloud_GlowVariance;
                return 1;

            case ModBit.cloud_NearCover:
                v.w = v.z = v.y = 0f;
                v.x = cloud_NearCover;
                return 1;

            case ModBit.cloud_NearGlowVariance:
                v.w = v.z = v.y = 0f;
                v.x = cloud_NearGlowVariance;
                return 1;

            case ModBit.cloud_NearPrecipitationLevel:
                v.w = v.z = v.y = 0f;
                v.x = cloud_NearPrecipitationLevel;
                return 1;

            case ModBit.cloud_NearViewDistance:
                v.w = v.z = v.y = 0f;
                v.x = cloud_NearViewDistance;
                return 1;

            case ModBit.cloud_PrecipitationLevel:
                v.w = v.z = v.y = 0f;
                v.x = cloud_PrecipitationLevel;
                return 1;

            case ModBit.cloud_ViewDistance:
                v.w = v.z = v.y = 0f;
                v.x = cloud_ViewDistance;
                return 1;

            case ModBit.daySky_LightBrightness:
                v.w = v.z = v.y = 0f;
                v.x = daySky_LightBrightness;
                return 1;

            case ModBit.moon_Size:
                v.w = v.z = v.y = 0f;
                v.x = moon_Size;
                return 1;

            case ModBit.nightSky_LightBrightness:
                v.w = v.z = v.y = 0f;
                v.x = nightSky_LightBrightness;
                return 1;

            case ModBit.rainCloud_Cover:
                v.w = v.z = v.y = 0f;
                v.x = rainCloud_Cover;
                return 1;

            case ModBit.weather_DropletLevel:
                v.w = v.z = v.y = 0f;
                v.x = weather_DropletLevel;
                return 1;

            case ModBit.weather_HeavyRainLevel:
                v.w = v.z = v.y = 0f;
                v.x = weather_HeavyRainLevel;
                return 1;

            case ModBit.weather_LightningFrequency:
                v.w = v.z = v.y = 0f;
                v.x = weather_LightningFrequency;
                return 1;

            case ModBit.weather_LightRainLevel:
                v.w = v.z = v.y = 0f;
                v.x = weather_LightRainLevel;
                return 1;

            }
            // Reached only for a ModBit with no case above, because every case returns. The vector
            // is zeroed and 0 is returned. The return tells an unsupported member apart from a
            // scalar member whose value is zero, which would return 1.
            v.x = v.y = v.z = v.w = 0f;
            return 0;
        }

        /// <summary>
        /// Five-slot read with the same layout as the V4 overload, plus a u slot. Scattering now
        /// fits exactly. The six-wide members still lose their last component: color1 b for the two
        /// colour variances and alpha for fog.
        /// </summary>
        public int Get(
            ModBit member,
            out V5 v)
        {
            switch (member)
            {

            // Colour pair: color0 r, g, b, then color1 r, g. A return of 6 against a width of 5
            // means one component was not copied.
            case ModBit.cloud_ColorVariance:
                v.x = cloud_ColorVariance.color0.r;
                v.y = cloud_ColorVariance.color0.g;
                v.z = cloud_ColorVariance.color0.b;
                v.w = cloud_ColorVariance.color1.r;
                v.u = cloud_ColorVariance.color1.g;
                return 6;

            case ModBit.cloud_NearColorVariance:
                v.x = cloud_NearColorVariance.color0.r;
                v.y = cloud_NearColorVariance.color0.g;
                v.z = cloud_NearColorVariance.color0.b;
                v.w = cloud_NearColorVariance.color1.r;
                v.u = cloud_NearColorVariance.color1.g;
                return 6;

            // Fog adds value in u. alpha, the sixth component, is still left out.
            case ModBit.weather_Fog:
                v.x = weather_Fog.density;
                v.y = weather_Fog.angle;
                v.z = weather_Fog.mix;
                v.w = weather_Fog.desaturation;
                v.u = weather_Fog.value;
                return 6;

            // maxDistance goes into u, so this five-wide member is copied whole and the return of
            // 5 matches the vector width.
            case ModBit.daySky_Scattering:
                v.x = daySky_Scattering.rayleighConstant;
                v.y = daySky_Scattering.rayleighScaleDepth;
                v.z = daySky_Scattering.mieConstant;
                v.w = daySky_Scattering.mieAsymmetryFactor;
                v.u = daySky_Scattering.maxDistance;
                return 5;

            case ModBit.nightSky_Scattering:
                v.x = nightSky_Scattering.rayleighConstant;
                v.y = nightSky_Scattering.rayleighScaleDepth;
                v.z = nightSky_Scattering.mieConstant;
                v.w = nightSky_Scattering.mieAsymmetryFactor;
                v.u = nightSky_Scattering.maxDistance;
                return 5;

            // Four-wide members clear u and copy their components into x through w, in the order
            // the other overloads use. A slot therefore means the same thing whichever vector type
            // is requested.
            case ModBit.daySky_LightIntensity:
                v.u = 0f;
                v.x = daySky_LightIntensity.directMix;
                v.y = daySky_LightIntensity.directIntensity;
                v.z = daySky_LightIntensity.luminanceMix;
                v.w = daySky_LightIntensity.luminanceIntensity;
                return 4;

            case ModBit.nightSky_LightIntensity:
                v.u = 0f;
                v.x = nightSky_LightIntensity.directMix;
                v.y = nightSky_LightIntensity.directIntensity;
                v.z = nightSky_LightIntensity.luminanceMix;
                v.w = nightSky_LightIntensity.luminanceIntensity;
                return 4;

            case ModBit.sky_ambientIntensity:
                v.u = 0f;
                v.x = sky_ambientIntensity.directMix;
                v.y = sky_ambientIntensity.directIntensity;
                v.z = sky_ambientIntensity.luminanceMix;
                v.w = sky_ambientIntensity.luminanceIntensity;
                return 4;

            // Three-wide members clear u and w and leave their components in x, y, z.
            case ModBit.cloud_NearSpeed:
                v.u = 0f;
                v.w = 0f;
                v.x = cloud_NearSpeed.x;
                v.y = cloud_NearSpeed.y;
                v.z = cloud_NearSpeed.z;
                return 3;

            case ModBit.cloud_Speed:
                v.u = 0f;
                v.w = 0f;
                v.x = cloud_Speed.x;
                v.y = cloud_Speed.y;
                v.z = cloud_Speed.z;
                return 3;

            case ModBit.daySky_LightFrequencies:
                v.u = 0f;
                v.w = 0f;
                v.x = daySky_LightFrequencies.r;
                v.y = daySky_LightFrequencies.g;
                v.z = daySky_LightFrequencies.b;
                return 3;

            case ModBit.daySky_Radii:
                v.u = 0f;
                v.w = 0f;
                v.x = daySky_Radii.planet;
                v.y = daySky_Radii.atmosphere;
                v.z = daySky_Radii.camera;
                return 3;

            case ModBit.nightSky_LightFrequencies:
                v.u = 0f;
                v.w = 0f;
                v.x = nightSky_LightFrequencies.r;
                v.y = nightSky_LightFrequencies.g;
                v.z = nightSky_LightFrequencies.b;
                return 3;

            case ModBit.nightSky_Radii:
                v.u = 0f;
                v.w = 0f;
                v.x = nightSky_Radii.planet;
                v.y = nightSky_Radii.atmosphere;
                v.z = nightSky_Radii.camera;
                return 3;

            // Scalars clear the four upper slots one by one and then store the value in x.
            // Example: a moon_Size of 2 gives (2, 0, 0, 0, 0) and returns 1.
            case ModBit.cloud_Cover:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = cloud_Cover;
                return 1;

            case ModBit.cloud_GlowVariance:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = cloud_GlowVariance;
                return 1;

            case ModBit.cloud_NearCover:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = cloud_NearCover;
                return 1;

            case ModBit.cloud_NearGlowVariance:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = cloud_NearGlowVariance;
                return 1;

            case ModBit.cloud_NearPrecipitationLevel:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = cloud_NearPrecipitationLevel;
                return 1;

            case ModBit.cloud_NearViewDistance:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = cloud_NearViewDistance;
                return 1;

            case ModBit.cloud_PrecipitationLevel:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = cloud_PrecipitationLevel;
                return 1;

            case ModBit.cloud_ViewDistance:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = cloud_ViewDistance;
                return 1;

            case ModBit.daySky_LightBrightness:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = daySky_LightBrightness;
                return 1;

            case ModBit.moon_Size:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = moon_Size;
                return 1;

            case ModBit.nightSky_LightBrightness:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = nightSky_LightBrightness;
                return 1;

            case ModBit.rainCloud_Cover:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = rainCloud_Cover;
                return 1;

            case ModBit.weather_DropletLevel:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = weather_DropletLevel;
                return 1;

            case ModBit.weather_HeavyRainLevel:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = weather_HeavyRainLevel;
                return 1;

            case ModBit.weather_LightningFrequency:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = weather_LightningFrequency;
                return 1;

            case ModBit.weather_LightRainLevel:
                v.u = 0f;
                v.w = 0f;
                v.z = 0f;
                v.y = 0f;
                v.x = weather_LightRainLevel;
                return 1;

            }
            // Unknown ModBit: all five slots are zero and the width is 0, matching the V4
            // overload.
            v.x = v.y = v.z = v.w = v.u = 0f;
            return 0;
        }

        /// <summary>
        /// Reads a member into an ambientmix_t and uses its four fields as plain slots in the order
        /// directMix, directIntensity, luminanceMix, luminanceIntensity, which matches x, y, z, w
        /// in the V4 overload. The field names only describe the light-intensity members. For any
        /// other member they are just positions: cloud_Speed.x, for example, ends up in directMix.
        /// </summary>
        public int Get(
            ModBit member,
            out ambientmix_t v)
        {
            switch (member)
            {

            // The colour pair is cut to four: color0 r, g, b and color1 r. The return of 6 reports
            // the two components that did not fit.
            case ModBit.cloud_ColorVariance:
                v.directMix = cloud_ColorVariance.color0.r;
                v.directIntensity = cloud_ColorVariance.color0.g;
                v.luminanceMix = cloud_ColorVariance.color0.b;
                v.luminanceIntensity = cloud_ColorVariance.color1.r;
                return 6;

            case ModBit.cloud_NearColorVariance:
                v.directMix = cloud_NearColorVariance.color0.r;
                v.directIntensity = cloud_NearColorVariance.color0.g;
                v.luminanceMix = cloud_NearColorVariance.color0.b;
                v.luminanceIntensity = cloud_NearColorVariance.color1.r;
                return 6;

            // Fog's density, angle, mix and desaturation land in the four fields in that order.
            // value and alpha are dropped, as in the V4 overload.
            case ModBit.weather_Fog:
                v.directMix = weather_Fog.density;
                v.directIntensity = weather_Fog.angle;
                v.luminanceMix = weather_Fog.mix;
                v.luminanceIntensity = weather_Fog.desaturation;
                return 6;

            // Scattering's first four components fill the fields and maxDistance is left out. The
            // return of 5 still gives the full width.
            case ModBit.daySky_Scattering:
                v.directMix = daySky_Scattering.rayleighConstant;
                v.directIntensity = daySky_Scattering.rayleighScaleDepth;
                v.luminanceMix = daySky_Scattering.mieConstant;
                v.luminanceIntensity = daySky_Scattering.mieAsymmetryFactor;
                return 5;

            case ModBit.nightSky_Scattering:
                v.directMix = nightSky_Scattering.rayleighConstant;
                v.directIntensity = nightSky_Scattering.rayleighScaleDepth;
                v.luminanceMix = nightSky_Scattering.mieConstant;
                v.luminanceIntensity = nightSky_Scattering.mieAsymmetryFactor;
                return 5;

            // The three light-intensity members are copied field for field between matching names.
            // Only here do the target's field names fit the data they hold.
            case ModBit.daySky_LightIntensity:
                v.directMix = daySky_LightIntensity.directMix;
                v.directIntensity = daySky_LightIntensity.directIntensity;
                v.luminanceMix = daySky_LightIntensity.luminanceMix;
                v.luminanceIntensity = daySky_LightIntensity.luminanceIntensity;
                return 4;

            case ModBit.nightSky_LightIntensity:
                v.directMix = nightSky_LightIntensity.directMix;
                v.directIntensity = nightSky_LightIntensity.directIntensity;
                v.luminanceMix = nightSky_LightIntensity.luminanceMix;
                v.luminanceIntensity = nightSky_LightIntensity.luminanceIntensity;
                return 4;

            case ModBit.sky_ambientIntensity:
                v.directMix = sky_ambientIntensity.directMix;
                v.directIntensity = sky_ambientIntensity.directIntensity;
                v.luminanceMix = sky_ambientIntensity.luminanceMix;
                v.luminanceIntensity = sky_ambientIntensity.luminanceIntensity;
                return 4;

            // Three-wide members zero luminanceIntensity and fill the first three fields. Example:
            // a cloud_NearSpeed of (1, 2, 3) gives directMix 1, directIntensity 2, luminanceMix 3,
            // luminanceIntensity 0, and returns 3.
            case ModBit.cloud_NearSpeed:
                v.luminanceIntensity = 0f;
                v.directMix = cloud_NearSpeed.x;
                v.directIntensity = cloud_NearSpeed.y;
                v.luminanceMix = cloud_NearSpeed.z;
                return 3;

            case ModBit.cloud_Speed:
                v.luminanceIntensity = 0f;
                v.directMix = cloud_Speed.x;
                v.directIntensity = cloud_Speed.y;
                v.luminanceMix = cloud_Speed.z;
                return 3;

            case ModBit.daySky_LightFrequencies:
                v.luminanceIntensity = 0f;
                v.directMix = daySky_LightFrequencies.r;
                v.directIntensity = daySky_LightFrequencies.g;
                v.luminanceMix = daySky_LightFrequencies.b;
                return 3;

            case ModBit.daySky_Radii:
                v.luminanceIntensity = 0f;
                v.directMix = daySky_Radii.planet;
                v.directIntensity = daySky_Radii.atmosphere;
                v.luminanceMix = daySky_Radii.camera;
                return 3;

            case ModBit.nightSky_LightFrequencies:
                v.luminanceIntensity = 0f;
                v.directMix = nightSky_LightFrequencies.r;
                v.directIntensity = nightSky_LightFrequencies.g;
                v.luminanceMix = nightSky_LightFrequencies.b;
                return 3;

            case ModBit.nightSky_Radii:
                v.luminanceIntensity = 0f;
                v.directMix = nightSky_Radii.planet;
                v.directIntensity = nightSky_Radii.atmosphere;
                v.luminanceMix = nightSky_Radii.camera;
                return 3;

            // A scalar goes into directMix, and the other three fields are zeroed first so that
            // none keeps an earlier value.
            case ModBit.cloud_Cover:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = cloud_Cover;
                return 1;

            case ModBit.cloud_GlowVariance:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = cloud_GlowVariance;
                return 1;

            case ModBit.cloud_NearCover:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = cloud_NearCover;
                return 1;

            case ModBit.cloud_NearGlowVariance:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = cloud_NearGlowVariance;
                return 1;

            case ModBit.cloud_NearPrecipitationLevel:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = cloud_NearPrecipitationLevel;
                return 1;

            case ModBit.cloud_NearViewDistance:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = cloud_NearViewDistance;
                return 1;

            case ModBit.cloud_PrecipitationLevel:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = cloud_PrecipitationLevel;
                return 1;

            case ModBit.cloud_ViewDistance:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = cloud_ViewDistance;
                return 1;

            case ModBit.daySky_LightBrightness:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = daySky_LightBrightness;
                return 1;

            case ModBit.moon_Size:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = moon_Size;
                return 1;

            case ModBit.nightSky_LightBrightness:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = nightSky_LightBrightness;
                return 1;

            case ModBit.rainCloud_Cover:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = rainCloud_Cover;
                return 1;

            case ModBit.weather_DropletLevel:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = weather_DropletLevel;
                return 1;

            case ModBit.weather_HeavyRainLevel:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = weather_HeavyRainLevel;
                return 1;

            case ModBit.weather_LightningFrequency:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = weather_LightningFrequency;
                return 1;

            case ModBit.weather_LightRainLevel:
                v.luminanceIntensity = 0f;
                v.luminanceMix = 0f;
                v.directIntensity = 0f;
                v.directMix = weather_LightRainLevel;
                return 1;

            }
            // Unsupported member: all four fields are cleared with one chained assignment and 0 is
            // returned, as in the other overloads.
            v.directMix = v.directIntensity = v.luminanceMix = v.luminanceIntensity = 0f;
            return 0;
        }
        /// <summary>
        /// Six-slot read, wide enough for every member handled here, so nothing is cut off. The
        /// return value always equals the number of leading slots holding member data, and every
        /// slot past that number is zero.
        /// </summary>
        public int Get(
            ModBit member,
            out V6 v)
        {
            switch (member)
            {
            // The full colour pair: color0 r, g, b in x, y, z and color1 r, g, b in w, u, v.
            case ModBit.cloud_ColorVariance:
                v.x = cloud_ColorVariance.color0.r;
                v.y = cloud_ColorVariance.color0.g;
                v.z = cloud_ColorVariance.color0.b;
                v.w = cloud_ColorVariance.color1.r;
                v.u = cloud_ColorVariance.color1.g;
                v.v = cloud_ColorVariance.color1.b;
                return 6;
            case ModBit.cloud_NearColorVariance:
                v.x = cloud_NearColorVariance.color0.r;
                v.y = cloud_NearColorVariance.color0.g;
                v.z = cloud_NearColorVariance.color0.b;
                v.w = cloud_NearColorVariance.color1.r;
                v.u = cloud_NearColorVariance.color1.g;
                v.v = cloud_NearColorVariance.color1.b;
                return 6;
            // Fog in full, with value in u and alpha in v. This is the only overload that carries
            // alpha.
            case ModBit.weather_Fog:
                v.x = weather_Fog.density;
                v.y = weather_Fog.angle;
                v.z = weather_Fog.mix;
                v.w = weather_Fog.desaturation;
                v.u = weather_Fog.value;
                v.v = weather_Fog.alpha;
                return 6;
            // Scattering's five components fill x through u and v is set to zero, so the one
            // unused slot matches the return of 5.
            case ModBit.daySky_Scattering:
                v.x = daySky_Scattering.rayleighConstant;
                v.y = daySky_Scattering.rayleighScaleDepth;
                v.z = daySky_Scattering.mieConstant;
                v.w = daySky_Scattering.mieAsymmetryFactor;
                v.u = daySky_Scattering.maxDistance;
                v.v = 0f;
                return 5;
            case ModBit.nightSky_Scattering:
                v.x = nightSky_Scattering.rayleighConstant;
                v.y = nightSky_Scattering.rayleighScaleDepth;
                v.z = nightSky_Scattering.mieConstant;
                v.w = nightSky_Scattering.mieAsymmetryFactor;
                v.u = nightSky_Scattering.maxDistance;
                v.v = 0f;
                return 5;
            // Four-wide members copy into x through w, then clear u and v with a chained
            // assignment.
            case ModBit.daySky_LightIntensity:
                v.x = daySky_LightIntensity.directMix;
                v.y = daySky_LightIntensity.directIntensity;
                v.z = daySky_LightIntensity.luminanceMix;
                v.w = daySky_LightIntensity.luminanceIntensity;
                v.u = v.v = 0f;
                return 4;
            case ModBit.nightSky_LightIntensity:
                v.x = nightSky_LightIntensity.directMix;
                v.y = nightSky_LightIntensity.directIntensity;
                v.z = nightSky_LightIntensity.luminanceMix;
                v.w = nightSky_LightIntensity.luminanceIntensity;
                v.u = v.v = 0f;
                return 4;
            case ModBit.sky_ambientIntensity:
                v.x = sky_ambientIntensity.directMix;
                v.y = sky_ambientIntensity.directIntensity;
                v.z = sky_ambientIntensity.luminanceMix;
                v.w = sky_ambientIntensity.luminanceIntensity;
                v.u = v.v = 0f;
                return 4;
            // Three-wide members write x, y, z first, then zero w, u and v in one chained
            // assignment.
            case ModBit.cloud_NearSpeed:
                v.x = cloud_NearSpeed.x;
                v.y = cloud_NearSpeed.y;
                v.z = cloud_NearSpeed.z;
                v.w = v.u = v.v = 0f;
                return 3;
            case ModBit.cloud_Speed:
                v.x = cloud_Speed.x;
                v.y = cloud_Speed.y;
                v.z = cloud_Speed.z;
                v.w = v.u = v.v = 0f;
                return 3;
            case ModBit.daySky_LightFrequencies:
                v.x = daySky_LightFrequencies.r;
                v.y = daySky_LightFrequencies.g;
                v.z = daySky_LightFrequencies.b;
                v.w = v.u = v.v = 0f;
                return 3;
            case ModBit.daySky_Radii:
                v.x = daySky_Radii.planet;
                v.y = daySky_Radii.atmosphere;
                v.z = daySky_Radii.camera;
                v.w = v.u = v.v = 0f;
                return 3;
            case ModBit.nightSky_LightFrequencies:
                v.x = nightSky_LightFrequencies.r;
                v.y = nightSky_LightFrequencies.g;
                v.z = nightSky_LightFrequencies.b;
                v.w = v.u = v.v = 0f;
                return 3;
            case ModBit.nightSky_Radii:
                v.x = nightSky_Radii.planet;
                v.y = nightSky_Radii.atmosphere;
                v.z = nightSky_Radii.camera;
                v.w = v.u = v.v = 0f;
                return 3;
            // Scalars: x holds the value and the five other slots are zeroed. Example: a
            // weather_LightningFrequency of 0.2 gives (0.2, 0, 0, 0, 0, 0) and returns 1.
            case ModBit.cloud_Cover:
                v.x = cloud_Cover;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.cloud_GlowVariance:
                v.x = cloud_GlowVariance;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.cloud_NearCover:
                v.x = cloud_NearCover;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.cloud_NearGlowVariance:
                v.x = cloud_NearGlowVariance;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.cloud_NearPrecipitationLevel:
                v.x = cloud_NearPrecipitationLevel;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.cloud_NearViewDistance:
                v.x = cloud_NearViewDistance;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.cloud_PrecipitationLevel:
                v.x = cloud_PrecipitationLevel;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.cloud_ViewDistance:
                v.x = cloud_ViewDistance;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.daySky_LightBrightness:
                v.x = daySky_LightBrightness;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.moon_Size:
                v.x = moon_Size;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.nightSky_LightBrightness:
                v.x = nightSky_LightBrightness;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.rainCloud_Cover:
                v.x = rainCloud_Cover;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.weather_DropletLevel:
                v.x = weather_DropletLevel;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.weather_HeavyRainLevel:
                v.x = weather_HeavyRainLevel;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.weather_LightningFrequency:
                v.x = weather_LightningFrequency;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            case ModBit.weather_LightRainLevel:
                v.x = weather_LightRainLevel;
                v.y = v.z = v.w = v.u = v.v = 0f;
                return 1;
            }
            // Default for a ModBit with no case: a zero vector and a width of 0, the same result
            // every overload gives for a member it does not handle.
            v.x = v.y = v.z = v.w = v.u = v.v = 0f;
            return 0;
        }

        #endregion
    }
}
