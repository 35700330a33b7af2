/*
 * Tooltip button logic that invites the character into the player's clan. GetState shows the
 * button only when the player is in a clan, the character has no clan and is not the player, and
 * the player's role may invite. A click sends the invite and hides the tooltip.
 */
using Sh.Clans;

namespace Sh.UnityUI.CharacterTooltipButtonLogic {

    /// <summary>
    /// Invites a character without a clan into the player's clan, when the player's role may
    /// invite.
    /// </summary>
    public class InviteToClan : ICharacterTooltipButtonLogic {

        private readonly ITooltipCharacterInfo _character;

        public InviteToClan(ITooltipCharacterInfo character) {
            _character = character;
        }

        public CharacterTooltipButtonState GetState() {
            IClanManager clanManager = Main.Instance.Session.ClanManager;
            if (!clanManager.IsPlayerInClan() || _character.HasClan() || _character.Id == Game.Id) {
                return CharacterTooltipButtonState.Hidden;
            }
            return clanManager.GetPlayerRole().CanInviteAndAcceptNewMembers ? CharacterTooltipButtonState.Enabled : CharacterTooltipButtonState.Hidden;
        }

        public void PerformClick() {
            Main.Instance.Session.ClanManager.InviteToClan(_character.Id);
        }

        public bool AfterDelimiter() {
            // Placed before the tooltip's delimiter, unlike Kick.
            return false;
        }

        public void Dispose() {

        }

        public bool ShouldHideOnClick() {
            return true;
        }
    }
}
