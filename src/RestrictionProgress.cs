using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class RestrictionProgress
	{
		public RestrictionProgress() { throw new NotImplementedException(); }
		public ItemTemplate ItemTemplate;
	}
}
