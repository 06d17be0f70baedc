using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in keeps one scene for the whole process, as Unity does, so tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameLogic.Tests
{
	public class EngineTests
	{
		[Fact]
		public void RaycastGivesTheHitFractionAcrossAScaledCollider()
		{
			SceneManager.LoadScene("raycast", LoadSceneMode.Single);
			var camera = new GameObject("Camera").AddComponent<Camera>();
			var parent = new GameObject("parent");
			parent.transform.localPosition = new Vector3(1, 0, 0);
			parent.transform.localScale = new Vector3(2, 2, 1);
			var item = new GameObject("item") { layer = 8 };
			item.transform.SetParent(parent.transform, false);
			item.transform.localPosition = new Vector3(0.5f, 0.5f, 0);
			item.transform.localScale = new Vector3(2, 1, 1);
			item.AddComponent<BoxCollider>();

			// The square spans world x 0..4, y 0..2; world (3, 0.5) is 108 pixels a unit from the screen centre.
			var ray = camera.ScreenPointToRay(new Vector3(960 + 3 * 108, 540 + 0.5f * 108));
			var hit = Assert.Single(Physics.RaycastAll(ray, float.PositiveInfinity, 1 << 8));

			Assert.Equal(0.75f, hit.textureCoord.x, 4);
			Assert.Equal(0.25f, hit.textureCoord.y, 4);
			Assert.Empty(Physics.RaycastAll(ray, float.PositiveInfinity, 1 << 9));
		}

		[Fact]
		public void SingleSceneLoadKeepsOnlyDontDestroyOnLoadObjects()
		{
			var kept = new GameObject("kept");
			var keptChild = new GameObject("child");
			keptChild.transform.SetParent(kept.transform);
			UnityEngine.Object.DontDestroyOnLoad(kept);
			var other = new GameObject("other");
			var otherChild = other.transform.Find("child").gameObject;

			SceneManager.LoadScene("next", LoadSceneMode.Single);
			var added = new GameObject("added");
			SceneManager.LoadScene("merged", LoadSceneMode.Additive);

			Assert.True(other == null);
			Assert.True(otherChild == null);
			Assert.False(kept == null || keptChild == null || added == null);
			Assert.Equal("next", SceneManager.GetActiveScene().name);
			Assert.Same(keptChild, GameObject.Find("kept/child"));
		}
	}
}
