/*
 * Links a shop good to its purchase button and its owning dialog. Awake finds the
 * IPurchaseInfoDialog on this object or a parent, and subscribes to the tourney shop's replacement
 * event. SetShopGoodEntity stores the good and adds extra listeners for festival-shop and
 * reward-list goods, which OnDestroy removes. Clicks go through TryCompletePurchase: expired goods
 * get a message, otherwise the purchase result goes to OnPurchase, whose default closes the owner
 * dialog.
 */
using System.Collections.ObjectModel;
using UnityEngine;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public class BuyShopGoodEntityComponent : MonoBehaviour
    {
        protected IPurchaseInfoDialog Owner;
        protected BuyShopGoodEntityButton PurchaseButton;
        protected BaseShopGoodEntity ShopGoodEntity;

        private IFestivalShop _festivalShop;
        
        protected void Awake()
        {
            // Looks on this object first, then on its ancestors. A missing owner only logs a
            // warning, and later calls that would hide it are skipped.
            Owner = GetComponent<IPurchaseInfoDialog>() ?? GetComponentInParent<IPurchaseInfoDialog>();
            
            if (Owner == null)
            {
                Logger.Warning("[BuyShopGoodEntityComponent]: Owner not found in parent!");
            }

            ShopManager.GetShop<TourneyShop>().Events.OnReplaceBegin += OnReplaced;
        }

        protected void OnDestroy()
        {
            ShopManager.GetShop<TourneyShop>().Events.OnReplaceBegin -= OnReplaced;
            
            if (_festivalShop != null) {
                _festivalShop.OnChanged.Remove(RefreshButton);
            }
            
            // Mirrors the subscription rule in SetShopGoodEntity, so only reward-list goods
            // unsubscribe here.
            if (ShopGoodEntity != null && ShopGoodEntity.GetShopGoodType() == ShopGoodContentType.RewardList)
            {
                RandomRewardCommand.OnRewardListResponse -= OnRewardListResponse;
            }
        }

        private void OnReplaced(IShopGoodEntity shopGood)
        {
            // Only a replacement of this exact good, matched by integer id, matters. It is treated
            // as a failed purchase, which still closes the owner.
            if (ShopGoodEntity == null || shopGood == null ||
                ShopGoodEntity.GetId().AsInt() != shopGood.GetId().AsInt())
            {
                return;
            }

            OnPurchase(false);
        }

        public void SetShopGoodEntity(BaseShopGoodEntity shopGoodEntity)
        {
            ShopGoodEntity = shopGoodEntity;

            if (ShopGoodEntity.GetShop() is FestivalShop) {
                _festivalShop = ShopGoodEntity.GetShop() as IFestivalShop;
                if (_festivalShop != null) {
                    _festivalShop.OnChanged.Add(RefreshButton);
                }
            }
            
            if (ShopGoodEntity.GetShopGoodType() == ShopGoodContentType.RewardList)
            {   
                RandomRewardCommand.OnRewardListResponse += OnRewardListResponse;
            }
        }

        private void OnRewardListResponse(ReadOnlyCollection<Reward> rewards)
        {
            if (Owner != null)
            {
                Owner.HideOnPurchase();
            }
        }

        /// <summary>
        /// Greys out the button once the good's purchase window has expired; nothing in this class
        /// restores it.
        /// </summary>
        private void RefreshButton()
        {
            if (ShopGoodEntity.PurchaseExpired() && PurchaseButton != null) {
                Desaturation.SetDesaturated(PurchaseButton.gameObject, true);
            }
        }

        public void SetHandlerToPurchaseButton(BuyShopGoodEntityButton button)
        {
            if (button != null)
            {
                // SetHandler replaces earlier listeners, so rebinding a button leaves only this
                // component's purchase handler.
                button.SetHandler(TryCompletePurchase);
                PurchaseButton = button;
                RefreshButton();
            }
        }

        private bool PerformCompletePurchase()
        {
            return ShopGoodEntity != null && ShopGoodEntity.TryCompletePurchase();
        }

        private void TryCompletePurchase()
        {
            if (ShopGoodEntity.PurchaseExpired())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CommanderPath.EventComplete"));
                return;
            }
            
            OnPurchase(PerformCompletePurchase());
        }

        /// <summary>
        /// Subclasses can override this to react to success or failure; the base closes the owner
        /// in either case.
        /// </summary>
        protected virtual void OnPurchase(bool purchaseComplete)
        {
            if (Owner != null)
            {
                Owner.HideOnPurchase();
            }
        }
    }
}
