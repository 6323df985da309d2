/*
 * Records, while state contexts are being built, which animation states are used by which
 * StateContext and in which role, then turns that record into a flat sample list. AddSlot is
 * called any number of times first. Solidify then makes one AnimationSample per distinct
 * AnimationState, carrying every slot registered for it. It also moves each state from its setup
 * layer to the runtime layer it shares with its counterpart.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Facepunch.Movement
{
    public struct CreationContext
    {
        public UnityEngine.Animation animation;
        public Sampler sampler;
        /// <summary>
        /// Keyed by AnimationState, so two roles or contexts using the same clip share one entry
        /// and one list.
        /// </summary>
        public Dictionary<AnimationState, List<StateSlot>> slots;

        public Configuration setup
        {
            get
            {
                return sampler.configuration;
            }
        }

        public CreationContext(UnityEngine.Animation animation, Sampler sampler)
        {
            this.sampler = sampler;
            this.slots = new Dictionary<AnimationState, List<StateSlot>>();
            this.animation = animation;
        }

        public void AddSlot(UnityEngine.AnimationState state, StateContext context, Role heading)
        {
            // A null state is skipped, so it never becomes a sample.
            if (state == null)
                return;
            StateSlot stateSlot = new StateSlot();
            stateSlot.context = context;
            stateSlot.heading = heading;
            List<StateSlot> stateSlotList;
            if (!this.slots.TryGetValue(state, out stateSlotList))
            {
                stateSlotList = new List<StateSlot>();
                this.slots.Add(state, stateSlotList);
            }
            stateSlotList.Add(stateSlot);
        }

        public void Solidify(out CreationData data)
        {
            data.count = this.slots.Count;
            data.sampleByAnimationState = new Dictionary<AnimationState, AnimationSample>(data.count);
            data.samples = new AnimationSample[data.count];
            int index = 0;
            foreach (KeyValuePair<AnimationState, List<StateSlot>> keyValuePair in this.slots)
            {
                AnimationSample animationSample = new AnimationSample();
                animationSample.anim = keyValuePair.Key;
                animationSample.slots = keyValuePair.Value.ToArray();
                // winner starts at -1, outside the range of slot indexes.
                animationSample.winner = -1;
                animationSample.count = animationSample.slots.Length;
                data.sampleByAnimationState.Add(keyValuePair.Key, animationSample);
                data.samples[index++] = animationSample;
            }
            for (int index1 = 0; index1 < data.count; ++index1)
            {
                // Opposite setup layers collapse onto one runtime layer: east and west share
                // LAYER_MOVEMENT_EW, north and south share LAYER_MOVEMENT_NS, and aim up and down
                // share LAYER_UPPER_AIMING. Idle and both jumps go to LAYER_IDLE. Any layer not
                // listed is left as it is. Because dictionary keys are distinct, each
                // AnimationState is remapped once.
                switch (data.samples[index1].anim.layer)
                {
                    case K.SETUP_LAYER_MOVE_E:
                    case K.SETUP_LAYER_MOVE_W:
                        data.samples[index1].anim.layer = K.LAYER_MOVEMENT_EW;
                        continue;
                    case K.SETUP_LAYER_MOVE_N:
                    case K.SETUP_LAYER_MOVE_S:
                        data.samples[index1].anim.layer = K.LAYER_MOVEMENT_NS;
                        continue;
                    case K.SETUP_LAYER_AIM_UP:
                    case K.SETUP_LAYER_AIM_DN:
                        data.samples[index1].anim.layer = K.LAYER_UPPER_AIMING;
                        continue;
                    case K.SETUP_LAYER_UPPER_BODY:
                        data.samples[index1].anim.layer = K.LAYER_UPPER_IDLE;
                        continue;
                    case K.SETUP_LAYER_IDLE:
                    case K.SETUP_LAYER_IDLE_JUMP:
                    case K.SETUP_LAYER_RUNNING_JUMP:
                        data.samples[index1].anim.layer = K.LAYER_IDLE;
                        continue;
                    default:
                        continue;
                }
            }
        }
    }
}
