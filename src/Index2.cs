namespace GameLogic
{
	/// <summary>
	/// A two-part index into the set TSet, such as episode and sublevel.
	/// </summary>
	public struct Index2<TSet>
	{
		public readonly int Value1;
		public readonly int Value2;

		public Index2(int value1, int value2)
		{
			Value1 = value1;
			Value2 = value2;
		}

		public static bool operator ==(Index2<TSet> a, Index2<TSet> b) { return a.Value1 == b.Value1 && a.Value2 == b.Value2; }
		public static bool operator !=(Index2<TSet> a, Index2<TSet> b) { return !(a == b); }
		public override bool Equals(object obj) { return obj is Index2<TSet> && (Index2<TSet>)obj == this; }
		public override int GetHashCode() { return Value1 * 1000 + Value2; }
		public override string ToString() { return Value1 + "." + Value2; }
	}
}
