/*
 * Keeps a UI element pinned over a world point on the global map. Each late update it projects
 * Anchor plus Adjust through the camera into screen coordinates, and shrinks the element as the
 * map's touch handler zooms out. Init has to run first so that the parent and camera are set.
 */
using UnityEngine;

namespace Sh.ClientCore.Scripts.UnityUI.Screens.BattleMap
{
    public class GlobalMapAnchoredObject : MonoBehaviour
    {
        private RectTransform _parent;
        private Camera _camera;
        /// <summary>
        /// This is the size at the closest zoom; UpdatePosition multiplies it by a factor that
        /// falls from 1 to 0.33 as the map zooms out.
        /// </summary>
        private Vector3 _baseScale = Vector3.one*1.2f;
        public Vector3 Anchor { get; private set; }
        public Vector3 Adjust { get; private set; }

        /// <summary>
        /// Reparenting happens before SetAnchor, so the first UpdatePosition writes into the new
        /// parent; with a null camera every update returns early.
        /// </summary>
        public void Init(RectTransform parent, Camera camera, Vector3 anchorPosition, Vector3? adjust = null)
        {
            _parent = parent;
            _camera = camera;
            SetParent(_parent);
            SetAnchor(anchorPosition);
            if (adjust.HasValue)
            {
                SetAdjust(adjust.Value);
            }
        }

        private void SetAnchor(Vector3 anchor)
        {
            Anchor = anchor;
            UpdatePosition();
        }

        public void SetAdjust(Vector3 adjust)
        {
            Adjust = adjust;
            UpdatePosition();
        }

        public void UpdatePosition()
        {
            if (IsDynamicSize)
            {
                if (_camera == null)
                {
                    return;
                }
                var mapTouchHandler = _camera.transform.root.GetComponentInChildren<GlobalMapTouchHandler>();
                var position = Anchor + Adjust;
                var screenPos = _camera.WorldToScreenPoint(position);
                transform.position = new Vector3(screenPos.x, screenPos.y);
                // Example: DistanceScale 0.5 gives Lerp 0.665, so the scale is 1.2 × 0.665 ≈ 0.8;
                // at full zoom-out it is 1.2 × 0.33 ≈ 0.4.
                var t = mapTouchHandler.DistanceScale;
                transform.localScale = _baseScale*Mathf.Lerp(1f, 0.33f, t);
                ManageVisibility(mapTouchHandler.DistanceScale);
            }
            else 
            {
                transform.position = Anchor + Adjust;
                transform.localScale = UI.UIUtils.UiToWorldScale;
            }
        }

        private void ManageVisibility(float scale)
        {
        }

        private void LateUpdate()
        {
            UpdatePosition();
        }

        public bool IsDynamicSize => true;
        
        private void SetParent(RectTransform parent)
        {
            // Passing false keeps local values, so the scale set next is relative to the new
            // parent.
            transform.SetParent(parent.transform, false);
            transform.localScale = UI.UIUtils.UiToWorldScale;
        }

        public void SetBaseScale(Vector3 scale)
        {
            _baseScale = scale;
            UpdatePosition();
        }
    }
}
