/*
 * Holds one state configuration: the indexes of the movement, jump and aim matrices it uses, and
 * the seconds to blend in and out. Each of these may inherit from a parent state matrix.
 * GroupConfiguration reaches these records through ReferenceValue, and the base class reads the
 * fields by prop number.
 */
using System;
using System.Collections.Generic;


namespace Facepunch.Movement
{
    [Serializable]
    [MATRIX(KIND.STATE_MATRIX, "State Configurations", "All configured state configurations")]
    internal sealed class StateMatrix : BaseMatrix
    {
        public const int Prop_MovementIndex = 0;
        public const int Prop_JumpIndex = 1;
        public const int Prop_AimIndex = 2;
        public const int Prop_ApplyDurationSeconds = 3;
        public const int Prop_ReduceDurationSeconds = 4;
        /// <summary>
        /// The three index props point into the movement, jump and aim matrix arrays rather than
        /// into the animation name list.
        /// </summary>
        [FIELD(KIND.MOVEMENT_MATRIX, "Movement", "The movement matrix for this state", Prop_MovementIndex)]
        public int movement;
        [FIELD(KIND.JUMP_MATRIX, "Jump", "The jump matrix for this state", Prop_JumpIndex)]
        public int jump;
        [FIELD(KIND.AIM_MATRIX, "Aim", "The aim matrix for this state", Prop_AimIndex)]
        public int aim;
        [FIELD(K.DEFAULT_STATE_APPLY_DURATION, "Enter", "Seconds to go from no application to full application", Prop_ApplyDurationSeconds)]
        public float applyDuration;
        [FIELD(K.DEFAULT_STATE_REDUCE_DURATION, "Exit", "Seconds to go from full application to no application", Prop_ReduceDurationSeconds)]
        public float reduceDuration;

        internal Array GetArray(MovementAnimationSetup setup)
        {
            return setup.stateMatrices;
        }

        /// <summary>
        /// Only props 0 to 2 are accepted; a duration prop passed here throws KeyNotFoundException.
        /// </summary>
        internal int RawIndex(int prop)
        {
            switch (prop)
            {
                case Prop_MovementIndex:
                    return this.movement;
                case Prop_JumpIndex:
                    return this.jump;
                case Prop_AimIndex:
                    return this.aim;
                default:
                    throw new KeyNotFoundException();
            }
        }

        internal float RawFloat(int prop)
        {
            switch (prop)
            {
                case Prop_ApplyDurationSeconds:
                    return this.applyDuration;
                case Prop_ReduceDurationSeconds:
                    return this.reduceDuration;
                default:
                    throw new KeyNotFoundException();
            }
        }

        /// <summary>
        /// Starts fully inherited, with -1 indexes and positive-infinity durations.
        /// </summary>
        public StateMatrix()
            : base(KIND.STATE_MATRIX)
        {
            this.movement = this.jump = this.aim = -1;
            this.applyDuration = this.reduceDuration = float.PositiveInfinity;
        }
    }
}
