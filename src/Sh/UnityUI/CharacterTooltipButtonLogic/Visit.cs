using Sh.ServerInteraction;

namespace Sh.UnityUI.CharacterTooltipButtonLogic {

    /// <summary>
    /// Visits the character's location, with the copied location changes when the character has
    /// them. The player's own location is not visited.
    /// </summary>
    public class Visit : ICharacterTooltipButtonLogic {

        private readonly ITooltipCharacterInfo _character;

        public Visit(ITooltipCharacterInfo character) {
            _character = character;
        }

        public CharacterTooltipButtonState GetState() {
            return _character.Id == Game.Id ? CharacterTooltipButtonState.Hidden : CharacterTooltipButtonState.Enabled;
        }

        public void PerformClick() {
            Main.Instance.SceneController.ShowLoadingScene();
            if (_character.Changes != null) {
                VisitPlayerCommand.SendWithChanges(_character.Id, _character.Changes);
            } else {
                VisitPlayerCommand.Send(_character.Id);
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
