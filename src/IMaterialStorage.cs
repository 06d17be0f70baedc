/*
 * Hands out the shared material for an atlas, in color or monochrome form.
 */
using UnityEngine;

namespace GameLogic
{
	public interface IMaterialStorage
	{
		Material GetSharedMaterial(string atlasName, bool monochrome);
	}
}
