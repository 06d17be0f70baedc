using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Application
	{
		public static string identifier { get { throw new NotImplementedException(); } }
		public static string streamingAssetsPath { get { throw new NotImplementedException(); } }
		public static void Quit() { throw new NotImplementedException(); }
	}
}
