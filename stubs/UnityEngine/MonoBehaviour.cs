// Part of the Unity engine stand-in: a scripted component; the frame loop sends it Unity's messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		private static readonly Dictionary<(Type, string), MethodInfo> Messages = new Dictionary<(Type, string), MethodInfo>();
		internal bool Started;

		/// <summary>Calls the message method (Start, Update, OnGUI...) when the script has one, as Unity does.</summary>
		internal void Send(string message)
		{
			var key = (GetType(), message);
			if (!Messages.TryGetValue(key, out var method))
			{
				Messages[key] = method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			}
			try
			{
				method?.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				FrameLoop.LastException = e.InnerException;
			}
		}
	}
}
