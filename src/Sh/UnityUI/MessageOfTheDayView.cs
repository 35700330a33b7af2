/*
 * Shows one message-of-the-day panel whose text is set from outside and whose showing and hiding
 * go through a VerticalSlidingPanel. Awake caches the RectTransform and ContentSizeFitter and
 * registers OnTogglePanel, which stores the server time when the panel is hidden and 0 when it is
 * shown, under an account-dependent key. InitTemporary turns the view into a full-size preview
 * used while the message is being edited.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class MessageOfTheDayView : MonoBehaviour
    {
#pragma warning disable 649
        [SerializeField]
        private Text _messageText;
        [SerializeField]
        private VerticalSlidingPanel _slidingBehaviour;
#pragma warning restore 649

        private RectTransform _rectTransform;
        private ContentSizeFitter _contentSizeFitter;

        private void Awake()
        {
            _contentSizeFitter = GetComponent<ContentSizeFitter>();
            _rectTransform = (RectTransform)transform;

            _slidingBehaviour.SetOnToggleAction(OnTogglePanel);
        }

        private void OnTogglePanel(bool hidden)
        {
            if (hidden)
                SharedData.AccountDependent.SaveInt("hideMessageOfTheDayTime", GameTime.ServerTime);
            else
                SharedData.AccountDependent.SaveInt("hideMessageOfTheDayTime", 0);
        }

        public void HideImmediate()
        {
            _slidingBehaviour.HideImmediate();
        }

        public void SetMessageText(string messageText)
        {
            _messageText.text = messageText;
        }

        /// <summary>
        /// Removes the expand button and disables the size fitter, since an enabled fitter could
        /// resize the view again. The view is then anchored to its parent's corners with zero
        /// offsets, so it fills the whole container.
        /// </summary>
        public void InitTemporary()
        {
            _slidingBehaviour.ShowExpandButton(false);
            _contentSizeFitter.enabled = false;
            _rectTransform.anchorMin = Vector2.zero;
            _rectTransform.anchorMax = Vector2.one;

            _rectTransform.offsetMin = _rectTransform.offsetMax = Vector2.zero;
        }

        public void ShowImmediate()
        {
            _slidingBehaviour.ShowImmediate();
        }
    }
}
