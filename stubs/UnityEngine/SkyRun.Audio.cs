// Stand-in for the Unity engine, which can't be had here: AudioClip (length only, no samples) and AudioSource (what plays, and until when, by Time.time).
namespace UnityEngine
{
	public sealed partial class AudioClip : Object
	{
		/// <summary>Seconds at pitch 1.</summary>
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
		}
	}

	/// <summary>Nothing is heard: a clip plays from Play (after its delay) for its length over pitch, or until Stop when looping.</summary>
	public partial class AudioSource : Behaviour
	{
		bool playing;
		float endTime;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }

		public bool isPlaying { get { return playing && (loop || Time.time < endTime); } }

		public void Play() { Play(0ul); }

		/// <summary>The delay is in samples at 44.1 kHz.</summary>
		public void Play(ulong delay)
		{
			playing = clip != null;
			if (playing) endTime = Time.time + delay / 44100f + clip.length / Mathf.Abs(pitch);
		}

		public void Stop() { playing = false; }
	}
}
