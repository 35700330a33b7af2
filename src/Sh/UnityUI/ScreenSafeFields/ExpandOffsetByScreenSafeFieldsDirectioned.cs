/*
 * Pushes selected edges of a RectTransform outward by their safe-area margins, with each edge
 * switched on by its own flag. Awake records the authored offsets before the first Refresh. Each
 * Refresh, on start and on every safe-area reset, rebuilds from those offsets, so the result does
 * not drift.
 */
using UnityEngine;

namespace Sh.UnityUI.ScreenSafeFields
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(RectTransform))]
    public class ExpandOffsetByScreenSafeFieldsDirectioned : MonoBehaviour
    {
        /// <summary>
        /// Each flag enables one edge, and any mix is allowed. With no flag set, Refresh just
        /// restores the recorded offsets.
        /// </summary>
        [SerializeField] 
        private bool _top;
        [SerializeField] 
        private bool _right;
        [SerializeField] 
        private bool _bottom;
        [SerializeField] 
        private bool _left;
        
        private Vector2 _initialOffsetMin;
        private Vector2 _initialOffsetMax;


        #region Monobehaviour

        protected void Awake()
        {
            var rectTransform = GetComponent<RectTransform>();
            _initialOffsetMin = rectTransform.offsetMin;
            _initialOffsetMax = rectTransform.offsetMax;
            DeviceUtils.SafeArea.SafeAreaFieldsReseted += Refresh;
            Refresh();
        }

        protected void OnDestroy()
        {
            DeviceUtils.SafeArea.SafeAreaFieldsReseted -= Refresh;
        }

        #endregion

        #region Private Methods

        private void Refresh()
        {
            var newOffsetMin = _initialOffsetMin;
            var newOffsetMax = _initialOffsetMax;

            if (_top)
            {
                newOffsetMax.y += DeviceUtils.SafeArea.GetTopScreenSafeField();
            }

            if (_right)
            {
                // Left and right share one horizontal margin: right adds it to offsetMax.x and
                // left subtracts it from offsetMin.x. For example, a margin of 24 with both set
                // widens a stretched rect by 48.
                newOffsetMax.x += DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
            }

            if (_bottom)
            {
                newOffsetMin.y -= DeviceUtils.SafeArea.GetBottomScreenSafeField();
            }

            if (_left)
            {
                newOffsetMin.x -= DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
            }
            
            var rectTransform = GetComponent<RectTransform>();
            rectTransform.offsetMin = newOffsetMin;
            rectTransform.offsetMax = newOffsetMax;
        }
        #endregion




    }
    
}
