/*
 * Defines the movement code's shared enums and a static class of integer layer indices and float
 * default values; none of it holds state or runs logic.
 */
namespace Facepunch.Movement
{
  /// <summary>
  /// STATE_COUNT in K is 3, matching these three members, so adding a state means changing that
  /// constant too.
  /// </summary>
  public enum State { Crouch, Walk, Run }

  public enum Role { Idle, North, East, South, West, AimUp, AimDown, UpperBody, IdleJump, RunningJump }

  /// <summary>
  /// The byte base type keeps each tag to one byte; members take the values 0 (NAME) through 8
  /// (GROUP_MATRIX) in declaration order.
  /// </summary>
  enum KIND : byte { NAME, PARENT, FLOAT, ANIMATION_INDEX, AIM_MATRIX, JUMP_MATRIX, MOVEMENT_MATRIX, STATE_MATRIX, GROUP_MATRIX }

  public static class K
  {
    /// <summary>
    /// The numbers start at 1 and do not follow Role order at the end: Role.UpperBody is the eighth
    /// role but gets 10, while IdleJump and RunningJump get 8 and 9.
    /// </summary>
    public const int SETUP_LAYER_IDLE = 1;
    public const int SETUP_LAYER_MOVE_N = 2;
    public const int SETUP_LAYER_MOVE_E = 3;
    public const int SETUP_LAYER_MOVE_S = 4;
    public const int SETUP_LAYER_MOVE_W = 5;
    public const int SETUP_LAYER_AIM_UP = 6;
    public const int SETUP_LAYER_AIM_DN = 7;
    public const int SETUP_LAYER_IDLE_JUMP = 8;
    public const int SETUP_LAYER_RUNNING_JUMP = 9;
    public const int SETUP_LAYER_UPPER_BODY = 10;

    public const int LAYER_UPPER_AIMING = 1;
    public const int LAYER_UPPER_IDLE = 2;

    public const int LAYER_MOVEMENT_EW = 3;
    public const int LAYER_MOVEMENT_NS = 4; 
    public const int LAYER_IDLE = 5;
    
    /// <summary>
    /// Shares the value 1 with LAYER_UPPER_AIMING.
    /// </summary>
    public const int LAYER_UPPER_BODY_EVENT = 1;

    /// <summary>
    /// The ranks count downward and equal LAYER_IDLE, LAYER_MOVEMENT_NS and LAYER_MOVEMENT_EW in
    /// that order.
    /// </summary>
    public const int LAYER_RANK_1 = 5;
    public const int LAYER_RANK_2 = 4;
    public const int LAYER_RANK_3 = 3;

    public const int STATE_COUNT = 3;

    public const float DEFAULT_MOVE_UNITS = 2f;

    public const float DEFAULT_STATE_APPLY_DURATION = 0.2f;
    public const float DEFAULT_STATE_REDUCE_DURATION = 0.2f;
    public const float DEFAULT_GROUP_APPLY_DURATION = 0.2f;
    public const float DEFAULT_GROUP_REDUCE_DURATION = 0.2f;
    public const float DEFAULT_UPPERBODY_APPLY_DURATION = 0.2f;
    public const float DEFAULT_UPPERBODY_REDUCE_DURATION = 0.2f;
    public const float DEFAULT_AIM_UP_DEGREES = 90;
    public const float DEFAULT_AIM_DOWN_DEGREES = 90;
    public const float DEFAULT_AIM_OFFSET_DEGREES = 0;
    public const float DEFAULT_UPPERBODY_NORMALIZED_TIME = 1;
    public const float DEFAULT_JUMP_APPLY_DURATION = 0.15f;
    public const float DEFAULT_JUMP_REDUCE_DURATION = 0.1f;

    public const float DEFAULT_MOVEMENT_APPLY_RATE = 10;
    public const float DEFAULT_MOVEMENT_REDUCE_RATE = 5;
    /// <summary>
    /// Evaluated at compile time as 1 / 0.15 ≈ 6.667, the reciprocal of
    /// DEFAULT_JUMP_APPLY_DURATION.
    /// </summary>
    public const float DEFAULT_JUMP_APPLY_RATE = 1 /  0.15f;
    public const float DEFAULT_JUMP_REDUCE_RATE = 10;
    public const float DEFAULT_JUMP_TIMESCALE = 0.2f;

    public const float DEFAULT_MOVEMENT_OFFSET_NORTH = 0;
    public const float DEFAULT_MOVEMENT_OFFSET_EAST = 0;
    public const float DEFAULT_MOVEMENT_OFFSET_SOUTH = 0;
    public const float DEFAULT_MOVEMENT_OFFSET_WEST = 0;
    public const float DEFAULT_MOVEMENT_RUNSPEED = 4.5f;
    public const float DEFAULT_MOVEMENT_MAX_TURN_DEGREES_PER_SECOND = 540;
    public const float DEFAULT_MOVEMENT_MINIMAL_SPEED = 0.01f;
    public const float DEFAULT_MOVEMENT_MAX_TURN_TIME_BETWEEN_TURN = 0.3f;

    public const float AIM_REDUCE_RATE_FOR_NO_AIM_GROUP = 10f;
  }
}
