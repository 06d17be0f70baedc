// Stand-in for Unity's events: listeners called in the order they were added.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> Listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) { Listeners.Add(call); }

		public void Invoke()
		{
			foreach (var listener in Listeners.ToArray())
				listener();
		}
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> Listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call) { Listeners.Add(call); }

		public void Invoke(T0 arg0)
		{
			foreach (var listener in Listeners.ToArray())
				listener(arg0);
		}
	}
}
