/*
 * Binds one state of one group to the actual AnimationStates on a Unity Animation and holds that
 * state's blend weights. The constructor looks up each role's clip by name from the
 * StateConfiguration. When the name is empty or absent, it falls back to another context's clip.
 * It then sets wrap mode, blend mode, layer and speed for each role. Aiming is enabled only when
 * both aim clips resolve, and the upper body only when aiming is enabled and its clip resolves.
 * The weight fields are left at zero by the constructor.
 */
using UnityEngine;

namespace Facepunch.Movement
{
    public sealed class StateContext
    {
        public AnimationState north;
        public AnimationState east;
        public AnimationState south;
        public AnimationState west;
        public AnimationState idle;
        public AnimationState idleJump;
        public AnimationState runningJump;
        public Weights normalizedWeights;
        public float normalizedNESWWeight;
        public float normalizedRunningJumpWeight;
        public float normalizedIdleJumpWeight;
        public Vector4 aimCalculation;
        public float upperBodyCalculation;
        private bool canAim;
        public AnimationState aimUp;
        public AnimationState aimDown;
        public AnimationState upperBody;
        public bool hasUpperBody;
        public GroupContext group;
        public float weight;
        public float normalizedWeight;
        public float aimWeight;
        public float normalizedAimWeight;
        public float upperBodyWeight;
        public float normalizedUpperBodyWeight;
        public readonly State state;
        public readonly StateConfiguration configuration;
        /// <summary>
        /// Empty instance with every clip null, used when no fallback is given, so a missing name
        /// then fails instead of borrowing a clip.
        /// </summary>
        private static readonly StateContext none = new StateContext();

        public bool aim
        {
            get
            {
                return this.canAim;
            }
        }

        /// <summary>
        /// True when there is no configuration or when its version is marked stale; the shared none
        /// instance is always stale.
        /// </summary>
        public bool isStale
        {
            get
            {
                if (this.configuration == null)
                    return true;
                return this.configuration.version.STALE;
            }
        }

        private StateContext()
        {
        }

        /// <summary>
        /// Uses the empty none instance as fallback, so a role resolves only if its own name finds
        /// a clip on the animation.
        /// </summary>
        internal StateContext(GroupContext group, StateConfiguration configuration, ref CreationContext create, State state)
            : this(group, configuration, ref create, state, StateContext.none)
        {
            this.configuration = configuration;
        }

        internal StateContext(GroupContext group, StateConfiguration configuration, ref CreationContext create, State state, StateContext fallback)
        {
            this.configuration = configuration;
            this.state = state;
            this.group = group;
            Animation animation = create.animation;
            // A null fallback is replaced by none, so the fallback reads below can't throw.
            fallback = fallback ?? StateContext.none;
            if (StateContext.Fill(out this.north, animation, configuration.north, fallback.north, group.group, state, Role.North))
            {
                this.north.wrapMode = WrapMode.Loop;
                this.north.layer = K.SETUP_LAYER_MOVE_N;
                this.north.blendMode = AnimationBlendMode.Blend;
                // Speed 0 stops Unity from advancing the clip by itself, so its time stays
                // wherever it is set.
                this.north.speed = 0.0f;
            }
            if (StateContext.Fill(out this.east, animation, configuration.east, fallback.east, group.group, state, Role.East))
            {
                this.east.wrapMode = WrapMode.Loop;
                this.east.layer = K.SETUP_LAYER_MOVE_E;
                this.east.blendMode = AnimationBlendMode.Blend;
                this.east.speed = 0.0f;
            }
            if (StateContext.Fill(out this.south, animation, configuration.south, fallback.south, group.group, state, Role.South))
            {
                this.south.wrapMode = WrapMode.Loop;
                this.south.layer = K.SETUP_LAYER_MOVE_S;
                this.south.blendMode = AnimationBlendMode.Blend;
                this.south.speed = 0.0f;
            }
            if (StateContext.Fill(out this.west, animation, configuration.west, fallback.west, group.group, state, Role.West))
            {
                this.west.wrapMode = WrapMode.Loop;
                this.west.layer = K.SETUP_LAYER_MOVE_W;
                this.west.blendMode = AnimationBlendMode.Blend;
                this.west.speed = 0.0f;
            }
            if (StateContext.Fill(out this.idle, animation, configuration.idle, fallback.idle, group.group, state, Role.Idle))
            {
                this.idle.wrapMode = WrapMode.Loop;
                this.idle.blendMode = AnimationBlendMode.Blend;
                // These are setup layers, which CreationContext.Solidify maps onto shared runtime
                // layers.
                this.idle.layer = K.SETUP_LAYER_IDLE;
            }
            if (StateContext.Fill(out this.idleJump, animation, configuration.idleJump, fallback.idleJump, group.group, state, Role.IdleJump))
            {
                // Jumps play back and forth instead of looping.
                this.idleJump.wrapMode = WrapMode.PingPong;
                this.idleJump.blendMode = AnimationBlendMode.Blend;
                this.idleJump.layer = K.SETUP_LAYER_IDLE_JUMP;
            }
            if (StateContext.Fill(out this.runningJump, animation, configuration.runningJump, fallback.runningJump, group.group, state, Role.RunningJump))
            {
                this.runningJump.wrapMode = WrapMode.PingPong;
                this.runningJump.blendMode = AnimationBlendMode.Blend;
                this.runningJump.layer = K.SETUP_LAYER_RUNNING_JUMP;
            }
            // The assignment sits inside the condition: canAim takes the configured flag and is
            // cleared below if either aim clip is missing.
            if (this.canAim = configuration.aim)
            {
                if (!StateContext.Fill(out this.aimUp, animation, configuration.aimUp, fallback.aimUp, group.group, state, Role.AimUp))
                {
                    Debug.LogError(group.ToString() + "." + state + " will not aim due to missing aimUp ( aimDown may be missing as well )");
                    this.canAim = false;
                }
                else if (!Fill(out this.aimDown, animation, configuration.aimDown, fallback.aimDown, group.group, state, Role.AimDown))
                {
                    Debug.LogError(group.ToString() + "." + state + " will not aim due to missing aimDown ( aimUp however is not missing )");
                    // aimUp is cleared so a half-resolved aim pair is not left behind; aimDown is
                    // already null.
                    this.aimUp = null;
                    this.canAim = false;
                }
                else
                {
                    // The upper body is tried only when both aim clips resolved; otherwise
                    // hasUpperBody stays false.
                    if (configuration.hasUpperBody)
                    {
                        if (!StateContext.Fill(out this.upperBody, animation, configuration.upperBody, fallback.upperBody, group.group, state, Role.UpperBody))
                        {
                            Debug.LogError(group.ToString() + "." + state + " will not use upper body due to missing upperBody");
                            this.hasUpperBody = false;
                        }
                        else
                        {
                            this.upperBody.layer = K.SETUP_LAYER_UPPER_BODY;
                            this.upperBody.wrapMode = WrapMode.PingPong;
                            // Upper body and aim clips are additive, so they layer over the
                            // blended movement, and they are frozen at speed 0. The upper body
                            // starts at its configured normalized time.
                            this.upperBody.blendMode = AnimationBlendMode.Additive;
                            this.upperBody.speed = 0.0f;
                            this.upperBody.normalizedTime = configuration.upperBodyNormalizedTime;
                            this.hasUpperBody = true;
                        }
                    }
                    this.aimUp.wrapMode = WrapMode.PingPong;
                    this.aimDown.wrapMode = WrapMode.PingPong;
                    this.aimUp.blendMode = AnimationBlendMode.Additive;
                    this.aimDown.blendMode = AnimationBlendMode.Additive;
                    this.aimUp.speed = 0.0f;
                    this.aimDown.speed = 0.0f;
                    this.aimUp.layer = K.SETUP_LAYER_AIM_UP;
                    this.aimDown.layer = K.SETUP_LAYER_AIM_DN;
                }
            }
        }

        /// <summary>
        /// Resolves one role. An empty name takes the fallback, and a name that doesn't exist on
        /// the animation takes the fallback with a warning. With no fallback, either case logs an
        /// error and leaves member null. Returns true whenever member ends up non-null. Example:
        /// name "x" absent and fallback null gives false and a null member.
        /// </summary>
        private static bool Fill(out AnimationState member, Animation animation, string name, AnimationState fallback, int group, State state, Role heading)
        {
            if (name == null || name.Length == 0)
            {
                if (fallback != null)
                {
                    member = fallback;
                }
                else
                {
                    Debug.LogError(string.Format("{0}.{1}.{2} is missing, there was no fallback.", group, state, heading));
                    member = null;
                    return false;
                }
            }
            else if ((member = animation[name]) == null)
            {
                if (fallback != null)
                {
                    // The fallback is used as is, even though it may come from another state's
                    // context.
                    Debug.LogWarning(string.Format("{0}.{1}.{2} did not use \"{3}\" because it does not exist on {4}\r\n \"{5}\" will be used as fallback ensure \"{5}\" is only used with {1}.{2}", group, state, heading, name, animation, fallback.name), animation);
                    member = fallback;
                }
                else
                {
                    Debug.LogError(string.Format("{0}.{1}.{2} is missing. \"{3}\" is not a existing animation state on {4}", group, state, heading, name, animation), animation);
                    member = null;
                    return false;
                }
            }
            return true;
        }
    }
}
