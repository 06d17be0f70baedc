// Part of the Unity engine stand-in: PNG encoding of a texture's pixels.
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	public static class ImageConversion
	{
		/// <summary>
		/// This always writes 8-bit RGBA, whatever the texture's format, whereas Unity writes RGB
		/// without alpha for RGB24 textures.
		/// </summary>
		public static byte[] EncodeToPNG(this Texture2D tex)
		{
			var raw = new MemoryStream();
			using (var z = new ZLibStream(raw, CompressionLevel.Fastest, true))
			{
				for (var y = tex.height - 1; y >= 0; y--)
				{
					z.WriteByte(0);
					for (var x = 0; x < tex.width; x++)
					{
						Color32 c = tex.GetPixel(x, y);
						z.Write(new[] { c.r, c.g, c.b, c.a });
					}
				}
			}
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			var header = new MemoryStream();
			WriteInt(header, tex.width);
			WriteInt(header, tex.height);
			header.Write(new byte[] { 8, 6, 0, 0, 0 });
			WriteChunk(png, "IHDR", header.ToArray());
			WriteChunk(png, "IDAT", raw.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		private static void WriteChunk(Stream png, string type, byte[] data)
		{
			WriteInt(png, data.Length);
			var body = new MemoryStream();
			body.Write(Encoding.ASCII.GetBytes(type));
			body.Write(data);
			png.Write(body.ToArray());
			var crc = 0xFFFFFFFFu;
			foreach (var b in body.ToArray())
			{
				crc ^= b;
				for (var k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
			}
			WriteInt(png, (int)~crc);
		}

		private static void WriteInt(Stream s, int v)
		{
			s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
		}
	}
}
