// Stand-in for the Unity engine, which can't be had here: legacy Animation keeps its states by name with their weight, layer, time and modes (nothing is sampled).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Loop = 2, PingPong = 4 }

	public enum AnimationBlendMode { Blend = 0, Additive = 1 }

	/// <summary>A reference to engine data: it equals null once that data is gone.</summary>
	public abstract partial class TrackedReference
	{
		internal virtual bool alive { get { return true; } }

		public static bool operator ==(TrackedReference x, TrackedReference y)
		{
			bool xNull = (object)x == null || !x.alive, yNull = (object)y == null || !y.alive;
			return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
		}

		public static bool operator !=(TrackedReference x, TrackedReference y) { return !(x == y); }
	}

	public sealed partial class AnimationState : TrackedReference
	{
		internal Animation animation;

		public bool enabled { get; set; }
		public float weight { get; set; }
		public WrapMode wrapMode { get; set; }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public int layer { get; set; }
		public AnimationBlendMode blendMode { get; set; }
		public string name { get; set; }
		public AnimationClip clip { get; internal set; }
		public float length { get { return clip ? clip.length : 0f; } }

		/// <summary>time / length; 0 for a clip of no length.</summary>
		public float normalizedTime
		{
			get { return length == 0f ? 0f : time / length; }
			set { time = value * length; }
		}

		internal override bool alive { get { return animation; } }
	}

	public sealed partial class Animation : Behaviour
	{
		internal readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>The state of that name, or null.</summary>
		public AnimationState this[string name]
		{
			get { AnimationState s; return name != null && states.TryGetValue(name, out s) ? s : null; }
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { animation = this, clip = clip, name = newName };
		}
	}
}
