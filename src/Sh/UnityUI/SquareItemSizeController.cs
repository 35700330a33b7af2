/*
 * Keeps a RectTransform square by copying one side's size onto the other every frame, in the
 * editor as well as at runtime.
 */
using System;
using UnityEngine;

namespace Sh.UnityUI
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(RectTransform))]
    [Obsolete("Do not use this class")]
   public  class SquareItemSizeController : MonoBehaviour
    {
        public RectTransform.Axis controlledAxis;
        private RectTransform _rect;

        private void Awake()
        {
            _rect = (RectTransform)gameObject.transform;
        }

        private void Start()
        {
            Update();
        }

        private void Update()
        {
            // The controlled axis takes the other axis's current size, keeping the current
            // anchors. For example, Horizontal with a height of 80 sets the width to 80.
            _rect.SetSizeWithCurrentAnchors(controlledAxis, controlledAxis == RectTransform.Axis.Horizontal ? _rect.rect.height : _rect.rect.width);
        }
    }
    

}
