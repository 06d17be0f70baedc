/*
 * A thin wrapper over one scene object that the interface classes build on. It finds children by
 * name, toggles whether the object is active, and sets its scale, parent and position. It can also
 * destroy the object. Both position setters force z to 0.
 */
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Wraps one scene object of the interface; positions are in virtual units locally and in real
	/// pixels globally.
	/// </summary>
	public class GameObjectGui
	{
		public readonly GameObject GameObject;

		public GameObjectGui(GameObject gameObject)
		{
			GameObject = gameObject;
		}

		public GameObject GetChild(string name)
		{
			return RenderHelper.GetChild(GameObject, name);
		}

		public void SetActive(bool active)
		{
			GameObject.SetActive(active);
		}

		public void SetScale(float x, float y)
		{
			// Only X and Y are scaled; Z stays 1.
			GameObject.transform.localScale = new Vector3(x, y, 1f);
		}

		public void SetParent(GameObjectGui parent)
		{
			// With false the child keeps its local position, rotation and scale under the new
			// parent.
			GameObject.transform.SetParent(parent.GameObject.transform, false);
		}

		public void SetLocalPosition(XVector2<VirtualScreenSpace> position)
		{
			GameObject.transform.localPosition = new Vector3(position.X, position.Y, 0f);
		}

		public void SetGlobalPosition(XVector2<RealScreenSpace> position)
		{
			GameObject.transform.position = new Vector3(position.X, position.Y, 0f);
		}

		public void Destroy()
		{
			// The wrapper keeps its reference after this, so it must not be used once the object
			// is destroyed.
			RenderHelper.DestroyGameObject(GameObject);
		}
	}
}
