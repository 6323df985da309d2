// Stand-in for the Unity engine, which can't be had here: ParticleSystem (how many particles live, from emission rate and lifetime by Time.time; nothing moves or is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed partial class ParticleSystem : Component
	{
		readonly List<float> deaths = new List<float>();
		float lastTime = Time.time, carry;

		/// <summary>Seconds each particle lives, the engine's default.</summary>
		const float startLifetime = 5f;

		/// <summary>Particles a second.</summary>
		public float emissionRate { get; set; } = 10f;

		/// <summary>Emits what the rate gave since the last look, evenly spread, and counts those still alive.</summary>
		public int particleCount
		{
			get
			{
				float now = Time.time;
				if (now > lastTime && emissionRate > 0f)
				{
					float birth = lastTime + (1f - carry) / emissionRate;
					for (carry += emissionRate * (now - lastTime); carry >= 1f; carry -= 1f, birth += 1f / emissionRate)
						if (birth + startLifetime > now) deaths.Add(birth + startLifetime);
				}
				lastTime = now;
				deaths.RemoveAll(d => d <= now);
				return deaths.Count;
			}
		}
	}
}
