/*
 * Writes tagged trace lines through the shared logger for dialog, screen, loading-screen, queue,
 * back-button and chat events, and only when GameSettings.EnableGuiLogger is set. A single lazily
 * created instance has one method per event. Each method builds its message and passes it to Log,
 * which adds the "GuiLogger" tag.
 */
using Sh.UnityUI.Screens;
using System;
using System.Linq;
using Sh.Utils;
using UnityEngine;
using UnityObject = UnityEngine.Object;

namespace Sh.UnityUI.GuiSystem {
    public class GuiLogger {
        private const string Tag = "GuiLogger";
        private static GuiLogger _instance;

        private GuiLogger() {
        }

        public static GuiLogger Instance {
            // The instance is created on first access; the private constructor makes this property
            // the only way to get one.
            get { return _instance ?? (_instance = new GuiLogger()); }
        }

        public void HideDialogWithAnimationBegin(BaseDialog dialog) {
            LogFormat("hide dialog {0}", GetObjectTypeName(dialog));
        }

        public void DestroyDialog(BaseDialog dialog) {
            LogFormat("destroy dialog {0}", GetObjectTypeName(dialog));
        }

        public void ShowDialog(Type dialogType) {
            // This takes a Type rather than an instance because DialogsManager logs before the
            // dialog is created.
            LogFormat("show dialog {0}", dialogType.Name);
        }

        public void ShowScreen(Type type) {
            LogFormat("show screen {0}", type.Name);
        }

        public void RemoveScreen(BaseScreen screen) {
            LogFormat("remove screen {0}", GetObjectTypeName(screen));
        }

        public void ShowLoadingScreen() {
            Log("show loading screen");
        }

        public void HideLoadingScreen() {
            Log("hide loading screen");
        }

        public void CloseActiveDialogsBegin() {
            Log("close active dialogs");
        }

        public void AddDialogToQueue(Type type) {
            LogFormat("add dialog to queue {0}", type.Name);
        }

        public void ShowDialogFromQueue(Type type) {
            LogFormat("show dialog to queue {0}", type.Name);
        }

        public void RemoveDialogFromQueued(Type type) {
            LogFormat("remove dialog from queue {0}", type.Name);
        }

        public void CloseAndUnloadAllBegin() {
            Log("close and unload all");
        }

        public void HandleBackButtonBegin() {
            Log("handle back button");
        }

        public void HideChat() {
            Log("hide chat");
        }

        public void ShowChat() {
            Log("show chat");
        }

        private static void Log(string value) {
            if (!GameSettings.EnableGuiLogger) {
                return;
            }
            
            Sh.Utils.Log.Logger.LogFormat("{0}: {1}", Tag, value);
        }

        private static void LogFormat(string value, params object[] parameters) {
            // Checking the flag here as well avoids string.Format when logging is off; Log then
            // checks it again.
            if (!GameSettings.EnableGuiLogger) {
                return;
            }
            Log(string.Format(value, parameters));
        }

        private static string GetObjectTypeName(UnityObject unityObject) {
            // Unity's overloaded != treats destroyed objects as null, so a destroyed dialog or
            // screen also prints "[null]".
            return unityObject != null ? unityObject.GetType().Name : "[null]";
        }
    }
}
