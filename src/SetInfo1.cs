using System.Collections;
using System.Collections.Generic;

namespace GameLogic
{
	/// <summary>
	/// A set of Count consecutive indices whose values start at Start; internal indices count from 0.
	/// </summary>
	public abstract class SetInfo1<TSet> : IEnumerable<Index1<TSet>>
	{
		public readonly int Count;
		public readonly int Start;

		protected SetInfo1(int count, int start)
		{
			Count = count;
			Start = start;
		}

		public int GetInternalIndex(Index1<TSet> index)
		{
			return index.Value - Start;
		}

		public Index1<TSet> GetIndex(int internalIndex)
		{
			return new Index1<TSet>(internalIndex + Start);
		}

		public IEnumerator<Index1<TSet>> GetEnumerator()
		{
			for (var i = 0; i < Count; i++)
				yield return GetIndex(i);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
