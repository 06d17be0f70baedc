using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// A picture: a texture (atlas) and the rectangle of it, in texture fractions, that the item shows.
	/// </summary>
	public class ItemTemplate
	{
		public readonly string TextureName;
		public readonly Vector2 Coner1;
		public readonly Vector2 Coner2;

		public ItemTemplate(string textureName, Vector2 coner1, Vector2 coner2)
		{
			TextureName = textureName;
			Coner1 = coner1;
			Coner2 = coner2;
		}

		/// <summary>
		/// Cell (x, y) of an atlas cut into countX by countY equal cells.
		/// </summary>
		public ItemTemplate(string atlasName, int x, int y, int countX, int countY)
			: this(atlasName, new Vector2((float)x / countX, (float)y / countY), new Vector2((float)(x + 1) / countX, (float)(y + 1) / countY))
		{
		}
	}
}
