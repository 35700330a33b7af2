/*
 * Wraps the different kinds of purchasable things (shop goods, offers, clan gifts, presents)
 * behind IBuyable so that a purchase flow can treat them the same way. Each wrapper hands back the
 * RealPurchase it was built with and decides what completing a purchase means and how to refresh
 * server state. Shop goods report completion to their owning shop and ask that shop for its state.
 * Clan gifts add a caller callback after the shop step. Offers and presents have no shop, so they
 * do little or nothing there.
 */
using System;
using Sh.ServerInteraction;
using Sh.Shop;

namespace Sh
{
    public class BuyableShopGoodWrapper : IBuyable
    {
        /// <summary>
        /// Protected so that BuyableClanGiftWrapper can pass the same good to its completion
        /// callback.
        /// </summary>
        protected readonly IShopGoodEntity _shopGood;

        private readonly RealPurchase _realPurchase;

        public BuyableShopGoodWrapper(IShopGoodEntity shopGood, RealPurchase realPurchase)
        {
            _shopGood = shopGood;
            _realPurchase = realPurchase;
        }

        public RealPurchase GetRealPurchase()
        {
            return _realPurchase;
        }

        /// <summary>
        /// Virtual so subclasses can add steps; the good's own shop is told which good was bought.
        /// </summary>
        public virtual void CompletePurchase()
        {
            Sh.Utils.Log.Logger.Log("BuyableShopGoodWrapper.CompletePurchase");
            _shopGood.GetShop().PurchaseCompleted(_shopGood);
        }

        public void RequestServerState(Action<BaseResponse> onResult)
        {
            _shopGood.GetShop().RequestState(onResult);
        }
    }

    public class BuyableOfferWrapper : IBuyable
    {
        private readonly RealPurchase _realPurchase;

        public BuyableOfferWrapper(RealPurchase realPurchase)
        {
            _realPurchase = realPurchase;
        }

        public RealPurchase GetRealPurchase()
        {
            return _realPurchase;
        }

        public void CompletePurchase()
        {
        }

        /// <summary>
        /// Offers have no shop to ask, so the callback runs at once with a null response, and
        /// callers must accept null here.
        /// </summary>
        public void RequestServerState(Action<BaseResponse> onResult)
        {
            if (onResult != null)
            {
                onResult(null);
            }
        }
    }

    public class BuyableClanGiftWrapper : BuyableShopGoodWrapper
    {
        private readonly Action<IShopGoodEntity> _onCompleteCallback;

        public BuyableClanGiftWrapper(IShopGoodEntity shopGood, RealPurchase realPurchase, Action<IShopGoodEntity> onComplete)
            : base(shopGood, realPurchase)
        {
            _onCompleteCallback = onComplete;
        }

        /// <summary>
        /// The shop is notified before the caller's callback runs, so the callback sees the shop's
        /// updated state.
        /// </summary>
        public override void CompletePurchase()
        {
            base.CompletePurchase();
            if (_onCompleteCallback != null)
            {
                _onCompleteCallback(_shopGood);
            }
        }
    }

    public class BuyablePresentWrapper : IBuyable
    {
        private readonly RealPurchase _realPurchase;
        private readonly Action _onCompletePurchase;

        public BuyablePresentWrapper(RealPurchase realPurchase, Action onComplete)
        {
            _realPurchase = realPurchase;
            _onCompletePurchase = onComplete;
        }

        public RealPurchase GetRealPurchase()
        {
            return _realPurchase;
        }

        public void CompletePurchase()
        {
            if (_onCompletePurchase != null) {
                _onCompletePurchase();
            }
        }

        /// <summary>
        /// Left empty, so onResult is not invoked for presents.
        /// </summary>
        public void RequestServerState(Action<BaseResponse> onResult)
        {
            
        }
    }
}
