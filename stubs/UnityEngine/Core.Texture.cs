// Stand-in for the Unity engine, which can't be had here: Texture, Texture2D (pixels kept in memory), RenderTexture and their enums.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }

	public enum TextureWrapMode { Repeat = 0, Clamp = 1 }

	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, RGBAHalf = 17, RGBAFloat = 20 }

	public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, DefaultHDR = 9, ARGBFloat = 11, RGFloat = 12, RGHalf = 13, RFloat = 14, RHalf = 15 }

	public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }

	public partial class Texture : Object
	{
		internal int widthField, heightField;

		public virtual int width { get { return widthField; } set { widthField = value; } }
		public virtual int height { get { return heightField; } set { heightField = value; } }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
	}

	/// <summary>Pixels are kept (row by row from the bottom) so that they can be read back.</summary>
	public partial class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height, format, mipmap, false) { }

		/// <summary>
		/// The mipmap and linear arguments are ignored in this stub, so no mip levels or colour
		/// space are kept, while Unity allocates mip levels and records linear or sRGB sampling.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear)
		{
			widthField = width;
			heightField = height;
			this.format = format;
			pixels = new Color[width * height];
		}

		public TextureFormat format { get; private set; }

		int Index(int x, int y)
		{
			if (wrapMode == TextureWrapMode.Clamp)
			{
				x = Mathf.Clamp(x, 0, widthField - 1);
				y = Mathf.Clamp(y, 0, heightField - 1);
			}
			else
			{
				x = ((x % widthField) + widthField) % widthField;
				y = ((y % heightField) + heightField) % heightField;
			}
			return y * widthField + x;
		}

		public Color GetPixel(int x, int y) { return pixels[Index(x, y)]; }

		public void SetPixel(int x, int y, Color color) { pixels[Index(x, y)] = color; }

		public Color[] GetPixels() { return (Color[])pixels.Clone(); }

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			var r = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
					r[j * blockWidth + i] = pixels[(y + j) * widthField + x + i];
			return r;
		}

		public void SetPixels(Color[] colors) { SetPixels(0, 0, widthField, heightField, colors); }

		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			if (colors.Length < blockWidth * blockHeight) throw new ArgumentException("Array size must be at least width*height");
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
					pixels[(y + j) * widthField + x + i] = colors[j * blockWidth + i];
		}

		public Color32[] GetPixels32()
		{
			var r = new Color32[pixels.Length];
			for (int i = 0; i < r.Length; i++) r[i] = pixels[i];
			return r;
		}

		public void SetPixels32(Color32[] colors)
		{
			if (colors.Length < pixels.Length) throw new ArgumentException("Array size must be at least width*height");
			for (int i = 0; i < pixels.Length; i++) pixels[i] = colors[i];
		}

		/// <summary>
		/// Apply does nothing in this stub, because pixels live only in the array above; in Unity
		/// it uploads the changed pixels to the GPU.
		/// </summary>
		public void Apply() { }

		public void Apply(bool updateMipmaps) { }

		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
	}

	public partial class RenderTexture : Texture
	{
		/// <summary>
		/// This pool only grows: released temporaries stay in it for reuse, while Unity destroys
		/// temporaries left unused for a few frames.
		/// </summary>
		static readonly List<RenderTexture> pool = new List<RenderTexture>();
		bool created, temporaryInUse;

		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
		{
			widthField = width;
			heightField = height;
			this.depth = depth;
			this.format = format;
		}

		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }

		/// <summary>The target that drawing would go to; null is the screen.</summary>
		public static RenderTexture active { get; set; }

		/// <summary>
		/// Create only sets a flag here and always returns true, while Unity allocates the texture
		/// on the GPU.
		/// </summary>
		public bool Create() { created = true; return true; }

		public void Release() { created = false; }

		public bool IsCreated() { return created; }

		public static RenderTexture GetTemporary(int width, int height) { return GetTemporary(width, height, 0, RenderTextureFormat.Default); }

		public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return GetTemporary(width, height, depthBuffer, RenderTextureFormat.Default); }

		/// <summary>A released temporary of the same description is handed out again.</summary>
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
		{
			lock (pool)
			{
				foreach (var rt in pool)
					if (!rt.temporaryInUse && rt && rt.widthField == width && rt.heightField == height && rt.depth == depthBuffer && rt.format == format)
					{
						rt.temporaryInUse = true;
						return rt;
					}
				var created = new RenderTexture(width, height, depthBuffer, format) { temporaryInUse = true };
				created.Create();
				pool.Add(created);
				return created;
			}
		}

		public static void ReleaseTemporary(RenderTexture temp)
		{
			if ((object)temp != null) temp.temporaryInUse = false;
		}
	}
}
