/*
 * Confirmation dialog for linking a game account. Init stores the account data and places one
 * AccountLinkView for it under the holder. Confirming sends LinkGameCommand with the account, its
 * type and its alias from AccountsManager. Closing without confirming logs the user out of that
 * account's provider.
 */
using Sh.ServerInteraction;
using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI
{
    public class AccountsDialogConfirmLink : BaseDialog
    {
        public override bool StopsTutor
        {
            get
            {
                return true;
            }
        }

        [SerializeField]
        private GameObject accountLinkViewPrefab;

        [SerializeField]
        private Transform possibleAccountHolder;

        private AccountData _accountData;
        private bool _confirmed;

        public void Init(AccountData accountData)
        {
            _accountData = accountData;

            var go = Instantiate(accountLinkViewPrefab);
            var accountBar = go.GetComponent<AccountLinkView>();
            accountBar.Init(_accountData);
            RectTransform rt = go.GetComponent<RectTransform>();
            rt.SetAnchorsToFullRect();
            // Passing false for worldPositionStays keeps the full-rect anchors relative to the
            // holder.
            go.transform.SetParent(possibleAccountHolder, false);
        }

        public void OnConfirmClick() {
            _confirmed = true;
            LinkGameCommand.Send(_accountData.Account, _accountData.Type, AccountsManager.Instance.GetAlias(_accountData.Account));
            Hide();
        }

        public void OnCancelClick()
        {
            Hide();
        }
        
        /// <summary>
        /// Every call to Hide runs the logout unless OnConfirmClick set _confirmed first. Facebook
        /// accounts log out through FacebookManager, and all other types log out through
        /// AuthorizationWrapper.
        /// </summary>
        public override void Hide(bool immediate = false) {
            if (!_confirmed) {
                if (_accountData.Type == AccountType.FACEBOOK)
                    FacebookManager.Logout();
                else
                    AuthorizationWrapper.Logout();
            }
            
            base.Hide(immediate);
        }
    }
}
