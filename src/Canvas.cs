using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	/// <summary>Custom canvas wrapper (NOT UnityEngine.Canvas: Unity's has no static Find(string), SetRealSize(), SetScale(...) or GameObject property).</summary>
	public class Canvas
	{
		public static Canvas Find(string name) { throw new NotImplementedException(); }
		public void SetRealSize() { throw new NotImplementedException(); }
		public void SetScale(float scale) { throw new NotImplementedException(); }
		public GameObject GameObject { get { throw new NotImplementedException(); } }
	}
}
