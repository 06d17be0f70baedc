using System.Linq;
using DataBaseLib;
using GameLogic.Puzzling.Data;

namespace GameLogic.Puzzling
{
	/// <summary>
	/// The FX controller of the puzzle sublevel and the store: shows the characters' dialogue lines.
	/// </summary>
	public class PuzzleFxController : FxController, IPuzzleFxController
	{
		private readonly DialogPersPanelGui DialogPersPanelGui;
		private readonly TextGui DialogText;

		public PuzzleFxController(AssetBundleManager assetBundleManager)
		{
			DialogPersPanelGui = DialogPersPanelGui.Find(assetBundleManager);
			DialogText = new TextGui(RenderHelper.Find("DialogText"));
		}

		/// <summary>
		/// Plays the dialogue lines of the episode (0 is the store's) in their order, each once the
		/// one before has finished.
		/// </summary>
		public MoveResult PlayDialog(DataBase dataBase, int episodeIndex)
		{
			var moveResult = new MoveResult();
			FxProcess previous = null;
			foreach (var line in dataBase.DialogTable.Values.Where(d => d.EpisodeIndex == episodeIndex).OrderBy(d => d.Order))
			{
				var process = moveResult.Add(new DialogShowPersFxProcess(line.Pers, line.Direction, line.Text));
				if (previous != null) process.StartAfter(previous);
				previous = process;
			}
			Add(moveResult);
			return moveResult;
		}

		public override FxProcessRender GetFxProcessRender(FxProcess fxProcess)
		{
			return new StoreShowPersFxProcessRender(this, (DialogShowPersFxProcess)fxProcess);
		}

		public override void Execute(FxProcess fxProcess)
		{
			var line = (DialogShowPersFxProcess)fxProcess;
			DialogPersPanelGui.Show(line.Pers, line.Direction);
			DialogText.SetText(line.Text);
		}
	}
}
