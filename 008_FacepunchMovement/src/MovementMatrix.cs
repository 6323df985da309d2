/*
 * Holds one movement configuration: an idle animation and, for each of the four directions, an
 * animation index plus a float giving that animation's movement units. Like the other matrices, it
 * exposes these by prop number through RawIndex and RawFloat. This lets the base class resolve
 * inheritance from a parent movement matrix.
 */
using System;
using System.Collections.Generic;


namespace Facepunch.Movement
{
    [Serializable]
    [MATRIX(KIND.MOVEMENT_MATRIX, "Movement Configurations", "All configured movement configurations")]
    internal sealed class MovementMatrix : BaseMatrix
    {
        /// <summary>
        /// Index and float props interleave: the index props are 0, 1, 3, 5 and 7, and the float
        /// props are 2, 4, 6 and 8. The numbering runs north, east, west, south, which differs from
        /// the field order, so the constants rather than field position are the key.
        /// </summary>
        public const int Prop_IdleAnimationIndex = 0;
        public const int Prop_NorthAnimationIndex = 1;
        public const int Prop_NorthMoveUnits = 2;
        public const int Prop_EastAnimationIndex = 3;
        public const int Prop_EastMoveUnits = 4;
        public const int Prop_WestAnimationIndex = 5;
        public const int Prop_WestMoveUnits = 6;
        public const int Prop_SouthAnimationIndex = 7;
        public const int Prop_SouthMoveUnits = 8;
        [FIELD(KIND.ANIMATION_INDEX, "Idle", "The idle animation (when theres no movement)", Prop_IdleAnimationIndex)]
        public int idle;
        [FIELD(KIND.ANIMATION_INDEX, "North Anim", "The animation for moving forward", Prop_NorthAnimationIndex)]
        public int north;
        [FIELD(K.DEFAULT_MOVE_UNITS, "North Units", "How many units of movement are there for the north animation", Prop_NorthMoveUnits, INDENT = 1)]
        public float northUnits;
        [FIELD(KIND.ANIMATION_INDEX, "East Anim", "The animation for moving right", Prop_EastAnimationIndex)]
        public int east;
        [FIELD(K.DEFAULT_MOVE_UNITS, "East Units", "How many units of movement are there for the east animation", Prop_EastMoveUnits, INDENT = 1)]
        public float eastUnits;
        [FIELD(KIND.ANIMATION_INDEX, "South Anim", "The animation for moving backward", Prop_SouthAnimationIndex)]
        public int south;
        [FIELD(K.DEFAULT_MOVE_UNITS, "South Units", "How many units of movement are there for the south animation", Prop_SouthMoveUnits, INDENT = 1)]
        public float southUnits;
        [FIELD(KIND.ANIMATION_INDEX, "West Anim", "The animation for moving left", Prop_WestAnimationIndex)]
        public int west;
        [FIELD(K.DEFAULT_MOVE_UNITS, "West Units", "How many units of movement are there for the west animation", Prop_WestMoveUnits, INDENT = 1)]
        public float westUnits;

        internal Array GetArray(MovementAnimationSetup setup)
        {
            return setup.movementMatrices;
        }

        /// <summary>
        /// A float prop number here, such as 2, throws KeyNotFoundException; the base resolver
        /// catches it and logs a warning.
        /// </summary>
        internal int RawIndex(int prop)
        {
            switch (prop)
            {
                case Prop_IdleAnimationIndex:
                    return this.idle;
                case Prop_NorthAnimationIndex:
                    return this.north;
                case Prop_EastAnimationIndex:
                    return this.east;
                case Prop_WestAnimationIndex:
                    return this.west;
                case Prop_SouthAnimationIndex:
                    return this.south;
                default:
                    throw new KeyNotFoundException();
            }
        }

        /// <summary>
        /// Prop 0 and the other animation props are rejected here in the same way.
        /// </summary>
        internal float RawFloat(int prop)
        {
            switch (prop)
            {
                case Prop_NorthMoveUnits:
                    return this.northUnits;
                case Prop_EastMoveUnits:
                    return this.eastUnits;
                case Prop_WestMoveUnits:
                    return this.westUnits;
                case Prop_SouthMoveUnits:
                    return this.southUnits;
                default:
                    throw new KeyNotFoundException();
            }
        }

        /// <summary>
        /// All indexes start at -1 and all units at positive infinity, both meaning "inherit from
        /// the parent". name keeps the empty string set by the base constructor.
        /// </summary>
        public MovementMatrix()
            : base(KIND.MOVEMENT_MATRIX)
        {
            this.idle = this.north = this.south = this.east = this.west = -1;
            this.northUnits = this.eastUnits = this.southUnits = this.westUnits = float.PositiveInfinity;
        }
    }
}
