/*
 * Two ways to mirror log messages on the game screen: one ignores them, and the other creates a
 * debug log panel on first use and refreshes it for each message. The panel is initialised with
 * the file log flusher, plays an error animation for error, exception and assert messages, and is
 * moved in front of its siblings.
 */
using Sh.ErrorHandling;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Utils.ErrorHandling
{
    public class EmptyLoggerToUi : ILoggerToUi
    {
        public void Log(LogMessage message)
        {
        }
    }

    public class DebugLoggerToUi : ILoggerToUi
    {
        private DebugLogUI _debugLog;
        private readonly FileLogFlusher _logProvider;

        public DebugLoggerToUi(FileLogFlusher logProvider)
        {
            _logProvider = logProvider;
        }

        public void Log(LogMessage message)
        {
            try
            {
                // Creation is retried on each message until the panel exists.
                CreateLogIfNeeded();

                if (_debugLog == null)
                {
                    return;
                }

                _debugLog.UpdateText();

                switch (message.GetLogType())
                {
                    case LogType.Error:
                    case LogType.Exception:
                    case LogType.Assert:
                        _debugLog.DisplayErrorAnimation();
                        break;
                }

                // As the last sibling, the panel draws above the other GUI elements under the same
                // parent.
                _debugLog.transform.SetAsLastSibling();
            }
            catch (System.Exception e)
            {
                // A UI failure becomes a warning instead of throwing out of Log.
                Sh.Utils.Log.Logger.Warning("cannot log message to game : " + message + "\n" + message.StackTrace + "\n" + e);
            }
        }

        private void CreateLogIfNeeded()
        {
            if (_debugLog != null)
            {
                return;
            }
            
            var debugLogGO = Object.Instantiate(Resources.Load("Prefabs/Gui/DebugLog")) as GameObject;
            // If the loaded asset is not a GameObject, nothing is shown and the next message tries
            // again.
            if (debugLogGO == null)
            {
                return;
            }
            // Passing false keeps the prefab's local layout instead of its world position.
            debugLogGO.transform.SetParent(UI.UIUtils.GuiHolder, false);
            _debugLog = debugLogGO.GetComponent<DebugLogUI>();
            _debugLog.Init(_logProvider);
        }
    }
}
