/*
 * Shows the coop page where the player chooses to start with their clan, with friends or with
 * random players. Init stores the view model and renders it, and Refresh reruns the same
 * InternalInit, which loads the three option pictures and rebuilds the clan emblem. The four
 * button handlers only forward to the view model.
 */
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.UI.Helpers;
using Scripts.UnityUI.Dialogs.Clans;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views
{
    public class CoopDialogPageViewSelectParticipateType : CoopDialogPageView
    {
        [SerializeField]
        private Image _clanImage;
        [SerializeField]
        private Image _friendsImage;
        [SerializeField]
        private Image _randomImage;

        [SerializeField]
        private RectTransform _clanEmblemContainer;

        [SerializeField]
        private ClanEmblemView _emblemPrefab;

        private ICoopDialogPageViewModelSelectParticipateType _viewModel;

        /// <summary>
        /// Emblem instance created from _emblemPrefab inside _clanEmblemContainer; it is kept so
        /// the next InternalInit can destroy it.
        /// </summary>
        private ClanEmblemView _emblem;

        public void Init(ICoopDialogPageViewModelSelectParticipateType model)
        {
            _viewModel = model;
            IsInitialized = true;
            InternalInit();
        }

        protected void InternalInit()
        {
            // When the invite is already accepted, an error is logged and nothing is loaded, so
            // the previous pictures and emblem stay as they were.
            if (_viewModel.IsAcceptedInvite)
            {
                Sh.Utils.Log.Logger.Error("CoopDialogPageViewSelectParticipateType.InternalInit: manager.IsAcceptInvite()!");
                return;
            }

            new DynamicIconApplier(_viewModel.ClanPicture).Apply(_clanImage, IconApplierOptions.Default.UseAutoThrobber());
            new DynamicIconApplier(_viewModel.FriendsPicture).Apply(_friendsImage, IconApplierOptions.Default.UseAutoThrobber());
            new DynamicIconApplier(_viewModel.RandomPicture).Apply(_randomImage, IconApplierOptions.Default.UseAutoThrobber());

            // Every call, including each Refresh, instantiates an emblem into the container;
            // the previous one is destroyed first.
            if (_emblem != null)
                Destroy(_emblem.gameObject);
            _emblem = Instantiate(_emblemPrefab, _clanEmblemContainer);
            // Passes white, as a hex color string, along with the clan's emblem data.
            _emblem.Init(_viewModel.ClanEmblem, "#FFFFFF");
        }

        public override CoopDialogPageType GetPageType()
        {
            return CoopDialogPageType.SelectParticipationType;
        }

        public override void Refresh()
        {
            InternalInit();
        }

        public void StartWithClan()
        {
            _viewModel.StartWithClan();
        }

        public void StartWithFriends()
        {
            _viewModel.StartWithFriends();
        }

        public void StartWithRandom()
        {
            _viewModel.StartWithRandom();
        }

        public void BackToStart()
        {
            _viewModel.BackToStart();
        }
    }
}
