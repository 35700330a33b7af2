/*
 * Holds the collect marker's serialized UI parts: it shows or hides the marker, swaps the
 * background between the normal and overflow sprites, and sets the resource icon.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.Rooms
{
    public class ResourceProducerCollectGraphicsHolder : MonoBehaviour
    {
        [SerializeField]
        private CanvasGroup _canvasGroup;

        [SerializeField]
        private Image _background;

        [SerializeField]
        private Image _resourceIcon;

        [SerializeField]
        private Sprite _normalBackgroundSprite;

        [SerializeField]
        private Sprite _overflowBackgroundSprite;
        
        public void SetVisible(bool visible)
        {
            // Only alpha changes, while the CanvasGroup's interactable and raycast settings and
            // the object's active state stay as they are.
            _canvasGroup.alpha = visible ? 1 : 0;
        }

        public void SetOverflow(bool overflow)
        {
            _background.sprite = overflow ? _overflowBackgroundSprite : _normalBackgroundSprite;
        }

        public void SetResourceIcon(Sprite sprite)
        {
            _resourceIcon.sprite = sprite;
        }
    }
}
