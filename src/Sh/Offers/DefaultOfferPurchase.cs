/*
 * Two ways to start a real-money offer purchase through MRGSWrapper.Buy. One hands the price
 * straight to the store. The other first keeps track of which reward the player picked from a
 * list, and pushes that choice to the server and to local account storage. Only after the server
 * call returns does it start the store buy. Views must call SubscribeView and UnSubscribeView in
 * pairs so that the purchase-in-progress flag follows ShopManager.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh.Offers
{
    public class DefaultOfferPurchase : IOfferPurchase
    {
        /// <summary>
        /// Created lazily on first access to Instance and shared after that; the private
        /// constructor keeps it the only instance.
        /// </summary>
        private static DefaultOfferPurchase _instance;

        private DefaultOfferPurchase(){}

        public static DefaultOfferPurchase Instance
        {
            get { return _instance ?? (_instance = new DefaultOfferPurchase()); }
        }

        public void Perform(RealPurchase price)
        {
            MRGSWrapper.Buy(new BuyableOfferWrapper(price));
        }
    }

    public class RewardsWithSelectionOfferPurchase : IOfferPurchase
    {
        private readonly Offer _offer;

        private readonly RewardsOfferState _state;

        private int? _currentRewardIndex;

        private bool _isPurchaseInProgress;

        public RewardsWithSelectionOfferPurchase(Offer offer, RewardsOfferState state)
        {
            _offer = offer;
            _state = state;

            // A selection already held in the offer state wins over the locally remembered index.
            // The stored value -1 means nothing was saved, so the index stays null.
            if (_state.HasSelectedReward)
            {
                _currentRewardIndex = _state.SelectedReward;
            }
            else
            {
                //remember index from last render
                var index = SharedData.AccountDependent.LoadInt(StorageKey, -1);
                if (index != -1)
                {
                    _currentRewardIndex = index;
                }
            }
        }

        private string StorageKey
        {
            // The key includes the offer id, so each offer remembers its own index.
            get { return string.Format("SelectionRewardIndex{0}", _offer.GetId()); }
        }

        public void Perform(RealPurchase price)
        {
            // The store buy runs only as the callback of the server SelectReward call. If the
            // index is null or a purchase is already running, the helper returns early and no buy
            // call is made.
            RememberSelectedRewardIndex(_ =>
            {
                MRGSWrapper.Buy(new BuyableOfferWrapper(price));
            }, true);

            // The flag is set after the call because the helper checks it first and would
            // otherwise skip the request.
            _isPurchaseInProgress = true;
        }

        public void SubscribeView()
        {
            _isPurchaseInProgress = ShopManager.DiamondPurchaseInProgress;

            ShopManager.RefreshDiamonds += OnRefreshDiamonds;
        }

        public void UnSubscribeView()
        {
            // don't try to sync if we have no connection
            if (ServerConnector.Instance.IsOnline())
            {
                RememberSelectedRewardIndex(null, false);
            }

            ShopManager.RefreshDiamonds -= OnRefreshDiamonds;
        }

        private void OnRefreshDiamonds()
        {
            _isPurchaseInProgress = ShopManager.DiamondPurchaseInProgress;
        }

        public IList<Reward> GetSelectionRewardsList()
        {
            return _state.SelectionRewardsList;
        }

        public Reward GetSelectedReward()
        {
            if (_currentRewardIndex != null)
            {
                // Clamping guards an index outside the list. With 3 rewards, a stored 5 becomes 2,
                // and the -1 that IndexOf returns for an unknown reward becomes 0.
                _currentRewardIndex = Mathf.Clamp(_currentRewardIndex.Value, 0, _state.SelectionRewardsList.Count - 1);
            }
            return _state.SelectionRewardsList[_currentRewardIndex ?? 0];
        }

        public int GetSelectedRewardIndex()
        {
            return _currentRewardIndex ?? 0;
        }

        private void RememberSelectedRewardIndex(System.Action<BaseResponse> onResult, bool purchase)
        {
            // A null index means the player never chose, so nothing is sent or saved.
            if (_currentRewardIndex == null || _isPurchaseInProgress)
            {
                return;
            }

            if (purchase)
            {
                OfferCommands.SelectReward(_offer.GetId(), (int)_currentRewardIndex, onResult);
                Logic.OfferRewardsLogic.Instance.RememberSelectedRewardIndex(_offer, (int)_currentRewardIndex);
            }

            SharedData.AccountDependent.SaveInt(StorageKey, (int)_currentRewardIndex);
        }

        public void SelectReward(OfferRewardWithSelectionCustomDisplayData data, Reward reward)
        {
            // IndexOf gives -1 when the reward is not in the list; GetSelectedReward later clamps
            // that to 0.
            _currentRewardIndex = _state.SelectionRewardsList.IndexOf(reward);
            data.DispatchRewardSelectionChanged(reward);
        }

        public bool SelectNextReward(OfferRewardWithSelectionCustomDisplayData data)
        {
            // Returning false tells the caller the selection is locked while a purchase runs.
            if (_isPurchaseInProgress)
            {
                return false;
            }

            // A null index counts as 0, the reward shown. The last index wraps to 0.
            _currentRewardIndex = (_currentRewardIndex ?? 0) + 1;
            if (_currentRewardIndex >= _state.SelectionRewardsList.Count)
            {
                _currentRewardIndex = 0;
            }

            data.DispatchRewardSelectionChanged(GetSelectedReward());
            return true;
        }

        public bool SelectPreviousReward(OfferRewardWithSelectionCustomDisplayData data)
        {
            if (_isPurchaseInProgress)
            {
                return false;
            }

            // A null index counts as 0 and steps to -1, so with 3 rewards it wraps to index 2.
            _currentRewardIndex = (_currentRewardIndex ?? 0) - 1;
            if (_currentRewardIndex < 0)
            {
                _currentRewardIndex = _state.SelectionRewardsList.Count - 1;
            }

            data.DispatchRewardSelectionChanged(GetSelectedReward());
            return true;
        }
    }
}
