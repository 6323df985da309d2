/*
 * Builds an immutable per-group animation configuration from a GroupMatrix by resolving its
 * inherited values against the setup held in the version. Blend durations become per-second rates
 * and animation indexes become names. The crouch, stand and sprint state references each become a
 * StateConfiguration. The indexer then selects one of these by State, and CreateContext hands the
 * configuration to a new GroupContext.
 */
using UnityEngine;

namespace Facepunch.Movement
{
    public sealed class GroupConfiguration
    {
        public readonly string name;
        public readonly StateConfiguration crouch;
        public readonly StateConfiguration run;
        public readonly StateConfiguration walk;
        public readonly string fall;
        public readonly string attack;
        public readonly string reload;
        public readonly string readyAttack;
        public readonly float applyWeightRate;
        public readonly float reduceWeightRate;
        public readonly float applyUpperRate;
        public readonly float reduceUpperRate;
        internal readonly ConfigurationVersion version;

        internal GroupConfiguration(ConfigurationVersion version, GroupMatrix gm)
        {
            this.name = gm.name;
            this.version = version;
            
            // An unresolved duration falls back to its K default before conversion.
            // DurationToRateSafe turns zero into an instant (infinite) rate and infinity into
            // zero.
            Utility.DurationToRateSafe(gm.FloatValue(version.SETUP, GroupMatrix.Prop_ApplyDuration).GetValueOrDefault(K.DEFAULT_GROUP_APPLY_DURATION), out applyWeightRate);
            Utility.DurationToRateSafe(gm.FloatValue(version.SETUP, GroupMatrix.Prop_ReduceDuration).GetValueOrDefault(K.DEFAULT_GROUP_REDUCE_DURATION), out reduceWeightRate);
            Utility.DurationToRateSafe(gm.FloatValue(version.SETUP, GroupMatrix.Prop_UpperBodyApplyDuration).GetValueOrDefault(K.DEFAULT_UPPERBODY_APPLY_DURATION), out applyUpperRate);
            Utility.DurationToRateSafe(gm.FloatValue(version.SETUP, GroupMatrix.Prop_UpperBodyReduceDuration).GetValueOrDefault(K.DEFAULT_UPPERBODY_REDUCE_DURATION), out reduceUpperRate);
            // Unset or empty animation entries come back as null.
            this.fall = gm.AnimationNameValue(version.SETUP, GroupMatrix.Prop_FallAnimationIndex);
            this.attack = gm.AnimationNameValue(version.SETUP, GroupMatrix.Prop_AttackAnimationIndex);
            this.reload = gm.AnimationNameValue(version.SETUP, GroupMatrix.Prop_ReloadAnimationIndex);
            this.readyAttack = gm.AnimationNameValue(version.SETUP, GroupMatrix.Prop_ReadyAttackAnimationIndex);
            // The loop index is passed as the GroupMatrix prop number, so only indexes equal to
            // the three state props do anything. This relies on those props being below
            // K.STATE_COUNT. Stand feeds walk and Sprint feeds run.
            for (int index = 0; index < K.STATE_COUNT; ++index)
            {
                switch (index)
                {
                    case GroupMatrix.Prop_CrouchStateIndex:
                        this.crouch = new StateConfiguration(version, gm.ReferenceValue<StateMatrix>(version.SETUP, index));
                        continue;
                    case GroupMatrix.Prop_StandStateIndex:
                        this.walk = new StateConfiguration(version, gm.ReferenceValue<StateMatrix>(version.SETUP, index));
                        continue;
                    case GroupMatrix.Prop_SprintStateIndex:
                        this.run = new StateConfiguration(version, gm.ReferenceValue<StateMatrix>(version.SETUP, index));
                        continue;
                    default:
                        continue;
                }
            }
        }

        public StateConfiguration this[State state]
        {
            get
            {
                // States other than Walk, Run and Crouch have no configuration and yield null.
                switch (state)
                {
                    case State.Walk:
                        return this.walk;
                    case State.Run:
                        return this.run;
                    case State.Crouch:
                        return this.crouch;
                    default:
                        return null;
                }
            }
        }

        internal GroupContext CreateContext(ref CreationContext create, int group)
        {
            return new GroupContext(this, ref create, group);
        }
    }
}
