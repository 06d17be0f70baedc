/*
 * Exercises fx sequencing. A MoveResult collects processes, and the controller executes those with
 * no predecessor as soon as the result is added. Each update then advances the renderers, so a
 * follower is executed only once its predecessor finishes. StepFxController builds a
 * StepFxProcessRender for each process, which calls Finish or SetNeedDestroy at the times its
 * StepFxProcess carries, and the controller records every executed process in order. The second
 * test drives HogFxManager with timeout processes to show that a follower waits for its
 * predecessor.
 */
using System.Collections.Generic;
using Xunit;

namespace GameLogic.Tests
{
	public class FxTests
	{
		/// <summary>A process whose renderer finishes after FinishAt seconds and asks to be destroyed after DestroyAt.</summary>
		class StepFxProcess : FxProcess
		{
			/// <summary>
			/// Both times default to float.MaxValue, so a process that leaves them unset never
			/// finishes and never asks to be destroyed.
			/// </summary>
			public float FinishAt = float.MaxValue;
			public float DestroyAt = float.MaxValue;
		}

		class StepFxProcessRender : FxProcessRender
		{
			/// <summary>
			/// This is the same object as the base's process, kept typed so its step times can be
			/// read.
			/// </summary>
			readonly StepFxProcess Step;
			public StepFxProcessRender(StepFxProcess fxProcess) : base(fxProcess) { Step = fxProcess; }
			public override void OnStartProcess() { }
			public override void OnUpdateProcess(float elapse)
			{
				// The >= comparison fires a step on the first update that reaches its time:
				// FinishAt 0.5 is reached on the second 0.3-second update (0.6), not the first.
				if (ElapsedTime >= Step.FinishAt) Finish();
				if (ElapsedTime >= Step.DestroyAt) SetNeedDestroy();
			}
			public override void OnDestroyProcess() { }
		}

		class StepFxController : FxController
		{
			public readonly List<FxProcess> Executed = new List<FxProcess>();
			/// <summary>
			/// The cast requires every process added to this controller to be a StepFxProcess.
			/// </summary>
			public override FxProcessRender GetFxProcessRender(FxProcess fxProcess) { return new StepFxProcessRender((StepFxProcess)fxProcess); }
			/// <summary>
			/// It records the process instead of rendering it, so the tests can check which
			/// processes started and in what order.
			/// </summary>
			public override void Execute(FxProcess fxProcess) { Executed.Add(fxProcess); }
		}

		[Fact]
		public void ProcessStartsOnlyAfterItsPredecessorFinishes()
		{
			var controller = new StepFxController();
			var moveResult = new MoveResult();
			var hide = moveResult.Add(new StepFxProcess { FinishAt = 0.5f });
			var show = moveResult.Add(new StepFxProcess());
			var other = moveResult.Add(new StepFxProcess());
			show.StartAfter(hide);

			controller.Add(moveResult);
			// Adding the result executes at once only the processes without a predecessor: hide
			// and other, in the order they were added.
			Assert.Equal(new FxProcess[] { hide, other }, controller.Executed);

			// 0.3 s is under hide's FinishAt of 0.5, so show still waits.
			controller.OnUpdate(0.3f);
			Assert.DoesNotContain(show, controller.Executed);

			// The predecessor only finishes; its renderer keeps running, yet the follower starts.
			controller.OnUpdate(0.3f);
			// The total of 0.6 s passes 0.5, so show is appended after the two processes already
			// executed.
			Assert.Equal(new FxProcess[] { hide, other, show }, controller.Executed);
		}

		[Fact]
		public void DestroyedRendererCountsAsFinishedThroughHogFxManager()
		{
			// Every dependency is null, so only the manager's sequencing is exercised.
			var fxManager = new HogFxManager(null, null, null, null, null, null, null, null);
			var moveResult = new MoveResult();
			var first = moveResult.Add(new TimeoutFxProcess(1f));
			var second = moveResult.Add(new TimeoutFxProcess(0f));
			second.StartAfter(first);
			fxManager.Add(moveResult);

			// After 0.6 s the one-second timeout has not run out, and the second process has not
			// started.
			fxManager.OnUpdate(0.6f);
			Assert.False(first.Finished);
			Assert.False(second.Finished);

			// The total of 1.2 s passes the first timeout; the zero-timeout follower then finishes
			// on the next 0.1-second update.
			fxManager.OnUpdate(0.6f);
			Assert.True(first.Finished);
			fxManager.OnUpdate(0.1f);
			Assert.True(second.Finished);
		}
	}
}
