/*
 * Looks up the scene objects the hog state renders with: the camera, three canvases that each get
 * real size and the grid scale, and the HogCenter object. It then builds a linear space on
 * HogCenter and a map from the global space into it.
 */
using UnityEngine;

namespace GameLogic
{
	public class HogSceneHierarchy: SceneHierarchy
	{
		public readonly Camera Camera;
		public readonly Canvas SceneCanvas1;
		public readonly Canvas SceneCanvas2;
		public readonly Canvas SceneCanvas3;
		public readonly GameObject HogCenter;
		public HogCenterLinearSpace3 HogCenterLinearSpace3;
		public BilinearMap3<GlobalLinearSpace3, HogCenterLinearSpace3> GlobalToHogCenter;

		public HogSceneHierarchy()
		{
			Camera=RenderHelper.Find("Camera").GetComponent<Camera>();

			SceneCanvas1=Canvas.Find("SceneCanvas1");
			SceneCanvas1.SetRealSize();
			SceneCanvas1.SetScale(GridScale);

			SceneCanvas2=Canvas.Find("SceneCanvas2");
			SceneCanvas2.SetRealSize();
			SceneCanvas2.SetScale(GridScale);

			SceneCanvas3=Canvas.Find("SceneCanvas3");
			SceneCanvas3.SetRealSize();
			SceneCanvas3.SetScale(GridScale);

			HogCenter=RenderHelper.Find("HogCenter");
			// This scale of 0.005 on x and y, with z left at 1, is set before
			// HogCenterLinearSpace3 is built from HogCenter.
			HogCenter.transform.localScale=new Vector3(5f/1000,5f/1000,1);

			HogCenterLinearSpace3=new HogCenterLinearSpace3(HogCenter);
			GlobalToHogCenter=new BilinearMap3<GlobalLinearSpace3, HogCenterLinearSpace3>(SetInfoHelper.GlobalLinearSpace3, HogCenterLinearSpace3);
		}
	}
}
