/*
 * Wraps a GameObject's Text component to set its string and colour. The component is looked up
 * once in the constructor, so a Text added later is not seen.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameLogic
{
	public class TextGui : GameObjectGui
	{
		public readonly Text Text;

		public TextGui(GameObject gameObject) : base(gameObject)
		{
			Text = gameObject.GetComponent<Text>();
		}

		public void SetText(string text)
		{
			Text.text = text;
		}

		public void SetColor(UnityEngine.Color color)
		{
			Text.color = color;
		}
	}
}
