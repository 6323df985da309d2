/*
 * Turns a MovementAnimationSetup, reached through a ConfigurationVersion, into read-only runtime
 * settings. The constructor copies the setup's global values and converts its fade durations with
 * Utility.DurationToRateSafe. It then builds one GroupConfiguration per group matrix from the same
 * version. The version is kept so isStale can report when the setup it came from has been flagged
 * STALE. OffsetTime and GroupIndex then work against these frozen values.
 */
using System;
using UnityEngine;

namespace Facepunch.Movement
{
    public sealed class Configuration
    {
      /// <summary>
      /// Copied once in the constructor, so later edits to the setup only appear in a newly built
      /// Configuration.
      /// </summary>
      public readonly float
            runSpeed,

            northOffset,
            eastOffset,
            southOffset,
            westOffset,

            jumpTimeScale,
            jumpFadeInRate,
            jumpFadeOutRate,

            moveFadeInRate,
            moveFadeOutRate,

            maxTurnSpeed,
            minMoveSpeed,
            maxTimeBetweenTurns;

  [ NonSerialized ]
      internal readonly ConfigurationVersion version;
      public bool isStale {
        get {
          return version .STALE;
        }
      }
      public readonly int groupCount;
      public readonly GroupConfiguration [ ] groups;
      /// <summary>
      /// Shifts one normalized time into four per-direction times in [0,1). A positive offset adds:
      /// t=0.2 with a south offset of 0.5 gives 0.7. A negative offset runs backwards: t=0.25 with
      /// -0.5 gives 1-0.75+10=10.25, which wraps to 0.25. The added 10 is a whole number, so it
      /// does not change the wrapped result.
      /// </summary>
      public void OffsetTime ( float normalizedTime,  out Vector4 nesw ) {
        if ( northOffset < 0 )
          nesw .x = Mathf .Repeat ( ( 1 - ( normalizedTime - northOffset ) ) + 10, 1 );
        else
          nesw .x = Mathf .Repeat ( normalizedTime + northOffset, 1 );
        if ( eastOffset < 0)
          nesw .y = Mathf .Repeat ( 1 - ( normalizedTime - eastOffset ) + 10, 1 );
        else
          nesw .y = Mathf .Repeat ( normalizedTime + eastOffset, 1 );
        if ( southOffset < 0 )
          nesw .z = Mathf .Repeat ( 1 - ( normalizedTime - southOffset ) + 10, 1 );
        else
          nesw .z = Mathf .Repeat ( normalizedTime + southOffset, 1 );
        if ( westOffset < 0 )
          nesw .w = Mathf .Repeat ( 1 - ( normalizedTime - westOffset ) + 10, 1 );
        else
          nesw .w = Mathf .Repeat ( normalizedTime + westOffset, 1 );
      }
      internal Configuration ( ConfigurationVersion version ) {
        this .version = version;
        // One entry per group matrix, in the same order, so a group's index here matches its
        // matrix index in the setup.
        GroupConfiguration [ ] groups = new GroupConfiguration [ version .SETUP .groupMatrices .Length ];
        int I = 0;
        for ( int i = 0; i < version .SETUP.groupMatrices.Length; ++i) {
          GroupMatrix gm = version .SETUP .groupMatrices [ i ];
          GroupConfiguration group = new GroupConfiguration ( version, gm );
          groups [ I++ ] = group;
        }
        Array.Resize (ref groups, I);
        Utility .DurationToRateSafe ( version .SETUP .jumpFadeInDuration, out jumpFadeInRate );
        Utility .DurationToRateSafe ( version .SETUP.jumpFadeOutDuration, out jumpFadeOutRate );
        jumpTimeScale = version .SETUP.jumpTimeScale;
        maxTurnSpeed = version .SETUP.maxTurnSpeed;
        maxTimeBetweenTurns = version .SETUP.maxTimeBetweenTurns;
        minMoveSpeed = version .SETUP .minMoveSpeed;
        Utility .DurationToRateSafe ( version .SETUP .moveFadeInDuration, out moveFadeInRate );
        Utility .DurationToRateSafe ( version .SETUP .moveFadeOutDuration, out moveFadeOutRate );
        northOffset = version .SETUP.northOffset;
        southOffset = version .SETUP.southOffset;
        westOffset = version .SETUP .westOffset;
        eastOffset = version .SETUP.eastOffset;
        runSpeed = version .SETUP.runSpeed;
        this .groups = groups;
        groupCount = groups.Length;
      }
      /// <summary>
      /// Linear search by exact name that returns the first matching index, or null when no group
      /// has that name.
      /// </summary>
      public int? GroupIndex ( string name ) {
        for ( int a = 0; a < groupCount; ++a) {
          if ( groups [ a ].name == name )
            return a;
        }
        return null;
      }
    }
}
