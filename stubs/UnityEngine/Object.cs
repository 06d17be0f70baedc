// Part of the Unity engine stand-in: the base of engine objects; destroyed objects compare equal to null.
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		private string Name;
		internal bool Destroyed;

		public virtual string name { get { return Name; } set { Name = value; } }

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) ? IsNull(b) : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		private static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.Destroyed;
		}

		public static void Destroy(Object obj)
		{
			// Destruction takes effect at once in this stub, whereas Unity delays it until after
			// the current frame's update loop.
			if (obj != null) obj.OnDestroyed();
		}

		internal virtual void OnDestroyed()
		{
			Destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?.gameObject;
			go.transform.root.gameObject.Kept = true;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)original.Clone();
		}

		internal virtual Object Clone()
		{
			return (Object)MemberwiseClone();
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var live = GameObject.Live.Where(go => go.activeInHierarchy);
			return live.OfType<T>().Concat(live.SelectMany(go => go.Components.OfType<T>())).ToArray();
		}
	}
}
