// Part of the Unity engine stand-in: the mesh of an object; reading mesh gives this filter its own copy, as in Unity.
namespace UnityEngine
{
	public sealed class MeshFilter : Component
	{
		private MeshFilter Owner;
		private Mesh Mesh;

		public Mesh sharedMesh { get { return Mesh; } set { Mesh = value; Owner = null; } }

		public Mesh mesh
		{
			get
			{
				if (Owner != this)
				{
					Mesh = Mesh == null ? new Mesh() : new Mesh { name = Mesh.name, uv = Mesh.uv, colors32 = Mesh.colors32 };
					Owner = this;
				}
				return Mesh;
			}
			set { Mesh = value; Owner = this; }
		}
	}
}
