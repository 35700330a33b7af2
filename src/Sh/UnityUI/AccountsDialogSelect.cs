/*
 * Offers a modal choice between the current account and a candidate, and hands a chosen candidate
 * on to a confirmation dialog. Init places two account views, wiring the current view's stay
 * button to cancel and the candidate's load button to OnConfirmClick. Confirming opens one of two
 * confirm dialogs, passes it the same account data and hides this one; cancelling only hides it.
 * Because confirming sets _confirmed first, Hide leaves the logout to the next dialog.
 */
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sh.UnityUI
{
    internal class AccountsDialogSelect : BaseDialog
    {
        public override bool StopsTutor => true;

        [SerializeField]
        private GameObject accountViewPrefab;
        [SerializeField]
        private Transform currentAccountHolder;
        [SerializeField]
        private Transform possibleAccountHolder;

        private ServerInteraction.CheckAccountResponse.Types.AccountDataExt _accountData;
        private bool _confirmed;

        public override bool IsModal()
        {
            return true;
        }

        public void Init(ServerInteraction.CheckAccountResponse.Types.AccountDataExt accountData)
        {
            _accountData = accountData;

            var currentViewObject = Instantiate(accountViewPrefab);
            var currentView = currentViewObject.GetComponent<AccountView>();
            currentView.Init();
            // Choosing to stay on the current account is treated the same as cancelling.
            currentView.stayButton.onClick.AddListener(OnCancelClick);
            var currentViewTransform = currentViewObject.GetComponent<RectTransform>();
            currentViewTransform.SetAnchorsToFullRect();
            currentViewObject.transform.SetParent(currentAccountHolder, false);

            var viewObject = Instantiate(accountViewPrefab);
            var view = viewObject.GetComponent<AccountView>();
            view.Init(accountData);
            view.loadButton.onClick.AddListener(OnConfirmClick);
            var viewTransform = viewObject.GetComponent<RectTransform>();
            viewTransform.SetAnchorsToFullRect();
            viewObject.transform.SetParent(possibleAccountHolder, false);
        }

        private void OnConfirmClick()
        {
            // Set before the Hide call below, so that Hide skips the Facebook logout and the
            // cancel flag for the account being handed on.
            _confirmed = true;

            // The choice depends only on the linked-account count: 0 gives
            // AccountsDialogConfirmWithWarning, and 1 or more gives AccountsDialogConfirm.
            var dialog = AccountsManager.Instance.LinkedAccounts.Count == 0 ? Main.Instance.GuiManager.ShowDialog<AccountsDialogConfirmWithWarning>()
                    : Main.Instance.GuiManager.ShowDialog<AccountsDialogConfirm>();
            dialog.Init(_accountData);
            // The next dialog is already shown and initialised when this one hides.
            Hide();
        }

        public void OnCancelClick()
        {
            Hide();
        }

        public override void Hide(bool immediate = false)
        {
            // Unlike the confirm dialog, a non-Facebook candidate triggers no logout here.
            if (!_confirmed && _accountData.AccountData.Type == ServerInteraction.AccountType.FACEBOOK)
            {
                FacebookManager.Logout(null);
            }
            if (!_confirmed && AccountsManager.IsLocalAccountType(AccountsManager.Instance.CurrentAccount.Type))
            {
                AccountsManager.UserCancelledSwitchGame = true;
            }

            base.Hide(immediate);
        }
    }
}
