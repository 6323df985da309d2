/*
 * Renders an offscreen camera at reduced resolution and composites its result over the screen
 * image. On each OnRenderImage call the component sets the offscreen camera's aspect, recreates
 * the full-size frame buffer when the source size changes, and publishes both textures to the
 * shared shader constants. It then renders the offscreen camera, copies the source into the frame
 * buffer and blits it through the composite material. Render targets live in the static
 * Environment state, not in this component.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

namespace Facepunch.Sky
{
	[Obsolete]
	public sealed class OffscreenParticlesImageEffect : MonoBehaviour
	{
        public int offscreenRainWidth;
        public int offscreenRainHeight;

        /// <summary>Creates the Offscreen frame buffer for rain.</summary>
        /// <param name="wide">The width.</param>
        /// <param name="tall">The height.</param>
        private void CreateFrameBuffer(Int32 wide, Int32 tall)
        {
            if (Environment.RenderTargets.OffscreenFrameBuffer)
                Object.Destroy(Environment.RenderTargets.OffscreenFrameBuffer);

            { // Configure offscreen buffer
                // The square offscreen target is one sixteenth of the larger screen side, rounded
                // up to a power of two. For 1920x1080: 1920 / 16 = 120, which becomes 128.
                var offscreenTextureSize = Mathf.NextPowerOfTwo(Mathf.CeilToInt(Mathf.Max(wide, tall) / 16.0f));

                // The low-resolution target is rebuilt only when its size must change. A resize
                // that keeps the same power of two reuses it.
                if (!Environment.RenderTargets.Offscreen || Environment.RenderTargets.Offscreen.width != offscreenTextureSize)
                {
                    if (Environment.RenderTargets.Offscreen)
                        Object.Destroy(Environment.RenderTargets.Offscreen);

                    Environment.RenderTargets.Offscreen = new RenderTexture(offscreenTextureSize, offscreenTextureSize, 24);
                    Environment.RenderTargets.Offscreen.filterMode = FilterMode.Bilinear;
                    Environment.RenderTargets.Offscreen.Create();
                    EnvironmentShaderConstants.OffScreen.Target.value = Environment.RenderTargets.Offscreen;
                    Debug.Log("Offscreen Buffer");
                }
            }

            // Matches the source size exactly, using a half-float format so the composite pass can
            // read the copied image.
            Environment.RenderTargets.OffscreenFrameBuffer = new RenderTexture(wide, tall, 0, RenderTextureFormat.ARGBHalf);
            Environment.RenderTargets.OffscreenFrameBuffer.filterMode = FilterMode.Bilinear;
            Environment.RenderTargets.OffscreenFrameBuffer.Create();

            Debug.Log("Created Offscreen Frame Buffer");
        }

        public void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            // Casting the height to double forces floating division. Integer 1920 / 1080 would
            // give 1.
            Environment.Cameras.Offscreen.aspect = (float)(source.width / (double)source.height);

            RenderTexture frameBuffer = Environment.RenderTargets.OffscreenFrameBuffer;

            // The frame buffer is recreated when it is missing or its size no longer matches the
            // source. The local variable is refreshed afterwards because CreateFrameBuffer
            // replaces the static reference.
            if (frameBuffer == null || frameBuffer.width != source.width || frameBuffer.height != source.height)
            {
                CreateFrameBuffer(source.width, source.height);
                frameBuffer = Environment.RenderTargets.OffscreenFrameBuffer;
            }

            // Both textures are assigned before the camera renders, so they point at any targets
            // just recreated.
            EnvironmentShaderConstants.OffScreen.FrameBuffer.value = frameBuffer;
            EnvironmentShaderConstants.OffScreen.Target.value = Environment.RenderTargets.Offscreen;
            Environment.Cameras.Offscreen.Render();

            // The source is copied first, and then the composite reads that copy and writes
            // the result to the destination.
            Graphics.Blit(source, frameBuffer);
            Graphics.Blit(frameBuffer, destination, Environment.Materials.OffscreenComposite);
        }
    }
}
