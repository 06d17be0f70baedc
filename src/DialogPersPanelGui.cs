/*
 * Shows a dialogue character's portrait on a panel that already exists in the loaded scene. Find
 * wraps the scene object and its "PersPanel" child. Each Show call first sets which way the whole
 * panel faces, then loads that character's sprite through the asset bundle manager, and only then
 * fires the portrait's "show" animation, so the animation plays with the new image and facing.
 */
using Utils;
using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
    public class DialogPersPanelGui : GameObjectGui
    {
        private readonly AssetBundleManager AssetBundleManager;
        private readonly ImageGui PersPanel;

        /// <summary>
        /// Private, so instances come only from Find; the "PersPanel" child is looked up once here
        /// and reused by every Show call.
        /// </summary>
        private DialogPersPanelGui(AssetBundleManager assetBundleManager, GameObject gameObject) : base(gameObject)
        {
            AssetBundleManager = assetBundleManager;
            PersPanel = new ImageGui(GetChild("PersPanel"));
        }

        public static DialogPersPanelGui Find(AssetBundleManager assetBundleManager)
        {
            GameObject gameObject = RenderHelper.Find("DialogPersPanelGui");
            return new DialogPersPanelGui(assetBundleManager, gameObject);
        }

        public void OnUpdate(float elapse)
        {
        }

        public void Show(DialogPersType dialogPersType, DialogDirectionType dialogDirectionType)
        {
            switch (dialogDirectionType)
            {
                case DialogDirectionType.Left:
                    SetScale(1, 1);
                    break;
                case DialogDirectionType.Right:
                    // A negative X scale mirrors the panel and the portrait with it, so Right
                    // shows the mirror image of Left at the same size.
                    SetScale(-1, 1);
                    break;
                default:
                    throw new ImpossibleCaseException();
            }

            // Any character other than these four throws rather than keeping the previous sprite.
            switch (dialogPersType)
            {
                case DialogPersType.Gram:
                    PersPanel.SetSprite(AssetBundleManager.Load<Sprite>(AssetBundleManager.AssetType.Logo, "00_character_dialog_01"));
                    break;
                case DialogPersType.Nasty:
                    PersPanel.SetSprite(AssetBundleManager.Load<Sprite>(AssetBundleManager.AssetType.Logo, "00_character_dialog_02"));
                    break;
                case DialogPersType.Witch:
                    PersPanel.SetSprite(AssetBundleManager.Load<Sprite>(AssetBundleManager.AssetType.Logo, "00_character_dialog_03"));
                    break;
                case DialogPersType.Doctor:
                    PersPanel.SetSprite(AssetBundleManager.Load<Sprite>(AssetBundleManager.AssetType.Logo, "00_character_dialog_04"));
                    break;
                default:
                    throw new ImpossibleCaseException();
            }

            AnimatorHelper.GetAnimator(PersPanel).SetTrigger("show");
        }
    }
}
