/*
 * Shows one candidate account in a modal dialog and lets the player switch to it or back out. Init
 * builds a read-only view of the account; OnConfirmClick makes that account current and reloads
 * the scene. Hide, which cancel also goes through, logs out of the candidate's provider and may
 * record that the switch was cancelled. The _confirmed flag joins the two paths: once it is set,
 * Hide skips both the logout and the cancel flag.
 */
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sh.UnityUI
{
    internal class AccountsDialogConfirm : BaseDialog
    {
        public override bool StopsTutor => true;

        [SerializeField]
        private GameObject accountViewPrefab;
        [SerializeField]
        private Transform possibleAccountHolder;

        private ServerInteraction.CheckAccountResponse.Types.AccountDataExt _accountData;
        /// <summary>
        /// Set only by OnConfirmClick; Hide reads it to tell a confirmed switch from a dismissal.
        /// </summary>
        private bool _confirmed;

        public override bool IsModal()
        {
            return true;
        }

        public void Init(ServerInteraction.CheckAccountResponse.Types.AccountDataExt accountData)
        {
            _accountData = accountData;

            var viewObject = Instantiate(accountViewPrefab);
            var view = viewObject.GetComponent<AccountView>();
            view.Init(accountData);
            // The choice is made through this dialog's confirm and cancel handlers, so the view's
            // load and stay buttons are hidden.
            view.loadButton.gameObject.SetActive(false);
            view.stayButton.gameObject.SetActive(false);
            var viewTransform = viewObject.GetComponent<RectTransform>();
            viewTransform.SetAnchorsToFullRect();
            // Passing false re-parents without keeping the world position, so the full-rect
            // anchors take effect relative to the holder.
            viewObject.transform.SetParent(possibleAccountHolder, false);
        }

        public void OnConfirmClick()
        {
            _confirmed = true;

            // For a non-Facebook candidate, any Facebook session is logged out before the switch.
            if (_accountData.AccountData.Type != ServerInteraction.AccountType.FACEBOOK)
            {
                FacebookManager.Logout(null);
            }

            AccountsManager.Instance.SetCurrentAccount(new Account(_accountData.AccountData.Account, _accountData.AccountData.Type, AccountsManager.Instance.GetAlias(_accountData.AccountData.Account)));
            Main.Instance.SceneController.Reload(ReloadReason.OnBindAccount);
        }

        public void OnCancelClick()
        {
            Hide();
        }

        public override void Hide(bool immediate = false)
        {
            if (!_confirmed)
            {
                if (_accountData.AccountData.Type == ServerInteraction.AccountType.FACEBOOK)
                {
                    FacebookManager.Logout(null);
                }
                else
                {
                    AuthorizationWrapper.Logout();
                }
            }

            // Raised only on dismissal, and only while the current account is of a local type.
            if (!_confirmed && AccountsManager.IsLocalAccountType(AccountsManager.Instance.CurrentAccount.Type))
            {
                AccountsManager.UserCancelledSwitchGame = true;
            }

            base.Hide(immediate);
        }
    }
}
