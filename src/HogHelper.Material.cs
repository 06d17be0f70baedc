using System;
using UnityEngine;

namespace GameLogic
{
	public static partial class HogHelper
	{
		private static void GetMaterialTextureCoordSingle(out Vector2 coner1, out Vector2 coner2) { throw new NotImplementedException(); }
		private static void GetMaterialTextureCoordSplit(ParamValueVariant paramValueVariant, DataBaseLib.SplitHogMode splitHogMode, out Vector2 coner1, out Vector2 coner2) { throw new NotImplementedException(); }
	}
}
