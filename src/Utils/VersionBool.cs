/*
 * A bool wrapper that forwards Set, Changed and CurrnetValue to a VersionValue<bool> field.
 */
namespace Utils
{
	public struct VersionBool
	{
		VersionValue<bool> Value;

		public void Set(bool value)
		{
			Value.Set(value);
		}

		public bool Changed { get { return Value.Changed; } }

		public bool CurrnetValue { get { return Value.CurrnetValue; } }
	}
}
