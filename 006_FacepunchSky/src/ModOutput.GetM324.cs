/*
 * Copies one selected member of a ModOutput into the float components of an M324 and reports how
 * many leading components carry data. Get switches on a ModBit value and writes the member's
 * values into v from v.i.a.x onward, in the order x, y, z of v.i.a and then x, y, z of v.i.b. It
 * sets every other component it writes to zero. Colour pairs and fog fill six slots, scattering
 * fills five, light intensity four, vectors, frequencies and radii three, and scalar settings one.
 * A ModBit with no case gets zeros and a count of 0, so callers can read exactly as many slots as
 * the count says.
 */
namespace Facepunch.Sky
{
    public partial struct ModOutput : global::System.IEquatable<global::Facepunch.Sky.ModOutput>
    {
        /// <summary>
        /// Because v is an out parameter, C# requires it to be definitely assigned on every path
        /// before returning, so each branch writes each component it names, either as data or as
        /// zero. The return value is the number of leading slots, in the order i.a.x, i.a.y, i.a.z,
        /// i.b.x, i.b.y, i.b.z, that hold member data. No branch puts data into the j, k or l
        /// components.
        /// </summary>
        public int Get(global::Facepunch.Sky.ModBit member, out global::Facepunch.Sky.Structs.M324 v)
        {
            // C# rejects duplicate case labels, so each ModBit value reaches exactly one branch
            // here. The order of the cases does not change which branch runs.
            switch (member)
            {
                // Holds a pair of colours: color0's r, g, b go to v.i.a and color1's r, g, b go to
                // v.i.b. Any other channel the colours may have is not copied.
                case global::Facepunch.Sky.ModBit.cloud_ColorVariance:
                {
                    // Clears the eighteen j, k and l components first, which leaves only the six i
                    // components to be filled with colour data.
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = 0f;
                    // For example, if color0 is (0.2, 0.4, 0.6) and color1 is (1, 1, 1), v.i.a
                    // becomes (0.2, 0.4, 0.6), v.i.b becomes (1, 1, 1), and the call returns 6.
                    v.i.a.x = cloud_ColorVariance.color0.r;
                    v.i.a.y = cloud_ColorVariance.color0.g;
                    v.i.a.z = cloud_ColorVariance.color0.b;
                    v.i.b.x = cloud_ColorVariance.color1.r;
                    v.i.b.y = cloud_ColorVariance.color1.g;
                    v.i.b.z = cloud_ColorVariance.color1.b;
                    return 6;
                }
                // Same layout as cloud_ColorVariance, so code that reads the slots can handle both
                // colour-pair members the same way.
                case global::Facepunch.Sky.ModBit.cloud_NearColorVariance:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = 0f;
                    v.i.a.x = cloud_NearColorVariance.color0.r;
                    v.i.a.y = cloud_NearColorVariance.color0.g;
                    v.i.a.z = cloud_NearColorVariance.color0.b;
                    v.i.b.x = cloud_NearColorVariance.color1.r;
                    v.i.b.y = cloud_NearColorVariance.color1.g;
                    v.i.b.z = cloud_NearColorVariance.color1.b;
                    return 6;
                }
                // Six fog values in fixed slot order: density, angle and mix in v.i.a, then
                // desaturation, value and alpha in v.i.b. Reordering these assignments would
                // change what a reader finds in each slot.
                case global::Facepunch.Sky.ModBit.weather_Fog:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = 0f;
                    v.i.a.x = weather_Fog.density;
                    v.i.a.y = weather_Fog.angle;
                    v.i.a.z = weather_Fog.mix;
                    v.i.b.x = weather_Fog.desaturation;
                    v.i.b.y = weather_Fog.value;
                    v.i.b.z = weather_Fog.alpha;
                    return 6;
                }
                // Five scattering values fill the slots from i.a.x to i.b.y. The sixth slot,
                // i.b.z, is zeroed on the chained line below, so the call returns 5.
                case global::Facepunch.Sky.ModBit.daySky_Scattering:
                {
                    v.l.b.z = 0f;
                    // The chain now also ends at v.i.b.z, because scattering leaves that slot
                    // unused and it must still be assigned.
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = 0f;
                    v.i.a.x = daySky_Scattering.rayleighConstant;
                    v.i.a.y = daySky_Scattering.rayleighScaleDepth;
                    v.i.a.z = daySky_Scattering.mieConstant;
                    v.i.b.x = daySky_Scattering.mieAsymmetryFactor;
                    // maxDistance lands in i.b.y, the fifth slot. Example: with rayleighConstant
                    // 0.0025 and maxDistance 100, v.i.a.x is 0.0025, v.i.b.y is 100, and the
                    // return value is 5.
                    v.i.b.y = daySky_Scattering.maxDistance;
                    return 5;
                }
                // Mirrors daySky_Scattering but reads nightSky_Scattering. Day and night values
                // therefore occupy identical slot positions.
                case global::Facepunch.Sky.ModBit.nightSky_Scattering:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = 0f;
                    v.i.a.x = nightSky_Scattering.rayleighConstant;
                    v.i.a.y = nightSky_Scattering.rayleighScaleDepth;
                    v.i.a.z = nightSky_Scattering.mieConstant;
                    v.i.b.x = nightSky_Scattering.mieAsymmetryFactor;
                    v.i.b.y = nightSky_Scattering.maxDistance;
                    return 5;
                }
                // Four light-intensity values: directMix, directIntensity and luminanceMix fill
                // v.i.a, and luminanceIntensity goes to v.i.b.x. Both i.b.y and i.b.z are zeroed,
                // so the count is 4.
                case global::Facepunch.Sky.ModBit.daySky_LightIntensity:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = 0f;
                    v.i.a.x = daySky_LightIntensity.directMix;
                    v.i.a.y = daySky_LightIntensity.directIntensity;
                    v.i.a.z = daySky_LightIntensity.luminanceMix;
                    v.i.b.x = daySky_LightIntensity.luminanceIntensity;
                    return 4;
                }
                // Same four-slot layout as daySky_LightIntensity, read from the night member.
                case global::Facepunch.Sky.ModBit.nightSky_LightIntensity:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = 0f;
                    v.i.a.x = nightSky_LightIntensity.directMix;
                    v.i.a.y = nightSky_LightIntensity.directIntensity;
                    v.i.a.z = nightSky_LightIntensity.luminanceMix;
                    v.i.b.x = nightSky_LightIntensity.luminanceIntensity;
                    return 4;
                }
                // sky_ambientIntensity exposes the same four fields as the day and night light
                // intensities, so it uses the same four-slot layout.
                case global::Facepunch.Sky.ModBit.sky_ambientIntensity:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = 0f;
                    v.i.a.x = sky_ambientIntensity.directMix;
                    v.i.a.y = sky_ambientIntensity.directIntensity;
                    v.i.a.z = sky_ambientIntensity.luminanceMix;
                    v.i.b.x = sky_ambientIntensity.luminanceIntensity;
                    return 4;
                }
                // A three-component member: x, y, z go straight into v.i.a. All three v.i.b
                // components are cleared, which gives a count of 3.
                case global::Facepunch.Sky.ModBit.cloud_NearSpeed:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.x = cloud_NearSpeed.x;
                    v.i.a.y = cloud_NearSpeed.y;
                    v.i.a.z = cloud_NearSpeed.z;
                    return 3;
                }
                // cloud_Speed uses the same x, y, z layout as cloud_NearSpeed.
                case global::Facepunch.Sky.ModBit.cloud_Speed:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.x = cloud_Speed.x;
                    v.i.a.y = cloud_Speed.y;
                    v.i.a.z = cloud_Speed.z;
                    return 3;
                }
                // The r, g and b light frequencies fill v.i.a in that order. Unlike the
                // colour-pair cases, only one triple is copied, so the count is 3.
                case global::Facepunch.Sky.ModBit.daySky_LightFrequencies:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.x = daySky_LightFrequencies.r;
                    v.i.a.y = daySky_LightFrequencies.g;
                    v.i.a.z = daySky_LightFrequencies.b;
                    return 3;
                }
                // The three radii go in the order planet, atmosphere, camera into i.a.x, i.a.y and
                // i.a.z.
                case global::Facepunch.Sky.ModBit.daySky_Radii:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.x = daySky_Radii.planet;
                    v.i.a.y = daySky_Radii.atmosphere;
                    v.i.a.z = daySky_Radii.camera;
                    return 3;
                }
                case global::Facepunch.Sky.ModBit.nightSky_LightFrequencies:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.x = nightSky_LightFrequencies.r;
                    v.i.a.y = nightSky_LightFrequencies.g;
                    v.i.a.z = nightSky_LightFrequencies.b;
                    return 3;
                }
                // Night radii use the same slot order as daySky_Radii.
                case global::Facepunch.Sky.ModBit.nightSky_Radii:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.x = nightSky_Radii.planet;
                    v.i.a.y = nightSky_Radii.atmosphere;
                    v.i.a.z = nightSky_Radii.camera;
                    return 3;
                }
                // A single scalar member: only i.a.x carries data, and every other component
                // written here is zero, so the count is 1.
                case global::Facepunch.Sky.ModBit.cloud_Cover:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    // These two stay zero because a scalar fills only the first slot. They must be
                    // assigned here to complete the out parameter.
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = cloud_Cover;
                    return 1;
                }
                // cloud_GlowVariance follows the same one-slot scalar layout as cloud_Cover, as do
                // the remaining scalar cases below.
                case global::Facepunch.Sky.ModBit.cloud_GlowVariance:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = cloud_GlowVariance;
                    return 1;
                }
                case global::Facepunch.Sky.ModBit.cloud_NearCover:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = cloud_NearCover;
                    return 1;
                }
                case global::Facepunch.Sky.ModBit.cloud_NearGlowVariance:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = cloud_NearGlowVariance;
                    return 1;
                }
                case global::Facepunch.Sky.ModBit.cloud_NearPrecipitationLevel:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = cloud_NearPrecipitationLevel;
                    return 1;
                }
                // View distances are single values too. A reader that takes i.a.x when the count
                // is 1 gets the distance directly.
                case global::Facepunch.Sky.ModBit.cloud_NearViewDistance:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = cloud_NearViewDistance;
                    return 1;
                }
                case global::Facepunch.Sky.ModBit.cloud_PrecipitationLevel:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = cloud_PrecipitationLevel;
                    return 1;
                }
                case global::Facepunch.Sky.ModBit.cloud_ViewDistance:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = cloud_ViewDistance;
                    return 1;
                }
                case global::Facepunch.Sky.ModBit.daySky_LightBrightness:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = daySky_LightBrightness;
                    return 1;
                }
                // moon_Size uses the same one-slot scalar layout.
                case global::Facepunch.Sky.ModBit.moon_Size:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = moon_Size;
                    return 1;
                }
                case global::Facepunch.Sky.ModBit.nightSky_LightBrightness:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = nightSky_LightBrightness;
                    return 1;
                }
                case global::Facepunch.Sky.ModBit.rainCloud_Cover:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = rainCloud_Cover;
                    return 1;
                }
                // The weather level and frequency scalars from here down each put their value in
                // i.a.x alone and return 1.
                case global::Facepunch.Sky.ModBit.weather_DropletLevel:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = weather_DropletLevel;
                    return 1;
                }
                case global::Facepunch.Sky.ModBit.weather_HeavyRainLevel:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = weather_HeavyRainLevel;
                    return 1;
                }
                case global::Facepunch.Sky.ModBit.weather_LightningFrequency:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = weather_LightningFrequency;
                    return 1;
                }
                case global::Facepunch.Sky.ModBit.weather_LightRainLevel:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    v.i.a.z = v.i.a.y = 0f;
                    v.i.a.x = weather_LightRainLevel;
                    return 1;
                }
                // Any ModBit without a case above, including members that exist in the enum but
                // are not handled here, ends up in this branch.
                default:
                {
                    v.l.b.z = 0f;
                    v.l.b.y = v.l.b.x = v.l.a.z = v.l.a.y = v.l.a.x = v.k.b.z = v.k.b.y = v.k.b.x = v.k.a.z = v.k.a.y = v.k.a.x = v.j.b.z = v.j.b.y = v.j.b.x = v.j.a.z = v.j.a.y = v.j.a.x = v.i.b.z = v.i.b.y = v.i.b.x = 0f;
                    // Even i.a.x is zeroed here, so v holds nothing but zeros in every component
                    // the method writes.
                    v.i.a.z = v.i.a.y = v.i.a.x = 0f;
                    // A count of 0 tells the caller that no slot holds data for this member, so it
                    // should read none of v.
                    return 0;
                }
            }
        }
    }
}
