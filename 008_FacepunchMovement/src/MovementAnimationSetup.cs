/*
 * Asset that stores the whole movement animation setup: serialized arrays of matrices plus global
 * movement and jump settings, with attributes driving how the inspector shows them. Runtime code
 * reads it through the configuration property or CreateSampler, and both call BuildConfiguration
 * first. That method creates a new ConfigurationVersion and a fresh Configuration on every call
 * until the game is playing. After that it keeps the one built in play mode. OnDestroy calls
 * ConfigurationVersion.Decrement for this asset.
 */
using System;
using UnityEngine;
using Facepunch.Movement;

public sealed class MovementAnimationSetup : ScriptableObject
{
  /// <summary>
  /// Animation index fields elsewhere, such as GroupMatrix.fall, hold positions in this array, so
  /// reordering or removing names changes what they point at.
  /// </summary>
  [SETUP_MEMBER ( KIND .ANIMATION_INDEX, "Animation Names", "These are used to index animations. Assign them here and they will be available as options elsewhere" )]
  [SerializeField]
  [MEMBER_ARRAY ( KIND .ANIMATION_INDEX, "Clips", "List all animation clips" )]
  internal string [ ] animationNames;
  [SerializeField]
  [MEMBER_ARRAY ( KIND .AIM_MATRIX, "Aiming", "Configure aiming configurations" )]
  internal AimMatrix [ ] aimMatrices;
  [SerializeField]
  [MEMBER_ARRAY ( KIND .JUMP_MATRIX, "Jumping", "Configure jump configurations" )]
  internal JumpMatrix [ ] jumpMatrices;
  [SerializeField]
  [MEMBER_ARRAY ( KIND .MOVEMENT_MATRIX, "Movement", "Configure movement configuraitons" )]
  internal MovementMatrix [ ] movementMatrices;
  [SerializeField]
  [MEMBER_ARRAY ( KIND .STATE_MATRIX, "States", "Configure states" )]
  internal StateMatrix[] stateMatrices;
  [SerializeField]
  [MEMBER_ARRAY ( KIND .GROUP_MATRIX, "Groups", "Configure group configurations" )]
  internal GroupMatrix [ ] groupMatrices;
  [SerializeField]
  [HideInInspector]
  internal GroupConfiguration
        @default,
        unarmed,
        aiming,
        fire;
  [SerializeField]
  [SETUP_MEMBER ( KIND .MOVEMENT_MATRIX, "Run Speed", "How fast something needs to be going to be running (units per sec)" )]
  internal float runSpeed = K.DEFAULT_MOVEMENT_RUNSPEED;
  /// <summary>
  /// Added to the normalized time by Configuration.OffsetTime. With south and west at 0.5, t=0.2
  /// plays north and east at 0.2 and south and west at 0.7.
  /// </summary>
  [SerializeField]
  [SETUP_MEMBER ( KIND .MOVEMENT_MATRIX, "North Offset", "Percent in total time to offset all north animations" )]
  internal float northOffset;
  [SerializeField]
  [SETUP_MEMBER ( KIND .MOVEMENT_MATRIX, "South Offset", "Percent in total time to offset all north animations" )]
  internal float southOffset = .5f;
  [SerializeField]
  [SETUP_MEMBER ( KIND .MOVEMENT_MATRIX, "West Offset", "Percent in total time to offset all north animations" )]
  internal float westOffset = .5f;
  [SerializeField]
  [SETUP_MEMBER ( KIND .MOVEMENT_MATRIX, "East Offset", "Percent in total time to offset all north animations" )]
  internal float eastOffset;
  [SerializeField]
  [SETUP_MEMBER ( KIND .JUMP_MATRIX, "Timescale", "The time scale to play jump animations at" )]
  internal float jumpTimeScale = K.DEFAULT_JUMP_TIMESCALE;
  /// <summary>
  /// Converted to a rate when the Configuration is built, and shared by all jump animations.
  /// </summary>
  [SerializeField]
  [SETUP_MEMBER ( KIND .JUMP_MATRIX, "Fade In", "the value in jump is ignored currently and this is used for all jump animations" )]
  internal float jumpFadeInDuration = K.DEFAULT_JUMP_APPLY_DURATION;
  [SerializeField]
  [SETUP_MEMBER ( KIND .JUMP_MATRIX, "Fade Out", "the value in jump is ignored currently and this is used for all jump animations" )]
  internal float jumpFadeOutDuration = K.DEFAULT_JUMP_REDUCE_DURATION;
  [SerializeField]
  [SETUP_MEMBER ( KIND .MOVEMENT_MATRIX, "Idle Fade Out", "maximum amount of seconds to take while going from idle to any direction" )]
  internal float moveFadeInDuration = .1f;
  [SerializeField]
  [SETUP_MEMBER ( KIND .MOVEMENT_MATRIX, "Idle Fade In", "maximum amount of seconds to take while going from any direction to idle" )]
  internal float moveFadeOutDuration = .2f;
  [SerializeField]
  [SETUP_MEMBER ( KIND .MOVEMENT_MATRIX, "Max Dir. Turn Rate", "the max rate in degrees per second that animation is allowed to blend between directional animations" )]
  internal float maxTurnSpeed = K.DEFAULT_MOVEMENT_MAX_TURN_DEGREES_PER_SECOND;
  [SerializeField]
  [SETUP_MEMBER ( KIND .MOVEMENT_MATRIX, "Minimum Speed", "when the character is moving lower than this speed it will be considered idle" )]
  internal float minMoveSpeed = K.DEFAULT_MOVEMENT_MINIMAL_SPEED;
  [SerializeField]
  [SETUP_MEMBER ( KIND .MOVEMENT_MATRIX, "Max Dir. Idle Duration", "the character will not stay at a direction animation when speed is lower than Minimum Speed any longer than this value" )]
  internal float maxTimeBetweenTurns = K.DEFAULT_MOVEMENT_MAX_TURN_TIME_BETWEEN_TURN;
  /// <summary>
  /// Becomes true once a build has run while Application.isPlaying; after that the cached result is
  /// reused.
  /// </summary>
  [System.NonSerialized]
  internal bool _ingame;
  [System.NonSerialized]
  internal bool _ingame_failure;
  [System.NonSerialized]
  internal Configuration _ingame_conf;
  [NonSerialized]
  internal ConfigurationVersion currentVersion;
  /// <summary>
  /// In edit mode every call rebuilds, so inspector edits are picked up; in play mode only the
  /// first call builds. A failure is logged and remembered, and once in play mode it is not
  /// retried. After a failure _ingame_conf keeps its earlier value, but callers see false.
  /// </summary>
  bool BuildConfiguration() {
    if ( !_ingame ) {
      ConfigurationVersion version = ConfigurationVersion.Increment(this);
      try {
        _ingame_conf = new Configuration ( version );
        _ingame_failure = false;
      } catch ( Exception e ) {
        Debug.LogException ( e );
        _ingame_failure = true;
      }
      // Set after the attempt, so an edit-mode build never marks itself as cached.
      _ingame = Application .isPlaying;
    }
    return !_ingame_failure;
  }
  void OnDestroy() {
    ConfigurationVersion .Decrement ( this, true );
  }
  public Configuration configuration {
    get {
      if ( !BuildConfiguration () )
        return null;
      return _ingame_conf;
    }
  }
  /// <summary>
  /// Returns false with a null sampler when animation is null, when the configuration failed to
  /// build, or when the Sampler constructor throws. In that last case the exception is logged, not
  /// rethrown.
  /// </summary>
  public bool CreateSampler ( Animation animation,  out Sampler sampler ) {
    if ( animation == null || !BuildConfiguration () ) {
      sampler = null;
      return false;
    }
    try {
      sampler = new Sampler ( _ingame_conf, animation );
      return true;
    } catch ( Exception e ) {
      Debug .LogException ( e );
      sampler = null;
      return false;
    }
  }
}
