using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		public string name { get { throw new NotImplementedException(); } set { } }
		public Transform transform { get { throw new NotImplementedException(); } }
		public int layer { get { throw new NotImplementedException(); } set { } }
		public T GetComponent<T>() { throw new NotImplementedException(); }
		public void SetActive(bool value) { throw new NotImplementedException(); }
		public static GameObject Find(string name) { throw new NotImplementedException(); }
	}
}
