/*
 * Forwards log messages into an on-screen DebugLogUI, creating that panel from a prefab when a
 * message arrives and no panel exists yet. Each message is routed by its log type to the panel's
 * error, warning or info method, and any exception on the way is reported through Logger as a
 * warning instead of propagating.
 */
using System;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ErrorHandling
{
    public class DebugLoggerToUI : ILoggerToUI
    {
        private DebugLogUI _debugLog;

        public void Log(LogMessage message)
        {
            try
            {
                CreateLogIfNeeded();
                // If the prefab could not be loaded the message is dropped; the next message tries
                // to create the panel again.
                if (_debugLog == null)
                    return;

                switch (message.GetLogType())
                {
                    case LogType.Error:
                    case LogType.Assert:
                    case LogType.Exception:
                        _debugLog.LogError(message.DebugText, message.StackTrace);
                        break;
                    case LogType.Warning:
                        _debugLog.LogWarning(message.DebugText);
                        break;
                    case LogType.Log:
                        _debugLog.LogInfo(message.DebugText);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("type", message.GetLogType(), null);
                }
                // Moving the panel to the last sibling after every message draws it above the
                // other children of its parent.
                _debugLog.transform.SetAsLastSibling();
            }
            catch (Exception ex)
            {
                Logger.Warning("cannot log message to game : " + message + "\n" + message.StackTrace + "\n" + ex);
            }
        }

        private void CreateLogIfNeeded()
        {
            if (_debugLog != null)
                return;

            var logObject = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Gui/DebugLog")) as GameObject;
            if (logObject == null)
                return;

            // Passing false for worldPositionStays keeps the prefab's own local layout under the
            // GUI holder.
            logObject.transform.SetParent(UI.UIUtils.GuiHolder, false);
            _debugLog = logObject.GetComponent<DebugLogUI>();
        }
    }
}
