using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUILayout
	{
		public static void Label(string text, params GUILayoutOption[] options) { throw new NotImplementedException(); }
	}
}
