/*
 * Draws the picture of a box's allowed template as an Item under the box's object and fades that
 * picture's alpha with a MoveableBool. Show creates the Item on its first call and reuses it with
 * a new template and material after that. A null template hides the picture instead of showing it.
 * OnUpdate advances the fade each frame until it finishes and passes the alpha into the item's
 * color through Refresh.
 */
using UnityEngine;
using Utils;

namespace GameLogic
{
	/// <summary>
	/// A restriction box: shows the picture of the template its restriction allows, fading it out
	/// and in when the template changes. Show and Hide return the box itself as the fade's status.
	/// </summary>
	public class RestrictionProgressRender : IProcessStatus
	{
		public readonly RestrictionProgress RestrictionProgress;
		private readonly GameObject GameObject;
		private readonly bool Monochrome;
		private readonly IMaterialStorage MaterialStorage;
		/// <summary>
		/// Starts at 0, so the first Show fades in from transparent.
		/// </summary>
		private readonly MoveableBool Alpha = new MoveableBool(false);
		private Item Item;

		public RestrictionProgressRender(RestrictionProgress restrictionProgress, GameObject gameObject, bool monochrome, IMaterialStorage materialStorage)
		{
			RestrictionProgress = restrictionProgress;
			GameObject = gameObject;
			Monochrome = monochrome;
			MaterialStorage = materialStorage;
		}

		public bool Finished { get { return Alpha.Finished; } }

		public void SetVisible(bool visible)
		{
			GameObject.SetActive(visible);
		}

		public IProcessStatus Show(ItemTemplate itemTemplate)
		{
			if (itemTemplate == null)
			{
				return Hide();
			}
			var material = MaterialStorage.GetSharedMaterial(itemTemplate.TextureName, Monochrome);
			if (Item == null)
			{
				Item = new Item(itemTemplate, Monochrome, GameObject.transform, "Item", material);
			}
			else
			{
				Item.SetItemId(itemTemplate, material);
			}
			// FxProcess eases from the alpha shown now instead of jumping, so a Show during a
			// fade-out turns it back.
			Alpha.Set(true, MoveableProcessType.FxProcess);
			Refresh();
			return this;
		}

		public IProcessStatus Hide()
		{
			Alpha.Set(false, MoveableProcessType.FxProcess);
			return this;
		}

		public void OnUpdate(float elapse)
		{
			if (!Finished)
			{
				Alpha.OnUpdate(elapse);
				Refresh();
			}
		}

		private void Refresh()
		{
			if (Item != null)
			{
				Item.SetModulateColor(new Color(1f, 1f, 1f, Alpha.ValueFloat));
			}
		}
	}
}
