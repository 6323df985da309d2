// Stand-in for the Unity engine, which can't be had here: Mathf, Random and LayerMask.
using System;

namespace UnityEngine
{
	public static partial class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Infinity = float.PositiveInfinity;
		public const float NegativeInfinity = float.NegativeInfinity;
		public const float Deg2Rad = PI / 180f;
		public const float Rad2Deg = 180f / PI;
		public static readonly float Epsilon = float.Epsilon;

		public static float Sin(float f) => (float)Math.Sin(f);
		public static float Cos(float f) => (float)Math.Cos(f);
		public static float Tan(float f) => (float)Math.Tan(f);
		public static float Asin(float f) => (float)Math.Asin(f);
		public static float Acos(float f) => (float)Math.Acos(f);
		public static float Atan(float f) => (float)Math.Atan(f);
		public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
		public static float Sqrt(float f) => (float)Math.Sqrt(f);
		public static float Abs(float f) => Math.Abs(f);
		public static int Abs(int value) => Math.Abs(value);
		public static float Min(float a, float b) => a < b ? a : b;
		public static int Min(int a, int b) => a < b ? a : b;
		public static float Min(params float[] values)
		{
			if (values.Length == 0) return 0f;
			float m = values[0];
			for (int i = 1; i < values.Length; i++) if (values[i] < m) m = values[i];
			return m;
		}
		public static int Min(params int[] values)
		{
			if (values.Length == 0) return 0;
			int m = values[0];
			for (int i = 1; i < values.Length; i++) if (values[i] < m) m = values[i];
			return m;
		}
		public static float Max(float a, float b) => a > b ? a : b;
		public static int Max(int a, int b) => a > b ? a : b;
		public static float Max(params float[] values)
		{
			if (values.Length == 0) return 0f;
			float m = values[0];
			for (int i = 1; i < values.Length; i++) if (values[i] > m) m = values[i];
			return m;
		}
		public static int Max(params int[] values)
		{
			if (values.Length == 0) return 0;
			int m = values[0];
			for (int i = 1; i < values.Length; i++) if (values[i] > m) m = values[i];
			return m;
		}
		public static float Pow(float f, float p) => (float)Math.Pow(f, p);
		public static float Exp(float power) => (float)Math.Exp(power);
		public static float Log(float f) => (float)Math.Log(f);
		public static float Log(float f, float p) => (float)Math.Log(f, p);
		public static float Log10(float f) => (float)Math.Log10(f);
		public static float Ceil(float f) => (float)Math.Ceiling(f);
		public static float Floor(float f) => (float)Math.Floor(f);
		public static float Round(float f) => (float)Math.Round(f);
		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
		public static int RoundToInt(float f) => (int)Math.Round(f);
		public static float Sign(float f) => f >= 0f ? 1f : -1f;

		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
		public static float Clamp01(float value) => value < 0f ? 0f : value > 1f ? 1f : value;

		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
		public static float LerpUnclamped(float a, float b, float t) => a + (b - a) * t;
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360f);
			if (delta > 180f) delta -= 360f;
			return a + delta * Clamp01(t);
		}
		public static float InverseLerp(float a, float b, float value) => a != b ? Clamp01((value - a) / (b - a)) : 0f;
		public static float MoveTowards(float current, float target, float maxDelta) =>
			Math.Abs(target - current) <= maxDelta ? target : current + Sign(target - current) * maxDelta;
		public static float MoveTowardsAngle(float current, float target, float maxDelta)
		{
			float delta = DeltaAngle(current, target);
			if (-maxDelta < delta && delta < maxDelta) return target;
			return MoveTowards(current, current + delta, maxDelta);
		}
		public static float DeltaAngle(float current, float target)
		{
			float delta = Repeat(target - current, 360f);
			if (delta > 180f) delta -= 360f;
			return delta;
		}
		public static float Repeat(float t, float length) => Clamp(t - Floor(t / length) * length, 0f, length);
		public static float PingPong(float t, float length)
		{
			t = Repeat(t, length * 2f);
			return length - Math.Abs(t - length);
		}
		public static float SmoothStep(float from, float to, float t)
		{
			t = Clamp01(t);
			t = -2f * t * t * t + 3f * t * t;
			return to * t + from * (1f - t);
		}
		/// <summary>
		/// Unlike Unity, this stub has only this six-argument form, so maxSpeed and deltaTime must
		/// always be passed; Unity also offers shorter overloads that default maxSpeed to infinity
		/// and deltaTime to Time.deltaTime.
		/// </summary>
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed, float deltaTime)
		{
			// critically damped spring, approximated as in game programming texts
			smoothTime = Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float x = omega * deltaTime;
			float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target;
			float originalTo = target;
			float maxChange = maxSpeed * smoothTime;
			change = Clamp(change, -maxChange, maxChange);
			target = current - change;
			float temp = (currentVelocity + omega * change) * deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * exp;
			float output = target + (change + temp) * exp;
			if (originalTo - current > 0f == output > originalTo)
			{
				output = originalTo;
				currentVelocity = (output - originalTo) / deltaTime;
			}
			return output;
		}
		public static bool Approximately(float a, float b) =>
			Math.Abs(b - a) < Max(1e-6f * Max(Math.Abs(a), Math.Abs(b)), Epsilon * 8f);

		public static bool IsPowerOfTwo(int value) => value > 0 && (value & (value - 1)) == 0;
		public static int NextPowerOfTwo(int value)
		{
			value -= 1;
			value |= value >> 16;
			value |= value >> 8;
			value |= value >> 4;
			value |= value >> 2;
			value |= value >> 1;
			return value + 1;
		}
		public static int ClosestPowerOfTwo(int value)
		{
			int next = NextPowerOfTwo(value);
			int prev = next >> 1;
			return value - prev < next - value ? prev : next;
		}
		/// <summary>sRGB transfer curve.</summary>
		public static float GammaToLinearSpace(float value) =>
			value <= 0.04045f ? value / 12.92f : Pow((value + 0.055f) / 1.055f, 2.4f);
		public static float LinearToGammaSpace(float value) =>
			value <= 0.0031308f ? value * 12.92f : 1.055f * Pow(value, 1f / 2.4f) - 0.055f;
	}

	/// <summary>Deterministic: a System.Random seeded by InitState/seed (0 at start).</summary>
	public static partial class Random
	{
		static int s_Seed;
		/// <summary>
		/// Numbers come from System.Random rather than Unity's own generator, so a given seed
		/// yields a different sequence here than in Unity.
		/// </summary>
		static System.Random s_Random = new System.Random(0);

		public static void InitState(int seed) { s_Seed = seed; s_Random = new System.Random(seed); }
		public static int seed { get { return s_Seed; } set { InitState(value); } }

		/// <summary>0 to 1, both inclusive.</summary>
		public static float value => (float)(s_Random.Next(0x1000001) / (double)0x1000000);

		public static float Range(float min, float max) => min + (max - min) * value;

		/// <summary>min inclusive, max exclusive; with max below min, from (max, min].</summary>
		public static int Range(int min, int max)
		{
			if (min == max) return min;
			if (min < max) return (int)(min + (long)(s_Random.NextDouble() * ((long)max - min)));
			return (int)(min - (long)(s_Random.NextDouble() * ((long)min - max)));
		}

		public static Vector3 onUnitSphere
		{
			get
			{
				float z = Range(-1f, 1f);
				float a = Range(0f, 2f * Mathf.PI);
				float r = Mathf.Sqrt(1f - z * z);
				return new Vector3(r * Mathf.Cos(a), r * Mathf.Sin(a), z);
			}
		}
		public static Vector3 insideUnitSphere => onUnitSphere * Mathf.Pow(value, 1f / 3f);
		public static Vector2 insideUnitCircle
		{
			get
			{
				float a = Range(0f, 2f * Mathf.PI);
				float r = Mathf.Sqrt(value);
				return new Vector2(r * Mathf.Cos(a), r * Mathf.Sin(a));
			}
		}
		public static Quaternion rotation
		{
			get
			{
				// uniform rotation from three uniform numbers
				float u1 = value, u2 = value * 2f * Mathf.PI, u3 = value * 2f * Mathf.PI;
				float s1 = Mathf.Sqrt(1f - u1), s2 = Mathf.Sqrt(u1);
				return Quaternion.Normalize(new Quaternion(s1 * Mathf.Sin(u2), s1 * Mathf.Cos(u2), s2 * Mathf.Sin(u3), s2 * Mathf.Cos(u3)));
			}
		}
	}

	public partial struct LayerMask
	{
		int m_Mask;

		/// <summary>The project's layer names, which a game sets in its settings; settable here.</summary>
		public static readonly string[] StandInNames = DefaultNames();

		static string[] DefaultNames()
		{
			var names = new string[32];
			names[0] = "Default";
			names[1] = "TransparentFX";
			names[2] = "Ignore Raycast";
			names[4] = "Water";
			names[5] = "UI";
			names[17] = "Hitbox";
			names[22] = "MeshBatched";
			return names;
		}

		public int value { get { return m_Mask; } set { m_Mask = value; } }

		public static implicit operator int(LayerMask mask) => mask.m_Mask;
		public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }

		public static string LayerToName(int layer) => layer >= 0 && layer < 32 ? StandInNames[layer] ?? "" : "";
		public static int NameToLayer(string layerName)
		{
			for (int i = 0; i < 32; i++) if (StandInNames[i] == layerName && !string.IsNullOrEmpty(layerName)) return i;
			return -1;
		}
		public static int GetMask(params string[] layerNames)
		{
			int mask = 0;
			foreach (string name in layerNames)
			{
				int layer = NameToLayer(name);
				if (layer != -1) mask |= 1 << layer;
			}
			return mask;
		}
	}
}
