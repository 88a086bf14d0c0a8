// Stand-in for the game engine (Unity 4 API), not the engine: only what the game's scripts call.
using System;
using System.IO;
using System.IO.Compression;
using System.Net.Http;

namespace UnityEngine
{
    /// <summary>Loads the files under Resources/ by extension; any other path is missing art, a blank texture.</summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string name = Path.GetFileName(path);
            foreach (string ext in new[] { ".xml", ".txt" })
                if (File.Exists(file + ext))
                    return new TextAsset { name = name, text = File.ReadAllText(file + ext) };
            if (File.Exists(file + ".prefab"))
                return new GameObject(name, false);
            if (File.Exists(file + ".wav"))
                return new AudioClip { name = name };
            var blank = new Texture2D(4, 4) { name = name };
            blank.SetPixels(Array.ConvertAll(blank.GetPixels(), c => new Color(1f, 1f, 1f, 1f)));
            return blank;
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public enum TextureFormat { RGB24, RGBA32 }

    /// <summary>Real pixels, kept row by row from the bottom as the engine keeps them.</summary>
    public class Texture2D : Texture
    {
        Color[] pixels;
        readonly TextureFormat format;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            this.format = format;
            pixels = new Color[width * height];
        }

        public Color[] GetPixels() { return (Color[])pixels.Clone(); }
        public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }
        /// <summary>Would upload the pixels to the graphics card; there is none, and the pixels are read where they are.</summary>
        public void Apply() { }

        /// <summary>Reads the screen, which is blank (black), into the texture at (destX, destY).</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height && destY + y < height; y++)
                for (int x = 0; x < (int)source.width && destX + x < width; x++)
                    pixels[(destY + y) * width + destX + x] = new Color(0f, 0f, 0f, 1f);
        }

        public byte[] EncodeToPNG()
        {
            int channels = format == TextureFormat.RGB24 ? 3 : 4;
            var raw = new MemoryStream();
            for (int row = height - 1; row >= 0; row--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < width; x++)
                {
                    Color c = pixels[row * width + x];
                    raw.Write(new[] { Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a) }, 0, channels);
                }
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new MemoryStream();
            header.Write(BigEndian(width));
            header.Write(BigEndian(height));
            header.Write(new byte[] { 8, (byte)(channels == 3 ? 2 : 6), 0, 0, 0 });
            Png.WriteChunk(png, "IHDR", header.ToArray());
            var compressed = new MemoryStream();
            using (var z = new ZLibStream(compressed, CompressionLevel.Optimal, true))
                z.Write(raw.ToArray());
            Png.WriteChunk(png, "IDAT", compressed.ToArray());
            Png.WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        internal void LoadPNG(byte[] data)
        {
            width = Png.ReadInt(data, 16);
            height = Png.ReadInt(data, 20);
            int channels = data[25] == 2 ? 3 : 4;
            byte[] raw = Png.Inflate(data);
            int stride = width * channels;
            var rows = new byte[height][];
            pixels = new Color[width * height];
            for (int r = 0; r < height; r++)
            {
                rows[r] = Png.Unfilter(raw, r * (stride + 1), stride, channels, r > 0 ? rows[r - 1] : new byte[stride]);
                for (int x = 0; x < width; x++)
                {
                    int i = x * channels;
                    pixels[(height - 1 - r) * width + x] = new Color(rows[r][i] / 255f, rows[r][i + 1] / 255f, rows[r][i + 2] / 255f, channels == 4 ? rows[r][i + 3] / 255f : 1f);
                }
            }
        }

        static byte Byte(float v) { return (byte)Math.Round(Mathf.Clamp01(v) * 255f); }
        static byte[] BigEndian(int v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
    }

    /// <summary>The PNG file format: 8-bit RGB or RGBA, not interlaced.</summary>
    static class Png
    {
        static readonly uint[] crcTable = new uint[256];

        static Png()
        {
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                crcTable[n] = c;
            }
        }

        internal static void WriteChunk(Stream png, string type, byte[] data)
        {
            byte[] typed = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++) typed[i] = (byte)type[i];
            data.CopyTo(typed, 4);
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in typed)
                crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            crc ^= 0xFFFFFFFFu;
            png.Write(new[] { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length });
            png.Write(typed);
            png.Write(new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc });
        }

        internal static int ReadInt(byte[] d, int at) { return d[at] << 24 | d[at + 1] << 16 | d[at + 2] << 8 | d[at + 3]; }

        /// <summary>The image data of every IDAT chunk, inflated.</summary>
        internal static byte[] Inflate(byte[] png)
        {
            var joined = new MemoryStream();
            for (int at = 8; at < png.Length; at += ReadInt(png, at) + 12)
                if (png[at + 4] == 'I' && png[at + 5] == 'D' && png[at + 6] == 'A' && png[at + 7] == 'T')
                    joined.Write(png, at + 8, ReadInt(png, at));
            joined.Position = 0;
            var raw = new MemoryStream();
            using (var z = new ZLibStream(joined, CompressionMode.Decompress))
                z.CopyTo(raw);
            return raw.ToArray();
        }

        internal static byte[] Unfilter(byte[] raw, int at, int stride, int bpp, byte[] prior)
        {
            byte filter = raw[at];
            var row = new byte[stride];
            for (int i = 0; i < stride; i++)
            {
                int a = i >= bpp ? row[i - bpp] : 0, b = prior[i], c = i >= bpp ? prior[i - bpp] : 0;
                int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
                int predicted = filter == 1 ? a : filter == 2 ? b : filter == 3 ? (a + b) / 2 : filter == 4 ? (pa <= pb && pa <= pc ? a : pb <= pc ? b : c) : 0;
                row[i] = (byte)(raw[at + 1 + i] + predicted);
            }
            return row;
        }
    }

    /// <summary>
    /// Loads file:// and loopback http:// addresses for real, at once. Any other address is the store's
    /// purchase check, which is not here: the billing stand-in PurchaseCheck answers it.
    /// </summary>
    public class WWW
    {
        public readonly byte[] bytes;
        public string error;

        public WWW(string url)
        {
            var uri = new Uri(url);
            try
            {
                if (uri.IsFile)
                    bytes = File.ReadAllBytes(uri.LocalPath);
                else if (uri.IsLoopback)
                    using (var client = new HttpClient())
                        bytes = client.GetByteArrayAsync(uri).Result;
                else
                    bytes = System.Text.Encoding.UTF8.GetBytes(PurchaseCheck.Answer(uri));
            }
            catch (Exception e) when (e is IOException || e is AggregateException || e is UnauthorizedAccessException)
            {
                error = e.Message;
                bytes = new byte[0];
            }
        }

        public bool isDone { get { return true; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }

        public void LoadImageIntoTexture(Texture2D tex) { tex.LoadPNG(bytes); }
    }
}
