using System;
using UnityEngine;
using Utils;

namespace GameLogic
{
	/// <summary>
	/// Draws one ItemProgress as an Item: its picture, tint, size and rotation, and the movement,
	/// fades, selection glow, hint flash, bubble and pipeline animation the FX renderers ask for.
	/// Positions are in HogCenter space; the item is a child of the HogCenter object.
	/// </summary>
	public class ItemProgressRender
	{
		private const float SelectedGlow = 0.3f;
		private const float HintFlashGlow = 0.5f;
		private const float HintFlashSpeed = 6f;

		public readonly ItemProgress ItemProgress;
		private readonly Item Item;
		private readonly GameObject BubbleObject;
		private readonly float ItemAlpha;
		private readonly float FieldRight;
		private XVector3<HogCenterLinearSpace3> CurrentPosition;
		private XVector3<HogCenterLinearSpace3> MoveFrom;
		private XVector3<HogCenterLinearSpace3> MoveTarget;
		private Func<float, float> MoveFunction;
		private float MoveSpeed;
		private float MoveProgress = 1f;
		private float Alpha;
		private float AlphaTarget;
		private float AlphaSpeed;
		private bool Selected;
		private bool HintFlash;
		private float HintFlashTime;
		private bool BubbleVisible;
		private Vector3 BubbleSpeed;

		public ItemProgressRender(HogSceneHierarchy sceneHierarchy, ItemProgress itemProgress, IMaterialStorage materialStorage, HogStartSettings startSettings)
		{
			ItemProgress = itemProgress;
			var itemInfo = itemProgress.ItemInfo;
			var itemTemplate = itemInfo.ItemTemplate;
			var monochrome = itemInfo.ItemColorInfo.IsMonochrome;
			Item = new Item(itemTemplate, monochrome, sceneHierarchy.HogCenter.transform, itemProgress.ItemType.ToString() + itemProgress.Index, materialStorage.GetSharedMaterial(itemTemplate.TextureName, monochrome));
			Item.SetLayer(HogHelper.HogItemLayer);

			var isMainOrWaste = itemProgress.ItemType == ItemType.Main || itemProgress.ItemType == ItemType.Waste;
			var splitHogMode = isMainOrWaste ? startSettings.SplitHogMode : DataBaseLib.SplitHogMode.Single;
			Vector2 coner1, coner2;
			HogHelper.GetMaterialTextureCoord(itemInfo.SplitValue, splitHogMode, out coner1, out coner2);
			Item.SetTextureConer(coner1, coner2);

			// A strip of a split picture keeps its proportions: the split side shrinks with the strip.
			var scale = itemProgress.Scale * HogHelper.GetScaleFactor(itemInfo.SizeValue);
			if (splitHogMode == DataBaseLib.SplitHogMode.SplitHorizontal)
			{
				scale.y /= HogHelper.GetPartCount(itemInfo.SplitValue);
			}
			else if (splitHogMode == DataBaseLib.SplitHogMode.SplitVertical)
			{
				scale.x /= HogHelper.GetPartCount(itemInfo.SplitValue);
			}
			Item.Transform.localScale = scale;
			Item.Transform.localEulerAngles = new Vector3(0, 0, itemProgress.Rotation);
			ItemAlpha = isMainOrWaste ? HogHelper.GetAlpha(startSettings.AlphaHogMode) : 1.0f;
			FieldRight = HogHelper.GetHogRight(startSettings.RestrictionHogMode);

			BubbleObject = RenderHelper.CreateGameObject("HogGameplay/Bubble");
			BubbleObject.name = "Bubble";
			BubbleObject.transform.parent = Item.Transform;
			BubbleObject.transform.localPosition = new Vector3(0, 0, -0.01f);
			SetBubble(itemProgress.Bubble);

			Position = HogHelper.GetItemPosition(itemProgress.Position, itemProgress.Layer);
			RefreshColor();
		}

		/// <summary>
		/// Setting the position stops a move in progress.
		/// </summary>
		public XVector3<HogCenterLinearSpace3> Position
		{
			get { return CurrentPosition; }
			set
			{
				MoveProgress = 1f;
				SetTransformPosition(value);
			}
		}

		/// <summary>
		/// World position of the item, for GUI effects placed over it.
		/// </summary>
		public XVector3<GlobalLinearSpace3> GlobalPosition
		{
			get
			{
				var position = Item.Transform.position;
				return new XVector3<GlobalLinearSpace3>(position.x, position.y, position.z);
			}
		}

		/// <summary>
		/// Moves from the current position to the target in 1/speed seconds, eased by function.
		/// </summary>
		public void MoveTo(XVector3<HogCenterLinearSpace3> position, float speed, Func<float, float> function)
		{
			MoveFrom = CurrentPosition;
			MoveTarget = position;
			MoveSpeed = speed;
			MoveFunction = function;
			MoveProgress = 0f;
		}

		/// <summary>
		/// Fades in or out at speed (full alpha per second); Set shows or hides at once.
		/// </summary>
		public void SetVisible(bool visible, float speed, MoveableProcessType processType)
		{
			AlphaTarget = visible ? 1f : 0f;
			AlphaSpeed = speed;
			if (processType == MoveableProcessType.Set)
			{
				Alpha = AlphaTarget;
			}
			RefreshColor();
		}

		public void SetSelected(bool selected)
		{
			Selected = selected;
			RefreshGlow();
		}

		public void StartHintFlash()
		{
			HintFlash = true;
			HintFlashTime = 0;
		}

		public void StopHintFlash()
		{
			HintFlash = false;
			RefreshGlow();
		}

		public void BurstBubble()
		{
			SetBubble(false);
		}

		public void SpawnBubble()
		{
			SetBubble(true);
		}

		public void StartPipelineAnimation()
		{
			Item.StartAnimation();
		}

		public void StopPipelineAnimation()
		{
			Item.StopAnimation();
		}

		/// <summary>
		/// Whether the picture is not transparent at a point given as a fraction across the item.
		/// </summary>
		public bool IsOpaque(Vector2 textureCoord)
		{
			return Item.GetTexturePixel(textureCoord).a > 0.1f;
		}

		public bool IsItem(GameObject gameObject)
		{
			return Item.IsItem(gameObject);
		}

		public bool IsItem(ItemProgress itemProgress)
		{
			return ReferenceEquals(ItemProgress, itemProgress);
		}

		public void OnUpdate(float elapse)
		{
			if (MoveProgress < 1f)
			{
				MoveProgress = Math.Min(1f, MoveProgress + elapse * MoveSpeed);
				var t = MoveFunction(MoveProgress);
				SetTransformPosition(new XVector3<HogCenterLinearSpace3>(t.Interpolate(MoveFrom.X, MoveTarget.X), t.Interpolate(MoveFrom.Y, MoveTarget.Y), t.Interpolate(MoveFrom.Z, MoveTarget.Z)));
			}
			else if (BubbleVisible)
			{
				// A bubble floats across the field and bounces off its edges.
				var position = CurrentPosition.Vector3 + BubbleSpeed * elapse;
				if (position.x < HogHelper.HogLeft || position.x > FieldRight)
				{
					BubbleSpeed.x = -BubbleSpeed.x;
				}
				if (position.y < HogHelper.HogBottom || position.y > HogHelper.HogTop)
				{
					BubbleSpeed.y = -BubbleSpeed.y;
				}
				SetTransformPosition(new XVector3<HogCenterLinearSpace3>(position.x, position.y, position.z));
			}

			if (Alpha != AlphaTarget)
			{
				Alpha = AlphaTarget > Alpha ? Math.Min(AlphaTarget, Alpha + elapse * AlphaSpeed) : Math.Max(AlphaTarget, Alpha - elapse * AlphaSpeed);
				RefreshColor();
			}

			if (HintFlash)
			{
				// A picked item stops flashing.
				HintFlashTime += elapse;
				HintFlash = !ItemProgress.Picked;
				RefreshGlow();
			}

			Item.SetColliderEnable(AlphaTarget > 0 && !ItemProgress.Picked);
		}

		public void Destroy()
		{
			Item.Destroy();
		}

		private void SetTransformPosition(XVector3<HogCenterLinearSpace3> position)
		{
			CurrentPosition = position;
			Item.Transform.localPosition = position.Vector3;
		}

		private void SetBubble(bool bubble)
		{
			BubbleVisible = bubble;
			BubbleObject.SetActive(bubble);
			BubbleSpeed = HogHelper.GetBubbleSpeed(ItemProgress.Position);
		}

		private void RefreshColor()
		{
			var color = ItemProgress.ItemInfo.ItemColorInfo.HueColor;
			color.a = ItemAlpha * Alpha;
			Item.SetModulateColor(color);
		}

		private void RefreshGlow()
		{
			var flash = HintFlash ? HintFlashGlow * (0.5f - 0.5f * (float)Math.Cos(HintFlashTime * HintFlashSpeed)) : 0f;
			Item.SetAdditiveColor(Math.Max(Selected ? SelectedGlow : 0f, flash));
		}
	}
}
