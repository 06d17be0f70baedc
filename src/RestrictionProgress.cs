namespace GameLogic
{
	/// <summary>
	/// One restriction box: the template that may be picked now, or null when the box is empty.
	/// </summary>
	public class RestrictionProgress
	{
		public ItemTemplate ItemTemplate;
	}
}
