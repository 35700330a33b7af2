/*
 * Dialog that shows which Google Play and Facebook accounts are linked and lets the user change
 * them. Start hides the Game Center button and fills both rows from AccountsManager, then
 * refreshes them on each successful link event until OnDestroy unsubscribes. The accounts button
 * logs out and re-authenticates as a user action. The Facebook button logs out and waits for the
 * logged-in event to start a new login.
 */
using Sh.ServerInteraction;
using UnityEngine;
using Sh.UI;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class AccountsDialogLinkage : BaseDialog
    {
        [SerializeField]
        private AccountButton _googlePlayButton;

	    [SerializeField]
	    private AccountButton _facebookButton;

        [SerializeField]
	    private AccountButton _gameCenterButton;
        
        [SerializeField]
        private Text _platformAccountText;

        [SerializeField]
        private Text _facebookAccountText;

        public override bool StopsTutor
        {
            get
            {
                return true;
            }
        }

        private void Start()
        {
            _gameCenterButton.gameObject.SetActive(false);
            _googlePlayButton.gameObject.SetActive(true);
            // Passing null is fine because the handler ignores its argument and reads both linked
            // accounts from AccountsManager itself.
            OnAccountSuccessfullyLinked(null);
            LinkGameCommand.OnAccountSuccessfullyLinked += OnAccountSuccessfullyLinked;
        }

        /// <summary>
        /// An unlinked account shows the not-linked text in the lit-up colour. A linked one shows,
        /// in grey, its nick if set, otherwise its alias, otherwise the raw account id. Example: an
        /// empty nick and an empty alias show Account.
        /// </summary>
        private static void UpdateButton(AccountData accountData, AccountButton button, Text accountText)
        {
            Color litUpColor = new Color32(254, 70, 46, 255);
            Color greyedOutColor = new Color32(68, 68, 68, 255);

            button.SetTurned(accountData != null);
			if (accountData == null)
			{
			    accountText.text = Localization.Get("LID.Dialog.Linkage.AccountNotLinked");
			    accountText.color = litUpColor;
			}
			else
			{
				var alias = AccountsManager.Instance.GetAlias(accountData.Account);
				accountText.text = !string.IsNullOrEmpty(accountData.Nick)
					? accountData.Nick
					: alias == string.Empty ? accountData.Account : alias;
			    accountText.color = greyedOutColor;
			}
		}

		private void OnDestroy()
		{
			LinkGameCommand.OnAccountSuccessfullyLinked -= OnAccountSuccessfullyLinked;
            FacebookManager.LoggedInEvent -= OnFacebookLoginStateChanged;
        }

        private void OnAccountSuccessfullyLinked(AccountData accountData)
        {
            AccountButton button = _googlePlayButton;
            var gpAccountData = AccountsManager.Instance.GetLinkedAccount(AccountType.GOOGLE_ACCOUNT);
            UpdateButton(gpAccountData, button, _platformAccountText);

            var fbAccountData = AccountsManager.Instance.GetLinkedAccount(AccountType.FACEBOOK);
            UpdateButton(fbAccountData, _facebookButton, _facebookAccountText);
        }

        public void OnAccountsClick()
	    {
	        AuthorizationWrapper.Logout();
	        AuthorizationWrapper.Authenticate(AuthorizationReason.UserAction, false, false);
        }
	    
        /// <summary>
        /// Runs after the logout started by OnFacebookClick. Once FacebookManager reports logged
        /// out, it starts a login and unsubscribes, so later events do not start another login.
        /// </summary>
        private void OnFacebookLoginStateChanged(bool fromUserAction)
        {
            if (!FacebookManager.IsLoggedIn())
            {
                FacebookManager.Login();
	            FacebookManager.LoggedInEvent -= OnFacebookLoginStateChanged;
            }
        }


        public void OnFacebookClick()
	    {
	        // Removing before adding keeps a single subscription when the button is pressed
	        // repeatedly.
	        FacebookManager.LoggedInEvent -= OnFacebookLoginStateChanged;
	        FacebookManager.LoggedInEvent += OnFacebookLoginStateChanged;
            FacebookManager.Logout();
        }
    }
}
