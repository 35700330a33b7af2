using UnityEngine;


namespace Sh
{
    /// <summary>
    /// Receives native messages by method name, so these method names must not change.
    /// </summary>
    public class PlatformDelegate : MonoBehaviour
    {
        /// <summary>
        /// Callback проверки gdpr: завершает проверку
        /// </summary>
        public void AcceptedGDPR(string unused)
        {
            if (CheckGDPRTask.Instance != null)
                CheckGDPRTask.Instance.Finish();
        }

        public static System.Action<string> tracerouteCallback;
        /// <summary>
        /// Android: передаёт результат traceroute в tracerouteCallback
        /// </summary>
        public void SetTracerouteResult(string result)
        {
            // One-shot: the callback is cleared after the first result, so later results are
            // dropped until a new one is set.
            if (tracerouteCallback != null)
            {
                tracerouteCallback(result);
                tracerouteCallback = null;
            }
        }
    }
}
