/*
 * Three ways to turn one input into a sequence. ConstListOperation ignores the input and yields
 * its one stored value. ZipListOperation yields one value computed from the input.
 * CombinatoricListOperation ignores the input and yields its whole stored list.
 */
using System.Collections.Generic;

namespace GameLogic
{
	/// <summary>
	/// Maps one input to a sequence of values.
	/// </summary>
	public interface IListOperation<TI, TS>
	{
		IEnumerable<TS> Traverse(TI i);
	}

	public class ConstListOperation<TI, TS>: IListOperation<TI, TS>
	{
		private readonly TS S;

		public ConstListOperation(TS s)
		{
			S=s;
		}

		public IEnumerable<TS> Traverse(TI i)
		{
			yield return S;
		}
	}

	public class ZipListOperation<TI, TS>: IListOperation<TI, TS>
	{
		private readonly System.Func<TI, TS> Fun;

		public ZipListOperation(System.Func<TI, TS> fun)
		{
			Fun=fun;
		}

		public IEnumerable<TS> Traverse(TI i)
		{
			yield return Fun(i);
		}
	}

	public class CombinatoricListOperation<TI, TS>: IListOperation<TI, TS>
	{
		private readonly List<TS> SList;

		public CombinatoricListOperation(List<TS> sList)
		{
			SList=sList;
		}

		public IEnumerable<TS> Traverse(TI i)
		{
			// Returns the stored list itself, not a copy.
			return SList;
		}
	}
}
