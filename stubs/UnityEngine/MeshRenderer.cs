// Part of the Unity engine stand-in: draws the object's mesh (nothing is drawn).
namespace UnityEngine
{
	public class MeshRenderer : Renderer { }
}
