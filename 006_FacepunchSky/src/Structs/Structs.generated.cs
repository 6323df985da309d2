/*
 * Holds sky settings as small float structs. There are positional vectors V1, V2, V3, V4, V5 and
 * V6, named variants of the same widths (colour, radii, ambient mix, day-state weights,
 * scattering, fog), and composite blocks M32, rgb2_t and M14 built from them. Every operation is a
 * static method that takes ref and out parameters. Copy overloads move values between structs of
 * equal width by field position. Write and Read map each struct to a JSON object keyed by its
 * field names through a JSONStream, and the composites recurse into their members. Mix blends by
 * weights: daystate4_t, M14, M32 and rgb2_t form weighted sums, and the others return the source
 * unchanged.
 */
using UnityEngine;
using Facepunch.Sky;
using System;

namespace Facepunch.Sky.Structs
{
    /// <summary>
    /// One float wrapped as a struct, so a scalar can go through the same Copy, Mix, Write and Read
    /// calls as the wider structs. M14 stores its four entries as V1 values.
    /// </summary>
    public struct V1
    {
        public float x;

        /// <summary>
        /// Returns s unchanged and never reads m, so a V1 keeps its value whatever weights a blend
        /// passes in.
        /// </summary>
        public static void Mix(ref V1 s, ref V4 m, out V1 v)
        { v=s; }

        /// <summary>
        /// Copies field by field. Because dst is an out parameter, C# requires every field to be
        /// assigned before the method returns, so a field added to V1 needs a line in each Copy
        /// that writes a V1.
        /// </summary>
        public static void Copy(ref V1 src, out V1 dst)
        {
            dst.x = src.x;
        }

        /// <summary>
        /// Unwraps the struct to its bare float, matching the float outputs that the Mix overloads
        /// of daystate4_t and M14 offer.
        /// </summary>
        public static void Copy(ref V1 src, out float dst)
        {
            dst = src.x;
        }

        /// <summary>
        /// Emits an object with the single property x. The property name must stay equal to the
        /// case label in Read, or reading the written object back loses the value.
        /// </summary>
        public static void Write(JSONStream stream, ref V1 value)
        {
            stream.WriteObjectStart();
            stream.WriteNumber("x", value.x);
            stream.WriteObjectEnd();
        }

        /// <summary>
        /// Fills only the fields whose names appear in the object. Because value is passed by ref,
        /// a field absent from the input keeps the value it had before the call, and a name given
        /// twice ends with the later number.
        /// </summary>
        public static void Read(JSONStream stream, ref V1 value)
        {
            stream.ReadObjectStart();
            string n;
            // The loop runs while ReadNextProperty returns true and puts the next property name
            // into n on each pass.
            while(stream.ReadNextProperty(out n))
            {
                // The C# string switch matches names exactly and by case. A name that matches no
                // case runs no branch and reads no number here.
                switch(n)
                {
                    case "x":
                        value.x = stream.ReadNumber();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Two floats with a Vector2 bridge. M32.Mix and rgb2_t.Mix take a V2 as the pair of weights
    /// for their two columns.
    /// </summary>
    public struct V2
    {
        public float x;
        public float y;

        /// <summary>
        /// Identity blend: the output is s itself, so the weights in m have no effect on a V2.
        /// </summary>
        public static void Mix(ref V2 s, ref V4 m, out V2 v)
        { v=s; }

        public static void Copy(ref V2 src, out V2 dst)
        {
            dst.x = src.x;
            dst.y = src.y;
        }

        /// <summary>
        /// Converts to and from UnityEngine.Vector2 by copying x and y. The getter fills an
        /// unassigned local field by field, and the compiler accepts this because both fields are
        /// set before the local is returned.
        /// </summary>
        public Vector2 Vector2
        {
            get { Vector2 r; r.x = this.x; r.y = this.y; return r; }
            set { this.x = value.x; this.y = value.y; }
        }

        public static void Write(JSONStream stream, ref V2 value)
        {
            stream.WriteObjectStart();
            stream.WriteNumber("x", value.x);
            stream.WriteNumber("y", value.y);
            stream.WriteObjectEnd();
        }

        /// <summary>
        /// Same pattern as V1.Read, with two keys. Reading an object that holds only y into (3, 4)
        /// leaves x at 3.
        /// </summary>
        public static void Read(JSONStream stream, ref V2 value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "x":
                        value.x = stream.ReadNumber();
                        break;
                    case "y":
                        value.y = stream.ReadNumber();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Three positional floats. rgb_t reads the same three slots as r, g, b and radii_t reads them
    /// as planet, atmosphere, camera, and the Copy overloads below convert between these layouts.
    /// </summary>
    public struct V3
    {
        public float x;
        public float y;
        public float z;

        public static void Mix(ref V3 s, ref V4 m, out V3 v)
        { v=s; }

        public static void Copy(ref V3 src, out V3 dst)
        {
            dst.x = src.x;
            dst.y = src.y;
            dst.z = src.z;
        }

        /// <summary>
        /// Converts by position: x becomes r, y becomes g and z becomes b. Nothing is scaled or
        /// clamped, so the V3 (2, 0.5, -1) becomes the rgb_t (2, 0.5, -1).
        /// </summary>
        public static void Copy(ref V3 src, out rgb_t dst)
        {
            dst.r = src.x;
            dst.g = src.y;
            dst.b = src.z;
        }

        /// <summary>
        /// Maps x to planet, y to atmosphere and z to camera. The field order here is the only link
        /// between the two layouts.
        /// </summary>
        public static void Copy(ref V3 src, out radii_t dst)
        {
            dst.planet = src.x;
            dst.atmosphere = src.y;
            dst.camera = src.z;
        }

        /// <summary>
        /// Bridges to UnityEngine.Vector3 component for component, in both directions.
        /// </summary>
        public Vector3 Vector3
        {
            get { Vector3 r; r.x = this.x; r.y = this.y; r.z = this.z; return r; }
            set { this.x = value.x; this.y = value.y; this.z = value.z; }
        }

        /// <summary>
        /// Writes x, y and z in that fixed order. Read does not depend on this order, since it
        /// switches on each name.
        /// </summary>
        public static void Write(JSONStream stream, ref V3 value)
        {
            stream.WriteObjectStart();
            stream.WriteNumber("x", value.x);
            stream.WriteNumber("y", value.y);
            stream.WriteNumber("z", value.z);
            stream.WriteObjectEnd();
        }

        public static void Read(JSONStream stream, ref V3 value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "x":
                        value.x = stream.ReadNumber();
                        break;
                    case "y":
                        value.y = stream.ReadNumber();
                        break;
                    case "z":
                        value.z = stream.ReadNumber();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// A colour as three floats with no alpha. It converts by position to V3 and radii_t and shows
    /// itself as a Vector3, with r, g and b in x, y and z.
    /// </summary>
    public struct rgb_t
    {
        public float r;
        public float g;
        public float b;

        public static void Mix(ref rgb_t s, ref V4 m, out rgb_t v)
        { v=s; }

        public static void Copy(ref rgb_t src, out V3 dst)
        {
            dst.x = src.r;
            dst.y = src.g;
            dst.z = src.b;
        }

        public static void Copy(ref rgb_t src, out rgb_t dst)
        {
            dst.r = src.r;
            dst.g = src.g;
            dst.b = src.b;
        }

        /// <summary>
        /// Copies colour channels straight into radius slots by position: r to planet, g to
        /// atmosphere, b to camera. The two structs share a width, not a meaning.
        /// </summary>
        public static void Copy(ref rgb_t src, out radii_t dst)
        {
            dst.planet = src.r;
            dst.atmosphere = src.g;
            dst.camera = src.b;
        }

        /// <summary>
        /// Presents the colour as a Vector3 rather than a Color, so r, g and b land in x, y and z
        /// and there is no alpha to carry.
        /// </summary>
        public Vector3 Vector3
        {
            get { Vector3 r; r.x = this.r; r.y = this.g; r.z = this.b; return r; }
            set { this.r = value.x; this.g = value.y; this.b = value.z; }
        }

        /// <summary>
        /// The property names r, g and b are the keys that Read looks for. Renaming either side
        /// alone stops Read from picking up what Write produced.
        /// </summary>
        public static void Write(JSONStream stream, ref rgb_t value)
        {
            stream.WriteObjectStart();
            stream.WriteNumber("r", value.r);
            stream.WriteNumber("g", value.g);
            stream.WriteNumber("b", value.b);
            stream.WriteObjectEnd();
        }

        /// <summary>
        /// Missing channels keep their prior values. Reading an object that holds only g = 1 into
        /// (0.2, 0.3, 0.4) gives (0.2, 1, 0.4).
        /// </summary>
        public static void Read(JSONStream stream, ref rgb_t value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "r":
                        value.r = stream.ReadNumber();
                        break;
                    case "g":
                        value.g = stream.ReadNumber();
                        break;
                    case "b":
                        value.b = stream.ReadNumber();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Three named radii, laid out by position so that they match V3 and rgb_t slot for slot.
    /// </summary>
    public struct radii_t
    {
        public float planet;
        public float atmosphere;
        public float camera;

        public static void Mix(ref radii_t s, ref V4 m, out radii_t v)
        { v=s; }

        /// <summary>
        /// Sends planet, atmosphere and camera to x, y and z, in that order.
        /// </summary>
        public static void Copy(ref radii_t src, out V3 dst)
        {
            dst.x = src.planet;
            dst.y = src.atmosphere;
            dst.z = src.camera;
        }

        public static void Copy(ref radii_t src, out rgb_t dst)
        {
            dst.r = src.planet;
            dst.g = src.atmosphere;
            dst.b = src.camera;
        }

        public static void Copy(ref radii_t src, out radii_t dst)
        {
            dst.planet = src.planet;
            dst.atmosphere = src.atmosphere;
            dst.camera = src.camera;
        }

        /// <summary>
        /// Gives the three radii as a Vector3, with planet in x, atmosphere in y and camera in z.
        /// </summary>
        public Vector3 Vector3
        {
            get { Vector3 r; r.x = this.planet; r.y = this.atmosphere; r.z = this.camera; return r; }
            set { this.planet = value.x; this.atmosphere = value.y; this.camera = value.z; }
        }

        public static void Write(JSONStream stream, ref radii_t value)
        {
            stream.WriteObjectStart();
            stream.WriteNumber("planet", value.planet);
            stream.WriteNumber("atmosphere", value.atmosphere);
            stream.WriteNumber("camera", value.camera);
            stream.WriteObjectEnd();
        }

        /// <summary>
        /// Accepts the keys planet, atmosphere and camera in any order. Other keys assign nothing,
        /// and fields left unmentioned keep their earlier values.
        /// </summary>
        public static void Read(JSONStream stream, ref radii_t value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "planet":
                        value.planet = stream.ReadNumber();
                        break;
                    case "atmosphere":
                        value.atmosphere = stream.ReadNumber();
                        break;
                    case "camera":
                        value.camera = stream.ReadNumber();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Four positional floats. A V4 serves both as a value and as the weight vector for every Mix
    /// in this namespace except those of M32 and rgb2_t, which take a V2.
    /// </summary>
    public struct V4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        /// <summary>
        /// Read-only index: 0 gives x, 1 gives y, 2 gives z and 3 gives w. Any other index,
        /// negatives included, throws IndexOutOfRangeException. There is no setter, so writes go
        /// through the fields.
        /// </summary>
        public float this[int i]
        {
            get { switch(i) { case 0: return this.x; case 1: return this.y; case 2: return this.z; case 3: return this.w; default: throw new IndexOutOfRangeException(); }}
        }

        /// <summary>
        /// Identity blend: the weights in m do not alter a V4 value.
        /// </summary>
        public static void Mix(ref V4 s, ref V4 m, out V4 v)
        { v=s; }

        public static void Copy(ref V4 src, out V4 dst)
        {
            dst.x = src.x;
            dst.y = src.y;
            dst.z = src.z;
            dst.w = src.w;
        }

        /// <summary>
        /// Reinterprets the four slots as day-state values: x goes to morning, y to noon, z to
        /// afternoon and w to midnight.
        /// </summary>
        public static void Copy(ref V4 src, out daystate4_t dst)
        {
            dst.morning = src.x;
            dst.noon = src.y;
            dst.afternoon = src.z;
            dst.midnight = src.w;
        }

        /// <summary>
        /// Maps x to directMix, y to directIntensity, z to luminanceMix and w to
        /// luminanceIntensity.
        /// </summary>
        public static void Copy(ref V4 src, out ambientmix_t dst)
        {
            dst.directMix = src.x;
            dst.directIntensity = src.y;
            dst.luminanceMix = src.z;
            dst.luminanceIntensity = src.w;
        }

        public Vector4 Vector4
        {
            get { Vector4 r; r.x = this.x; r.y = this.y; r.z = this.z; r.w = this.w; return r; }
            set { this.x = value.x; this.y = value.y; this.z = value.z; this.w = value.w; }
        }

        /// <summary>
        /// Copies the raw components into a Quaternion without normalising them. A V4 of (0, 0, 0,
        /// 0) therefore gives a zero quaternion, not the identity.
        /// </summary>
        public Quaternion Quaternion
        {
            get { Quaternion r; r.x = this.x; r.y = this.y; r.z = this.z; r.w = this.w; return r; }
            set { this.x = value.x; this.y = value.y; this.z = value.z; this.w = value.w; }
        }

        /// <summary>
        /// Maps x, y, z and w to r, g, b and a with no clamping, so values outside 0 to 1 pass
        /// through unchanged in both directions.
        /// </summary>
        public Color Color
        {
            get { Color r; r.r = this.x; r.g = this.y; r.b = this.z; r.a = this.w; return r; }
            set { this.x = value.r; this.y = value.g; this.z = value.b; this.w = value.a; }
        }

        public static void Write(JSONStream stream, ref V4 value)
        {
            stream.WriteObjectStart();
            stream.WriteNumber("x", value.x);
            stream.WriteNumber("y", value.y);
            stream.WriteNumber("z", value.z);
            stream.WriteNumber("w", value.w);
            stream.WriteObjectEnd();
        }

        /// <summary>
        /// Reads the keys x, y, z and w. A partial object updates only the slots it names and
        /// leaves the rest of the existing value in place.
        /// </summary>
        public static void Read(JSONStream stream, ref V4 value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "x":
                        value.x = stream.ReadNumber();
                        break;
                    case "y":
                        value.y = stream.ReadNumber();
                        break;
                    case "z":
                        value.z = stream.ReadNumber();
                        break;
                    case "w":
                        value.w = stream.ReadNumber();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Four named ambient settings laid out by position like V4. The same Vector4, Quaternion and
    /// Color bridges and the same Copy conversions apply.
    /// </summary>
    public struct ambientmix_t
    {
        public float directMix;
        public float directIntensity;
        public float luminanceMix;
        public float luminanceIntensity;

        public static void Mix(ref ambientmix_t s, ref V4 m, out ambientmix_t v)
        { v=s; }

        public static void Copy(ref ambientmix_t src, out V4 dst)
        {
            dst.x = src.directMix;
            dst.y = src.directIntensity;
            dst.z = src.luminanceMix;
            dst.w = src.luminanceIntensity;
        }

        public static void Copy(ref ambientmix_t src, out ambientmix_t dst)
        {
            dst.directMix = src.directMix;
            dst.directIntensity = src.directIntensity;
            dst.luminanceMix = src.luminanceMix;
            dst.luminanceIntensity = src.luminanceIntensity;
        }

        /// <summary>
        /// Moves ambient values into day-state slots purely by position: directMix becomes morning,
        /// and so on down to luminanceIntensity, which becomes midnight.
        /// </summary>
        public static void Copy(ref ambientmix_t src, out daystate4_t dst)
        {
            dst.morning = src.directMix;
            dst.noon = src.directIntensity;
            dst.afternoon = src.luminanceMix;
            dst.midnight = src.luminanceIntensity;
        }

        public Vector4 Vector4
        {
            get { Vector4 r; r.x = this.directMix; r.y = this.directIntensity; r.z = this.luminanceMix; r.w = this.luminanceIntensity; return r; }
            set { this.directMix = value.x; this.directIntensity = value.y; this.luminanceMix = value.z; this.luminanceIntensity = value.w; }
        }

        public Quaternion Quaternion
        {
            get { Quaternion r; r.x = this.directMix; r.y = this.directIntensity; r.z = this.luminanceMix; r.w = this.luminanceIntensity; return r; }
            set { this.directMix = value.x; this.directIntensity = value.y; this.luminanceMix = value.z; this.luminanceIntensity = value.w; }
        }

        /// <summary>
        /// Packs the four settings into a Color: directMix as r, directIntensity as g, luminanceMix
        /// as b and luminanceIntensity as a.
        /// </summary>
        public Color Color
        {
            get { Color r; r.r = this.directMix; r.g = this.directIntensity; r.b = this.luminanceMix; r.a = this.luminanceIntensity; return r; }
            set { this.directMix = value.r; this.directIntensity = value.g; this.luminanceMix = value.b; this.luminanceIntensity = value.a; }
        }

        public static void Write(JSONStream stream, ref ambientmix_t value)
        {
            stream.WriteObjectStart();
            stream.WriteNumber("directMix", value.directMix);
            stream.WriteNumber("directIntensity", value.directIntensity);
            stream.WriteNumber("luminanceMix", value.luminanceMix);
            stream.WriteNumber("luminanceIntensity", value.luminanceIntensity);
            stream.WriteObjectEnd();
        }

        /// <summary>
        /// Matches each of the four long field names exactly. A key spelled differently assigns
        /// nothing, and that field keeps its prior value.
        /// </summary>
        public static void Read(JSONStream stream, ref ambientmix_t value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "directMix":
                        value.directMix = stream.ReadNumber();
                        break;
                    case "directIntensity":
                        value.directIntensity = stream.ReadNumber();
                        break;
                    case "luminanceMix":
                        value.luminanceMix = stream.ReadNumber();
                        break;
                    case "luminanceIntensity":
                        value.luminanceIntensity = stream.ReadNumber();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// One value for each time of day: morning, noon, afternoon and midnight. Mix reduces them to a
    /// single float by weighting each value with the matching component of a V4.
    /// </summary>
    public struct daystate4_t
    {
        public float morning;
        public float noon;
        public float afternoon;
        public float midnight;

        /// <summary>
        /// A weighted sum, not an average: the result is morning*m.x + noon*m.y + afternoon*m.z +
        /// midnight*m.w. With values (1, 2, 3, 4) and m = (0, 0.5, 0.5, 0), it gives 2*0.5 + 3*0.5
        /// = 2.5. The result stays within the range of the four values only when the weights are
        /// non-negative and sum to 1.
        /// </summary>
        public static void Mix(ref daystate4_t s, ref V4 m, out V1 v)
        {
            v.x = s.morning * m.x + s.noon * m.y + s.afternoon * m.z + s.midnight * m.w;
        }

        /// <summary>
        /// Computes the same sum as the V1 overload but writes it straight into a float, so the
        /// caller need not unwrap a V1.
        /// </summary>
        public static void Mix(ref daystate4_t s, ref V4 m, out float v)
        {
            v = s.morning * m.x + s.noon * m.y + s.afternoon * m.z + s.midnight * m.w;
        }

        /// <summary>
        /// Blends with the linear field of a mixer_t. That field must be a V4 for this call to bind
        /// to Mix. The spherical variants differ only in taking m.spherical.
        /// </summary>
        public static void MixLinear(ref daystate4_t s, ref mixer_t m, out float v)
        { Mix(ref s, ref m.linear, out v); }

        public static void MixSpherical(ref daystate4_t s, ref mixer_t m, out float v)
        { Mix(ref s, ref m.spherical, out v); }

        /// <summary>
        /// Same as the float overload above, but the result is wrapped in a V1 through the V1 form
        /// of Mix.
        /// </summary>
        public static void MixLinear(ref daystate4_t s, ref mixer_t m, out V1 v)
        { Mix(ref s, ref m.linear, out v); }

        public static void MixSpherical(ref daystate4_t s, ref mixer_t m, out V1 v)
        { Mix(ref s, ref m.spherical, out v); }

        public static void Copy(ref daystate4_t src, out V4 dst)
        {
            dst.x = src.morning;
            dst.y = src.noon;
            dst.z = src.afternoon;
            dst.w = src.midnight;
        }

        public static void Copy(ref daystate4_t src, out ambientmix_t dst)
        {
            dst.directMix = src.morning;
            dst.directIntensity = src.noon;
            dst.luminanceMix = src.afternoon;
            dst.luminanceIntensity = src.midnight;
        }

        /// <summary>
        /// Spreads the four values into the single-float V1 members of an M14: morning to a, noon
        /// to b, afternoon to c, midnight to d. M14.Mix on the result then gives the same sum as
        /// daystate4_t.Mix on the source.
        /// </summary>
        public static void Copy(ref daystate4_t src, out M14 dst)
        {
            dst.a.x = src.morning;
            dst.b.x = src.noon;
            dst.c.x = src.afternoon;
            dst.d.x = src.midnight;
        }

        public static void Copy(ref daystate4_t src, out daystate4_t dst)
        {
            dst.morning = src.morning;
            dst.noon = src.noon;
            dst.afternoon = src.afternoon;
            dst.midnight = src.midnight;
        }

        public Vector4 Vector4
        {
            get { Vector4 r; r.x = this.morning; r.y = this.noon; r.z = this.afternoon; r.w = this.midnight; return r; }
            set { this.morning = value.x; this.noon = value.y; this.afternoon = value.z; this.midnight = value.w; }
        }

        /// <summary>
        /// Copies the four values into a Quaternion as raw components, with no normalisation.
        /// </summary>
        public Quaternion Quaternion
        {
            get { Quaternion r; r.x = this.morning; r.y = this.noon; r.z = this.afternoon; r.w = this.midnight; return r; }
            set { this.morning = value.x; this.noon = value.y; this.afternoon = value.z; this.midnight = value.w; }
        }

        public Color Color
        {
            get { Color r; r.r = this.morning; r.g = this.noon; r.b = this.afternoon; r.a = this.midnight; return r; }
            set { this.morning = value.r; this.noon = value.g; this.afternoon = value.b; this.midnight = value.a; }
        }

        /// <summary>
        /// Writes four flat numbers under the keys morning, noon, afternoon and midnight. M14 holds
        /// the same data but writes it as nested objects.
        /// </summary>
        public static void Write(JSONStream stream, ref daystate4_t value)
        {
            stream.WriteObjectStart();
            stream.WriteNumber("morning", value.morning);
            stream.WriteNumber("noon", value.noon);
            stream.WriteNumber("afternoon", value.afternoon);
            stream.WriteNumber("midnight", value.midnight);
            stream.WriteObjectEnd();
        }

        /// <summary>
        /// Reads only the four time-of-day keys. Any of them missing from the input leaves that
        /// weight as it was before the call.
        /// </summary>
        public static void Read(JSONStream stream, ref daystate4_t value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "morning":
                        value.morning = stream.ReadNumber();
                        break;
                    case "noon":
                        value.noon = stream.ReadNumber();
                        break;
                    case "afternoon":
                        value.afternoon = stream.ReadNumber();
                        break;
                    case "midnight":
                        value.midnight = stream.ReadNumber();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Five positional floats with no Unity type bridge, matching scattering_t slot for slot.
    /// </summary>
    public struct V5
    {
        public float x;
        public float y;
        public float z;
        public float w;
        public float u;

        public static void Mix(ref V5 s, ref V4 m, out V5 v)
        { v=s; }

        public static void Copy(ref V5 src, out V5 dst)
        {
            dst.x = src.x;
            dst.y = src.y;
            dst.z = src.z;
            dst.w = src.w;
            dst.u = src.u;
        }

        /// <summary>
        /// Maps x to rayleighConstant, y to rayleighScaleDepth, z to mieConstant, w to
        /// mieAsymmetryFactor and u to maxDistance.
        /// </summary>
        public static void Copy(ref V5 src, out scattering_t dst)
        {
            dst.rayleighConstant = src.x;
            dst.rayleighScaleDepth = src.y;
            dst.mieConstant = src.z;
            dst.mieAsymmetryFactor = src.w;
            dst.maxDistance = src.u;
        }

        /// <summary>
        /// The fifth slot is named u and is written after w, so V5 output carries the keys x, y, z,
        /// w and u in that order.
        /// </summary>
        public static void Write(JSONStream stream, ref V5 value)
        {
            stream.WriteObjectStart();
            stream.WriteNumber("x", value.x);
            stream.WriteNumber("y", value.y);
            stream.WriteNumber("z", value.z);
            stream.WriteNumber("w", value.w);
            stream.WriteNumber("u", value.u);
            stream.WriteObjectEnd();
        }

        public static void Read(JSONStream stream, ref V5 value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "x":
                        value.x = stream.ReadNumber();
                        break;
                    case "y":
                        value.y = stream.ReadNumber();
                        break;
                    case "z":
                        value.z = stream.ReadNumber();
                        break;
                    case "w":
                        value.w = stream.ReadNumber();
                        break;
                    case "u":
                        value.u = stream.ReadNumber();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Five named scattering parameters. Like V5, it has no Vector or Color bridge, and its Mix
    /// returns s unchanged.
    /// </summary>
    public struct scattering_t
    {
        public float rayleighConstant;
        public float rayleighScaleDepth;
        public float mieConstant;
        public float mieAsymmetryFactor;
        public float maxDistance;

        public static void Mix(ref scattering_t s, ref V4 m, out scattering_t v)
        { v=s; }

        public static void Copy(ref scattering_t src, out V5 dst)
        {
            dst.x = src.rayleighConstant;
            dst.y = src.rayleighScaleDepth;
            dst.z = src.mieConstant;
            dst.w = src.mieAsymmetryFactor;
            dst.u = src.maxDistance;
        }

        public static void Copy(ref scattering_t src, out scattering_t dst)
        {
            dst.rayleighConstant = src.rayleighConstant;
            dst.rayleighScaleDepth = src.rayleighScaleDepth;
            dst.mieConstant = src.mieConstant;
            dst.mieAsymmetryFactor = src.mieAsymmetryFactor;
            dst.maxDistance = src.maxDistance;
        }

        public static void Write(JSONStream stream, ref scattering_t value)
        {
            stream.WriteObjectStart();
            stream.WriteNumber("rayleighConstant", value.rayleighConstant);
            stream.WriteNumber("rayleighScaleDepth", value.rayleighScaleDepth);
            stream.WriteNumber("mieConstant", value.mieConstant);
            stream.WriteNumber("mieAsymmetryFactor", value.mieAsymmetryFactor);
            stream.WriteNumber("maxDistance", value.maxDistance);
            stream.WriteObjectEnd();
        }

        /// <summary>
        /// Each scattering key fills its own field. Because the struct is passed by ref, an object
        /// naming only maxDistance changes that one field and nothing else.
        /// </summary>
        public static void Read(JSONStream stream, ref scattering_t value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "rayleighConstant":
                        value.rayleighConstant = stream.ReadNumber();
                        break;
                    case "rayleighScaleDepth":
                        value.rayleighScaleDepth = stream.ReadNumber();
                        break;
                    case "mieConstant":
                        value.mieConstant = stream.ReadNumber();
                        break;
                    case "mieAsymmetryFactor":
                        value.mieAsymmetryFactor = stream.ReadNumber();
                        break;
                    case "maxDistance":
                        value.maxDistance = stream.ReadNumber();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Six positional floats matching fog_t slot for slot. The sixth slot is named v.
    /// </summary>
    public struct V6
    {
        public float x;
        public float y;
        public float z;
        public float w;
        public float u;
        public float v;

        public static void Mix(ref V6 s, ref V4 m, out V6 v)
        { v=s; }

        public static void Copy(ref V6 src, out V6 dst)
        {
            dst.x = src.x;
            dst.y = src.y;
            dst.z = src.z;
            dst.w = src.w;
            dst.u = src.u;
            dst.v = src.v;
        }

        /// <summary>
        /// Maps x to density, y to angle, z to mix, w to desaturation, u to value and v to alpha.
        /// </summary>
        public static void Copy(ref V6 src, out fog_t dst)
        {
            dst.density = src.x;
            dst.angle = src.y;
            dst.mix = src.z;
            dst.desaturation = src.w;
            dst.value = src.u;
            dst.alpha = src.v;
        }

        public static void Write(JSONStream stream, ref V6 value)
        {
            stream.WriteObjectStart();
            stream.WriteNumber("x", value.x);
            stream.WriteNumber("y", value.y);
            stream.WriteNumber("z", value.z);
            stream.WriteNumber("w", value.w);
            stream.WriteNumber("u", value.u);
            stream.WriteNumber("v", value.v);
            stream.WriteObjectEnd();
        }

        public static void Read(JSONStream stream, ref V6 value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "x":
                        value.x = stream.ReadNumber();
                        break;
                    case "y":
                        value.y = stream.ReadNumber();
                        break;
                    case "z":
                        value.z = stream.ReadNumber();
                        break;
                    case "w":
                        value.w = stream.ReadNumber();
                        break;
                    case "u":
                        value.u = stream.ReadNumber();
                        break;
                    case "v":
                        value.v = stream.ReadNumber();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Six named fog settings. Because one field is called value, value.value in Write and Read
    /// means that field of the parameter, which is also named value.
    /// </summary>
    public struct fog_t
    {
        public float density;
        public float angle;
        public float mix;
        public float desaturation;
        public float value;
        public float alpha;

        public static void Mix(ref fog_t s, ref V4 m, out fog_t v)
        { v=s; }

        public static void Copy(ref fog_t src, out V6 dst)
        {
            dst.x = src.density;
            dst.y = src.angle;
            dst.z = src.mix;
            dst.w = src.desaturation;
            dst.u = src.value;
            dst.v = src.alpha;
        }

        public static void Copy(ref fog_t src, out fog_t dst)
        {
            dst.density = src.density;
            dst.angle = src.angle;
            dst.mix = src.mix;
            dst.desaturation = src.desaturation;
            dst.value = src.value;
            dst.alpha = src.alpha;
        }

        public static void Write(JSONStream stream, ref fog_t value)
        {
            stream.WriteObjectStart();
            stream.WriteNumber("density", value.density);
            stream.WriteNumber("angle", value.angle);
            stream.WriteNumber("mix", value.mix);
            stream.WriteNumber("desaturation", value.desaturation);
            stream.WriteNumber("value", value.value);
            stream.WriteNumber("alpha", value.alpha);
            stream.WriteObjectEnd();
        }

        /// <summary>
        /// Here value is both the ref parameter and one of its fields. The "value" case assigns
        /// value.value, the struct's fifth field, which sits between desaturation and alpha.
        /// </summary>
        public static void Read(JSONStream stream, ref fog_t value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "density":
                        value.density = stream.ReadNumber();
                        break;
                    case "angle":
                        value.angle = stream.ReadNumber();
                        break;
                    case "mix":
                        value.mix = stream.ReadNumber();
                        break;
                    case "desaturation":
                        value.desaturation = stream.ReadNumber();
                        break;
                    case "value":
                        value.value = stream.ReadNumber();
                        break;
                    case "alpha":
                        value.alpha = stream.ReadNumber();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Two V3 columns, a and b, blended into one V3 by a V2 of weights.
    /// </summary>
    public struct M32
    {
        public V3 a;
        public V3 b;

        /// <summary>
        /// Each component is a.component*m.x + b.component*m.y. With a = (1, 0, 0), b = (0, 1, 0)
        /// and m = (0.25, 0.75), the result is (0.25, 0.75, 0). The weights (1, 0) return a, and
        /// (0, 1) return b.
        /// </summary>
        public static void Mix(ref M32 s, ref V2 m, out V3 v)
        {
            v.x = s.a.x * m.x + s.b.x * m.y;
            v.y = s.a.y * m.x + s.b.y * m.y;
            v.z = s.a.z * m.x + s.b.z * m.y;
        }

        public static void Copy(ref M32 src, out M32 dst)
        {
            dst.a.x = src.a.x;
            dst.a.y = src.a.y;
            dst.a.z = src.a.z;
            dst.b.x = src.b.x;
            dst.b.y = src.b.y;
            dst.b.z = src.b.z;
        }

        /// <summary>
        /// Column a becomes color0 and column b becomes color1, with x going to r, y to g and z to
        /// b in each.
        /// </summary>
        public static void Copy(ref M32 src, out rgb2_t dst)
        {
            dst.color0.r = src.a.x;
            dst.color0.g = src.a.y;
            dst.color0.b = src.a.z;
            dst.color1.r = src.b.x;
            dst.color1.g = src.b.y;
            dst.color1.b = src.b.z;
        }

        /// <summary>
        /// Writes nested objects: WriteProperty names the key, then V3.Write emits the value
        /// object. The output has the keys a and b, each holding an object with x, y and z.
        /// </summary>
        public static void Write(JSONStream stream, ref M32 value)
        {
            stream.WriteObjectStart();
            stream.WriteProperty("a");
            V3.Write(stream, ref value.a);
            stream.WriteProperty("b");
            V3.Write(stream, ref value.b);
            stream.WriteObjectEnd();
        }

        /// <summary>
        /// Each known key hands the stream to V3.Read, which reads the nested object into the
        /// matching column in place. A column absent from the input keeps its earlier values.
        /// </summary>
        public static void Read(JSONStream stream, ref M32 value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "a":
	                    V3.Read(stream, ref value.a);
                        break;
                    case "b":
	                    V3.Read(stream, ref value.b);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// A pair of colours blended by two weights into one rgb_t. It is the named counterpart of M32
    /// and converts to it by position.
    /// </summary>
    public struct rgb2_t
    {
        public rgb_t color0;
        public rgb_t color1;

        /// <summary>
        /// Each channel is color0*m.x + color1*m.y. With color0 = (1, 0, 0), color1 = (0, 0, 1) and
        /// m = (0.5, 0.5), the result is (0.5, 0, 0.5).
        /// </summary>
        public static void Mix(ref rgb2_t s, ref V2 m, out rgb_t v)
        {
            v.r = s.color0.r * m.x + s.color1.r * m.y;
            v.g = s.color0.g * m.x + s.color1.g * m.y;
            v.b = s.color0.b * m.x + s.color1.b * m.y;
        }

        public static void Copy(ref rgb2_t src, out M32 dst)
        {
            dst.a.x = src.color0.r;
            dst.a.y = src.color0.g;
            dst.a.z = src.color0.b;
            dst.b.x = src.color1.r;
            dst.b.y = src.color1.g;
            dst.b.z = src.color1.b;
        }

        public static void Copy(ref rgb2_t src, out rgb2_t dst)
        {
            dst.color0.r = src.color0.r;
            dst.color0.g = src.color0.g;
            dst.color0.b = src.color0.b;
            dst.color1.r = src.color1.r;
            dst.color1.g = src.color1.g;
            dst.color1.b = src.color1.b;
        }

        /// <summary>
        /// Nests one rgb_t object under color0 and another under color1, through rgb_t.Write.
        /// </summary>
        public static void Write(JSONStream stream, ref rgb2_t value)
        {
            stream.WriteObjectStart();
            stream.WriteProperty("color0");
            rgb_t.Write(stream, ref value.color0);
            stream.WriteProperty("color1");
            rgb_t.Write(stream, ref value.color1);
            stream.WriteObjectEnd();
        }

        /// <summary>
        /// Delegates each nested colour to rgb_t.Read, so one missing channel inside color0 keeps
        /// its old value while the other channels update.
        /// </summary>
        public static void Read(JSONStream stream, ref rgb2_t value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "color0":
	                    rgb_t.Read(stream, ref value.color0);
                        break;
                    case "color1":
	                    rgb_t.Read(stream, ref value.color1);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Four single-float entries, a to d, each a V1, reduced to one value by a V4 of weights. An
    /// M14 holds the same data as a daystate4_t and converts to and from it by position.
    /// </summary>
    public struct M14
    {
        public V1 a;
        public V1 b;
        public V1 c;
        public V1 d;

        /// <summary>
        /// Takes the same weighted sum as daystate4_t.Mix, over a.x, b.x, c.x and d.x. With entries
        /// (4, 0, 0, 8) and m = (0.75, 0, 0, 0.25), it gives 3 + 2 = 5.
        /// </summary>
        public static void Mix(ref M14 s, ref V4 m, out V1 v)
        {
            v.x = s.a.x * m.x + s.b.x * m.y + s.c.x * m.z + s.d.x * m.w;
        }

        public static void Mix(ref M14 s, ref V4 m, out float v)
        {
            v = s.a.x * m.x + s.b.x * m.y + s.c.x * m.z + s.d.x * m.w;
        }

        /// <summary>
        /// V1 has no other field, so assigning a.x also counts as assigning a. That is what lets
        /// these out copies compile with one line per entry.
        /// </summary>
        public static void Copy(ref M14 src, out M14 dst)
        {
            dst.a.x = src.a.x;
            dst.b.x = src.b.x;
            dst.c.x = src.c.x;
            dst.d.x = src.d.x;
        }

        public static void Copy(ref M14 src, out daystate4_t dst)
        {
            dst.morning = src.a.x;
            dst.noon = src.b.x;
            dst.afternoon = src.c.x;
            dst.midnight = src.d.x;
        }

        /// <summary>
        /// Picks the linear weights of the mixer_t. The three overloads after it change only which
        /// weights are used, or whether the result is a V1 or a bare float.
        /// </summary>
        public static void MixLinear(ref M14 s, ref mixer_t m, out V1 v)
        { Mix(ref s, ref m.linear, out v); }

        public static void MixSpherical(ref M14 s, ref mixer_t m, out V1 v)
        { Mix(ref s, ref m.spherical, out v); }

        public static void MixLinear(ref M14 s, ref mixer_t m, out float v)
        { Mix(ref s, ref m.linear, out v); }

        public static void MixSpherical(ref M14 s, ref mixer_t m, out float v)
        { Mix(ref s, ref m.spherical, out v); }

        /// <summary>
        /// Writes each entry as its own nested object, so the output has the keys a, b, c and d,
        /// each holding an object with x. daystate4_t writes four flat numbers instead.
        /// </summary>
        public static void Write(JSONStream stream, ref M14 value)
        {
            stream.WriteObjectStart();
            stream.WriteProperty("a");
            V1.Write(stream, ref value.a);
            stream.WriteProperty("b");
            V1.Write(stream, ref value.b);
            stream.WriteProperty("c");
            V1.Write(stream, ref value.c);
            stream.WriteProperty("d");
            V1.Write(stream, ref value.d);
            stream.WriteObjectEnd();
        }

        /// <summary>
        /// Reads a nested V1 object for each key. The keys morning to midnight in a daystate4_t
        /// object match no case here, even though both structs hold the same four numbers.
        /// </summary>
        public static void Read(JSONStream stream, ref M14 value)
        {
            stream.ReadObjectStart();
            string n;
            while(stream.ReadNextProperty(out n))
            {
                switch(n)
                {
                    case "a":
	                    V1.Read(stream, ref value.a);
                        break;
                    case "b":
	                    V1.Read(stream, ref value.b);
                        break;
                    case "c":
	                    V1.Read(stream, ref value.c);
                        break;
                    case "d":
	                    V1.Read(stream, ref value.d);
                        break;
                }
            }
        }
    }
}
