/*
 * Speech bubble over a unit that shows either text or an image, one at a time, on a background
 * taken from the wish icon storage. It sets its own sort order on Awake. Clicks reach
 * OnClickAction except while the location editor is active.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.LocationObjectsElements
{
    public class UnitBubble : AnchoredUiObject
    {
        [SerializeField]
        private Image _bubble;

        [SerializeField]
        private Text _text;

        [SerializeField]
        private Image _image;

        public Action OnClickAction;

        private void Awake()
        {
            SetSortOrder(SortOrder.UNIT_BUBBLE);
        }

        public void SetBubble(string image)
        {
            var sprite = Main.Instance.SpriteStorages.WishIcons.GetSprite(image);
            // An unknown name leaves the current background in place.
            if (sprite != null)
            {
                _bubble.sprite = sprite;
            }
        }

        public void SetText(string text)
        {
            _text.text = text;
            _image.gameObject.SetActive(false);
            _text.gameObject.SetActive(true);
        }

        public void SetImage(Sprite sprite)
        {
            // A null sprite keeps the previous image but still switches the bubble to image mode.
            if (sprite != null)
            {
                _image.sprite = sprite;
            }
            _image.gameObject.SetActive(true);
            _text.gameObject.SetActive(false);
        }

        public void OnClick()
        {
            if (Game.Instance.Location.Editor.IsActive)
            {
                return;
            }
            OnClickAction?.Invoke();
        }
    }
}
