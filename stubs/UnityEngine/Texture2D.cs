// Stand-in for the Unity engine's Texture and Texture2D: a size and, once written, pixels; nothing is drawn.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }

        public virtual int height { get; set; }

        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;

        public TextureWrapMode wrapMode { get; set; } = TextureWrapMode.Repeat;

        public int anisoLevel { get; set; } = 1;
    }

    /// <summary>Pixels are kept only once something writes them; until then every pixel reads clear.</summary>
    public class Texture2D : Texture
    {
        Color[] pixels;

        public Texture2D(int width, int height)
            : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            this.format = format;
        }

        public TextureFormat format { get; private set; }

        Color[] Pixels
        {
            get
            {
                if (pixels == null)
                {
                    pixels = new Color[width * height];
                }
                return pixels;
            }
        }

        public Color GetPixel(int x, int y)
        {
            if (pixels == null || width == 0 || height == 0)
            {
                return Color.clear;
            }
            x = Math.Min(Math.Max(x, 0), width - 1);
            y = Math.Min(Math.Max(y, 0), height - 1);
            return pixels[y * width + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= width || y >= height)
            {
                return;
            }
            Pixels[y * width + x] = color;
        }

        public Color[] GetPixels()
        {
            return (Color[])Pixels.Clone();
        }

        public void SetPixels(Color[] colors)
        {
            Array.Copy(colors, Pixels, Math.Min(colors.Length, Pixels.Length));
        }

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
            {
                for (int i = 0; i < blockWidth; i++)
                {
                    SetPixel(x + i, y + j, colors[j * blockWidth + i]);
                }
            }
        }

        public Color32[] GetPixels32()
        {
            Color[] source = Pixels;
            Color32[] result = new Color32[source.Length];
            for (int i = 0; i < source.Length; i++)
            {
                result[i] = source[i];
            }
            return result;
        }

        public void SetPixels32(Color32[] colors)
        {
            Color[] target = Pixels;
            for (int i = 0; i < colors.Length && i < target.Length; i++)
            {
                target[i] = colors[i];
            }
        }

        /// <summary>Would upload the pixels to the graphics card; there is none.</summary>
        public void Apply()
        {
        }

        public void Apply(bool updateMipmaps)
        {
        }

        public bool Resize(int newWidth, int newHeight)
        {
            width = newWidth;
            height = newHeight;
            pixels = null;
            return true;
        }

        /// <summary>Takes the size from PNG data; the pixels themselves stay blank.</summary>
        public bool LoadImage(byte[] data)
        {
            int w, h;
            if (!ImageSize.TryRead(data, out w, out h))
            {
                return false;
            }
            width = w;
            height = h;
            pixels = null;
            return true;
        }
    }

    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2
    }

    public enum TextureWrapMode
    {
        Repeat = 0,
        Clamp = 1
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7,
        DXT1 = 10,
        DXT5 = 12,
        RGBA4444 = 13,
        BGRA32 = 14
    }

    static class ImageSize
    {
        /// <summary>Reads width and height from a PNG header.</summary>
        public static bool TryRead(byte[] data, out int width, out int height)
        {
            width = height = 0;
            if (data == null || data.Length < 24 || data[0] != 0x89 || data[1] != (byte)'P' || data[2] != (byte)'N' || data[3] != (byte)'G')
            {
                return false;
            }
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            return true;
        }
    }
}
