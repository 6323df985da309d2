/*
 * Checks the movement animation setup, whose matrices refer to clips in animationNames and to
 * parent matrices by index. The configuration resolves those indices and parents into named groups
 * and states with per-second rates. CreateSampler binds the setup to an Animation, and each frame
 * UpdateWeights then SetWeights drive the clip states' weights, times and layers. The constructor
 * builds stand and crouch movement, one jump, one aim, walk/crouch/run states and unarmed/rifle
 * groups, and gives the Animation clips for every name but the last.
 */
using System;
using System.Collections.Generic;
using Facepunch.Movement;
using UnityEngine;
using Xunit;

namespace Facepunch.Tests
{
	public class MovementTests
	{
		/// <summary>
		/// xUnit builds a new class instance per test, so each test gets a fresh setup and
		/// Animation.
		/// </summary>
		readonly MovementAnimationSetup setup = ScriptableObject.CreateInstance<MovementAnimationSetup>();
		readonly Animation animation = new GameObject("character").AddComponent<Animation>();

		public MovementTests()
		{
			// Thirteen names; the loop below adds clips for the first twelve only, so index 12,
			// missing, has no clip.
			setup.animationNames = new[] { "idle", "n", "e", "s", "w", "jump", "up", "down", "upper", "attack", "cidle", "reload", "missing" };
			// crouch inherits stand's four directions through parent 0 and overrides the idle clip
			// with cidle and the north units with 1.
			setup.movementMatrices = new[]
			{
				new MovementMatrix { name = "stand", idle = 0, north = 1, east = 2, south = 3, west = 4, northUnits = 2, eastUnits = 2, southUnits = 2, westUnits = 2 },
				new MovementMatrix { name = "crouch", parent = 0, idle = 10, northUnits = 1 },
			};
			setup.jumpMatrices = new[] { new JumpMatrix { idle = 5, moving = 5 } };
			// Aim points at up, down and upper; the 90 and 60 degree limits shape the aim curve
			// checked in AimCurve.
			setup.aimMatrices = new[] { new AimMatrix { up = 6, down = 7, upDegrees = 90, downDegrees = 60, offsetDegrees = 0, upperBody = 8, upperBodyNormalizedTime = 0.5f } };
			// crouch drops aim with INDEX_NONE and run shortens walk's applyDuration to 0.1 s;
			// both inherit the rest from walk.
			setup.stateMatrices = new[]
			{
				new StateMatrix { name = "walk", movement = 0, jump = 0, aim = 0, applyDuration = 0.2f, reduceDuration = 0.2f },
				new StateMatrix { name = "crouch", parent = 0, movement = 1, aim = BaseMatrix.INDEX_NONE },
				new StateMatrix { name = "run", parent = 0, applyDuration = 0.1f },
			};
			// Group entries of -2 come out null in the configuration; readyAttack points at
			// missing, and rifle inherits from unarmed but names its own reload clip.
			setup.groupMatrices = new[]
			{
				new GroupMatrix { name = "unarmed", crouch = 1, stand = 0, sprint = 2, fall = -2, attack = 9, reload = -2, readyAttack = 12, applyDuration = 0.25f, reduceDuration = 0.25f },
				new GroupMatrix { name = "rifle", parent = 0, reload = 11 },
			};
			// Every clip is 2 s long, which scales the normalized times in the sampler checks.
			for (int i = 0; i < 12; i++)
				animation.AddClip(new AnimationClip { name = setup.animationNames[i], length = 2f }, setup.animationNames[i]);
		}

		Sampler CreateSampler()
		{
			Sampler sampler;
			// CreateSampler reports success through its return value and hands the sampler out.
			Assert.True(setup.CreateSampler(animation, out sampler));
			return sampler;
		}

		[Fact]
		public void ConfigurationInheritsFromParents()
		{
			var conf = setup.configuration;
			// The configuration is built once and cached, so reading it again returns the same
			// object; an unknown group name gives null.
			Assert.Same(conf, setup.configuration);
			Assert.Equal(2, conf.groupCount);
			Assert.Equal(1, conf.GroupIndex("rifle"));
			Assert.Null(conf.GroupIndex("bow"));
			Assert.Equal(10f, conf.moveFadeInRate, 4);
			Assert.Equal(1f / 0.15f, conf.jumpFadeInRate, 4);

			var unarmed = conf.groups[0];
			// Rates are reciprocals of durations: unarmed's 0.25 s gives 4, walk's 0.2 s gives 5
			// and run's 0.1 s gives 10, while run keeps walk's reduce rate of 5.
			Assert.Equal(4f, unarmed.applyWeightRate, 4);
			Assert.Equal(5f, unarmed.reduceUpperRate, 4);
			Assert.Equal("attack", unarmed.attack);
			Assert.Null(unarmed.reload);
			Assert.Null(unarmed.fall);
			var walk = unarmed[State.Walk];
			// walk reads its clip names through the indices, with jump for both idle and running
			// jumps; its unit of 2 comes from the stand matrix's units.
			Assert.Equal(new[] { "idle", "n", "e", "s", "w", "jump", "jump" }, new[] { walk.idle, walk.north, walk.east, walk.south, walk.west, walk.idleJump, walk.runningJump });
			Assert.Equal((2f, 5f, true, "up", "down", 60f, "upper", 0.5f), (walk.unit, walk.applyWeightRate, walk.aim, walk.aimUp, walk.aimDown, walk.aimDownDegrees, walk.upperBody, walk.upperBodyNormalizedTime));
			var crouch = unarmed[State.Crouch];
			// crouch gets cidle from its own movement matrix, n from stand by inheritance, and no
			// aim.
			Assert.Equal(("cidle", "n", 1f, false, 5f), (crouch.idle, crouch.north, crouch.unit, crouch.aim, crouch.applyWeightRate));
			var run = unarmed[State.Run];
			Assert.Equal(("n", 10f, 5f, true), (run.north, run.applyWeightRate, run.reduceWeightRate, run.aim));

			var rifle = conf.groups[1];
			// rifle keeps unarmed's attack clip and apply rate but gains reload, and its crouch
			// state still resolves to cidle.
			Assert.Equal(("attack", "reload", 4f), (rifle.attack, rifle.reload, rifle.applyWeightRate));
			Assert.Equal("cidle", rifle[State.Crouch].idle);
		}

		[Fact]
		public void MatrixValueRules()
		{
			// Property 0 is idle, 1 is moving, 2 is inDuration and 3 is outDuration, as the
			// asserts below use them.
			var m = new[]
			{
				new JumpMatrix { parent = 1 },
				new JumpMatrix { parent = 0 },
				new JumpMatrix { idle = BaseMatrix.INDEX_NONE, outDuration = 0.3f, inDuration = float.NegativeInfinity },
				new JumpMatrix { parent = 2, moving = 4 },
				new JumpMatrix { parent = 4 },
			};
			Assert.Null(BaseMatrix.IndexValue(0, m, 0));        // parent cycle
			Assert.Null(m[4].IndexValue(m, 0));                 // self parent
			Assert.Null(m[3].IndexValue(m, 0));                 // inherits "none"
			// m[3] sets moving itself; outDuration 0.3 comes from parent m[2], and its inDuration
			// of negative infinity reads as null.
			Assert.Equal(4, m[3].IndexValue(m, 1));
			Assert.Equal(0.3f, m[3].FloatValue(m, 3));
			Assert.Null(m[3].FloatValue(m, 2));
			Assert.Null(m[3].FloatValue(m, 0));                 // not a float property
			// The test expects a fresh matrix, absent from the array, to throw rather than return
			// null.
			Assert.Throws<ArgumentOutOfRangeException>(() => new JumpMatrix().IndexValue(m, 0));
		}

		[Fact]
		public void SamplerBlendsFramesIntoStates()
		{
			var sampler = CreateSampler();
			Assert.Equal(2, sampler.groupCount);
			// Creating the sampler sets each clip's layer: idle on 5, n on 4, e and w on 3, upper
			// on 2 and up on 1.
			Assert.Equal((4, 3, 3, 5, 1, 2), (animation["n"].layer, animation["e"].layer, animation["w"].layer, animation["idle"].layer, animation["up"].layer, animation["upper"].layer));
			// Clip speed is 0, so the sampler sets times itself; clips loop, and aim down blends
			// additively.
			Assert.Equal((0f, WrapMode.Loop, AnimationBlendMode.Additive), (animation["n"].speed, animation["n"].wrapMode, animation["down"].blendMode));
			// The normalized times handed to SetWeights each frame.
			var times = new Vector4(0.25f, 0.5f, 0.75f, 0.1f);

			sampler.state = State.Walk;
			Frames(sampler, animation, 5, false, new Weights { north = 1 }, 0, times);
			// After five 0.1 s frames, UpdateWeights with a zero step and moving input returns
			// 0.5.
			Assert.Equal(0.5f, sampler.UpdateWeights(0f, false, true), 4);
			// North is at full weight at time 0.5, times.x 0.25 of the 2 s clip, and is raised to
			// layer 5; idle and east are switched off.
			Assert.Equal((1f, 0.5f, 5), (animation["n"].weight, animation["n"].time, animation["n"].layer));
			Assert.False(animation["idle"].enabled);
			Assert.False(animation["e"].enabled);
			Assert.Equal(1f, animation["upper"].weight);

			// East with pitch 45 gives an east time of 1 (0.5 of 2 s), and half of the 90 degree
			// aim range puts up at full weight and normalized time 0.5.
			Frames(sampler, animation, 5, false, new Weights { east = 1 }, 45, times);
			Assert.Equal((1f, 1f, 5), (animation["e"].weight, animation["e"].time, animation["e"].layer));
			Assert.False(animation["n"].enabled);
			Assert.Equal((1f, 0.5f), (animation["up"].weight, animation["up"].normalizedTime));
			Assert.False(animation["down"].enabled);

			// Two jumping frames bring the jump weight to 1; the jump clip's time runs at 0.2 of
			// the time since the jump began.
			Frames(sampler, animation, 2, true, new Weights { east = 1 }, 0, times);
			var jump = animation["jump"];
			Assert.Equal(1f, sampler.jumpWeight);
			Assert.True(jump.enabled && jump.weight > 0.4f);
			Assert.Equal((Time.time - sampler.jumpTimeStart) * 0.2f, jump.time, 5);
			// While jumping, UpdateWeights returns 0.
			Assert.Equal(0f, sampler.UpdateWeights(0f, true, true));

			sampler.state = State.Crouch;
			// Eight idle frames in crouch clear the jump, show cidle on layer 5 and turn off
			// upper, because crouch does not aim.
			Frames(sampler, animation, 8, false, new Weights(), 0, times);
			Assert.Equal(0f, sampler.jumpWeight);
			Assert.Equal((1f, 5), (animation["cidle"].weight, animation["cidle"].layer));
			Assert.False(animation["idle"].enabled);
			Assert.False(animation["upper"].enabled);
		}

		/// <summary>
		/// Steps the engine 0.1 s per frame and updates weights, with moving true when any
		/// direction has weight. It then applies a copy of the move weights, so the caller's
		/// Weights stay the same between frames.
		/// </summary>
		static void Frames(Sampler sampler, Animation animation, int n, bool jumping, Weights move, float pitch, Vector4 times)
		{
			for (int i = 0; i < n; i++)
			{
				StandIn.Step(0.1f);
				sampler.UpdateWeights(0.1f, jumping, move.north + move.east + move.south + move.west > 0);
				var w = move;
				sampler.SetWeights(animation, ref w, ref times, pitch);
			}
		}

		[Fact]
		public void UpperBodyWeightHoldsOverFrames()
		{
			var sampler = CreateSampler();
			sampler.state = State.Walk;
			Frames(sampler, animation, 10, false, new Weights { north = 1 }, 0, Vector4.zero);
			// After ten frames of walking north, the group's summed and the state's normalized
			// upper-body weights both settle at 1.
			Assert.Equal(1f, sampler.targetGroup.sumUpperBodyWeight);
			Assert.Equal(1f, sampler.targetState.normalizedUpperBodyWeight);		}

		[Fact]
		public void AimCurve()
		{
			var walk = setup.configuration.groups[0][State.Walk];
			Vector4 v;
			// Positive pitch scales by upDegrees 90 and negative by downDegrees 60: 45 gives 0.5
			// up, -30 gives 0.5 down, 180 and -60 clamp to 1, and 0 gives zero.
			var cases = new Dictionary<float, Vector4> { { 45, new Vector4(0.5f, 1, 0, 0) }, { 180, new Vector4(1, 1, 0, 0) }, { -30, new Vector4(0, 0, 0.5f, 1) }, { -60, new Vector4(0, 0, 1, 1) }, { 0, Vector4.zero } };
			foreach (var c in cases)
			{
				Assert.True(walk.GetAimTimeWeight(c.Key, out v));
				Assert.Equal(c.Value, v);
			}
			// crouch has no aim, so the call fails and leaves a zero vector.
			Assert.False(setup.configuration.groups[0][State.Crouch].GetAimTimeWeight(45, out v));
			Assert.Equal(Vector4.zero, v);
		}

		[Fact]
		public void GroupEvents()
		{
			// Without its aimUp clip on the Animation the state does not aim, and frames run without it.
			setup.aimMatrices[0].up = 12;
			var sampler = CreateSampler();
			sampler.state = State.Walk;
			Assert.False(sampler.targetState.aim);
			Frames(sampler, animation, 2, false, new Weights { north = 1 }, 45, Vector4.zero);
			AnimationState state;
			// Attack is unarmed's attack clip on layer 1, blended additively; unarmed has no
			// reload.
			Assert.True(sampler.GetGroupEvent(GroupEvent.Attack, out state));
			Assert.Equal(("attack", 1, AnimationBlendMode.Additive), (state.name, state.layer, state.blendMode));
			Assert.False(sampler.GetGroupEvent(GroupEvent.Reload, out state));
			Assert.False(sampler.GetGroupEvent(GroupEvent.ReadyAttack, out state));   // not on the Animation
			Assert.True(state == null);
			// Group 1 is rifle, which names reload and inherits attack; an event value outside the
			// enum throws.
			sampler.group = 1;
			Assert.True(sampler.GetGroupEvent(GroupEvent.Reload, out state));
			Assert.Equal("reload", state.name);
			Assert.True(sampler.GetGroupEvent(GroupEvent.Attack, out state));
			Assert.Throws<NotImplementedException>(() => sampler.GetGroupEvent((GroupEvent)7, out state));
		}

		[Fact]
		public void StaleAfterSetupDestroyed()
		{
			Sampler none;
			// A null Animation makes CreateSampler fail.
			Assert.False(setup.CreateSampler(null, out none));
			var sampler = CreateSampler();
			var conf = setup.configuration;
			Assert.False(conf.isStale || sampler.isStale || sampler.targetState.isStale || sampler.targetGroup.isStale);
			// Destroying the setup marks the cached configuration, the sampler, and its target
			// state and group stale.
			UnityEngine.Object.DestroyImmediate(setup);
			Assert.True(conf.isStale && sampler.isStale && sampler.targetState.isStale && sampler.targetGroup.isStale);
		}
	}
}
