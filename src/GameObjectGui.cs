using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class GameObjectGui
	{
		public GameObjectGui(GameObject gameObject) { throw new NotImplementedException(); }
		public GameObject GetChild(string name) { throw new NotImplementedException(); }
		public void SetActive(bool active) { throw new NotImplementedException(); }
		public void SetScale(float x, float y) { throw new NotImplementedException(); }
		public void SetParent(GameObjectGui parent) { throw new NotImplementedException(); }
		public void SetLocalPosition(XVector2<VirtualScreenSpace> position) { throw new NotImplementedException(); }
		public void SetGlobalPosition(XVector2<RealScreenSpace> position) { throw new NotImplementedException(); }
		public void Destroy() { throw new NotImplementedException(); }
	}
}
