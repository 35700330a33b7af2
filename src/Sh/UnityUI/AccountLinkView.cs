/*
 * Shows a linked account's label and platform icon next to the current player's name, level and
 * rating. Init takes the label from the accounts manager's alias for the account and falls back to
 * the account's nick. The player fields are filled from the session owner even when no account
 * data is passed.
 */
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class AccountLinkView : MonoBehaviour {

        [SerializeField]
        private Text _platformName;

        [SerializeField]
        private Image _platformIcon;                                     

        [SerializeField]
        private Text _name;

        [SerializeField]
        private Text _level;

        [SerializeField]
        private Text _rating;

        [SerializeField]
        private SpriteStorage _spriteStorage;

        /// <summary>
        /// Any type other than the three listed falls back to the ANDROID sprite.
        /// </summary>
        private Sprite GetPlatformIcon(AccountType type) {          
            switch (type) {
                case AccountType.GOOGLE_ACCOUNT: return _spriteStorage.GetSprite("GOOGLE_ACCOUNT");
                case AccountType.GAME_CENTER: return _spriteStorage.GetSprite("GAME_CENTER");
                case AccountType.FACEBOOK: return _spriteStorage.GetSprite("FACEBOOK");
            }
            return _spriteStorage.GetSprite("ANDROID");
        }

        public void Init(AccountData accountData) {
            if (accountData != null) {
                var alias =  AccountsManager.Instance.GetAlias(accountData.Account);
                // The nick is used only when there is no alias and the nick is non-empty. A null
                // alias with an empty nick leaves the label text as it was, while an empty alias
                // clears it.
                if (string.IsNullOrEmpty(alias) && !string.IsNullOrEmpty(accountData.Nick)) {
                    alias = accountData.Nick;
                }                                                                       
                if (alias != null) {
                    // Spaces become line breaks so the label wraps word by word. For example, "My
                    // Phone" shows on two lines.
                    _platformName.text = alias.Replace(" ", "\n");
                }                                             
                _platformIcon.sprite = GetPlatformIcon(accountData.Type);
            }
            var playerInfo = Main.Instance.Session.Owner;
            // An empty owner name shows the localized default for the player instead.
            _name.text = string.IsNullOrEmpty(playerInfo.Name) ? Localization.Get("LID.DefaultContact.You") : playerInfo.Name;
            _level.text = playerInfo.Level.ToString();
            _rating.text = playerInfo.Rating.ToString();
        }
    }
}
