/*
 * Holds one aim setup: indexes of an up, a down and an upper-body animation, plus up and down
 * degrees, a pitch offset and an upper-body normalized time. Each field's FIELD attribute carries
 * a Prop_ key. The overrides let code that holds only the base type read a value by that key:
 * RawIndex serves the three int indexes, RawFloat serves the four floats, and GetArray finds the
 * setup's array of aim entries.
 */
using System.Collections.Generic;

namespace Facepunch.Movement
{
	/// <summary>
	/// Sets up an aiming matrix with up/down animations, min/max degrees, and an upper body layer
	/// that is optionally activated when aiming.
	/// </summary>
	[System.Serializable]
	[MATRIX(KIND.AIM_MATRIX, "Aim Configurations", "All defined aiming configurations")]
	internal sealed class AimMatrix : BaseMatrix
	{
		/// <summary>
		/// Keys 0, 2 and 5 name int fields and the rest name floats, so each key is accepted by
		/// only one of the two switches below.
		/// </summary>
		public const int
			Prop_UpAnimationIndex = 0,
			Prop_UpAnimationDegrees = 1,
			Prop_DownAnimationIndex = 2,
			Prop_DownAnimationDegrees = 3,
			Prop_AimOffsetDegrees = 4,
			Prop_UpperBodyAnimationIndex = 5,
			Prop_UpperBodyNormalizedTime = 6;

		[FIELD(KIND.ANIMATION_INDEX, "Up Anim", "The animation for looking up", Prop_UpAnimationIndex)]
		public int up;
		[FIELD(K.DEFAULT_AIM_UP_DEGREES, "Up Degrees", "How many degress does the up animation move upwards?", Prop_UpAnimationDegrees, INDENT = 1)]
		public float upDegrees;

		[FIELD(KIND.ANIMATION_INDEX, "Down Anim", "The animation for looking down", Prop_DownAnimationIndex)]
		public int down;
		[FIELD(K.DEFAULT_AIM_DOWN_DEGREES, "Down Degrees", "How many degress does the up animation move downwards?", Prop_DownAnimationDegrees, INDENT = 1)]
		public float downDegrees;

		[FIELD(K.DEFAULT_AIM_OFFSET_DEGREES, "Degree Offset", "Set to the degrees of pitch when there is no aiming.", Prop_AimOffsetDegrees)]
		public float offsetDegrees;

		[FIELD(KIND.ANIMATION_INDEX, "Upper Body", "Set a upper body animation in here.", Prop_UpperBodyAnimationIndex)]
		public int upperBody;
		[FIELD(K.DEFAULT_UPPERBODY_NORMALIZED_TIME, "Frame %", "The normalized time value to use for the upper body animation", Prop_UpperBodyNormalizedTime, INDENT = 1)]
		public float upperBodyNormalizedTime;

		internal override System.Array GetArray(MovementAnimationSetup setup)
		{
			return setup.aimMatrices;
		}

		/// <summary>
		/// A float key such as Prop_UpAnimationDegrees falls to default here and throws
		/// KeyNotFoundException.
		/// </summary>
		internal override int RawIndex(int prop)
		{
			switch (prop)
			{
				case Prop_UpAnimationIndex: return up;
				case Prop_DownAnimationIndex: return down;
				case Prop_UpperBodyAnimationIndex: return upperBody;
				default: throw new KeyNotFoundException();
			}
		}

		internal override float RawFloat(int prop)
		{
			switch (prop)
			{
				case Prop_UpAnimationDegrees: return upDegrees;
				case Prop_DownAnimationDegrees: return downDegrees;
				case Prop_AimOffsetDegrees: return offsetDegrees;
				case Prop_UpperBodyNormalizedTime: return upperBodyNormalizedTime;
				default: throw new KeyNotFoundException();
			}
		}

		/// <summary>
		/// Indexes start at -1, which cannot index an array, and every float starts at positive
		/// infinity, so readers must check a value before using it.
		/// </summary>
		public AimMatrix() : base(KIND.AIM_MATRIX)
		{
			up = down = upperBody = -1;
			upDegrees = downDegrees = offsetDegrees = upperBodyNormalizedTime = float.PositiveInfinity;
		}
	}
}
