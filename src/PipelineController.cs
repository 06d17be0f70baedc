using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Places the items of the combo queue in the pipeline below the field, oldest first.
	/// </summary>
	public class PipelineController
	{
		private const float SlotStep = 150f;

		private readonly HogProgress Progress;

		public PipelineController(HogProgress progress)
		{
			Progress = progress;
		}

		public XVector3<HogCenterLinearSpace3> GetPosition(ItemQueueRecord itemQueueRecord)
		{
			var slot = Progress.ItemQueue.TakeWhile(r => r != itemQueueRecord).Count();
			return HogHelper.GetItemPositionMatch(new Vector3(-1100f + slot * SlotStep, -650f, 0f));
		}

		public IEnumerable<ItemQueueRecord> Traverse()
		{
			return Progress.ItemQueue;
		}
	}
}
