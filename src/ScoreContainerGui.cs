/*
 * Owns the floating score labels shown over the gameplay scene. Add projects a world position
 * through the scene camera into virtual screen coordinates and spawns a ScoreRecordGui parented to
 * this container. OnUpdate advances every label and destroys those whose lifetime has run out, and
 * HideAll destroys them all at once.
 */
using System.Collections.Generic;
using Utils;

namespace GameLogic
{
	public class ScoreContainerGui : GameObjectGui
	{
		readonly DataBaseLib.ILocalizer Localizer;
		readonly HogSceneHierarchy SceneHierarchy;

		readonly List<ScoreRecordGui> ScoreRecordGuiList = new List<ScoreRecordGui>();

		public ScoreContainerGui(HogSceneHierarchy sceneHierarchy, DataBaseLib.ILocalizer localizer, UnityEngine.GameObject gameObject)
			: base(gameObject)
		{
			Localizer = localizer;
			SceneHierarchy = sceneHierarchy;
		}

		public static ScoreContainerGui Find(HogSceneHierarchy sceneHierarchy, DataBaseLib.ILocalizer localizer)
		{
			var gameObject = RenderHelper.Find("ScoreContainerGui");

			return new ScoreContainerGui(sceneHierarchy, localizer, gameObject);
		}

		public void HideAll()
		{
			ScoreRecordGuiList.RemoveAll(s => true, s => s.Destroy());
		}

		public void Add(XVector3<GlobalLinearSpace3> position, int score, int timeBonus)
		{
			// Goes from world to real screen pixels first, then maps into the virtual screen space
			// that ScoreRecordGui positions itself in.
			var realPosition = LinearSpaceHelper.GlobalToRealScreen(SceneHierarchy.Camera, position, new UnityEngine.Vector2(0f, 0f));
			var logicPosition = LinearSpaceHelper.RealToVirtualMap.Map(realPosition);

			var scoreRecordGui = new ScoreRecordGui(score, timeBonus, this, logicPosition, Localizer, RenderHelper.CreateGameObject("HogGameplay/ScoreRecordGui"));
			ScoreRecordGuiList.Add(scoreRecordGui);
		}

		public void OnUpdate(float elapse)
		{
			foreach (var scoreRecordGui in ScoreRecordGuiList)
				scoreRecordGui.OnUpdate(elapse);

			// Removal runs after the update loop so the list is not changed while the foreach is
			// enumerating it.
			ScoreRecordGuiList.RemoveAll(s => s.NeedDestroy(), s => s.Destroy());
		}
	}
}
