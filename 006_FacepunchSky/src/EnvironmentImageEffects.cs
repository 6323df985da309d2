using System;

using UnityEngine;

namespace Facepunch.Sky
{
	/// <summary>
	/// Composites rain droplets and distant rain onto the camera image, enabling itself only while
	/// there is work to do.
	/// </summary>
	public sealed class EnvironmentImageEffects : EnvironmentComponent
	{
		/// <summary>
		/// The droplet fade runs in steps of 0.003, adding 0.3 per second of frame time.
		/// </summary>
		private const double accumulateStep = 3E-3;
		private const double accumulateRate = 3E-1;

		private const float  SCREEN_DENOM_DROPLET =  4f;
		private const float  SCREEN_DENOM_OFFSCREEN = 4f;

		private double accumulateFade    = 0;
		private bool   assumeRain        = false;
		private bool   assumeOffScreen   = false;
		private bool   renderDroplets    = false;
		private bool   renderOffScreen   = false;
		private bool   forceRenderDroplets = false;
		private double fadeLeft = 0;
		private double dt;
		private double dropInc;

		#region Private

		/// <summary>
		/// Rebuilds the size-dependent buffers for a wide x tall screen and returns the new frame
		/// buffer.
		/// </summary>
		private RenderTexture CreateFrameBuffer(int wide, int tall)
		{
			if (Environment.RenderTargets.RainFrameBuffer)
			{
				Destroy(Environment.RenderTargets.RainFrameBuffer);
			}

			// Create rain drop buffer:

			int dropletWideHigh = Mathf.NextPowerOfTwo(Mathf.CeilToInt(Mathf.Max(wide, tall) / SCREEN_DENOM_DROPLET));
			// The droplet buffer is a quarter of the larger side and the offscreen buffer a
			// sixteenth, rounded up to a power of two; 1920 wide gives 512 and 128.
			int offscreenWideHigh = Mathf.NextPowerOfTwo(Mathf.CeilToInt(Mathf.Max(wide, tall) / 16f));
			/*
			Make these powers of 2 so our math is more even on the UV and we keep our odd numbers away from the drop targets
			*/

			// Check to see if the dynamic scene targets need to re-create
			bool dropletRT_NotCreated = !Environment.RenderTargets.Droplet;
			// Only the width is compared, since these buffers are always square.
			if ((dropletRT_NotCreated) || (Environment.RenderTargets.Droplet.width != (dropletWideHigh)))
			{
				if (!dropletRT_NotCreated)
					Destroy(Environment.RenderTargets.Droplet);
				Environment.RenderTargets.Droplet = new RenderTexture(
					dropletWideHigh,
					dropletWideHigh,
					24,
					RenderTextureFormat.Default
				);
				Environment.RenderTargets.Droplet.filterMode = FilterMode.Bilinear;

				Environment.RenderTargets.Droplet.Create();

				// Clear it
				Graphics.Blit(Environment.RenderTargets.Droplet, Environment.RenderTargets.Droplet, Environment.Materials.DropletComposite, (int) EnvironmentImageEffectsPS.Clear);

				// Assign the camera's output to our new drop buffer
				Environment.Cameras.Droplet.targetTexture = Environment.RenderTargets.Droplet;

				Debug.Log(string.Format("Created Drop Buffer {0},{0}", dropletWideHigh), Environment.RenderTargets.Droplet);

			}

			bool offscreenRT_NotCreated = !Environment.RenderTargets.Offscreen;
			if ((offscreenRT_NotCreated) || (Environment.RenderTargets.Offscreen.width != (offscreenWideHigh)))
			{
				if (!offscreenRT_NotCreated)
					Destroy(Environment.RenderTargets.Offscreen);
				Environment.RenderTargets.Offscreen = new RenderTexture(
					offscreenWideHigh,
					offscreenWideHigh,
					24
				);
				Environment.RenderTargets.Offscreen.filterMode = FilterMode.Bilinear;
				Environment.RenderTargets.Offscreen.Create();

				// Assign the camera's output to our new drop buffer
				Environment.Cameras.Offscreen.targetTexture = Environment.RenderTargets.Offscreen;

				Debug.Log(string.Format("Created OffScreen Buffer {0},{1}", offscreenWideHigh, offscreenWideHigh), Environment.RenderTargets.Offscreen);
			}

			// Create a new frame buffer for rendering:
			Environment.RenderTargets.OffscreenFrameBuffer = new RenderTexture(wide, tall, 0, RenderTextureFormat.Default);
			Environment.RenderTargets.OffscreenFrameBuffer.filterMode = FilterMode.Bilinear;
			Environment.RenderTargets.OffscreenFrameBuffer.Create();

			// Debug this effect:

			Debug.Log(string.Format("Created Sky Frame Buffer {0},{1}", wide, tall));

			// Shaders read the texel size of the frame buffer: at 1920x1080 it is about 0.00052 by
			// 0.00093.
			Shader.SetGlobalVector("sky_tex_drop_framebuffer_pixelsize", new Vector4((float)(1.0 / wide), (float)(1.0 / tall)));

			Environment.RenderTargets.RainFrameBuffer = Environment.RenderTargets.OffscreenFrameBuffer;

			// reset state since we've created a new droplet frame buffer
			accumulateFade = Time.deltaTime * -accumulateRate;
			fadeLeft = 0;

			float cameraAspectRatio = (float) wide / (float) tall;
			Environment.Cameras.Droplet.aspect = cameraAspectRatio;
			Environment.Cameras.Offscreen.aspect = cameraAspectRatio;

			// Assign new frame buffer:
			return Environment.RenderTargets.RainFrameBuffer;
		}

		#endregion
		
		#region Query

		/// <summary>
		/// Picks which passes run this frame and turns OnRenderImage off when neither does.
		/// </summary>
		public void Think()
		{
			// Start by assuming we have no work to do:

			dt = Time.deltaTime;
			dropInc = dt * accumulateRate;

			// Rain is assumed to go on from last frame; once the droplet particles run out, the
			// fade covers the stretch until the buffer clears.
			renderDroplets  = assumeRain;
			forceRenderDroplets = false;

			// Next, check existing particle systems:

			if (!renderDroplets)
			{
				if (Environment.Particles.Droplets.particleCount > 0)
				{
					renderDroplets = true;
					assumeRain     = true;
				}
				else if (fadeLeft > 0)
				{
					// We've finished "accumulating" sky droplets.  We need to scale the droplet buffer incrementally until we reach 0,
					fadeLeft -= dropInc;
					renderDroplets = true;
					forceRenderDroplets = true;
				}
			}
			else
			{
				// Check that it's still raining:
				assumeRain = Environment.Particles.Droplets.particleCount > 0;

				if (!assumeRain)
				{
					// Starts a fade of 1.0, which at 0.3 per second lasts about 3.3 seconds of
					// frame time.
					fadeLeft = 1.0;
				}
			}

			renderOffScreen = assumeOffScreen;

			// The offscreen pass stops on the first frame with no light or heavy rain particles,
			// and restarts as soon as any appear.
			if (renderOffScreen && Environment.Particles.LightRain.particleCount + Environment.Particles.HeavyRain.particleCount <= 0)
			{
				assumeOffScreen = false;
			}
			else
			{
				renderOffScreen = Environment.Particles.LightRain.particleCount + Environment.Particles.HeavyRain.particleCount > 0;
				assumeOffScreen = renderOffScreen;
			}

			// Now determine if we want to execute this effect's OnRenderImage method:

			enabled = renderDroplets || renderOffScreen;
		}

		#endregion

		#region Unity

		/// <summary>
		/// Runs droplet and offscreen work before copying the source, so the composite passes read
		/// buffers rendered this frame.
		/// </summary>
		public void OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			RenderTexture target = Environment.RenderTargets.OffscreenFrameBuffer;

			// Rebuilds the buffers whenever the source size changes.
			if (target == null || target.width != source.width || target.height != source.height)
			{
				target = CreateFrameBuffer(source.width, source.height);
			}

			// Render objects in the foreground:

			if (renderOffScreen)
			{
				Environment.Cameras.Offscreen.Render();
			}

			if (renderDroplets)
			{
				// A paused frame (dt of 0) skips the fade unless a fade-out is forcing it.
				if (dt > 0 || forceRenderDroplets)
				{
					// We want a moving average here to create a smooth transition:
					accumulateFade += dropInc;

					// Only render the droplet's framebuffer if it's not going to round down to 0:
					if (accumulateFade >= accumulateStep || forceRenderDroplets)
					{
						// Consumes whole steps and keeps the remainder: 0.0075 fades two steps
						// (0.006) and carries 0.0015 over.
						double rounded = Math.Floor(accumulateFade / accumulateStep) * accumulateStep;

						Graphics.Blit(
							Environment.RenderTargets.Droplet,
							Environment.RenderTargets.Droplet,
							Environment.Materials.DropletComposite,
							(int) EnvironmentImageEffectsPS.Fade
					);

						accumulateFade -= rounded;

						// Lens camera must be disabled at first:
						Environment.Cameras.Droplet.enabled = false;
						// Clearing only depth keeps the faded drops and adds new drops on top.
						Environment.Cameras.Droplet.clearFlags = CameraClearFlags.Depth;
						Environment.Cameras.Droplet.Render();

						if (forceRenderDroplets)
						{
							accumulateFade = 0;
						}

					}
				}
			}

			// Render final frame buffer:
			Graphics.Blit(source, target);

			// Blit the sky frame buffer:
			if (renderOffScreen)
			{
				Graphics.Blit(target, target, Environment.Materials.OffscreenComposite);
			}

			// Blit droplet buffer into the final sky frame buffer:
			if (renderDroplets)
			{
				// The droplet composite comes after the offscreen composite and so draws over it.
				Graphics.Blit(target, target, Environment.Materials.DropletComposite, (int) EnvironmentImageEffectsPS.Composite);
			}

			// Blit frame buffer into destination:
			Graphics.Blit(target, destination);
		}

		protected override void OnEnvironmentShutDown()
		{
			DestroyTarget(ref Environment.RenderTargets.Droplet);
			DestroyTarget(ref Environment.RenderTargets.Offscreen);
			DestroyTarget(ref Environment.RenderTargets.OffscreenFrameBuffer);
		}

		/// <summary>
		/// Returns whether a texture was present and destroyed, and nulls the reference.
		/// </summary>
		private static bool DestroyTarget(ref RenderTexture target)
		{
			if (target)
			{
				Destroy(target);

				target = null;

				return true;
			}

			return false;
		}

		#endregion
	}
}
