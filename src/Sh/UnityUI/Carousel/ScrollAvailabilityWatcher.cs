/*
 * Shows _scrollDownObject only while the watched view can still scroll down, for exactly one of a
 * carousel or a Unity ScrollRect. Scroll changes schedule a refresh 0.2 s later through a single
 * pending coroutine, so a burst of scroll events yields one refresh. Enabling the object refreshes
 * at once and again on the next frame.
 */
using System.Collections;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI.Carousel
{
    public class ScrollAvailabilityWatcher : MonoBehaviour
    {
        [SerializeField] private GameObject _scrollDownObject;
        [Header("Specify carousel OR scrollRect")]
        [SerializeField] private BaseCarouselWithoutData _carousel;
        [SerializeField] private UnityEngine.UI.ScrollRect _scrollRect;
        private IEnumerator _coroutine;

        public void Awake()
        {
            // The equality is true when both or neither are set, and then no listener is
            // registered.
            if( (_carousel == null) == (_scrollRect == null) )
            {
                Sh.Utils.Log.Logger.Error("ScrollAvailabilityWatcher no carousel or scrollRect defined (or both)");
                return;
            }
            if(_carousel != null)
            {
                _carousel.GetCarouselScrollRect().onValueChanged.AddListener(OnScrollValueChanged);
            }
            if(_scrollRect != null)
            {
                _scrollRect.onValueChanged.AddListener(OnScrollValueChanged);
            }
        }

        public void OnDestroy()
        {
            if(_carousel != null && _carousel.GetCarouselScrollRect() != null)
            {
                _carousel.GetCarouselScrollRect().onValueChanged.RemoveListener(OnScrollValueChanged);
            }
            if(_scrollRect != null)
            {
                _scrollRect.onValueChanged.RemoveListener(OnScrollValueChanged);
            }
        }

        protected void OnEnable()
        {
            RefreshViewImmediately();
            RefreshViewDelayed(true);
            // If a coroutine stopped by an earlier disable left _coroutine set, the next-frame
            // refresh above is skipped; clearing it here lets later scroll changes schedule
            // refreshes again.
            _coroutine = null;
        }

        private void OnScrollValueChanged(Vector2 arg0)
        {
            RefreshViewDelayed(false);
        }

        private void RefreshViewDelayed(bool inNextFrame)
        {
            // Only one refresh can be pending, so scroll events that arrive while waiting are
            // dropped.
            if (_coroutine != null)
            {
                return;
            }
            _coroutine = RefreshDelayed(inNextFrame);
            StartCoroutine(_coroutine);
        }
        private IEnumerator RefreshDelayed(bool inNextFrame)
        {
            if (inNextFrame)
            {
                yield return null;
            }
            else
            {
                yield return new WaitForSeconds(0.2f);
            }
            RefreshViewImmediately();
            _coroutine = null;
        }

        private void RefreshViewImmediately()
        {
            if(_carousel != null)
            {
                _scrollDownObject.SetActive(_carousel.CanScrollDown());
            }
            else if(_scrollRect != null)
            {
                // A vertical normalized position of 0 is the bottom, so any higher value means
                // there is more to scroll.
                _scrollDownObject.SetActive(_scrollRect.verticalNormalizedPosition > 0);
            }
            else
            {
                 _scrollDownObject.SetActive(false);
            }
        }
    }
}
