/*
 * A typed integer index. The set type parameter only keeps indexes of different sets apart, while
 * equality, hash and text all come from Value.
 */
namespace GameLogic
{
	/// <summary>
	/// An index into the set TSet.
	/// </summary>
	public struct Index1<TSet>
	{
		public readonly int Value;

		public Index1(int value)
		{
			Value = value;
		}

		public static bool operator ==(Index1<TSet> a, Index1<TSet> b) { return a.Value == b.Value; }
		public static bool operator !=(Index1<TSet> a, Index1<TSet> b) { return a.Value != b.Value; }
		/// <summary>
		/// Equals accepts only an Index1 of the same set type, so an index of another set with an
		/// equal Value is unequal.
		/// </summary>
		public override bool Equals(object obj) { return obj is Index1<TSet> && ((Index1<TSet>)obj).Value == Value; }
		public override int GetHashCode() { return Value; }
		public override string ToString() { return Value.ToString(); }
	}
}
