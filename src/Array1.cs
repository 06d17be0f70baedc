/*
 * A fixed-size array with one slot per member of a set. Its length comes from the set's Count, and
 * every access goes through the set's own index-to-slot mapping.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GameLogic
{
	/// <summary>
	/// One value for each index of the set TSet.
	/// </summary>
	public class Array1<TSet, TValue> : IEnumerable<TValue> where TSet : SetInfo1<TSet>
	{
		readonly TSet Set;
		readonly TValue[] Values;

		public Array1(TSet set)
		{
			Set = set;
			Values = new TValue[set.Count];
		}

		public TValue this[Index1<TSet> index]
		{
			// GetInternalIndex on the set turns the typed index into the array slot, for both
			// reading and writing.
			get { return Values[Set.GetInternalIndex(index)]; }
			set { Values[Set.GetInternalIndex(index)] = value; }
		}

		/// <summary>
		/// The set itself is enumerated here, so indexes come in whatever order the set yields
		/// them.
		/// </summary>
		public IEnumerable<Index1<TSet>> TraverseIndex()
		{
			return Set;
		}

		public IEnumerator<TValue> GetEnumerator()
		{
			// Values come in slot order, and slots never written hold TValue's default.
			return Values.AsEnumerable().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
