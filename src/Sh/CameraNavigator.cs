/*
 * Moves a perspective or orthographic camera over a location. Mouse-wheel, edge-scroll, drag and
 * pinch input move it, a Tween animates moves requested by code, and ClampCameraPosition keeps it
 * inside the location bounds and a depth range. Each input handler calls ProcessMovement, changes
 * the position, then soft-clamps: past a bound the camera resists by pulling back toward the
 * previous frame's position, and the nearest legal spot is recorded. Once ProcessMoveDone marks
 * the camera relaxed, or the wheel has been idle for 0.33 s, Update eases the camera back to that
 * spot. A counted performance lock blanks the culling mask and suspends Update.
 */
using Sh.Tweens;
using Sh.Utils;
using UnityEngine;

namespace Sh {
    public class CameraNavigator {
        public delegate void PositionChanged();

        /// <summary>
        /// Raised when a tween finishes and on every drag step in ProcessLocationMove; wheel,
        /// edge-scroll and pinch zoom do not raise it.
        /// </summary>
        public event PositionChanged _onPositionChanged;

        /// <summary>
        /// _minCameraZ is the more negative depth (5 rooms) and _maxCameraZ the nearer one (1
        /// room), so z grows as the camera zooms in.
        /// </summary>
        private readonly float _minCameraZ;
        private readonly float _maxCameraZ;

        private readonly Camera _mainCamera;
        private Tween _currentTween;

        /// <summary>
        /// Overshoot in world units past the clamp target at which drag resistance becomes total
        /// (weight 1 in ClampCameraPosition).
        /// </summary>
        private const float MaxOverDistance = 3f;

        /// <summary>
        /// _lastCorrectPos is the clamped target that Update eases back to; _lastPos is the
        /// position left by the previous ClampCameraPosition call and serves as the resistance
        /// anchor.
        /// </summary>
        private Vector3 _lastCorrectPos;
        private Vector3 _lastPos;

        /// <summary>
        /// _clamped means the camera is past a bound and a correction is pending.
        /// </summary>
        private bool _clamped;
        /// <summary>
        /// The wheel has no release event, so _zoomed and _noZoomTimeout detect the end of a wheel
        /// gesture.
        /// </summary>
        private bool _zoomed;
        private float _noZoomTimeout;

        private bool _lockMovement;

        /// <summary>
        /// Count of outstanding performance locks; any value above zero blanks the culling mask and
        /// freezes Update.
        /// </summary>
        private int _hiddenForPerformanceCount;
        private readonly int _defaultCameraCullingMask;
        /// <summary>
        /// Mask built up through HideLayers and ShowLayers; it reaches the camera only while no
        /// performance lock is held.
        /// </summary>
        private int _currentCameraCullingMask;

        /// <summary>
        /// True while no gesture is in progress; only then does Update ease an overshooting camera
        /// back.
        /// </summary>
        private bool _relaxed = true;

        public CameraNavigator(Camera camera) {
            _mainCamera = camera;
            _defaultCameraCullingMask = _mainCamera.cullingMask;
            _currentCameraCullingMask = _defaultCameraCullingMask;

            // More rooms gives a more negative z, so the 5-room depth is the lower bound. With a
            // 60° field of view, tan 30° ≈ 0.577 gives about -17.3 for 5 rooms, -3.46 for 1 and
            // -10.4 for the default 3.
            _minCameraZ = CameraZForRoomsCount(5);
            _maxCameraZ = CameraZForRoomsCount(1);
            float defaultZ = CameraZForRoomsCount(3);
            _mainCamera.transform.position = new Vector3(_mainCamera.transform.position.x, _mainCamera.transform.position.y, defaultZ);
        }

        public void Update() {
            // While hidden for performance, input, tween progress and the ease-back are all
            // paused.
            if (IsHiddenForPerformance()) {
                return;
            }

            HandleMouseWheel();
            if (_currentTween != null) {
                // Tween.Update runs before the completion check, so the end position is still
                // applied for a zero-length tween that counts as complete from the start.
                _currentTween.Update();
                if (_currentTween.IsCompleted()) {
                    _onPositionChanged?.Invoke();
                    _currentTween = null;
                }
            }

            // Easing starts only after the gesture ends. Each frame covers 18% of the remaining
            // gap, so a 1-unit gap drops under 0.05 after about 16 frames (0.82^16 ≈ 0.042) and
            // then snaps. The rate is per frame, not scaled by time.
            if (_clamped && _relaxed) {
                const float smoothFactor = 0.18f;
                _mainCamera.transform.Translate((_lastCorrectPos - _mainCamera.transform.position) * smoothFactor);
                if ((_lastCorrectPos - _mainCamera.transform.position).magnitude < 0.05f) {
                    _clamped = false;
                    _mainCamera.transform.position = _lastCorrectPos;
                }
            }

        }

        public void LockInputMovement(bool lockMovement) {
            _lockMovement = lockMovement;
            // Marks the camera relaxed so a pending overshoot starts settling even though the
            // gesture that caused it is now blocked.
            ProcessMoveDone();
        }

        /// <summary>
        /// Returns the negative z at which the visible half-height, |z|·tan(fov/2), equals 2 ×
        /// roomsCount world units; CurrentRoomsCountInScreen and CurrentVisibleRoomsCount invert
        /// it.
        /// </summary>
        float CameraZForRoomsCount(float roomsCount)
            => -roomsCount * 4 * 0.5f / Mathf.Tan(_mainCamera.fieldOfView * 0.5f * Mathf.Deg2Rad);

        public float CurrentRoomsCountInScreen() {
            return -_mainCamera.transform.position.z * Mathf.Tan(_mainCamera.fieldOfView * 0.5f * Mathf.Deg2Rad) / 2;
        }

        #region input

        void HandleMouseWheel() {
            if (_lockMovement) {
                return;
            }

            float factor = Input.GetAxis("Mouse ScrollWheel");

            // A non-zero wheel value starts or continues a wheel gesture; the else branch times
            // out its end.
            if (Mathf.Abs(factor) > float.Epsilon) {
                ProcessMovement();

                if (_mainCamera.orthographic) {
                    const float speed = 0.5f;
                    // A positive factor shrinks the size by half of itself per unit of factor:
                    // size 10 with factor 0.1 becomes 9.5, then is clamped to 2–20.
                    float orthographicSizeChange = -_mainCamera.orthographicSize * speed;

                    _mainCamera.orthographicSize = Mathf.Clamp(_mainCamera.orthographicSize + factor * orthographicSizeChange, 2, 20);
                }
                else {
                    const float speed = 0.5f;
                    // The step scales with the current distance: z = -10 with factor 0.1 becomes
                    // -9.5, which is nearer. The z limits are enforced only softly, by the clamp
                    // below.
                    var zoom = new Vector3(0, 0, factor * Mathf.Abs(_mainCamera.transform.position.z) * speed);
                    _mainCamera.transform.position += zoom;
                }

                ClampCameraPosition(forceClamp: false);
                _currentTween = null;
                _zoomed = true;
                // With no release event, the gesture is treated as over after 0.33 s without
                // scrolling; the else branch counts this down.
                _noZoomTimeout = 0.33f;
            }
            else {
                if (_zoomed) {
                    _noZoomTimeout -= Time.deltaTime;
                    if (_noZoomTimeout <= 0) {
                        ProcessMoveDone();
                    }
                }
            }
        }

        /// <summary>
        /// Runs at the start of every gesture step. Coming from a relaxed state, it drops any
        /// pending ease-back so resistance starts fresh from the current position. Clearing
        /// _relaxed then halts the ease-back in Update until ProcessMoveDone.
        /// </summary>
        void ProcessMovement() {
            if (_relaxed) {
                _clamped = false;
            }
            _relaxed = false;
        }

        /// <summary>
        /// Edge scrolling for a held pointer: only the outer 20% of each screen side pushes the
        /// camera, at up to 30 units per second at the very edge.
        /// </summary>
        public void ShiftOnUpdate(Vector2 screenTouchPosition) {
            if (_lockMovement) {
                return;
            }

            ProcessMovement();

            float shiftZoneWidth = 0.2f * Screen.width;
            float shiftZoneHeight = 0.2f * Screen.height;

            // Ramps from -1 at the left edge to 0 at the zone's inner border, and from 0 to 1 on
            // the right. A 1000-pixel width gives a 200-pixel zone, and x = 50 yields 50/200 - 1 =
            // -0.75.
            float normalizedXDelta = screenTouchPosition.x < shiftZoneWidth
                ? screenTouchPosition.x / shiftZoneWidth - 1
                : Screen.width - screenTouchPosition.x < shiftZoneWidth
                    ? 1 - (Screen.width - screenTouchPosition.x) / shiftZoneWidth
                    : 0;
            float normalizedYDelta = screenTouchPosition.y < shiftZoneHeight
                ? screenTouchPosition.y / shiftZoneHeight - 1
                : Screen.height - screenTouchPosition.y < shiftZoneHeight
                    ? 1 - (Screen.height - screenTouchPosition.y) / shiftZoneHeight
                    : 0;

            if (Mathf.Abs(normalizedXDelta) > float.Epsilon || Mathf.Abs(normalizedYDelta) > float.Epsilon) {
                const float speed = 30;
                var delta = new Vector3(normalizedXDelta * speed * Time.deltaTime, normalizedYDelta * speed * Time.deltaTime, 0);
                _mainCamera.transform.position = _mainCamera.transform.position + delta;
                ClampCameraPosition(forceClamp: false);
            }

            // Every call cancels a running tween, even one that does not shift the camera.
            _currentTween = null;
        }

        public void ProcessLocationMove(Vector3 lastPosition, Vector3 newPosition) {
            if (_lockMovement) {
                return;
            }

            ProcessMovement();

            var delta = new Vector3(newPosition.x - lastPosition.x, newPosition.y - lastPosition.y, 0);
            // Subtracted so the location content follows the pointer; z stays as it is.
            _mainCamera.transform.position -= delta;
            ClampCameraPosition(forceClamp: false);
            _currentTween = null;
            _onPositionChanged?.Invoke();
        }

        public void ProcessMoveDone() {
            _zoomed = false;
            _relaxed = true;
        }

        /// <summary>
        /// Pinch zoom: compares the distance from the second touch to the first touch's previous
        /// position with its distance to the first touch's current position.
        /// </summary>
        public void ProcessLocationZoom(Vector2 prevPosition, Vector2 curPosition, Vector2 secondTouchScreenPosition) {
            if (_lockMovement) {
                return;
            }

            ProcessMovement();

            var distanceTouch = (secondTouchScreenPosition - prevPosition).magnitude;
            var distanceCurrent = (secondTouchScreenPosition - curPosition).magnitude;

            if (_mainCamera.orthographic) {
                // Size scales by the ratio of old to new distance, so spreading the fingers
                // shrinks it (zooms in); the result is clamped to 2–20.
                _mainCamera.orthographicSize = Mathf.Clamp(_mainCamera.orthographicSize * distanceTouch / distanceCurrent, 2, 20);
            }
            else {
                // A pinch that spans the full screen height changes z by a factor of π. On a
                // 1000-pixel screen, spreading by 100 pixels gives 1 - 0.314 = 0.686, which moves
                // z from -10 to -6.86.
                float factor = 1 + (distanceTouch - distanceCurrent) / Screen.height * Mathf.PI;
                float distanceZ = _mainCamera.transform.position.z * factor;
                _mainCamera.transform.position = new Vector3(_mainCamera.transform.position.x, _mainCamera.transform.position.y, distanceZ);
            }

            ClampCameraPosition(forceClamp: false);
            _currentTween = null;
        }

        /// <returns>"true" if camera position had correction</returns>
        public bool ClampCameraPosition(bool forceClamp) {
            // z is negative, so height and width (the half-extents of the view at distance |z|)
            // come out negative. Subtracting them from the minimum and adding them to the maximum
            // pulls both limits inward, so the view edges stay inside. At z = -10, fov 60° and
            // aspect 16:9, height ≈ -5.77 and width ≈ -10.26.
            float height = _mainCamera.transform.position.z * Mathf.Tan(_mainCamera.fieldOfView * 0.5f * Mathf.Deg2Rad);
            float width = height * _mainCamera.aspect;

            var locationBounds = DataHelper.GetLocationBounds();
            // Without bounds nothing is clamped, and _lastPos is left unchanged.
            if(locationBounds == LocationBounds.EMPTY)
                return false;

            Vector3 minCameraView = new Vector3(GameSettings.CameraSettings.MinViewOffset.x - width, GameSettings.CameraSettings.MinViewOffset.y - height, _minCameraZ);
            // Location bounds are scaled by 2 on x and by 4 on y before the offsets are added; z
            // is limited to the zoom range.
            Vector3 maxCameraView = new Vector3(locationBounds.maxX * 2 + GameSettings.CameraSettings.MaxViewOffset.x + width, locationBounds.maxY * 4 + GameSettings.CameraSettings.MaxViewOffset.y + height, _maxCameraZ);

            Vector3 cameraPos = _mainCamera.transform.position;
            // Clamps x, y and z component-wise in one step.
            Vector3 clampPos = Vector3.Min(maxCameraView, Vector3.Max(minCameraView, cameraPos));
            var diff = cameraPos - clampPos;
            bool needCorrection = diff.magnitude > Mathf.Epsilon;

            // Forced clamps, used by tweens and LookAt, snap straight to the limit with no
            // resistance or ease-back.
            if (forceClamp) {
                _mainCamera.transform.position = clampPos;
                _clamped = false;
            }
            else {
                if (needCorrection) {
                    // Higher the distance to bound higher the difference between cur and dest positions
                    if (!_clamped) {
                        // Initializes camera movement from the position where it was when it happened

                        _clamped = true;
                    }

                    _lastCorrectPos = clampPos;
                } else if (_clamped) {
                    // Cancel going to the bound position
                    _clamped = false;
                }

                if (_clamped) {
                    // Resistance grows with overshoot. At 1.5 units past the target the weight is
                    // 0.5, so the camera ends halfway between the new position and the previous
                    // one; at 3 units or more it stays where it was last frame.
                    float weight = (cameraPos - _lastCorrectPos).magnitude / MaxOverDistance;
                    weight = weight <= 1 ? weight : 1;
                    _mainCamera.transform.position = Vector3.Lerp(_mainCamera.transform.position, _lastPos, weight);
                }
            }
            // Recorded after any resistance, so the next call measures from where the camera
            // actually ended up.
            _lastPos = _mainCamera.transform.position;

            // Reports whether the position before resistance was out of bounds, even when the
            // camera was only partly pulled back.
            return needCorrection;
        }

        #endregion

        public bool HasTween() {
            return _currentTween != null;
        }

        public void TweenZoomTo(float visibleRoomsCount) {
            // Keeps the current x and y and animates only the depth.
            TweenTo(_mainCamera.transform.position, visibleRoomsCount);
        }

        public Vector3 GetCameraPosition(Vector3 center, float visibleRoomsCount) {
            var newPos = new Vector3(center.x, center.y, CameraZForRoomsCount(visibleRoomsCount));
            // A depth outside the 1-to-5-room range is clamped, so asking for 10 rooms gives the
            // 5-room depth.
            newPos.z = Mathf.Clamp(newPos.z, _minCameraZ, _maxCameraZ);
            return newPos;
        }

        public void DeprecatedTweenDeltaPosition(Vector3 deltaPosition, float time) {
            // Runs apart from _currentTween and from clamping. Each call adds another component,
            // and they move the camera at the same time until each one removes itself.
            var cameraTween = _mainCamera.gameObject.AddComponent<Sh.Tweens.TweenPosition>();
            cameraTween.Init(deltaPosition, time);
        }

        public bool DeprecatedHasCurrentTweenDeltaPosition() {
            // To deprecate `DeprecatedTweenDeltaPosition` move we need to trust absence of this
            var cameraTween = _mainCamera.GetComponent<Sh.Tweens.TweenPosition>();
            // True while any such component is still attached.
            return cameraTween != null;
        }

        public void TweenTo(Vector3 center, float visibleRoomsCount) {
            // Replaces any running tween; Update advances it, and every input handler cancels it
            // by clearing _currentTween.
            _currentTween = new Tween(
                _mainCamera.transform.position,
                GetCameraPosition(center, visibleRoomsCount),
                newPosition => {
                    _mainCamera.transform.position = newPosition;
                    // Clamping on every step keeps the animation inside bounds even when the
                    // target lies outside them.
                    ClampCameraPosition(forceClamp: true);
                });
        }

        public void LookAt(Vector3 center, float visibleRoomsCount) {
            _mainCamera.transform.position = GetCameraPosition(center, visibleRoomsCount);
            ClampCameraPosition(forceClamp: true);
        }

        public bool InMaxZoomIn()
        {
            // z grows toward _maxCameraZ when zooming in, so reaching it means fully zoomed in.
            return _mainCamera.transform.position.z >= _maxCameraZ - float.Epsilon;
        }

        public bool InMaxZoomOut()
        {
            return _mainCamera.transform.position.z <= _minCameraZ + float.Epsilon;
        }

        public float CurrentVisibleRoomsCount() {
            return - _mainCamera.transform.position.z * (Mathf.Tan(_mainCamera.fieldOfView * 0.5f * Mathf.Deg2Rad)) / 2;
        }

        public float CurrentZoomInFactor() {
            // 0 at the 5-room depth and 1 at the 1-room depth; z is linear in the rooms count, so
            // 3 rooms gives exactly 0.5.
            return (_mainCamera.transform.position.z - _minCameraZ) / (_maxCameraZ - _minCameraZ);
        }

        /// <summary>
        /// Each call adds one lock and returns a LockRequest whose callback removes it; rendering
        /// resumes only when every lock has been released.
        /// </summary>
        public LockRequest HideLocationForPerformance() {
            DeltaHiddenForPerformanceCounter(1);
            return new LockRequest(() => {
                // Unity's overloaded null check is also true for a destroyed camera, so a release
                // after the camera is gone does nothing.
                if (!IsDestroyed()) {
                    DeltaHiddenForPerformanceCounter(-1);
                }
            });
        }

        void DeltaHiddenForPerformanceCounter(int value) {
            _hiddenForPerformanceCount += value;
            // Floored at zero so that surplus releases cannot leave a later lock without effect.
            _hiddenForPerformanceCount = Mathf.Max(0, _hiddenForPerformanceCount);

            RefreshCullingMask();
        }

        /// <summary>
        /// Changes made while a performance lock is held are stored and take effect when the last
        /// lock is released.
        /// </summary>
        public void HideLayers(string[] layerNames) {
            int layerMask = LayerMask.GetMask(layerNames);
            _currentCameraCullingMask = _currentCameraCullingMask & (~layerMask);
            RefreshCullingMask();
        }

        public void ShowLayers(string[] layerNames) {
            int layerMask = LayerMask.GetMask(layerNames);
            _currentCameraCullingMask = _currentCameraCullingMask | layerMask;
            RefreshCullingMask();
        }

        bool IsHiddenForPerformance()
            => _hiddenForPerformanceCount > 0;

        void RefreshCullingMask() {
            // Mask 0 renders no layers.
            _mainCamera.cullingMask = IsHiddenForPerformance() ? 0 : _currentCameraCullingMask;
        }

        /// <summary>
        /// The mask the camera had at construction, unaffected by HideLayers and ShowLayers.
        /// </summary>
        public int GetDefaultCullingMask() {
            return _defaultCameraCullingMask;
        }

        bool IsDestroyed() {
            return _mainCamera == null;
        }

        public Vector3 GetLastPosition() {
            // Position saved by the last ClampCameraPosition call that found bounds; zero before
            // any such call.
            return _lastPos;
        }
    }
}
