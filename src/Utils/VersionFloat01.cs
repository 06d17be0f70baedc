namespace Utils
{
	/// <summary>
	/// A VersionValue of a float kept within 0..1.
	/// </summary>
	public struct VersionFloat01
	{
		VersionValue<float> Value;

		public void Set(float value)
		{
			Value.Set(System.Math.Min(System.Math.Max(value, 0f), 1f));
		}

		public bool Changed { get { return Value.Changed; } }

		public float CurrnetValue { get { return Value.CurrnetValue; } }
	}
}
