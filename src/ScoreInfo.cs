/*
 * Score parts for a level; the total is their plain sum, so 100 item, 20 hint and 30 time bonus
 * give 150.
 */
namespace GameLogic
{
	public struct ScoreInfo
	{
		public int ItemBonus;
		public int HintBonus;
		public int TimeBonus;

		public int Total
		{
			get { return ItemBonus + HintBonus + TimeBonus; }
		}
	}
}
