/*
 * Pushes a RectTransform's edges outward by the safe-area margins that _align selects. Awake
 * records the authored offsetMin and offsetMax, subscribes to the safe-area reset event and
 * applies the change once. Each later Refresh starts again from the recorded offsets, so margins
 * are never applied twice. OnDestroy unsubscribes, so the shared event stops calling into a
 * destroyed component.
 */
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.ScreenSafeFields
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(RectTransform))]
    public class ExpandOffsetByScreenSafeFields : MonoBehaviour
    {
        private Vector2 _initialOffsetMin;
        private Vector2 _initialOffsetMax;
        /// <summary>
        /// This chooses which margins to apply. The default, Horizontal, moves both the left and
        /// the right edge.
        /// </summary>
        [SerializeField]
        private ScreenSafeFieldPosition _align = ScreenSafeFieldPosition.Horizontal;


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

            // offsetMin is the lower-left corner and offsetMax the upper-right, so expanding means
            // subtracting from min and adding to max. For example, Horizontal with a margin of 30
            // turns offsets (0,0)/(0,0) into (-30,0)/(30,0).
            switch (_align)
            {
                case ScreenSafeFieldPosition.Horizontal:
                    newOffsetMin.x -= DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    newOffsetMax.x += DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    break;
                case ScreenSafeFieldPosition.Bottom:
                    newOffsetMin.y -= DeviceUtils.SafeArea.GetBottomScreenSafeField();
                    break;
                case ScreenSafeFieldPosition.Top:
                    newOffsetMax.y += DeviceUtils.SafeArea.GetTopScreenSafeField();
                    break;
                case ScreenSafeFieldPosition.All:
                    newOffsetMin.x -= DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    newOffsetMin.y -= DeviceUtils.SafeArea.GetBottomScreenSafeField();
                    newOffsetMax.x += DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    newOffsetMax.y += DeviceUtils.SafeArea.GetTopScreenSafeField();
                    break;
                // Any other enum value logs an error, and the initial offsets are written back
                // unchanged.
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
