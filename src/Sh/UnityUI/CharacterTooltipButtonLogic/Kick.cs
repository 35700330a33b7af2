/*
 * Tooltip button logic that removes a character from the player's clan. The button shows only when
 * both are in the same clan, the character is not the player, and the player's role may kick the
 * character's role. It sits after the delimiter, and a click hides the tooltip.
 */
using Sh.Clans;

namespace Sh.UnityUI.CharacterTooltipButtonLogic {

    /// <summary>
    /// Removes a member from the player's own clan when the player's role may kick the member's
    /// role.
    /// </summary>
    public class Kick : ICharacterTooltipButtonLogic {

        private readonly ITooltipCharacterInfo _character;

        public Kick(ITooltipCharacterInfo character) {
            _character = character;
        }

        public CharacterTooltipButtonState GetState() {
            IClanManager clanManager = Main.Instance.Session.ClanManager;
            if (!clanManager.IsPlayerInClan() || _character.Id == Game.Id) {
                return CharacterTooltipButtonState.Hidden;
            }
            IClanDataFull clan = clanManager.GetPlayerClan();
            // A character in another clan, or in no clan, never gets the button.
            if (!_character.HasClan() || _character.ClanId != clan.Id) {
                return CharacterTooltipButtonState.Hidden;
            }
            // The target role is looked up in the player's clan by the character's member role.
            IClanRole targetRole = clanManager.GetPlayerClanSafe().GetRole(_character.ClanMemberRole);
            return clanManager.GetPlayerRole().CanKickFromSquad(targetRole) ? CharacterTooltipButtonState.Enabled : CharacterTooltipButtonState.Hidden;
        }

        public void PerformClick() {
            Main.Instance.Session.ClanManager.KickFromClan(_character.Id);
        }

        public bool AfterDelimiter() {
            return true;
        }

        public void Dispose() {

        }

        public bool ShouldHideOnClick() {
            return true;
        }
    }
}
