/*
 * Makes a target object follow this UI element. Enabling or disabling this component activates or
 * deactivates the target. Every enable, size change or layout pass copies this RectTransform's
 * pivot, anchors, size, scale and world position onto the target. A DrivenRectTransformTracker
 * marks the target's properties as driven while enabled, and ExecuteInEditMode keeps this working
 * in the editor.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    [ExecuteInEditMode]
    public class LifeCycleNotifier : UIBehaviour, ILayoutController
    {
        [SerializeField] private GameObject _target;
        
        /// <summary>
        /// Records which target properties this component drives; it is cleared before each
        /// re-registration and on disable, which releases the target.
        /// </summary>
        private DrivenRectTransformTracker _tracker;

        #region UIBehaviour__
        protected override void OnEnable()
        {
            base.OnEnable();
            if (_target != null) {
                _target.SetActive(true);
                FixTargetPosition();
            }
        }
        
        protected override void OnDisable()
        {
            base.OnDisable();
            if (_target != null) {
                _target.SetActive(false);
            }
            _tracker.Clear();
        }
        
        protected override void OnRectTransformDimensionsChange()
        {
            base.OnRectTransformDimensionsChange();
            FixTargetPosition();
        }
        #endregion

        #region ILayoutController__
        /// <summary>
        /// Called by the layout system during rebuilds; both axes simply recopy the whole layout.
        /// </summary>
        public void SetLayoutHorizontal()
        {
            FixTargetPosition();
        }

        public void SetLayoutVertical()
        {
            FixTargetPosition();
        }
        #endregion

        /// <summary>
        /// Returns silently when the target or either RectTransform is missing. Position is set
        /// last through the world position, so the target lines up even under a different parent.
        /// </summary>
        private void FixTargetPosition()
        {
            if (_target == null) {
                return;
            }
            
            var targetRectTransform = _target.GetComponent<RectTransform>();
            var rectTransform = GetComponent<RectTransform>();
            if (targetRectTransform == null || rectTransform == null) {
                return;
            }
            
            _tracker.Clear();
            _tracker.Add(this, targetRectTransform, DrivenTransformProperties.All); 

            targetRectTransform.pivot = rectTransform.pivot; 
            targetRectTransform.anchorMin = rectTransform.anchorMin; 
            targetRectTransform.anchorMax = rectTransform.anchorMax; 

            targetRectTransform.sizeDelta = rectTransform.sizeDelta; 
            targetRectTransform.localScale = rectTransform.localScale;
            
            _target.transform.position = transform.position;
        }
    }
}
