using System;
using System.Collections.Generic;


namespace Facepunch.Movement
{
    /// <summary>
    /// Jump table: a stationary and a moving jump animation, plus fade durations in seconds.
    /// </summary>
    [Serializable]
    [MATRIX(KIND.JUMP_MATRIX, "Jump Configurations", "All defined jump configurations")]
    internal sealed class JumpMatrix : BaseMatrix
    {
        public const int Prop_StationaryAnimationIndex = 0;
        public const int Prop_MovingAnimationIndex = 1;
        public const int Prop_FadeInSeconds = 2;
        public const int Prop_FadeOutSeconds = 3;
        [FIELD(KIND.ANIMATION_INDEX, "Idle Jump", "The animation for jumping while not moving", 0)]
        public int idle;
        [FIELD(KIND.ANIMATION_INDEX, "Moving Jump", "The animation for jumping while moving", 1)]
        public int moving;
        [FIELD(0.15f, "Fade In Sec.", "How many seconds to spend fading in", 2)]
        public float inDuration;
        [FIELD(0.1f, "Fade Out Sec.", "How many seconds to spend fading out", 3)]
        public float outDuration;

        internal Array GetArray(MovementAnimationSetup setup)
        {
            return setup.jumpMatrices;
        }

        internal int RawIndex(int prop)
        {
            switch (prop)
            {
                case 0:
                    return this.idle;
                case 1:
                    return this.moving;
                default:
                    throw new KeyNotFoundException();
            }
        }

        internal float RawFloat(int prop)
        {
            switch (prop)
            {
                case 2:
                    return this.inDuration;
                case 3:
                    return this.outDuration;
                default:
                    throw new KeyNotFoundException();
            }
        }

        public JumpMatrix()
            : base(KIND.JUMP_MATRIX)
        {
            this.name = string.Empty;
            this.idle = this.moving = -1;
            // Fades start as inherited.
            this.inDuration = this.outDuration = float.PositiveInfinity;
        }
    }
}
