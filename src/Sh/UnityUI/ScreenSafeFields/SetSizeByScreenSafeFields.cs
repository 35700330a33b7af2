/*
 * Sets one axis of a RectTransform's size equal to a safe-area margin. Refresh reads the current
 * sizeDelta, overwrites only the axis chosen by _align and writes the size back. It runs in Awake
 * and again on each safe-area reset until OnDestroy unsubscribes.
 */
using Sh.Utils.Log;

using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.ScreenSafeFields
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(RectTransform))]
    public class SetSizeByScreenSafeFields : MonoBehaviour
    {
       
        [SerializeField] 
        private ScreenSafeFieldPosition _align = ScreenSafeFieldPosition.Horizontal;

        #region Monobehaviour

        protected void Awake()
        {
            Refresh();
            DeviceUtils.SafeArea.SafeAreaFieldsReseted += Refresh;
        }

        protected void OnDestroy()
        {
            DeviceUtils.SafeArea.SafeAreaFieldsReseted -= Refresh;
        }

        #endregion

        #region Private Methods

        private void Refresh()
        {
            var rectTransform = GetComponent<RectTransform>();
            // Starting from the current sizeDelta keeps the other axis as authored. No base value
            // is stored, because the chosen axis is overwritten rather than added to. For example,
            // Top with a top margin of 88 sets the height to 88 on every refresh, and the width is
            // left alone.
            var newSize = rectTransform.sizeDelta;

            switch (_align)
            {
                case ScreenSafeFieldPosition.Horizontal:
                    newSize.x = DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
                    break;
                case ScreenSafeFieldPosition.Bottom:
                    newSize.y = DeviceUtils.SafeArea.GetBottomScreenSafeField();
                    break;
                case ScreenSafeFieldPosition.Top:
                    newSize.y = DeviceUtils.SafeArea.GetTopScreenSafeField();
                    break;
                // All and any unknown value log an error, and the size is written back unchanged.
                case ScreenSafeFieldPosition.All:
                    Logger.Error("SetSizeByScreenSafeFields.Refresh ScreenSafeFieldPosition.All is logicaly wrong");
                    break;
                default:
                    Logger.Error("SetSizeByScreenSafeFields.Refresh default switch");
                    break;
            }
            
            rectTransform.sizeDelta = newSize;

        }

        #endregion


    }
    
}
