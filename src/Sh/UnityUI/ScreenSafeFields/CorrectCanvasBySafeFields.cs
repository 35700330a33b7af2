/*
 * Enlarges the CanvasScaler's reference resolution by the safe-area margins, so the canvas is laid
 * out as if the screen were bigger by those amounts. Awake stores the authored resolution once.
 * Refresh runs then and again on every safe-area reset, and it always rebuilds from that stored
 * value, so repeated events never add up.
 */
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.ScreenSafeFields
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(CanvasScaler))]
    public class CorrectCanvasBySafeFields : MonoBehaviour
    {
        private CanvasScaler _canvasScaler;
        private Vector2 _originResolution;

        /// <summary>
        /// Before Awake has run, this reads the value straight from the scaler, which still holds
        /// the authored resolution.
        /// </summary>
        public Vector2 OriginReferenceResolution => _canvasScaler == null ?
            GetComponent<CanvasScaler>().referenceResolution : _originResolution;

        #region Monobehaviour

        protected void Awake()
        {
            _canvasScaler = GetComponent<CanvasScaler>();
            _originResolution = _canvasScaler.referenceResolution;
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
            var point = _originResolution;
            point.y += DeviceUtils.SafeArea.GetBottomScreenSafeField() + DeviceUtils.SafeArea.GetTopScreenSafeField();
            // The horizontal margin counts once per side. For example, 1080×1920 with top 80,
            // bottom 40 and side 20 becomes 1120×2040.
            point.x += 2 * DeviceUtils.SafeArea.GetHorizontalScreenSafeField();
            _canvasScaler.referenceResolution = point;
        }

        #endregion
    }
}
