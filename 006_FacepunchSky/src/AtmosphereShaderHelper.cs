/*
 * Encodes a sky phase as two shader keywords and fills the constant vectors that an atmospheric
 * scattering shader reads. The encoding is: neither keyword means Day, SKY_BIT_0 alone means
 * Night, SKY_BIT_1 alone means Dawn, and both mean Dusk. SetShaderSkyPhase applies the keywords
 * globally from the bits of a phase. GetPhase reads a keyword array and SetPhase rewrites one.
 * CalculateRuntimeVariables turns the scattering, radius, wavelength and light inputs into six
 * vectors. The nested Sun and Moon classes run that calculation and push the vectors to a Material
 * or MaterialPropertyBlock, each under its own set of property names.
 */
using UnityEngine;
using System;
using Facepunch.Sky.Structs;

namespace Facepunch.Sky
{
    public class AtmosphereShaderHelper : MonoBehaviour
    {
        /// <summary>
        /// Holds six float4 constants filled only by CalculateRuntimeVariables. SetVariables sends
        /// r0 to r3 and r5 under the matching kRuntime names, but sends r4 (light direction and
        /// brightness) under the kProp_Sun name, so there is no kRuntime_4.
        /// </summary>
        public struct RuntimeOutput
        {
            public Vector4 r0;
            public Vector4 r1;
            public Vector4 r2;
            public Vector4 r3;
            public Vector4 r4;
            public Vector4 r5;
        }

        public const String kKeywordBit0 = "SKY_BIT_0";
        public const String kKeywordBit1 = "SKY_BIT_1";

        /// <summary>
        /// Last phase applied through SetShaderSkyPhase. It starts at -1, so the first call with
        /// any phase other than -1 sets both keywords.
        /// </summary>
        private static SkyPhase lastSkyPhase = (SkyPhase)(-1);

        public static void SetShaderSkyPhase(SkyPhase phase)
        {
            // Only calls made through this method are tracked. If other code changes SKY_BIT_0 or
            // SKY_BIT_1 globally, a repeated phase is still skipped and the keywords stay as that
            // code left them.
            if (phase == lastSkyPhase) return;

            // Each keyword follows one flag test on its own: bit 0 is on when the phase holds
            // every bit of Night, and bit 1 when it holds every bit of Dawn.
            if ((phase & SkyPhase.Night) == SkyPhase.Night) Shader.EnableKeyword(kKeywordBit0);
            else Shader.DisableKeyword(kKeywordBit0);

            if ((phase & SkyPhase.Dawn) == SkyPhase.Dawn) Shader.EnableKeyword(kKeywordBit1);
            else Shader.DisableKeyword(kKeywordBit1);

            lastSkyPhase = phase;
        }

        /// <summary>
        /// Returns Day for null or when neither keyword is present. The scan runs from the end; at
        /// the first keyword it finds, it searches only earlier entries for the other one. For
        /// example, {"A", "SKY_BIT_1", "SKY_BIT_0"} finds bit 0 at index 2, then bit 1 at index 1,
        /// and returns Dusk.
        /// </summary>
        public static SkyPhase GetPhase(String[] keywords)
        {
            if (keywords == null)
                return SkyPhase.Day;

            for (Int32 i = keywords.Length - 1; i >= 0; i--)
            {
                if (keywords[i] == kKeywordBit0)
                {
                    // Order does not matter: both keywords anywhere in the array give Dusk,
                    // whichever comes last.
                    while (--i >= 0)
                    {
                        if (keywords[i] == kKeywordBit1) return SkyPhase.Dusk;
                    }
                    return SkyPhase.Night;
                }
                else if (keywords[i] == kKeywordBit1)
                {
                    while (--i >= 0)
                    {
                        if (keywords[i] == kKeywordBit0) return SkyPhase.Dusk;
                    }
                    return SkyPhase.Dawn;
                }
            }

            return SkyPhase.Day;
        }

        /// <summary>
        /// Never writes into the caller's array. Every change goes to a new array from
        /// Array.Resize, Clone or a fresh copy, and the input instance is returned when no change
        /// is needed. Other keywords keep their relative order.
        /// </summary>
        public static String[] SetPhase(String[] keywords, SkyPhase phase)
        {
            bool keywordsNull = keywords == null;

            // With nothing to preserve, the result is built directly. A phase other than the four
            // named cases throws here.
            if (keywordsNull || keywords.Length == 0)
            {
                switch (phase)
                {
                    default:
                        throw new ArgumentOutOfRangeException("phase");
                    case SkyPhase.Dusk:
                        return new[] { kKeywordBit0, kKeywordBit1 };
                    case SkyPhase.Dawn:
                        return new[] { kKeywordBit1 };
                    case SkyPhase.Night:
                        return new[] { kKeywordBit0 };
                    case SkyPhase.Day:
                        // An empty input with Day is returned as the same instance. Null becomes a
                        // new empty array.
                        if (!keywordsNull) return keywords;
                        return new String[0];
                }
            }

            // These hold the index of one SKY_BIT_0 and one SKY_BIT_1 entry, with -1 meaning
            // absent. Later replacement or removal touches only these recorded indices.
            int i0 = -1, i1 = -1;
            for (Int32 i = keywords.Length - 1; i >= 0; i--)
            {
                if (keywords[i] == kKeywordBit0)
                {
                    i0 = i;
                    while (--i >= 0)
                    {
                        if (keywords[i] == kKeywordBit1)
                        {
                            i1 = i;
                            break;
                        }
                    }
                }
                else if (keywords[i] == kKeywordBit1)
                {
                    i1 = i;
                    while (--i >= 0)
                    {
                        if (keywords[i] == kKeywordBit0)
                        {
                            i0 = i;
                            break;
                        }
                    }
                }
            }

            // In this non-empty path, a phase outside the four cases matches no case and the array
            // comes back unchanged.
            switch (phase)
            {
                case SkyPhase.Dawn:
                    // Dawn needs bit 1 alone. If neither keyword exists, bit 1 is appended. If
                    // only bit 0 exists, it is swapped for bit 1 in place. If both exist, bit 0 is
                    // dropped. If only bit 1 exists, nothing changes.
                    if (i1 == -1)
                    {
                        if (i0 == -1)
                        {
                            Array.Resize(ref keywords, keywords.Length + 1);
                            keywords[keywords.Length - 1] = kKeywordBit1;
                        }
                        else
                        {
                            // Cloning keeps the caller's array intact while the swap keeps the
                            // keyword's position, so {"X", "SKY_BIT_0"} becomes {"X",
                            // "SKY_BIT_1"}.
                            keywords = (String[])keywords.Clone();
                            keywords[i0] = kKeywordBit1;
                        }
                    }
                    else if (i0 != -1)
                    {
                        // The result is one entry shorter: entries before i0 are copied unchanged,
                        // and entries after it shift down by one.
                        var array = new String[keywords.Length - 1];
                        for (Int32 i = 0; i < i0; i++)
                            array[i] = keywords[i];
                        for (Int32 i = i0 + 1; i < keywords.Length; i++)
                            array[i - 1] = keywords[i];
                        keywords = array;
                    }
                    break;
                // Mirror of the Dawn case, with the roles of the two keywords exchanged.
                case SkyPhase.Night:
                    if (i0 == -1)
                    {
                        if (i1 == -1)
                        {
                            Array.Resize(ref keywords, keywords.Length + 1);
                            keywords[keywords.Length - 1] = kKeywordBit0;
                        }
                        else
                        {
                            keywords = (String[])keywords.Clone();
                            keywords[i1] = kKeywordBit0;
                        }
                    }
                    else if (i1 != -1)
                    {
                        var array = new String[keywords.Length - 1];
                        for (Int32 i = 0; i < i1; i++)
                            array[i] = keywords[i];
                        for (Int32 i = i1 + 1; i < keywords.Length; i++)
                            array[i - 1] = keywords[i];
                        keywords = array;
                    }
                    break;
                // Day removes whichever keywords are present. For example, {"A", "SKY_BIT_1", "B",
                // "SKY_BIT_0"} becomes {"A", "B"} through the two-skip copy.
                case SkyPhase.Day:
                    if (i0 != -1)
                    {
                        if (i1 != -1)
                        {
                            var array = new String[keywords.Length - 2];
                            Int32 writeIndex = 0;
                            for (Int32 i = 0; i < keywords.Length; i++)
                            {
                                if (i != i0 && i != i1)
                                    array[writeIndex++] = keywords[i];
                            }
                            keywords = array;
                        }
                        else
                        {
                            var array = new String[keywords.Length - 1];
                            for (Int32 i = 0; i < i0; i++)
                                array[i] = keywords[i];
                            for (Int32 i = i0 + 1; i < keywords.Length; i++)
                                array[i - 1] = keywords[i];
                            keywords = array;
                        }
                    }
                    else if (i1 != -1)
                    {
                        var array = new String[keywords.Length - 1];
                        for (Int32 i = 0; i < i1; i++)
                            array[i] = keywords[i];
                        for (Int32 i = i1 + 1; i < keywords.Length; i++)
                            array[i - 1] = keywords[i];
                        keywords = array;
                    }
                    break;
                // Dusk only appends the missing keywords, so {"SKY_BIT_1"} becomes {"SKY_BIT_1",
                // "SKY_BIT_0"}. GetPhase still reads Dusk because order is ignored.
                case SkyPhase.Dusk:
                    if (i0 == -1)
                    {
                        if (i1 == -1)
                        {
                            Array.Resize(ref keywords, keywords.Length + 2);
                            keywords[keywords.Length - 2] = kKeywordBit0;
                            keywords[keywords.Length - 1] = kKeywordBit1;
                        }
                        else
                        {
                            Array.Resize(ref keywords, keywords.Length + 1);
                            keywords[keywords.Length - 1] = kKeywordBit0;
                        }
                    }
                    else if (i1 == -1)
                    {
                        Array.Resize(ref keywords, keywords.Length + 1);
                        keywords[keywords.Length - 1] = kKeywordBit1;
                    }
                    break;
            }

            return keywords;
        }

        /// <summary>
        /// All intermediate math runs in double and is narrowed to float on output. The
        /// lightDirection argument is normalized in place, so the caller's vector changes.
        /// </summary>
        public static void CalculateRuntimeVariables(ref scattering_t scat, ref radii_t radius, ref rgb_t waveLengths, ref Vector3 lightDirection, Single lightBrightness, Single meshScale, out RuntimeOutput output)
        {
            var scaleDepth = (Double)scat.rayleighScaleDepth;
            var atmosphereRadius = (Double)radius.atmosphere;
            var planetRadius = (Double)radius.planet;
            var cameraRadius = (Double)radius.camera;
            var waveRed = (Double)waveLengths.r;
            var waveGreen = (Double)waveLengths.g;
            var waveBlue = (Double)waveLengths.b;
            var rayleigh = (Double)scat.rayleighConstant;
            var mie = (Double)scat.mieConstant;
            var mieAsymmetry = (Double)scat.mieAsymmetryFactor;
            var brightness = (Double)lightBrightness;
            var atmosphereRadiusSq = Math.Pow(atmosphereRadius, 2.0);
            var mieAsymmetrySq = Math.Pow(mieAsymmetry, 2.0);
            var cameraRadiusSq = Math.Pow(cameraRadius, 2.0);
            var mieBrightness = mie * brightness;
            // The atmosphere shell thickness drives both factors. With an atmosphere radius of
            // 1.025, a planet radius of 1.0 and a scale depth of 0.25, scale is 1 / 0.025 = 40 and
            // scaleOverScaleDepth is 160. Equal radii make both infinite.
            var scale = 1.0 / (atmosphereRadius - planetRadius);
            var scaleOverScaleDepth = 1.0 / (atmosphereRadius - planetRadius) / scaleDepth;
            // For a scale depth of 0.25 this is exp(-4), about 0.0183.
            var expScaleDepth = Math.Exp(-(1.0 / scaleDepth));
            // Four times the difference of the squared radii. It is negative while the camera is
            // inside the atmosphere radius.
            var radiusDifference = (cameraRadiusSq - atmosphereRadiusSq) * 4.0;
            // This is 1 when the camera sits at the planet radius. It falls as the camera radius
            // rises above it, because the exponent turns negative.
            var cameraDepth = Math.Exp(scaleOverScaleDepth * (planetRadius - cameraRadius));
            // Each channel uses 4π(rayleigh / λ⁴ + mie), with the wavelength first scaled by
            // 0.001. An input of 650 becomes 0.65, 0.65⁴ ≈ 0.1785, and 1 / 0.1785 ≈ 5.60 before
            // multiplying by rayleigh. A zero wavelength makes the term infinite.
            var extinctionRed = 1.0 / Math.Pow(waveRed * 0.001, 4.0) * rayleigh * 4.0 * Math.PI + mie * 4.0 * Math.PI;
            var extinctionGreen = 1.0 / Math.Pow(waveGreen * 0.001, 4.0) * rayleigh * 4.0 * Math.PI + mie * 4.0 * Math.PI;
            var extinctionBlue = 1.0 / Math.Pow(waveBlue * 0.001, 4.0) * rayleigh * 4.0 * Math.PI + mie * 4.0 * Math.PI;
            // Same per-channel 1/λ⁴ weighting as the extinction terms, scaled by brightness
            // instead of 4π and without the Mie part.
            var rayleighRed = 1.0 / Math.Pow(waveRed * 0.001, 4.0) * rayleigh * brightness;
            var rayleighGreen = 1.0 / Math.Pow(waveGreen * 0.001, 4.0) * rayleigh * brightness;
            var rayleighBlue = 1.0 / Math.Pow(waveBlue * 0.001, 4.0) * rayleigh * brightness;
            output.r0.x = (Single)scaleDepth;
            output.r0.y = (Single)scale;
            output.r0.z = (Single)scaleOverScaleDepth;
            output.r0.w = (Single)expScaleDepth;
            output.r1.x = (Single)atmosphereRadius;
            output.r1.y = scat.maxDistance;
            output.r1.z = (Single)planetRadius;
            output.r1.w = (Single)mieBrightness;
            output.r2.x = (Single)extinctionRed;
            output.r2.y = (Single)extinctionGreen;
            output.r2.z = (Single)extinctionBlue;
            output.r2.w = (Single)mieAsymmetry;
            output.r3.x = (Single)rayleighRed;
            output.r3.y = (Single)rayleighGreen;
            output.r3.z = (Single)rayleighBlue;
            output.r3.w = (Single)mieAsymmetrySq;
            output.r5.x = (Single)cameraRadius;
            // The only input not taken from the arguments: it is read from the global Environment
            // settings on every call.
            output.r5.y = Environment.Settings.atmosphereSphereScale;
            output.r5.z = (Single)cameraDepth;
            output.r5.w = (Single)radiusDifference;
            // Unity sets a vector too small to normalize to zero, so a zero light direction gives
            // a zero r4.xyz.
            lightDirection.Normalize();
            output.r4.x = lightDirection.x;
            output.r4.y = lightDirection.y;
            output.r4.z = lightDirection.z;
            // The brightness is stored as the original float, not the double copy.
            output.r4.w = lightBrightness;
        }

        /// <summary>
        /// Uses the "_a" family of property names. Moon has the same members and differs only in
        /// its name strings.
        /// </summary>
        public static class Sun
        {
            public const String
                kProp_WaveLengths = "_WL",
                kProp_AtmosphereRadius = "_AR",
                kProp_PlanetRadius = "_PR",
                kProp_RayleighConstant = "_RK",
                kProp_MieConstant = "_MK",
                kProp_MieAsymmetryFactor = "_MG",
                kProp_ScaleDepth = "_SD",
                kProp_Sun = "_a4",
                kRuntime_0 = "_a0",
                kRuntime_1 = "_a1",
                kRuntime_2 = "_a2",
                kRuntime_3 = "_a3",
                kRuntime_5 = "_a5";

            /// <summary>
            /// Caches the Shader.PropertyToID results once, when the class is initialized, so the
            /// MaterialPropertyBlock overloads pass integer IDs instead of hashing strings on each
            /// call.
            /// </summary>
            private static class Lookup
            {
                public static readonly int
                    WaveLengths = Shader.PropertyToID(kProp_WaveLengths),
                    AtmosphereRadius = Shader.PropertyToID(kProp_AtmosphereRadius),
                    PlanetRadius = Shader.PropertyToID(kProp_PlanetRadius),
                    RayleighConstant = Shader.PropertyToID(kProp_RayleighConstant),
                    MieConstant = Shader.PropertyToID(kProp_MieConstant),
                    MieAsymmetryFactor = Shader.PropertyToID(kProp_MieAsymmetryFactor),
                    ScaleDepth = Shader.PropertyToID(kProp_ScaleDepth),
                    Sun = Shader.PropertyToID(kProp_Sun),
                    Runtime_0 = Shader.PropertyToID(kRuntime_0),
                    Runtime_1 = Shader.PropertyToID(kRuntime_1),
                    Runtime_2 = Shader.PropertyToID(kRuntime_2),
                    Runtime_3 = Shader.PropertyToID(kRuntime_3),
                    Runtime_5 = Shader.PropertyToID(kRuntime_5);
            }

            /// <summary>
            /// Calculates the six vectors, then pushes them. The out parameter returns them so the
            /// caller can reuse them without recalculating.
            /// </summary>
            public static void CalculateAndSetVariables(MaterialPropertyBlock block, ref scattering_t scat, ref radii_t radius, ref rgb_t waveLengths, ref Vector3 lightDirection, Single lightBrightness, Single meshScale, out RuntimeOutput output)
            {
                AtmosphereShaderHelper.CalculateRuntimeVariables(ref scat, ref radius, ref waveLengths, ref lightDirection, lightBrightness, meshScale, out output);
                SetVariables(block, ref output);
            }

            /// <summary>
            /// Same as the overload above, but the calculated vectors are discarded after being
            /// pushed.
            /// </summary>
            public static void CalculateAndSetVariables(MaterialPropertyBlock block, ref scattering_t scat, ref radii_t radius, ref rgb_t waveLengths, ref Vector3 lightDirection, Single lightBrightness, Single meshScale)
            {
                RuntimeOutput output;
                CalculateAndSetVariables(block, ref scat, ref radius, ref waveLengths, ref lightDirection, lightBrightness, meshScale, out output);
            }

            public static void SetVariables(MaterialPropertyBlock block, ref RuntimeOutput output)
            {
                block.AddVector(Lookup.Runtime_0, output.r0);
                block.AddVector(Lookup.Runtime_1, output.r1);
                block.AddVector(Lookup.Runtime_2, output.r2);
                block.AddVector(Lookup.Runtime_3, output.r3);
                block.AddVector(Lookup.Sun, output.r4);
                block.AddVector(Lookup.Runtime_5, output.r5);
            }

            public static void CalculateAndSetVariables(Material material, ref scattering_t scat, ref radii_t radius, ref rgb_t waveLengths, ref Vector3 lightDirection, Single lightBrightness, Single meshScale, out RuntimeOutput output)
            {
                AtmosphereShaderHelper.CalculateRuntimeVariables(ref scat, ref radius, ref waveLengths, ref lightDirection, lightBrightness, meshScale, out output);
                SetVariables(material, ref output);
            }

            public static void CalculateAndSetVariables(Material material, ref scattering_t scat, ref radii_t radius, ref rgb_t waveLengths, ref Vector3 lightDirection, Single lightBrightness, Single meshScale)
            {
                RuntimeOutput output;
                CalculateAndSetVariables(material, ref scat, ref radius, ref waveLengths, ref lightDirection, lightBrightness, meshScale, out output);
            }

            /// <summary>
            /// The Material path passes the string names directly, while the block path uses the
            /// cached IDs. Both write the same six vectors.
            /// </summary>
            public static void SetVariables(Material material, ref RuntimeOutput output)
            {
                material.SetVector(kRuntime_0, output.r0);
                material.SetVector(kRuntime_1, output.r1);
                material.SetVector(kRuntime_2, output.r2);
                material.SetVector(kRuntime_3, output.r3);
                material.SetVector(kProp_Sun, output.r4);
                material.SetVector(kRuntime_5, output.r5);
            }
        }

        /// <summary>
        /// Same layout as Sun but under the "_b" names, so sun and moon values can be set on the
        /// same material without overwriting each other.
        /// </summary>
        public static class Moon
        {
            public const String
                kProp_WaveLengths = "_WM",
                kProp_AtmosphereRadius = "_AS",
                kProp_PlanetRadius = "_PS",
                kProp_RayleighConstant = "_RL",
                kProp_MieConstant = "_ML",
                kProp_MieAsymmetryFactor = "_MH",
                kProp_ScaleDepth = "_SE",
                kProp_Sun = "_b4",
                kRuntime_0 = "_b0",
                kRuntime_1 = "_b1",
                kRuntime_2 = "_b2",
                kRuntime_3 = "_b3",
                kRuntime_5 = "_b5";

            private static class Lookup
            {
                public static readonly int
                    WaveLengths = Shader.PropertyToID(kProp_WaveLengths),
                    AtmosphereRadius = Shader.PropertyToID(kProp_AtmosphereRadius),
                    PlanetRadius = Shader.PropertyToID(kProp_PlanetRadius),
                    RayleighConstant = Shader.PropertyToID(kProp_RayleighConstant),
                    MieConstant = Shader.PropertyToID(kProp_MieConstant),
                    MieAsymmetryFactor = Shader.PropertyToID(kProp_MieAsymmetryFactor),
                    ScaleDepth = Shader.PropertyToID(kProp_ScaleDepth),
                    Sun = Shader.PropertyToID(kProp_Sun),
                    Runtime_0 = Shader.PropertyToID(kRuntime_0),
                    Runtime_1 = Shader.PropertyToID(kRuntime_1),
                    Runtime_2 = Shader.PropertyToID(kRuntime_2),
                    Runtime_3 = Shader.PropertyToID(kRuntime_3),
                    Runtime_5 = Shader.PropertyToID(kRuntime_5);
            }

            public static void CalculateAndSetVariables(MaterialPropertyBlock block, ref scattering_t scat, ref radii_t radius, ref rgb_t waveLengths, ref Vector3 lightDirection, Single lightBrightness, Single meshScale, out RuntimeOutput output)
            {
                AtmosphereShaderHelper.CalculateRuntimeVariables(ref scat, ref radius, ref waveLengths, ref lightDirection, lightBrightness, meshScale, out output);
                SetVariables(block, ref output);
            }

            public static void CalculateAndSetVariables(MaterialPropertyBlock block, ref scattering_t scat, ref radii_t radius, ref rgb_t waveLengths, ref Vector3 lightDirection, Single lightBrightness, Single meshScale)
            {
                RuntimeOutput output;
                CalculateAndSetVariables(block, ref scat, ref radius, ref waveLengths, ref lightDirection, lightBrightness, meshScale, out output);
            }

            public static void SetVariables(MaterialPropertyBlock block, ref RuntimeOutput output)
            {
                block.AddVector(Lookup.Runtime_0, output.r0);
                block.AddVector(Lookup.Runtime_1, output.r1);
                block.AddVector(Lookup.Runtime_2, output.r2);
                block.AddVector(Lookup.Runtime_3, output.r3);
                block.AddVector(Lookup.Sun, output.r4);
                block.AddVector(Lookup.Runtime_5, output.r5);
            }

            public static void CalculateAndSetVariables(Material material, ref scattering_t scat, ref radii_t radius, ref rgb_t waveLengths, ref Vector3 lightDirection, Single lightBrightness, Single meshScale, out RuntimeOutput output)
            {
                AtmosphereShaderHelper.CalculateRuntimeVariables(ref scat, ref radius, ref waveLengths, ref lightDirection, lightBrightness, meshScale, out output);
                SetVariables(material, ref output);
            }

            public static void CalculateAndSetVariables(Material material, ref scattering_t scat, ref radii_t radius, ref rgb_t waveLengths, ref Vector3 lightDirection, Single lightBrightness, Single meshScale)
            {
                RuntimeOutput output;
                CalculateAndSetVariables(material, ref scat, ref radius, ref waveLengths, ref lightDirection, lightBrightness, meshScale, out output);
            }

            public static void SetVariables(Material material, ref RuntimeOutput output)
            {
                material.SetVector(kRuntime_0, output.r0);
                material.SetVector(kRuntime_1, output.r1);
                material.SetVector(kRuntime_2, output.r2);
                material.SetVector(kRuntime_3, output.r3);
                material.SetVector(kProp_Sun, output.r4);
                material.SetVector(kRuntime_5, output.r5);
            }
        }
    }
}
