/*
 * Tooltip button logic that is always enabled and opens the character's profile. A click first
 * closes every active dialog, then shows the profile for the character's id and changes.
 */
using System;

namespace Sh.UnityUI.CharacterTooltipButtonLogic {

    /// <summary>
    /// Opens the character's profile in place of the open dialogs; closing it runs the back action.
    /// </summary>
    public class Profile : ICharacterTooltipButtonLogic {

        private readonly ITooltipCharacterInfo _character;

        private readonly Action _backAction;

        public Profile(ITooltipCharacterInfo character, Action backAction) {
            _character = character;
            _backAction = backAction;
        }

        public CharacterTooltipButtonState GetState() {
            return CharacterTooltipButtonState.Enabled;
        }

        public void PerformClick() {
            // Closing first leaves the profile as the only dialog opened by this click. A non-null
            // back action is registered as its close callback.
            Main.Instance.GuiManager.CloseActiveDialogs();
            var dialog = Main.Instance.GuiManager.ShowDialog<ProfileDialog>();
            dialog.Init(_character.Id, _character.Changes);
            if (_backAction != null) {
                dialog.AddCloseCallback(_backAction);
            }
        }

        public bool AfterDelimiter() {
            return false;
        }

        public void Dispose() {

        }

        public bool ShouldHideOnClick() {
            return true;
        }
    }
}
