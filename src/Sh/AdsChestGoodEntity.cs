/*
 * Presents an ad-driven chest as a shop good. The player watches rewarded videos for one
 * advertising id, and after enough watches the chest can be claimed. That id, taken from the
 * good's settings extension, keys every lookup: the static reward settings (main reward, required
 * watch count, per-watch resource) and the session's video manager (watch progress, cooldown,
 * availability). State and IsNewGood combine both sources, and claimability takes priority over
 * the manager's own state. The generic purchase action does nothing; the chest is granted through
 * OpenChest.
 */
namespace Sh
{
    using System;
    using Sh.Ad;
    using Sh.Settings;
    using static Sh.Settings.Advertising.Types;
    using static Sh.Settings.Resources.Types;
    using Sh.ServerInteraction;
    using Sh.UnityUI;
    using Sh.UnityUI.Dialogs.Chests;
    using Sh.UnityUI.GuiSystem;
    using static Sh.UnityUI.ShopGoodCommon;

    public class AdsChestGoodEntity : BaseShopGoodEntity<AdsChestGood, AdsChestGoodEntity>
    {
        /// <summary>
        /// UI-facing state built in State: four values mirror video manager states, and
        /// CanClaimChest overrides them once enough videos were watched.
        /// </summary>
        public enum AdsChestState 
        { 
            UnderCooldown, 
            CanWatch, 
            CanClaimChest, 
            WaitingServer, 
            NotAvailable
        }

        /// <summary>
        /// Cached chest; stays null until a main reward with a chest is found, so the lookup
        /// repeats on each access until then.
        /// </summary>
        private Chest _chest;
        
        public AdsChestGoodEntity()
        {
        }

        public Chest Chest
        {
            get
            {
                // Resolves the chest from the first entry of the main reward list, read as a
                // ChestReward extension; any further entries are ignored.
                if (_chest == null)
                {
                    MainReward mainReward = AdvertisingVideoManager.GetMainRewards(ShopGoodExtension.AdvertisingId);
                    if (mainReward != null && !mainReward.RewardsNullOrEmpty)
                    {
                        int chestId = mainReward.RewardsList[0].GetExtension(ChestReward.Ext).ChestId;
                        _chest = DataHelper.Chests.GetChest(chestId);
                    }
                }

                return _chest;
            }
        }

        public int WatchedCount
        {
            get
            {
                AdsEntry adsEntry = Main.Instance.Session.AdVideoManager.GetAdsEntry(ShopGoodExtension.AdvertisingId);
                // No entry in the session yet means no videos watched, so 0.
                return adsEntry != null ? adsEntry.MainRewardWatchCount : 0;
            }
        }

        public int MaxWatchCount
        {
            get
            {
                MainReward mainReward = AdvertisingVideoManager.GetMainRewards(ShopGoodExtension.AdvertisingId);
                return mainReward != null ? mainReward.WatchCount : 0;
            }
        }

        private bool CanOpenChest()
        {
            // Example: 3 required watches and 3 recorded gives true. If no main reward is
            // configured, both counts are 0 and this is also true.
            return WatchedCount >= MaxWatchCount;
        }

        public string GetPlacementId() 
        {
            Settings.Advertising advertising = DataHelper.Advertising.GetAdvertisingById(ShopGoodExtension.AdvertisingId);
            // Null when no advertising settings exist for the id.
            return advertising != null ? advertising.Placement : null;
        }

        public int CooldownLeftTime
        {
            get
            {
                return Main.Instance.Session.AdVideoManager.GetCooldownTime(ShopGoodExtension.AdvertisingId);
            }
        }

        public int AdvertisingId => ShopGoodExtension.AdvertisingId;
        
        public AdsChestState State
        {
            get
            {
                // Checked first so a completed watch series shows as claimable even while the
                // manager reports cooldown or waiting.
                if (CanOpenChest())
                {
                    return AdsChestState.CanClaimChest;
                }

                switch (Main.Instance.Session.AdVideoManager.GetAdvertisingState(ShopGoodExtension.AdvertisingId))
                {
                    case AdvertisingVideoManager.State.Available:
                        return AdsChestState.CanWatch;
                    case AdvertisingVideoManager.State.Cooldown:
                        return AdsChestState.UnderCooldown;
                    case AdvertisingVideoManager.State.WaitingServer:
                        return AdsChestState.WaitingServer;
                    case AdvertisingVideoManager.State.NoVideoAds:
                        return AdsChestState.NotAvailable;
                    default:
                        // Any manager state without a case here throws, so a new manager state
                        // needs its own mapping.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public ResourcesCollection GetWatchingReward()
        {
            ResourceValue resourceValue = AdvertisingVideoManager.GetResourceAsReward(ShopGoodExtension.AdvertisingId);
            // Per-watch resource reward as a one-entry collection, or an empty collection when
            // none is set.
            return resourceValue != null ? new ResourcesCollection(resourceValue.Type, resourceValue.Value) : ResourcesCollection.CreateEmpty();
        }

        public override ShopGoodContentType GetShopGoodType()
        {
            return ShopGoodContentType.AdsChest;
        }

        public override int GetCount() 
        {
            return 1;
        }

        public override bool ContainsResources(ResourceType resourceType)
        {
            return false;
        }

        protected override IPurchaseAction CreatePurchaseAction()
        {
            return new PurchaseAction(this);
        }

        protected override AdsChestGood GetExtension(global::Sh.Settings.ShopGood shopGood)
        {
            return shopGood.GetExtension(AdsChestGood.Ext);
        }

        public override bool HasInfoButton()
        {
            return false;
        }

        protected override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
        {
            AdsChestContentInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<AdsChestContentInfoDialog>();
            dialog.Init(this);
            return dialog;
        }

        public override bool IsNewGood()
        {
            // Hidden goods are never flagged new; otherwise a claimable chest or an available
            // video marks the good as new.
            if (!IsVisibleGood())
            {
                return false;
            }

            if (CanOpenChest())
            {
                return true;
            }

            return Main.Instance.Session.AdVideoManager.GetAdvertisingState(ShopGoodExtension.AdvertisingId) == AdvertisingVideoManager.State.Available;
        }

        public void OpenChest()
        {
            // Reports the claim to the server first, then grants the chest locally and opens it at
            // once under the given label.
            AdVideoCommands.SendApplyMainRewards(AdvertisingId);
            RewardsManager.GiveChestAndOpenImmediately(Chest.Id, "Open AdsChest");
        }

        /// <summary>
        /// Every purchase step is empty, so the generic buy flow changes nothing for this good;
        /// claiming goes through OpenChest.
        /// </summary>
        private class PurchaseAction : global::Sh.PurchaseAction
        {
            public PurchaseAction(AdsChestGoodEntity shopGood)
            {
            }

            public override void SendPurchaseToServer()
            {
            }

            public override void ApplyChangesAfterPurchase()
            {
            }

            public override void NotifyAboutPurchase()
            {
            }
        }
    }
}
