/*
 * Copies values from a scattering_t, an M32 or an rgb2_t into one member of a ModOutput, chosen by
 * a ModBit identifier, and returns how many components that member has. Each of the five Set
 * overloads is its own switch over the same identifiers, and none of them calls another. A mapping
 * change therefore has to be made in every overload, and the by-ref and by-value forms of one
 * source type must stay identical. Inside a case, the source is read as an ordered list of
 * components that fills the target's fields in declaration order until the target is full, and any
 * leftover source components are not read. An identifier with no case returns 0 and writes
 * nothing. Because ModOutput is a struct, Set changes the instance it is called on, so calling it
 * on a copy, such as a value returned by a property, leaves the original unchanged.
 */
namespace Facepunch
{
    namespace Sky
    {
        using V2 = Sky.Structs.V2;
        using V3 = Sky.Structs.V3;
        using V4 = Sky.Structs.V4;
        using M32 = Sky.Structs.M32;

        using ambientmix_t = Sky.Structs.ambientmix_t;
        using radii_t = Sky.Structs.radii_t;
        using fog_t = Sky.Structs.fog_t;
        using rgb_t = Sky.Structs.rgb_t;
        using rgb2_t = Sky.Structs.rgb2_t;
        using scattering_t = Sky.Structs.scattering_t;

        public partial struct ModOutput : System.IEquatable<ModOutput>
        {
            /// <summary>
            /// Every Set overload copies components by position, not by name. The first source
            /// component goes into the first field of the chosen member, the second into the
            /// second, and so on, until that member is full.
            /// </summary>
            [System.CLSCompliant(false)]
            public int Set (ModBit member, ref scattering_t v)
            {
                // The return value is the component count of the target member, not of the source.
                // For example, cloud_Cover returns 1 even though scattering_t carries five values.
                switch (member)
                {
                    // Falling to default returns before any field is touched, so an unmatched
                    // identifier changes nothing. A result of 0 is the only one that means no
                    // write happened, because every listed case returns 1 or more.
                    default:
                        return 0;

                    // For colour variance, the first three scattering fields fill color0 and the
                    // next two fill color1.r and color1.g.
                    case ModBit.cloud_ColorVariance:
                        // Example: rayleighConstant 0.1, rayleighScaleDepth 0.2, mieConstant 0.3,
                        // mieAsymmetryFactor 0.4 and maxDistance 0.5 set color0 to (0.1, 0.2,
                        // 0.3), color1.r to 0.4 and color1.g to 0.5, and the case returns 6.
                        int cloud_ColorVarianceReturn = 6;

                        {
                            // The inner braces only group the assignments. The count local
                            // declared above stays in scope for the return after them. Each case
                            // needs its own uniquely named local because every section of a C#
                            // switch shares one declaration space, so a repeated name would not
                            // compile.
                            cloud_ColorVariance.color0.r = v.rayleighConstant;
                            cloud_ColorVariance.color0.g = v.rayleighScaleDepth;
                            cloud_ColorVariance.color0.b = v.mieConstant;
                            cloud_ColorVariance.color1.r = v.mieAsymmetryFactor;
                            cloud_ColorVariance.color1.g = v.maxDistance;
                        }

                        // Every case ends in a return, which meets the C# rule that control may
                        // not fall from one switch section into the next. Removing a return
                        // without adding a break would stop the method compiling.
                        return cloud_ColorVarianceReturn;

                    // The near cloud colour variance uses the same layout as the far one.
                    case ModBit.cloud_NearColorVariance:
                        // The example values used for the far variance give the same colours here,
                        // but they are written into cloud_NearColorVariance. The far colour
                        // variance keeps whatever it held before.
                        int cloud_NearColorVarianceReturn = 6;

                        {
                            cloud_NearColorVariance.color0.r = v.rayleighConstant;
                            cloud_NearColorVariance.color0.g = v.rayleighScaleDepth;
                            cloud_NearColorVariance.color0.b = v.mieConstant;
                            cloud_NearColorVariance.color1.r = v.mieAsymmetryFactor;
                            cloud_NearColorVariance.color1.g = v.maxDistance;
                        }

                        return cloud_NearColorVarianceReturn;

                    // Fog takes the scattering fields positionally. rayleighConstant becomes
                    // density, rayleighScaleDepth becomes angle, and so on down the field order.
                    case ModBit.weather_Fog:
                        // Example: 0.02, 30, 0.5, 0.1 and 1 in the five scattering fields, in
                        // declaration order, give density 0.02, angle 30, mix 0.5, desaturation
                        // 0.1 and value 1. The case returns 6.
                        int weather_FogReturn = 6;

                        {
                            weather_Fog.density = v.rayleighConstant;
                            weather_Fog.angle = v.rayleighScaleDepth;
                            weather_Fog.mix = v.mieConstant;
                            weather_Fog.desaturation = v.mieAsymmetryFactor;
                            weather_Fog.value = v.maxDistance;
                        }

                        return weather_FogReturn;
                    
                    // For scattering members, the field names match one for one, so this case is a
                    // straight field copy.
                    case ModBit.daySky_Scattering:
                        // Because the names match, reading daySky_Scattering back after this call
                        // gives exactly the five values passed in. This case and the night case
                        // are the only ones in this overload where the position rule and the field
                        // names agree.
                        int daySky_ScatteringReturn = 5;

                        {
                            daySky_Scattering.rayleighConstant = v.rayleighConstant;
                            daySky_Scattering.rayleighScaleDepth = v.rayleighScaleDepth;
                            daySky_Scattering.mieConstant = v.mieConstant;
                            daySky_Scattering.mieAsymmetryFactor = v.mieAsymmetryFactor;
                            daySky_Scattering.maxDistance = v.maxDistance;
                        }

                        return daySky_ScatteringReturn;

                    // The night scattering mapping matches the day mapping, using the same
                    // field-for-field copy.
                    case ModBit.nightSky_Scattering:
                        // Day and night scattering are separate members. This case writes only
                        // nightSky_Scattering, so values set on the day member by an earlier call
                        // stay in place.
                        int nightSky_ScatteringReturn = 5;

                        {
                            nightSky_Scattering.rayleighConstant = v.rayleighConstant;
                            nightSky_Scattering.rayleighScaleDepth = v.rayleighScaleDepth;
                            nightSky_Scattering.mieConstant = v.mieConstant;
                            nightSky_Scattering.mieAsymmetryFactor = v.mieAsymmetryFactor;
                            nightSky_Scattering.maxDistance = v.maxDistance;
                        }

                        return nightSky_ScatteringReturn;

                    // For light-intensity members, the order is directMix, directIntensity,
                    // luminanceMix, luminanceIntensity. These take the first four scattering
                    // fields in order, and maxDistance is not read.
                    case ModBit.daySky_LightIntensity:
                        // Example: 0.5, 2, 0.25, 1.5 and 900 in the five scattering fields give
                        // directMix 0.5, directIntensity 2, luminanceMix 0.25 and
                        // luminanceIntensity 1.5. The 900 in maxDistance is dropped, and the case
                        // returns 4.
                        int daySky_LightIntensityReturn = 4;

                        {
                            daySky_LightIntensity.directMix = v.rayleighConstant;
                            daySky_LightIntensity.directIntensity = v.rayleighScaleDepth;
                            daySky_LightIntensity.luminanceMix = v.mieConstant;
                            daySky_LightIntensity.luminanceIntensity = v.mieAsymmetryFactor;
                        }

                        return daySky_LightIntensityReturn;

                    // The night light intensity uses the same field order as the day one.
                    case ModBit.nightSky_LightIntensity:
                        // This case writes only nightSky_LightIntensity, so the day intensity set
                        // by the case above keeps its value.
                        int nightSky_LightIntensityReturn = 4;

                        {
                            nightSky_LightIntensity.directMix = v.rayleighConstant;
                            nightSky_LightIntensity.directIntensity = v.rayleighScaleDepth;
                            nightSky_LightIntensity.luminanceMix = v.mieConstant;
                            nightSky_LightIntensity.luminanceIntensity = v.mieAsymmetryFactor;
                        }

                        return nightSky_LightIntensityReturn;

                    // sky_ambientIntensity uses the same four-field layout and order as the day
                    // and night light intensities.
                    case ModBit.sky_ambientIntensity:
                        // Given the same source, this case writes the same four values as the day
                        // and night intensity cases, but into sky_ambientIntensity. It leaves both
                        // light intensities unchanged.
                        int sky_ambientIntensityReturn = 4;

                        {
                            sky_ambientIntensity.directMix = v.rayleighConstant;
                            sky_ambientIntensity.directIntensity = v.rayleighScaleDepth;
                            sky_ambientIntensity.luminanceMix = v.mieConstant;
                            sky_ambientIntensity.luminanceIntensity = v.mieAsymmetryFactor;
                        }

                        return sky_ambientIntensityReturn;

                    // The speed vector takes the first three scattering fields as x, y and z.
                    case ModBit.cloud_NearSpeed:
                        // Example: rayleighConstant 0.1, rayleighScaleDepth 0 and mieConstant -0.2
                        // give cloud_NearSpeed (0.1, 0, -0.2). mieAsymmetryFactor and maxDistance
                        // are not read, and the case returns 3.
                        int cloud_NearSpeedReturn = 3;

                        {
                            cloud_NearSpeed.x = v.rayleighConstant;
                            cloud_NearSpeed.y = v.rayleighScaleDepth;
                            cloud_NearSpeed.z = v.mieConstant;
                        }

                        return cloud_NearSpeedReturn;

                    // The far cloud speed reads the same three source fields as the near one. The
                    // two speeds are separate members, so setting both needs two calls, one with
                    // each identifier.
                    case ModBit.cloud_Speed:
                        int cloud_SpeedReturn = 3;

                        {
                            cloud_Speed.x = v.rayleighConstant;
                            cloud_Speed.y = v.rayleighScaleDepth;
                            cloud_Speed.z = v.mieConstant;
                        }

                        return cloud_SpeedReturn;

                    // Light frequencies take the first three scattering fields as r, g and b.
                    case ModBit.daySky_LightFrequencies:
                        // Example: 0.65, 0.57 and 0.475 in rayleighConstant, rayleighScaleDepth
                        // and mieConstant give r 0.65, g 0.57 and b 0.475.
                        int daySky_LightFrequenciesReturn = 3;

                        {
                            daySky_LightFrequencies.r = v.rayleighConstant;
                            daySky_LightFrequencies.g = v.rayleighScaleDepth;
                            daySky_LightFrequencies.b = v.mieConstant;
                        }

                        return daySky_LightFrequenciesReturn;

                    // For radii, the order is planet, atmosphere, camera. Swapping the source
                    // order would swap these radii silently, because no check is made on the
                    // values.
                    case ModBit.daySky_Radii:
                        // Example: rayleighConstant 6360, rayleighScaleDepth 6420 and mieConstant
                        // 6361 give planet 6360, atmosphere 6420 and camera 6361. The case returns
                        // 3.
                        int daySky_RadiiReturn = 3;

                        {
                            daySky_Radii.planet = v.rayleighConstant;
                            daySky_Radii.atmosphere = v.rayleighScaleDepth;
                            daySky_Radii.camera = v.mieConstant;
                        }

                        return daySky_RadiiReturn;
                    // Night frequencies read the same three source fields as the day ones and
                    // write r, g and b of nightSky_LightFrequencies. The day frequencies are left
                    // alone.
                    case ModBit.nightSky_LightFrequencies:
                        int nightSky_LightFrequenciesReturn = 3;

                        {
                            nightSky_LightFrequencies.r = v.rayleighConstant;
                            nightSky_LightFrequencies.g = v.rayleighScaleDepth;
                            nightSky_LightFrequencies.b = v.mieConstant;
                        }

                        return nightSky_LightFrequenciesReturn;

                    // Night radii take the first three scattering fields, in the same way as the
                    // day radii.
                    case ModBit.nightSky_Radii:
                        // The example numbers used for the day radii set nightSky_Radii to planet
                        // 6360, atmosphere 6420 and camera 6361.
                        int nightSky_RadiiReturn = 3;

                        {
                            nightSky_Radii.planet = v.rayleighConstant;
                            nightSky_Radii.atmosphere = v.rayleighScaleDepth;
                            nightSky_Radii.camera = v.mieConstant;
                        }

                        return nightSky_RadiiReturn;

                    // Every one-component target takes only rayleighConstant. The other scattering
                    // fields are not read.
                    case ModBit.cloud_Cover:
                        // Example: rayleighConstant 0.7 sets cloud_Cover to 0.7 and returns 1,
                        // whatever the other four fields hold. To set any single-value member from
                        // a scattering_t, the caller must place the value in rayleighConstant.
                        int cloud_CoverReturn = 1;
                        
                        {
                            cloud_Cover = v.rayleighConstant;
                        }

                        return cloud_CoverReturn;

                    // Glow variance is assigned straight from rayleighConstant with no clamping in
                    // between, so a value such as 5 or -1 is stored as given.
                    case ModBit.cloud_GlowVariance:
                        int cloud_GlowVarianceReturn = 1;
                                               
                        {
                            cloud_GlowVariance = v.rayleighConstant;
                        }

                        return cloud_GlowVarianceReturn;

                    // Near cover is a different member from cloud_Cover. This case leaves the far
                    // cover as it was.
                    case ModBit.cloud_NearCover:
                        int cloud_NearCoverReturn = 1;
                        
                        {
                            cloud_NearCover = v.rayleighConstant;
                        }

                        return cloud_NearCoverReturn;

                    // Near glow variance takes the same single source field as the far one. A
                    // scalar placed in mieConstant instead would leave this member set to whatever
                    // rayleighConstant holds.
                    case ModBit.cloud_NearGlowVariance:
                        int cloud_NearGlowVarianceReturn = 1;
                        
                        {
                            cloud_NearGlowVariance = v.rayleighConstant;
                        }

                        return cloud_NearGlowVarianceReturn;

                    // The near precipitation level is written from rayleighConstant. The far level
                    // has its own case further down, so each must be set separately.
                    case ModBit.cloud_NearPrecipitationLevel:
                        int cloud_NearPrecipitationLevelReturn = 1;
                         
                        {
                            cloud_NearPrecipitationLevel = v.rayleighConstant;
                        }

                        return cloud_NearPrecipitationLevelReturn;

                    // Near view distance is copied as is from rayleighConstant, with no scaling
                    // and no bounds check.
                    case ModBit.cloud_NearViewDistance:
                        int cloud_NearViewDistanceReturn = 1;

                        {
                            cloud_NearViewDistance = v.rayleighConstant;
                        }

                        return cloud_NearViewDistanceReturn;

                    // The far precipitation level mirrors the near case above: one field from
                    // rayleighConstant, and a return of 1.
                    case ModBit.cloud_PrecipitationLevel:
                        int cloud_PrecipitationLevelReturn = 1;

                        {
                            cloud_PrecipitationLevel = v.rayleighConstant;
                        }

                        return cloud_PrecipitationLevelReturn;

                    

                    // The far view distance is set from rayleighConstant only. The near view
                    // distance above is a different member and is not touched here.
                    case ModBit.cloud_ViewDistance:
                        int cloud_ViewDistanceReturn = 1;
                        
                        {
                            cloud_ViewDistance = v.rayleighConstant;
                        }

                        return cloud_ViewDistanceReturn;



                    // Day brightness is a single value. It is separate from daySky_LightIntensity,
                    // which takes four components in its own case, so setting one does not change
                    // the other.
                    case ModBit.daySky_LightBrightness:
                        int daySky_LightBrightnessReturn = 1;
                        
                        {
                            daySky_LightBrightness = v.rayleighConstant;
                        }

                        return daySky_LightBrightnessReturn;

                    // moon_Size receives rayleighConstant unchanged. A zero or negative value is
                    // stored as is, because no case in this switch checks the values it copies.
                    case ModBit.moon_Size:
                        int moon_SizeReturn = 1;
                        
                        {
                            moon_Size = v.rayleighConstant;
                        }

                        return moon_SizeReturn;

                    // Night brightness uses the same single-field rule as the day brightness and
                    // writes only nightSky_LightBrightness.
                    case ModBit.nightSky_LightBrightness:
                        int nightSky_LightBrightnessReturn = 1;
                        
                        {
                            nightSky_LightBrightness = v.rayleighConstant;
                        }

                        return nightSky_LightBrightnessReturn;

                    // rainCloud_Cover is a member distinct from cloud_Cover and cloud_NearCover,
                    // so each of the three covers needs its own identifier.
                    case ModBit.rainCloud_Cover:
                        int rainCloud_CoverReturn = 1;
                        
                        {
                            rainCloud_Cover = v.rayleighConstant;
                        }

                        return rainCloud_CoverReturn;


                    // The droplet level follows the single-value rule: rayleighConstant goes in
                    // and 1 is returned.
                    case ModBit.weather_DropletLevel:
                        int weather_DropletLevelReturn = 1;
                        
                        {
                            weather_DropletLevel = v.rayleighConstant;
                        }

                        return weather_DropletLevelReturn;


                    // Heavy and light rain levels are separate members with separate cases. This
                    // case writes only the heavy level.
                    case ModBit.weather_HeavyRainLevel:
                        int weather_HeavyRainLevelReturn = 1;
                        
                        {
                            weather_HeavyRainLevel = v.rayleighConstant;
                        }

                        return weather_HeavyRainLevelReturn;

                    // Lightning frequency is copied straight from rayleighConstant with no range
                    // check, so a negative frequency is stored as given.
                    case ModBit.weather_LightningFrequency:
                        int weather_LightningFrequencyReturn = 1;
                        
                        {
                            weather_LightningFrequency = v.rayleighConstant;
                        }

                        return weather_LightningFrequencyReturn;
                    // Returning 1 here, as the other single values do, keeps the result equal to
                    // the target's component count.
                    case ModBit.weather_LightRainLevel:
                        int weather_LightRainLevelReturn = 1;
                        
                        {
                            weather_LightRainLevel = v.rayleighConstant;
                        }

                        return weather_LightRainLevelReturn;
                }
            }



            /// <summary>
            /// This has the same mapping and return values as the by-ref scattering_t overload.
            /// Passing by value copies the argument, so the caller's variable is never affected.
            /// </summary>
            [System.CLSCompliant(false)]
            public int Set(ModBit member, scattering_t v)
            {
                // This switch repeats the by-ref scattering_t switch case for case and does not
                // call it, so an edit to either mapping has to be made in the other too. C#
                // chooses this overload when the argument is passed without the ref keyword.
                switch (member)
                {
                    // As in the by-ref form, an unmatched identifier returns 0 and no field is
                    // written.
                    default:
                        return 0;

                    // v is the method's own copy taken at the call. The values read by these
                    // assignments are fixed for the whole method, even if the caller changes its
                    // own variable later.
                    case ModBit.cloud_ColorVariance:
                        int cloud_ColorVarianceReturn = 6;

                        {
                            cloud_ColorVariance.color0.r = v.rayleighConstant;
                            cloud_ColorVariance.color0.g = v.rayleighScaleDepth;
                            cloud_ColorVariance.color0.b = v.mieConstant;
                            cloud_ColorVariance.color1.r = v.mieAsymmetryFactor;
                            cloud_ColorVariance.color1.g = v.maxDistance;
                        }

                        return cloud_ColorVarianceReturn;

                    // With the example values 0.1 to 0.5, this gives color0 (0.1, 0.2, 0.3),
                    // color1.r 0.4 and color1.g 0.5, the same result as the by-ref overload gives.
                    case ModBit.cloud_NearColorVariance:
                        int cloud_NearColorVarianceReturn = 6;

                        {
                            cloud_NearColorVariance.color0.r = v.rayleighConstant;
                            cloud_NearColorVariance.color0.g = v.rayleighScaleDepth;
                            cloud_NearColorVariance.color0.b = v.mieConstant;
                            cloud_NearColorVariance.color1.r = v.mieAsymmetryFactor;
                            cloud_NearColorVariance.color1.g = v.maxDistance;
                        }

                        return cloud_NearColorVarianceReturn;

                    // Fog receives density, angle, mix, desaturation and value from the five
                    // source fields in order, as in the by-ref overload. For example, 0.02, 30,
                    // 0.5, 0.1 and 1 set them in that order.
                    case ModBit.weather_Fog:
                        int weather_FogReturn = 6;

                        {
                            weather_Fog.density = v.rayleighConstant;
                            weather_Fog.angle = v.rayleighScaleDepth;
                            weather_Fog.mix = v.mieConstant;
                            weather_Fog.desaturation = v.mieAsymmetryFactor;
                            weather_Fog.value = v.maxDistance;
                        }

                        return weather_FogReturn;

                    // This is a straight name-for-name copy into daySky_Scattering, so the five
                    // values read back unchanged.
                    case ModBit.daySky_Scattering:
                        int daySky_ScatteringReturn = 5;

                        {
                            daySky_Scattering.rayleighConstant = v.rayleighConstant;
                            daySky_Scattering.rayleighScaleDepth = v.rayleighScaleDepth;
                            daySky_Scattering.mieConstant = v.mieConstant;
                            daySky_Scattering.mieAsymmetryFactor = v.mieAsymmetryFactor;
                            daySky_Scattering.maxDistance = v.maxDistance;
                        }

                        return daySky_ScatteringReturn;

                    // The night scattering copy is the same as the day one except for the target
                    // member.
                    case ModBit.nightSky_Scattering:
                        int nightSky_ScatteringReturn = 5;

                        {
                            nightSky_Scattering.rayleighConstant = v.rayleighConstant;
                            nightSky_Scattering.rayleighScaleDepth = v.rayleighScaleDepth;
                            nightSky_Scattering.mieConstant = v.mieConstant;
                            nightSky_Scattering.mieAsymmetryFactor = v.mieAsymmetryFactor;
                            nightSky_Scattering.maxDistance = v.maxDistance;
                        }

                        return nightSky_ScatteringReturn;

                    // rayleighConstant goes to directMix, and the next fields follow through to
                    // mieAsymmetryFactor, which goes to luminanceIntensity. maxDistance is not
                    // read, and 4 is returned.
                    case ModBit.daySky_LightIntensity:
                        int daySky_LightIntensityReturn = 4;

                        {
                            daySky_LightIntensity.directMix = v.rayleighConstant;
                            daySky_LightIntensity.directIntensity = v.rayleighScaleDepth;
                            daySky_LightIntensity.luminanceMix = v.mieConstant;
                            daySky_LightIntensity.luminanceIntensity = v.mieAsymmetryFactor;
                        }

                        return daySky_LightIntensityReturn;

                    // Night light intensity takes the same four fields, in the same order, as the
                    // day case above.
                    case ModBit.nightSky_LightIntensity:
                        int nightSky_LightIntensityReturn = 4;

                        {
                            nightSky_LightIntensity.directMix = v.rayleighConstant;
                            nightSky_LightIntensity.directIntensity = v.rayleighScaleDepth;
                            nightSky_LightIntensity.luminanceMix = v.mieConstant;
                            nightSky_LightIntensity.luminanceIntensity = v.mieAsymmetryFactor;
                        }

                        return nightSky_LightIntensityReturn;

                    // The ambient intensity uses the four-field layout shared with the two light
                    // intensities.
                    case ModBit.sky_ambientIntensity:
                        int sky_ambientIntensityReturn = 4;

                        {
                            sky_ambientIntensity.directMix = v.rayleighConstant;
                            sky_ambientIntensity.directIntensity = v.rayleighScaleDepth;
                            sky_ambientIntensity.luminanceMix = v.mieConstant;
                            sky_ambientIntensity.luminanceIntensity = v.mieAsymmetryFactor;
                        }

                        return sky_ambientIntensityReturn;

                    // Near speed takes x, y and z from the first three scattering fields and
                    // returns 3. For example, 0.1, 0 and -0.2 give (0.1, 0, -0.2).
                    case ModBit.cloud_NearSpeed:
                        int cloud_NearSpeedReturn = 3;

                        {
                            cloud_NearSpeed.x = v.rayleighConstant;
                            cloud_NearSpeed.y = v.rayleighScaleDepth;
                            cloud_NearSpeed.z = v.mieConstant;
                        }

                        return cloud_NearSpeedReturn;

                    // Far speed is filled the same way as near speed, but into cloud_Speed.
                    case ModBit.cloud_Speed:
                        int cloud_SpeedReturn = 3;

                        {
                            cloud_Speed.x = v.rayleighConstant;
                            cloud_Speed.y = v.rayleighScaleDepth;
                            cloud_Speed.z = v.mieConstant;
                        }

                        return cloud_SpeedReturn;

                    // Day frequencies take r, g and b from the first three scattering fields.
                    case ModBit.daySky_LightFrequencies:
                        int daySky_LightFrequenciesReturn = 3;

                        {
                            daySky_LightFrequencies.r = v.rayleighConstant;
                            daySky_LightFrequencies.g = v.rayleighScaleDepth;
                            daySky_LightFrequencies.b = v.mieConstant;
                        }

                        return daySky_LightFrequenciesReturn;

                    // The radii order is planet, atmosphere, camera, as in the by-ref overload.
                    // Swapping the first two source fields would swap planet and atmosphere.
                    case ModBit.daySky_Radii:
                        int daySky_RadiiReturn = 3;

                        {
                            daySky_Radii.planet = v.rayleighConstant;
                            daySky_Radii.atmosphere = v.rayleighScaleDepth;
                            daySky_Radii.camera = v.mieConstant;
                        }

                        return daySky_RadiiReturn;
                    // Night frequencies read the same three fields as the day frequencies.
                    case ModBit.nightSky_LightFrequencies:
                        int nightSky_LightFrequenciesReturn = 3;

                        {
                            nightSky_LightFrequencies.r = v.rayleighConstant;
                            nightSky_LightFrequencies.g = v.rayleighScaleDepth;
                            nightSky_LightFrequencies.b = v.mieConstant;
                        }

                        return nightSky_LightFrequenciesReturn;

                    // Night radii follow the same planet, atmosphere, camera order.
                    case ModBit.nightSky_Radii:
                        int nightSky_RadiiReturn = 3;

                        {
                            nightSky_Radii.planet = v.rayleighConstant;
                            nightSky_Radii.atmosphere = v.rayleighScaleDepth;
                            nightSky_Radii.camera = v.mieConstant;
                        }

                        return nightSky_RadiiReturn;

                    // From here to the end of this switch, every case copies rayleighConstant into
                    // one plain member and returns 1.
                    case ModBit.cloud_Cover:
                        int cloud_CoverReturn = 1;

                        {
                            cloud_Cover = v.rayleighConstant;
                        }

                        return cloud_CoverReturn;

                    // Glow variance is taken from rayleighConstant alone.
                    case ModBit.cloud_GlowVariance:
                        int cloud_GlowVarianceReturn = 1;

                        {
                            cloud_GlowVariance = v.rayleighConstant;
                        }

                        return cloud_GlowVarianceReturn;

                    case ModBit.cloud_NearCover:
                        int cloud_NearCoverReturn = 1;

                        {
                            cloud_NearCover = v.rayleighConstant;
                        }

                        return cloud_NearCoverReturn;

                    case ModBit.cloud_NearGlowVariance:
                        int cloud_NearGlowVarianceReturn = 1;

                        {
                            cloud_NearGlowVariance = v.rayleighConstant;
                        }

                        return cloud_NearGlowVarianceReturn;

                    // The near precipitation level is set only from rayleighConstant, and the far
                    // level is untouched.
                    case ModBit.cloud_NearPrecipitationLevel:
                        int cloud_NearPrecipitationLevelReturn = 1;

                    {
                        cloud_NearPrecipitationLevel = v.rayleighConstant;
                    }

                    return cloud_NearPrecipitationLevelReturn;

                    case ModBit.cloud_NearViewDistance:
                        int cloud_NearViewDistanceReturn = 1;

                    {
                        cloud_NearViewDistance = v.rayleighConstant;
                    }

                    return cloud_NearViewDistanceReturn;

                    case ModBit.cloud_PrecipitationLevel:
                    int cloud_PrecipitationLevelReturn = 1;

                    {
                        cloud_PrecipitationLevel = v.rayleighConstant;
                    }

                    return cloud_PrecipitationLevelReturn;



                    // Far view distance is copied without conversion.
                    case ModBit.cloud_ViewDistance:
                    int cloud_ViewDistanceReturn = 1;

                    {
                        cloud_ViewDistance = v.rayleighConstant;
                    }

                    return cloud_ViewDistanceReturn;



                    case ModBit.daySky_LightBrightness:
                        int daySky_LightBrightnessReturn = 1;

                    {
                        daySky_LightBrightness = v.rayleighConstant;
                    }

                    return daySky_LightBrightnessReturn;

                    // The moon size receives the first scattering field unchanged.
                    case ModBit.moon_Size:
                        int moon_SizeReturn = 1;

                    {
                        moon_Size = v.rayleighConstant;
                    }

                    return moon_SizeReturn;

                    case ModBit.nightSky_LightBrightness:
                        int nightSky_LightBrightnessReturn = 1;

                    {
                        nightSky_LightBrightness = v.rayleighConstant;
                    }

                    return nightSky_LightBrightnessReturn;

                    case ModBit.rainCloud_Cover:
                        int rainCloud_CoverReturn = 1;

                    {
                        rainCloud_Cover = v.rayleighConstant;
                    }

                    return rainCloud_CoverReturn;


                    // The droplet level is a single value, so it returns 1.
                    case ModBit.weather_DropletLevel:
                        int weather_DropletLevelReturn = 1;

                    {
                        weather_DropletLevel = v.rayleighConstant;
                    }

                    return weather_DropletLevelReturn;


                    case ModBit.weather_HeavyRainLevel:
                        int weather_HeavyRainLevelReturn = 1;

                    {
                        weather_HeavyRainLevel = v.rayleighConstant;
                    }

                    return weather_HeavyRainLevelReturn;

                    case ModBit.weather_LightningFrequency:
                        int weather_LightningFrequencyReturn = 1;

                    {
                        weather_LightningFrequency = v.rayleighConstant;
                    }

                    return weather_LightningFrequencyReturn;

                    // The light rain level, like every single-value case, ignores all source
                    // fields after rayleighConstant.
                    case ModBit.weather_LightRainLevel:
                        int weather_LightRainLevelReturn = 1;

                        {
                            weather_LightRainLevel = v.rayleighConstant;
                        }

                        return weather_LightRainLevelReturn;
                    }
            }

            /// <summary>
            /// This is the M32 overload. Row a supplies components one to three and row b supplies
            /// four to six. A four-component target such as daySky_LightIntensity takes a.x, a.y,
            /// a.z and then b.x.
            /// </summary>
            [System.CLSCompliant(false)]
            public int Set (ModBit member, ref M32 v)
            {
                // Row a is read before row b in every multi-component case. Targets are therefore
                // filled from a.x, a.y, a.z, then b.x, b.y, b.z until full.
                switch (member)
                {
                    // An identifier with no case returns 0, and neither row is read.
                    default:
                        return 0;

                    // For colour variance, row a becomes color0 and row b becomes color1, one to
                    // one.
                    case ModBit.cloud_ColorVariance:
                        // Example: a = (0.1, 0.2, 0.3) and b = (0.4, 0.5, 0.6) give color0 (0.1,
                        // 0.2, 0.3) and color1 (0.4, 0.5, 0.6). All six matrix values are used,
                        // which matches the 6 returned.
                        int cloud_ColorVarianceReturn = 6;

                        {
                            cloud_ColorVariance.color0.r = v.a.x;
                            cloud_ColorVariance.color0.g = v.a.y;
                            cloud_ColorVariance.color0.b = v.a.z;
                            cloud_ColorVariance.color1.r = v.b.x;
                            cloud_ColorVariance.color1.g = v.b.y;
                            cloud_ColorVariance.color1.b = v.b.z;
                        }

                        return cloud_ColorVarianceReturn;

                    // The near cloud colour variance uses the same row-to-colour layout as the far
                    // one.
                    case ModBit.cloud_NearColorVariance:
                        // The near variant takes the same rows into cloud_NearColorVariance and
                        // leaves the far variance unchanged.
                        int cloud_NearColorVarianceReturn = 6;

                        {
                            cloud_NearColorVariance.color0.r = v.a.x;
                            cloud_NearColorVariance.color0.g = v.a.y;
                            cloud_NearColorVariance.color0.b = v.a.z;
                            cloud_NearColorVariance.color1.r = v.b.x;
                            cloud_NearColorVariance.color1.g = v.b.y;
                            cloud_NearColorVariance.color1.b = v.b.z;
                        }

                        return cloud_NearColorVarianceReturn;

                    // For fog, b.z becomes alpha. A source with b = (0.2, 0.5, 1) therefore sets
                    // desaturation 0.2, value 0.5 and alpha 1.
                    case ModBit.weather_Fog:
                        // Completing the example: a = (0.02, 30, 0.5) gives density 0.02, angle 30
                        // and mix 0.5, and row b then fills desaturation, value and alpha.
                        int weather_FogReturn = 6;

                        {
                            weather_Fog.density = v.a.x;
                            weather_Fog.angle = v.a.y;
                            weather_Fog.mix = v.a.z;
                            weather_Fog.desaturation = v.b.x;
                            weather_Fog.value = v.b.y;
                            weather_Fog.alpha = v.b.z;
                        }

                        return weather_FogReturn;

                    // Scattering uses a.x through b.y in declaration order, and b.z is not read.
                    // For example, a = (1, 2, 3) and b = (4, 5, 6) set maxDistance to 5.
                    case ModBit.daySky_Scattering:
                        int daySky_ScatteringReturn = 5;

                        {
                            daySky_Scattering.rayleighConstant = v.a.x;
                            daySky_Scattering.rayleighScaleDepth = v.a.y;
                            daySky_Scattering.mieConstant = v.a.z;
                            daySky_Scattering.mieAsymmetryFactor = v.b.x;
                            daySky_Scattering.maxDistance = v.b.y;
                        }

                        return daySky_ScatteringReturn;

                    // The night scattering mapping matches the day mapping, using the same rows
                    // and fields.
                    case ModBit.nightSky_Scattering:
                        int nightSky_ScatteringReturn = 5;

                        {
                            nightSky_Scattering.rayleighConstant = v.a.x;
                            nightSky_Scattering.rayleighScaleDepth = v.a.y;
                            nightSky_Scattering.mieConstant = v.a.z;
                            nightSky_Scattering.mieAsymmetryFactor = v.b.x;
                            nightSky_Scattering.maxDistance = v.b.y;
                        }

                        return nightSky_ScatteringReturn;

                    // Example: a = (0.5, 2, 0.25) and b = (1.5, 9, 9) give directMix 0.5,
                    // directIntensity 2, luminanceMix 0.25 and luminanceIntensity 1.5. b.y and b.z
                    // are not read.
                    case ModBit.daySky_LightIntensity:
                        int daySky_LightIntensityReturn = 4;

                        {
                            daySky_LightIntensity.directMix = v.a.x;
                            daySky_LightIntensity.directIntensity = v.a.y;
                            daySky_LightIntensity.luminanceMix = v.a.z;
                            daySky_LightIntensity.luminanceIntensity = v.b.x;
                        }

                        return daySky_LightIntensityReturn;

                    // Night intensity uses the same a.x, a.y, a.z, b.x order as the day one.
                    case ModBit.nightSky_LightIntensity:
                        int nightSky_LightIntensityReturn = 4;

                        {
                            nightSky_LightIntensity.directMix = v.a.x;
                            nightSky_LightIntensity.directIntensity = v.a.y;
                            nightSky_LightIntensity.luminanceMix = v.a.z;
                            nightSky_LightIntensity.luminanceIntensity = v.b.x;
                        }

                        return nightSky_LightIntensityReturn;

                    // Ambient intensity takes its four values from the same matrix positions as
                    // the light intensities.
                    case ModBit.sky_ambientIntensity:
                        int sky_ambientIntensityReturn = 4;

                        {
                            sky_ambientIntensity.directMix = v.a.x;
                            sky_ambientIntensity.directIntensity = v.a.y;
                            sky_ambientIntensity.luminanceMix = v.a.z;
                            sky_ambientIntensity.luminanceIntensity = v.b.x;
                        }

                        return sky_ambientIntensityReturn;

                    // A three-component target reads only row a. Row b is not read for speeds,
                    // frequencies or radii.
                    case ModBit.cloud_NearSpeed:
                        // Example: a = (0.1, 0, -0.2) sets cloud_NearSpeed to (0.1, 0, -0.2)
                        // whatever b holds, and the case returns 3.
                        int cloud_NearSpeedReturn = 3;

                        {
                            cloud_NearSpeed.x = v.a.x;
                            cloud_NearSpeed.y = v.a.y;
                            cloud_NearSpeed.z = v.a.z;
                        }

                        return cloud_NearSpeedReturn;

                    // Far speed reads row a the same way, but into cloud_Speed.
                    case ModBit.cloud_Speed:
                        int cloud_SpeedReturn = 3;

                        {
                            cloud_Speed.x = v.a.x;
                            cloud_Speed.y = v.a.y;
                            cloud_Speed.z = v.a.z;
                        }

                        return cloud_SpeedReturn;

                    // Frequencies take a.x, a.y and a.z as r, g and b.
                    case ModBit.daySky_LightFrequencies:
                        int daySky_LightFrequenciesReturn = 3;

                        {
                            daySky_LightFrequencies.r = v.a.x;
                            daySky_LightFrequencies.g = v.a.y;
                            daySky_LightFrequencies.b = v.a.z;
                        }

                        return daySky_LightFrequenciesReturn;

                    // Example: a = (6360, 6420, 6361) gives planet 6360, atmosphere 6420 and
                    // camera 6361.
                    case ModBit.daySky_Radii:
                        int daySky_RadiiReturn = 3;

                        {
                            // For radii, a.x is the planet, a.y the atmosphere and a.z the camera.
                            daySky_Radii.planet = v.a.x;
                            daySky_Radii.atmosphere = v.a.y;
                            daySky_Radii.camera = v.a.z;
                        }

                        return daySky_RadiiReturn;
                    // Night frequencies read row a exactly as the day ones do.
                    case ModBit.nightSky_LightFrequencies:
                        int nightSky_LightFrequenciesReturn = 3;

                        {
                            nightSky_LightFrequencies.r = v.a.x;
                            nightSky_LightFrequencies.g = v.a.y;
                            nightSky_LightFrequencies.b = v.a.z;
                        }

                        return nightSky_LightFrequenciesReturn;

                    // Night radii take row a, in the same way as the day radii.
                    case ModBit.nightSky_Radii:
                        int nightSky_RadiiReturn = 3;

                        {
                            nightSky_Radii.planet = v.a.x;
                            nightSky_Radii.atmosphere = v.a.y;
                            nightSky_Radii.camera = v.a.z;
                        }

                        return nightSky_RadiiReturn;

                    // Every one-component target takes only a.x from the matrix.
                    case ModBit.cloud_Cover:
                        // Example: a.x = 0.7 sets cloud_Cover to 0.7 and returns 1. The other five
                        // matrix values are ignored.
                        int cloud_CoverReturn = 1;

                        {
                            cloud_Cover = v.a.x;
                        }

                        return cloud_CoverReturn;

                    // Glow variance takes a.x unchanged.
                    case ModBit.cloud_GlowVariance:
                        int cloud_GlowVarianceReturn = 1;

                        {
                            cloud_GlowVariance = v.a.x;
                        }

                        return cloud_GlowVarianceReturn;

                    // Near cover is written from a.x, and the far cover is untouched.
                    case ModBit.cloud_NearCover:
                        int cloud_NearCoverReturn = 1;

                        {
                            cloud_NearCover = v.a.x;
                        }

                        return cloud_NearCoverReturn;

                    case ModBit.cloud_NearGlowVariance:
                        int cloud_NearGlowVarianceReturn = 1;

                        {
                            cloud_NearGlowVariance = v.a.x;
                        }

                        return cloud_NearGlowVarianceReturn;

                    // The near precipitation level takes a.x, so a caller packing one scalar into
                    // an M32 must put it in row a, first column.
                    case ModBit.cloud_NearPrecipitationLevel:
                        int cloud_NearPrecipitationLevelReturn = 1;

                        {
                            cloud_NearPrecipitationLevel = v.a.x;
                        }

                        return cloud_NearPrecipitationLevelReturn;

                    case ModBit.cloud_NearViewDistance:
                        int cloud_NearViewDistanceReturn = 1;

                        {
                            cloud_NearViewDistance = v.a.x;
                        }

                        return cloud_NearViewDistanceReturn;

                    case ModBit.cloud_PrecipitationLevel:
                        int cloud_PrecipitationLevelReturn = 1;

                        {
                            cloud_PrecipitationLevel = v.a.x;
                        }

                        return cloud_PrecipitationLevelReturn;



                    // The far view distance is copied from a.x with no scaling.
                    case ModBit.cloud_ViewDistance:
                        int cloud_ViewDistanceReturn = 1;

                        {
                            cloud_ViewDistance = v.a.x;
                        }

                        return cloud_ViewDistanceReturn;



                    case ModBit.daySky_LightBrightness:
                        int daySky_LightBrightnessReturn = 1;

                        {
                            daySky_LightBrightness = v.a.x;
                        }

                        return daySky_LightBrightnessReturn;

                    // The moon size takes a.x, and a zero or negative value is stored as given.
                    case ModBit.moon_Size:
                        int moon_SizeReturn = 1;

                        {
                            moon_Size = v.a.x;
                        }

                        return moon_SizeReturn;

                    case ModBit.nightSky_LightBrightness:
                        int nightSky_LightBrightnessReturn = 1;

                        {
                            nightSky_LightBrightness = v.a.x;
                        }

                        return nightSky_LightBrightnessReturn;

                    case ModBit.rainCloud_Cover:
                        int rainCloud_CoverReturn = 1;

                        {
                            rainCloud_Cover = v.a.x;
                        }

                        return rainCloud_CoverReturn;


                    // The droplet level reads a.x and returns 1.
                    case ModBit.weather_DropletLevel:
                        int weather_DropletLevelReturn = 1;

                        {
                            weather_DropletLevel = v.a.x;
                        }

                        return weather_DropletLevelReturn;


                    case ModBit.weather_HeavyRainLevel:
                        int weather_HeavyRainLevelReturn = 1;

                        {
                            weather_HeavyRainLevel = v.a.x;
                        }

                        return weather_HeavyRainLevelReturn;

                    case ModBit.weather_LightningFrequency:
                        int weather_LightningFrequencyReturn = 1;

                        {
                            weather_LightningFrequency = v.a.x;
                        }

                        return weather_LightningFrequencyReturn;

                    // The light rain level reads only a.x.
                    case ModBit.weather_LightRainLevel:
                        int weather_LightRainLevelReturn = 1;

                        {
                            weather_LightRainLevel = v.a.x;
                        }

                        return weather_LightRainLevelReturn;
                    }
            }

            /// <summary>
            /// This has the same mapping and return values as the by-ref M32 overload. It takes a
            /// copy of the argument instead of a reference.
            /// </summary>
            [System.CLSCompliant(false)]
            public int Set(ModBit member, M32 v)
            {
                // This switch repeats the by-ref M32 mapping case for case without calling it, so
                // the two must be changed together. It is chosen when the matrix is passed without
                // ref, and v here is the method's own copy.
                switch (member)
                {
                    // Unmatched identifiers return 0 with no write, as in the other overloads.
                    default:
                        return 0;

                    // For colour variance, row a becomes color0 and row b becomes color1. All six
                    // values are copied, and 6 is returned.
                    case ModBit.cloud_ColorVariance:
                        int cloud_ColorVarianceReturn = 6;

                        {
                            cloud_ColorVariance.color0.r = v.a.x;
                            cloud_ColorVariance.color0.g = v.a.y;
                            cloud_ColorVariance.color0.b = v.a.z;
                            cloud_ColorVariance.color1.r = v.b.x;
                            cloud_ColorVariance.color1.g = v.b.y;
                            cloud_ColorVariance.color1.b = v.b.z;
                        }

                        return cloud_ColorVarianceReturn;

                    // The near colour variance uses the same row-to-colour copy into its own
                    // member.
                    case ModBit.cloud_NearColorVariance:
                        int cloud_NearColorVarianceReturn = 6;

                        {
                            cloud_NearColorVariance.color0.r = v.a.x;
                            cloud_NearColorVariance.color0.g = v.a.y;
                            cloud_NearColorVariance.color0.b = v.a.z;
                            cloud_NearColorVariance.color1.r = v.b.x;
                            cloud_NearColorVariance.color1.g = v.b.y;
                            cloud_NearColorVariance.color1.b = v.b.z;
                        }

                        return cloud_NearColorVarianceReturn;

                    // For fog, row a fills density, angle and mix, and row b fills desaturation,
                    // value and alpha.
                    case ModBit.weather_Fog:
                        int weather_FogReturn = 6;

                        {
                            weather_Fog.density = v.a.x;
                            weather_Fog.angle = v.a.y;
                            weather_Fog.mix = v.a.z;
                            weather_Fog.desaturation = v.b.x;
                            weather_Fog.value = v.b.y;
                            weather_Fog.alpha = v.b.z;
                        }

                        return weather_FogReturn;

                    // Scattering reads all of row a plus b.x and b.y. b.z is dropped.
                    case ModBit.daySky_Scattering:
                        int daySky_ScatteringReturn = 5;

                        {
                            daySky_Scattering.rayleighConstant = v.a.x;
                            daySky_Scattering.rayleighScaleDepth = v.a.y;
                            daySky_Scattering.mieConstant = v.a.z;
                            daySky_Scattering.mieAsymmetryFactor = v.b.x;
                            daySky_Scattering.maxDistance = v.b.y;
                        }

                        return daySky_ScatteringReturn;

                    // Night scattering uses the same five matrix positions as day scattering.
                    case ModBit.nightSky_Scattering:
                        int nightSky_ScatteringReturn = 5;

                        {
                            nightSky_Scattering.rayleighConstant = v.a.x;
                            nightSky_Scattering.rayleighScaleDepth = v.a.y;
                            nightSky_Scattering.mieConstant = v.a.z;
                            nightSky_Scattering.mieAsymmetryFactor = v.b.x;
                            nightSky_Scattering.maxDistance = v.b.y;
                        }

                        return nightSky_ScatteringReturn;

                    // The four-value intensity takes a.x, a.y, a.z and then b.x.
                    case ModBit.daySky_LightIntensity:
                        int daySky_LightIntensityReturn = 4;

                        {
                            daySky_LightIntensity.directMix = v.a.x;
                            daySky_LightIntensity.directIntensity = v.a.y;
                            daySky_LightIntensity.luminanceMix = v.a.z;
                            daySky_LightIntensity.luminanceIntensity = v.b.x;
                        }

                        return daySky_LightIntensityReturn;

                    case ModBit.nightSky_LightIntensity:
                        int nightSky_LightIntensityReturn = 4;

                        {
                            nightSky_LightIntensity.directMix = v.a.x;
                            nightSky_LightIntensity.directIntensity = v.a.y;
                            nightSky_LightIntensity.luminanceMix = v.a.z;
                            nightSky_LightIntensity.luminanceIntensity = v.b.x;
                        }

                        return nightSky_LightIntensityReturn;

                    // The ambient intensity uses the same four positions as the light intensities.
                    case ModBit.sky_ambientIntensity:
                        int sky_ambientIntensityReturn = 4;

                        {
                            sky_ambientIntensity.directMix = v.a.x;
                            sky_ambientIntensity.directIntensity = v.a.y;
                            sky_ambientIntensity.luminanceMix = v.a.z;
                            sky_ambientIntensity.luminanceIntensity = v.b.x;
                        }

                        return sky_ambientIntensityReturn;

                    // Speeds read row a only. For example, a = (0.1, 0, -0.2) gives (0.1, 0,
                    // -0.2).
                    case ModBit.cloud_NearSpeed:
                        int cloud_NearSpeedReturn = 3;

                        {
                            cloud_NearSpeed.x = v.a.x;
                            cloud_NearSpeed.y = v.a.y;
                            cloud_NearSpeed.z = v.a.z;
                        }

                        return cloud_NearSpeedReturn;

                    case ModBit.cloud_Speed:
                        int cloud_SpeedReturn = 3;

                        {
                            cloud_Speed.x = v.a.x;
                            cloud_Speed.y = v.a.y;
                            cloud_Speed.z = v.a.z;
                        }

                        return cloud_SpeedReturn;

                    case ModBit.daySky_LightFrequencies:
                        int daySky_LightFrequenciesReturn = 3;

                        {
                            daySky_LightFrequencies.r = v.a.x;
                            daySky_LightFrequencies.g = v.a.y;
                            daySky_LightFrequencies.b = v.a.z;
                        }

                        return daySky_LightFrequenciesReturn;

                    // Radii read a.x, a.y and a.z as planet, atmosphere and camera.
                    case ModBit.daySky_Radii:
                        int daySky_RadiiReturn = 3;

                        {
                            daySky_Radii.planet = v.a.x;
                            daySky_Radii.atmosphere = v.a.y;
                            daySky_Radii.camera = v.a.z;
                        }

                        return daySky_RadiiReturn;
                    case ModBit.nightSky_LightFrequencies:
                        int nightSky_LightFrequenciesReturn = 3;

                        {
                            nightSky_LightFrequencies.r = v.a.x;
                            nightSky_LightFrequencies.g = v.a.y;
                            nightSky_LightFrequencies.b = v.a.z;
                        }

                        return nightSky_LightFrequenciesReturn;

                    case ModBit.nightSky_Radii:
                        int nightSky_RadiiReturn = 3;

                        {
                            nightSky_Radii.planet = v.a.x;
                            nightSky_Radii.atmosphere = v.a.y;
                            nightSky_Radii.camera = v.a.z;
                        }

                        return nightSky_RadiiReturn;

                    // From here on, every case copies a.x into one plain member and returns 1.
                    case ModBit.cloud_Cover:
                        int cloud_CoverReturn = 1;

                        {
                            cloud_Cover = v.a.x;
                        }

                        return cloud_CoverReturn;

                    case ModBit.cloud_GlowVariance:
                        int cloud_GlowVarianceReturn = 1;

                        {
                            cloud_GlowVariance = v.a.x;
                        }

                        return cloud_GlowVarianceReturn;

                    case ModBit.cloud_NearCover:
                        int cloud_NearCoverReturn = 1;

                        {
                            cloud_NearCover = v.a.x;
                        }

                        return cloud_NearCoverReturn;

                    case ModBit.cloud_NearGlowVariance:
                        int cloud_NearGlowVarianceReturn = 1;

                        {
                            cloud_NearGlowVariance = v.a.x;
                        }

                        return cloud_NearGlowVarianceReturn;

                    case ModBit.cloud_NearPrecipitationLevel:
                        int cloud_NearPrecipitationLevelReturn = 1;

                        {
                            cloud_NearPrecipitationLevel = v.a.x;
                        }

                        return cloud_NearPrecipitationLevelReturn;

                    case ModBit.cloud_NearViewDistance:
                        int cloud_NearViewDistanceReturn = 1;

                        {
                            cloud_NearViewDistance = v.a.x;
                        }

                        return cloud_NearViewDistanceReturn;

                    case ModBit.cloud_PrecipitationLevel:
                        int cloud_PrecipitationLevelReturn = 1;

                        {
                            cloud_PrecipitationLevel = v.a.x;
                        }

                        return cloud_PrecipitationLevelReturn;



                    // The far view distance takes a.x unchanged.
                    case ModBit.cloud_ViewDistance:
                        int cloud_ViewDistanceReturn = 1;

                        {
                            cloud_ViewDistance = v.a.x;
                        }

                        return cloud_ViewDistanceReturn;



                    case ModBit.daySky_LightBrightness:
                        int daySky_LightBrightnessReturn = 1;

                        {
                            daySky_LightBrightness = v.a.x;
                        }

                        return daySky_LightBrightnessReturn;

                    case ModBit.moon_Size:
                        int moon_SizeReturn = 1;

                        {
                            moon_Size = v.a.x;
                        }

                        return moon_SizeReturn;

                    case ModBit.nightSky_LightBrightness:
                        int nightSky_LightBrightnessReturn = 1;

                        {
                            nightSky_LightBrightness = v.a.x;
                        }

                        return nightSky_LightBrightnessReturn;

                    case ModBit.rainCloud_Cover:
                        int rainCloud_CoverReturn = 1;

                        {
                            rainCloud_Cover = v.a.x;
                        }

                        return rainCloud_CoverReturn;


                    case ModBit.weather_DropletLevel:
                        int weather_DropletLevelReturn = 1;

                        {
                            weather_DropletLevel = v.a.x;
                        }

                        return weather_DropletLevelReturn;


                    case ModBit.weather_HeavyRainLevel:
                        int weather_HeavyRainLevelReturn = 1;

                        {
                            weather_HeavyRainLevel = v.a.x;
                        }

                        return weather_HeavyRainLevelReturn;

                    case ModBit.weather_LightningFrequency:
                        int weather_LightningFrequencyReturn = 1;

                        {
                            weather_LightningFrequency = v.a.x;
                        }

                        return weather_LightningFrequencyReturn;

                    // The light rain level reads a.x, like the other single values.
                    case ModBit.weather_LightRainLevel:
                        int weather_LightRainLevelReturn = 1;

                        {
                            weather_LightRainLevel = v.a.x;
                        }

                        return weather_LightRainLevelReturn;
                    }
            }

            /// <summary>
            /// This is the rgb2_t overload. color0 supplies the first three components and color1
            /// the next three, so six-component targets take all of color0 and all of color1.
            /// </summary>
            [System.CLSCompliant(false)]
            public int Set(ModBit member, ref rgb2_t v)
            {
                // Channels are read in the order color0.r, g, b, then color1.r, g, b. A target
                // takes as many of these six as it has components.
                switch (member)
                {
                    default:
                        // Unknown identifiers return zero and leave every member of this struct
                        // exactly as it was. Callers can therefore use a zero result to detect
                        // that nothing was applied.
                        return 0;

                    // For colour variance, this is a direct copy of both colours. The same holds
                    // for the near variant below.
                    case ModBit.cloud_ColorVariance:
                        // Example: color0 (0.1, 0.2, 0.3) and color1 (0.4, 0.5, 0.6) are copied
                        // unchanged, and the case returns 6.
                        int cloud_ColorVarianceReturn = 6;

                        {
                            cloud_ColorVariance.color0.r = v.color0.r;
                            cloud_ColorVariance.color0.g = v.color0.g;
                            cloud_ColorVariance.color0.b = v.color0.b;
                            cloud_ColorVariance.color1.r = v.color1.r;
                            cloud_ColorVariance.color1.g = v.color1.g;
                            cloud_ColorVariance.color1.b = v.color1.b;
                        }

                        return cloud_ColorVarianceReturn;

                    // The near cloud colour variance copies both colours in the same way as the
                    // far one.
                    case ModBit.cloud_NearColorVariance:
                        int cloud_NearColorVarianceReturn = 6;

                        {
                            cloud_NearColorVariance.color0.r = v.color0.r;
                            cloud_NearColorVariance.color0.g = v.color0.g;
                            cloud_NearColorVariance.color0.b = v.color0.b;
                            cloud_NearColorVariance.color1.r = v.color1.r;
                            cloud_NearColorVariance.color1.g = v.color1.g;
                            cloud_NearColorVariance.color1.b = v.color1.b;
                        }

                        return cloud_NearColorVarianceReturn;

                    // Fog fields are filled in the order density, angle, mix, desaturation, value,
                    // alpha. They take color0.r, color0.g, color0.b, color1.r, color1.g and
                    // color1.b in that order.
                    case ModBit.weather_Fog:
                        // Example: color0 (0.01, 15, 0.8) and color1 (0.3, 0.9, 1) give density
                        // 0.01, angle 15, mix 0.8, desaturation 0.3, value 0.9 and alpha 1.
                        int weather_FogReturn = 6;

                        {
                            weather_Fog.density = v.color0.r;
                            weather_Fog.angle = v.color0.g;
                            weather_Fog.mix = v.color0.b;
                            weather_Fog.desaturation = v.color1.r;
                            weather_Fog.value = v.color1.g;
                            weather_Fog.alpha = v.color1.b;
                        }

                        return weather_FogReturn;

                    // A five-component target ignores color1.b. Any value placed there has no
                    // effect for scattering members.
                    case ModBit.daySky_Scattering:
                        // Example: color0 (1, 2, 3) and color1 (4, 5, 6) set rayleighConstant 1,
                        // rayleighScaleDepth 2, mieConstant 3, mieAsymmetryFactor 4 and
                        // maxDistance 5. The 6 is not read.
                        int daySky_ScatteringReturn = 5;

                        {
                            daySky_Scattering.rayleighConstant = v.color0.r;
                            daySky_Scattering.rayleighScaleDepth = v.color0.g;
                            daySky_Scattering.mieConstant = v.color0.b;
                            daySky_Scattering.mieAsymmetryFactor = v.color1.r;
                            daySky_Scattering.maxDistance = v.color1.g;
                        }

                        return daySky_ScatteringReturn;

                    // The night scattering mapping is identical to the day one. Keep the two in
                    // step when either changes.
                    case ModBit.nightSky_Scattering:
                        int nightSky_ScatteringReturn = 5;

                        {
                            nightSky_Scattering.rayleighConstant = v.color0.r;
                            nightSky_Scattering.rayleighScaleDepth = v.color0.g;
                            nightSky_Scattering.mieConstant = v.color0.b;
                            nightSky_Scattering.mieAsymmetryFactor = v.color1.r;
                            nightSky_Scattering.maxDistance = v.color1.g;
                        }

                        return nightSky_ScatteringReturn;

                    // A four-component target reads only color0 and color1.r. The rest of color1
                    // is not read.
                    case ModBit.daySky_LightIntensity:
                        // Example: color0 (0.5, 2, 0.25) and color1.r 1.5 give directMix 0.5,
                        // directIntensity 2, luminanceMix 0.25 and luminanceIntensity 1.5.
                        int daySky_LightIntensityReturn = 4;

                        {
                            daySky_LightIntensity.directMix = v.color0.r;
                            daySky_LightIntensity.directIntensity = v.color0.g;
                            daySky_LightIntensity.luminanceMix = v.color0.b;
                            daySky_LightIntensity.luminanceIntensity = v.color1.r;
                        }

                        return daySky_LightIntensityReturn;

                    // The night light intensity uses the same channel order as the day one.
                    case ModBit.nightSky_LightIntensity:
                        int nightSky_LightIntensityReturn = 4;

                        {
                            nightSky_LightIntensity.directMix = v.color0.r;
                            nightSky_LightIntensity.directIntensity = v.color0.g;
                            nightSky_LightIntensity.luminanceMix = v.color0.b;
                            nightSky_LightIntensity.luminanceIntensity = v.color1.r;
                        }

                        return nightSky_LightIntensityReturn;

                    // The ambient intensity case reads the same four channels into
                    // sky_ambientIntensity.
                    case ModBit.sky_ambientIntensity:
                        int sky_ambientIntensityReturn = 4;

                        {
                            sky_ambientIntensity.directMix = v.color0.r;
                            sky_ambientIntensity.directIntensity = v.color0.g;
                            sky_ambientIntensity.luminanceMix = v.color0.b;
                            sky_ambientIntensity.luminanceIntensity = v.color1.r;
                        }

                        return sky_ambientIntensityReturn;

                    // A three-component target reads only color0, so color1 may hold anything.
                    case ModBit.cloud_NearSpeed:
                        // Example: color0 (0.1, 0, -0.2) gives cloud_NearSpeed (0.1, 0, -0.2). A
                        // negative channel is kept, because nothing here clamps the values it
                        // copies.
                        int cloud_NearSpeedReturn = 3;

                        {
                            // Speed components take colour channels directly, in the order r to x,
                            // g to y and b to z.
                            cloud_NearSpeed.x = v.color0.r;
                            cloud_NearSpeed.y = v.color0.g;
                            cloud_NearSpeed.z = v.color0.b;
                        }

                        return cloud_NearSpeedReturn;

                    // Far speed is filled from color0 in the same r, g, b to x, y, z order as the
                    // near speed.
                    case ModBit.cloud_Speed:
                        int cloud_SpeedReturn = 3;

                        {
                            cloud_Speed.x = v.color0.r;
                            cloud_Speed.y = v.color0.g;
                            cloud_Speed.z = v.color0.b;
                        }

                        return cloud_SpeedReturn;

                    // Day frequencies take color0 channel for channel.
                    case ModBit.daySky_LightFrequencies:
                        int daySky_LightFrequenciesReturn = 3;

                        {
                            daySky_LightFrequencies.r = v.color0.r;
                            daySky_LightFrequencies.g = v.color0.g;
                            daySky_LightFrequencies.b = v.color0.b;
                        }

                        return daySky_LightFrequenciesReturn;

                    // Example: color0 (6360, 6420, 6361) gives planet 6360, atmosphere 6420 and
                    // camera 6361.
                    case ModBit.daySky_Radii:
                        int daySky_RadiiReturn = 3;

                        {
                            // For radii, color0.r is the planet, color0.g the atmosphere and
                            // color0.b the camera. The channel names carry no colour meaning here.
                            daySky_Radii.planet = v.color0.r;
                            daySky_Radii.atmosphere = v.color0.g;
                            daySky_Radii.camera = v.color0.b;
                        }

                        return daySky_RadiiReturn;
                    // Night frequencies use color0 in the same way as the day frequencies.
                    case ModBit.nightSky_LightFrequencies:
                        int nightSky_LightFrequenciesReturn = 3;

                        {
                            nightSky_LightFrequencies.r = v.color0.r;
                            nightSky_LightFrequencies.g = v.color0.g;
                            nightSky_LightFrequencies.b = v.color0.b;
                        }

                        return nightSky_LightFrequenciesReturn;

                    // Night radii use the same planet, atmosphere, camera order as the day radii.
                    case ModBit.nightSky_Radii:
                        int nightSky_RadiiReturn = 3;

                        {
                            nightSky_Radii.planet = v.color0.r;
                            nightSky_Radii.atmosphere = v.color0.g;
                            nightSky_Radii.camera = v.color0.b;
                        }

                        return nightSky_RadiiReturn;

                    // Every one-component target takes only color0.r, and all other channels are
                    // not read.
                    case ModBit.cloud_Cover:
                        // Example: color0.r 0.7 sets cloud_Cover to 0.7 and returns 1.
                        int cloud_CoverReturn = 1;

                        {
                            cloud_Cover = v.color0.r;
                        }

                        return cloud_CoverReturn;

                    // Glow variance takes color0.r unchanged.
                    case ModBit.cloud_GlowVariance:
                        int cloud_GlowVarianceReturn = 1;

                        {
                            cloud_GlowVariance = v.color0.r;
                        }

                        return cloud_GlowVarianceReturn;

                    case ModBit.cloud_NearCover:
                        int cloud_NearCoverReturn = 1;

                        {
                            cloud_NearCover = v.color0.r;
                        }

                        return cloud_NearCoverReturn;

                    case ModBit.cloud_NearGlowVariance:
                        int cloud_NearGlowVarianceReturn = 1;

                        {
                            cloud_NearGlowVariance = v.color0.r;
                        }

                        return cloud_NearGlowVarianceReturn;

                    // The near precipitation level takes color0.r, and the far level has its own
                    // case.
                    case ModBit.cloud_NearPrecipitationLevel:
                        int cloud_NearPrecipitationLevelReturn = 1;

                        {
                            cloud_NearPrecipitationLevel = v.color0.r;
                        }

                        return cloud_NearPrecipitationLevelReturn;

                    case ModBit.cloud_NearViewDistance:
                        int cloud_NearViewDistanceReturn = 1;

                        {
                            cloud_NearViewDistance = v.color0.r;
                        }

                        return cloud_NearViewDistanceReturn;

                    case ModBit.cloud_PrecipitationLevel:
                        int cloud_PrecipitationLevelReturn = 1;

                        {
                            cloud_PrecipitationLevel = v.color0.r;
                        }

                        return cloud_PrecipitationLevelReturn;



                    // The far view distance is copied from color0.r with no scaling.
                    case ModBit.cloud_ViewDistance:
                        int cloud_ViewDistanceReturn = 1;

                        {
                            cloud_ViewDistance = v.color0.r;
                        }

                        return cloud_ViewDistanceReturn;



                    case ModBit.daySky_LightBrightness:
                        int daySky_LightBrightnessReturn = 1;

                        {
                            daySky_LightBrightness = v.color0.r;
                        }

                        return daySky_LightBrightnessReturn;

                    // The moon size takes color0.r as is.
                    case ModBit.moon_Size:
                        int moon_SizeReturn = 1;

                        {
                            moon_Size = v.color0.r;
                        }

                        return moon_SizeReturn;

                    case ModBit.nightSky_LightBrightness:
                        int nightSky_LightBrightnessReturn = 1;

                        {
                            nightSky_LightBrightness = v.color0.r;
                        }

                        return nightSky_LightBrightnessReturn;

                    case ModBit.rainCloud_Cover:
                        int rainCloud_CoverReturn = 1;

                        {
                            rainCloud_Cover = v.color0.r;
                        }

                        return rainCloud_CoverReturn;


                    // The droplet level reads color0.r and returns 1.
                    case ModBit.weather_DropletLevel:
                        int weather_DropletLevelReturn = 1;

                        {
                            weather_DropletLevel = v.color0.r;
                        }

                        return weather_DropletLevelReturn;


                    case ModBit.weather_HeavyRainLevel:
                        int weather_HeavyRainLevelReturn = 1;

                        {
                            weather_HeavyRainLevel = v.color0.r;
                        }

                        return weather_HeavyRainLevelReturn;

                    case ModBit.weather_LightningFrequency:
                        int weather_LightningFrequencyReturn = 1;

                        {
                            weather_LightningFrequency = v.color0.r;
                        }

                        return weather_LightningFrequencyReturn;

                    // The light rain level reads only color0.r, like every single-value case in
                    // this overload.
                    case ModBit.weather_LightRainLevel:
                        int weather_LightRainLevelReturn = 1;

                        {
                            weather_LightRainLevel = v.color0.r;
                        }

                        return weather_LightRainLevelReturn;
                }
            }
        }
    }
}
