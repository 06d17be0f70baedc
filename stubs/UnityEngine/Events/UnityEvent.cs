// Part of the Unity engine stand-in: an event with run-time listeners.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	/// <summary>
	/// Unlike Unity's UnityEvent, this has no RemoveListener and no persistent listeners.
	/// </summary>
	public class UnityEvent
	{
		private readonly List<UnityAction> Listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) { Listeners.Add(call); }

		public void Invoke()
		{
			foreach (var listener in Listeners.ToArray()) listener();
		}
	}

	public class UnityEvent<T0>
	{
		private readonly List<UnityAction<T0>> Listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call) { Listeners.Add(call); }

		public void Invoke(T0 arg0)
		{
			foreach (var listener in Listeners.ToArray()) listener(arg0);
		}
	}
}
