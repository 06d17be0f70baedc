// Part of the Unity engine stand-in: game objects; scenes are not written, so Find and GetComponent give blank ones.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		/// <summary>Every object of the loaded scenes, in creation order (prefabs are not in it).</summary>
		internal static readonly List<GameObject> Live = new List<GameObject>();
		internal readonly List<Component> Components = new List<Component>();
		internal bool Kept;
		internal readonly bool InScene;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			AddComponent<Transform>();
			InScene = inScene;
			if (inScene) Live.Add(this);
		}

		public Transform transform { get { return (Transform)Components[0]; } }
		public int layer { get; set; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			var found = Components.OfType<T>().FirstOrDefault();
			if (found == null && typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract)
			{
				return (T)(object)AddComponent(typeof(T));
			}
			return found;
		}

		public T[] GetComponents<T>()
		{
			return Components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		private Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.Attach(this);
			return component;
		}

		/// <summary>Finds a live object by name or path ("a/b"); when the scene has none, a blank one is made in it.</summary>
		public static GameObject Find(string name)
		{
			var parts = name.Split('/', 2);
			var found = Live.Where(go => go.name == parts[0]).OrderBy(go => !go.activeInHierarchy).FirstOrDefault() ?? new GameObject(parts[0]);
			return parts.Length == 1 ? found : found.transform.Find(parts[1]).gameObject;
		}

		internal override void OnDestroyed()
		{
			foreach (Transform child in transform.Cast<Transform>().ToList()) child.gameObject.OnDestroyed();
			transform.SetParent(null);
			Live.Remove(this);
			foreach (var component in Components) component.Retire();
			Destroyed = true;
		}

		internal override Object Clone()
		{
			var clone = new GameObject(name.EndsWith("(Clone)") ? name : name + "(Clone)") { layer = layer, activeSelf = activeSelf };
			foreach (var component in Components)
			{
				component.CloneTo(clone);
			}
			foreach (Transform child in transform)
			{
				var childClone = (GameObject)child.gameObject.Clone();
				childClone.name = child.gameObject.name;
				childClone.transform.SetParent(clone.transform, false);
			}
			return clone;
		}
	}
}
