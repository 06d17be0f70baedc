// Part of the Unity engine stand-in: a part of a game object.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal virtual void Attach(GameObject owner)
		{
			gameObject = owner;
			owner.Components.Add(this);
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal void Retire()
		{
			if (this is MonoBehaviour behaviour) behaviour.Send("OnDestroy");
			Destroyed = true;
		}

		internal override void OnDestroyed()
		{
			Retire();
			gameObject.Components.Remove(this);
		}

		/// <summary>Copies this component onto a cloned object; listeners added at run time are not copied, as in Unity.</summary>
		internal virtual void CloneTo(GameObject owner)
		{
			((Component)MemberwiseClone()).Attach(owner);
		}
	}
}
