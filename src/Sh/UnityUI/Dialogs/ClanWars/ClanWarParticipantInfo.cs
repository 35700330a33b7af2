/*
 * Shows one clan-war participant's nick, formatted level and clan role, and keeps the character id
 * so a click passes it to the callback given to Init.
 */
using System;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars {
    public class ClanWarParticipantInfo : MonoBehaviour {
        #region Variables

        [SerializeField] private Text _characterNick;
        [SerializeField] private Text _level;
        [SerializeField] private Text _clanMemberRole;

        private int _characterId;
        private Action<int> _onClickAction;

        #endregion

        #region Methods

        public void Init(Character character, Action<int> onClickAction) {
            _characterId = character.Id;
            _onClickAction = onClickAction;

            _characterNick.text = character.Name;
            _level.text = StringUtils.FormatInt(character.Level);
            // Participants are members of the player's clan, so its roles (with their aliases) name them.
            var clan = Main.Instance.Session.ClanManager.GetPlayerClan();
            // With no player clan, the role text is left empty instead of calling GetRole on null.
            _clanMemberRole.text = clan != null ? clan.GetRole(character.ClanMember.ClanMemberRole).LocalizedName : string.Empty;
        }

        public void OnClick() {
            // Clicks before Init, or with a null callback, do nothing.
            if (_onClickAction != null) {
                _onClickAction.Invoke(_characterId);
            }
        }

        #endregion
    }
}
