/*
 * Fills an account card with a platform icon, a name, a level and a rating, either for the current
 * session's owner or for account data returned by an account check. The two Init overloads show
 * opposite buttons: the session card shows only the stay button and hides the last-played label,
 * while the checked-account card shows the load button. Icons and button sprites are fetched from
 * the serialized SpriteStorage by string key, so that reference must be assigned before either
 * Init runs.
 */
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class AccountView : MonoBehaviour
    {
        [SerializeField]
        private Text _name;

        [SerializeField]
        private Text _level;

        [SerializeField]
        private Text _rating;

        [SerializeField]
        private Text _lastPlayed;

        [SerializeField]
        private Image _platformImage;

        [SerializeField]
        public Button loadButton;

        [SerializeField]
        public Button stayButton;

        [SerializeField]
        private SpriteStorage spriteStorage;

        /// <summary>
        /// Maps an account type to a sprite key; any type other than Google, Game Center or
        /// Facebook falls back to the ANDROID sprite.
        /// </summary>
        private Sprite GetPlatformIcon(AccountType type)
        {
            switch (type)
            {
                case AccountType.GOOGLE_ACCOUNT:
                    return this.spriteStorage.GetSprite("GOOGLE_ACCOUNT");
                case AccountType.GAME_CENTER:
                    return this.spriteStorage.GetSprite("GAME_CENTER");
                case AccountType.FACEBOOK:
                    return this.spriteStorage.GetSprite("FACEBOOK");
                default:
                    return this.spriteStorage.GetSprite("ANDROID");
            }
        }

        public void Init()
        {
            // The icon follows the globally current account, while the name, level and rating come
            // from the session owner; an empty owner name shows the localized default contact
            // label instead.
            this._platformImage.sprite = this.GetPlatformIcon(AccountsManager.Instance.CurrentAccount.Type);
            var session = Main.Instance.Session;
            var owner = session.Owner;
            this._name.text = string.IsNullOrEmpty(owner.Name) ? Localization.Get("LID.DefaultContact.You") : owner.Name;
            this._level.text = owner.Level.ToString();
            this._rating.text = owner.Rating.ToString();
            this._lastPlayed.gameObject.SetActive(false);
            this.loadButton.gameObject.SetActive(false);
            this.stayButton.gameObject.SetActive(true);
        }

        public void Init(CheckAccountResponse.Types.AccountDataExt accountData)
        {
            this._platformImage.sprite = this.GetPlatformIcon(accountData.AccountData.Type);
            // Level and rating are written only when the response flags them as present; otherwise
            // the labels keep the text they already had.
            if (accountData.HasLevel)
            {
                this._level.text = accountData.Level.ToString();
            }
            if (accountData.HasRating)
            {
                this._rating.text = accountData.Rating.ToString();
            }
            if (!string.IsNullOrEmpty(accountData.Name))
            {
                this._name.text = string.IsNullOrEmpty(accountData.Name) ? Localization.Get("LID.DefaultContact.You") : accountData.Name;
            }
            else
            {
                this._name.text = Localization.Get("LID.DefaultContact.You");
            }
            // A login time of zero is treated as absent; the shown span is server time minus login
            // time, passed to DateUtils.FormatSeconds.
            if (accountData.HasLastLoginTime && accountData.LastLoginTime != 0)
            {
                this._lastPlayed.gameObject.SetActive(true);
                this._lastPlayed.text = Localization.Get("LID.Account.LastPlayedTime", new object[]
                {
                DateUtils.FormatSeconds(GameTime.ServerTime - accountData.LastLoginTime, 2)
                });
            }
            this.loadButton.gameObject.SetActive(true);
            this.stayButton.gameObject.SetActive(false);
            // The load button is orange when the current account is local and green otherwise.
            this.loadButton.gameObject.GetComponent<Image>().sprite =
                AccountsManager.Instance.CurrentAccount.IsLocal() ?
                spriteStorage.GetSprite("BUTTON_ORANGE") : spriteStorage.GetSprite("BUTTON_GREEN");
        }
    }
}
