/*
 * Pulls a RectTransform's edges inward by the safe-area margins that _align selects, so the rect
 * stays inside them. Awake records the authored offsets, subscribes to the safe-area reset event
 * and applies the change once. Each Refresh rebuilds from the recorded offsets, so repeated events
 * never shrink the rect further. OnDestroy unsubscribes.
 */
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.ScreenSafeFields
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(RectTransform))]
    public class ShrinkOffsetByScreenSafeFields : MonoBehaviour
    {
        private Vector2 _initialOffsetMin;
        private Vector2 _initialOffsetMax;
        [SerializeField] 
        private ScreenSafeFieldPosition _align = ScreenSafeFieldPosition.Horizontal;

        #region Monobehaviour

        /// <summary>
        /// The offsets must be captured before the first Refresh, because Refresh uses them as its
        /// base.
        /// </summary>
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

            // Shrinking mirrors expanding: offsetMin rises and offsetMax falls. For example, All
            // with side 20, bottom 34 and top 44 turns full-stretch offsets (0,0)/(0,0) into
            // (20,34)/(-20,-44).
            switch (_align)
            {
                case ScreenSafeFieldPosition.Horizontal:
                    newOffsetMin.x += DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    newOffsetMax.x -= DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    break;
                case ScreenSafeFieldPosition.Bottom:
                    newOffsetMin.y += DeviceUtils.SafeArea.GetBottomScreenSafeField();
                    break;
                case ScreenSafeFieldPosition.Top:
                    newOffsetMax.y -= DeviceUtils.SafeArea.GetTopScreenSafeField();
                    break;
                case ScreenSafeFieldPosition.All:
                    newOffsetMin.x += DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    newOffsetMin.y += DeviceUtils.SafeArea.GetBottomScreenSafeField();
                    newOffsetMax.x -= DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    newOffsetMax.y -= DeviceUtils.SafeArea.GetTopScreenSafeField();
                    break;
                default:
                    Logger.Error("ScreenSafeFieldComponent.Awake default switch");
                    break;
            }

            var rectTransform = GetComponent<RectTransform>();
            rectTransform.offsetMin = newOffsetMin;
            rectTransform.offsetMax = newOffsetMax;
        }
        #endregion
    }
}
