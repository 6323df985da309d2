// Tests of the sky's runtime (006, second half): the sky owner, the day, a weather change, rain and
// lightning, the moon, drawing, the post effects and the atmosphere's shader values.
using System.Linq;
using Facepunch.Sky;
using Facepunch.Sky.Structs;
using UnityEngine;
using Xunit;
using SkyEnvironment = Facepunch.Sky.Environment;

#pragma warning disable 618 // RainImageEffect and OffscreenParticlesImageEffect are marked obsolete

namespace Facepunch.Tests
{
	/// <summary>
	/// Shares the scene collection with the mesh batch scene tests, so xUnit runs none of them in
	/// parallel over the StandIn scene and the static SkyEnvironment state.
	/// </summary>
	[Collection("scene")]
	public class SkyRunTests
	{
		/// <summary>
		/// A fresh scene, a camera and an initiated sky at noon with time standing still; with flags,
		/// the startup preset is Preset's.
		/// </summary>
		static Simulation Sky(ModFlags? flags = null, float lightRain = 0f, float droplets = 0f, float lightning = 0f, float fog = 0f)
		{
			// Quit destroys the last test's owner, which frees the one-owner slot.
			StandIn.Quit();
			// Reset then gives the new owner a fresh scene.
			StandIn.Reset();
			var sim = new GameObject("sim").AddComponent<Simulation>();
			// One camera serves as both the main and the final camera.
			sim.mainCamera = sim.finalCamera = new GameObject("camera").AddComponent<Camera>();
			// Without flags, no startup preset is set.
			sim.startupPreset = flags.HasValue ? Preset(flags.Value, lightRain, droplets, lightning, fog: fog) : null;
			sim.moonSize = 2f;
			sim.TIME = 12f;
			sim.layer1 = 8;
			sim.layer2 = 9;
			sim.skyPrefab = new GameObject("prefab").AddComponent<SkyEnvironment>();
			// One-second mono clips at 44100 Hz; the thunder's length matters for when the next
			// strike may start.
			sim.thunderAudio = AudioClip.Create("thunder", 44100, 1, 44100, false);
			sim.rainAudio = AudioClip.Create("rain", 44100, 1, 44100, false);
			sim.compositeDroplets = new Material(Shader.Find("droplets"));
			sim.compositeOffscreen = new Material(Shader.Find("offscreen"));
			sim.atmosphere = new Material(Shader.Find("atmosphere"));
			sim.moon = new Material(Shader.Find("moon"));
			sim.rainCloud = new Material(Shader.Find("rain cloud"));
			sim.lightning = new Material(Shader.Find("lightning"));
			sim.moonMesh = new Mesh();
			sim.rainCloudMesh = new Mesh();
			// InstantiateSky with null keeps the final camera assigned above, as
			// SimulationOwnsTheSceneAloneAndSpawnsTheSky checks.
			sim.InstantiateSky(null);
			SkyEnvironment.Settings.lightningSwitch = false;
			return sim;
		}

		/// <summary>Cloud cover 0.2, 0.6, 1.0 and 0 at the four day keys, and the given weather.</summary>
		static EnvironmentPresetDefine Preset(ModFlags flags, float lightRain = 0f, float droplets = 0f, float lightning = 0f, float rainCloudCover = 0f, float fog = 0f)
		{
			var preset = ScriptableObject.CreateInstance<EnvironmentPresetDefine>();
			// The cloud_Cover flag is always added, so every preset drives cloud cover from its
			// keys even when flags is None.
			preset.flags = flags | ModFlags.cloud_Cover;
			preset.cloud_Cover_morning = 0.2f;
			preset.cloud_Cover_noon = 0.6f;
			preset.cloud_Cover_afternoon = 1f;
			preset.weather_LightRainLevel_x = lightRain;
			preset.weather_DropletLevel_x = droplets;
			preset.weather_LightningFrequency_x = lightning;
			// Rain cloud cover and fog take one value at all four keys, so the time of day does
			// not change them.
			preset.rainCloud_Cover_morning = preset.rainCloud_Cover_noon = preset.rainCloud_Cover_afternoon = preset.rainCloud_Cover_midnight = rainCloudCover;
			preset.weather_Fog_ax = preset.weather_Fog_bx = preset.weather_Fog_cx = preset.weather_Fog_dx = fog;
			return preset;
		}

		static void Transition(EnvironmentPreset preset, float duration)
		{
			// AddInterp takes the mod by reference, so a local copy is passed; a duration of 0
			// switches at once, which later tests rely on.
			var mod = preset.mod;
			SkyEnvironment.interpolator.AddInterp(ref mod, preset.flags, duration);
		}

		static void Frames(int count, float dt)
		{
			for (int i = 0; i < count; ++i) StandIn.Step(dt);
		}

		[Fact]
		public void SimulationOwnsTheSceneAloneAndSpawnsTheSky()
		{
			var sim = Sky();
			var extra = new GameObject("extra").AddComponent<Simulation>();
			// A second Simulation is destroyed at once, which Unity's object bool reports as
			// false.
			Assert.False(extra.gameObject);
			// The rejected duplicate's OnDestroy leaves the live owner registered.
			Assert.False(new GameObject("again").AddComponent<Simulation>().gameObject);

			// A null final camera keeps the one assigned; the sky hangs at the spawn height and its
			// post effect sits on the final camera.
			Assert.Same(sim.finalCamera, SkyEnvironment.Cameras.Final);
			Assert.Equal(-44931.74f, SkyEnvironment.Transforms.Sun.parent.position.y, 2);
			Assert.Same(SkyEnvironment.Components.ImageEffects, sim.finalCamera.GetComponent<EnvironmentImageEffects>());

			// Once the live owner is gone, a new Simulation is accepted.
			Object.DestroyImmediate(sim.gameObject);
			Assert.True(new GameObject("next").AddComponent<Simulation>().gameObject);
		}

		[Fact]
		public void FirstFrameKeepsTheStartupPresetsFog()
		{
			// The rain clouds wake in the first frame and clear the fog; the preset's fog comes after.
			Sky(ModFlags.weather_Fog, fog: 0.05f);
			// A single 0.02 s step is the first frame.
			StandIn.Step(0.02f);
			Assert.True(RenderSettings.fog);
			Assert.Equal(0.05f, RenderSettings.fogDensity, 4);
		}

		[Fact]
		public void DayMovesTheClockMixesTheKeysAndPlacesTheSun()
		{
			var sim = Sky(ModFlags.None);
			sim.TIME = 8.5f;
			sim.speedOfTime = 3600f;
			// 0.5 s at 3600 game seconds per second moves the clock 0.5 h, from 8:30 to 9:00.
			StandIn.Step(0.5f);

			// 9:00 is halfway from morning to noon.
			var now = SkyEnvironment.Settings.Current;
			Assert.Equal(9f, sim.TIME, 4);
			Assert.Equal(0.4f, now.cloud_Cover, 4);
			Assert.Equal(2f, now.moon_Size);
			Assert.Equal(0f, SkyEnvironment.Settings.sunPositionX);
			// The sun stands 45 degrees up toward +z, so y and z are both sqrt(0.5).
			Assert.Equal(0.7071f, SkyEnvironment.Settings.sunPositionY, 4);
			Assert.Equal(0.7071f, SkyEnvironment.Settings.sunPositionZ, 4);
			Assert.Equal(SkyPhase.Day, AtmosphereShaderHelper.GetPhase(Keywords()));
			var toSun = new Vector3(0f, Mathf.Sqrt(0.5f), Mathf.Sqrt(0.5f));
			// The sun transform faces back toward the origin, along -toSun; the atmosphere's sun
			// property points to the sun and its moon property the opposite way.
			Assert.True(Vector3.Distance(SkyEnvironment.Transforms.Sun.forward, -toSun) < 1e-4f);
			Assert.True(Vector3.Distance(SkyEnvironment.Materials.Atmosphere.GetVector(AtmosphereShaderHelper.Sun.kProp_Sun), toSun) < 1e-4f);
			Assert.True(Vector3.Distance(SkyEnvironment.Materials.Atmosphere.GetVector(AtmosphereShaderHelper.Moon.kProp_Sun), -toSun) < 1e-4f);

			// Noon is the noon key alone; 18:00 is dusk; the clock wraps at midnight.
			StandIn.Step(3f);
			Assert.Equal(0.6f, SkyEnvironment.Settings.Current.cloud_Cover, 4);
			StandIn.Step(6f);
			Assert.Equal(1f, SkyEnvironment.Settings.Current.cloud_Cover, 4);
			Assert.Equal(SkyPhase.Dusk, AtmosphereShaderHelper.GetPhase(Keywords()));
			StandIn.Step(7.5f);
			Assert.Equal(1.5f, sim.TIME, 4);
			Assert.Equal(SkyPhase.Night, AtmosphereShaderHelper.GetPhase(Keywords()));
		}

		static string[] Keywords()
		{
			// Keeps whichever of the two phase keywords are enabled globally, in bit order, for
			// GetPhase.
			return new[] { AtmosphereShaderHelper.kKeywordBit0, AtmosphereShaderHelper.kKeywordBit1 }.Where(Shader.IsKeywordEnabled).ToArray();
		}

		[Fact]
		public void WeatherChangeFadesInTheRainyPreset()
		{
			// A startup preset with no weather flags, so light rain has no prior value.
			Sky(ModFlags.None);
			StandIn.Step(0.1f);
			var storm = Preset(ModFlags.weather_LightRainLevel, lightRain: 1f);
			storm.cloud_Cover_noon = 1f;
			// A two-second change in which noon cloud cover goes from 0.6 to 1.
			Transition(storm, 2f);

			// After one of two seconds, cover is 0.6 + 0.5 × (1 - 0.6) = 0.8.
			StandIn.Step(1f);
			// Cloud cover is under way; rain, which nothing set before, is there at once.
			Assert.Equal(0.8f, SkyEnvironment.Settings.Current.cloud_Cover, 4);
			Assert.Equal(1f, SkyEnvironment.Settings.Current.weather_LightRainLevel);
			Assert.True(SkyEnvironment.Audio.Rain.Source.isPlaying);
			// After the second second, cover reaches 1 and the rain system has emitted particles.
			StandIn.Step(1f);
			Assert.Equal(1f, SkyEnvironment.Settings.Current.cloud_Cover, 4);
			Assert.True(SkyEnvironment.Particles.LightRain.particleCount > 0);
		}

		[Fact]
		public void RainCloudsStrikeFlashAndHide()
		{
			// With this preset the first frame already starts a strike.
			Sky(ModFlags.weather_LightningFrequency, lightning: 101f);
			// The active rain position (3, 4) places the thunder at (3, 0, 4).
			SkyEnvironment.Settings.activeRainPosition = new Vector2(3f, 4f);
			StandIn.Step(0.05f);

			var thunder = SkyEnvironment.Audio.Thunder.Source;
			// In this frame the droplet camera's clear flags are Nothing.
			Assert.Equal(CameraClearFlags.Nothing, SkyEnvironment.Cameras.Droplet.clearFlags);
			Assert.True(thunder.isPlaying);
			// Pitch must lie between 0.3 and 1.8.
			Assert.InRange(thunder.pitch, 0.3f, 1.8f);
			Assert.Equal(new Vector3(3f, 0f, 4f), thunder.transform.position);
			Assert.Equal(new Vector3(0f, 5f, 0f), SkyEnvironment.Audio.Rain.Source.transform.position);

			// Lit and dark frames alternate; the tenth lit frame goes dark and ends the strike.
			var rainCloud = SkyEnvironment.Components.RainCloud;
			var lit = SkyEnvironment.Materials.Lightning.color.a;
			// Whether this frame is lit follows the lightning material's alpha, and the lightning
			// renderer shows exactly when the rain cloud reports it on.
			Assert.Equal(lit > 0f, rainCloud.lightningOn);
			Assert.Equal(rainCloud.lightningOn, SkyEnvironment.Components.Lightning.render);
			StandIn.Step(0.05f);
			Assert.False(rainCloud.lightningOn);
			// Sixteen more frames keep the strike active; the next one ends it and resets the
			// strike count to 0.
			Frames(16, 0.05f);
			Assert.True(SkyEnvironment.Settings.lightningActive);
			StandIn.Step(0.05f);
			Assert.False(SkyEnvironment.Settings.lightningActive);
			Assert.Equal(0, SkyEnvironment.Settings.lightningCount);

			// No new strike while the thunder (2 s delay, 1 s clip at its pitch) still sounds.
			Frames(10, 0.05f);
			Assert.False(SkyEnvironment.Settings.lightningActive);
			// 3/pitch + 2 s outlasts the delay and the clip at its pitch, so a new strike is
			// active after this step.
			StandIn.Step(3f / thunder.pitch + 2f);
			Assert.True(SkyEnvironment.Settings.lightningActive);

			// Cover between -3.99 and -2.99 hides the rain clouds.
			Transition(Preset(ModFlags.rainCloud_Cover, rainCloudCover: -3.5f), 0f);
			StandIn.Step(0.05f);
			Assert.False(rainCloud.render);
		}

		[Fact]
		public void LightningFitsItsQuadToTheNearPlane()
		{
			var sim = Sky(ModFlags.weather_LightningFrequency, lightning: 101f);
			var camera = sim.mainCamera;
			camera.transform.position = new Vector3(1f, 2f, 3f);
			// Steps up to ten frames until the lightning renders, clearing the record each time so
			// only the rendering frame's draws remain.
			for (int frame = 0; frame < 10 && !SkyEnvironment.Components.Lightning.render; ++frame)
			{
				Graphics.DrawMeshCalls.Clear();
				StandIn.Step(0.05f);
			}

			var lightning = SkyEnvironment.Components.Lightning;
			// Exactly one draw uses the lightning mesh.
			var call = Graphics.DrawMeshCalls.Single(c => c.mesh == lightning.sharedMesh);
			// The expected centre and width are taken 0.1 beyond the near plane, the width across
			// the top edge of the view.
			var centre = camera.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, camera.nearClipPlane + 0.1f));
			var width = Vector3.Distance(camera.ViewportToWorldPoint(new Vector3(1f, 1f, camera.nearClipPlane + 0.1f)), camera.ViewportToWorldPoint(new Vector3(0f, 1f, camera.nearClipPlane + 0.1f)));
			// Centred on the view, as wide as it (the wider side) both ways, facing along the view.
			Assert.True(Vector3.Distance(call.matrix.GetColumn(3), centre) < 1e-4f);
			Assert.Equal(width, ((Vector3)call.matrix.GetColumn(0)).magnitude, 3);
			Assert.Equal(width, ((Vector3)call.matrix.GetColumn(1)).magnitude, 3);
			// The quad's normal column lies along the view direction, with either sign.
			Assert.Equal(1f, Mathf.Abs(Vector3.Dot(((Vector3)call.matrix.GetColumn(2)).normalized, camera.transform.forward)), 4);
			Assert.Same(camera, call.camera);
		}

		[Fact]
		public void MoonSizesFromSettingsTurnsFromTheSunAndDraws()
		{
			var sim = Sky();
			Graphics.DrawMeshCalls.Clear();
			StandIn.Step(0.1f);

			var moon = SkyEnvironment.Components.Moon;
			// moonSize 2 from Sky gives a 200 by 200 quad scale with depth 1, at the origin.
			Assert.Equal(new Vector3(200f, 200f, 1f), moon.transform.localScale);
			Assert.Equal(Vector3.zero, moon.transform.position);
			// The moon looks away from the sun, with left as its up vector.
			Assert.Equal(Quaternion.LookRotation(-SkyEnvironment.Transforms.Sun.forward, Vector3.left), moon.transform.rotation);
			Assert.Equal(Vector3.zero, SkyEnvironment.Components.Atmosphere.transform.position);

			// Drawn with its own copy of the shared material, at its transform, for the main camera.
			var call = Graphics.DrawMeshCalls.Single(c => c.mesh == sim.moonMesh);
			// Renderer.material returns the renderer's own instance, so the draw uses it and not
			// the shared sim.moon material.
			Assert.Same(moon.material, call.material);
			Assert.NotSame(sim.moon, call.material);
			Assert.Equal(moon.transform.localToWorldMatrix, call.matrix);
			Assert.Same(sim.mainCamera, call.camera);
			// The rain cloud mesh is drawn once in the same frame.
			Assert.Single(Graphics.DrawMeshCalls, c => c.mesh == sim.rainCloudMesh);
		}

		[Fact]
		public void ImageEffectsCompositeRainAndFadeDropletsOut()
		{
			Sky(ModFlags.weather_DropletLevel | ModFlags.weather_LightRainLevel, lightRain: 1f, droplets: 1f);
			var effects = SkyEnvironment.Components.ImageEffects;
			Graphics.BlitCalls.Clear();
			// Two frames with rain and droplets enable the effect, create a 512-wide droplet
			// target and a 128-wide offscreen target, and point the droplet camera at its target.
			Frames(2, 0.1f);
			Assert.True(effects.enabled);
			Assert.Equal(512, SkyEnvironment.RenderTargets.Droplet.width);
			Assert.Equal(128, SkyEnvironment.RenderTargets.Offscreen.width);
			Assert.Same(SkyEnvironment.RenderTargets.Droplet, SkyEnvironment.Cameras.Droplet.targetTexture);

			// Each frame: the fade, the copy, the offscreen and droplet composites, the copy out.
			Graphics.BlitCalls.Clear();
			StandIn.Step(0.1f);
			var target = SkyEnvironment.RenderTargets.OffscreenFrameBuffer;
			// Pass -1 is a Blit that runs every pass of its material; Fade and Composite are the
			// effect's named passes.
			Assert.Equal(new[] { (int)EnvironmentImageEffectsPS.Fade, -1, -1, (int)EnvironmentImageEffectsPS.Composite, -1 }, Graphics.BlitCalls.Select(c => c.pass));
			Assert.Same(target, Graphics.BlitCalls[2].dest);
			Assert.Same(SkyEnvironment.Materials.OffscreenComposite, Graphics.BlitCalls[2].material);
			// While droplets run, the droplet camera clears depth.
			Assert.Equal(CameraClearFlags.Depth, SkyEnvironment.Cameras.Droplet.clearFlags);
			Assert.True(SkyEnvironment.Cameras.Offscreen.renderCount > 0);

			// When the rain stops, the droplets fade for about 3.3 s after the last particle dies.
			Transition(Preset(ModFlags.weather_DropletLevel | ModFlags.weather_LightRainLevel), 0f);
			// 51 frames of 0.1 s let the last droplet die; 30 more keep the effect on, and 5 more
			// turn it off.
			Frames(51, 0.1f);
			Assert.Equal(0, SkyEnvironment.Particles.Droplets.particleCount);
			Frames(30, 0.1f);
			Assert.True(effects.enabled);
			Frames(5, 0.1f);
			Assert.False(effects.enabled);

			// The shutdown frees the render targets.
			Object.DestroyImmediate(effects);
			Assert.Null(SkyEnvironment.RenderTargets.Droplet);
			Assert.Null(SkyEnvironment.Components.ImageEffects);
		}

		[Fact]
		public void OlderRainAndOffscreenEffectsBlitTheirPasses()
		{
			// With no weather preset, the older effect is added to a camera of its own.
			Sky();
			var camera = new GameObject("effects").AddComponent<Camera>();
			camera.gameObject.AddComponent<RainImageEffect>();
			Graphics.BlitCalls.Clear();
			StandIn.Step(0.1f);
			// Clear the new droplet buffer, copy, fade, composite.
			Assert.Equal(new[] { 0, -1, 1, 2 }, Graphics.BlitCalls.Select(c => c.pass));
			// The rain frame buffer is half-float and 1280 wide.
			Assert.Equal(RenderTextureFormat.ARGBHalf, SkyEnvironment.RenderTargets.RainFrameBuffer.format);
			Assert.Equal(1280, SkyEnvironment.RenderTargets.RainFrameBuffer.width);
			// A paused frame skips the fade.
			Graphics.BlitCalls.Clear();
			// A zero step counts as paused, so only the copy and the composite run.
			StandIn.Step(0f);
			Assert.Equal(new[] { -1, 2 }, Graphics.BlitCalls.Select(c => c.pass));

			Object.DestroyImmediate(camera.GetComponent<RainImageEffect>());
			// With the rain effect gone, the offscreen particle effect renders the offscreen
			// camera once per frame at a 1280/720 aspect. It blits into the offscreen frame buffer
			// and then composites to the camera's target.
			camera.gameObject.AddComponent<OffscreenParticlesImageEffect>();
			Graphics.BlitCalls.Clear();
			int renders = SkyEnvironment.Cameras.Offscreen.renderCount;
			StandIn.Step(0.1f);
			var frame = SkyEnvironment.RenderTargets.OffscreenFrameBuffer;
			Assert.Equal(renders + 1, SkyEnvironment.Cameras.Offscreen.renderCount);
			Assert.Equal(1280f / 720f, SkyEnvironment.Cameras.Offscreen.aspect);
			Assert.Equal(new[] { frame, camera.targetTexture }, Graphics.BlitCalls.Select(c => c.dest));
			Assert.Same(SkyEnvironment.Materials.OffscreenComposite, Graphics.BlitCalls[1].material);
		}

		[Fact]
		public void AtmosphereShaderValuesFromScatteringAndRadii()
		{
			var scat = new scattering_t { rayleighConstant = 0.0025f, rayleighScaleDepth = 0.25f, mieConstant = 0.001f, mieAsymmetryFactor = -0.99f, maxDistance = 7f };
			var radii = new radii_t { planet = 10f, atmosphere = 10.25f, camera = 10f };
			var waves = new rgb_t { r = 650f, g = 570f, b = 475f };
			var light = new Vector3(0f, 2f, 0f);
			var material = new Material(Shader.Find("sky"));
			AtmosphereShaderHelper.RuntimeOutput output;
			// Light is passed by reference and comes back normalised, from (0, 2, 0) to up.
			AtmosphereShaderHelper.Sun.CalculateAndSetVariables(material, ref scat, ref radii, ref waves, ref light, 20f, 1f, out output);

			Assert.Equal(Vector3.up, light);
			// r0 holds the scale depth 0.25, the inverse shell thickness 1 / (10.25 - 10) = 4,
			// their ratio 4 / 0.25 = 16, and exp(-4).
			Assert.True(new Vector4(0.25f, 4f, 16f, Mathf.Exp(-4f)) == output.r0);
			// r1 holds the atmosphere radius, maxDistance 7, the camera radius 10, and the Mie
			// constant times the brightness 20, which is 0.02.
			Assert.True(new Vector4(10.25f, 7f, 10f, 0.02f) == output.r1);
			// Wavelengths enter in micrometres to the fourth power: red 0.65 gives Kr·4π/0.65⁴
			// plus Km·4π, and r3.z is Kr times the brightness 20 over 0.475⁴ for blue.
			Assert.Equal(1.0 / System.Math.Pow(0.65, 4) * 0.0025 * 4 * System.Math.PI + 0.001 * 4 * System.Math.PI, output.r2.x, 5);
			Assert.Equal(1.0 / System.Math.Pow(0.475, 4) * 0.0025 * 20, output.r3.z, 5);
			// r4 is the light direction with the brightness 20 in w; the material receives the
			// same vectors, as the r5 check shows.
			Assert.True(new Vector4(0f, 1f, 0f, 20f) == output.r4);
			Assert.True(new Vector4(10f, 1f, 1f, -20.25f) == output.r5);
			Assert.Equal(output.r5, material.GetVector(AtmosphereShaderHelper.Sun.kRuntime_5));

			var block = new MaterialPropertyBlock();
			// The moon variant writes into a property block and stores the light and its
			// brightness 3 in the sun property.
			AtmosphereShaderHelper.Moon.CalculateAndSetVariables(block, ref scat, ref radii, ref waves, ref light, 3f, 1f);
			Assert.Equal(new Vector4(0f, 1f, 0f, 3f), block.GetVector(AtmosphereShaderHelper.Moon.kProp_Sun));
		}

		[Fact]
		public void SkyPhaseKeywordsReadAndWrite()
		{
			const string b0 = AtmosphereShaderHelper.kKeywordBit0, b1 = AtmosphereShaderHelper.kKeywordBit1;
			// Bit0 and bit1 form the phase: none is Day, both Dusk, bit0 alone Night and bit1
			// alone Dawn; other keywords are ignored, and null counts as none.
			Assert.Equal(SkyPhase.Day, AtmosphereShaderHelper.GetPhase(null));
			Assert.Equal(SkyPhase.Dusk, AtmosphereShaderHelper.GetPhase(new[] { b1, "x", b0 }));
			Assert.Equal(SkyPhase.Night, AtmosphereShaderHelper.GetPhase(new[] { "x", b0 }));
			Assert.Equal(SkyPhase.Dawn, AtmosphereShaderHelper.GetPhase(new[] { b1 }));

			// SetPhase builds a new array from null but returns the input itself when nothing
			// changes, as for Day on an empty array or an unknown phase on an existing one; an
			// unknown phase with null input throws.
			Assert.Equal(new[] { b1 }, AtmosphereShaderHelper.SetPhase(null, SkyPhase.Dawn));
			var empty = new string[0];
			Assert.Same(empty, AtmosphereShaderHelper.SetPhase(empty, SkyPhase.Day));
			Assert.Throws<System.ArgumentOutOfRangeException>(() => AtmosphereShaderHelper.SetPhase(null, (SkyPhase)7));
			var some = new[] { "a", b0, "b" };
			Assert.Same(some, AtmosphereShaderHelper.SetPhase(some, (SkyPhase)7));
			// Changes come back in a new array that replaces the old bit in place and leaves the
			// input untouched; Day removes both bits, and missing bits are appended in bit order.
			Assert.Equal(new[] { "a", b1, "b" }, AtmosphereShaderHelper.SetPhase(some, SkyPhase.Dawn));
			Assert.Equal(b0, some[1]);
			Assert.Equal(new[] { "a" }, AtmosphereShaderHelper.SetPhase(new[] { b0, "a", b1 }, SkyPhase.Day));
			Assert.Equal(new[] { b0 }, AtmosphereShaderHelper.SetPhase(new[] { b1, b0 }, SkyPhase.Night));
			Assert.Equal(new[] { "a", b0, b1 }, AtmosphereShaderHelper.SetPhase(new[] { "a" }, SkyPhase.Dusk));
		}
	}
}
