using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ZtmlPanelGui
	{
		public static ZtmlPanelGui Find() { throw new NotImplementedException(); }
	}
}
