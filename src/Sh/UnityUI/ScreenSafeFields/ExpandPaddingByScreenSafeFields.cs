/*
 * Adds the safe-area margins to a LayoutGroup's padding, so its children are kept clear of those
 * margins. Awake keeps the authored padding. Each Refresh, on start and on every safe-area reset,
 * builds a fresh RectOffset from that base plus the margins chosen by _align, then assigns it to
 * the layout. OnDestroy unsubscribes from the reset event.
 */
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.ScreenSafeFields
{
    public class ExpandPaddingByScreenSafeFields : MonoBehaviour
    {
       /// <summary>
       /// This must be set in the Inspector, because Awake reads its padding with no null check.
       /// </summary>
       [SerializeField]
       private LayoutGroup _layout;
       private RectOffset _initialPadding;
       [SerializeField]
       private ScreenSafeFieldPosition _align = ScreenSafeFieldPosition.Horizontal;


        #region Monobehaviour

        protected void Awake()
        {
            _initialPadding = _layout.padding;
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
            // A new RectOffset is needed because RectOffset is a reference type. Adding to
            // _initialPadding in place would change the stored base and let margins pile up on
            // each refresh. For example, a left padding of 10 with a horizontal margin of 20 gives
            // 30 every time.
            var newPadding = new RectOffset(_initialPadding.left, _initialPadding.right, _initialPadding.top, _initialPadding.bottom);

            switch (_align)
            {
                case ScreenSafeFieldPosition.Horizontal:
                    newPadding.left += DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    newPadding.right += DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    break;
                case ScreenSafeFieldPosition.Bottom:
                    newPadding.bottom += DeviceUtils.SafeArea.GetBottomScreenSafeField();
                    break;
                case ScreenSafeFieldPosition.Top:
                    newPadding.top += DeviceUtils.SafeArea.GetTopScreenSafeField();
                    break;
                case ScreenSafeFieldPosition.All:
                    newPadding.left += DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    newPadding.right += DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    newPadding.bottom += DeviceUtils.SafeArea.GetBottomScreenSafeField();
                    newPadding.top += DeviceUtils.SafeArea.GetTopScreenSafeField();
                    break;
                default:
                    Logger.Error("ScreenSafeFieldComponent.Awake default switch");
                    break;
            }

            // Assigning through the padding property lets the LayoutGroup mark itself dirty, so it
            // rebuilds with the new values.
            _layout.padding = newPadding;
        }
        #endregion


    }
}
