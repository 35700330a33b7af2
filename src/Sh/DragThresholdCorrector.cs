/*
 * Sets the EventSystem drag threshold to 0.16 cm converted into pixels at the screen's dpi.
 */
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sh
{
    public class DragThresholdCorrector : MonoBehaviour
    {
        [SerializeField]
        EventSystem _eventSystem;
        private const float _inchToCm = 2.54f;

        private float _dragThresholdCm = 0.16f;

        private void Awake()
        {
            // A dpi below 1 counts as 200. Example: 0.16 × 200 / 2.54 = 12.6, truncated to 12 px.
            float dpi = Screen.dpi < 1 ? 200 : Screen.dpi;
            int threshold = (int) (_dragThresholdCm * dpi / _inchToCm);
            Sh.Utils.Log.Logger.LogFormat("dpi = {0} ({1}) threshold = {2}", dpi, Screen.dpi, threshold);
            _eventSystem.pixelDragThreshold = threshold;
        }
    }
}
