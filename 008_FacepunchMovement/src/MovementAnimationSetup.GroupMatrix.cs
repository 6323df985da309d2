/*
 * One serializable row of the setup's Groups array. It names a group's crouch, stand and sprint
 * state matrices, its fade durations, and its fall, attack, reload and ready-attack animations.
 * Each field carries a FIELD attribute whose Prop_ constant is the key that RawIndex and RawFloat
 * switch on, so the base class can read a property by number. Integer references and float
 * durations are split between the two methods. An unknown key, or a key of the wrong type, throws
 * KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facepunch.Movement
{
    [ Serializable ]
    [ MATRIX ( KIND .GROUP_MATRIX, "Group Configurations", "All defined group configurations" ) ]
    sealed class GroupMatrix : BaseMatrix
    {
      /// <summary>
      /// Property keys. Each value must match the FIELD attribute on its field and the case in
      /// RawIndex or RawFloat, so adding a property means updating all three.
      /// </summary>
      public const int
          Prop_CrouchStateIndex = 0,
          Prop_StandStateIndex = 1,
          Prop_SprintStateIndex = 2,
          Prop_ApplyDuration = 3,
          Prop_ReduceDuration = 4,
          Prop_UpperBodyApplyDuration = 5,
          Prop_UpperBodyReduceDuration = 6,
          Prop_FallAnimationIndex = 7,
          Prop_AttackAnimationIndex = 8,
          Prop_ReloadAnimationIndex = 9,
          Prop_ReadyAttackAnimationIndex = 10;
      [ FIELD ( KIND .STATE_MATRIX, "Crouch", "State for this group when crouching", Prop_CrouchStateIndex ) ]
      public int crouch;
      [ FIELD ( KIND .STATE_MATRIX, "Standing", "State for this group when standing or walking", Prop_StandStateIndex ) ]
      public int stand;
      [ FIELD ( KIND .STATE_MATRIX, "Sprint", "State for this group when sprinting", Prop_SprintStateIndex ) ]
      public int sprint;
      /// <summary>
      /// Float fields use the FLOAT_DEFAULT constructor, passing a K default in place of a KIND.
      /// </summary>
      [ FIELD ( K .DEFAULT_GROUP_APPLY_DURATION, "Group Apply Sec.", "Max amount of seconds for the group to fade in.", Prop_ApplyDuration ) ]
      public float applyDuration;
      [ FIELD ( K .DEFAULT_GROUP_REDUCE_DURATION, "Group Reduce Sec.", "Max amount of seconds for the group to fade out.", Prop_ReduceDuration ) ]
      public float reduceDuration;
      [ FIELD ( K .DEFAULT_UPPERBODY_APPLY_DURATION, "Upper Apply Sec.", "Max amount of seconds for the upper body ( aiming ) to fade in.", Prop_UpperBodyApplyDuration ) ]
      public float upperApplyDuration;
      [ FIELD ( K .DEFAULT_UPPERBODY_REDUCE_DURATION, "Upper Reduce Sec.", "Max amount of seconds for the upper body ( aiming ) to fade out.", Prop_UpperBodyReduceDuration ) ]
      public float upperReduceDuration;
      [ FIELD ( KIND .ANIMATION_INDEX, "Fall Anim", "The animation to play when falling", Prop_FallAnimationIndex ) ]
      public int fall;
      [ FIELD ( KIND .ANIMATION_INDEX, "Attack Anim", "The animation to play when attacking", Prop_AttackAnimationIndex ) ]
      public int attack;
      [ FIELD ( KIND .ANIMATION_INDEX, "Reload Anim", "The animation to play when reloading", Prop_ReloadAnimationIndex ) ]
      public int reload;
      [ FIELD ( KIND .ANIMATION_INDEX, "Ready Attack Anim", "The animation to play prior to attacking (pulling back a bow, holding back a grenade, ect)", Prop_ReadyAttackAnimationIndex ) ]
      public int readyAttack;
      /// <summary>
      /// Lets the base class find, on a given setup, the array these rows live in.
      /// </summary>
      internal override Array GetArray ( MovementAnimationSetup setup ) {
        return setup.groupMatrices;
      }
      /// <summary>
      /// Covers keys 0-2 and 7-10, the state matrix indices and animation indices. Asking it for a
      /// duration key such as 3 throws.
      /// </summary>
      internal override int RawIndex ( int prop ) {
        switch ( prop ) {
        case Prop_CrouchStateIndex:
          return crouch;
        case Prop_StandStateIndex:
          return stand;
        case Prop_SprintStateIndex:
          return sprint;
        case Prop_FallAnimationIndex:
          return fall;
        case Prop_AttackAnimationIndex:
          return attack;
        case Prop_ReloadAnimationIndex:
          return reload;
        case Prop_ReadyAttackAnimationIndex:
          return readyAttack;
        default:
          throw new KeyNotFoundException();
        }
      }
      /// <summary>
      /// Covers keys 3-6 only, the four fade durations.
      /// </summary>
      internal override float RawFloat ( int prop ) {
        switch ( prop ) {
        case Prop_ApplyDuration:
          return applyDuration;
        case Prop_ReduceDuration:
          return reduceDuration;
        case Prop_UpperBodyApplyDuration:
          return upperApplyDuration;
        case Prop_UpperBodyReduceDuration:
          return upperReduceDuration;
        default:
          throw new KeyNotFoundException();
        }
      }
      /// <summary>
      /// References start at -1, which is not a valid array index, and durations start at positive
      /// infinity, so a fresh row points at nothing until it is edited.
      /// </summary>
      public GroupMatrix() : base ( KIND .GROUP_MATRIX ) {
        crouch = stand = sprint = fall = attack = reload = readyAttack = -1;
        applyDuration = reduceDuration = upperApplyDuration = upperReduceDuration = float .PositiveInfinity;
      }
    }
}
