/*
 * Draws a strike-through line by stretching an image diagonally across this RectTransform. It sets
 * the image's width to the rect's diagonal, moves it to this object's position and rotates it by
 * the diagonal's angle. The fit is redone on enable, on size or parent changes and on each layout
 * pass, and the image is shown and hidden together with this component.
 */
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(RectTransform))]
    public class CrossOut : UIBehaviour, ILayoutSelfController
    {
        [SerializeField]
        private Image _crossOutImage;

        private RectTransform _rectTransform;

        protected override void Awake()
        {
            base.Awake();
            _rectTransform = GetComponent<RectTransform>();
        }

        protected override void OnEnable()
        {
            if (_crossOutImage != null)
            {
                _crossOutImage.gameObject.SetActive(true);
                FixCrossOut();
            }
        }

        protected override void OnDisable()
        {
            if (_crossOutImage != null)
                _crossOutImage.gameObject.SetActive(false);
        }

        protected override void OnRectTransformDimensionsChange()
        {
            FixCrossOut();
        }

        protected override void OnBeforeTransformParentChanged()
        {
            FixCrossOut();
        }

        protected override void OnTransformParentChanged()
        {
            FixCrossOut();
        }

        private void FixCrossOut()
        {
            if (_crossOutImage == null)
            {
                Logger.Error("CrossOut.FixCrossOut image is null!");
                return;
            }

            float dX = _rectTransform.rect.width;
            float dY = _rectTransform.rect.height;

            float length = Mathf.Sqrt(dX * dX + dY * dY);
            // Acos of the width over the diagonal gives the angle from horizontal, converted to
            // degrees. For a 100 by 100 rect the length is about 141.4 and the angle is 45, so the
            // line runs from bottom left to top right.
            float angle = 180 / Mathf.PI * Mathf.Acos(dX / length);

            _crossOutImage.rectTransform.sizeDelta = new Vector2(length, _crossOutImage.rectTransform.sizeDelta.y);
            // Position and rotation are set in world space, so the image lines up with this
            // object's pivot wherever it sits in the hierarchy.
            _crossOutImage.rectTransform.position = _rectTransform.position;
            _crossOutImage.rectTransform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }

        public void SetLayoutHorizontal()
        {
            FixCrossOut();
        }

        public void SetLayoutVertical()
        {
            FixCrossOut();
        }
    }
}
