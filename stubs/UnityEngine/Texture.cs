// Stand-in for Unity's textures: Texture2D holds real pixels (RGBA32, rows from the bottom as in
// Unity); LoadImage reads an image file's size. The renderer is a stand-in, so nothing is drawn:
// the screen reads as a blank (opaque black) image of the screen's size, and a RenderTexture holds
// what was copied into it. ImageConversion encodes real PNG and JPEG bytes (SkiaSharp).
using System;
using SkiaSharp;

namespace UnityEngine
{
    public enum TextureFormat { RGB24 = 3 }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }

        /// <summary>The pixels of the stand-in screen: nothing is drawn, so every pixel is blank.</summary>
        internal static readonly Color32 Blank = new Color32(0, 0, 0, 255);
    }

    public class RenderTexture : Texture
    {
        Color32[] pixels;
        /// <summary>The texture's memory, made again on first use after Release.</summary>
        internal Color32[] Pixels => pixels ??= new Color32[width * height];

        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }

        /// <summary>Where ReadPixels reads from; null reads the screen.</summary>
        public static RenderTexture active { get; set; }

        public void Release() => pixels = null;
    }

    public class Texture2D : Texture
    {
        internal Color32[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color32[width * height];
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) { }

        /// <summary>Takes the size from a PNG or JPEG header; the pixels stay blank.</summary>
        public bool LoadImage(byte[] data)
        {
            if (data.Length > 24 && data[0] == 0x89 && data[1] == 'P')
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                pixels = new Color32[width * height];
                return true;
            }
            return false;
        }

        /// <summary>Copies a rectangle of the active RenderTexture (or of the blank screen) to (destX, destY).</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            RenderTexture from = RenderTexture.active;
            int sw = from == null ? Screen.width : from.width, sh = from == null ? Screen.height : from.height;
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++)
                {
                    int sx = (int)source.x + x, sy = (int)source.y + y, dx = destX + x, dy = destY + y;
                    if (sx < 0 || sy < 0 || sx >= sw || sy >= sh || dx < 0 || dy < 0 || dx >= width || dy >= height) continue;
                    pixels[dy * width + dx] = from == null ? Blank : from.Pixels[sy * sw + sx];
                }
        }

        public void Apply() { }

        public Color32[] GetPixels32() => (Color32[])pixels.Clone();
    }

    /// <summary>Unity's image encoders, as extension methods of Texture2D.</summary>
    public static class ImageConversion
    {
        public static byte[] EncodeToPNG(this Texture2D tex) => Encode(tex, SKEncodedImageFormat.Png, 100);
        public static byte[] EncodeToJPG(this Texture2D tex) => Encode(tex, SKEncodedImageFormat.Jpeg, 75);

        static byte[] Encode(Texture2D tex, SKEncodedImageFormat format, int quality)
        {
            using var bitmap = new SKBitmap(new SKImageInfo(tex.width, tex.height, SKColorType.Rgba8888, SKAlphaType.Unpremul));
            var bytes = new byte[tex.width * tex.height * 4];
            for (int y = 0; y < tex.height; y++)
                for (int x = 0; x < tex.width; x++)
                {
                    // Unity's rows start at the bottom, an image file's at the top.
                    Color32 c = tex.pixels[(tex.height - 1 - y) * tex.width + x];
                    int i = (y * tex.width + x) * 4;
                    bytes[i] = c.r; bytes[i + 1] = c.g; bytes[i + 2] = c.b; bytes[i + 3] = c.a;
                }
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, bitmap.GetPixels(), bytes.Length);
            using var image = SKImage.FromBitmap(bitmap);
            using var data = image.Encode(format, quality);
            return data.ToArray();
        }
    }
}
