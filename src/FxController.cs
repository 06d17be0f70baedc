using System.Collections.Generic;
using System.Linq;

namespace GameLogic
{
	/// <summary>
	/// Runs the processes of the moves it is given: each starts when its predecessors have
	/// finished, gets a renderer, is updated every frame and is dropped when the renderer asks.
	/// </summary>
	public abstract class FxController
	{
		private readonly List<FxProcess> WaitingList = new List<FxProcess>();
		private readonly List<FxProcessRender> RenderList = new List<FxProcessRender>();

		public abstract FxProcessRender GetFxProcessRender(FxProcess fxProcess);

		/// <summary>
		/// Called when a process starts, before its renderer is built.
		/// </summary>
		public abstract void Execute(FxProcess fxProcess);

		public void Add(MoveResult moveResult)
		{
			WaitingList.AddRange(moveResult.FxProcessList);
			StartReady();
		}

		public void OnUpdate(float elapse)
		{
			foreach (var render in RenderList.ToList())
			{
				render.Update(elapse);
			}
			foreach (var render in RenderList.Where(r => r.NeedDestroy).ToList())
			{
				render.OnDestroyProcess();
				render.FxProcess.Finished = true;
				RenderList.Remove(render);
			}
			StartReady();
		}

		/// <summary>
		/// Repeats until nothing more can start, so a process that finishes as it starts lets its
		/// followers start on the same frame.
		/// </summary>
		private void StartReady()
		{
			FxProcess ready;
			while ((ready = WaitingList.FirstOrDefault(p => p.CanStart())) != null)
			{
				WaitingList.Remove(ready);
				Execute(ready);
				var render = GetFxProcessRender(ready);
				RenderList.Add(render);
				render.OnStartProcess();
			}
		}
	}
}
