/*
 * Shows an on-screen bubble that points at the head of the location's queue, as given by the
 * queue's navigation provider. The provider fills the bubble through the IQueuedObjectIcon
 * callbacks. Refresh runs when a tutorial starts or ends and, after Init, whenever the queue's
 * providers change. It hides the bubble under a tutorial, outside the normal location, or when
 * there is no provider; otherwise it shows the bubble and starts the shake routine once per
 * visible run. Each frame, the routine either pins the bubble over the queue head or places it on
 * the parent rect's edge, rotated toward the head. Clicking the bubble moves the camera to the
 * head.
 */
using System;
using System.Collections;
using Sh.Location.QueuedObjectsManagement;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens.MainScreenComponents
{
    public class QueuedObjectsObserver : MonoBehaviour, IQueuedObjectIcon
    {   
        #region Inspector

        [SerializeField] private RectTransform _contentTransform;
        [SerializeField] private Text _countLabel;
        [SerializeField] private Image _workerIcon;
        [SerializeField] private Image _festivalImage;
        [SerializeField] private GameObject _festivalImageThrobber;
        [SerializeField] private Image _adsIcon;

        #endregion
        
        #region Logic

        private bool _wasRunning;
        private IEnumerator _shakeRoutined;
        private const float Amplitude = 50f;
        private const float Frequency = 5f;
        /// <summary>
        /// With Frequency 5, sin² repeats every π/5 s, so a ShakeDuration of π seconds covers five
        /// pulses. AutoHideDuration is also in seconds, because elapsedTime adds Time.deltaTime.
        /// </summary>
        private const float ShakeDuration = Mathf.PI;
        private const float AutoHideDuration = 20;
        
        #endregion

        #region Interaction

         private IQueuedObjectNavigationProvider _currentProvider;

        #endregion

        #region Public interface

        /// <summary>
        /// Dispose removes the same handler that Init adds. Both do nothing outside the normal
        /// location.
        /// </summary>
        public void Init()
        {
            if(!Game.IsOurNormalLocation())
                return;
            
            Game.Instance.Location.Queue.ProvidersChanged += Refresh;
        }

        public void Dispose()
        {
            if(!Game.IsOurNormalLocation())
                return;
            
            Game.Instance.Location.Queue.ProvidersChanged -= Refresh;
        }
        
        #endregion

        #region Unity events

        protected void Awake()
        {
            Main.Instance.Session.Tutorial.OnStartOrContinueTutorial += Refresh;
            Main.Instance.Session.Tutorial.OnEndTutorial += Refresh;
        }

        protected void OnDestroy()
        {
            Main.Instance.Session.Tutorial.OnStartOrContinueTutorial -= Refresh;
            Main.Instance.Session.Tutorial.OnEndTutorial -= Refresh;
        }

        #endregion

        /// <summary>
        /// Returns where a ray from the rect centre, pointing along the rotated left vector, meets
        /// the rect's border. Each half-extent is divided by the matching component of the ray, and
        /// the smaller factor picks the side that is hit. Example: a 200x100 rect centred at the
        /// origin and a 90° rotation give the direction (0,-1). The factors are (infinity, 50), so
        /// the result is (0,-50) on the bottom edge.
        /// </summary>
        private static Vector2 PointOnRect(Rect rect, Quaternion rotation)
        {
            var pointInSpace = (Vector2) (rotation * Vector3.left);
            
            var centerToDest = pointInSpace - rect.center;
            var centerToDestAbs = centerToDest;
            centerToDestAbs.x = Mathf.Abs(centerToDestAbs.x);
            centerToDestAbs.y = Mathf.Abs(centerToDestAbs.y);

            var cornerTentant = new Vector2(rect.xMax, rect.yMax) - rect.center;
            cornerTentant.x /= centerToDestAbs.x;
            cornerTentant.y /= centerToDestAbs.y;

            return cornerTentant.x < cornerTentant.y
                ? new Vector2(centerToDest.x > 0 ? rect.xMax : rect.xMin, centerToDest.y * cornerTentant.x + rect.center.y)
                : new Vector2(centerToDest.x * cornerTentant.y + rect.center.x, centerToDest.y > 0 ? rect.yMax : rect.yMin);
        }
        
        /// <summary>
        /// Signed angle in degrees from +x, in the range -180 to 180. Mathf.Sign(0) is 1, so a zero
        /// y counts as positive. Example: (0,-1) gives -90.
        /// </summary>
        private static float GetAngle(Vector2 vectorB)
        {
            return Vector2.Angle(Vector2.right, vectorB) * Mathf.Sign(vectorB.y);
        }

        private Vector3 GetQueueHeadPoint()
        {
            return _currentProvider != null ? _currentProvider.GetBubblePosition() : Vector3.zero;
        }

        #region Shake routined

        /// <summary>
        /// Coroutines stop when the object is deactivated. Restarting the same enumerator resumes
        /// it from where it stopped.
        /// </summary>
        private void OnEnable()
        {
            if(_shakeRoutined != null)
                StartCoroutine(_shakeRoutined);
        }

        /// <summary>
        /// Only one shake runs at a time. If the object is inactive, the enumerator is only stored,
        /// and OnEnable starts it.
        /// </summary>
        private void Shake()
        {
            if (_shakeRoutined != null)
                return;

            _shakeRoutined = ShakeRoutined();
            
            if(gameObject.activeInHierarchy)
                StartCoroutine(_shakeRoutined);
        }

        private Vector2 GetOffset(Vector2 direction, float elapsedTime)
        {
            var offsetMult = Mathf.Sin(elapsedTime * Frequency);
            // Gives sin² * Amplitude, which is never negative. Example: at t = 0.314, sin(1.57) ≈
            // 1, so the offset is about 50. At t = 0 the offset is 0.
            offsetMult *= offsetMult * Amplitude;
            
            return direction.normalized * offsetMult;
        }

        private IEnumerator ShakeRoutined()
        {
            // Фикс чтобы эффект шейка не был в виде белого прямоугольника
            var maskableGraphics = GetComponentsInChildren<MaskableGraphic>();
            foreach (var maskableGraphic in maskableGraphics)
            {
                maskableGraphic.enabled = false;
            }
            // The graphics stay disabled for exactly one frame before they are turned back on.
            yield return null;
            foreach (var maskableGraphic in maskableGraphics)
            {
                maskableGraphic.enabled = true;
            }
            
            // The limit starts at AutoHideDuration. The first time the head is on screen, it is
            // cut to elapsedTime + ShakeDuration, and the equality check makes sure that happens
            // only once. Example: if the head appears at 2.5 s, the routine ends at about 5.64 s.
            var duration = AutoHideDuration;
            var parentRect = transform.parent.transform as RectTransform;
            var elapsedTime = 0f;
            
            while (duration > elapsedTime)
            {
                var screenPoint = RectTransformUtility.WorldToScreenPoint(Camera.main, GetQueueHeadPoint());
                var isScreenContainsPoint = RectTransformUtility.RectangleContainsScreenPoint(parentRect, screenPoint);

                if (isScreenContainsPoint && Math.Abs(duration - AutoHideDuration) < 0.0001f)
                    duration = elapsedTime + ShakeDuration;
                
                
                // On screen the angle is fixed at 90. Off screen it follows the direction from the
                // queue head toward the camera, in world XY.
                var angle        = isScreenContainsPoint ? 90f : GetAngle(Camera.main.transform.position - GetQueueHeadPoint());
                var forwardRotation = Quaternion.AngleAxis(angle, Vector3.forward);
                var backRotation = Quaternion.AngleAxis(angle, Vector3.back);
                transform.localRotation = forwardRotation;
                // The content is counter-rotated so it stays upright while the bubble turns.
                _contentTransform.localRotation = backRotation;

                // The bubble shakes while the head is on screen, and also during the first
                // ShakeDuration seconds when it is off screen. After that an off-screen bubble
                // stays still.
                var offset = isScreenContainsPoint || ShakeDuration > elapsedTime ? GetOffset(forwardRotation * Vector3.left, elapsedTime) : Vector2.zero;
                
                if (isScreenContainsPoint)
                {
                    transform.position = (Vector2) RectTransformUtility.WorldToScreenPoint(Camera.main, GetQueueHeadPoint()) + offset;
                }
                else
                {
                    // The offset points along the same direction PointOnRect uses, so subtracting
                    // half of it pulls the bubble inward from the edge.
                    transform.localPosition = PointOnRect(parentRect.rect, forwardRotation) - offset * 0.5f;
                }

                yield return new WaitForEndOfFrame();
                elapsedTime += Time.deltaTime;
            }

            // Clearing the handle lets a later Shake start a fresh routine.
            _shakeRoutined = null;
            // Deactivates after the timeout; _wasRunning stays true, so Refresh will not show the
            // bubble again until it has hidden it itself.
            gameObject.SetActive(false);
        }

        #endregion

        private void Refresh()
        {
            // Resetting _wasRunning means the bubble is shown and shaken again the next time the
            // conditions allow it.
            if(Main.Instance.Session.Tutorial.IsUnderAnyTutorial() || !Game.IsOurNormalLocation())
            {
                _wasRunning = false;
                gameObject.SetActive(false);
                return;
            }

            _currentProvider = Game.Instance.Location.Queue.GetNavigationProvider();

            if (_currentProvider == null)
            {
                _wasRunning = false;
                gameObject.SetActive(false);
                return;
            }
                
            // Every icon part is hidden first, so the provider's DisplayInBubble only has to turn
            // on what it needs through ShowFestivalObjectIcon, ShowUnits or ShowAds.
            _workerIcon.gameObject.SetActive(false);
            _countLabel.gameObject.SetActive(false);
            _festivalImage.gameObject.SetActive(false);
            _festivalImageThrobber.SetActive(false);
            _adsIcon.gameObject.SetActive(false);
            _currentProvider.DisplayInBubble(this);

            // Only the change from hidden to running shows the bubble and shakes it. Later
            // refreshes only update the icons.
            if (!_wasRunning)
            {
                _wasRunning = true;
                gameObject.SetActive(true);
                Shake();
            }
        }

        public void OnClicked()
        {
            Game.Instance.CameraNavigator.TweenTo(GetQueueHeadPoint(), 3);
        }

        public void ShowFestivalObjectIcon(string iconName)
        {
            // The image stays transparent behind the throbber until the loader callback sizes it
            // and makes it visible.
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

        public void ShowUnits(int count)
        {
            _workerIcon.gameObject.SetActive(true);
            _countLabel.gameObject.SetActive(true);
            _countLabel.text = StringUtils.FormatInt(count);
        }

        public void ShowAds()
        {
            _adsIcon.gameObject.SetActive(true);
        }
    }
}
