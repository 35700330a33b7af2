/*
 * Shows a fading disconnection icon while at least one disconnection type is reported and the
 * display is enabled. Every state change goes through RefreshDisplay, which fades the canvas group
 * in or out. A fade only starts when the shown/hidden state actually flips. The icon is
 * instantiated on show and destroyed once the hide fade reaches zero. While shown, each refresh
 * restarts an auto-hide timer. When the timer expires it clears every reported type, which hides
 * the icon.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class DisconnectDisplay : MonoBehaviour, IDisconnectDisplay
    {
        /// <summary>
        /// Alpha change per unscaled second, so a full fade from 0 to 1 takes about a third of a
        /// second.
        /// </summary>
        private static readonly float AppearSpeed = 3;
        /// <summary>
        /// Normalized anchor, used for both anchorMin and anchorMax, so the icon sits at a point in
        /// the parent rect.
        /// </summary>
        private static readonly Vector2 IconPosition = new Vector2(0.5f, 0.767f);

        [SerializeField]
        private RectTransform _disconnectIconPrefab;

        [SerializeField]
        private CanvasGroup _canvasGroup;

        private IEnumerator _currentCoroutine;
        private IEnumerator _autoHideCoroutine;
        private RectTransform _icon;
        private bool _enabled;
        private bool _isDisplayed;

        /// <summary>
        /// A set, so the same type reported twice counts once. One removal clears it.
        /// </summary>
        private readonly HashSet<DisconnectionDisplayType> _currentDisconnections =
            new HashSet<DisconnectionDisplayType>();

        protected void Awake()
        {
            // Starts hidden, so the first show fades in from zero.
            _canvasGroup.alpha = 0;
            _isDisplayed = false;
        }

        public void SetDisconnectionState(DisconnectionDisplayType type, bool disconnected)
        {
            // Empty reports never affect the icon.
            if (type == DisconnectionDisplayType.Empty)
            {
                return;
            }

            if (disconnected)
            {
                _currentDisconnections.Add(type);
            }
            else
            {
                _currentDisconnections.Remove(type);
            }

            RefreshDisplay();
        }

        public void SetEnabled(bool value)
        {
            _enabled = value;
            RefreshDisplay();
        }

        public void ResetAll()
        {
            _currentDisconnections.Clear();
            RefreshDisplay();
        }

        private void RefreshDisplay()
        {
            bool shouldDisplay = _currentDisconnections.Any() && _enabled;
            // The auto-hide countdown is restarted on every refresh while shown, not only on the
            // transition to shown.
            if (_autoHideCoroutine != null)
            {
                StopCoroutine(_autoHideCoroutine);
                _autoHideCoroutine = null;
            }

            if (shouldDisplay)
            {
                _autoHideCoroutine = AutoHide();
                StartCoroutine(_autoHideCoroutine);
            }

            // Without this, repeated reports in the same state would restart the fade each time.
            if (shouldDisplay == _isDisplayed)
            {
                return;
            }

            _isDisplayed = shouldDisplay;
            Logger.Log($"DisconnectDisplay.RefreshDisplay: {(shouldDisplay ? "show" : "hide")}");

            // Any running fade is stopped first, so the opposite fade continues from the current
            // alpha instead of competing with it.
            if (_currentCoroutine != null)
            {
                StopCoroutine(_currentCoroutine);
                _currentCoroutine = null;
            }

            _currentCoroutine = shouldDisplay ? ShowCoroutine() : HideCoroutine();
            StartCoroutine(_currentCoroutine);
        }

        private IEnumerator AutoHide()
        {
            yield return new WaitForSeconds(GetAutoHideSeconds());
            // Cleared before ResetAll, so the refresh it triggers does not try to stop this
            // already running coroutine.
            _autoHideCoroutine = null;
            Logger.Log($"DisconnectDisplay.AutoHide сomplete");
            ResetAll();
        }

        private IEnumerator ShowCoroutine()
        {
            if (_icon == null)
            {
                _icon = Instantiate(_disconnectIconPrefab);
                _icon.transform.SetParent(transform, false);
                _icon.anchorMax = _icon.anchorMin = IconPosition;
            }

            while (_canvasGroup.alpha < 1f)
            {
                _canvasGroup.alpha = Mathf.Min(1f, _canvasGroup.alpha + (Time.unscaledDeltaTime * AppearSpeed));
                yield return null;
            }

            _currentCoroutine = null;
        }

        private IEnumerator HideCoroutine()
        {
            while (_canvasGroup.alpha > 0f)
            {
                _canvasGroup.alpha = Mathf.Max(0, _canvasGroup.alpha - (Time.unscaledDeltaTime * AppearSpeed));
                yield return null;
            }

            if (_icon != null)
            {
                Destroy(_icon.gameObject);
                _icon = null;
            }

            _currentCoroutine = null;
        }

        private float GetAutoHideSeconds()
        {
            // Example: with an HTTP no-result timeout of 10 seconds, the icon auto-hides 15
            // seconds after the last refresh while shown.
            return GameSettings.HttpTimeoutNoResult + 5f;
        }
    }
}
