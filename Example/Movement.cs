// Example for Facepunch.Movement: loads a setup, builds its configuration, samples an Animation over frames of moving, turning and jumping.
using System;
using System.IO;
using System.Linq;
using Facepunch.Movement;
using UnityEngine;

namespace Example
{
	public static class Movement
	{
		[Serializable] class Phase { public string name; public int frames; public int group; public int state; public bool moving; public bool jumping; public float heading; public float turn; public float pitch; }
		[Serializable] class Input { public string[] animationNames; public float clipLength = 1f; public float speed = 2f; public Phase[] phases; }

		public static int Run(string path)
		{
			string json = File.ReadAllText(path);
			var setup = ScriptableObject.CreateInstance<MovementAnimationSetup>();
			var input = new Input();
			JsonUtility.FromJsonOverwrite(json, setup);
			JsonUtility.FromJsonOverwrite(json, input);
			var conf = setup.configuration;
			if (conf == null) { Console.WriteLine("the setup did not build"); return 1; }
			foreach (var g in conf.groups)
				foreach (State s in Enum.GetValues(typeof(State)))
				{
					var c = g[s];
					Console.WriteLine(g.name + "." + s + ": idle " + c.idle + ", n/e/s/w " + c.north + "/" + c.east + "/" + c.south + "/" + c.west
						+ ", jump " + c.idleJump + ", aim " + (c.aim ? c.aimUp + "/" + c.aimDown : "none") + ", unit " + c.unit + ", apply " + c.applyWeightRate + "/s");
				}

			var animation = new GameObject("character").AddComponent<Animation>();
			foreach (var name in input.animationNames)
				animation.AddClip(new AnimationClip { name = name, length = input.clipLength }, name);
			Sampler sampler;
			if (!setup.CreateSampler(animation, out sampler)) { Console.WriteLine("no sampler"); return 1; }

			const float dt = 0.1f;
			float cycle = 0f;
			foreach (var phase in input.phases)
			{
				sampler.group = phase.group;
				sampler.state = (State)phase.state;
				float heading = phase.heading;
				for (int f = 0; f < phase.frames; f++)
				{
					// The heading this frame uses, so that the line after the loop tells the last one used.
					heading = phase.heading + phase.turn * dt * f;
					StandIn.Step(dt);
					float perUnit = sampler.UpdateWeights(dt, phase.jumping, phase.moving);
					float rad = heading * Mathf.Deg2Rad, cos = Mathf.Cos(rad), sin = Mathf.Sin(rad);
					var weights = phase.moving ? new Weights { north = Mathf.Max(cos, 0f), south = Mathf.Max(-cos, 0f), east = Mathf.Max(sin, 0f), west = Mathf.Max(-sin, 0f) } : new Weights();
					cycle += input.speed * perUnit * dt;
					Vector4 times;
					conf.OffsetTime(Mathf.Repeat(cycle, 1f), out times);
					sampler.SetWeights(animation, ref weights, ref times, phase.pitch);
				}
				Console.WriteLine("after " + phase.name + " (" + conf.groups[phase.group].name + "." + sampler.state + ", heading " + heading + ", pitch " + phase.pitch + "):");
				foreach (var state in sampler.animations.Where(a => a.enabled))
					Console.WriteLine(string.Format("  {0,-12} weight {1:0.000}  layer {2}  time {3:0.000}", state.name, state.weight, state.layer, state.time));
				foreach (GroupEvent e in Enum.GetValues(typeof(GroupEvent)))
				{
					AnimationState s;
					if (sampler.GetGroupEvent(e, out s)) Console.WriteLine("  event " + e + ": " + s.name + " (layer " + s.layer + ", " + s.blendMode + ")");
				}
			}

			UnityEngine.Object.DestroyImmediate(setup);
			Console.WriteLine("setup destroyed: configuration stale " + conf.isStale + ", sampler stale " + sampler.isStale);
			return 0;
		}
	}
}
