/*
 * The default struct value is Nothing, because IsJust defaults to false. The constructor marks a
 * value present even when it is null. Reading Value on Nothing throws InvalidOperationException.
 */
using System;

namespace Utils
{
	/// <summary>
	/// A value or nothing.
	/// </summary>
	public struct Maybe<T>
	{
		readonly T JustValue;

		public Maybe(T value)
		{
			JustValue = value;
			IsJust = true;
		}

		public static Maybe<T> Nothing() { return new Maybe<T>(); }

		public bool IsJust { get; private set; }
		public bool IsNothing { get { return !IsJust; } }

		public T Value
		{
			get
			{
				if (!IsJust) throw new InvalidOperationException("Maybe has no value");
				return JustValue;
			}
		}
	}
}
