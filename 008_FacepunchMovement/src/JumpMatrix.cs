/*
 * Holds one jump configuration: two animation indexes, for jumping in place and while moving, plus
 * fade-in and fade-out times in seconds. Each of these can inherit from a parent jump matrix. The
 * base class reads them through RawIndex and RawFloat by prop number when resolving values.
 */
using System;
using System.Collections.Generic;


namespace Facepunch.Movement
{
    [Serializable]
    [MATRIX(KIND.JUMP_MATRIX, "Jump Configurations", "All defined jump configurations")]
    internal sealed class JumpMatrix : BaseMatrix
    {
        public const int Prop_StationaryAnimationIndex = 0;
        public const int Prop_MovingAnimationIndex = 1;
        public const int Prop_FadeInSeconds = 2;
        public const int Prop_FadeOutSeconds = 3;
        [FIELD(KIND.ANIMATION_INDEX, "Idle Jump", "The animation for jumping while not moving", Prop_StationaryAnimationIndex)]
        public int idle;
        [FIELD(KIND.ANIMATION_INDEX, "Moving Jump", "The animation for jumping while moving", Prop_MovingAnimationIndex)]
        public int moving;
        [FIELD(K.DEFAULT_JUMP_APPLY_DURATION, "Fade In Sec.", "How many seconds to spend fading in", Prop_FadeInSeconds)]
        public float inDuration;
        [FIELD(K.DEFAULT_JUMP_REDUCE_DURATION, "Fade Out Sec.", "How many seconds to spend fading out", Prop_FadeOutSeconds)]
        public float outDuration;

        internal Array GetArray(MovementAnimationSetup setup)
        {
            return setup.jumpMatrices;
        }

        /// <summary>
        /// Only props 0 and 1 are index props. Any other number throws KeyNotFoundException, which
        /// the base resolver logs and treats as unset.
        /// </summary>
        internal int RawIndex(int prop)
        {
            switch (prop)
            {
                case Prop_StationaryAnimationIndex:
                    return this.idle;
                case Prop_MovingAnimationIndex:
                    return this.moving;
                default:
                    throw new KeyNotFoundException();
            }
        }

        internal float RawFloat(int prop)
        {
            switch (prop)
            {
                case Prop_FadeInSeconds:
                    return this.inDuration;
                case Prop_FadeOutSeconds:
                    return this.outDuration;
                default:
                    throw new KeyNotFoundException();
            }
        }

        /// <summary>
        /// Every field starts as inherited (-1 or positive infinity). A new record therefore takes
        /// all its values from its parent until edited, or resolves to nothing when it has no
        /// parent.
        /// </summary>
        public JumpMatrix()
            : base(KIND.JUMP_MATRIX)
        {
            this.name = string.Empty;
            this.idle = this.moving = -1;
            this.inDuration = this.outDuration = float.PositiveInfinity;
        }
    }
}
