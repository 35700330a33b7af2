/*
 * Represents a shop good that grants a list of rewards and may carry a real-money price. The view
 * type in the extension's View decides the count, the old price, which info dialog opens and
 * whether a relic reward dialog follows purchase. The RealPurchase is built once from the
 * extension and cached. Whether it exists picks the price display, the buy component, whether the
 * purchase is sent through the shop, and a flag in the auto-clicker view data. The nested
 * PurchaseAction sends real purchases to the shop, and for relic cards it listens for the
 * reward-list response to fill a receive dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Checkers;
using Sh.Restrictions;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.Utils.Log;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Collections;
using Sh.UnityUI.Dialogs.Coop;
using Sh.UnityUI.Dialogs.SpellFactories;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Shop.ShopGoods
{
    public class RewardListGoodEntity : BaseShopGoodEntity<RewardListGood, RewardListGoodEntity>, IAutoClickerViewHolder
    {
        /// <summary>
        /// Cache filled by the first GetRealPurchase call, and only when the extension has a real
        /// purchase.
        /// </summary>
        private RealPurchase _purchase;
        
        public RewardListGoodEntity()
        {
        }

        protected override IPurchaseAction CreatePurchaseAction()
        {
            return new PurchaseAction(this);
        }

        public override ShopGoodContentType GetShopGoodType()
        {
            return ShopGoodContentType.RewardList;
        }

        public override int GetCount()
        {
            // With no view the count is 1. Only the SPELL view reads a real amount, taken from the
            // first reward's SpellReward extension; every other view counts as 1.
            RewardListGoodView viewData = GetViewData();
            if (viewData == null)
            {
                return 1;
            }

            switch (viewData.ViewType)
            {
                case RewardListGoodView.Types.ViewType.SPELL:
                    // This needs Rewards to be non-empty and its first entry to be a spell reward.
                    return Rewards[0].GetExtension(SpellReward.Ext).Count;
                case RewardListGoodView.Types.ViewType.RELIC_CARD_VIEW:
                    return 1;
                default:
                    return 1;
            }
        }

        public override bool ContainsResources(ResourceType resourceType)
        {
            return false;
        }

        protected override RewardListGood GetExtension(ShopGood shopGood)
        {
            return shopGood.GetExtension(RewardListGood.Ext);
        }

        public IIconApplier GetIconApplier()
        {
            return new DynamicIconApplier(ShopGoodExtension.Icon);
        }

        /// <summary>
        /// Exposes the extension's reward list directly, with no copy made here.
        /// </summary>
        public IList<Reward> Rewards { get { return ShopGoodExtension.RewardsList; } }
        
        public RewardListGoodView GetViewData()
        {
            return ShopGoodExtension.View;
        }

        public override RealPurchase GetRealPurchase()
        {
            // Null here means the good has no real-money price. The price setters, the buy
            // component choice, the server send and the auto-clicker flag all branch on this null.
            if (ShopGoodExtension.HasRealPurchase == false)
            {
                return null;
            }

            return _purchase ?? (_purchase = new RealPurchase(ShopGoodExtension.RealPurchase));
        }

        protected override void SetPriceToPurchaseButton(BuyShopGoodEntityButton button)
        {
            RealPurchase realPurchase = GetRealPurchase();
            if (realPurchase != null)
            {
                // With a real purchase the button shows that price; otherwise the base class sets
                // its own price.
                button.SetPrice(realPurchase);
            }
            else
            {
                base.SetPriceToPurchaseButton(button);
            }
        }

        public override void PreparePortalPriceView(PortalShopGoodPriceView priceView)
        {
            RealPurchase price = GetRealPurchase();
            if (price == null)
            {
                // Without a real purchase the base class fills the price view.
                base.PreparePortalPriceView(priceView);
                return;
            }
            
            // Only TWO_EQUIPMENT_VIEW can supply an old price, and only when its extension has
            // one. In every other case the view receives null as the old price.
            RealPurchase oldPrice = null;
            RewardListGoodView viewData = GetViewData();
            if (viewData != null)
            {
                switch (viewData.ViewType)
                {
                    case RewardListGoodView.Types.ViewType.TWO_EQUIPMENT_VIEW:
                        RewardListGoodViewTwoEquipmentView extension = viewData.GetExtension(RewardListGoodViewTwoEquipmentView.Ext);
                        oldPrice = extension.HasOldPrice ? new RealPurchase(extension.OldPrice) : null;
                        break;
                }
            }

            priceView.SetPrice(price, oldPrice);
        }

        protected override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
        {
            RewardListGoodView viewData = GetViewData();
            if (viewData == null)
            {
                return base.ShowDefaultPurchaseInfo();
            }

            // Each view type opens its own dialog. CARDS_PACK uses the base dialog on purpose, and
            // unknown types log an error and then fall back to the base dialog.
            switch (viewData.ViewType)
            {
                case RewardListGoodView.Types.ViewType.TWO_EQUIPMENT_VIEW:
                    return ShowEquipmentViewsDialog();
                case RewardListGoodView.Types.ViewType.SPELL:
                    return ShowSpellDialog();
                case RewardListGoodView.Types.ViewType.COLLECTORS_PASS:
                    return ShowCollectorPathDialog();
                case RewardListGoodView.Types.ViewType.CARDS_PACK:
                    return base.ShowDefaultPurchaseInfo();
                case RewardListGoodView.Types.ViewType.AUTO_CLICKER_VIEW:
                    return ShowAutoclickerPurchaseDialog();
                case RewardListGoodView.Types.ViewType.RELIC_CARD_VIEW:
                    return ShowRelicPurchaseDialog();
                case RewardListGoodView.Types.ViewType.ETHER_MODIFIER_VIEW:
                    return ShowEtherMultiplierDialog();
                default:
                    Logger.ErrorFormat("RewardListGoodEntity.ShowDefaultPurchaseInfo unknown viewType {0}", viewData.ViewType);
                    return base.ShowDefaultPurchaseInfo();
            }
        }

        private RewardListEquipmentViewsPurchaseDialog ShowEquipmentViewsDialog()
        {
            RewardListEquipmentViewsPurchaseDialog dialog = Main.Instance.GuiManager.ShowDialog<RewardListEquipmentViewsPurchaseDialog>();
            dialog.SetShopGood(this, GetViewData().GetExtension(RewardListGoodViewTwoEquipmentView.Ext));
            return dialog;
        }

        private IPurchaseInfoDialog ShowSpellDialog()
        {
            SpellReward spellReward = Rewards[0].GetExtension(SpellReward.Ext);
            ISpellProvider spell = DataHelper.Spells.GetSpellProvider(spellReward.SpellId);
            // If there is no spell provider for the reward's spell id, no tooltip is shown and
            // null is returned.
            if (spell == null)
            {
                return null;
            }

            SpellFactoryInfoTooltip spellInfoTooltip = null;
            // The tooltip is only created inside the callback on the active dialog, and it is
            // centred over that dialog's RectTransform. If the callback has not run by the time
            // this call returns, null is returned.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<BaseDialog>(baseDialog =>
            {
                spellInfoTooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryInfoTooltip>(baseDialog, Vector3.zero);
                spellInfoTooltip.InitForPurchase(
                    spell.GetPurchaseDescriptionLid(),
                    spell.GetIcon(),
                    spell.GetNameLid(),
                    spell.GetAbilityId(),
                    spell.GetTotalSpellsCount(),
                    spellReward.Count,
                    spell.GetGrade());
                spellInfoTooltip.ShowInCenter(baseDialog.GetComponent<RectTransform>());
            });
            return spellInfoTooltip;
        }

        private RandomResourcesInfoDialog ShowEtherMultiplierDialog()
        {
            RandomResourcesInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();
            EtherModifierReward etherModifierReward = Rewards[0].GetExtension(EtherModifierReward.Ext);
            EtherModifier etherModifier = DataHelper.Coop.GetEtherModifier(etherModifierReward.EtherModifierId);
            // The multiplier percent comes from the coop ether modifier that the first reward
            // refers to. The method needs that reward to be an EtherModifierReward.
            dialog.Init(new EtherMultiplierInfoProvider(etherModifier.MultiplierPercent, 1));
            dialog.ShowPurchaseButton();
            return dialog;
        }

        private CollectorPassDialog ShowCollectorPathDialog()
        {
            CollectorPassDialog dialog = Main.Instance.GuiManager.ShowDialog<CollectorPassDialog>();
            dialog.Init(this);
            return dialog;
        }

        private RandomResourcesInfoDialog ShowRelicPurchaseDialog()
        {
            // The bottom panel shows the name and class icon of the relic's constellation. The
            // dialog's own purchase button is handed to the panel through SetCustomButton. The
            // panel is then set as custom content without the default gradient.
            RandomResourcesInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();
            RelicCardReward relicCardReward = Rewards[0].GetExtension(RelicCardReward.Ext);
            CustomBottomRelicContent bottomContent = Main.Instance.GuiFactory.CreateGui<CustomBottomRelicContent>();
            Constellation constellation = DataHelper.Heroes.GetConstellationByItemId(relicCardReward.RelicId);
            SimpleIconApplier iconApplier = new SimpleIconApplier(Main.Instance.SpriteStorages.CollectionHowToGetIcons.GetSprite(constellation.ClassIconId));
            bottomContent.Init(Localization.Get(constellation.Name), iconApplier, null);
            bottomContent.SetCustomButton(dialog.GetPurchaseButton().transform);
            dialog.Init(new RelicRewardInfoProvider(relicCardReward.RelicId, relicCardReward.Count, true, 1));
            dialog.SetCustomContentWithoutDefaultGradient(bottomContent.transform);
            return dialog;
        }
        
        private AutoClickerPortalPurchaseInfoDialog ShowAutoclickerPurchaseDialog()
        {
            AutoClickerPortalPurchaseInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<AutoClickerPortalPurchaseInfoDialog>();
            dialog.Init(GetAutoClickerViewData());
            return dialog;
        }

        public RestrictionsResult<string> CheckRestrictions()
        {
            if (VisibilityRestrictions == null)
            {
                // Null means no visibility restrictions are configured. Otherwise the result of
                // checking them in the simple context is returned.
                return null;
            }

            return VisibilityRestrictions.CheckOrGetNotCompletedDescriptions(Restrictions.Context.RestrictionContext.Simple);
        }

        protected override System.Type GetTypeOfBuyComponent()
        {
            RealPurchase purchase = GetRealPurchase();
            // Goods without a real-money price use BuyRandomEquipmentComponentWrapper; priced
            // goods use the base component type.
            return purchase == null ? typeof(BuyRandomEquipmentComponentWrapper) : base.GetTypeOfBuyComponent();
        }

        /// <summary>
        /// Purchase flow for this good. The server step only acts when there is a real purchase,
        /// and the post-purchase step only acts for the relic card view.
        /// </summary>
        private class PurchaseAction : Sh.PurchaseAction
        {
            private readonly RewardListGoodEntity _shopGood;
            private CoopReceiveFragmentsDialog _receiveDialog;
            
            public PurchaseAction(RewardListGoodEntity shopGood)
            {
                _shopGood = shopGood;
            }

            public override void SendPurchaseToServer()
            {
                RealPurchase purchase = _shopGood.GetRealPurchase();
                // Without a real purchase nothing is sent from here. The second GetRealPurchase
                // call returns the cached instance.
                if (purchase != null)
                {
                    _shopGood.GetShop().ProcessRealPurchaseGood(_shopGood, _shopGood.GetRealPurchase());
                }
            }

            public override void ApplyChangesAfterPurchase()
            {
                RewardListGoodView viewData = _shopGood.GetViewData();
                if (viewData != null && viewData.ViewType == RewardListGoodView.Types.ViewType.RELIC_CARD_VIEW)
                {
                    // Shows the receive dialog with a throbber straight away, then waits on the
                    // static reward-list event to fill it in.
                    _receiveDialog = Main.Instance.GuiManager.ShowDialog<CoopReceiveFragmentsDialog>();
                    _receiveDialog.ShowThrobber();
                    RandomRewardCommand.OnRewardListResponse += OnRandomRewardGoodResponse;
                }
            }

            private void OnRandomRewardGoodResponse(ReadOnlyCollection<Reward> rewards)
            {
                // Unsubscribing first means one subscription handles exactly one response.
                RandomRewardCommand.OnRewardListResponse -= OnRandomRewardGoodResponse;
                if (_receiveDialog != null)
                {
                    // Relic rewards are stacked first, then passed through CorrectRewards, and the
                    // result is what the dialog shows.
                    _receiveDialog.Init(RewardsManager.CorrectRewards(RewardsManager.StackRelicRewards(rewards)));
                    _receiveDialog.StartAnimation();
                }
            }
        }
        public IAutoClickerGoodViewData GetAutoClickerViewData()
        {
            // Expects the first reward to carry an AutoClickerReward extension. The view extension
            // is null when there is no view, and the last argument is true when the good has no
            // real-money price.
            var autoClickerReward = Rewards[0].GetExtension(AutoClickerReward.Ext);
            var viewData = GetViewData();
            var gameAutoClickerViewData = viewData != null ? viewData.GetExtension(RewardListGoodViewAutoClicker.Ext) : null;
            return new AutoClickerViewDataFromReward(autoClickerReward, gameAutoClickerViewData, GetRealPurchase() == null);
        }
    }
}
