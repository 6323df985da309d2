using System;
using System.Collections.Generic;


namespace Facepunch.Movement
{
    /// <summary>
    /// Movement table: an idle animation and four directional animations, each with its movement
    /// units. Property numbers follow the Prop_ constants, not the order the fields are declared
    /// in.
    /// </summary>
    [Serializable]
    [MATRIX(KIND.MOVEMENT_MATRIX, "Movement Configurations", "All configured movement configurations")]
    internal sealed class MovementMatrix : BaseMatrix
    {
        public const int Prop_IdleAnimationIndex = 0;
        public const int Prop_NorthAnimationIndex = 1;
        public const int Prop_NorthMoveUnits = 2;
        public const int Prop_EastAnimationIndex = 3;
        public const int Prop_EastMoveUnits = 4;
        public const int Prop_WestAnimationIndex = 5;
        public const int Prop_WestMoveUnits = 6;
        public const int Prop_SouthAnimationIndex = 7;
        public const int Prop_SouthMoveUnits = 8;
        [FIELD(KIND.ANIMATION_INDEX, "Idle", "The idle animation (when theres no movement)", 0)]
        public int idle;
        [FIELD(KIND.ANIMATION_INDEX, "North Anim", "The animation for moving forward", 1)]
        public int north;
        /// <summary>
        /// FIELD's first argument is 2 here; the units' own starting value, set in the constructor,
        /// is inherited.
        /// </summary>
        [FIELD(2f, "North Units", "How many units of movement are there for the north animation", 2, INDENT = 1)]
        public float northUnits;
        [FIELD(KIND.ANIMATION_INDEX, "East Anim", "The animation for moving right", 3)]
        public int east;
        [FIELD(2f, "East Units", "How many units of movement are there for the east animation", 4, INDENT = 1)]
        public float eastUnits;
        [FIELD(KIND.ANIMATION_INDEX, "South Anim", "The animation for moving backward", 7)]
        public int south;
        [FIELD(2f, "South Units", "How many units of movement are there for the south animation", 8, INDENT = 1)]
        public float southUnits;
        [FIELD(KIND.ANIMATION_INDEX, "West Anim", "The animation for moving left", 5)]
        public int west;
        [FIELD(2f, "West Units", "How many units of movement are there for the west animation", 6, INDENT = 1)]
        public float westUnits;

        internal Array GetArray(MovementAnimationSetup setup)
        {
            return setup.movementMatrices;
        }

        /// <summary>
        /// Units properties (the even numbers) are not index properties and throw here.
        /// </summary>
        internal int RawIndex(int prop)
        {
            switch (prop)
            {
                case 0:
                    return this.idle;
                case 1:
                    return this.north;
                case 3:
                    return this.east;
                case 5:
                    return this.west;
                case 7:
                    return this.south;
                default:
                    throw new KeyNotFoundException();
            }
        }

        internal float RawFloat(int prop)
        {
            switch (prop)
            {
                case 2:
                    return this.northUnits;
                case 4:
                    return this.eastUnits;
                case 6:
                    return this.westUnits;
                case 8:
                    return this.southUnits;
                default:
                    throw new KeyNotFoundException();
            }
        }

        /// <summary>
        /// Every value starts as inherited: -1 for indices and positive infinity for floats.
        /// </summary>
        public MovementMatrix()
            : base(KIND.MOVEMENT_MATRIX)
        {
            this.idle = this.north = this.south = this.east = this.west = -1;
            this.northUnits = this.eastUnits = this.southUnits = this.westUnits = float.PositiveInfinity;
        }
    }
}
