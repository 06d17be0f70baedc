using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Real Unity: EncodeToPNG is an extension method of static class ImageConversion (UnityEngine, since 2017.1).</summary>
	public static class ImageConversion
	{
		public static byte[] EncodeToPNG(this Texture2D tex) { throw new NotImplementedException(); }
	}
}
