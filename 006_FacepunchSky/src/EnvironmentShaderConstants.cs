/*
 * Mirrors sky, sun, moon, camera, cloud, water, droplet and off-screen state into Unity global
 * shader properties, and sends each value only when it differs from the cached copy. Each nested
 * static class owns one global: a constant key k, a private cached _value, and a setter that
 * compares, stores, then calls one of the SetConstant overloads. Five of those setters also OR a
 * bit into the shared dirtyFlags field. PreFrameBind reads those bits, recomputes the derived sun
 * and moon globals that depend on them, and then clears them. So callers assign the raw values
 * first and call PreFrameBind afterwards, which lets the derived globals reflect the latest
 * inputs.
 */
using System;

using UnityEngine;

namespace Facepunch.Sky
{

    /// <summary>
    /// Passing true turns any use of this class into a compile error rather than a warning. Code
    /// inside the class may still refer to its own members, because usages within an obsolete
    /// entity are not reported.
    /// </summary>
    [Obsolete("DO NOT USE", true)]
    public static class EnvironmentShaderConstants
    {

        /// <summary>
        /// Bits that record which inputs of the derived globals changed since the last
        /// PreFrameBind. Each member is a distinct power of two, so they can be OR-ed together and
        /// tested with a mask. A new member needs the next free bit (32), or it would alias an
        /// existing one.
        /// </summary>
        private enum DirtyFlags
        {
            /// <summary>
            /// Raised by Sun.Direction only when its y component changes; a change to x or z alone
            /// leaves it clear.
            /// </summary>
            SunDirectionY = 1,
            /// <summary>
            /// Raised by Camera.Exposure's setter and tested by the Calculation1 and Calculation2
            /// masks.
            /// </summary>
            CameraExposure = 2,
            /// <summary>
            /// Raised by Camera.Height's setter; only the Calculation1 mask includes it.
            /// </summary>
            CameraHeight = 4,
            /// <summary>
            /// Raised by Sky.InnerRadius's setter; only the Calculation1 mask includes it.
            /// </summary>
            SkyInnerRadius = 8,
            /// <summary>
            /// Raised by Sky.ScaleOverDepthScale's setter; only the Calculation1 mask includes it.
            /// </summary>
            SkyScaleOverScaleDepth = 16
        }

        /// <summary>
        /// The empty mask. The literal 0 converts implicitly to the enum, and both the early exit
        /// and every group test in PreFrameBind compare against it.
        /// </summary>
        private const DirtyFlags kNoDirtyFlags = 0;

        /// <summary>
        /// Global for Mathf.Clamp01(y * 4) of the sun direction. The MOON key below holds the same
        /// formula with y negated.
        /// </summary>
        private const string kLightDirYMul4Clamped01Constant = "sky_float_lightdiry4clamp01";
        private const string kLightDirYMul4Clamped01ConstantMOON = "sky_float_lightdiry4clamp01moon";
        /// <summary>
        /// Each group is recomputed in PreFrameBind when any bit of its mask is set in dirtyFlags,
        /// not only when all of them are.
        /// </summary>
        private const DirtyFlags kLightDirYMul4Clamped01Flags = DirtyFlags.SunDirectionY;

        private const string kCalculation1Constant = "sky_float_calculated1";
        private const string kCalculation1ConstantMOON = "sky_float_calculated1moon";
        /// <summary>
        /// The mask includes all five bits, so any flagged change recomputes both Calculation1
        /// globals.
        /// </summary>
        private const DirtyFlags kCalculation1Flags = DirtyFlags.SunDirectionY
                                                      | DirtyFlags.CameraExposure
                                                      | DirtyFlags.SkyScaleOverScaleDepth
                                                      | DirtyFlags.SkyInnerRadius
                                                      | DirtyFlags.CameraHeight;

        private const string kCalculation2Constant = "sky_float_calculated2";
        private const string kCalculation2ConstantMOON = "sky_float_calculated2moon";
        /// <summary>
        /// Calculation2 is recomputed only when the sun's y or the exposure changed; a height or
        /// radius change leaves it alone.
        /// </summary>
        private const DirtyFlags kCalculation2Flags = DirtyFlags.SunDirectionY
                                                      | DirtyFlags.CameraExposure;

        /// <summary>
        /// Vector4 global that holds the negated sun direction. It is refreshed only through the
        /// SunDirectionY bit.
        /// </summary>
        private const string kMoonDirConstant = "sky_vect4_moondir";
        private const DirtyFlags kMoonDirFlags = DirtyFlags.SunDirectionY;

        /// <summary>
        /// Caches of the last value sent for each derived global. They start at zero, so a derived
        /// result of exactly zero is not sent the first time it is computed.
        /// </summary>
        private static float LightDirYMul4Clamped01Value;
        private static float LightDirYMul4Clamped01ValueMOON;
        private static float Calculation1Value;
        private static float Calculation1ValueMOON;
        private static float Calculation2Value;
        private static float Calculation2ValueMOON;
        private static Vector4 MoonDirValue;

        /// <summary>
        /// Thin wrappers that pick the Shader.SetGlobal* call for each value type. Each one writes
        /// a global property rather than a property on one material.
        /// </summary>
        private static void SetConstant(string name, float value)
        {
            Shader.SetGlobalFloat(name, value);
        }

        /// <summary>
        /// A Vector3 is sent as a Vector4 with w = 0, so (1, 2, 3) arrives as (1, 2, 3, 0).
        /// </summary>
        private static void SetConstant(string name, Vector3 value)
        {
            Shader.SetGlobalVector(name, new Vector4(value.x, value.y, value.z, 0f));
        }

        private static void SetConstant(string name, Vector4 value)
        {
            Shader.SetGlobalVector(name, value);
        }

        /// <summary>
        /// A Vector2 is padded with 0 in both z and w, so (4, 5) arrives as (4, 5, 0, 0).
        /// </summary>
        private static void SetConstant(string name, Vector2 value)
        {
            Shader.SetGlobalVector(name, new Vector4(value.x, value.y, 0f, 0f));
        }

        /// <summary>
        /// The caller decides whether a null texture reaches this call. Several setters below skip
        /// the call when the texture is null or destroyed.
        /// </summary>
        private static void SetConstant(string name, Texture2D value)
        {
            Shader.SetGlobalTexture(name, value);
        }

        /// <summary>
        /// Same global-texture call as the Texture2D overload. The separate overload lets
        /// RenderTexture-typed setters resolve without a cast.
        /// </summary>
        private static void SetConstant(string name, RenderTexture value)
        {
            Shader.SetGlobalTexture(name, value);
        }

        /// <summary>
        /// At this outer scope Color means UnityEngine.Color. Inside Sun and Sky, Color names their
        /// nested classes, which hold vectors, so those values go through the Vector4 and Vector3
        /// overloads instead.
        /// </summary>
        private static void SetConstant(string name, Color value)
        {
            Shader.SetGlobalColor(name, value);
        }

        /// <summary>
        /// Compares with exact float inequality and writes the new value into the caller's cache
        /// through ref before sending it. The next call therefore compares against what was last
        /// sent. A NaN result compares unequal to itself, so it is sent again on every call.
        /// </summary>
        private static void SetConstantIfDifferent(string k, ref float value, float newValue)
        {
            if (value != newValue)
            {
                value = newValue;
                EnvironmentShaderConstants.SetConstant(k, newValue);
            }
        }
        /// <summary>
        /// Checks each component exactly instead of using Unity's approximate vector ==, so even a
        /// tiny difference causes a send.
        /// </summary>
        private static void SetConstantIfDifferent(string k, ref Vector3 value, Vector3 newValue)
        {
            if (value.x != newValue.x || value.y != newValue.y || value.z != newValue.z)
            {
                value = newValue;
                EnvironmentShaderConstants.SetConstant(k, newValue);
            }
        }
        /// <summary>
        /// Same exact component test with w included. MoonDirValue goes through this overload, and
        /// the Vector4 is sent unchanged.
        /// </summary>
        private static void SetConstantIfDifferent(string k, ref Vector4 value, Vector4 newValue)
        {
            if (value.x != newValue.x || value.y != newValue.y || value.z != newValue.z || value.w != newValue.w)
            {
                value = newValue;
                EnvironmentShaderConstants.SetConstant(k, newValue);
            }
        }

        /// <summary>
        /// Shared between the setters, which only OR bits into it, and PreFrameBind, which reads
        /// the bits and then resets them. Nothing here synchronises access to it.
        /// </summary>
        private static DirtyFlags dirtyFlags = kNoDirtyFlags;

        /// <summary>
        /// Recomputes each derived group whose mask overlaps dirtyFlags, sends a result only when
        /// it differs from its cache, then clears every flag. Inputs are read through the nested
        /// classes' getters, so it must run after the current setters; values assigned later are
        /// picked up on the next call. A second call with no setter in between does nothing.
        /// </summary>
        public static void PreFrameBind()
        {
            // With no flagged change since the last call, every derived global already matches its
            // inputs.
            if (dirtyFlags == kNoDirtyFlags)
            {
                return;
            }

            // Example: with ScaleOverDepthScale 0.01, InnerRadius 10, sun y 0.5 and camera height
            // 2, the sun term is (1 - 0.5) * 700 = 350, giving exp(0.01 * 358) = exp(3.58). The
            // moon form uses (1 + 0.5) * 700 = 1050, giving exp(0.01 * 1058).
            if ((dirtyFlags & kCalculation1Flags) != kNoDirtyFlags)
            {
                // Camera here names this class's nested Camera, not UnityEngine.Camera, because
                // nested types shadow outer names inside the class.
                SetConstantIfDifferent(
                    kCalculation1Constant,
                    ref Calculation1Value,
                    Mathf.Exp(Sky.ScaleOverDepthScale.value * (Sky.InnerRadius.value + (1f - Sun.Direction.y) * 700f - Camera.Height.value)));
                // (1f - -y) is 1 + y, so the moon side mirrors the sun by flipping the height. At
                // y = -1 the moon term equals the sun term at y = 1, namely 0.
                SetConstantIfDifferent(
                    kCalculation1ConstantMOON,
                    ref Calculation1ValueMOON,
                    Mathf.Exp(Sky.ScaleOverDepthScale.value * (Sky.InnerRadius.value + (1f - -Sun.Direction.y) * 700f - Camera.Height.value)));
            }

            if ((dirtyFlags & kLightDirYMul4Clamped01Flags) != kNoDirtyFlags)
            {
                // Scales y by 4 and clamps the result into [0, 1], so the value ramps from 0 at y
                // = 0 to 1 at y = 0.25. For example, y = 0.1 gives 0.4, y = 0.3 gives 1.2 clamped
                // to 1, and any negative y gives 0.
                SetConstantIfDifferent(
                    kLightDirYMul4Clamped01Constant,
                    ref LightDirYMul4Clamped01Value,
                    Mathf.Clamp01(Sun.Direction.y * 4));
                // Multiplying by -4 ramps the moon value up as the sun goes down. At y = -0.1 this
                // gives 0.4 while the sun value is 0.
                SetConstantIfDifferent(
                    kLightDirYMul4Clamped01ConstantMOON,
                    ref LightDirYMul4Clamped01ValueMOON,
                    Mathf.Clamp01(Sun.Direction.y * -4));
            }

            if ((dirtyFlags & kCalculation2Flags) != kNoDirtyFlags)
            {
                // Example: exposure 1 and y 0.5 give -1 - 0.5 = -1.5, and the moon form gives -1 -
                // 1.5 = -2.5. Neither result is clamped.
                SetConstantIfDifferent(
                    kCalculation2Constant,
                    ref Calculation2Value,
                    -Camera.Exposure.value - (1f - Sun.Direction.y));
                SetConstantIfDifferent(
                    kCalculation2ConstantMOON,
                    ref Calculation2ValueMOON,
                    -Camera.Exposure.value - (1f - -Sun.Direction.y));
            }

            if ((dirtyFlags & kMoonDirFlags) != kNoDirtyFlags)
            {
                // Unary minus on a Vector4 negates all four components, including w. This group
                // runs only when the sun's y changed, since Sun.Direction raises no bit for
                // changes to x or z alone.
                SetConstantIfDifferent(
                    kMoonDirConstant, 
                    ref MoonDirValue, 
                    -Sun.Direction.value);
            }

            // Cleared only after every group has been checked. Clearing earlier would let later
            // groups see no bits and skip their update.
            dirtyFlags = kNoDirtyFlags;
        }

        /// <summary>
        /// Inside this class, Time names this nested type, so code here that needs UnityEngine.Time
        /// must qualify it. Cloud.Time in turn shadows this class within Cloud.
        /// </summary>
        public static class Time
        {
            private const string k = "sky_float_time";
            private static float _value;
            public static float value
            {
                get { return _value; }
                set
                {
                    // Every plain setter below has this shape: compare with the cache, store,
                    // send. Because the cache starts at 0, assigning 0 as the first value sends
                    // nothing to the shader.
                    if (_value != value)
                    {
                        _value = value;
                        EnvironmentShaderConstants.SetConstant(k, _value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Groups the sun globals; only Direction feeds PreFrameBind.
        /// </summary>
        public static class Sun
        {
            /// <summary>
            /// Within Sun, Color names this class. Its value is a Vector4, so it reaches
            /// SetGlobalVector through the Vector4 overload rather than SetGlobalColor.
            /// </summary>
            public static class Color
            {
                private const string k = "sky_color_sun";
                private static Vector4 _value;
                public static Vector4 value
                {
                    get { return _value; }
                    set
                    {
                        // Unity's Vector4 != is approximate, so a change too small for it to
                        // register is neither stored nor sent.
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// A plain float global; no derived value reads it.
            /// </summary>
            public static class Angle
            {
                private const string k = "sky_float_sun_angle";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// A plain float global with no dirty bit; changing it never causes work in
            /// PreFrameBind.
            /// </summary>
            public static class KrE
            {
                private const string k = "sky_float_kresun";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Same shape as KrE, with its own key; the two are set independently.
            /// </summary>
            public static class KmE
            {
                private const string k = "sky_float_kmesun";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// The only sun global that feeds PreFrameBind, and only through its y component.
            /// </summary>
            public static class Direction
            {
                private const string k = "sky_vect4_lightdirection";
                private static Vector4 _value;
                public static Vector4 value
                {
                    get { return _value; }
                    set
                    {
                        // Y is tested first because it is the only component the derived formulas
                        // read. A y change stores the whole vector, sends it and raises
                        // SunDirectionY. For example, (0, 0.5, 1, 0) to (0, 0.6, 1, 0) raises the
                        // flag, while (0, 0.5, 1, 0) to (1, 0.5, 0, 0) takes the else branch.
                        if (_value.y != value.y)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                            EnvironmentShaderConstants.dirtyFlags |= DirtyFlags.SunDirectionY;
                        }
                        else if (_value.x != value.x || _value.z != value.z)
                        {
                            // Here x or z changed while y stayed equal, so the vector is sent
                            // without a flag. A change in w alone matches neither test, so it is
                            // neither stored nor sent.
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }

                /// <summary>
                /// Reads the cached vector, not the shader global. PreFrameBind uses it for every
                /// derived formula.
                /// </summary>
                public static float y { get { return _value.y; } }
            }

            public static class Position
            {
                private const string k = "sky_vect4_sun_pos";
                private static Vector4 _value;
                public static Vector4 value
                {
                    get { return _value; }
                    set
                    {
                        // Compares all four components exactly, unlike the approximate == used by
                        // Camera.Position.
                        if (_value.x != value.x || _value.y != value.y || _value.z != value.z || _value.w != value.w)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Only holds the moon texture; the moon's direction is derived in PreFrameBind from the
        /// sun.
        /// </summary>
        public static class Moon
        {
            /// <summary>
            /// Inside Moon, Texture names this class. A null or destroyed texture is stored but not
            /// sent, because UnityEngine.Object converts to false for both, so the global keeps the
            /// texture last sent.
            /// </summary>
            public static class Texture
            {
                private const string k = "sky_tex_moon";
                private static Texture2D _value;
                public static Texture2D value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            if (_value)
                            {
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Inside this class Camera means this nested type; PreFrameBind's Camera.Height and
        /// Camera.Exposure resolve here.
        /// </summary>
        public static class Camera
        {
            /// <summary>
            /// Vector4 camera position compared with Unity's approximate ==, with a key separate
            /// from Position3.
            /// </summary>
            public static class Position
            {
                private const string k = "sky_vect4_camera_pos";
                private static Vector4 _value;
                public static Vector4 value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// A Vector3 kept independently of Position and sent with w = 0. Setting one does not
            /// update the other.
            /// </summary>
            public static class Position3
            {
                private const string k = "sky_vect3_camera_pos";
                private static Vector3 _value;
                public static Vector3 value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Raises CameraExposure, which marks both Calculation1 and Calculation2 for
            /// recomputation.
            /// </summary>
            public static class Exposure
            {
                private const string k = "sky_float_exposure";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                            // The bit is set after the send. PreFrameBind later reads the stored
                            // value back through the getter.
                            EnvironmentShaderConstants.dirtyFlags |= DirtyFlags.CameraExposure;
                        }
                    }
                }
            }

            /// <summary>
            /// No dirty bit; only the raw float reaches shaders.
            /// </summary>
            public static class BloomThreshold
            {
                private const string k = "sky_float_sky_bloom_threshold";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Feeds only Calculation1, through the CameraHeight bit. Raising the height by 1
            /// multiplies that result by exp(-ScaleOverDepthScale).
            /// </summary>
            public static class Height
            {
                private const string k = "sky_float_camera_height";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                            EnvironmentShaderConstants.dirtyFlags |= DirtyFlags.CameraHeight;
                        }
                    }
                }
            }

            /// <summary>
            /// A separate global with no link to Height. Nothing here derives one from the other,
            /// and setting it flags nothing for PreFrameBind.
            /// </summary>
            public static class Height2
            {
                private const string k = "sky_float_camera_height2";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Sky scattering, star and fog globals. InnerRadius and ScaleOverDepthScale are the two
        /// that feed PreFrameBind.
        /// </summary>
        public static class Sky
        {
            /// <summary>
            /// Within Sky, Color names this class. The Vector3 is sent as a vector with w = 0, not
            /// through SetGlobalColor.
            /// </summary>
            public static class Color
            {
                private const string k = "sky_color_sky";
                private static Vector3 _value;
                public static Vector3 value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Independent float; setting it does not change G2.
            /// </summary>
            public static class G
            {
                private const string k = "sky_float_g";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Independent float; nothing here computes it from G.
            /// </summary>
            public static class G2
            {
                private const string k = "sky_float_g2";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// A Vector3 sent with w = 0. Unity's approximate == decides whether a change is sent.
            /// </summary>
            public static class InverseWaveLength
            {
                private const string k = "sky_vect3_inv_wave_length";
                private static Vector3 _value;
                public static Vector3 value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Plain float with no dirty bit.
            /// </summary>
            public static class Kr4PI
            {
                private const string k = "sky_float_kr4pi";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Plain float, kept separately from Kr4PI.
            /// </summary>
            public static class Km4PI
            {
                private const string k = "sky_float_km4pi";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Raises no flag. Calculation1 reads only ScaleOverDepthScale, so changing Scale does
            /// not alter the derived globals.
            /// </summary>
            public static class Scale
            {
                private const string k = "sky_float_scale";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Like Scale, it raises no flag and is not read by PreFrameBind.
            /// </summary>
            public static class DepthScale
            {
                private const string k = "sky_float_depth_scale";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// The multiplier on the whole Calculation1 exponent.
            /// </summary>
            public static class ScaleOverDepthScale
            {
                private const string k = "sky_float_scale_over_depth_scale";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                            // Doubling this value squares the Calculation1 result, since exp(2x) =
                            // exp(x)^2.
                            EnvironmentShaderConstants.dirtyFlags |= DirtyFlags.SkyScaleOverScaleDepth;
                        }
                    }
                }
            }
            
            /// <summary>
            /// Sent as a float global like the others.
            /// </summary>
            public static class Samples
            {
                private const string k = "sky_float_samples";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// A Vector3 sent with w = 0.
            /// </summary>
            public static class OffsetTransform
            {
                private const string k = "sky_vect3_offset_transform";
                private static Vector3 _value;
                public static Vector3 value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Adds directly into the Calculation1 exponent. Raising it by 1 multiplies that result
            /// by exp(ScaleOverDepthScale).
            /// </summary>
            public static class InnerRadius
            {
                private const string k = "sky_float_inner_radius";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                            // Marks only the Calculation1 group for recomputation.
                            EnvironmentShaderConstants.dirtyFlags |= DirtyFlags.SkyInnerRadius;
                        }
                    }
                }
            }

            /// <summary>
            /// Separate global with no link to InnerRadius; it raises no flag.
            /// </summary>
            public static class InnerRadius2
            {
                private const string k = "sky_float_inner_radius2";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// No derived value here reads it.
            /// </summary>
            public static class OuterRadius
            {
                private const string k = "sky_float_outer_radius";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Set independently of OuterRadius; nothing keeps the two consistent.
            /// </summary>
            public static class OuterRadius2
            {
                private const string k = "sky_float_outer_radius2";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Unlike Moon.Texture, a null value here is passed straight to SetGlobalTexture.
            /// </summary>
            public static class StarField
            {
                private const string k = "sky_tex_starfield";
                private static Texture2D _value;
                public static Texture2D value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Plain float global with no dirty bit.
            /// </summary>
            public static class StarLerp
            {
                private const string k = "sky_float_starlerp";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Sky fog density with its own key, separate from the Nominal and Rain cloud fog
            /// densities.
            /// </summary>
            public static class FogDensity
            {
                private const string k = "sky_float_fog_density";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Plain float global; nothing here ties it to the sun direction.
            /// </summary>
            public static class DayNightLerp
            {
                private const string k = "sky_float_daynightlerp";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Holds a single water global.
        /// </summary>
        public static class Water
        {
            /// <summary>
            /// A plain float; no derived value reads it.
            /// </summary>
            public static class ReflectionAlpha
            {
                private const string k = "sky_float_water_refalpha";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two parallel cloud sets, Nominal and Rain, each with its own keys, plus motion,
        /// view-distance and time globals shared by both.
        /// </summary>
        public static class Cloud
        {
            /// <summary>
            /// Every key in this set ends in _nom, which keeps it apart from the matching Rain
            /// keys.
            /// </summary>
            public static class Nominal
            {
                private const string suffix = "_nom";

                /// <summary>
                /// A null or destroyed texture is stored but not sent, so the global keeps the last
                /// live texture.
                /// </summary>
                public static class NoiseTexture
                {
                    private const string k = "sky_tex_noise_nom";
                    private static Texture2D _value;
                    public static Texture2D value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                if (_value)
                                {
                                    EnvironmentShaderConstants.SetConstant(k, _value);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Same null rule as NoiseTexture, with its own key.
                /// </summary>
                public static class NoiseTexture1Up
                {
                    private const string k = "sky_tex_noise_1up_nom";
                    private static Texture2D _value;
                    public static Texture2D value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                if (_value)
                                {
                                    EnvironmentShaderConstants.SetConstant(k, _value);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Skips the send for a null or destroyed texture, like the other noise textures.
                /// </summary>
                public static class PermTexture
                {
                    private const string k = "sky_tex_perm_nom";
                    private static Texture2D _value;
                    public static Texture2D value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                if (_value)
                                {
                                    EnvironmentShaderConstants.SetConstant(k, _value);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Unlike the other textures in this set, a null value here is still passed on.
                /// </summary>
                public static class IllumTexture
                {
                    private const string k = "sky_tex_illum_nom";
                    private static Texture2D _value;
                    public static Texture2D value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }

                /// <summary>
                /// A Vector3 sent through SetGlobalVector with w = 0, not as a colour.
                /// </summary>
                public static class ColorVar1
                {
                    private const string k = "sky_color_var1_nom";
                    private static Vector3 _value;
                    public static Vector3 value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }

                /// <summary>
                /// Same vector handling as ColorVar1, with its own key.
                /// </summary>
                public static class ColorVar2
                {
                    private const string k = "sky_color_var2_nom";
                    private static Vector3 _value;
                    public static Vector3 value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }

                /// <summary>
                /// Plain float global.
                /// </summary>
                public static class GlowVar
                {
                    private const string k = "sky_float_glow_nom";
                    private static float _value;
                    public static float value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }

                /// <summary>
                /// Separate from Sky.FogDensity and Rain.FogDensity; each has its own key.
                /// </summary>
                public static class FogDensity
                {
                    private const string k = "sky_float_fog_density_nom";
                    private static float _value;
                    public static float value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }

                /// <summary>
                /// Plain float global for the nominal set.
                /// </summary>
                public static class PrecipLevel
                {
                    private const string k = "sky_float_precip_level_nom";
                    private static float _value;
                    public static float value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }

                /// <summary>
                /// Plain float global for the nominal set.
                /// </summary>
                public static class Cover
                {
                    private const string k = "sky_float_cover_nom";
                    private static float _value;
                    public static float value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Mirrors Nominal with keys ending in _rain. It has no IllumTexture and adds
            /// StormCenter.
            /// </summary>
            public static class Rain
            {
                private const string suffix = "_rain";

                /// <summary>
                /// Skips the send for a null or destroyed texture.
                /// </summary>
                public static class NoiseTexture
                {
                    private const string k = "sky_tex_noise_rain";
                    private static Texture2D _value;
                    public static Texture2D value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                if (_value)
                                {
                                    EnvironmentShaderConstants.SetConstant(k, _value);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Same null rule, with a rain-specific key.
                /// </summary>
                public static class NoiseTexture1Up
                {
                    private const string k = "sky_tex_noise_1up_rain";
                    private static Texture2D _value;
                    public static Texture2D value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                if (_value)
                                {
                                    EnvironmentShaderConstants.SetConstant(k, _value);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Same null rule as the other rain textures.
                /// </summary>
                public static class PermTexture
                {
                    private const string k = "sky_tex_perm_rain";
                    private static Texture2D _value;
                    public static Texture2D value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                if (_value)
                                {
                                    EnvironmentShaderConstants.SetConstant(k, _value);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// A Vector3 sent as a vector with w = 0.
                /// </summary>
                public static class ColorVar1
                {
                    private const string k = "sky_color_var1_rain";
                    private static Vector3 _value;
                    public static Vector3 value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }

                /// <summary>
                /// Same vector handling as ColorVar1.
                /// </summary>
                public static class ColorVar2
                {
                    private const string k = "sky_color_var2_rain";
                    private static Vector3 _value;
                    public static Vector3 value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }

                /// <summary>
                /// Plain float global.
                /// </summary>
                public static class GlowVar
                {
                    private const string k = "sky_float_glow_rain";
                    private static float _value;
                    public static float value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }

                /// <summary>
                /// Rain fog density, independent of the nominal and sky fog values.
                /// </summary>
                public static class FogDensity
                {
                    private const string k = "sky_float_fog_density_rain";
                    private static float _value;
                    public static float value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }

                /// <summary>
                /// Plain float global.
                /// </summary>
                public static class PrecipLevel
                {
                    private const string k = "sky_float_precip_level_rain";
                    private static float _value;
                    public static float value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }

                /// <summary>
                /// Plain float global.
                /// </summary>
                public static class Cover
                {
                    private const string k = "sky_float_cover_rain";
                    private static float _value;
                    public static float value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }

                /// <summary>
                /// Exists only in the Rain set. It is sent as a vector with w = 0.
                /// </summary>
                public static class StormCenter
                {
                    private const string k = "sky_vect3_storm_center";
                    private static Vector3 _value;
                    public static Vector3 value
                    {
                        get { return _value; }
                        set
                        {
                            if (_value != value)
                            {
                                _value = value;
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Shared by both cloud sets.
            /// </summary>
            public static class Velocity
            {
                private const string k = "sky_vect3_cloud_vel";
                private static Vector3 _value;
                public static Vector3 value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Set independently of Velocity; nothing here advances the offset over time.
            /// </summary>
            public static class Offset
            {
                private const string k = "sky_vect3_cloud_offset";
                private static Vector3 _value;
                public static Vector3 value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Plain float global shared by both cloud sets.
            /// </summary>
            public static class ViewDistance
            {
                private const string k = "sky_float_view_distance";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }

            /// <summary>
            /// Within Cloud, Time refers to this class, which shadows the outer Time and uses its
            /// own key.
            /// </summary>
            public static class Time
            {
                private const string k = "sky_float_cloud_time";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Render-texture and fade globals for droplets.
        /// </summary>
        public static class Droplets
        {
            /// <summary>
            /// A null or destroyed render texture is stored but not sent, because
            /// UnityEngine.Object converts to false for both.
            /// </summary>
            public static class Target
            {
                private const string k = "sky_tex_drop_target";
                private static RenderTexture _value;
                public static RenderTexture value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            if (_value)
                            {
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Same null rule as Target, with its own key.
            /// </summary>
            public static class FrameBuffer
            {
                private const string k = "sky_tex_drop_framebuffer";
                private static RenderTexture _value;
                public static RenderTexture value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            if (_value)
                            {
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Plain float global. As with every float setter, an unchanged value is not sent
            /// again.
            /// </summary>
            public static class FadeThisFrame
            {
                private const string k = "sky_float_drop_fade";
                private static float _value;
                public static float value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            EnvironmentShaderConstants.SetConstant(k, _value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Render-texture globals for off-screen rendering. Both follow the same null-skipping rule
        /// as Droplets.
        /// </summary>
        public static class OffScreen
        {
            /// <summary>
            /// A null or destroyed render texture is stored but leaves the global unchanged.
            /// </summary>
            public static class Target
            {
                private const string k = "sky_tex_offscreen_target";
                private static RenderTexture _value;
                public static RenderTexture value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            if (_value)
                            {
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Same null rule as Target, with a separate key.
            /// </summary>
            public static class FrameBuffer
            {
                private const string k = "sky_tex_offscreen_framebuffer";
                private static RenderTexture _value;
                public static RenderTexture value
                {
                    get { return _value; }
                    set
                    {
                        if (_value != value)
                        {
                            _value = value;
                            if (_value)
                            {
                                EnvironmentShaderConstants.SetConstant(k, _value);
                            }
                        }
                    }
                }
            }
        }
    }
}
