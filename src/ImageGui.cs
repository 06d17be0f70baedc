/*
 * Wraps a scene object's UI Image so its sprite and tint can be set; the Image is looked up once,
 * at construction.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameLogic
{
	public class ImageGui : GameObjectGui
	{
		readonly Image Image;

		public ImageGui(GameObject gameObject) : base(gameObject)
		{
			Image = gameObject.GetComponent<Image>();
		}

		public void SetSprite(Sprite sprite)
		{
			Image.sprite = sprite;
		}

		public void SetColor(Color color)
		{
			Image.color = color;
		}
	}
}
