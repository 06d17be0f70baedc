/*
 * Plays a refused click as a side-to-side shake of the item. On start it takes the item's render
 * from the grid and remembers its position. It then waits ShakeTime seconds, offsetting only X
 * each update, and finally puts the item back exactly where it was.
 */
using System;

namespace GameLogic
{
	/// <summary>
	/// An item that cannot be picked now shakes.
	/// </summary>
	public class ClickBlockerFxProcessRender : HogFxProcessRender<ClickBlockerFxProcess>
	{
		public ClickBlockerFxProcessRender(HogFxManager hogFxManager, ClickBlockerFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		private const float ShakeTime = 0.3f;
		private XVector3<HogCenterLinearSpace3> Start;
		private ItemProgressRender Render;

		public override void OnStartProcess()
		{
			Render = GridManager.GetItem(HogFxProcess.ItemProgress);
			Start = Render.Position;
			FinishStartWait(ShakeTime);
		}

		protected override void OnWaitUpdate(float elapse, float progress)
		{
			// The offset is 15 times sin(progress·6π), so progress 1/12 gives +15 and progress 1/6
			// gives 0; a progress running from 0 to 1 makes three full swings.
			Render.Position = new XVector3<HogCenterLinearSpace3>(Start.X + 15f * (float)Math.Sin(progress * 6 * Math.PI), Start.Y, Start.Z);
		}

		protected override void OnWaitEnd()
		{
			// Restores the stored start, so the item does not stay wherever the last sine value
			// left it.
			Render.Position = Start;
		}

		public override void OnDestroyProcess() { }
	}
}
