using System;
using System.Collections.Generic;
using Facepunch.Sky.Structs;
using UnityEngine;

namespace Facepunch.Sky
{
	/// <summary>
	/// The sky's driver. Simulation instantiates it and calls InitiateSky, which builds the cameras,
	/// audio sources, particle systems and components that the statics below hold. Each frame the
	/// time of day moves on, the preset transitions step, Settings.Current is evaluated for the time
	/// and the components think and draw.
	/// </summary>
	public class Environment : MonoBehaviour
	{
		public static class RenderTargets
		{
			public static RenderTexture Droplet, Offscreen, OffscreenFrameBuffer, RainFrameBuffer;
		}

		public static class Cameras
		{
			public static Camera Main, Final, Droplet, Offscreen;
		}

		public static class Materials
		{
			public static Material Atmosphere, DropletComposite, Lightning, Moon, OffscreenComposite;
		}

		public static class Audio
		{
			public static class Ambient { public static AudioSource Source; }
			public static class Rain { public static AudioSource Source; }
			public static class Storm { public static AudioSource Source; }
			public static class Thunder { public static AudioSource Source; }
		}

		public static class Particles
		{
			public static ParticleSystem Droplets, HeavyRain, LightRain;
		}

		public static class Components
		{
			public static RainClouds RainCloud;
			public static Moon Moon;
			public static Lightning Lightning;
			public static EnvironmentImageEffects ImageEffects;
			public static AtmosphereFollow Atmosphere;
		}

		public static class Transforms
		{
			public static Transform Sun;
		}

		public static class Settings
		{
			public static ModOutput Current;
			public static Vector2 activeRainPosition;
			public static float atmosphereSphereScale = 1f;
			public static bool lightningActive, lightningSwitch;
			public static int lightningCount;
			/// <summary>The unit vector toward the sun, which turns about the x axis: below at midnight, east at six, overhead at noon.</summary>
			public static float sunPositionX, sunPositionY, sunPositionZ;
		}

		/// <summary>Particles a second at a weather level of 1.</summary>
		private const float kParticlesPerLevel = 100f;

		/// <summary>The sun's height (sin 15°) under which, above the horizon or below it, the sky is in dawn or dusk.</summary>
		private const float kTwilightHeight = 0.258819f;

		/// <summary>The presets' settings, stepped each frame; a weather change is its AddInterp.</summary>
		public static ModInterpolator interpolator = new ModInterpolator();
		private static readonly List<EnvironmentComponent> waking = new List<EnvironmentComponent>();

		[NonSerialized] private Simulation api;

		#region Components

		internal static void ComponentAwake(EnvironmentComponent component)
		{
			waking.Add(component);

			if (component is RainClouds) Components.RainCloud = (RainClouds)component;
			else if (component is Moon) Components.Moon = (Moon)component;
			else if (component is Lightning) Components.Lightning = (Lightning)component;
			else if (component is EnvironmentImageEffects) Components.ImageEffects = (EnvironmentImageEffects)component;
		}

		internal static void ComponentDestroyed(EnvironmentComponent component)
		{
			waking.Remove(component);

			if (Components.RainCloud == component) Components.RainCloud = null;
			else if (Components.Moon == component) Components.Moon = null;
			else if (Components.Lightning == component) Components.Lightning = null;
			else if (Components.ImageEffects == component) Components.ImageEffects = null;

			component.EnvironmentShutDown();
		}

		#endregion

		#region Setup

		public void InitiateSky(Simulation api, Camera main, Camera final, int layer1, int layer2)
		{
			this.api = api;

			Materials.Atmosphere = api.atmosphere;
			Materials.DropletComposite = api.compositeDroplets;
			Materials.OffscreenComposite = api.compositeOffscreen;
			Materials.Lightning = api.lightning;
			Materials.Moon = api.moon;

			// The droplet camera sees layer1 (the drops on the lens), the offscreen camera layer2
			// (the falling rain); both draw only when the image effect calls Render.
			Cameras.Main = main;
			Cameras.Final = final;
			Cameras.Droplet = Child("Droplet Camera", layer1).AddComponent<Camera>();
			Cameras.Droplet.cullingMask = 1 << layer1;
			Cameras.Droplet.enabled = false;
			Cameras.Offscreen = Child("Offscreen Camera", layer2).AddComponent<Camera>();
			Cameras.Offscreen.cullingMask = 1 << layer2;
			Cameras.Offscreen.clearFlags = CameraClearFlags.SolidColor;
			Cameras.Offscreen.backgroundColor = Color.clear;
			Cameras.Offscreen.enabled = false;

			Audio.Ambient.Source = Sound("Ambient", null, true);
			Audio.Rain.Source = Sound("Rain", api.rainAudio, true);
			Audio.Storm.Source = Sound("Storm", api.stormAudio, true);
			Audio.Thunder.Source = Sound("Thunder", api.thunderAudio, false);

			Particles.Droplets = Rain("Droplets", layer1);
			Particles.LightRain = Rain("Light Rain", layer2);
			Particles.HeavyRain = Rain("Heavy Rain", layer2);

			Transforms.Sun = Child("Sun", api.defaultLayer).transform;
			Components.Atmosphere = Child("Atmosphere", api.defaultLayer).AddComponent<AtmosphereFollow>();

			var rainClouds = Child("Rain Clouds", api.defaultLayer).AddComponent<RainClouds>();
			rainClouds.sharedMesh = api.rainCloudMesh;
			rainClouds.sharedMaterial = api.rainCloud;

			Child("Moon", api.defaultLayer).AddComponent<Moon>().sharedMesh = api.moonMesh;

			// A unit quad facing +z, which Lightning fits to the camera's near plane.
			var quad = new Mesh();
			quad.vertices = new[] { new Vector3(-0.5f, -0.5f, 0f), new Vector3(0.5f, -0.5f, 0f), new Vector3(0.5f, 0.5f, 0f), new Vector3(-0.5f, 0.5f, 0f) };
			quad.triangles = new[] { 0, 2, 1, 0, 3, 2 };
			var lightning = Child("Lightning", api.defaultLayer).AddComponent<Lightning>();
			lightning.sharedMesh = quad;
			lightning.sharedMaterial = api.lightning;

			// The post effect runs on the camera that makes the final image.
			final.gameObject.AddComponent<EnvironmentImageEffects>();

			// The moon has the Simulation's size at every time of day until a preset sets it.
			interpolator = new ModInterpolator();
			var mod = new Mod();
			mod.moon_Size.morning = mod.moon_Size.noon = mod.moon_Size.afternoon = mod.moon_Size.midnight = api.moonSize;
			interpolator.Immediately(ref mod, ModFlags.moon_Size);

			if (api.startupPreset)
			{
				mod = api.startupPreset.mod;
				interpolator.Immediately(ref mod, api.startupPreset.flags);
			}
		}

		private GameObject Child(string name, int layer)
		{
			var child = new GameObject(name);
			child.layer = layer;
			child.transform.parent = transform;
			return child;
		}

		private AudioSource Sound(string name, AudioClip clip, bool loop)
		{
			var source = Child(name, api.defaultLayer).AddComponent<AudioSource>();
			source.clip = clip;
			source.loop = loop;
			return source;
		}

		private ParticleSystem Rain(string name, int layer)
		{
			var particles = Child(name, layer).AddComponent<ParticleSystem>();
			particles.emissionRate = 0f;
			return particles;
		}

		#endregion

		#region Interface

		/// <summary>
		/// The day keys stand at 6 (morning, x), 12 (noon, y), 18 (afternoon, z) and 0 or 24
		/// (midnight, w); slice n runs from the key before n to key n. The linear weights go
		/// straight across a slice, the spherical ones ease in and out; both sum to 1.
		/// </summary>
		private static void Mix(float time24, out mixer_t mixer)
		{
			mixer.time24 = time24;
			mixer.time01 = time24 / 24f;
			mixer.sin = Mathf.Sin(mixer.time01 * 2f * Mathf.PI);
			mixer.cos = Mathf.Cos(mixer.time01 * 2f * Mathf.PI);

			float slices = time24 / 6f;
			mixer.daySlice = Mathf.FloorToInt(slices) & 3;
			mixer.daySliceT = slices - Mathf.Floor(slices);
			mixer.daySliceIT = 1f - mixer.daySliceT;

			mixer.linear = Weights(mixer.daySlice, mixer.daySliceT);
			mixer.spherical = Weights(mixer.daySlice, (1f - Mathf.Cos(mixer.daySliceT * Mathf.PI)) * 0.5f);
		}

		private static V4 Weights(int slice, float t)
		{
			var keys = new float[4];
			keys[(slice + 3) & 3] = 1f - t;
			keys[slice] = t;
			return new V4 { x = keys[0], y = keys[1], z = keys[2], w = keys[3] };
		}

		#endregion

		#region Unity

		private void Update()
		{
			// The prefab the sky is instantiated from is never initiated.
			if ((object)api == null) return;

			foreach (var component in waking)
			{
				if (component is RainClouds) ((RainClouds)component).WakeUp();
				else if (component is Moon) ((Moon)component).WakeUp();
			}
			waking.Clear();

			float dt = Time.deltaTime;

			api.TIME = api.useSystemTime
				? (float)DateTime.Now.TimeOfDay.TotalHours
				: Mathf.Repeat(api.TIME + dt * api.speedOfTime / 3600f, 24f);

			mixer_t mixer;
			Mix(api.TIME, out mixer);

			interpolator.Step(dt);
			ModOutput.Process(ref interpolator.current, ref mixer, out Settings.Current);

			Settings.sunPositionX = 0f;
			Settings.sunPositionY = -mixer.cos;
			Settings.sunPositionZ = mixer.sin;
			var toSun = new Vector3(Settings.sunPositionX, Settings.sunPositionY, Settings.sunPositionZ);
			// The sun looks along its light, toward the world.
			Transforms.Sun.rotation = Quaternion.LookRotation(-toSun, Vector3.left);

			RenderSettings.fog = Settings.Current.weather_Fog.density > 0f;
			RenderSettings.fogDensity = Settings.Current.weather_Fog.density;

			Particles.Droplets.emissionRate = Settings.Current.weather_DropletLevel * kParticlesPerLevel;
			Particles.LightRain.emissionRate = Settings.Current.weather_LightRainLevel * kParticlesPerLevel;
			Particles.HeavyRain.emissionRate = Settings.Current.weather_HeavyRainLevel * kParticlesPerLevel;
			Loop(Audio.Rain.Source, Settings.Current.weather_LightRainLevel);
			Loop(Audio.Storm.Source, Settings.Current.weather_HeavyRainLevel);

			if (Components.RainCloud) Components.RainCloud.Think();
			if (Components.Lightning && Components.RainCloud) Components.Lightning.Think();
			if (Components.Moon) Components.Moon.Think();
			if (Components.Atmosphere) Components.Atmosphere.Think();
			if (Components.ImageEffects) Components.ImageEffects.Think();

			if (Materials.Atmosphere)
			{
				var toMoon = -toSun;
				float scale = Settings.atmosphereSphereScale;
				AtmosphereShaderHelper.Sun.CalculateAndSetVariables(Materials.Atmosphere, ref Settings.Current.daySky_Scattering, ref Settings.Current.daySky_Radii,
					ref Settings.Current.daySky_LightFrequencies, ref toSun, Settings.Current.daySky_LightBrightness, scale);
				AtmosphereShaderHelper.Moon.CalculateAndSetVariables(Materials.Atmosphere, ref Settings.Current.nightSky_Scattering, ref Settings.Current.nightSky_Radii,
					ref Settings.Current.nightSky_LightFrequencies, ref toMoon, Settings.Current.nightSky_LightBrightness, scale);
			}

			AtmosphereShaderHelper.SetShaderSkyPhase(
				Settings.sunPositionY > kTwilightHeight ? SkyPhase.Day
				: Settings.sunPositionY < -kTwilightHeight ? SkyPhase.Night
				: mixer.time24 < 12f ? SkyPhase.Dawn : SkyPhase.Dusk);
		}

		private static void Loop(AudioSource source, float volume)
		{
			source.volume = volume;

			if ((volume > 0f) != source.isPlaying)
			{
				if (volume > 0f) source.Play();
				else source.Stop();
			}
		}

		private void LateUpdate()
		{
			if ((object)api == null) return;

			if (Components.RainCloud) Components.RainCloud.SkyRender(Cameras.Main);
			if (Components.Moon) Components.Moon.SkyRender(Cameras.Main);
			// Through its own type, so that Lightning fits its quad to the camera first.
			if (Components.Lightning) Components.Lightning.SkyRender(Cameras.Main);
		}

		private void OnDestroy()
		{
			// The post effect sits on the final camera, outside the sky's hierarchy.
			if (Components.ImageEffects) Destroy(Components.ImageEffects);
		}

		#endregion
	}
}
