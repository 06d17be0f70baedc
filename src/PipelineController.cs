using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class PipelineController
	{
		public PipelineController(HogProgress progress) { throw new NotImplementedException(); }
	}
}
