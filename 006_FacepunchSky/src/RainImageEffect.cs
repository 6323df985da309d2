/*
 * Draws rain droplets into a persistent low-resolution texture that fades over time, then
 * composites it over the screen. OnRenderImage copies the source into a full-size frame buffer
 * (recreated when the size changes) and publishes both textures. It then, on frames where enough
 * fade has built up, fades the droplet texture and renders the droplet camera on top of it. Every
 * frame ends with the composite pass. accumulateFade carries leftover fade time between frames and
 * is reset whenever the buffers are rebuilt.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

namespace Facepunch.Sky
{
    [Obsolete]
    public sealed class RainImageEffect : MonoBehaviour
    {
        private double accumulateFade;
        private const double accumulateStep = 0.003;
        private const double accumulateRate = 0.3;

        /// <summary>Creates the frame buffer for rain, and the droplet buffer.</summary>
        /// <param name="wide">The width.</param>
        /// <param name="tall">The height.</param>
        private void CreateFrameBuffer(Int32 wide, Int32 tall)
        {
            if (Environment.RenderTargets.RainFrameBuffer)
                Object.Destroy(Environment.RenderTargets.RainFrameBuffer);

            { // Droplet buffer
                // The droplet texture is one quarter of the larger screen side, rounded up to a
                // power of two. For 1920x1080: 1920 / 4 = 480, which becomes 512.
                var dropletTextureSize = Mathf.NextPowerOfTwo(Mathf.CeilToInt(Mathf.Max(wide, tall) / 4.0f));

                if (!Environment.RenderTargets.Droplet || Environment.RenderTargets.Droplet.width != dropletTextureSize)
                {
                    if (Environment.RenderTargets.Droplet)
                        Object.Destroy(Environment.RenderTargets.Droplet);

                    Environment.RenderTargets.Droplet = new RenderTexture(dropletTextureSize, dropletTextureSize, 24);
                    Environment.RenderTargets.Droplet.filterMode = FilterMode.Bilinear;
                    Environment.RenderTargets.Droplet.Create();
                    EnvironmentShaderConstants.Droplets.Target.value = Environment.RenderTargets.Droplet;
                    // A new droplet texture is cleared with the Clear pass before use, so stale
                    // content never shows.
                    Graphics.Blit(Environment.RenderTargets.Droplet, Environment.RenderTargets.Droplet, Environment.Materials.DropletComposite, (int) EnvironmentImageEffectsPS.Clear);
                    Debug.Log("Created Drop Buffer");
                }
            }

            Environment.RenderTargets.RainFrameBuffer = new RenderTexture(wide, tall, 0, RenderTextureFormat.ARGBHalf);
            Environment.RenderTargets.RainFrameBuffer.filterMode = FilterMode.Bilinear;
            Environment.RenderTargets.RainFrameBuffer.Create();

            // Publishes the size of one frame-buffer pixel in UV units, for example 1 / 1920 by 1
            // / 1080.
            Shader.SetGlobalVector("sky_tex_drop_framebuffer_pixelsize", new Vector4((float)(1.0 / wide), (float)(1.0 / tall)));

            accumulateFade = 0;

            Debug.Log("Created Drop Frame Buffer");
        }

        public void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            RenderTexture dropFrameBuffer = Environment.RenderTargets.RainFrameBuffer;

            if (dropFrameBuffer == null || dropFrameBuffer.width != source.width || dropFrameBuffer.height != source.height)
            {
                CreateFrameBuffer(source.width, source.height);
                dropFrameBuffer = Environment.RenderTargets.RainFrameBuffer;
            }

            Graphics.Blit(source, dropFrameBuffer);

            EnvironmentShaderConstants.Droplets.FrameBuffer.value = dropFrameBuffer;
            EnvironmentShaderConstants.Droplets.Target.value = Environment.RenderTargets.Droplet;

            float deltaTime = Time.deltaTime;
            if (deltaTime > 0)
            {
                // Fade is applied only in whole multiples of accumulateStep, and the remainder
                // carries over. At a deltaTime of 0.016 the total gains 0.0048, which passes one
                // step: 0.003 is applied and 0.0018 kept. The next frame reaches 0.0066 and
                // applies 0.006. A deltaTime of zero, as when paused, does nothing.
                accumulateFade += deltaTime * accumulateRate;
                if (accumulateFade >= accumulateStep)
                {
                    double fadeThisFrame = Math.Floor(accumulateFade/accumulateStep) * accumulateStep;
                    EnvironmentShaderConstants.Droplets.FadeThisFrame.value = (float)fadeThisFrame;
                    Graphics.Blit(Environment.RenderTargets.Droplet, Environment.RenderTargets.Droplet, Environment.Materials.DropletComposite, (int) EnvironmentImageEffectsPS.Fade);
                    accumulateFade -= fadeThisFrame;
                    Environment.Cameras.Droplet.aspect = (float)(source.width / (double)source.height);
                    // The camera is disabled so it renders only through the manual Render call
                    // below. Clearing depth only keeps the faded droplets as the base for new
                    // ones.
                    Environment.Cameras.Droplet.enabled = false;
                    Environment.Cameras.Droplet.clearFlags = CameraClearFlags.Depth;
                    Environment.Cameras.Droplet.Render();
                }
            }

            // The composite runs every frame, including frames where the droplets were neither
            // faded nor redrawn.
            Graphics.Blit(dropFrameBuffer, destination, Environment.Materials.DropletComposite, (int) EnvironmentImageEffectsPS.Composite);
        }
    }
}
