// The sky's runtime start: a camera and a Simulation with an Environment prefab and blank
// placeholder art; the sky is instantiated and run across a day, then faded to the input's rainy
// preset while the rain and lightning come in.
using System;
using System.Collections.Generic;
using Facepunch.Sky;
using UnityEngine;
using SkyEnvironment = Facepunch.Sky.Environment;

namespace Example
{
	public static class SkyRun
	{
		public static int Run(string path)
		{
			var presets = Sky.ReadPresets("skyrun", path);
			if (presets == null) return 1;
			var rainy = presets.Find(p => p.mod.weather_LightRainLevel.x + p.mod.weather_HeavyRainLevel.x + p.mod.weather_DropletLevel.x > 0f);
			var clear = presets.Find(p => p != rainy);
			if (rainy == null || clear == null)
			{
				Console.Error.WriteLine("skyrun: " + path + " needs a clear preset and a rainy one (weather_LightRainLevel, weather_HeavyRainLevel or weather_DropletLevel above 0)");
				return 1;
			}

			var camera = new GameObject("Main Camera").AddComponent<Camera>();
			camera.tag = "MainCamera";

			var sim = new GameObject("Sky").AddComponent<Simulation>();
			sim.startupPreset = clear;
			sim.mainCamera = camera;
			sim.moonSize = 1f;
			sim.speedOfTime = 7200f;
			sim.layer1 = 8;
			sim.layer2 = 9;
			sim.skyPrefab = new GameObject("Environment").AddComponent<SkyEnvironment>();
			sim.rainAudio = AudioClip.Create("rain", 88200, 1, 44100, false);
			sim.stormAudio = AudioClip.Create("storm", 88200, 1, 44100, false);
			sim.thunderAudio = AudioClip.Create("thunder", 132300, 1, 44100, false);
			sim.compositeOffscreen = Blank("compositeOffscreen");
			sim.compositeDroplets = Blank("compositeDroplets");
			sim.atmosphere = Blank("atmosphere");
			sim.moon = Blank("moon");
			sim.rainCloud = Blank("rainCloud");
			sim.lightning = Blank("lightning");
			sim.moonMesh = new Mesh { name = "moonMesh" };
			sim.rainCloudMesh = new Mesh { name = "rainCloudMesh" };
			sim.InstantiateSky(camera);

			Console.WriteLine("a day with '" + clear.name + "', two hours a second, a frame each quarter second:");
			for (int frame = 1; frame <= 48; ++frame)
			{
				Graphics.DrawMeshCalls.Clear();
				Graphics.BlitCalls.Clear();
				StandIn.Step(0.25f);
				if (frame % 6 != 0) continue;
				var now = SkyEnvironment.Settings.Current;
				Console.WriteLine(string.Format("{0,5:00.0}h {1,-5} sun ({2,5:0.00}, {3,5:0.00}, {4,5:0.00})  cloud cover {5:0.000}  moon size {6:0.00}  fog {7:0.000}  {8} draws  {9} blits",
					sim.TIME, Phase(), SkyEnvironment.Settings.sunPositionX, SkyEnvironment.Settings.sunPositionY, SkyEnvironment.Settings.sunPositionZ,
					now.cloud_Cover, now.moon_Size, now.weather_Fog.density, Graphics.DrawMeshCalls.Count, Graphics.BlitCalls.Count));
			}
			var atmosphere = SkyEnvironment.Materials.Atmosphere;
			Console.WriteLine("atmosphere shader at midnight: sun light " + atmosphere.GetVector(AtmosphereShaderHelper.Sun.kProp_Sun)
				+ ", moon light " + atmosphere.GetVector(AtmosphereShaderHelper.Moon.kProp_Sun)
				+ ", radii and Mie " + atmosphere.GetVector(AtmosphereShaderHelper.Sun.kRuntime_1));

			Console.WriteLine("fading to '" + rainy.name + "' over 10 s, at 30 frames a second:");
			sim.speedOfTime = 1f;
			var weather = rainy.mod;
			SkyEnvironment.interpolator.AddInterp(ref weather, rainy.flags, 10f);
			int strikes = 0, flashes = 0;
			for (int frame = 1; frame <= 600; ++frame)
			{
				Graphics.BlitCalls.Clear();
				bool wasActive = SkyEnvironment.Settings.lightningActive;
				StandIn.Step(1f / 30f);
				if (SkyEnvironment.Settings.lightningActive && !wasActive) ++strikes;
				if (SkyEnvironment.Components.RainCloud.lightningOn) ++flashes;
				if (frame % 60 != 0) continue;
				var now = SkyEnvironment.Settings.Current;
				Console.WriteLine(string.Format("{0,4:0}s light rain {1:0.00} ({2} particles, rain sound {3}, volume {4:0.00})  fog {5:0.000}  rain clouds {6}  {7} strikes, {8} lit frames  offscreen renders {9}  {10} blits",
					frame / 30f, now.weather_LightRainLevel, SkyEnvironment.Particles.LightRain.particleCount, SkyEnvironment.Audio.Rain.Source.isPlaying ? "on" : "off",
					SkyEnvironment.Audio.Rain.Source.volume, now.weather_Fog.density, SkyEnvironment.Components.RainCloud.render ? "shown" : "hidden",
					strikes, flashes, SkyEnvironment.Cameras.Offscreen.renderCount, Graphics.BlitCalls.Count));
			}
			StandIn.Quit();
			return 0;
		}

		static Material Blank(string name)
		{
			return new Material(Shader.Find("Blank")) { name = name };
		}

		static SkyPhase Phase()
		{
			var keywords = new List<string>();
			foreach (var keyword in new[] { AtmosphereShaderHelper.kKeywordBit0, AtmosphereShaderHelper.kKeywordBit1 })
				if (Shader.IsKeywordEnabled(keyword)) keywords.Add(keyword);
			return AtmosphereShaderHelper.GetPhase(keywords.ToArray());
		}
	}
}
