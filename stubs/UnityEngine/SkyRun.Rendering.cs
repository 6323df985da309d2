// Stand-in for the Unity engine, which can't be had here: RenderSettings fog, LightShadows, Camera.Render counted (nothing is drawn).
namespace UnityEngine
{
	public enum LightShadows { None = 0, Hard = 1, Soft = 2 }

	public static partial class RenderSettings
	{
		public static bool fog { get; set; }
		public static Color fogColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1f);
		public static float fogDensity { get; set; } = 0.01f;
	}

	public partial class Camera
	{
		/// <summary>How many times Render was called (nothing is drawn).</summary>
		public int renderCount { get; private set; }

		public void Render() { renderCount++; }
	}
}
