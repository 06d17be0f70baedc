// Stand-in for Unity's UI image: keeps its sprite.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
	}
}
