/*
 * Resolves one StateMatrix into the animation names, aim settings and fade rates a state needs at
 * runtime. It follows the matrix's aim, movement and jump references on the setup held by the
 * version. Missing float values fall back to K defaults through ??, and the apply and reduce
 * durations are converted with Utility.DurationToRateSafe. GetAimTimeWeight then turns an aim
 * angle into blend inputs for the aim-up and aim-down animations. CreateContext hands this
 * configuration to a new StateContext.
 */
using UnityEngine;

namespace Facepunch.Movement
{
    public sealed class StateConfiguration
    {
      public readonly string north;
      public readonly string east;
      public readonly string south;
      public readonly string west;
      public readonly string idle;
      public readonly string idleJump;
      public readonly string runningJump;
      public readonly float applyWeightRate;
      public readonly float reduceWeightRate;
      public readonly float unit;
      public readonly bool aim;
      public readonly string aimUp;
      public readonly float aimUpDegrees;
      public readonly string aimDown;
      public readonly float aimDownDegrees;
      public readonly float aimOffset;
      public readonly float upperBodyNormalizedTime;
      public readonly string upperBody;
      public readonly bool hasUpperBody;
      internal readonly ConfigurationVersion version;
      internal StateConfiguration ( ConfigurationVersion version, StateMatrix sm ) {
        this .version = version;
        AimMatrix aim_matrix;
        // The aim reference is optional. Without it, aim and hasUpperBody stay false, and the aim
        // names and degrees keep their defaults of null and 0.
        if ( sm .ReferenceValue <AimMatrix> ( version .SETUP, StateMatrix .Prop_AimIndex, out aim_matrix ) != null ) {
          aim = true;
          aimUp = aim_matrix .AnimationNameValue ( version .SETUP, AimMatrix .Prop_UpAnimationIndex );
          aimUpDegrees = aim_matrix .FloatValue ( version .SETUP, AimMatrix .Prop_UpAnimationDegrees ) ?? K .DEFAULT_AIM_UP_DEGREES;
          aimDown = aim_matrix .AnimationNameValue ( version .SETUP, AimMatrix .Prop_DownAnimationIndex );
          aimDownDegrees = aim_matrix .FloatValue ( version .SETUP, AimMatrix .Prop_DownAnimationDegrees ) ?? K .DEFAULT_AIM_DOWN_DEGREES;
          aimOffset = aim_matrix .FloatValue ( version .SETUP, AimMatrix .Prop_AimOffsetDegrees ) ?? K .DEFAULT_AIM_OFFSET_DEGREES;
          upperBody = aim_matrix .AnimationNameValue ( version .SETUP, AimMatrix .Prop_UpperBodyAnimationIndex );
          upperBodyNormalizedTime = aim_matrix .FloatValue ( version .SETUP, AimMatrix .Prop_UpperBodyNormalizedTime ) ?? K .DEFAULT_UPPERBODY_NORMALIZED_TIME;
          // Upper body exists only when an aim matrix is present and names an upper-body
          // animation.
          hasUpperBody = upperBody != null;
        } else {
          aim = false;
          hasUpperBody = false;
        }
        // Movement and jump references are read directly, without the presence check used for aim.
        // unit comes from the north move units alone.
        MovementMatrix movement_matrix = sm .ReferenceValue <MovementMatrix> ( version .SETUP, StateMatrix .Prop_MovementIndex );
        idle = movement_matrix .AnimationNameValue ( version .SETUP, MovementMatrix .Prop_IdleAnimationIndex );
        north = movement_matrix .AnimationNameValue ( version .SETUP, MovementMatrix .Prop_NorthAnimationIndex );
        unit = movement_matrix .FloatValue ( version .SETUP, MovementMatrix .Prop_NorthMoveUnits ) ?? K .DEFAULT_MOVE_UNITS;
        east = movement_matrix .AnimationNameValue ( version .SETUP, MovementMatrix .Prop_EastAnimationIndex );
        south = movement_matrix .AnimationNameValue ( version .SETUP, MovementMatrix .Prop_SouthAnimationIndex );
        west = movement_matrix .AnimationNameValue ( version .SETUP, MovementMatrix .Prop_WestAnimationIndex );
        JumpMatrix jump_matrix = sm .ReferenceValue <JumpMatrix> ( version .SETUP, StateMatrix .Prop_JumpIndex );
        idleJump = jump_matrix .AnimationNameValue ( version .SETUP, JumpMatrix .Prop_StationaryAnimationIndex );
        runningJump = jump_matrix .AnimationNameValue ( version .SETUP, JumpMatrix .Prop_MovingAnimationIndex );

        Utility .DurationToRateSafe ( sm .FloatValue ( version .SETUP, StateMatrix .Prop_ApplyDurationSeconds ) ?? K .DEFAULT_STATE_APPLY_DURATION, out applyWeightRate );
        Utility .DurationToRateSafe ( sm .FloatValue ( version .SETUP, StateMatrix .Prop_ReduceDurationSeconds ) ?? K .DEFAULT_STATE_REDUCE_DURATION, out reduceWeightRate );
      }
      /// <summary>
      /// The angle is measured from aimOffset. A negative difference fills the up pair, x with y
      /// set to 1; a positive one fills the down pair, z with w set to 1. For example, aimOffset 0,
      /// angle 30 and aimUpDegrees 60 give a difference of -30, so x=0.5, y=1 and z=w=0. Past the
      /// limit, or with a limit of 0, the fraction is 1. Exactly at the offset, all four are 0.
      /// Returns aim, so true can come with an all-zero vector.
      /// </summary>
      public bool GetAimTimeWeight ( float angle, out Vector4 timeWeightUpXYDownZW ) {
        if ( !aim || ( angle = aimOffset - angle ) == 0 ) {
          timeWeightUpXYDownZW .x = 0;
          timeWeightUpXYDownZW .y = 0;
          timeWeightUpXYDownZW .z = 0;
          timeWeightUpXYDownZW .w = 0;
        } else if ( angle < 0 ) {
          if ( aimUpDegrees == 0 || ( angle = -angle ) >= aimUpDegrees )
            timeWeightUpXYDownZW .x = 1;
          else
            timeWeightUpXYDownZW .x = angle / aimUpDegrees;
          timeWeightUpXYDownZW .y = 1;
          timeWeightUpXYDownZW .z = 0;
          timeWeightUpXYDownZW .w = 0;
        } else {
          timeWeightUpXYDownZW .x = 0;
          timeWeightUpXYDownZW .y = 0;
          if ( aimDownDegrees == 0 || angle >= aimDownDegrees )
            timeWeightUpXYDownZW .z = 1;
          else
            timeWeightUpXYDownZW .z = angle / aimDownDegrees;
          timeWeightUpXYDownZW .w = 1;
        }
        return aim;
      }
      internal StateContext CreateContext ( GroupContext group, ref CreationContext create, State state ) {
        return new StateContext ( group, this, ref create, state );
      }
      /// <summary>
      /// Passes a fallback context through to StateContext; GroupContext uses this for run, with
      /// walk as the fallback.
      /// </summary>
      internal StateContext CreateContext ( GroupContext group, ref CreationContext create, State state, StateContext fallback ) {
        return new StateContext ( group, this, ref create, state, fallback );
      }
    }
}
