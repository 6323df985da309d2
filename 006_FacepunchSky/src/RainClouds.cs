/*
 * Drives the rain cloud layer. WakeUp generates the cloud noise textures, resets fog and points
 * the droplet camera at its render target. Think then moves the weather audio with the camera,
 * starts thunder at random, steps a lightning flicker held in shared settings fields and decides
 * whether the clouds draw. Shutdown destroys the generated textures.
 */
using System;

using UnityEngine;

using Random = UnityEngine.Random;

namespace Facepunch.Sky
{
	public sealed class RainClouds : EnvironmentMeshComponent
	{
		[NonSerialized]
		private EnvironmentCloudTextures textures;

		#region Query

		[NonSerialized]
		private bool _lightningOn = false;

		public bool lightningOn
		{
			get { return _lightningOn; }
			private set { _lightningOn = value; }
		}

		#endregion

		#region Subclass Overrides

		protected override void OnEnvironmentShutDown()
		{
			if (textures.Noise)
			{
				Destroy(textures.Noise);
				textures.Noise = null;
			}

			if (textures.Noise1Up)
			{
				Destroy(textures.Noise1Up);
				textures.Noise1Up = null;
			}

			if (textures.Perm)
			{
				Destroy(textures.Perm);
				textures.Perm = null;
			}
		}

		#endregion

		#region Interface

		public void WakeUp()
		{
			#region Improvise Textures

			textures = EnvironmentTextureGenerator.GenerateNoiseTexture();

			#endregion

			#region rsettings

			RenderSettings.fogColor = new Color(0.5f, 0.5f, .5f);
			RenderSettings.fogDensity = 0.0f;

			#endregion

			#region Setup Render Targets

			Environment.Cameras.Droplet.targetTexture = Environment.RenderTargets.Droplet;
			Environment.Cameras.Droplet.clearFlags    = CameraClearFlags.Nothing;

			#endregion
		}

		public void Think()
		{
			Vector3 cameraPosition = Environment.Cameras.Final.transform.position;

			Vector3 cloudPosition = cameraPosition;

			// -------------------------------------------------------------------- //
			// -------- Audio Source Positioning ------------------------- //

			// Snap these to above the camera
			cloudPosition.y += 5f;

			Environment.Audio.Ambient.Source.transform.position = cloudPosition;
			Environment.Audio.Rain   .Source.transform.position = cloudPosition;
			Environment.Audio.Storm  .Source.transform.position = cloudPosition;

			// Thunder sits level with the camera and is offset horizontally by activeRainPosition,
			// whose y component drives world z.
			Environment.Audio.Thunder.Source.transform.position = cameraPosition + new Vector3(
				Environment.Settings.activeRainPosition.x, 0f,
				Environment.Settings.activeRainPosition.y
			);

			// Each Think with no thunder playing has a weather_LightningFrequency percent chance
			// to start a strike, so the chance per second rises with frame rate.
			if (!Environment.Audio.Thunder.Source.isPlaying && Random.Range(0f, 100f) < Environment.Settings.Current.weather_LightningFrequency)
			{
				Environment.Settings.lightningActive = true;

				Environment.Audio.Thunder.Source.volume = 1f;
				Environment.Audio.Thunder.Source.pitch  = Random.Range(0.3f, 1.8f);
				// The delay counts samples at 44.1 kHz, so the thunder starts two seconds after
				// the flicker begins.
				Environment.Audio.Thunder.Source.Play(88200ul);

				Environment.Settings.lightningCount = 0;
			}

			// -------------------------------------------------------------------- //
			// -------- Lightning ---------------------------------------- //

			if (Environment.Settings.lightningActive)
			{
				Color lightningColor;

				if (Environment.Settings.lightningSwitch)
				{
					lightningColor = new Color(1f, 1f, 1f, 0f);

					Environment.Settings.lightningSwitch = false;
				}
				else
				{
					// The flicker alternates a dark frame with a random-alpha frame. The counter
					// grows only on the random frames, and the tenth one ends the strike dark,
					// which takes about nineteen frames when lightningSwitch starts false.
					if (++Environment.Settings.lightningCount == 10)
					{
						lightningColor = new Color(1f, 1f, 1f, 0f);

						Environment.Settings.lightningCount = 0;
						Environment.Settings.lightningActive = false;
					}
					else
					{
						lightningColor = new Color(1f, 1f, 1f, Random.Range(0.0f, 0.15f));
					}

					Environment.Settings.lightningSwitch = true;
				}

				Environment.Materials.Lightning.color = lightningColor;

				// The random alpha can be exactly 0, so lightningOn may read false partway through
				// a strike.
				lightningOn = lightningColor.a > 0f;
			}
			else
			{
				lightningOn = false;
			}

			// The clouds are hidden only while cover lies within [-3.99, -2.99]; for example, -3.5
			// hides them and 0 shows them.
			render =
				       Environment.Settings.Current.rainCloud_Cover <  -3.99f
				|| Environment.Settings.Current.rainCloud_Cover >  -2.99f;
		}

		#endregion
	}
}
