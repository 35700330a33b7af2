using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Tutorial;
using Sh.UnityUI.GuiSystem;
using TimeUpdater = Sh.Utils.TimeUpdater;

namespace Sh
{
    /// <summary>
    /// Holds the server merchant state and the on-map view, and turns the merchant shop on and off
    /// with it.
    /// </summary>
    public class MerchantController
    {
        private MerchantView _view;
        private MerchantState _state;
        private bool _lastActiveState;

        public event Action OnStateChanged;

        public MerchantShop Shop
        {
            get
            {
                return ShopManager.GetShop<MerchantShop>();
            }
        }

        public MerchantController()
        {
            // Subscriptions here must match the removals in Dispose.
            Main.Instance.TimeUpdater.TimeStepPerformed += UpdateGameTime;
            TutorialManager tutorialManager = Main.Instance.Session.Tutorial;
            tutorialManager.OnStartOrContinueTutorial += HideMerchantByTutorial;
            tutorialManager.OnEndTutorial += ShowMerchantAfterTutorial;
        }

        public void Dispose()
        {
            Shop.Disable();
            Main.Instance.TimeUpdater.TimeStepPerformed -= UpdateGameTime;
            if (_view != null)
            {
                UnityEngine.Object.Destroy(_view.gameObject);
            }
            TutorialManager tutorialManager = Main.Instance.Session.Tutorial;
            tutorialManager.OnStartOrContinueTutorial -= HideMerchantByTutorial;
            tutorialManager.OnEndTutorial -= ShowMerchantAfterTutorial;
        }

        public void RefreshState(MerchantState serverState)
        {
            MerchantShop merchantShop = Shop;
            // Disabled first so a state without a merchant leaves the shop closed.
            merchantShop.Disable();

            if (_view == null)
            {
                _view = MerchantView.Create();
            }

            _state = serverState;
            
            // The view is refreshed even when there is no merchant, so a recallable empty slot can
            // still show.
            _view.RefreshByState(serverState.Merchant, serverState.CanBeResummoned);

            MerchantEntry merchant = serverState.Merchant;
            if (merchant == null)
            {
                return;
            }

            merchantShop.Enable(merchant.MerchantId);

            merchantShop.LimitedGoods.Init(merchant.CountedGoodsList,
                new List<ShopGoodCountEntry>());
            merchantShop.RotatedGoods.SetCurrentGoods(merchant.PeriodicGoodsList);
            merchantShop.MerchantGoods.SetCurrentGoods(merchant);

            // The tutorial hides a merchant that arrives mid-tutorial, since no start event will
            // fire again.
            if (Main.Instance.Session.Tutorial.IsUnderAnyTutorial())
            {
                HideMerchantByTutorial();
            }
        }

        private void UpdateGameTime()
        {
            bool activeState = IsActive();
            // OnStateChanged fires only when activity flips, e.g. when EndTime passes.
            if (activeState != _lastActiveState)
            {
                _lastActiveState = activeState;
                CallStateChanged();
            }
        }

        private void CallStateChanged()
        {
            if (OnStateChanged != null)
            {
                OnStateChanged();
            }
        }

        public bool IsActive()
        {
            return _state != null && _state.Merchant != null && _state.Merchant.EndTime > GameTime.ServerTime;
        }

        public int GetTimeLeft()
        {
            // Clamped at zero so an expired merchant never reports negative time.
            return _state != null && _state.Merchant != null ? Math.Max(_state.Merchant.EndTime - GameTime.ServerTime, 0) : 0;
        }


        public void HideMerchantByTutorial()
        {
            if (_view != null)
            {
                _view.HideByTutorial();
            }
        }

        public void ShowMerchantAfterTutorial()
        {
            if (_view != null)
            {
                _view.ShowAfterTutorial();
            }
        }
    }
}
