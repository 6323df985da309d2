/*
 * Holds a set of sky, cloud and weather settings in one value and lets callers read any one of
 * them, chosen by a ModBit value, into a small output struct. Each Get overload runs the same
 * switch over ModBit. It copies the first one, two or three components of the chosen field into
 * its out parameter, sets to zero any output component the field cannot fill, and returns a
 * constant that depends only on the field's declared type. The overloads differ only in the out
 * type: V1, V2 and V3 take values as x, y, z, while radii_t and rgb_t get the same three values
 * under their own names. A member that matches no case gives an all-zero output and a return of 0,
 * which marks it as unhandled.
 */
using Facepunch.Sky.Structs;
using Facepunch.Utility;

namespace Facepunch.Sky
{
    public partial struct Mod : System.IEquatable<Mod>
    {
        /// <summary>
        /// cloud_ColorVariance and cloud_NearColorVariance are the only fields read through an
        /// extra level, i.a rather than a. Every Get overload takes the x, y and z of that inner a
        /// and returns 24 for these two fields.
        /// </summary>
        public M324 cloud_ColorVariance;
        public M324 cloud_NearColorVariance;
        /// <summary>
        /// weather_Fog is read from a.x, a.y and a.z, like the other vector-like fields. It shares
        /// the return code 24 with the two colour-variance fields even though it is read one level
        /// less deep.
        /// </summary>
        public M64 weather_Fog;
        /// <summary>
        /// Fields are declared in groups by type, and each Get switch lists its cases in this same
        /// order, so the return code steps down group by group: 20 for these M54 fields, 16 for
        /// M44, 12 for M34, 4 for daystate4_t and M14, and 1 for V1.
        /// </summary>
        public M54 daySky_Scattering;
        public M54 nightSky_Scattering;
        /// <summary>
        /// The M44 intensity fields, including sky_ambientIntensity below, return 16 from every Get
        /// overload and are read through a.x, a.y, a.z.
        /// </summary>
        public M44 daySky_LightIntensity;
        public M44 nightSky_LightIntensity;
        public M44 sky_ambientIntensity;
        /// <summary>
        /// The M34 fields down to nightSky_Radii share return code 12. Each overload reads a.x, a.y
        /// and a.z in that order, as far as its output reaches.
        /// </summary>
        public M34 cloud_NearSpeed;
        public M34 cloud_Speed;
        public M34 daySky_LightFrequencies;
        public M34 daySky_Radii;
        public M34 nightSky_LightFrequencies;
        public M34 nightSky_Radii;
        /// <summary>
        /// daystate4_t fields are read by named slots rather than by components. morning feeds the
        /// first output value, noon the second and afternoon the third, and the Get overloads read
        /// no other slot.
        /// </summary>
        public daystate4_t cloud_Cover;
        public daystate4_t cloud_GlowVariance;
        public daystate4_t cloud_NearCover;
        public daystate4_t cloud_NearGlowVariance;
        public daystate4_t cloud_NearPrecipitationLevel;
        public daystate4_t cloud_NearViewDistance;
        public daystate4_t cloud_PrecipitationLevel;
        public daystate4_t cloud_ViewDistance;
        /// <summary>
        /// M14 fields sit among the daystate4_t fields and share their return code 4, but they are
        /// read differently: one x is taken from each of a, b and c in turn, rather than several
        /// components from a.
        /// </summary>
        public M14 daySky_LightBrightness;
        public daystate4_t moon_Size;
        public M14 nightSky_LightBrightness;
        public daystate4_t rainCloud_Cover;
        /// <summary>
        /// V1 fields carry a single component x. In a wider output, x goes into the first slot, the
        /// remaining slots are set to 0, and the call returns 1.
        /// </summary>
        public V1 weather_DropletLevel;
        public V1 weather_HeavyRainLevel;
        public V1 weather_LightningFrequency;
        public V1 weather_LightRainLevel;
        /// <summary>
        /// No Get overload reads tag, and no switch case selects it.
        /// </summary>
        public UnityEngine.Object tag;

        /// <summary>
        /// Reads only the first value of the chosen field into v.x: a.x for vector-like and M14
        /// fields, i.a.x for the two colour-variance fields, and morning for daystate4_t fields.
        /// The return code follows the field's type, not the number of values copied, so reading
        /// cloud_Cover returns 4 even though v receives one value.
        /// </summary>
        public int Get(ModBit member, out V1 v)
        {
            // Any ModBit value without a case here lands in default.
            switch (member)
            {
                case ModBit.cloud_ColorVariance:
                    // Example: if cloud_ColorVariance.i.a holds (3, 5, 7), v becomes (3) and the
                    // call returns 24; the 5 and 7 are reached only by the wider overloads.
                    v.x = cloud_ColorVariance.i.a.x;
                    return 24;
                case ModBit.cloud_NearColorVariance:
                    v.x = cloud_NearColorVariance.i.a.x;
                    return 24;
                case ModBit.weather_Fog:
                    v.x = weather_Fog.a.x;
                    return 24;
                case ModBit.daySky_Scattering:
                    // Scattering fields return 20. Only a.x is copied in this overload.
                    v.x = daySky_Scattering.a.x;
                    return 20;
                case ModBit.nightSky_Scattering:
                    v.x = nightSky_Scattering.a.x;
                    return 20;
                case ModBit.daySky_LightIntensity:
                    v.x = daySky_LightIntensity.a.x;
                    return 16;
                case ModBit.nightSky_LightIntensity:
                    v.x = nightSky_LightIntensity.a.x;
                    return 16;
                case ModBit.sky_ambientIntensity:
                    v.x = sky_ambientIntensity.a.x;
                    return 16;
                case ModBit.cloud_NearSpeed:
                    v.x = cloud_NearSpeed.a.x;
                    return 12;
                case ModBit.cloud_Speed:
                    v.x = cloud_Speed.a.x;
                    return 12;
                case ModBit.daySky_LightFrequencies:
                    v.x = daySky_LightFrequencies.a.x;
                    return 12;
                case ModBit.daySky_Radii:
                    v.x = daySky_Radii.a.x;
                    return 12;
                case ModBit.nightSky_LightFrequencies:
                    v.x = nightSky_LightFrequencies.a.x;
                    return 12;
                case ModBit.nightSky_Radii:
                    v.x = nightSky_Radii.a.x;
                    return 12;
                case ModBit.cloud_Cover:
                    // Example: cloud_Cover with morning 2, noon 6 and afternoon 9 gives v.x = 2
                    // and a return of 4.
                    v.x = cloud_Cover.morning;
                    return 4;
                case ModBit.cloud_GlowVariance:
                    v.x = cloud_GlowVariance.morning;
                    return 4;
                case ModBit.cloud_NearCover:
                    v.x = cloud_NearCover.morning;
                    return 4;
                case ModBit.cloud_NearGlowVariance:
                    v.x = cloud_NearGlowVariance.morning;
                    return 4;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.x = cloud_NearPrecipitationLevel.morning;
                    return 4;
                case ModBit.cloud_NearViewDistance:
                    v.x = cloud_NearViewDistance.morning;
                    return 4;
                case ModBit.cloud_PrecipitationLevel:
                    v.x = cloud_PrecipitationLevel.morning;
                    return 4;
                case ModBit.cloud_ViewDistance:
                    v.x = cloud_ViewDistance.morning;
                    return 4;
                case ModBit.daySky_LightBrightness:
                    // For M14 fields the single value is a.x. b.x and c.x are read only by the V2,
                    // V3, radii_t and rgb_t overloads.
                    v.x = daySky_LightBrightness.a.x;
                    return 4;
                case ModBit.moon_Size:
                    v.x = moon_Size.morning;
                    return 4;
                case ModBit.nightSky_LightBrightness:
                    v.x = nightSky_LightBrightness.a.x;
                    return 4;
                case ModBit.rainCloud_Cover:
                    v.x = rainCloud_Cover.morning;
                    return 4;
                case ModBit.weather_DropletLevel:
                    // A V1 field maps directly onto the V1 output: x to x, with a return of 1.
                    v.x = weather_DropletLevel.x;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.x = weather_HeavyRainLevel.x;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.x = weather_LightningFrequency.x;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.x = weather_LightRainLevel.x;
                    return 1;
                default:
                    // An unknown member still assigns v.x, because an out value must be set on
                    // every path. The return of 0 lets a caller tell that nothing was read.
                    v.x = 0;
                    return 0;
            }
        }
        /// <summary>
        /// Copies up to two values. Vector-like fields give x then y, daystate4_t fields give
        /// morning then noon, and M14 fields give a.x then b.x. Each member's return code matches
        /// the V1 overload, so switching overloads does not change the code a caller sees.
        /// </summary>
        public int Get(ModBit member, out V2 v)
        {
            switch (member)
            {
                case ModBit.cloud_ColorVariance:
                    // Example: cloud_ColorVariance.i.a = (3, 5, 7) gives v = (3, 5) and returns
                    // 24.
                    v.x = cloud_ColorVariance.i.a.x;
                    v.y = cloud_ColorVariance.i.a.y;
                    return 24;
                case ModBit.cloud_NearColorVariance:
                    v.x = cloud_NearColorVariance.i.a.x;
                    v.y = cloud_NearColorVariance.i.a.y;
                    return 24;
                case ModBit.weather_Fog:
                    v.x = weather_Fog.a.x;
                    v.y = weather_Fog.a.y;
                    return 24;
                case ModBit.daySky_Scattering:
                    v.x = daySky_Scattering.a.x;
                    v.y = daySky_Scattering.a.y;
                    return 20;
                case ModBit.nightSky_Scattering:
                    v.x = nightSky_Scattering.a.x;
                    v.y = nightSky_Scattering.a.y;
                    return 20;
                case ModBit.daySky_LightIntensity:
                    v.x = daySky_LightIntensity.a.x;
                    v.y = daySky_LightIntensity.a.y;
                    return 16;
                case ModBit.nightSky_LightIntensity:
                    v.x = nightSky_LightIntensity.a.x;
                    v.y = nightSky_LightIntensity.a.y;
                    return 16;
                case ModBit.sky_ambientIntensity:
                    v.x = sky_ambientIntensity.a.x;
                    v.y = sky_ambientIntensity.a.y;
                    return 16;
                case ModBit.cloud_NearSpeed:
                    v.x = cloud_NearSpeed.a.x;
                    v.y = cloud_NearSpeed.a.y;
                    return 12;
                case ModBit.cloud_Speed:
                    v.x = cloud_Speed.a.x;
                    v.y = cloud_Speed.a.y;
                    return 12;
                case ModBit.daySky_LightFrequencies:
                    v.x = daySky_LightFrequencies.a.x;
                    v.y = daySky_LightFrequencies.a.y;
                    return 12;
                case ModBit.daySky_Radii:
                    v.x = daySky_Radii.a.x;
                    v.y = daySky_Radii.a.y;
                    return 12;
                case ModBit.nightSky_LightFrequencies:
                    v.x = nightSky_LightFrequencies.a.x;
                    v.y = nightSky_LightFrequencies.a.y;
                    return 12;
                case ModBit.nightSky_Radii:
                    v.x = nightSky_Radii.a.x;
                    v.y = nightSky_Radii.a.y;
                    return 12;
                case ModBit.cloud_Cover:
                    // Example: cloud_Cover with morning 2 and noon 6 gives v = (2, 6) and returns
                    // 4.
                    v.x = cloud_Cover.morning;
                    v.y = cloud_Cover.noon;
                    return 4;
                case ModBit.cloud_GlowVariance:
                    v.x = cloud_GlowVariance.morning;
                    v.y = cloud_GlowVariance.noon;
                    return 4;
                case ModBit.cloud_NearCover:
                    v.x = cloud_NearCover.morning;
                    v.y = cloud_NearCover.noon;
                    return 4;
                case ModBit.cloud_NearGlowVariance:
                    v.x = cloud_NearGlowVariance.morning;
                    v.y = cloud_NearGlowVariance.noon;
                    return 4;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.x = cloud_NearPrecipitationLevel.morning;
                    v.y = cloud_NearPrecipitationLevel.noon;
                    return 4;
                case ModBit.cloud_NearViewDistance:
                    v.x = cloud_NearViewDistance.morning;
                    v.y = cloud_NearViewDistance.noon;
                    return 4;
                case ModBit.cloud_PrecipitationLevel:
                    v.x = cloud_PrecipitationLevel.morning;
                    v.y = cloud_PrecipitationLevel.noon;
                    return 4;
                case ModBit.cloud_ViewDistance:
                    v.x = cloud_ViewDistance.morning;
                    v.y = cloud_ViewDistance.noon;
                    return 4;
                case ModBit.daySky_LightBrightness:
                    v.x = daySky_LightBrightness.a.x;
                    // Unlike the daystate4_t cases, the second value comes from another
                    // sub-member, b, not from a second component of a. With a.x 1 and b.x 4 the
                    // result is (1, 4).
                    v.y = daySky_LightBrightness.b.x;
                    return 4;
                case ModBit.moon_Size:
                    v.x = moon_Size.morning;
                    v.y = moon_Size.noon;
                    return 4;
                case ModBit.nightSky_LightBrightness:
                    v.x = nightSky_LightBrightness.a.x;
                    v.y = nightSky_LightBrightness.b.x;
                    return 4;
                case ModBit.rainCloud_Cover:
                    v.x = rainCloud_Cover.morning;
                    v.y = rainCloud_Cover.noon;
                    return 4;
                case ModBit.weather_DropletLevel:
                    // A V1 field has nothing for y, so y is set to 0 to keep the out value fully
                    // assigned. Writing y before x does not change the result:
                    // weather_DropletLevel.x of 5 gives (5, 0) and returns 1.
                    v.y = 0;
                    v.x = weather_DropletLevel.x;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.y = 0;
                    v.x = weather_HeavyRainLevel.x;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.y = 0;
                    v.x = weather_LightningFrequency.x;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.y = 0;
                    v.x = weather_LightRainLevel.x;
                    return 1;
                default:
                    // The chained assignment sets both components to zero, giving (0, 0) and a
                    // return of 0.
                    v.x = v.y = 0;
                    return 0;
            }
        }
        /// <summary>
        /// Copies up to three values: x, y, z for vector-like fields; morning, noon, afternoon for
        /// daystate4_t; a.x, b.x, c.x for M14. Single-component V1 fields fill x and set y and z to
        /// 0. Each member's return code is the same as in the narrower overloads.
        /// </summary>
        public int Get(ModBit member, out V3 v)
        {
            switch (member)
            {
                case ModBit.cloud_ColorVariance:
                    v.x = cloud_ColorVariance.i.a.x;
                    v.y = cloud_ColorVariance.i.a.y;
                    // Example: cloud_ColorVariance.i.a = (3, 5, 7) gives v = (3, 5, 7) and returns
                    // 24, the first case in which every component of the inner a is used.
                    v.z = cloud_ColorVariance.i.a.z;
                    return 24;
                case ModBit.cloud_NearColorVariance:
                    v.x = cloud_NearColorVariance.i.a.x;
                    v.y = cloud_NearColorVariance.i.a.y;
                    v.z = cloud_NearColorVariance.i.a.z;
                    return 24;
                case ModBit.weather_Fog:
                    v.x = weather_Fog.a.x;
                    v.y = weather_Fog.a.y;
                    v.z = weather_Fog.a.z;
                    return 24;
                case ModBit.daySky_Scattering:
                    v.x = daySky_Scattering.a.x;
                    v.y = daySky_Scattering.a.y;
                    v.z = daySky_Scattering.a.z;
                    return 20;
                case ModBit.nightSky_Scattering:
                    v.x = nightSky_Scattering.a.x;
                    v.y = nightSky_Scattering.a.y;
                    v.z = nightSky_Scattering.a.z;
                    return 20;
                case ModBit.daySky_LightIntensity:
                    v.x = daySky_LightIntensity.a.x;
                    v.y = daySky_LightIntensity.a.y;
                    v.z = daySky_LightIntensity.a.z;
                    return 16;
                case ModBit.nightSky_LightIntensity:
                    v.x = nightSky_LightIntensity.a.x;
                    v.y = nightSky_LightIntensity.a.y;
                    v.z = nightSky_LightIntensity.a.z;
                    return 16;
                case ModBit.sky_ambientIntensity:
                    v.x = sky_ambientIntensity.a.x;
                    v.y = sky_ambientIntensity.a.y;
                    v.z = sky_ambientIntensity.a.z;
                    return 16;
                case ModBit.cloud_NearSpeed:
                    v.x = cloud_NearSpeed.a.x;
                    v.y = cloud_NearSpeed.a.y;
                    v.z = cloud_NearSpeed.a.z;
                    return 12;
                case ModBit.cloud_Speed:
                    v.x = cloud_Speed.a.x;
                    v.y = cloud_Speed.a.y;
                    v.z = cloud_Speed.a.z;
                    return 12;
                case ModBit.daySky_LightFrequencies:
                    v.x = daySky_LightFrequencies.a.x;
                    v.y = daySky_LightFrequencies.a.y;
                    v.z = daySky_LightFrequencies.a.z;
                    return 12;
                case ModBit.daySky_Radii:
                    v.x = daySky_Radii.a.x;
                    v.y = daySky_Radii.a.y;
                    v.z = daySky_Radii.a.z;
                    return 12;
                case ModBit.nightSky_LightFrequencies:
                    v.x = nightSky_LightFrequencies.a.x;
                    v.y = nightSky_LightFrequencies.a.y;
                    v.z = nightSky_LightFrequencies.a.z;
                    return 12;
                case ModBit.nightSky_Radii:
                    v.x = nightSky_Radii.a.x;
                    v.y = nightSky_Radii.a.y;
                    v.z = nightSky_Radii.a.z;
                    return 12;
                case ModBit.cloud_Cover:
                    v.x = cloud_Cover.morning;
                    v.y = cloud_Cover.noon;
                    // With morning 2, noon 6 and afternoon 9, cloud_Cover gives v = (2, 6, 9) and
                    // returns 4.
                    v.z = cloud_Cover.afternoon;
                    return 4;
                case ModBit.cloud_GlowVariance:
                    v.x = cloud_GlowVariance.morning;
                    v.y = cloud_GlowVariance.noon;
                    v.z = cloud_GlowVariance.afternoon;
                    return 4;
                case ModBit.cloud_NearCover:
                    v.x = cloud_NearCover.morning;
                    v.y = cloud_NearCover.noon;
                    v.z = cloud_NearCover.afternoon;
                    return 4;
                case ModBit.cloud_NearGlowVariance:
                    v.x = cloud_NearGlowVariance.morning;
                    v.y = cloud_NearGlowVariance.noon;
                    v.z = cloud_NearGlowVariance.afternoon;
                    return 4;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.x = cloud_NearPrecipitationLevel.morning;
                    v.y = cloud_NearPrecipitationLevel.noon;
                    v.z = cloud_NearPrecipitationLevel.afternoon;
                    return 4;
                case ModBit.cloud_NearViewDistance:
                    v.x = cloud_NearViewDistance.morning;
                    v.y = cloud_NearViewDistance.noon;
                    v.z = cloud_NearViewDistance.afternoon;
                    return 4;
                case ModBit.cloud_PrecipitationLevel:
                    v.x = cloud_PrecipitationLevel.morning;
                    v.y = cloud_PrecipitationLevel.noon;
                    v.z = cloud_PrecipitationLevel.afternoon;
                    return 4;
                case ModBit.cloud_ViewDistance:
                    v.x = cloud_ViewDistance.morning;
                    v.y = cloud_ViewDistance.noon;
                    v.z = cloud_ViewDistance.afternoon;
                    return 4;
                case ModBit.daySky_LightBrightness:
                    v.x = daySky_LightBrightness.a.x;
                    v.y = daySky_LightBrightness.b.x;
                    // Example: daySky_LightBrightness with a.x 1, b.x 4 and c.x 8 gives v = (1, 4,
                    // 8) and returns 4.
                    v.z = daySky_LightBrightness.c.x;
                    return 4;
                case ModBit.moon_Size:
                    v.x = moon_Size.morning;
                    v.y = moon_Size.noon;
                    v.z = moon_Size.afternoon;
                    return 4;
                case ModBit.nightSky_LightBrightness:
                    v.x = nightSky_LightBrightness.a.x;
                    v.y = nightSky_LightBrightness.b.x;
                    v.z = nightSky_LightBrightness.c.x;
                    return 4;
                case ModBit.rainCloud_Cover:
                    v.x = rainCloud_Cover.morning;
                    v.y = rainCloud_Cover.noon;
                    v.z = rainCloud_Cover.afternoon;
                    return 4;
                case ModBit.weather_DropletLevel:
                    // Example: weather_DropletLevel.x of 5 gives (5, 0, 0) and returns 1.
                    v.z = v.y = 0;
                    v.x = weather_DropletLevel.x;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.z = v.y = 0;
                    v.x = weather_HeavyRainLevel.x;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.z = v.y = 0;
                    v.x = weather_LightningFrequency.x;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.z = v.y = 0;
                    v.x = weather_LightRainLevel.x;
                    return 1;
                default:
                    // An unhandled member gives (0, 0, 0) and a return of 0.
                    v.x = v.y = v.z = 0;
                    return 0;
            }
        }
        /// <summary>
        /// Uses the same selection and return codes as the V3 overload, but the three values go to
        /// planet, atmosphere and camera in that order. No case checks what the chosen field holds,
        /// so reading cloud_Cover puts morning in planet, noon in atmosphere and afternoon in
        /// camera.
        /// </summary>
        public int Get(ModBit member, out radii_t v)
        {
            switch (member)
            {
                case ModBit.cloud_ColorVariance:
                    // Example: cloud_ColorVariance.i.a = (3, 5, 7) gives planet 3, atmosphere 5,
                    // camera 7, and returns 24.
                    v.planet = cloud_ColorVariance.i.a.x;
                    v.atmosphere = cloud_ColorVariance.i.a.y;
                    v.camera = cloud_ColorVariance.i.a.z;
                    return 24;
                case ModBit.cloud_NearColorVariance:
                    v.planet = cloud_NearColorVariance.i.a.x;
                    v.atmosphere = cloud_NearColorVariance.i.a.y;
                    v.camera = cloud_NearColorVariance.i.a.z;
                    return 24;
                case ModBit.weather_Fog:
                    v.planet = weather_Fog.a.x;
                    v.atmosphere = weather_Fog.a.y;
                    v.camera = weather_Fog.a.z;
                    return 24;
                case ModBit.daySky_Scattering:
                    v.planet = daySky_Scattering.a.x;
                    v.atmosphere = daySky_Scattering.a.y;
                    v.camera = daySky_Scattering.a.z;
                    return 20;
                case ModBit.nightSky_Scattering:
                    v.planet = nightSky_Scattering.a.x;
                    v.atmosphere = nightSky_Scattering.a.y;
                    v.camera = nightSky_Scattering.a.z;
                    return 20;
                case ModBit.daySky_LightIntensity:
                    v.planet = daySky_LightIntensity.a.x;
                    v.atmosphere = daySky_LightIntensity.a.y;
                    v.camera = daySky_LightIntensity.a.z;
                    return 16;
                case ModBit.nightSky_LightIntensity:
                    v.planet = nightSky_LightIntensity.a.x;
                    v.atmosphere = nightSky_LightIntensity.a.y;
                    v.camera = nightSky_LightIntensity.a.z;
                    return 16;
                case ModBit.sky_ambientIntensity:
                    v.planet = sky_ambientIntensity.a.x;
                    v.atmosphere = sky_ambientIntensity.a.y;
                    v.camera = sky_ambientIntensity.a.z;
                    return 16;
                case ModBit.cloud_NearSpeed:
                    v.planet = cloud_NearSpeed.a.x;
                    v.atmosphere = cloud_NearSpeed.a.y;
                    v.camera = cloud_NearSpeed.a.z;
                    return 12;
                case ModBit.cloud_Speed:
                    v.planet = cloud_Speed.a.x;
                    v.atmosphere = cloud_Speed.a.y;
                    v.camera = cloud_Speed.a.z;
                    return 12;
                case ModBit.daySky_LightFrequencies:
                    v.planet = daySky_LightFrequencies.a.x;
                    v.atmosphere = daySky_LightFrequencies.a.y;
                    v.camera = daySky_LightFrequencies.a.z;
                    return 12;
                case ModBit.daySky_Radii:
                    // daySky_Radii and nightSky_Radii follow the same order as every other
                    // vector-like member: a.x to planet, a.y to atmosphere, a.z to camera. Both
                    // return 12.
                    v.planet = daySky_Radii.a.x;
                    v.atmosphere = daySky_Radii.a.y;
                    v.camera = daySky_Radii.a.z;
                    return 12;
                case ModBit.nightSky_LightFrequencies:
                    v.planet = nightSky_LightFrequencies.a.x;
                    v.atmosphere = nightSky_LightFrequencies.a.y;
                    v.camera = nightSky_LightFrequencies.a.z;
                    return 12;
                case ModBit.nightSky_Radii:
                    v.planet = nightSky_Radii.a.x;
                    v.atmosphere = nightSky_Radii.a.y;
                    v.camera = nightSky_Radii.a.z;
                    return 12;
                case ModBit.cloud_Cover:
                    v.planet = cloud_Cover.morning;
                    v.atmosphere = cloud_Cover.noon;
                    v.camera = cloud_Cover.afternoon;
                    return 4;
                case ModBit.cloud_GlowVariance:
                    v.planet = cloud_GlowVariance.morning;
                    v.atmosphere = cloud_GlowVariance.noon;
                    v.camera = cloud_GlowVariance.afternoon;
                    return 4;
                case ModBit.cloud_NearCover:
                    v.planet = cloud_NearCover.morning;
                    v.atmosphere = cloud_NearCover.noon;
                    v.camera = cloud_NearCover.afternoon;
                    return 4;
                case ModBit.cloud_NearGlowVariance:
                    v.planet = cloud_NearGlowVariance.morning;
                    v.atmosphere = cloud_NearGlowVariance.noon;
                    v.camera = cloud_NearGlowVariance.afternoon;
                    return 4;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.planet = cloud_NearPrecipitationLevel.morning;
                    v.atmosphere = cloud_NearPrecipitationLevel.noon;
                    v.camera = cloud_NearPrecipitationLevel.afternoon;
                    return 4;
                case ModBit.cloud_NearViewDistance:
                    v.planet = cloud_NearViewDistance.morning;
                    v.atmosphere = cloud_NearViewDistance.noon;
                    v.camera = cloud_NearViewDistance.afternoon;
                    return 4;
                case ModBit.cloud_PrecipitationLevel:
                    v.planet = cloud_PrecipitationLevel.morning;
                    v.atmosphere = cloud_PrecipitationLevel.noon;
                    v.camera = cloud_PrecipitationLevel.afternoon;
                    return 4;
                case ModBit.cloud_ViewDistance:
                    v.planet = cloud_ViewDistance.morning;
                    v.atmosphere = cloud_ViewDistance.noon;
                    v.camera = cloud_ViewDistance.afternoon;
                    return 4;
                case ModBit.daySky_LightBrightness:
                    v.planet = daySky_LightBrightness.a.x;
                    // M14 fields fill the three outputs from separate sub-members: a.x to planet,
                    // b.x to atmosphere and c.x to camera.
                    v.atmosphere = daySky_LightBrightness.b.x;
                    v.camera = daySky_LightBrightness.c.x;
                    return 4;
                case ModBit.moon_Size:
                    v.planet = moon_Size.morning;
                    v.atmosphere = moon_Size.noon;
                    v.camera = moon_Size.afternoon;
                    return 4;
                case ModBit.nightSky_LightBrightness:
                    v.planet = nightSky_LightBrightness.a.x;
                    v.atmosphere = nightSky_LightBrightness.b.x;
                    v.camera = nightSky_LightBrightness.c.x;
                    return 4;
                case ModBit.rainCloud_Cover:
                    v.planet = rainCloud_Cover.morning;
                    v.atmosphere = rainCloud_Cover.noon;
                    v.camera = rainCloud_Cover.afternoon;
                    return 4;
                case ModBit.weather_DropletLevel:
                    // A single-component field fills planet only; atmosphere and camera are set to
                    // 0 and the call returns 1.
                    v.camera = v.atmosphere = 0;
                    v.planet = weather_DropletLevel.x;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.camera = v.atmosphere = 0;
                    v.planet = weather_HeavyRainLevel.x;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.camera = v.atmosphere = 0;
                    v.planet = weather_LightningFrequency.x;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.camera = v.atmosphere = 0;
                    v.planet = weather_LightRainLevel.x;
                    return 1;
                default:
                    // An unhandled member leaves every radius at 0 and returns 0.
                    v.planet = v.atmosphere = v.camera = 0;
                    return 0;
            }
        }
        /// <summary>
        /// Uses the same selection and return codes as the V3 overload, with the three values
        /// placed in r, g and b. Any member can be read this way: daySky_Radii gives its a.x, a.y
        /// and a.z as r, g, b, and daystate4_t fields give morning in r, noon in g and afternoon in
        /// b.
        /// </summary>
        public int Get(ModBit member, out rgb_t v)
        {
            switch (member)
            {
                case ModBit.cloud_ColorVariance:
                    // Example: cloud_ColorVariance.i.a = (3, 5, 7) gives r 3, g 5, b 7, and
                    // returns 24.
                    v.r = cloud_ColorVariance.i.a.x;
                    v.g = cloud_ColorVariance.i.a.y;
                    v.b = cloud_ColorVariance.i.a.z;
                    return 24;
                case ModBit.cloud_NearColorVariance:
                    v.r = cloud_NearColorVariance.i.a.x;
                    v.g = cloud_NearColorVariance.i.a.y;
                    v.b = cloud_NearColorVariance.i.a.z;
                    return 24;
                case ModBit.weather_Fog:
                    v.r = weather_Fog.a.x;
                    v.g = weather_Fog.a.y;
                    v.b = weather_Fog.a.z;
                    return 24;
                case ModBit.daySky_Scattering:
                    v.r = daySky_Scattering.a.x;
                    v.g = daySky_Scattering.a.y;
                    v.b = daySky_Scattering.a.z;
                    return 20;
                case ModBit.nightSky_Scattering:
                    v.r = nightSky_Scattering.a.x;
                    v.g = nightSky_Scattering.a.y;
                    v.b = nightSky_Scattering.a.z;
                    return 20;
                case ModBit.daySky_LightIntensity:
                    v.r = daySky_LightIntensity.a.x;
                    v.g = daySky_LightIntensity.a.y;
                    v.b = daySky_LightIntensity.a.z;
                    return 16;
                case ModBit.nightSky_LightIntensity:
                    v.r = nightSky_LightIntensity.a.x;
                    v.g = nightSky_LightIntensity.a.y;
                    v.b = nightSky_LightIntensity.a.z;
                    return 16;
                case ModBit.sky_ambientIntensity:
                    v.r = sky_ambientIntensity.a.x;
                    v.g = sky_ambientIntensity.a.y;
                    v.b = sky_ambientIntensity.a.z;
                    return 16;
                case ModBit.cloud_NearSpeed:
                    v.r = cloud_NearSpeed.a.x;
                    v.g = cloud_NearSpeed.a.y;
                    v.b = cloud_NearSpeed.a.z;
                    return 12;
                case ModBit.cloud_Speed:
                    v.r = cloud_Speed.a.x;
                    v.g = cloud_Speed.a.y;
                    v.b = cloud_Speed.a.z;
                    return 12;
                case ModBit.daySky_LightFrequencies:
                    v.r = daySky_LightFrequencies.a.x;
                    v.g = daySky_LightFrequencies.a.y;
                    v.b = daySky_LightFrequencies.a.z;
                    return 12;
                case ModBit.daySky_Radii:
                    v.r = daySky_Radii.a.x;
                    v.g = daySky_Radii.a.y;
                    v.b = daySky_Radii.a.z;
                    return 12;
                case ModBit.nightSky_LightFrequencies:
                    v.r = nightSky_LightFrequencies.a.x;
                    v.g = nightSky_LightFrequencies.a.y;
                    v.b = nightSky_LightFrequencies.a.z;
                    return 12;
                case ModBit.nightSky_Radii:
                    v.r = nightSky_Radii.a.x;
                    v.g = nightSky_Radii.a.y;
                    v.b = nightSky_Radii.a.z;
                    return 12;
                case ModBit.cloud_Cover:
                    // Example: cloud_Cover with morning 2, noon 6 and afternoon 9 gives r 2, g 6,
                    // b 9, and returns 4.
                    v.r = cloud_Cover.morning;
                    v.g = cloud_Cover.noon;
                    v.b = cloud_Cover.afternoon;
                    return 4;
                case ModBit.cloud_GlowVariance:
                    v.r = cloud_GlowVariance.morning;
                    v.g = cloud_GlowVariance.noon;
                    v.b = cloud_GlowVariance.afternoon;
                    return 4;
                case ModBit.cloud_NearCover:
                    v.r = cloud_NearCover.morning;
                    v.g = cloud_NearCover.noon;
                    v.b = cloud_NearCover.afternoon;
                    return 4;
                case ModBit.cloud_NearGlowVariance:
                    v.r = cloud_NearGlowVariance.morning;
                    v.g = cloud_NearGlowVariance.noon;
                    v.b = cloud_NearGlowVariance.afternoon;
                    return 4;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.r = cloud_NearPrecipitationLevel.morning;
                    v.g = cloud_NearPrecipitationLevel.noon;
                    v.b = cloud_NearPrecipitationLevel.afternoon;
                    return 4;
                case ModBit.cloud_NearViewDistance:
                    v.r = cloud_NearViewDistance.morning;
                    v.g = cloud_NearViewDistance.noon;
                    v.b = cloud_NearViewDistance.afternoon;
                    return 4;
                case ModBit.cloud_PrecipitationLevel:
                    v.r = cloud_PrecipitationLevel.morning;
                    v.g = cloud_PrecipitationLevel.noon;
                    v.b = cloud_PrecipitationLevel.afternoon;
                    return 4;
                case ModBit.cloud_ViewDistance:
                    v.r = cloud_ViewDistance.morning;
                    v.g = cloud_ViewDistance.noon;
                    v.b = cloud_ViewDistance.afternoon;
                    return 4;
                case ModBit.daySky_LightBrightness:
                    v.r = daySky_LightBrightness.a.x;
                    v.g = daySky_LightBrightness.b.x;
                    // For nightSky_LightBrightness below as well as here, r, g and b come from
                    // a.x, b.x and c.x, one value from each sub-member.
                    v.b = daySky_LightBrightness.c.x;
                    return 4;
                case ModBit.moon_Size:
                    v.r = moon_Size.morning;
                    v.g = moon_Size.noon;
                    v.b = moon_Size.afternoon;
                    return 4;
                case ModBit.nightSky_LightBrightness:
                    v.r = nightSky_LightBrightness.a.x;
                    v.g = nightSky_LightBrightness.b.x;
                    v.b = nightSky_LightBrightness.c.x;
                    return 4;
                case ModBit.rainCloud_Cover:
                    v.r = rainCloud_Cover.morning;
                    v.g = rainCloud_Cover.noon;
                    v.b = rainCloud_Cover.afternoon;
                    return 4;
                case ModBit.weather_DropletLevel:
                    // A single-component field fills only r; g and b are set to 0.
                    // weather_DropletLevel.x of 5 gives (5, 0, 0) and returns 1.
                    v.b = v.g = 0;
                    v.r = weather_DropletLevel.x;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.b = v.g = 0;
                    v.r = weather_HeavyRainLevel.x;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.b = v.g = 0;
                    v.r = weather_LightningFrequency.x;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.b = v.g = 0;
                    v.r = weather_LightRainLevel.x;
                    return 1;
                default:
                    // An unhandled member gives black (0, 0, 0) and a return of 0, matching the
                    // default of every other overload.
                    v.r = v.g = v.b = 0;
                    return 0;
            }
        }
    }
}
