/*
 * Holds one snapshot of sky, cloud and weather parameters as public fields, and reads any one of
 * them back by ModBit key into a small vector type the caller chooses. The five Get overloads
 * share one pattern: the same switch over ModBit, the same field-to-slot order and the same return
 * value per member. They differ only in the out type they fill. Compound members copy their
 * components in a fixed order into as many slots as the out type has, while scalar members land in
 * the first slot with the remaining slots zeroed. A ModBit with no case zeroes every slot and
 * returns 0, so a caller can test the result before using the vector.
 */
namespace Facepunch.Sky
{
    public partial struct ModOutput : System.IEquatable<ModOutput>
    {
        /// <summary>
        /// Two-colour fields. Every Get overload reads only color0 from them (r, then g, then b),
        /// yet still returns 6 for these members, whatever the width of the out type.
        /// </summary>
        public Structs.rgb2_t cloud_ColorVariance, cloud_NearColorVariance;
        /// <summary>
        /// Fog block. Get exposes density, angle and mix in that slot order and returns 6 for it,
        /// the same code as the colour pairs above.
        /// </summary>
        public Structs.fog_t weather_Fog;
        /// <summary>
        /// Scattering blocks for day and night. Get copies rayleighConstant, rayleighScaleDepth and
        /// mieConstant in that order and returns 5.
        /// </summary>
        public Structs.scattering_t daySky_Scattering, nightSky_Scattering;
        /// <summary>
        /// Ambient mix blocks. Get copies directMix, directIntensity and luminanceMix in that order
        /// and returns 4 for each of these three fields.
        /// </summary>
        public Structs.ambientmix_t daySky_LightIntensity, nightSky_LightIntensity, sky_ambientIntensity;
        /// <summary>
        /// Cloud speed vectors, copied x, y, z into the out slots. Their Get code is 3, shared with
        /// the rgb_t and radii_t members below.
        /// </summary>
        public Structs.V3 cloud_NearSpeed, cloud_Speed;
        /// <summary>
        /// Day light frequencies, read as r, g, b. When the caller asks for a radii_t, r goes to
        /// planet, g to atmosphere and b to camera.
        /// </summary>
        public Structs.rgb_t daySky_LightFrequencies;
        /// <summary>
        /// Day radii, read as planet, atmosphere, camera. Into a V3 or rgb_t they become x/y/z or
        /// r/g/b by position alone.
        /// </summary>
        public Structs.radii_t daySky_Radii;
        /// <summary>
        /// Night counterpart of the day frequencies, read in the same slot order and with the same
        /// return code 3.
        /// </summary>
        public Structs.rgb_t nightSky_LightFrequencies;
        /// <summary>
        /// Night counterpart of daySky_Radii, mapped by position exactly like it.
        /// </summary>
        public Structs.radii_t nightSky_Radii;
        /// <summary>
        /// Plain scalar members. Every Get overload puts one of these in its first slot, zeroes the
        /// others and returns 1, so a scalar read through a wide out type comes back as (value, 0,
        /// 0).
        /// </summary>
        public float cloud_Cover, cloud_GlowVariance, cloud_NearCover, cloud_NearGlowVariance;
        public float cloud_NearPrecipitationLevel, cloud_NearViewDistance, cloud_PrecipitationLevel;
        public float cloud_ViewDistance, daySky_LightBrightness, moon_Size, nightSky_LightBrightness;
        public float rainCloud_Cover;
        /// <summary>
        /// Weather scalars, handled like the cloud and sky scalars above. A new field needs a
        /// matching case in all five Get overloads, or it falls to the default branch and reads as
        /// zero with code 0.
        /// </summary>
        public float weather_DropletLevel, weather_HeavyRainLevel, weather_LightningFrequency, weather_LightRainLevel;

        /// <summary>
        /// Reads one member into a single float: the first component of a compound member, or the
        /// scalar itself. The returned code belongs to the member, not to the out type, so it can
        /// exceed the one slot filled here. For example, weather_Fog gives v.x = density and
        /// returns 6, while moon_Size gives v.x = moon_Size and returns 1.
        /// </summary>
        public int Get(ModBit member, out Structs.V1 v)
        {
            // Cases are grouped by return code, highest first. The order has no effect on which
            // case matches, since each ModBit label appears once.
            switch (member)
            {
                // Only the red channel of color0 fits in one slot, so green, blue and anything
                // outside color0 are dropped.
                case ModBit.cloud_ColorVariance:
                    v.x = cloud_ColorVariance.color0.r;
                    return 6;
                case ModBit.cloud_NearColorVariance:
                    v.x = cloud_NearColorVariance.color0.r;
                    return 6;
                case ModBit.weather_Fog:
                    v.x = weather_Fog.density;
                    return 6;
                // Scattering members contribute rayleighConstant alone here. The other two
                // components need the V2 or wider overloads.
                case ModBit.daySky_Scattering:
                    v.x = daySky_Scattering.rayleighConstant;
                    return 5;
                case ModBit.nightSky_Scattering:
                    v.x = nightSky_Scattering.rayleighConstant;
                    return 5;
                // Each ambient mix member reduces to its directMix here, with directIntensity and
                // luminanceMix dropped.
                case ModBit.daySky_LightIntensity:
                    v.x = daySky_LightIntensity.directMix;
                    return 4;
                case ModBit.nightSky_LightIntensity:
                    v.x = nightSky_LightIntensity.directMix;
                    return 4;
                case ModBit.sky_ambientIntensity:
                    v.x = sky_ambientIntensity.directMix;
                    return 4;
                // For the three-component members, V1 keeps just the first component: x for
                // speeds, r for frequencies, planet for radii.
                case ModBit.cloud_NearSpeed:
                    v.x = cloud_NearSpeed.x;
                    return 3;
                case ModBit.cloud_Speed:
                    v.x = cloud_Speed.x;
                    return 3;
                case ModBit.daySky_LightFrequencies:
                    v.x = daySky_LightFrequencies.r;
                    return 3;
                case ModBit.daySky_Radii:
                    v.x = daySky_Radii.planet;
                    return 3;
                case ModBit.nightSky_LightFrequencies:
                    v.x = nightSky_LightFrequencies.r;
                    return 3;
                case ModBit.nightSky_Radii:
                    v.x = nightSky_Radii.planet;
                    return 3;
                // Scalars are the only group where this overload drops nothing.
                case ModBit.cloud_Cover:
                    v.x = cloud_Cover;
                    return 1;
                case ModBit.cloud_GlowVariance:
                    v.x = cloud_GlowVariance;
                    return 1;
                case ModBit.cloud_NearCover:
                    v.x = cloud_NearCover;
                    return 1;
                case ModBit.cloud_NearGlowVariance:
                    v.x = cloud_NearGlowVariance;
                    return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.x = cloud_NearPrecipitationLevel;
                    return 1;
                case ModBit.cloud_NearViewDistance:
                    v.x = cloud_NearViewDistance;
                    return 1;
                case ModBit.cloud_PrecipitationLevel:
                    v.x = cloud_PrecipitationLevel;
                    return 1;
                case ModBit.cloud_ViewDistance:
                    v.x = cloud_ViewDistance;
                    return 1;
                case ModBit.daySky_LightBrightness:
                    v.x = daySky_LightBrightness;
                    return 1;
                case ModBit.moon_Size:
                    v.x = moon_Size;
                    return 1;
                case ModBit.nightSky_LightBrightness:
                    v.x = nightSky_LightBrightness;
                    return 1;
                case ModBit.rainCloud_Cover:
                    v.x = rainCloud_Cover;
                    return 1;
                case ModBit.weather_DropletLevel:
                    v.x = weather_DropletLevel;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.x = weather_HeavyRainLevel;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.x = weather_LightningFrequency;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.x = weather_LightRainLevel;
                    return 1;
                // Any other ModBit value yields 0.0f and 0. A caller that skips the check gets a
                // zero rather than an error.
                default:
                    v.x = 0.0f;
                    return 0;
            }
        }

        /// <summary>
        /// Two-slot read: compound members give their first two components, and scalars give
        /// (value, 0). The return codes match the V1 overload case for case. For example,
        /// daySky_Scattering returns 5 with rayleighConstant in x and rayleighScaleDepth in y.
        /// </summary>
        public int Get(ModBit member, out Structs.V2 v)
        {
            switch (member)
            {
                // Colour pairs yield color0.r and color0.g. color0.b stays out of reach until the
                // V3, radii_t or rgb_t overloads.
                case ModBit.cloud_ColorVariance:
                    v.x = cloud_ColorVariance.color0.r;
                    v.y = cloud_ColorVariance.color0.g;
                    return 6;
                case ModBit.cloud_NearColorVariance:
                    v.x = cloud_NearColorVariance.color0.r;
                    v.y = cloud_NearColorVariance.color0.g;
                    return 6;
                // Fog gives density in x and angle in y. Mix cannot be reached through a V2.
                case ModBit.weather_Fog:
                    v.x = weather_Fog.density;
                    v.y = weather_Fog.angle;
                    return 6;
                case ModBit.daySky_Scattering:
                    v.x = daySky_Scattering.rayleighConstant;
                    v.y = daySky_Scattering.rayleighScaleDepth;
                    return 5;
                case ModBit.nightSky_Scattering:
                    v.x = nightSky_Scattering.rayleighConstant;
                    v.y = nightSky_Scattering.rayleighScaleDepth;
                    return 5;
                // Ambient mix yields directMix, then directIntensity. luminanceMix is left out.
                case ModBit.daySky_LightIntensity:
                    v.x = daySky_LightIntensity.directMix;
                    v.y = daySky_LightIntensity.directIntensity;
                    return 4;
                case ModBit.nightSky_LightIntensity:
                    v.x = nightSky_LightIntensity.directMix;
                    v.y = nightSky_LightIntensity.directIntensity;
                    return 4;
                case ModBit.sky_ambientIntensity:
                    v.x = sky_ambientIntensity.directMix;
                    v.y = sky_ambientIntensity.directIntensity;
                    return 4;
                // Speeds give their x and y components. The z component is dropped here.
                case ModBit.cloud_NearSpeed:
                    v.x = cloud_NearSpeed.x;
                    v.y = cloud_NearSpeed.y;
                    return 3;
                case ModBit.cloud_Speed:
                    v.x = cloud_Speed.x;
                    v.y = cloud_Speed.y;
                    return 3;
                case ModBit.daySky_LightFrequencies:
                    v.x = daySky_LightFrequencies.r;
                    v.y = daySky_LightFrequencies.g;
                    return 3;
                // Radii yield planet, then atmosphere. Camera needs a three-slot out type.
                case ModBit.daySky_Radii:
                    v.x = daySky_Radii.planet;
                    v.y = daySky_Radii.atmosphere;
                    return 3;
                case ModBit.nightSky_LightFrequencies:
                    v.x = nightSky_LightFrequencies.r;
                    v.y = nightSky_LightFrequencies.g;
                    return 3;
                case ModBit.nightSky_Radii:
                    v.x = nightSky_Radii.planet;
                    v.y = nightSky_Radii.atmosphere;
                    return 3;
                // The second slot is zeroed so that a scalar read as a V2 comes back as (value,
                // 0). For example, cloud_Cover = 0.7 gives (0.7, 0) and code 1.
                case ModBit.cloud_Cover:
                    v.y = 0.0f;
                    v.x = cloud_Cover;
                    return 1;
                case ModBit.cloud_GlowVariance:
                    v.y = 0.0f;
                    v.x = cloud_GlowVariance;
                    return 1;
                case ModBit.cloud_NearCover:
                    v.y = 0.0f;
                    v.x = cloud_NearCover;
                    return 1;
                case ModBit.cloud_NearGlowVariance:
                    v.y = 0.0f;
                    v.x = cloud_NearGlowVariance;
                    return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.y = 0.0f;
                    v.x = cloud_NearPrecipitationLevel;
                    return 1;
                case ModBit.cloud_NearViewDistance:
                    v.y = 0.0f;
                    v.x = cloud_NearViewDistance;
                    return 1;
                case ModBit.cloud_PrecipitationLevel:
                    v.y = 0.0f;
                    v.x = cloud_PrecipitationLevel;
                    return 1;
                case ModBit.cloud_ViewDistance:
                    v.y = 0.0f;
                    v.x = cloud_ViewDistance;
                    return 1;
                case ModBit.daySky_LightBrightness:
                    v.y = 0.0f;
                    v.x = daySky_LightBrightness;
                    return 1;
                case ModBit.moon_Size:
                    v.y = 0.0f;
                    v.x = moon_Size;
                    return 1;
                case ModBit.nightSky_LightBrightness:
                    v.y = 0.0f;
                    v.x = nightSky_LightBrightness;
                    return 1;
                case ModBit.rainCloud_Cover:
                    v.y = 0.0f;
                    v.x = rainCloud_Cover;
                    return 1;
                case ModBit.weather_DropletLevel:
                    v.y = 0.0f;
                    v.x = weather_DropletLevel;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.y = 0.0f;
                    v.x = weather_HeavyRainLevel;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.y = 0.0f;
                    v.x = weather_LightningFrequency;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.y = 0.0f;
                    v.x = weather_LightRainLevel;
                    return 1;
                // Unknown members clear both slots in one chained assignment and return 0.
                default:
                    v.x = v.y = 0.0f;
                    return 0;
            }
        }

        /// <summary>
        /// Three-slot read, the widest of the vector overloads. Every compound member now passes
        /// all three of the components this file reads, while the codes 6, 5 and 4 still come back
        /// unchanged.
        /// </summary>
        public int Get(ModBit member, out Structs.V3 v)
        {
            switch (member)
            {
                // color0 fills x, y and z as r, g, b. No overload here reads anything from these
                // fields beyond color0.
                case ModBit.cloud_ColorVariance:
                    v.x = cloud_ColorVariance.color0.r;
                    v.y = cloud_ColorVariance.color0.g;
                    v.z = cloud_ColorVariance.color0.b;
                    return 6;
                case ModBit.cloud_NearColorVariance:
                    v.x = cloud_NearColorVariance.color0.r;
                    v.y = cloud_NearColorVariance.color0.g;
                    v.z = cloud_NearColorVariance.color0.b;
                    return 6;
                // Fog gives (density, angle, mix), its full set of components as read by this
                // struct.
                case ModBit.weather_Fog:
                    v.x = weather_Fog.density;
                    v.y = weather_Fog.angle;
                    v.z = weather_Fog.mix;
                    return 6;
                // Scattering gives (rayleighConstant, rayleighScaleDepth, mieConstant) for day and
                // night alike.
                case ModBit.daySky_Scattering:
                    v.x = daySky_Scattering.rayleighConstant;
                    v.y = daySky_Scattering.rayleighScaleDepth;
                    v.z = daySky_Scattering.mieConstant;
                    return 5;
                case ModBit.nightSky_Scattering:
                    v.x = nightSky_Scattering.rayleighConstant;
                    v.y = nightSky_Scattering.rayleighScaleDepth;
                    v.z = nightSky_Scattering.mieConstant;
                    return 5;
                // Ambient mix gives (directMix, directIntensity, luminanceMix) for all three
                // intensity fields.
                case ModBit.daySky_LightIntensity:
                    v.x = daySky_LightIntensity.directMix;
                    v.y = daySky_LightIntensity.directIntensity;
                    v.z = daySky_LightIntensity.luminanceMix;
                    return 4;
                case ModBit.nightSky_LightIntensity:
                    v.x = nightSky_LightIntensity.directMix;
                    v.y = nightSky_LightIntensity.directIntensity;
                    v.z = nightSky_LightIntensity.luminanceMix;
                    return 4;
                case ModBit.sky_ambientIntensity:
                    v.x = sky_ambientIntensity.directMix;
                    v.y = sky_ambientIntensity.directIntensity;
                    v.z = sky_ambientIntensity.luminanceMix;
                    return 4;
                // Speed vectors copy across field by field, so a V3 read of cloud_NearSpeed equals
                // the stored value exactly.
                case ModBit.cloud_NearSpeed:
                    v.x = cloud_NearSpeed.x;
                    v.y = cloud_NearSpeed.y;
                    v.z = cloud_NearSpeed.z;
                    return 3;
                case ModBit.cloud_Speed:
                    v.x = cloud_Speed.x;
                    v.y = cloud_Speed.y;
                    v.z = cloud_Speed.z;
                    return 3;
                case ModBit.daySky_LightFrequencies:
                    v.x = daySky_LightFrequencies.r;
                    v.y = daySky_LightFrequencies.g;
                    v.z = daySky_LightFrequencies.b;
                    return 3;
                // Radii map by position: planet to x, atmosphere to y, camera to z.
                case ModBit.daySky_Radii:
                    v.x = daySky_Radii.planet;
                    v.y = daySky_Radii.atmosphere;
                    v.z = daySky_Radii.camera;
                    return 3;
                case ModBit.nightSky_LightFrequencies:
                    v.x = nightSky_LightFrequencies.r;
                    v.y = nightSky_LightFrequencies.g;
                    v.z = nightSky_LightFrequencies.b;
                    return 3;
                case ModBit.nightSky_Radii:
                    v.x = nightSky_Radii.planet;
                    v.y = nightSky_Radii.atmosphere;
                    v.z = nightSky_Radii.camera;
                    return 3;
                // Both unused slots are zeroed in one chained assignment, and the scalar goes in v.x
                // last. The order of the writes doesn't matter, because every field is assigned
                // before the return, as out requires.
                case ModBit.cloud_Cover:
                    v.z = v.y = 0.0f;
                    v.x = cloud_Cover;
                    return 1;
                case ModBit.cloud_GlowVariance:
                    v.z = v.y = 0.0f;
                    v.x = cloud_GlowVariance;
                    return 1;
                case ModBit.cloud_NearCover:
                    v.z = v.y = 0.0f;
                    v.x = cloud_NearCover;
                    return 1;
                case ModBit.cloud_NearGlowVariance:
                    v.z = v.y = 0.0f;
                    v.x = cloud_NearGlowVariance;
                    return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.z = v.y = 0.0f;
                    v.x = cloud_NearPrecipitationLevel;
                    return 1;
                case ModBit.cloud_NearViewDistance:
                    v.z = v.y = 0.0f;
                    v.x = cloud_NearViewDistance;
                    return 1;
                case ModBit.cloud_PrecipitationLevel:
                    v.z = v.y = 0.0f;
                    v.x = cloud_PrecipitationLevel;
                    return 1;
                case ModBit.cloud_ViewDistance:
                    v.z = v.y = 0.0f;
                    v.x = cloud_ViewDistance;
                    return 1;
                case ModBit.daySky_LightBrightness:
                    v.z = v.y = 0.0f;
                    v.x = daySky_LightBrightness;
                    return 1;
                case ModBit.moon_Size:
                    v.z = v.y = 0.0f;
                    v.x = moon_Size;
                    return 1;
                case ModBit.nightSky_LightBrightness:
                    v.z = v.y = 0.0f;
                    v.x = nightSky_LightBrightness;
                    return 1;
                case ModBit.rainCloud_Cover:
                    v.z = v.y = 0.0f;
                    v.x = rainCloud_Cover;
                    return 1;
                case ModBit.weather_DropletLevel:
                    v.z = v.y = 0.0f;
                    v.x = weather_DropletLevel;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.z = v.y = 0.0f;
                    v.x = weather_HeavyRainLevel;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.z = v.y = 0.0f;
                    v.x = weather_LightningFrequency;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.z = v.y = 0.0f;
                    v.x = weather_LightRainLevel;
                    return 1;
                // Unknown members return (0, 0, 0) and 0, matching the default of the other
                // overloads.
                default:
                    v.x = v.y = v.z = 0.0f;
                    return 0;
            }
        }

        /// <summary>
        /// Same read as the V3 overload, but into a radii_t: slot one is planet, two is atmosphere,
        /// three is camera, whatever the source member. A caller reading weather_Fog this way gets
        /// density in planet, angle in atmosphere and mix in camera, with code 6.
        /// </summary>
        public int Get(ModBit member, out Structs.radii_t v)
        {
            switch (member)
            {
                // The out field names carry no meaning here: colour r, g, b land in planet,
                // atmosphere, camera.
                case ModBit.cloud_ColorVariance:
                    v.planet = cloud_ColorVariance.color0.r;
                    v.atmosphere = cloud_ColorVariance.color0.g;
                    v.camera = cloud_ColorVariance.color0.b;
                    return 6;
                case ModBit.cloud_NearColorVariance:
                    v.planet = cloud_NearColorVariance.color0.r;
                    v.atmosphere = cloud_NearColorVariance.color0.g;
                    v.camera = cloud_NearColorVariance.color0.b;
                    return 6;
                case ModBit.weather_Fog:
                    v.planet = weather_Fog.density;
                    v.atmosphere = weather_Fog.angle;
                    v.camera = weather_Fog.mix;
                    return 6;
                case ModBit.daySky_Scattering:
                    v.planet = daySky_Scattering.rayleighConstant;
                    v.atmosphere = daySky_Scattering.rayleighScaleDepth;
                    v.camera = daySky_Scattering.mieConstant;
                    return 5;
                case ModBit.nightSky_Scattering:
                    v.planet = nightSky_Scattering.rayleighConstant;
                    v.atmosphere = nightSky_Scattering.rayleighScaleDepth;
                    v.camera = nightSky_Scattering.mieConstant;
                    return 5;
                case ModBit.daySky_LightIntensity:
                    v.planet = daySky_LightIntensity.directMix;
                    v.atmosphere = daySky_LightIntensity.directIntensity;
                    v.camera = daySky_LightIntensity.luminanceMix;
                    return 4;
                case ModBit.nightSky_LightIntensity:
                    v.planet = nightSky_LightIntensity.directMix;
                    v.atmosphere = nightSky_LightIntensity.directIntensity;
                    v.camera = nightSky_LightIntensity.luminanceMix;
                    return 4;
                case ModBit.sky_ambientIntensity:
                    v.planet = sky_ambientIntensity.directMix;
                    v.atmosphere = sky_ambientIntensity.directIntensity;
                    v.camera = sky_ambientIntensity.luminanceMix;
                    return 4;
                case ModBit.cloud_NearSpeed:
                    v.planet = cloud_NearSpeed.x;
                    v.atmosphere = cloud_NearSpeed.y;
                    v.camera = cloud_NearSpeed.z;
                    return 3;
                case ModBit.cloud_Speed:
                    v.planet = cloud_Speed.x;
                    v.atmosphere = cloud_Speed.y;
                    v.camera = cloud_Speed.z;
                    return 3;
                case ModBit.daySky_LightFrequencies:
                    v.planet = daySky_LightFrequencies.r;
                    v.atmosphere = daySky_LightFrequencies.g;
                    v.camera = daySky_LightFrequencies.b;
                    return 3;
                // Only the radii members round-trip by name in this overload: planet to planet,
                // atmosphere to atmosphere, camera to camera.
                case ModBit.daySky_Radii:
                    v.planet = daySky_Radii.planet;
                    v.atmosphere = daySky_Radii.atmosphere;
                    v.camera = daySky_Radii.camera;
                    return 3;
                case ModBit.nightSky_LightFrequencies:
                    v.planet = nightSky_LightFrequencies.r;
                    v.atmosphere = nightSky_LightFrequencies.g;
                    v.camera = nightSky_LightFrequencies.b;
                    return 3;
                case ModBit.nightSky_Radii:
                    v.planet = nightSky_Radii.planet;
                    v.atmosphere = nightSky_Radii.atmosphere;
                    v.camera = nightSky_Radii.camera;
                    return 3;
                // Scalars go into planet, with atmosphere and camera zeroed in one chained
                // assignment.
                case ModBit.cloud_Cover:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = cloud_Cover;
                    return 1;
                case ModBit.cloud_GlowVariance:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = cloud_GlowVariance;
                    return 1;
                case ModBit.cloud_NearCover:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = cloud_NearCover;
                    return 1;
                case ModBit.cloud_NearGlowVariance:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = cloud_NearGlowVariance;
                    return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = cloud_NearPrecipitationLevel;
                    return 1;
                case ModBit.cloud_NearViewDistance:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = cloud_NearViewDistance;
                    return 1;
                case ModBit.cloud_PrecipitationLevel:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = cloud_PrecipitationLevel;
                    return 1;
                case ModBit.cloud_ViewDistance:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = cloud_ViewDistance;
                    return 1;
                case ModBit.daySky_LightBrightness:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = daySky_LightBrightness;
                    return 1;
                case ModBit.moon_Size:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = moon_Size;
                    return 1;
                case ModBit.nightSky_LightBrightness:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = nightSky_LightBrightness;
                    return 1;
                case ModBit.rainCloud_Cover:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = rainCloud_Cover;
                    return 1;
                case ModBit.weather_DropletLevel:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = weather_DropletLevel;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = weather_HeavyRainLevel;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = weather_LightningFrequency;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.camera = v.atmosphere = 0.0f;
                    v.planet = weather_LightRainLevel;
                    return 1;
                // Unknown members zero all three radii and return 0.
                default:
                    v.planet = v.atmosphere = v.camera = 0.0f;
                    return 0;
            }
        }

        /// <summary>
        /// Colour-typed read with the same slot mapping as the V3 and radii_t overloads: slot one
        /// is r, two is g, three is b. Non-colour members are packed by position too, so reading
        /// daySky_Radii here gives r = planet, g = atmosphere, b = camera and code 3.
        /// </summary>
        public int Get(ModBit member, out Structs.rgb_t v)
        {
            switch (member)
            {
                // The colour pairs hand back color0 as an rgb_t with code 6.
                case ModBit.cloud_ColorVariance:
                    v.r = cloud_ColorVariance.color0.r;
                    v.g = cloud_ColorVariance.color0.g;
                    v.b = cloud_ColorVariance.color0.b;
                    return 6;
                case ModBit.cloud_NearColorVariance:
                    v.r = cloud_NearColorVariance.color0.r;
                    v.g = cloud_NearColorVariance.color0.g;
                    v.b = cloud_NearColorVariance.color0.b;
                    return 6;
                case ModBit.weather_Fog:
                    v.r = weather_Fog.density;
                    v.g = weather_Fog.angle;
                    v.b = weather_Fog.mix;
                    return 6;
                case ModBit.daySky_Scattering:
                    v.r = daySky_Scattering.rayleighConstant;
                    v.g = daySky_Scattering.rayleighScaleDepth;
                    v.b = daySky_Scattering.mieConstant;
                    return 5;
                case ModBit.nightSky_Scattering:
                    v.r = nightSky_Scattering.rayleighConstant;
                    v.g = nightSky_Scattering.rayleighScaleDepth;
                    v.b = nightSky_Scattering.mieConstant;
                    return 5;
                case ModBit.daySky_LightIntensity:
                    v.r = daySky_LightIntensity.directMix;
                    v.g = daySky_LightIntensity.directIntensity;
                    v.b = daySky_LightIntensity.luminanceMix;
                    return 4;
                case ModBit.nightSky_LightIntensity:
                    v.r = nightSky_LightIntensity.directMix;
                    v.g = nightSky_LightIntensity.directIntensity;
                    v.b = nightSky_LightIntensity.luminanceMix;
                    return 4;
                case ModBit.sky_ambientIntensity:
                    v.r = sky_ambientIntensity.directMix;
                    v.g = sky_ambientIntensity.directIntensity;
                    v.b = sky_ambientIntensity.luminanceMix;
                    return 4;
                case ModBit.cloud_NearSpeed:
                    v.r = cloud_NearSpeed.x;
                    v.g = cloud_NearSpeed.y;
                    v.b = cloud_NearSpeed.z;
                    return 3;
                case ModBit.cloud_Speed:
                    v.r = cloud_Speed.x;
                    v.g = cloud_Speed.y;
                    v.b = cloud_Speed.z;
                    return 3;
                // Light frequencies are already rgb_t, so r, g and b copy straight across by name.
                case ModBit.daySky_LightFrequencies:
                    v.r = daySky_LightFrequencies.r;
                    v.g = daySky_LightFrequencies.g;
                    v.b = daySky_LightFrequencies.b;
                    return 3;
                // Radii packed into a colour by position, with the same mapping as the V3
                // overload.
                case ModBit.daySky_Radii:
                    v.r = daySky_Radii.planet;
                    v.g = daySky_Radii.atmosphere;
                    v.b = daySky_Radii.camera;
                    return 3;
                case ModBit.nightSky_LightFrequencies:
                    v.r = nightSky_LightFrequencies.r;
                    v.g = nightSky_LightFrequencies.g;
                    v.b = nightSky_LightFrequencies.b;
                    return 3;
                case ModBit.nightSky_Radii:
                    v.r = nightSky_Radii.planet;
                    v.g = nightSky_Radii.atmosphere;
                    v.b = nightSky_Radii.camera;
                    return 3;
                // Scalars read as a colour come back as (value, 0, 0). For example, moon_Size = 2
                // gives r = 2, g = b = 0, and code 1.
                case ModBit.cloud_Cover:
                    v.b = v.g = 0.0f;
                    v.r = cloud_Cover;
                    return 1;
                case ModBit.cloud_GlowVariance:
                    v.b = v.g = 0.0f;
                    v.r = cloud_GlowVariance;
                    return 1;
                case ModBit.cloud_NearCover:
                    v.b = v.g = 0.0f;
                    v.r = cloud_NearCover;
                    return 1;
                case ModBit.cloud_NearGlowVariance:
                    v.b = v.g = 0.0f;
                    v.r = cloud_NearGlowVariance;
                    return 1;
                case ModBit.cloud_NearPrecipitationLevel:
                    v.b = v.g = 0.0f;
                    v.r = cloud_NearPrecipitationLevel;
                    return 1;
                case ModBit.cloud_NearViewDistance:
                    v.b = v.g = 0.0f;
                    v.r = cloud_NearViewDistance;
                    return 1;
                case ModBit.cloud_PrecipitationLevel:
                    v.b = v.g = 0.0f;
                    v.r = cloud_PrecipitationLevel;
                    return 1;
                case ModBit.cloud_ViewDistance:
                    v.b = v.g = 0.0f;
                    v.r = cloud_ViewDistance;
                    return 1;
                case ModBit.daySky_LightBrightness:
                    v.b = v.g = 0.0f;
                    v.r = daySky_LightBrightness;
                    return 1;
                case ModBit.moon_Size:
                    v.b = v.g = 0.0f;
                    v.r = moon_Size;
                    return 1;
                case ModBit.nightSky_LightBrightness:
                    v.b = v.g = 0.0f;
                    v.r = nightSky_LightBrightness;
                    return 1;
                case ModBit.rainCloud_Cover:
                    v.b = v.g = 0.0f;
                    v.r = rainCloud_Cover;
                    return 1;
                case ModBit.weather_DropletLevel:
                    v.b = v.g = 0.0f;
                    v.r = weather_DropletLevel;
                    return 1;
                case ModBit.weather_HeavyRainLevel:
                    v.b = v.g = 0.0f;
                    v.r = weather_HeavyRainLevel;
                    return 1;
                case ModBit.weather_LightningFrequency:
                    v.b = v.g = 0.0f;
                    v.r = weather_LightningFrequency;
                    return 1;
                case ModBit.weather_LightRainLevel:
                    v.b = v.g = 0.0f;
                    v.r = weather_LightRainLevel;
                    return 1;
                // Unknown members yield an all-zero rgb_t and code 0. Only the code tells this
                // apart from a member whose stored components are all zero.
                default:
                    v.r = v.g = v.b = 0.0f;
                    return 0;
            }
        }
    }
}
