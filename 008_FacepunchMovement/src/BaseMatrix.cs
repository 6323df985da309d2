/*
 * Stores one named, serialized configuration record whose fields may defer to a parent record in
 * the same setup array, and resolves those fields through the parent chain. Each subclass maps
 * prop numbers to its own int or float fields through RawIndex and RawFloat. The KIND tag chosen
 * in the constructor lets the base class dispatch to the right subclass and find the array that
 * holds its siblings. IndexValue and FloatValue walk up the parents until a concrete value
 * appears. ReferenceValue and AnimationNameValue then turn a resolved index into the matrix or
 * animation name it points at in the setup.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Facepunch.Movement
{
    [Serializable]
    internal class BaseMatrix
    {
        /// <summary>
        /// Index props use -1 to mean "take the parent's value" and any other negative to mean no
        /// value. Floats use positive infinity and negative infinity for the same two meanings.
        /// </summary>
        public const int INDEX_NONE = -2;
        public const int INDEX_INHERITED = -1;
        public const float FLOAT_INHERITED = float.PositiveInfinity;
        public const float FLOAT_NONE = float.NegativeInfinity;
        [FIELD(KIND.NAME, "Name", "The name of this matrix")]
        public string name;
        /// <summary>
        /// Position of the parent matrix in the same array. A negative value, including the
        /// INDEX_NONE set by the constructor, ends the inheritance chain.
        /// </summary>
        [FIELD(KIND.PARENT, "Parent", "The parent to inherit values from")]
        public int parent;
        [NonSerialized]
        internal bool expanded;
        /// <summary>
        /// Set once by the subclass constructor and not serialized; it drives the switches in the
        /// instance methods below.
        /// </summary>
        [NonSerialized]
        internal readonly KIND KIND;

        public static bool IS_FLOAT_INHERITED(float value)
        {
            return float.IsPositiveInfinity(value);
        }

        public static bool IS_FLOAT_NONE(float value)
        {
            return float.IsNegativeInfinity(value);
        }

        /// <summary>
        /// New records start with no name and no parent (INDEX_NONE).
        /// </summary>
        protected BaseMatrix(KIND KIND)
        {
            this.KIND = KIND;
            this.name = string.Empty;
            this.parent = -2;
        }

        /// <summary>
        /// Maps a kind to the setup array that holds records of that kind. ANIMATION_INDEX returns
        /// the name array that AnimationNameValue indexes into, and any kind not listed throws
        /// KeyNotFoundException.
        /// </summary>
        internal static Array GetArray(MovementAnimationSetup setup, KIND KIND)
        {
            switch (KIND)
            {
                case KIND.ANIMATION_INDEX:
                    return setup.animationNames;
                case KIND.AIM_MATRIX:
                    return setup.aimMatrices;
                case KIND.JUMP_MATRIX:
                    return setup.jumpMatrices;
                case KIND.MOVEMENT_MATRIX:
                    return setup.movementMatrices;
                case KIND.STATE_MATRIX:
                    return setup.stateMatrices;
                case KIND.GROUP_MATRIX:
                    return setup.groupMatrices;
                default:
                    throw new KeyNotFoundException();
            }
        }

        /// <summary>
        /// Each subclass declares its own non-virtual GetArray, RawIndex and RawFloat with the same
        /// signatures. Casting to the concrete type therefore calls the subclass method rather than
        /// recursing into this one. Non-matrix kinds such as ANIMATION_INDEX throw.
        /// </summary>
        internal virtual Array GetArray(MovementAnimationSetup setup)
        {
            switch (this.KIND)
            {
                case KIND.AIM_MATRIX:
                    return ((AimMatrix)this).GetArray(setup);
                case KIND.JUMP_MATRIX:
                    return ((JumpMatrix)this).GetArray(setup);
                case KIND.MOVEMENT_MATRIX:
                    return ((MovementMatrix)this).GetArray(setup);
                case KIND.STATE_MATRIX:
                    return ((StateMatrix)this).GetArray(setup);
                case KIND.GROUP_MATRIX:
                    return ((GroupMatrix)this).GetArray(setup);
                default:
                    throw new KeyNotFoundException();
            }
        }

        internal virtual int RawIndex(int prop)
        {
            switch (this.KIND)
            {
                case KIND.AIM_MATRIX:
                    return ((AimMatrix)this).RawIndex(prop);
                case KIND.JUMP_MATRIX:
                    return ((JumpMatrix)this).RawIndex(prop);
                case KIND.MOVEMENT_MATRIX:
                    return ((MovementMatrix)this).RawIndex(prop);
                case KIND.STATE_MATRIX:
                    return ((StateMatrix)this).RawIndex(prop);
                case KIND.GROUP_MATRIX:
                    return ((GroupMatrix)this).RawIndex(prop);
                default:
                    throw new KeyNotFoundException();
            }
        }

        internal virtual float RawFloat(int prop)
        {
            switch (this.KIND)
            {
                case KIND.AIM_MATRIX:
                    return ((AimMatrix)this).RawFloat(prop);
                case KIND.JUMP_MATRIX:
                    return ((JumpMatrix)this).RawFloat(prop);
                case KIND.MOVEMENT_MATRIX:
                    return ((MovementMatrix)this).RawFloat(prop);
                case KIND.STATE_MATRIX:
                    return ((StateMatrix)this).RawFloat(prop);
                case KIND.GROUP_MATRIX:
                    return ((GroupMatrix)this).RawFloat(prop);
                default:
                    throw new KeyNotFoundException();
            }
        }

        /// <summary>
        /// Walks from self up through its parents until a concrete index is found. Example: with B
        /// at index 1, B.parent 0, the prop -1 on B and 3 on A, the first pass moves to A and the
        /// second returns 3. The loop is capped at the array length, so a parent cycle such as
        /// A→B→A ends with null. A self-parent or a negative parent also gives null.
        /// </summary>
        private static int? UltimateIndex(int prop, Array selfArray, int selfIndex, BaseMatrix self)
        {
            try
            {
                int length = selfArray == null ? 0 : selfArray.Length;
                for (int index = 0; index < length; ++index)
                {
                    int num = self.RawIndex(prop);
                    // -1 is INDEX_INHERITED: defer to the parent.
                    if (num == -1)
                    {
                        if (self.parent < 0 || self.parent == selfIndex)
                            return new int?();
                        selfIndex = self.parent;
                        self = (BaseMatrix)selfArray.GetValue(selfIndex);
                    }
                    else
                    {
                        // Any other negative, such as INDEX_NONE, means explicitly unset and
                        // resolves to null without consulting the parent.
                        if (num < 0)
                            break;
                        return new int?(num);
                    }
                }
            }
            catch (KeyNotFoundException)
            {
                // Raised by a subclass RawIndex for a prop number it doesn't own; the error is
                // logged and treated as no value.
                Debug.LogWarning(selfArray.GetType().GetElementType() + " did not have (index) prop #" + prop);
            }
            return new int?();
        }

        /// <summary>
        /// Same walk as UltimateIndex, for float props. Positive infinity defers to the parent,
        /// negative infinity stops with null, and any other value, NaN included, is returned.
        /// </summary>
        private static float? UltimateFloat(int prop, Array selfArray, int selfIndex, BaseMatrix self)
        {
            try
            {
                int length = selfArray == null ? 0 : selfArray.Length;
                for (int index = 0; index < length; ++index)
                {
                    float num = self.RawFloat(prop);
                    if (BaseMatrix.IS_FLOAT_INHERITED(num))
                    {
                        if (self.parent < 0 || self.parent == selfIndex)
                            return new float?();
                        selfIndex = self.parent;
                        self = (BaseMatrix)selfArray.GetValue(selfIndex);
                    }
                    else
                    {
                        if (BaseMatrix.IS_FLOAT_NONE(num))
                            break;
                        return new float?(num);
                    }
                }
            }
            catch (KeyNotFoundException)
            {
                Debug.LogWarning(selfArray.GetType().GetElementType() + " did not have (float) prop #" + prop);
            }
            return new float?();
        }

        /// <summary>
        /// Locates self with Array.IndexOf and throws when it is absent, because the walk needs
        /// self's position to detect a self-parent.
        /// </summary>
        private static int? UltimateIndex(int prop, Array selfArray, BaseMatrix self)
        {
            int selfIndex = Array.IndexOf(selfArray, self);
            if (selfIndex == -1)
                throw new ArgumentOutOfRangeException("selfArray", "selfArray did not contain self");
            return BaseMatrix.UltimateIndex(prop, selfArray, selfIndex, self);
        }

        private static float? UltimateFloat(int prop, Array selfArray, BaseMatrix self)
        {
            int selfIndex = Array.IndexOf(selfArray, self);
            if (selfIndex == -1)
                throw new ArgumentOutOfRangeException("selfArray", "selfArray did not contain self");
            return BaseMatrix.UltimateFloat(prop, selfArray, selfIndex, self);
        }

        /// <summary>
        /// Takes the position directly and skips the IndexOf search; an out-of-range
        /// indexInSelfArray throws on the array access.
        /// </summary>
        public static int? IndexValue<T>(int prop, T[] selfArray, int indexInSelfArray) where T : BaseMatrix
        {
            return BaseMatrix.UltimateIndex(prop, selfArray, indexInSelfArray, selfArray[indexInSelfArray]);
        }

        /// <summary>
        /// Uses the setup array for this record's own kind.
        /// </summary>
        public int? IndexValue(MovementAnimationSetup setup, int prop)
        {
            return BaseMatrix.UltimateIndex(prop, this.GetArray(setup), this);
        }

        public int? IndexValue<T>(T[] arrayThisIsIn, int prop) where T : BaseMatrix
        {
            return BaseMatrix.UltimateIndex(prop, arrayThisIsIn, this);
        }

        public static float? FloatValue<T>(int prop, T[] selfArray, int indexInSelfArray) where T : BaseMatrix
        {
            return BaseMatrix.UltimateFloat(prop, selfArray, indexInSelfArray, selfArray[indexInSelfArray]);
        }

        public float? FloatValue(MovementAnimationSetup setup, int prop)
        {
            return BaseMatrix.UltimateFloat(prop, this.GetArray(setup), this);
        }

        public float? FloatValue<T>(T[] arrayThisIsIn, int prop) where T : BaseMatrix
        {
            return BaseMatrix.UltimateFloat(prop, arrayThisIsIn, this);
        }

        /// <summary>
        /// Resolves an index prop, then reads the element at that index from the setup array of
        /// TMatrix's kind, as recorded in TMatrix's MATRIX attribute. instance is null when the
        /// prop resolves to nothing.
        /// </summary>
        public int? ReferenceValue<TMatrix>(MovementAnimationSetup setup, int prop, out TMatrix instance) where TMatrix : BaseMatrix
        {
            int? nullable = this.IndexValue(setup, prop);
            instance = nullable.HasValue ? (TMatrix)BaseMatrix.GetArray(setup, BaseMatrix.Info<TMatrix>.KIND).GetValue(nullable.Value) : default(TMatrix);
            return nullable;
        }

        public bool ReferenceValue<TMatrix>(MovementAnimationSetup setup, int prop, out TMatrix instance, out int instancesIndex) where TMatrix : BaseMatrix
        {
            int? nullable = this.ReferenceValue<TMatrix>(setup, prop, out instance);
            if (nullable.HasValue)
            {
                instancesIndex = nullable.Value;
                return true;
            }
            // -2 is INDEX_NONE, reported when nothing resolved.
            instancesIndex = -2;
            return false;
        }

        public TMatrix ReferenceValue<TMatrix>(MovementAnimationSetup setup, int prop, out int index) where TMatrix : BaseMatrix
        {
            TMatrix instance;
            if (this.ReferenceValue<TMatrix>(setup, prop, out instance, out index))
                return instance;
            return default(TMatrix);
        }

        public TMatrix ReferenceValue<TMatrix>(MovementAnimationSetup setup, int prop) where TMatrix : BaseMatrix
        {
            int index;
            return this.ReferenceValue<TMatrix>(setup, prop, out index);
        }

        public int? AnimationNameValue(MovementAnimationSetup setup, int prop, out string name)
        {
            int? nullable = this.IndexValue(setup, prop);
            name = nullable.HasValue ? (string)BaseMatrix.GetArray(setup, KIND.ANIMATION_INDEX).GetValue(nullable.Value) : null;
            // An empty entry in the animation name list is reported as null, so callers need only
            // one check. The returned index is still the resolved one.
            if (name != null && name.Length == 0)
                name = null;
            return nullable;
        }

        public bool AnimationNameValue(MovementAnimationSetup setup, int prop, out string name, out int instancesIndex)
        {
            int? nullable = this.AnimationNameValue(setup, prop, out name);
            if (nullable.HasValue)
            {
                instancesIndex = nullable.Value;
                return true;
            }
            instancesIndex = -2;
            return false;
        }

        public string AnimationNameValue(MovementAnimationSetup setup, int prop, out int index)
        {
            string name;
            if (this.AnimationNameValue(setup, prop, out name, out index))
                return name;
            return null;
        }

        public string AnimationNameValue(MovementAnimationSetup setup, int prop)
        {
            int index;
            return this.AnimationNameValue(setup, prop, out index);
        }

        public override string ToString()
        {
            return this.name ?? string.Empty;
        }

        /// <summary>
        /// Reads TMatrix's MATRIX attribute once per closed generic type, in the static
        /// constructor, so later lookups cost only a field read. A type without the attribute fails
        /// here with an exception.
        /// </summary>
        private static class Info<TMatrix> where TMatrix : BaseMatrix
        {
            public static readonly KIND KIND;

            static Info()
            {
                MATRIXAttribute matrixAttribute = (MATRIXAttribute)Attribute.GetCustomAttribute(typeof(TMatrix), typeof(MATRIXAttribute));
                BaseMatrix.Info<TMatrix>.KIND = matrixAttribute.KIND;
            }
        }
    }
}
