// Part of the Unity engine stand-in: a renderer's material; reading material gives it its own copy, as in Unity.
namespace UnityEngine
{
	public class Renderer : Component
	{
		private Renderer Owner;
		private Material Material;

		public bool enabled { get; set; } = true;

		public Material sharedMaterial { get { return Material; } set { Material = value; Owner = null; } }

		public Material material
		{
			get
			{
				if (Owner != this)
				{
					Material = Material == null ? new Material() : new Material(Material);
					Owner = this;
				}
				return Material;
			}
			set { Material = value; Owner = this; }
		}
	}
}
