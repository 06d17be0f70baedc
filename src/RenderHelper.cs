using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public static class RenderHelper
	{
		public static GameObject Find(string name) { throw new NotImplementedException(); }
		public static GameObject GetChild(GameObject gameObject, string name) { throw new NotImplementedException(); }
		public static GameObject CreateGameObject(string prefabPath) { throw new NotImplementedException(); }
		public static void DestroyGameObject(GameObject gameObject) { throw new NotImplementedException(); }
		public static Material LoadMaterial(string path) { throw new NotImplementedException(); }
		public static UnityEngine.Color Color(int r, int g, int b, int a) { throw new NotImplementedException(); }
		public static UnityEngine.Color WhiteColor(float alpha) { throw new NotImplementedException(); }
		public static Vector3 FloatToScale(float scale) { throw new NotImplementedException(); }
		public static void RefreshResolution(bool fullScreen) { throw new NotImplementedException(); }
		public static void SetTextFit(TextGui textGui, string text, int size) { throw new NotImplementedException(); }
	}
}
