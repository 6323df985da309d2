/*
 * Builds a ModOutput from a Mod and a mixer_t, and gives flat named access to parts of its grouped
 * fields. Process fills each output field from the Mod field of the same name: most go through a
 * MixSpherical helper that also receives the mixer, and the four weather levels go through
 * V1.Copy, which is not given the mixer. The properties read and write straight into the nested
 * members of those fields, so they show whatever Process last stored.
 */
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
    public partial struct ModOutput:System.IEquatable<ModOutput>
    {
        /// <summary>
        /// Both variance properties alias color0 and color1 inside cloud_ColorVariance, the field
        /// Process writes at the first mixing step, so after Process they return the mixed colours.
        /// Because ModOutput is a struct, setting them on a copy leaves the original unchanged.
        /// </summary>
        public rgb_t cloud_Variance1{get{return cloud_ColorVariance.color0;}set{cloud_ColorVariance.color0  = value;}}
        public rgb_t cloud_Variance2{get{return cloud_ColorVariance.color1;}set{cloud_ColorVariance.color1  = value;}}
        /// <summary>
        /// Day and night keep separate radii groups, so setting daySky_PlanetRadius leaves
        /// nightSky_PlanetRadius as it was.
        /// </summary>
        public float daySky_PlanetRadius{get{return daySky_Radii.planet;}set{daySky_Radii.planet  = value;}}
        public float daySky_AtmosphereRadius{get{return daySky_Radii.atmosphere;}set{daySky_Radii.atmosphere  = value;}}
        public float daySky_CameraRadius{get{return daySky_Radii.camera;}set{daySky_Radii.camera  = value;}}
        public float nightSky_PlanetRadius{get{return nightSky_Radii.planet;}set{nightSky_Radii.planet  = value;}}
        public float nightSky_AtmosphereRadius{get{return nightSky_Radii.atmosphere;}set{nightSky_Radii.atmosphere  = value;}}
        public float nightSky_CameraRadius{get{return nightSky_Radii.camera;}set{nightSky_Radii.camera  = value;}}
        /// <summary>
        /// Property names differ from the members they wrap: RayleighDepth maps to
        /// rayleighScaleDepth and MieAsymmetricFactor to mieAsymmetryFactor, so search by the
        /// member name when tracing these values.
        /// </summary>
        public float daySky_RayleighConstant{get{return daySky_Scattering.rayleighConstant;}set{daySky_Scattering.rayleighConstant  = value;}}
        public float daySky_RayleighDepth{get{return daySky_Scattering.rayleighScaleDepth;}set{daySky_Scattering.rayleighScaleDepth  = value;}}
        public float daySky_MieConstant{get{return daySky_Scattering.mieConstant;}set{daySky_Scattering.mieConstant  = value;}}
        public float daySky_MieAsymmetricFactor{get{return daySky_Scattering.mieAsymmetryFactor;}set{daySky_Scattering.mieAsymmetryFactor  = value;}}
        public float nightSky_RayleighConstant{get{return nightSky_Scattering.rayleighConstant;}set{nightSky_Scattering.rayleighConstant  = value;}}
        public float nightSky_RayleighDepth{get{return nightSky_Scattering.rayleighScaleDepth;}set{nightSky_Scattering.rayleighScaleDepth  = value;}}
        public float nightSky_MieConstant{get{return nightSky_Scattering.mieConstant;}set{nightSky_Scattering.mieConstant  = value;}}
        public float nightSky_MieAsymmetricFactor{get{return nightSky_Scattering.mieAsymmetryFactor;}set{nightSky_Scattering.mieAsymmetryFactor  = value;}}
        /// <summary>
        /// Since output is an out parameter, every field of the struct must be assigned before
        /// return, so a field added to ModOutput needs its own line here or the method will not
        /// compile. Each call reads one mod field and writes only the matching output field.
        /// </summary>
        public static void Process(ref Mod mod,ref mixer_t mixer,out ModOutput output)
        {
            // The class whose MixSpherical is called must accept that field's type, so changing a
            // field's type in Mod means changing the helper used on its line.
            M324.MixSpherical(ref mod.cloud_ColorVariance,ref mixer,out output.cloud_ColorVariance);
            M324.MixSpherical(ref mod.cloud_NearColorVariance,ref mixer,out output.cloud_NearColorVariance);
            M64.MixSpherical(ref mod.weather_Fog,ref mixer,out output.weather_Fog);
            M54.MixSpherical(ref mod.daySky_Scattering,ref mixer,out output.daySky_Scattering);
            M54.MixSpherical(ref mod.nightSky_Scattering,ref mixer,out output.nightSky_Scattering);
            M44.MixSpherical(ref mod.daySky_LightIntensity,ref mixer,out output.daySky_LightIntensity);
            M44.MixSpherical(ref mod.nightSky_LightIntensity,ref mixer,out output.nightSky_LightIntensity);
            M44.MixSpherical(ref mod.sky_ambientIntensity,ref mixer,out output.sky_ambientIntensity);
            M34.MixSpherical(ref mod.cloud_NearSpeed,ref mixer,out output.cloud_NearSpeed);
            M34.MixSpherical(ref mod.cloud_Speed,ref mixer,out output.cloud_Speed);
            M34.MixSpherical(ref mod.daySky_LightFrequencies,ref mixer,out output.daySky_LightFrequencies);
            M34.MixSpherical(ref mod.daySky_Radii,ref mixer,out output.daySky_Radii);
            M34.MixSpherical(ref mod.nightSky_LightFrequencies,ref mixer,out output.nightSky_LightFrequencies);
            M34.MixSpherical(ref mod.nightSky_Radii,ref mixer,out output.nightSky_Radii);
            // The cloud, near-cloud, moon and rain-cloud values listed below share
            // daystate4_t.MixSpherical, so they are mixed the same way.
            daystate4_t.MixSpherical(ref mod.cloud_Cover,ref mixer,out output.cloud_Cover);
            daystate4_t.MixSpherical(ref mod.cloud_GlowVariance,ref mixer,out output.cloud_GlowVariance);
            daystate4_t.MixSpherical(ref mod.cloud_NearCover,ref mixer,out output.cloud_NearCover);
            daystate4_t.MixSpherical(ref mod.cloud_NearGlowVariance,ref mixer,out output.cloud_NearGlowVariance);
            daystate4_t.MixSpherical(ref mod.cloud_NearPrecipitationLevel,ref mixer,out output.cloud_NearPrecipitationLevel);
            daystate4_t.MixSpherical(ref mod.cloud_NearViewDistance,ref mixer,out output.cloud_NearViewDistance);
            daystate4_t.MixSpherical(ref mod.cloud_PrecipitationLevel,ref mixer,out output.cloud_PrecipitationLevel);
            daystate4_t.MixSpherical(ref mod.cloud_ViewDistance,ref mixer,out output.cloud_ViewDistance);
            M14.MixSpherical(ref mod.daySky_LightBrightness,ref mixer,out output.daySky_LightBrightness);
            daystate4_t.MixSpherical(ref mod.moon_Size,ref mixer,out output.moon_Size);
            M14.MixSpherical(ref mod.nightSky_LightBrightness,ref mixer,out output.nightSky_LightBrightness);
            daystate4_t.MixSpherical(ref mod.rainCloud_Cover,ref mixer,out output.rainCloud_Cover);
            // These weather levels are passed without the mixer, so the mixer has no effect on
            // their output values.
            V1.Copy(ref mod.weather_DropletLevel,out output.weather_DropletLevel);
            V1.Copy(ref mod.weather_HeavyRainLevel,out output.weather_HeavyRainLevel);
            V1.Copy(ref mod.weather_LightningFrequency,out output.weather_LightningFrequency);
            V1.Copy(ref mod.weather_LightRainLevel,out output.weather_LightRainLevel);
        }
    }
}
