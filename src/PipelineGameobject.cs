using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// The pipe under the field in which the combo queue's items wait.
	/// </summary>
	public class PipelineGameobject : GameObjectGui
	{
		private PipelineGameobject(GameObject gameObject) : base(gameObject) { }

		public static PipelineGameobject Find()
		{
			return new PipelineGameobject(RenderHelper.Find("PipelineGameobject"));
		}

		public void Show()
		{
			SetActive(true);
		}
	}
}
