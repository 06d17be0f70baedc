using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public static class PromoService
	{
		public static void Create(ApplicationConfig applicationConfig) { throw new NotImplementedException(); }
	}
}
