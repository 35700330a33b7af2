/*
 * Layout self-controller that caps a RectTransform's width and/or height. On each layout pass it
 * takes the preferred size the layout system computes for an axis and sets the size to the smaller
 * of that and the configured limit. An axis whose SizeMode has HasValue false is left undriven.
 * Enabling and dimension changes mark the layout for rebuild, and disabling releases the driven
 * properties and marks a rebuild so the object can be resized again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Sh.UnityUI
{
    [AddComponentMenu("Layout/Content Size Limiter"), ExecuteInEditMode, RequireComponent(typeof(RectTransform))]
    public class ContentSizeLimiter : UIBehaviour, ILayoutSelfController
    {
        [SerializeField]
        private SizeMode _horizontal;
        [SerializeField]
        private SizeMode _vertical;

        [System.NonSerialized]
        private RectTransform m_Rect;
        private RectTransform rectTransform
        {
            get
            {
                if (m_Rect == null)
                    m_Rect = GetComponent<RectTransform>();
                return m_Rect;
            }
        }

        private DrivenRectTransformTracker m_Tracker;

        #region Unity Overrides

        protected override void OnEnable()
        {
            base.OnEnable();
            SetDirty();
        }

        protected override void OnDisable()
        {
            m_Tracker.Clear();
            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
            base.OnDisable();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            SetDirty();
        }

        #endregion

        protected void SetDirty()
        {
            if (!IsActive())
                return;

            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
        }

        public virtual void SetLayoutHorizontal()
        {
            // The tracker is cleared only here because Unity's layout rebuild runs the horizontal
            // pass before the vertical one, so both axes are registered again on each pass.
            m_Tracker.Clear();
            HandleSelfFittingAlongAxis(0);
        }

        public virtual void SetLayoutVertical()
        {
            HandleSelfFittingAlongAxis(1);
        }

        private void HandleSelfFittingAlongAxis(int axis)
        {
            float? fv = axis == 0 ? _horizontal : _vertical;

            if (!fv.HasValue)
            {
                m_Tracker.Add(this, rectTransform, DrivenTransformProperties.None);
                return;
            }

            m_Tracker.Add(this, rectTransform, (axis == 0 ? DrivenTransformProperties.SizeDeltaX : DrivenTransformProperties.SizeDeltaY));
            // m_Rect is already filled by the rectTransform getter called just above.
            float size = LayoutUtility.GetPreferredSize(m_Rect, axis);

            // Example: a preferred height of 300 with a limit of 200 gives 200, while a preferred
            // height of 150 keeps 150.
            rectTransform.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, (float)fv > size ? size : (float)fv);
        }

        [System.Serializable]
        public struct SizeMode
        {
            public bool HasValue;
            public float Value;
            /// <summary>
            /// Converts to null when HasValue is false, which is how HandleSelfFittingAlongAxis
            /// recognises an unlimited axis.
            /// </summary>
            public static implicit operator float?(SizeMode d)
            {
                return d.HasValue ? d.Value : (float?)null;
            }
        }
    }
}
