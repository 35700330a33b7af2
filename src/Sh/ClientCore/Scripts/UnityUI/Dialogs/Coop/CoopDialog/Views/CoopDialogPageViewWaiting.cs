/*
 * Waiting page shown while the player's coop invite is active or after an invite was accepted.
 * InternalInit, which Refresh reruns, sets the title, the timer, the cancel button's state and
 * visibility, and the add-more button from the view model. A cancel click is refused with a
 * message while a cancel is already being prepared.
 */
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.UnityUI;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views
{
    public class CoopDialogPageViewWaiting : CoopDialogPageView
    {
        [SerializeField]
        private Text _titleLabel;
        [SerializeField]
        private RectTransform _cancelButton;
        [SerializeField]
        private RectTransform _addMoreButton;
        [SerializeField]
        private Timer _waitingTimer;

        private ICoopDialogPageViewModelWaiting _viewModel;

        public void Init(ICoopDialogPageViewModelWaiting model)
        {
            _viewModel = model;
            IsInitialized = true;
            InternalInit();
        }

        protected void InternalInit()
        {
            // Rendering needs either an active invite or an accepted one; otherwise an error is
            // logged and the widgets keep their old values.
            if (!_viewModel.InviteIsActive && !_viewModel.IsAcceptedInvite)
            {
                Sh.Utils.Log.Logger.Error("CoopDialogPageWaiting.OnShow invite not active!");
                return;
            }

            SetTitle(Localization.Get(_viewModel.GetWaitingPageTitle));
            SetWaitingTimer(_viewModel.WaitingTime);
            SetCancelButtonDesaturated(_viewModel.PreparingToCancel);
            ShowCancelButton();
            ShowByInviteType(_viewModel.CanAddMoreFriends);
        }

        private void ShowCancelButton()
        {
            // The cancel button is hidden for an accepted invite, so only the active-invite case
            // can cancel here.
            _cancelButton.gameObject.SetActive(!_viewModel.IsAcceptedInvite);
        }

        public override CoopDialogPageType GetPageType()
        {
            return CoopDialogPageType.Waiting;
        }

        public override void Refresh()
        {
            InternalInit();
        }

        public void SetTitle(string text)
        {
            _titleLabel.text = text;
        }

        public void SetWaitingTimer(int secondsElapsed)
        {
            // The timer starts from the given seconds and is formatted with DateUtils.FormatTimer.
            _waitingTimer.Init(secondsElapsed, DateUtils.FormatTimer);
        }

        public void SetCancelButtonDesaturated(bool desaturated)
        {
            Desaturation.SetEnabled(_cancelButton.gameObject, desaturated);
        }

        public void OnCancelClicked()
        {
            if (_viewModel.PreparingToCancel)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CoopDialog.WaitingPage.CancelClick.Preparing"));
                return;
            }
            _viewModel.CancelInvite();
            // Desaturates the button at once so the pending cancel shows before the next Refresh.
            SetCancelButtonDesaturated(true);
        }

        public void OnAddMoreButtonClicked()
        {
            _viewModel.AddMoreFriends();
        }

        private void ShowByInviteType(bool value)
        {
            _addMoreButton.gameObject.SetActive(value);
        }
    }
}
