using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public abstract class FxProcessRender
	{
		protected FxProcessRender(FxProcess fxProcess) { throw new NotImplementedException(); }
		public abstract void OnStartProcess();
		public abstract void OnUpdateProcess(float elapse);
		public abstract void OnDestroyProcess();
		protected void SetNeedDestroy() { throw new NotImplementedException(); }
		protected void Finish() { throw new NotImplementedException(); }
		/// <summary>Seconds since the process started.</summary>
		protected float ElapsedTime { get { throw new NotImplementedException(); } }
	}
}
