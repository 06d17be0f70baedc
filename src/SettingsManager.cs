using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class SettingsManager
	{
		public SettingsManager(string defaultLanguageId) { throw new NotImplementedException(); }
		public Setting<bool> UseCustomCursor { get { throw new NotImplementedException(); } }
		public Setting<string> LanguageId { get { throw new NotImplementedException(); } }
	}
}
