// Part of the Unity engine stand-in: the mesh of an object; reading mesh gives this filter its own copy, as in Unity.
namespace UnityEngine
{
	public sealed class MeshFilter : Component
	{
		private MeshFilter Owner;

		public Mesh sharedMesh { get; private set; }

		public Mesh mesh
		{
			get
			{
				if (Owner != this)
				{
					sharedMesh = sharedMesh == null ? new Mesh() : new Mesh { name = sharedMesh.name, uv = sharedMesh.uv, colors32 = sharedMesh.colors32 };
					Owner = this;
				}
				return sharedMesh;
			}
		}
	}
}
