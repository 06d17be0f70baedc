// Part of the Unity engine stand-in: an RGBA color of bytes.
using System;

namespace UnityEngine
{
	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static implicit operator Color32(Color c) { return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a)); }

		private static byte ToByte(float f) { return (byte)Math.Round(Math.Clamp(f, 0, 1) * 255); }

		public override string ToString() { return $"RGBA({r}, {g}, {b}, {a})"; }
	}
}
