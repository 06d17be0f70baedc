using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class PipelineGameobject
	{
		public static PipelineGameobject Find() { throw new NotImplementedException(); }
		public void Show() { throw new NotImplementedException(); }
	}
}
