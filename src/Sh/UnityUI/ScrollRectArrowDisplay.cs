/*
 * Shows an indicator object while a ScrollRect has more content below what is in view. Awake
 * caches the ScrollRect and RectTransform and listens for scroll changes. Start checks the setup,
 * removing this component if anything is missing, and then sets the first state. Every scroll
 * change after that recomputes whether the arrow shows.
 */
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    [RequireComponent(typeof(ScrollRect))]
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRectArrowDisplay : MonoBehaviour
    {
        [SerializeField]
        private GameObject _arrow;
        
        private ScrollRect _scrollRect;
        private RectTransform _scrollTransform;

        private void Awake()
        {
            _scrollRect = GetComponent<ScrollRect>();
            _scrollTransform = GetComponent<RectTransform>();
            _scrollRect.onValueChanged.AddListener(OnScrollValueChanged);
        }

        private void Start()
        {
            if (_arrow == null || _scrollRect == null || _scrollTransform == null)
            {
                Logger.Error("ScrollRectArrowDisplay.Start invalid");
                // Destroy(this) removes only this component, not the GameObject or the ScrollRect.
                Destroy(this);
                return;
            }
            Refresh();
        }

        private void OnScrollValueChanged(Vector2 value)
        {
            Refresh();
        }

        private void Refresh()
        {
            _arrow.SetActive(NeedShowArrow());
        }

        private bool NeedShowArrow()
        {
            if (_scrollRect == null || _scrollRect.content == null)
            {
                return false;
            }
            // A vertical normalized position of 0 is the bottom of the content, so the arrow hides
            // within the last 1% of travel.
            if (_scrollRect.verticalNormalizedPosition < 0.01f)
            {
                return false;
            }

            // The arrow shows only when the content's sizeDelta height is greater than the scroll
            // rect's own, meaning there is something to scroll.
            return _scrollTransform.sizeDelta.y < _scrollRect.content.sizeDelta.y;
        }
    }
}
