/*
 * Drives the global map camera from pointer input. One- and two-finger drags and the mouse wheel
 * move a look point and a view distance, and LateUpdate then places the camera that distance back
 * along its fixed forward direction. Input handlers only change state and raise _changed, and the
 * camera moves once per frame when the flag is set. Two DragInfo slots track at most two touches,
 * and drag events from other pointers are ignored. Refresh runs lazily on the first unlocked
 * frame; it derives scroll borders and the start look point from the screen aspect ratio and
 * switches to horizontal-only scrolling.
 */
using Sh.BattleMap;
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sh.ClientCore.Scripts.UnityUI.Screens.BattleMap
{
    public class GlobalMapTouchHandler : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
    {
        /// <summary>
        /// These are the zoom limits in world units along the view direction; DistanceScale maps
        /// them to 0..1.
        /// </summary>
        public static readonly float MinDistance = 40;
        public static readonly float MaxDistance = 300;
        [SerializeField] private Camera _camera;
        private const float LocationMoveCameraZAdjust = 5f;
        private Vector3 _cameraLookPos;
        private Vector3 _camDirection;
        private float _distance;
        /// <summary>
        /// Set by any input that moves the look point or changes the distance; LateUpdate applies
        /// the camera move and clears it.
        /// </summary>
        private bool _changed;
        private float _lastTimeZoomed;
        private DragInfo _firstDrag = new DragInfo();
        private DragInfo _secondDrag = new DragInfo();
        private bool _touchesLocked;
        private bool _onlyHorizontalAvailable;
        private Vector2 _horizontalScrollBorders;
        /// <summary>
        /// Stays false until the first unlocked LateUpdate calls Refresh.
        /// </summary>
        private bool _initialized;

        public float Distance => _distance;

        public float DistanceScale
        {
            // Example: Distance 170 gives (170 - 40) / 260 = 0.5; distances outside 40..300 from
            // Refresh or SetParameters give values outside 0..1.
            get { return (Distance - MinDistance)/(MaxDistance - MinDistance); }
        }

        public void Refresh()
        {
            // Refresh always turns on horizontal-only mode, which also turns off wheel and pinch
            // zoom.
            SetOnlyHorizontalScrollAvailable(true, CalculateMapBounds());
            _cameraLookPos = CalculateStartLookPos();
            _camDirection = _camera.transform.forward;
            _distance = CalculateDistance();
            _changed = true;
            _initialized = true;
        }

        private float CalculateDistance()
        {
            var d = _cameraLookPos - _camera.transform.position;
            // Only the y components are used. Example: camera at y 100, look point at y 0 and
            // forward.y of -0.5 give -100 / -0.5 = 200. The camera must not look horizontally, or
            // this divides by zero.
            var dist = d.y/_camDirection.y;
            return dist;
        }

        public GlobalMapCameraParameters Parameters
        {
            get
            {
                return new GlobalMapCameraParameters(_distance, _cameraLookPos);
            }
        }
        
        void LateUpdate()
        {
            // While locked, there is no lazy init, no wheel zoom and no camera move.
            if (_touchesLocked)
            { 
                return;
            }
            if (!_initialized)
            {
                Refresh();
            }
            HandleMouseWheel();
            if (_changed)
            {
                SetCameraPos();
                _changed = false;
            }
        }

        private void HandleMouseWheel()
        {
            if (_onlyHorizontalAvailable)
            {
                return;
            }
            float wheel = Input.GetAxis("Mouse ScrollWheel");
            if (Math.Abs(wheel) < Single.Epsilon)
            {
                return;
            }
            if (wheel < 0)
            {
                // Scrolling down zooms out and scrolling up zooms in, by 8 units per frame with
                // wheel input, before clamping.
                _distance += 8f;
            }
            else
            {
                _distance -= 8f;
            }
            ClampDistance();
            _changed = true;
        }

        private void ClampDistance()
        {
            // The lower bound is 41, not 40, so after any wheel or pinch zoom DistanceScale stays
            // at least 1/260.
            _distance = Math.Max(MinDistance+1, _distance);
            _distance = Math.Min(MaxDistance, _distance);
        }

        private void SetCameraPos()
        {
            // Puts the camera _distance units behind the look point along its forward direction.
            _camera.transform.position = _cameraLookPos + (- _camDirection)*_distance;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (_touchesLocked)
            {
                return;
            }
            PointerEventData data = eventData;
            OnStartPress(data);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (_touchesLocked)
            {
                return;
            }
            PointerEventData data = eventData;
            OnEndPress(data);
        }
        
        private void OnStartPress(PointerEventData pointerData)
        {
            // The first free slot takes the touch; a third simultaneous touch is not tracked.
            if (!_firstDrag.isActive)
            {
                _firstDrag.StartWithCurrentTouch(pointerData);
            }
            else if (!_secondDrag.isActive)
            {
                _secondDrag.StartWithCurrentTouch(pointerData);
            }
        }

        private void OnEndPress(PointerEventData pointerData)
        {
            if (!IsActiveTouch(pointerData))
            {
                return;
            }
            _firstDrag.EndDragIfCurrent(pointerData);
            _secondDrag.EndDragIfCurrent(pointerData);
        }
        
        public void OnDrag(PointerEventData pointerData)
        {
            if (!IsActiveTouch(pointerData))
            {
                return;
            }
            
            if (_firstDrag.isActive && _secondDrag.isActive)
            {
                // Processing runs before UpdateIfCurrent, so a pinch compares the new position
                // with the slot's previous one.
                ProcessTwoTouchesCamera(pointerData);
            }
            else 
            {
                ProcessSingleTouchCamera(pointerData);
            }
            
            _firstDrag.UpdateIfCurrent(pointerData);
            _secondDrag.UpdateIfCurrent(pointerData);
        }

        private void ProcessSingleTouchCamera(PointerEventData pointerData)
        {
            if (_onlyHorizontalAvailable)
            {
                // Example: a 1920-pixel-wide screen gives 0.38 - 0.192 = 0.188. A 10-pixel drag at
                // DistanceScale 0.5 moves z by 10 × 0.188 × 0.5 = 0.94, which is then clamped with
                // borders.x as the minimum and borders.y as the maximum.
                float scaleMult = 0.38f - Screen.width*0.0001f;
                _cameraLookPos += new Vector3(0, 0, pointerData.delta.x)*scaleMult*Mathf.Max(0.01f, Mathf.Min(0.95f, DistanceScale));
                _cameraLookPos.z = Mathf.Min(_cameraLookPos.z, _horizontalScrollBorders.y);
                _cameraLookPos.z = Mathf.Max(_cameraLookPos.z, _horizontalScrollBorders.x);
            }
            else
            {
                // Free pan maps screen x to world z and screen y to negative world x, scaled by
                // DistanceScale clamped to 0.2..0.6.
                _cameraLookPos += new Vector3(-pointerData.delta.y, 0, pointerData.delta.x)*0.2f*Mathf.Max(0.2f, Mathf.Min(0.6f, DistanceScale));
            }
            _changed = true;
        }

        private void ProcessTwoTouchesCamera(PointerEventData pointerData)
        {
            if (_onlyHorizontalAvailable)
            {
                return;
            }
            bool isFirstCurrent = _firstDrag.IsCurrentTouch(pointerData);
            Vector2 currentTouch = isFirstCurrent ? _firstDrag.lastScreenPosition : _secondDrag.lastScreenPosition;
            Vector2 otherTouch = isFirstCurrent ? _secondDrag.lastScreenPosition : _firstDrag.lastScreenPosition;
            Vector2 newPos = pointerData.position;
            float startZonDistance = (otherTouch - currentTouch).magnitude;
            float newZonDistance = (otherTouch - newPos).magnitude;
            // Spreading the fingers makes newZonDistance larger, so the distance shrinks and the
            // camera zooms in. Example: height 1080, fingers 54 pixels farther apart and
            // DistanceScale 0.5 give -54 / 1080 × 600 × 0.5 = -15.
            _distance += (startZonDistance - newZonDistance)/Screen.height*600*DistanceScale;
            _changed = true;
            ClampDistance();
        }

        private bool IsActiveTouch(PointerEventData pointerData)
        {
            return _firstDrag.IsCurrentTouch(pointerData) || _secondDrag.IsCurrentTouch(pointerData);
        }

        private DragInfo GetCurrentTouch(PointerEventData pointerData)
        {
            if (_firstDrag.IsCurrentTouch(pointerData))
            {
                return _firstDrag;
            }
            if (_secondDrag.IsCurrentTouch(pointerData))
            {
                return _secondDrag;
            }
            // A touch found in neither slot gets a fresh DragInfo that this handler does not keep.
            return new DragInfo();
        }

        public void SetParameters(GlobalMapCameraParameters parameters)
        {
            // The values are applied without ClampDistance, and the camera moves at once instead
            // of on the next LateUpdate.
            _distance = parameters.Distance;
            _cameraLookPos = parameters.CameraLookPos;
            SetCameraPos();
        }

        public void SetLock(bool lockTouches)
        {
            _touchesLocked = lockTouches;
        }

        public void SetOnlyHorizontalScrollAvailable(bool value, Vector2 borders)
        {
            _onlyHorizontalAvailable = value;
            _horizontalScrollBorders = borders;
        }
        
        public void ClearTouches()
        {
            // Replacing both slots discards every tracked touch.
            _firstDrag = new DragInfo();
            _secondDrag = new DragInfo();
        }
        
        private static Vector2 CalculateMapBounds()
        {
            // Interpolates the z scroll limits between a at aspect ratio 1 and b at 2.2, then
            // widens both by 4 for ratios between 1.3 and 1.8. Example: 16:9 (1.778) gives factor
            // 0.648, so the result is (-65 + 9.72 - 4, 3 - 6.09 + 4) ≈ (-59.28, 0.91). Ratios
            // outside 1..2.2 extrapolate.
            Vector2 a = new Vector2(-65f, 3f);
            Vector2 b  = new Vector2(-50, -6.4f);
            float tall = 1f, wide = 2.2f;
            float ratio = (float) Screen.width / (float) Screen.height;
            float deltaX = (b.x - a.x) *(ratio - tall) / (wide - tall);
            float deltaY = (b.y - a.y) * (ratio - tall) / (wide - tall);
            int correction = ratio > 1.3f && ratio < 1.8 ? 4 : 0;
            return new Vector2(a.x + deltaX - correction, a.y + deltaY + correction);
        }

        private static Vector3 CalculateStartLookPos()
        {
            // Uses the same aspect interpolation for the starting z: 16:9 gives -2.5 - 4.86 + 4 ≈
            // -3.36.
            float a = -2.5f;
            float b = -10f;
            float tall = 1f, wide = 2.2f;
            float ratio = (float)Screen.width / (float)Screen.height;
            float deltaY = (b - a) * (ratio - tall) / (wide - tall);
            int correction = ratio > 1.3f && ratio < 1.8 ? 4 : 0;
            return new Vector3(-5.8f, 0, a + deltaY + correction);
        }

        public void SetHorizontalPosition(float extensionHorizontalPosition)
        {
            // Only z changes, and it is not clamped to the horizontal borders.
            _cameraLookPos.z = extensionHorizontalPosition;
            SetCameraPos();
        }
    }
}
