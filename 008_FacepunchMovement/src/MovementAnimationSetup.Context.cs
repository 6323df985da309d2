/*
 * Runtime structures built from a GroupConfiguration while a sampler is created. GroupContext
 * creates its walk, run and crouch StateContexts and resolves the fall and event animations by
 * name through create.animation. It then registers every state's directional, aim, jump and
 * upper-body animations with create.AddSlot. AnimationSample and CreationData are plain holders
 * that index slots and samples by position or by AnimationState. The nested enumerator walks the
 * three state contexts, so the registration loop treats them alike.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Facepunch.Movement
{
    public sealed class AnimationSample
    {
      public AnimationState anim;
      public StateSlot[] slots;
      public StateSlot this[int i] {
        get {
          return slots[i];
        }
      }
      public int winner;
      public float weight;
      public int count;
    }

    public struct CreationData
    {
      public Dictionary<AnimationState, AnimationSample> sampleByAnimationState;
      public AnimationSample[] samples;
      public AnimationSample this[int i] {
        get {
          return samples[i];
        }
      }
      /// <summary>
      /// Dictionary lookup, so a state with no sample throws KeyNotFoundException rather than
      /// returning null.
      /// </summary>
      public AnimationSample this[AnimationState state] {
        get {
          return sampleByAnimationState[state];
        }
      }
      public int count;
    }

    public sealed class GroupContext : IEnumerable<StateContext>
    {
      /// <summary>
      /// True when there is no configuration, or when the version it was built from is flagged
      /// STALE.
      /// </summary>
      public bool isStale {
        get {
          return configuration == null || configuration.version.STALE;
        }
      }
      public StateContext run;
      public StateContext walk;
      public StateContext crouch;
      public readonly int group;
      public Sampler sampler;
      public AnimationState
            fall,
            idleJump,
            runningJump,
            attackAnimationState,
            reloadAnimationState,
            readyAttackAnimationState;
      public bool attackExists,
                  reloadExists,
                  readyAttackExists;
      public float sumWeight,
                   sumAimWeight,
                   sumUpperBodyWeight,
                   weight,
                   normalizedWeight,
                   normalizedAimWeight,
                   normalizedUpperBodyWeight;
      public readonly GroupConfiguration configuration;
      /// <summary>
      /// Returns the exists flag for the event and always writes the stored AnimationState, which
      /// can be null when the flag is false. Any other GroupEvent value throws
      /// NotImplementedException naming that value.
      /// </summary>
      public bool GetEvent ( GroupEvent GroupEvent,  out AnimationState animationState ) {
        switch ( GroupEvent ) {
        case GroupEvent.Attack:
          animationState = attackAnimationState;
          return attackExists;
        case GroupEvent.ReadyAttack:
          animationState = readyAttackAnimationState;
          return readyAttackExists;
        case GroupEvent.Reload:
          animationState = reloadAnimationState;
          return reloadExists;
        default:
          throw new NotImplementedException (
             GroupEvent +
             ""
          );
        }
      }
      /// <summary>
      /// Maps the three handled states to their contexts; any other State gives null.
      /// </summary>
      public StateContext GetStateContext ( State state ) {
        switch ( state ) {
        case State.Crouch:
          return crouch;
        case State.Run:
          return run;
        case State.Walk:
          return walk;
        default:
          return null;
        }
      }
      public Enumerator GetEnumerator() {
        return new Enumerator (this);
      }
      IEnumerator <StateContext> IEnumerable <StateContext>.GetEnumerator() {
        return new Enumerator (this);
      }
      IEnumerator IEnumerable.GetEnumerator() {
        return new Enumerator (this);
      }
      /// <summary>
      /// Order matters here: walk is created first because run receives it as its fallback, and
      /// fall may default to walk.idle.
      /// </summary>
      internal GroupContext ( GroupConfiguration configuration, ref CreationContext create, int group ) {
        sampler = create .sampler;
        this .group = group;
        this .configuration = configuration;
        walk = configuration .walk .CreateContext ( this, ref create, State .Walk );
        run = configuration .run .CreateContext ( this, ref create, State .Run, walk );
        crouch = configuration .crouch .CreateContext ( this, ref create, State .Crouch );
        // Without a fall animation name, the walk idle animation is used for falling.
        if ( !string .IsNullOrEmpty ( configuration .fall ) )
          fall = create .animation [ configuration .fall ];
        else
          fall = walk .idle;
        if ( idleJump == null && runningJump != null )
          idleJump = runningJump;
        if ( runningJump == null && idleJump != null )
          runningJump = idleJump;
        // The flag is first set from whether a name is configured, then cleared if the named
        // animation is not found. A found state is switched to additive blending on the upper-body
        // event layer, so it is added on top of other animations rather than replacing them.
        if ( attackExists = !string .IsNullOrEmpty ( configuration .attack ) ) {
          attackAnimationState = create .animation [ configuration .attack ];
          if ( attackAnimationState != null ) {
            attackAnimationState .blendMode = AnimationBlendMode .Additive;
            attackAnimationState .layer = K .LAYER_UPPER_BODY_EVENT;
          } else {
            attackExists = false;
          }
        }
        if ( reloadExists = !string .IsNullOrEmpty ( configuration .reload ) ) {
          reloadAnimationState = create .animation [ configuration .reload ];
          if ( reloadAnimationState != null ) {
            reloadAnimationState .blendMode = AnimationBlendMode .Additive;
            reloadAnimationState .layer = K .LAYER_UPPER_BODY_EVENT;
          } else {
            reloadExists = false;
          }
        }
        if ( readyAttackExists = !string .IsNullOrEmpty ( configuration .readyAttack ) ) {
          readyAttackAnimationState = create .animation [ configuration .readyAttack ];
          if ( readyAttackAnimationState != null ) {
            readyAttackAnimationState .blendMode = AnimationBlendMode .Additive;
            readyAttackAnimationState .layer = K .LAYER_UPPER_BODY_EVENT;
          } else {
            readyAttackExists = false;
          }
        }
        // Visits run, walk and crouch in that order and skips any null context, giving each state
        // a slot for each of the ten roles.
        foreach ( StateContext state in this ) {
          if ( state != null ) {
            create .AddSlot ( state .idle, state, Role .Idle );
            create .AddSlot ( state .north, state, Role .North );
            create .AddSlot ( state .east, state, Role .East );
            create .AddSlot ( state .south, state, Role .South );
            create .AddSlot ( state .west, state, Role .West );
            create .AddSlot ( state .aimUp, state, Role .AimUp );
            create .AddSlot ( state .aimDown, state, Role .AimDown );
            create .AddSlot ( state .idleJump, state, Role .IdleJump );
            create .AddSlot ( state .runningJump, state, Role .RunningJump );
            create .AddSlot ( state .upperBody, state, Role .UpperBody );
          }
        }
      }
      /// <summary>
      /// Counts down from 4. Each MoveNext decrements first, so Current yields run at 3, walk at 2
      /// and crouch at 1, and MoveNext returns false on reaching 0. Before the first MoveNext and
      /// after the end, Current is null.
      /// </summary>
      public struct Enumerator : IEnumerator <StateContext>
      {
        public StateContext Current {
          get {
            switch ( i ) {
            default:
              return null;
            case 3:
              return group .run;
            case 2:
              return group .walk;
            case 1:
              return group .crouch;
            }
          }
        }
        GroupContext group;
        object IEnumerator.Current {
          get {
            return Current;
          }
        }
        /// <summary>
        /// Rewinds to 4 for another pass, or to 0 when there is no group, so enumeration ends at
        /// once.
        /// </summary>
        public void Reset () {
          if ( group == null )
            i = 0;
          else
            i = 4;
        }
        public bool MoveNext () {
          return --i > 0 && group != null;
        }
        /// <summary>
        /// Dropping the group makes any later MoveNext return false.
        /// </summary>
        public void Dispose () {
          group = null;
          i = 0;
        }
        sbyte i;
        public Enumerator ( GroupContext group ) {
          this .group = group;
          i = group == null ? (sbyte)0 : (sbyte)4;
        }
      }
    }
}
