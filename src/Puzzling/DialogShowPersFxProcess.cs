using DataBaseLib;

namespace GameLogic.Puzzling.Data
{
	/// <summary>
	/// One dialogue line: the character, the side it speaks from and what it says.
	/// </summary>
	public class DialogShowPersFxProcess : FxProcess
	{
		public readonly DialogPersType Pers;
		public readonly DialogDirectionType Direction;
		public readonly string Text;

		public DialogShowPersFxProcess(DialogPersType pers, DialogDirectionType direction, string text)
		{
			Pers = pers;
			Direction = direction;
			Text = text;
		}
	}
}
