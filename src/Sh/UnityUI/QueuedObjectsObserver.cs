/*
 * Drives an on-screen marker that points at the head of the current location's object queue.
 * Refresh runs on tutorial start and end events and hides the marker during tutorials, outside the
 * normal location or when there is no navigation provider. Otherwise it resets the icons, lets the
 * provider pick which to show through the Show methods, and on first display starts ShakeRoutined.
 * Each frame that routine either pins the marker over the queue head's screen point or clamps it
 * to the parent rect's edge, rotated toward the head. It hides the marker after AutoHideDuration,
 * or ShakeDuration seconds after the head first comes into view.
 */
using System;
using System.Collections;
using Sh.Location.QueuedObjectsManagement;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

// ReSharper disable CompareOfFloatsByEqualityOperator
namespace Sh.UnityUI
{
    public class QueuedObjectsObserver : MonoBehaviour
    {
        [SerializeField] private RectTransform _contentTransform;
        [SerializeField] private Text _countLabel;
        [SerializeField] private Image _workerIcon;
        [SerializeField] private Image _donkeyIcon;
        [SerializeField] private Image _festivalImage;
        [SerializeField] private GameObject _festivalImageThrobber;

        /// <summary>
        /// Set when Refresh shows the marker and cleared in Refresh's hide branches; while it is
        /// set, later refreshes only update icons.
        /// </summary>
        private bool _wasRunning;
        /// <summary>
        /// Holds the shake enumerator; it is null when no shake exists. Passing the same iterator
        /// to StartCoroutine again resumes it from its last yield, which is how OnEnable continues
        /// a shake that deactivation stopped.
        /// </summary>
        private IEnumerator _shakeRoutined;

        /// <summary>
        /// GetOffset computes 50·sin²(5t), a wobble from 0 to 50 with period π/5 ≈ 0.63 s, so
        /// ShakeDuration of π seconds gives five pulses.
        /// </summary>
        private const float Amplitude = 50;
        private const float Frequency = 5;
        private const float ShakeDuration = Mathf.PI;
        /// <summary>
        /// Also serves as a marker value: while duration still equals it, the head has not yet been
        /// seen on screen.
        /// </summary>
        private const float AutoHideDuration = 20;

        private IQueuedObjectNavigationProvider _currentProvider;

        protected void Awake()
        {
            Main.Instance.Session.Tutorial.OnStartOrContinueTutorial += OnTutorialEvent;
            Main.Instance.Session.Tutorial.OnEndTutorial += OnTutorialEvent;
        }

        protected void OnDestroy()
        {
            Main.Instance.Session.Tutorial.OnStartOrContinueTutorial -= OnTutorialEvent;
            Main.Instance.Session.Tutorial.OnEndTutorial -= OnTutorialEvent;
        }

        private void OnTutorialEvent()
        {
            Refresh();
        }

        /// <summary>
        /// Intersects a direction with the rect's edge by scaling per axis and taking the smaller
        /// scale. For a 200×100 rect centred at the origin and no rotation, direction (-1, 0) gives
        /// scales (100, ∞), so the result is (xMin, 0) = (-100, 0).
        /// </summary>
        private static Vector2 PointOnRect(Rect rect, Quaternion rotation)
        {
            var direction = (Vector2) (rotation * Vector2.left);
            var extents = direction - rect.center;
            var absExtents = extents;
            absExtents.x = Mathf.Abs(absExtents.x);
            absExtents.y = Mathf.Abs(absExtents.y);
            var scale = new Vector2(rect.xMax, rect.yMax) - rect.center;
            scale.x /= absExtents.x;
            scale.y /= absExtents.y;

            return scale.x < scale.y
                ? new Vector2(extents.x > 0 ? rect.xMax : rect.xMin, extents.y * scale.x + rect.center.y)
                : new Vector2(extents.x * scale.y + rect.center.x, extents.y > 0 ? rect.yMax : rect.yMin);
        }

        /// <summary>
        /// Signed angle in degrees from +x, in the range -180 to 180. For example, (0, -1) gives 90
        /// · -1 = -90, and Mathf.Sign treats y = 0 as positive.
        /// </summary>
        private static float GetAngle(Vector2 vectorB)
        {
            return Vector2.Angle(Vector2.right, vectorB) * Mathf.Sign(vectorB.y);
        }

        /// <summary>
        /// Falls back to the world origin when no provider is set, and OnClicked then tweens there
        /// too.
        /// </summary>
        private Vector3 GetQueueHeadPoint()
        {
            return _currentProvider?.GetBubblePosition() ?? Vector3.zero;
        }

        private void OnEnable()
        {
            if (_shakeRoutined != null)
                StartCoroutine(_shakeRoutined);
        }

        /// <summary>
        /// When the object is inactive, the enumerator is only stored, and OnEnable starts it
        /// later.
        /// </summary>
        private void Shake()
        {
            if (_shakeRoutined != null) return;
            _shakeRoutined = ShakeRoutined();
            if (gameObject.activeInHierarchy)
                StartCoroutine(_shakeRoutined);
        }

        private Vector2 GetOffset(Vector2 direction, float elapsedTime)
        {
            var offset = Mathf.Sin(elapsedTime * Frequency);
            offset *= offset * Amplitude;
            return direction.normalized * offset;
        }
        
        private IEnumerator ShakeRoutined()
        {
            // Баг Юнити: нужно выключить и (через кадр) включить компоненты, чтобы они
            // адекватно перемещались при установке позиции
            var components = GetComponentsInChildren<MaskableGraphic>();
            foreach (var component in components)
                component.enabled = false;
            yield return null;
            foreach (var component in components)
                component.enabled = true;

            // Starts at the full auto-hide time and is cut short once the head becomes visible.
            var duration = AutoHideDuration;
            var parentRect = transform.parent.transform as RectTransform;
            var elapsedTime = 0f;
            while (duration > elapsedTime)
            {
                var screenPoint = RectTransformUtility.WorldToScreenPoint(Camera.main, GetQueueHeadPoint());
                var isScreenContainsPoint = RectTransformUtility.RectangleContainsScreenPoint(parentRect, screenPoint);
                // The equality check makes sure the shortening happens only once, when the head is
                // first seen.
                if (isScreenContainsPoint && Math.Abs(duration - AutoHideDuration) < 0.0001f)
                    duration = elapsedTime + ShakeDuration;
                // On screen the marker uses a fixed 90°; off screen it turns toward the vector
                // from the head to the camera, with z dropped.
                var angle = isScreenContainsPoint
                    ? 90f
                    : GetAngle(Camera.main.transform.position - GetQueueHeadPoint());
                // Content is rotated the opposite way so its icons and label stay upright while
                // the root turns.
                var forwardRotation = Quaternion.AngleAxis(angle, Vector3.forward);
                var backRotation = Quaternion.AngleAxis(angle, Vector3.back);
                transform.localRotation = forwardRotation;
                _contentTransform.localRotation = backRotation;

                // Off screen, the wobble runs only during the first ShakeDuration seconds, after
                // which the marker rests on the edge.
                var offset = isScreenContainsPoint || ShakeDuration > elapsedTime
                    ? GetOffset((forwardRotation * Vector3.left), elapsedTime)
                    : Vector2.zero;

                // On screen the position is set in screen coordinates at the head plus the wobble.
                // Off screen it is set locally at the edge point, with half the wobble subtracted
                // along the same direction so the marker moves back toward the centre.
                if (isScreenContainsPoint)
                {
                    transform.position = (Vector3) (RectTransformUtility.WorldToScreenPoint(Camera.main, GetQueueHeadPoint()) + offset);
                }
                else
                    transform.localPosition = (Vector3) PointOnRect(parentRect.rect, forwardRotation) - (Vector3) offset * 0.5f;

                // elapsedTime is 0 on the first pass and then grows by each frame's deltaTime.
                yield return new WaitForEndOfFrame();
                elapsedTime += Time.deltaTime;
            }

            // Clearing before deactivation lets a later Shake build a new routine instead of
            // returning early.
            _shakeRoutined = null;
            gameObject.SetActive(false);
        }

        public void Refresh()
        {
            if (Main.Instance.Session.Tutorial.IsUnderAnyTutorial() || !Game.IsOurNormalLocation())
            {
                _wasRunning = false;
                gameObject.SetActive(false);
                return;
            }

            // The provider is fetched again on every refresh, so the marker follows whichever
            // provider the queue currently returns.
            _currentProvider = Game.Instance.Location.Queue.GetNavigationProvider();

            if (_currentProvider == null)
            {
                _wasRunning = false;
                gameObject.SetActive(false);
                return;
            }

            // Every icon is switched off first, so only those the provider turns back on through
            // the Show methods below stay visible.
            _workerIcon.gameObject.SetActive(false);
            _countLabel.gameObject.SetActive(false);
            _donkeyIcon.gameObject.SetActive(false);
            _festivalImage.gameObject.SetActive(false);
            _festivalImageThrobber.SetActive(false);

            _currentProvider.DisplayInBubble(this);

            // Icons are refreshed on every call, but the marker is shown and the shake started
            // only on the first successful refresh after the marker was hidden here.
            if (_wasRunning) return;
            _wasRunning = true;
            gameObject.SetActive(true);
            Shake();
        }

        public void OnClicked()
        {
            Game.Instance.CameraNavigator.TweenTo(GetQueueHeadPoint(), 3);
        }

        public void ShowFestivalObjectIcon(string iconName)
        {
            // The image stays transparent with the throbber showing until the load callback sets
            // its native size and white colour.
            _festivalImage.color = new Color(0, 0, 0, 0);
            _festivalImage.gameObject.SetActive(true);
            _festivalImageThrobber.SetActive(true);
            RawIconLoader.Load(_festivalImage, iconName, () =>
            {
                _festivalImage.SetNativeSize();
                _festivalImage.color = Color.white;
                _festivalImageThrobber.SetActive(false);
            });
        }

        public void ShowMerchantIcon()
        {
            _donkeyIcon.gameObject.SetActive(true);
        }

        /// <summary>
        /// Shows the worker icon together with the formatted count.
        /// </summary>
        public void ShowUnits(int count)
        {
            _workerIcon.gameObject.SetActive(true);
            _countLabel.gameObject.SetActive(true);
            _countLabel.text = StringUtils.FormatInt(count);
        }
    }
}
