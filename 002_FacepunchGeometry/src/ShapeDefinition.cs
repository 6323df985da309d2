/*
 * Stores a Shape in Unity-serializable form. With explicit layout, a Geometric tag and fifteen
 * floats at offsets 0 to 60 cover the same bytes as the public Shape field from offset 0. Editing
 * the serialized fields therefore changes what Shape reads, and writing Shape changes them.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Facepunch.Geometry
{
    [Serializable][StructLayout(LayoutKind.Explicit)]
    public class ShapeDefinition
    {
        [SerializeField][FieldOffset(0)] Geometric geo;
        [SerializeField][FieldOffset(4)] float m0;
        [SerializeField][FieldOffset(8)] float m1;
        [SerializeField][FieldOffset(12)] float m2;
        [SerializeField][FieldOffset(16)] float m3;
        [SerializeField][FieldOffset(20)] float m4;
        [SerializeField][FieldOffset(24)] float m5;
        [SerializeField][FieldOffset(28)] float m6;
        [SerializeField][FieldOffset(32)] float m7;
        [SerializeField][FieldOffset(36)] float m8;
        [SerializeField][FieldOffset(40)] float m9;
        [SerializeField][FieldOffset(44)] float mA;
        [SerializeField][FieldOffset(48)] float mB;
        [SerializeField][FieldOffset(52)] float mC;
        [SerializeField][FieldOffset(56)] float mD;
        [SerializeField][FieldOffset(60)] float mE;
        /// <summary>
        /// Overlaps geo and the floats starting at offset 0, so it presents the serialized bytes as
        /// a Shape.
        /// </summary>
        [FieldOffset(0)] public Shape Shape;

        /// <summary>
        /// Builds a fresh 16-element array on every call, listing the serialized field names in
        /// offset order.
        /// </summary>
        public static string[] PropertyNames { get { var names = new string[16]; names[0] = "geo"; names[1] = "m0"; names[2] = "m1"; names[3] = "m2"; names[4] = "m3"; names[5] = "m4"; names[6] = "m5"; names[7] = "m6"; names[8] = "m7"; names[9] = "m8"; names[10] = "m9"; names[11] = "mA"; names[12] = "mB"; names[13] = "mC"; names[14] = "mD"; names[15] = "mE"; return names; } }
        /// <summary>
        /// A null definition converts to a default Shape instead of throwing.
        /// </summary>
        public static implicit operator Shape(ShapeDefinition value) { return object.ReferenceEquals(value, null) ? new Shape() : value.Shape; }
    }
}
