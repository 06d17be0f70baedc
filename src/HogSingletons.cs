/*
 * Two SetInfo1 types that differ only in their base arguments: int.MaxValue and 0, and 3 and 0.
 */
namespace GameLogic
{
	public class HogItemGroupSet: SetInfo1<HogItemGroupSet>
	{
		public HogItemGroupSet(): base(int.MaxValue, 0)
		{
		}
	}

	public class HogItemSet: SetInfo1<HogItemSet>
	{
		public HogItemSet(): base(3, 0)
		{
		}
	}
}
