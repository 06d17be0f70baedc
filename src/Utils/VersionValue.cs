using System.Collections.Generic;

namespace Utils
{
	/// <summary>
	/// A value that tells whether the last Set changed it. The first Set always counts as a change,
	/// so a fresh value is shown once.
	/// </summary>
	public struct VersionValue<T>
	{
		bool Inited;

		public VersionValue(T value)
		{
			CurrnetValue = value;
			Inited = false;
			Changed = false;
		}

		public T CurrnetValue { get; private set; }

		public bool Changed { get; private set; }

		public void Set(T value)
		{
			Changed = !Inited || !EqualityComparer<T>.Default.Equals(value, CurrnetValue);
			CurrnetValue = value;
			Inited = true;
		}
	}
}
