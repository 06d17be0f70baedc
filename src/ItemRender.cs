/*
 * Fades one named scene sprite in and out. SetVisible only retargets the moveable flag, which
 * starts hidden. OnUpdate advances the flag each frame and writes its float value into the
 * sprite's color. GetPosition reports the world position of the "center" child rather than the
 * sprite's own origin.
 */
using GameLogic.Puzzling;
using Utils;
using UnityEngine;

namespace GameLogic
{
    public class ItemRender
    {
        private readonly GameObject GameObject;
        private readonly GameObject CenterGameObject;
        private readonly SpriteRenderer SpriteRenderer;
        private readonly MoveableBool Visible = new MoveableBool(false);
        private VersionFloat01 VisibleVersion;

        public ItemRender(string gameObjectName)
        {
            GameObject = RenderHelper.Find(gameObjectName);
            CenterGameObject = RenderHelper.GetChild(GameObject, "center");
            SpriteRenderer = GameObject.GetComponent<SpriteRenderer>();
        }

        public void SetVisible(bool visible, MoveableProcessType skipProcess)
        {
            Visible.Set(visible, skipProcess);
        }

        public void OnUpdate(float elapse)
        {
            // The flag must advance before its value is read, or the sprite would lag one frame
            // behind.
            Visible.OnUpdate(elapse);

            // The version wrapper reports a change only when the value moved, so color and active
            // state are written only on frames where the fade progressed; the object is
            // deactivated once the value reaches zero.
            VisibleVersion.Set(Visible.ValueFloat);
            if (VisibleVersion.Changed)
            {
                SpriteRenderer.color = RenderHelper.WhiteColor(VisibleVersion.CurrnetValue);
                SpriteRenderer.gameObject.SetActive(Visible.NoZero());
            }
        }

        public Vector3 GetPosition()
        {
            return CenterGameObject.transform.position;
        }
    }
}
