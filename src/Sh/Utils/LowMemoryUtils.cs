/*
 * Handles low-memory warnings through one lazily created instance. A warning arriving less than
 * GameSettings.LowMemoryMinimumSecondsBetweenProcessedWarnings after the last processed one is
 * only logged. Otherwise its time is recorded and, as GameSettings allow, a client-error metric is
 * sent and a cleanup coroutine is started on Main.Instance.
 */
using System;
using System.Collections;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Utils
{
    public class LowMemoryUtils
    {
        private static LowMemoryUtils _instance;

        /// <summary>
        /// Starts at 0, so warnings are also skipped until that interval has passed since game
        /// start. With 30 s, warnings at 10 and 60 are skipped, while those at 40 and 70 are
        /// processed.
        /// </summary>
        private float _lastLowMemorySecondsFromStart;

        private LowMemoryUtils() {}

        public static LowMemoryUtils Instance
        {
            get { return _instance ?? (_instance = new LowMemoryUtils()); }
        }

        public void HandleApplicationLowMemory()
        {
            var now = GameTime.SecondsFromStartFloat;
            var shouldSkipProcessing =
                now < _lastLowMemorySecondsFromStart + GameSettings.LowMemoryMinimumSecondsBetweenProcessedWarnings;
            if (shouldSkipProcessing)
            {
                Logger.Warning("LowMemoryUtils.HandleApplicationLowMemory (skipped by seconds between)");
                return;
            }

            Logger.Warning("LowMemoryUtils.HandleApplicationLowMemory");
            _lastLowMemorySecondsFromStart = now;

            ShowDebugMessage();
            SendStatistics();
            CallClearUp();
        }

        private static void CallClearUp()
        {
            if (GameSettings.LowMemoryClearUp)
            {
                Main.Instance.StartCoroutine(CoreUnloadAssetsCoroutine(true));
            }
        }

        private static void SendStatistics()
        {
            if (GameSettings.LowMemorySendMetric)
            {
                Statistics.ClientError(Statistics.ClientErrorType.LowMemoryWarning);
            }
        }

        private static void ShowDebugMessage()
        {
        }

        /// <summary>
        /// Frees GUI factory resources only when asked, then unused icons. It then forces garbage
        /// collection so released objects are unreferenced before Unity's UnloadUnusedAssets scan,
        /// and it ends when that operation completes.
        /// </summary>
        public static IEnumerator CoreUnloadAssetsCoroutine(bool cleanGuiFactory)
        {
            if (cleanGuiFactory)
            {
                Main.Instance.GuiFactory.UnloadUnusedResources();
            }

            Main.Instance.ResourcesManager.Icons.UnloadUnused();

            for (int i = 0; i < 8; i++)
            {
                System.GC.Collect();
            }

            var operation = Resources.UnloadUnusedAssets();
            yield return operation;
        }
    }
}
