/*
 * Builds three 128x128 point-filtered textures from one random stream. The first holds random
 * bytes, the second is a copy with every row moved up one with wraparound, and the third is a
 * permutation texture derived from that shifted buffer. One pixel array is reused and mutated
 * between the stages, so they must run in this order.
 */
using System;
using UnityEngine;

using Random = UnityEngine.Random;

namespace Facepunch.Sky
{
	public static class EnvironmentTextureGenerator
	{
		private const int rangeMin = 0;
		private const int rangeMax = 256;

		private const int wide      = 128;
		private const int tall      = 128;
		private const int area      = wide * tall;

		private const int wideWrap  = wide - 1;
		private const int tallWrap  = tall - 1;

		#region Query

		public static EnvironmentCloudTextures GenerateNoiseTexture()
		{
			// Draws the seed from Unity's shared random state, so repeated calls give different
			// textures.
			return GenerateNoiseTexture(Random.Range(0, int.MinValue));
		}

		public static EnvironmentCloudTextures GenerateNoiseTexture(int seed)
		{
			return GenerateNoiseTexture(new System.Random(seed));
		}

		public static EnvironmentCloudTextures GenerateNoiseTexture(System.Random randoms)
		{
			EnvironmentCloudTextures textures = default(EnvironmentCloudTextures);

			// Create primary noise:

			textures.Noise = new Texture2D(
				wide, tall,
				TextureFormat.RGB24,
				false
			);

			textures.Noise.filterMode = FilterMode.Point;

			Color32[] pixels = new Color32[area];

			// Four random bytes per pixel; Noise and Noise1Up are RGB24, so the alpha byte matters
			// only for Perm.
			byte[] bytes = new byte[4];

			for (int i = 0; i < area; ++i)
			{
				randoms.NextBytes(bytes);

				pixels[i] = new Color32(
					bytes[0],
					bytes[1],
					bytes[2],
					bytes[3]
				);
			}

			textures.Noise.SetPixels32(pixels);
			textures.Noise.Apply();

			// Create scrolling noise:

			Color32[] line = new Color32[wide];

			// Row 0 is saved first because the shift overwrites it, and it is written back as the
			// last row.
			Array.Copy(pixels, line, wide);

			// Shift every line up by one, the first line wraps around to the last
			for (int y = 1; y < tall; ++y)
			{
				int a = (y - 1) * wide;
				int b = y * wide;

				for (int x = 0; x < wide; ++x)
				{
					pixels[a + x] = pixels[b + x];
				}
			}

			Array.Copy(line, 0, pixels, area - wide, wide);

			textures.Noise1Up = new Texture2D(
				wide, tall,
				TextureFormat.RGB24,
				false
			);

			textures.Noise1Up.filterMode = FilterMode.Point;

			textures.Noise1Up.SetPixels32(pixels);
			textures.Noise1Up.Apply();

			// Create permutation texture:

			for (int i = 0; i < tall; ++i)
			{
				for (int j = 0; j < wide; ++j)
				{
					int index = i * wide + j;

					// Only alpha is read and only r, g and b are written, so the visit order does
					// not matter. Each pixel gets r from the alpha one row later, g from one
					// column later and b from diagonally later, wrapping at the edges, so row 127
					// takes its r from row 0.
					byte rValue = pixels[index].a;

					pixels[((i + tallWrap) % tall) * wide + j].r = rValue;
					pixels[i * wide + ((j + wideWrap) % wide)].g = rValue;
					pixels[((i + tallWrap) % tall) * wide + ((j + wideWrap) % wide)].b = rValue;
				}
			}

			textures.Perm = new Texture2D(
				wide, tall,
				TextureFormat.ARGB32,
				false
			);

			textures.Perm.filterMode = FilterMode.Point;

			textures.Perm.SetPixels32(pixels);
			textures.Perm.Apply();

			return textures;
		}

		#endregion

	}
}
