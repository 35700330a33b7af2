/*
 * Drives the coop start page, where the player picks one of two participation types (food or
 * torch) with a toggle, sees the entry price, torch count, possible ether range, multiplier and
 * any invite initiator, then starts or cancels. Init stores the view model, subscribes to its
 * refresh and resource-change events, and fills every widget through InternalInit, which Refresh
 * reruns. A choice travels from the toggle's animation end through the two selection events into
 * OnParticipateTypeChanged. That method writes the type back to the view model and updates the
 * price, the label colors and the chest-lock animator. Start and cancel are refused while an
 * acceptance is pending.
 */
using System;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views;
using Sh.ClientCore.Scripts.Utils;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.Utils.Log;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Coop;
using Sh.UnityUI.Dialogs.Tourney.Pages;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.PageViews
{
    public class CoopDialogPageViewStart: CoopDialogPageView
    {
        /// <summary>
        /// White marks the label of the selected participation resource and the cyan below marks
        /// the other one; OnParticipateTypeChanged applies both.
        /// </summary>
        private static readonly Color32 SelectedResourceTextColor = new Color32(255, 255, 255, 255);
        private static readonly Color32 UnSelectedResourceTextColor = new Color32(98, 233, 255, 255);
        /// <summary>
        /// The bool parameter and state names must match the chest-lock Animator controller;
        /// RefreshChainsAnimation uses them to set the parameter and jump to a state.
        /// </summary>
        private const string ChainsAnimatorOpenParameter = "Opened";

        private const string ChainsAnimatorOpenedAnimation = "Opened";
        private const string ChainsAnimatorClosedAnimation = "Closed";
        
        [SerializeField]
        private Image _participateFirstTypeImage;
        [SerializeField]
        private Image _participateSecondTypeImage;
        [SerializeField]
        private TourneyToggle _participateTypeToggle;
        [SerializeField]
        private RectTransform _startButton;
        [SerializeField]
        private Text _startButtonLabel;
        [SerializeField]
        private Image _relicPicture;
        [SerializeField]
        private PriceView _startCoopPrice;
        [SerializeField]
        private PriceView _torchesValue;
        [SerializeField]
        private Image _chestIcon;
        [SerializeField]
        private RectTransform _initiatorContainer;
        [SerializeField]
        private RectTransform _bottomContentSeparator;
        [SerializeField]
        private Text _initiatorLevel;
        [SerializeField]
        private Text _initiatorNick;
        [SerializeField]
        private RectTransform _cancelButton;
        [SerializeField]
        private Text _multiplierLabel;
        [SerializeField]
        private RectTransform _addMultiplierButton;
        [SerializeField]
        private Text _activeMultiplierValue;
        [SerializeField]
        private CustomButton _confirmPurchaseTorchButton;
        [SerializeField]
        private RectTransform _addTorchesButton;
        [SerializeField]
        private Animator _lockChestAnimator;
        [SerializeField]
        private Text _possibleEtherCount;
        [SerializeField]
        private Text _firstParticipationResourceType;
        [SerializeField]
        private Text _secondParticipationResourceType;

        /// <summary>
        /// Set by Init and cleared in OnDestroy; OnEnable and OnDestroy check it for null because
        /// Unity can call them before Init has run.
        /// </summary>
        private ICoopDialogPageViewModelStart _viewModel;
        
        /// <summary>
        /// Both events start with an empty handler so OnParticipateToggle can invoke them without a
        /// null check; InternalInit appends the food and torch selectors.
        /// </summary>
        private event Action OnFirstParticipateTypeSelected = () => { };
        
        private event Action OnSecondParticipateTypeSelected = () => { };

        protected void Awake()
        {
            // The selection is applied only when the toggle's animation ends.
            _participateTypeToggle.OnAnimationEnd += OnParticipateToggle;
        }

        /// <summary>
        /// Call this before the page is used: it subscribes InternalInit to the view model's
        /// refresh and UpdateTorchValue to resource changes, marks the page initialized and renders
        /// once.
        /// </summary>
        public void Init(ICoopDialogPageViewModelStart model)
        {
            _viewModel = model;
            _viewModel.OnRefresh += InternalInit;
            _viewModel.GetResources().OnResourcesChanged += UpdateTorchValue;
            IsInitialized = true;
            InternalInit();
        }

        private void OnEnable()
        {
            if (_viewModel != null)
            {
                // Jumps the lock straight to the end state for the current type, so a re-enabled
                // page shows open chains for torch and closed chains for food without playing a
                // transition.
                RefreshChainsAnimation(true, _viewModel.GetParticipateType() == CoopParticipationType.PARTICIPATION_TYPE_TORCH);
            }
        }

        private void OnDestroy()
        {
            if (_viewModel != null)
            {
                // Removes both handlers added in Init so the view model no longer calls into a
                // destroyed view.
                _viewModel.OnRefresh -= InternalInit;
                _viewModel.GetResources().OnResourcesChanged -= UpdateTorchValue;
                _viewModel = null;
            }
        }

        protected void InternalInit()
        {
            ResourceType firstResource = DataHelper.Coop.GetParticipateResourceType(CoopParticipationType.PARTICIPATION_TYPE_FOOD);
            // The view model's stored type is applied first, which sets the label colors, writes
            // the same type back and shows its price.
            OnParticipateTypeChanged(_viewModel.GetParticipateType());
            // Assigns the icons and hooks up the toggle sides: the first (left) side selects food
            // and the second side selects torch.
            SetFirstParticipateType(firstResource, () =>
            {
                OnParticipateTypeChanged(CoopParticipationType.PARTICIPATION_TYPE_FOOD); 
            });
            
            ResourceType secondResource = DataHelper.Coop.GetParticipateResourceType(CoopParticipationType.PARTICIPATION_TYPE_TORCH);
            SetSecondParticipateType(secondResource, () =>
            {
                OnParticipateTypeChanged(CoopParticipationType.PARTICIPATION_TYPE_TORCH); 
            });
            
            // Puts the toggle on the side given by FirstResourceTypeSelected without animating it.
            SetResourceType();
            SetStartCoopButtonLabel();
            // Start and cancel are both desaturated while AcceptanceSent is true, and their click
            // handlers refuse in that state.
            SetButtonsDesaturated(_viewModel.AcceptanceSent);
            // TORCH is passed only to fit the handler signature; UpdateTorchValue ignores the
            // argument and rereads the resources.
            UpdateTorchValue(ResourceType.TORCH);

            new DynamicIconApplier(_viewModel.SuperChestIcon).Apply(_chestIcon, IconApplierOptions.Default.UseAutoThrobber());
            new DynamicIconApplier(_viewModel.RelicPicture).Apply(_relicPicture, IconApplierOptions.Default.UseAutoThrobber());
            
            SetMultiplierInfo();
            SetInitiatorInfo();
            SetPossibleEther();
            // This runs last because SetFirstParticipateType forced the chains closed; it restores
            // the state for the actual participation type.
            RefreshChainsAnimation(true, _viewModel.GetParticipateType() == CoopParticipationType.PARTICIPATION_TYPE_TORCH);
        }

        private void SetPossibleEther()
        {
            IntRange possibleEtherCount = _viewModel.PossibleEther;
            // For example, Min 10 and Max 25 display as 10-25.
            _possibleEtherCount.text = StringUtils.FormatInt(possibleEtherCount.Min) + "-" + StringUtils.FormatInt(possibleEtherCount.Max);
        }

        public override CoopDialogPageType GetPageType()
        {
            return CoopDialogPageType.Start;
        }

        public override void Refresh()
        {
            InternalInit();
        }
        
        private void OnParticipateToggle()
        {
            // The left side means the first (food) type and any other side the second (torch)
            // type, as wired in InternalInit.
            if (_participateTypeToggle.IsOnLeft)
            {
                OnFirstParticipateTypeSelected();
                return;
            }
            OnSecondParticipateTypeSelected();
        }

        private static Sprite GetSprite(ResourceType resource)
        {
            // Looks up the icon for the resource in the shared resource-icon storage.
            return Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(resource);
        }

        private void SetFirstParticipateType(ResourceType resource, Action selector)
        {
            _participateFirstTypeImage.sprite = GetSprite(resource);
            OnFirstParticipateTypeSelected += selector;
            // Closes the chains immediately; the last step of InternalInit then sets them for the
            // real type.
            RefreshChainsAnimation(true, false);
        }

        private void SetSecondParticipateType(ResourceType resource, Action selector)
        {
            _participateSecondTypeImage.sprite = GetSprite(resource);
            OnSecondParticipateTypeSelected += selector;
        }

        private void SetStartCoopPrice(ResourceType resource, int value)
        {
            _startCoopPrice.Init(resource, value, true, true, true);
        }

        private void SetButtonsDesaturated(bool desaturated)
        {
            Desaturation.SetEnabled(_cancelButton.gameObject, desaturated);
            Desaturation.SetEnabled(_startButton.gameObject, desaturated);
        }

        private void OnParticipateTypeChanged(CoopParticipationType participateType)
        {
            // Any type other than food counts as torch for the colors: food highlights the first
            // label and torch the second.
            bool isFood = participateType == CoopParticipationType.PARTICIPATION_TYPE_FOOD;
            _firstParticipationResourceType.color = isFood ? SelectedResourceTextColor : UnSelectedResourceTextColor;
            _secondParticipationResourceType.color = isFood ? UnSelectedResourceTextColor : SelectedResourceTextColor;
            // The choice is stored in the view model, so later GetParticipateType calls, such as
            // those in UpdateTorchValue, return it.
            _viewModel.SetParticipateType(participateType);
            GameResourceValue resourceParticipateInSquad = _viewModel.GetPrice(participateType);
            SetStartCoopPrice(resourceParticipateInSquad.Type, resourceParticipateInSquad.Value);
            // The change is not immediate, so the animator transitions from its current state: the
            // chains open for torch and close for food.
            RefreshChainsAnimation(false, participateType == CoopParticipationType.PARTICIPATION_TYPE_TORCH);
        }

        private void UpdateTorchValue(ResourceType resource)
        {
            // Runs on every resource change: it toggles the buy-torch button, refreshes the torch
            // count and recomputes the start price for the current type.
            _addTorchesButton.gameObject.SetActive(_viewModel.GetResources().IsShowBuyTorchNeeded());
            _torchesValue.Init(ResourceType.TORCH, _viewModel.GetResources().GetTorch(), false, false, true);
            GameResourceValue resourceParticipateInSquad = _viewModel.GetPrice(_viewModel.GetParticipateType());
            SetStartCoopPrice(resourceParticipateInSquad.Type, resourceParticipateInSquad.Value);
        }

        private void SetStartCoopButtonLabel()
        {
            _startButtonLabel.text = _viewModel.StartCoopButtonLabel;
        }

        private void SetMultiplierInfo()
        {
            _multiplierLabel.text = _viewModel.MultiplierInfoLabel;
            _addMultiplierButton.gameObject.SetActive(!_viewModel.MultiplierHasBought);
            // Shows the percent value divided by 100 after an x; for example, 200 gives x2.
            _activeMultiplierValue.text = $"x{_viewModel.MultiplierPercentValue / 100}";
        }

        private void SetInitiatorInfo()
        {
            var initiator = _viewModel.InviteInitiator;
            // Comparing against the Empty initiator decides whether an inviter is shown; with
            // none, the initiator block, the separator and the cancel button are all hidden.
            bool show = initiator != Sh.Coop.Invites.CoopInviteInitiator.Empty;
            _initiatorContainer.gameObject.SetActive(show);
            _bottomContentSeparator.gameObject.SetActive(show);
            _cancelButton.gameObject.SetActive(show);

            if (show)
            {
                _initiatorLevel.text = StringUtils.FormatInt(initiator.Level);
                _initiatorNick.text = initiator.Nick;
            }
        }

        public void OnBuyTorchClicked()
        {
            // Hands PerformByTorch a factory that instantiates the confirm-purchase button prefab.
            _viewModel.GetResources().PerformByTorch(() => Instantiate(_confirmPurchaseTorchButton));
        }

        private void SetResourceType()
        {
            _participateTypeToggle.SetOnLeftSideImmediately(_viewModel.FirstResourceTypeSelected);
        }

        public void OnShowRewardsButtonClicked()
        {
            CoopRewardsDialog coopRewardsDialog = Main.Instance.GuiManager.ShowDialog<CoopRewardsDialog>();
            coopRewardsDialog.Init(DataHelper.Coop.GetAllRewardInfos());
        }

        public void OnAddMultiplierClickedHandler()
        {
            // Once the multiplier is bought, the button opens an info dialog with an already-owned
            // message instead of the shop.
            if (_viewModel.MultiplierHasBought)
            {
                RandomResourcesInfoDialog coopEtherFromMonstersInfoDialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();
                coopEtherFromMonstersInfoDialog.Init(new EtherMultiplierInfoProvider(_viewModel.MultiplierPercentValue, 1.2f));
                coopEtherFromMonstersInfoDialog.SetCustomBottomMessage(Localization.Get("LID.ResourceType.Ether.Multiplier.AlreadyOwned"));
                return;
            }
            
            _viewModel.OpenShop();
        }

        public void OnStartButtonClicked()
        {
            // While an acceptance is pending, the start request is refused with a wait-for-server
            // message.
            if (_viewModel.AcceptanceSent)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanChat.CoopInvite.WaitAnswerFromServer"));
                return;
            }

            _viewModel.CreateSquad();
        }

        public void OnShowRewardsOnRelics()
        {
            CoopRewardsDialog coopRewardsDialog = Main.Instance.GuiManager.ShowDialog<CoopRewardsDialog>();
            coopRewardsDialog.Init(DataHelper.Coop.GetAllRewardInfos());
            // Same as OnShowRewardsButtonClicked, then the rewards list scrolls to the relic
            // section.
            coopRewardsDialog.ScrollToRelics();
        }

        public void OnChestClicked()
        {
            _viewModel.HandleChestClicked();
        }

        public void OnInitiatorProfileButtonClicked()
        {
            var initiator = _viewModel.InviteInitiator;
            // A profile opens only for a positive character id, so an initiator without one does
            // nothing.
            if (initiator.CharacterId > 0)
            {
                Main.Instance.GuiManager.ShowDialog<ProfileDialog>().Init(initiator.CharacterId);
            }
        }

        public void OnCancelButtonClicked()
        {
            // Uses the same pending-acceptance guard as OnStartButtonClicked.
            if (_viewModel.AcceptanceSent)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanChat.CoopInvite.WaitAnswerFromServer"));
                return;
            }

            _viewModel.CancelAcceptance();
        }

        /// <summary>
        /// Always sets the Opened parameter; when immediate is true it also plays the target state
        /// on layer 0 at normalized time 1, its last frame, which skips the transition.
        /// </summary>
        private void RefreshChainsAnimation(bool immediate, bool shouldBeOpened)
        {
            _lockChestAnimator.SetBool(ChainsAnimatorOpenParameter, shouldBeOpened);
            if (immediate)
            {
                _lockChestAnimator.Play(shouldBeOpened ? ChainsAnimatorOpenedAnimation : ChainsAnimatorClosedAnimation , 0, 1.0f);
            }
        }
        
    }
}
