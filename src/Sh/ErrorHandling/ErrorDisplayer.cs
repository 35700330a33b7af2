/*
 * Turns critical log messages into a blocking error window whose only button reloads the scene. A
 * second window cannot open while one is showing.
 */
using Sh.UI;

namespace Sh.ErrorHandling
{
    /// <summary>
    /// Shows the reload window for critical errors, one at a time; the window reloads the game.
    /// </summary>
    public class ErrorDisplayer
    {
        private bool _isShown;

        public void ProcessMessage(LogMessage message, ErrorHandlerState state)
        {
            if (message.IsCritical())
            {
                // The error id goes on its own line below the description, and critical errors
                // never offer to continue.
                ShowCustom(Localization.Get("LID.Errors.Critical.Caption"),
                    Localization.Get("LID.Errors.Critical.Description") + "\n" + state.GenerateErrorId(message.GetErrorType()),
                    false);
            }
        }

        public void ShowCustom(string title, string description, bool allowContinue)
        {
            if (_isShown)
            {
                return;
            }
            _isShown = true;
            GuiFactory.ShowMessage(title, description, Localization.Get("LID.Common.Reload"), () =>
            {
                // The flag is reset before the reload, so errors after it can show a window again.
                _isShown = false;
                Main.Instance.SceneController.Reload(ReloadReason.FromError);
            }, allowContinue);
        }
    }
}
