/*
 * Turns a chest record into a shop good that may look like an animal and may carry a per-group A/B
 * price. GetPrice checks the player's A/B group on each call. When that group has an entry, it
 * returns the group's price instead of the base one, so checks, the buy button and the server
 * command all see that price. A purchase always goes through an info dialog, either an animal one
 * or a chest contents one. The nested PurchaseAction sends the buy command, adds one stored chest,
 * and either sends an open command or shows a message. Two helpers swap the shared
 * PurchaseStrategy to the shop's simple strategy for one purchase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Restrictions;
using Sh.Rewards;
using Sh.Settings;
using Sh.ServerInteraction;
using Sh.Storage;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using static Sh.UnityUI.ShopGoodCommon;
using Sh.Utils.Log;

namespace Sh
{
    public class ChestGoodEntity : BaseShopGoodEntity<ChestGood, ChestGoodEntity>, IAnimalGoodEntity, IMiscGoodEntity
    {
        private Chest _chest;
        private ResourcesCollection _abTestPrice;
        /// <summary>
        /// Starts at int.MinValue so that the first RefreshPrice computes the price, unless the
        /// group state itself is int.MinValue.
        /// </summary>
        private int _lastPlayerAbTestingGroup = int.MinValue;

        private void RefreshPrice()
        {
            int playerGroup = Main.Instance.Session.ABTesting.ChestPrices.GetState();
            // Same group as on the last call, so the cached _abTestPrice, possibly null, still
            // holds.
            if (playerGroup == _lastPlayerAbTestingGroup)
            {
                return;
            }

            _lastPlayerAbTestingGroup = playerGroup;
            ChestGood extension = ShopGood.GetExtension(ChestGood.Ext);
            // Example: in group 2, an entry whose ClientValue is 2 supplies the price. In group 3
            // with no matching entry, _abTestPrice becomes null and GetPrice falls back to the
            // base price.
            ChestGood.Types.PriceForABTest testGroupPrice = extension.AbTestPricesList.FirstOrDefault(test => test.ClientValue == playerGroup);
            _abTestPrice = testGroupPrice != null ? ResourcesCollection.CreateFromData(testGroupPrice.Price) : null;
        }

        public override ResourcesCollection GetPrice()
        {
            RefreshPrice();
            return _abTestPrice ?? base.GetPrice();
        }

        protected override IPurchaseAction CreatePurchaseAction()
        {
            return new PurchaseAction(this);
        }

        protected override ChestGood GetExtension(ShopGood shopGood)
        {
            return shopGood.GetExtension(ChestGood.Ext);
        }

        protected override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
        {
            // Both branches return a dialog, so TryPurchaseWithResult never buys at once. An
            // animal look picks the animal dialog.
            if (GetAnimalShopGoodView() != null)
            {
                AnimalPurchaseInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<AnimalPurchaseInfoDialog>();
                dialog.Init(this);
                return dialog;
            }
            else
            {
                ChestContentInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<ChestContentInfoDialog>();
                dialog.Init(this);
                return dialog;
            }
        }

        public void TryProcessPurchaseWithSimpleStrategy()
        {
            // The simple strategy stays in place while the dialog is open, so the buy component's
            // purchase uses it. Closing the dialog builds a fresh regular strategy from the shop.
            PurchaseStrategy = GetShop().CreateSimpleStrategy();
            ChestContentInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<ChestContentInfoDialog>();
            dialog.Init(this);
            TryAddBuyComponentToPurchaseInfo(dialog);
            dialog.AddCloseCallback(() =>
            {
                PurchaseStrategy = GetShop().CreatePurchaseStrategy(ShopGood);
            });
        }

        public bool TryCompletePurchaseWithSimpleStrategy()
        {
            // Swapped only around this one TryCompletePurchase call; the regular strategy is
            // recreated afterwards whatever the result.
            PurchaseStrategy = GetShop().CreateSimpleStrategy();
            bool success = TryCompletePurchase();
            PurchaseStrategy = GetShop().CreatePurchaseStrategy(ShopGood);
            return success;
        }

        public override ShopGoodContentType GetShopGoodType()
        {
            // Only the ANIMAL_VIEW look makes the good Misc. Any other look, or no look, makes it
            // a Chest, which also decides the base HasOwnInfoButtonHandler.
            if (ShopGoodExtension.LooksLike != null)
            {
                switch (ShopGoodExtension.LooksLike.Type)
                {
                    case ShopGoodView.Types.Type.ANIMAL_VIEW:
                        return ShopGoodContentType.Misc;
                    default:
                        return ShopGoodContentType.Chest;
                }
            }
            else
            {
                return ShopGoodContentType.Chest;
            }
        }

        public override int GetCount()
        {
            return 1;
        }

        public override bool ContainsResources(ResourceType resourceType)
        {
            return ChestContentInfoDialogLogic.ChestContainsResourceType(GetChest(), resourceType);
        }

        public Chest GetChest()
        {
            // Cached after the first non-null lookup; a null result is looked up again on the next
            // call.
            return _chest ?? (_chest = DataHelper.Chests.GetChest(ShopGoodExtension.ChestId));
        }

        public override bool HasInfoButton()
        {
            return false;
        }

        public string GetLocalizedName()
        {
            Animal animal = GetAnimal();
            return animal != null ? Localization.Get(animal.Name) : string.Empty;
        }

        public string GetIconName()
        {
            Animal animal = GetAnimal();
            return animal != null ? animal.Icon : string.Empty;
        }

        public BackgroundStateView GetBackgroundState()
        {
            return ShopManager.DiamondPurchaseInProgress ? BackgroundStateView.Disabled : BackgroundStateView.Default;
        }

        public IEnumerable<IShopGoodBonusViewState> GetBonusViewStates()
        {
            return null;
        }

        public RealPurchase GetPurchase()
        {
            return null;
        }

        public string PurchaseHeaderLid()
        {
            AnimalShopGoodView view = GetAnimalShopGoodView();
            return view != null ? view.PurchaseHeaderLid : string.Empty;
        }

        public string PurchaseDescriptionLid()
        {
            AnimalShopGoodView view = GetAnimalShopGoodView();
            return view != null ? view.PurchaseDescriptionLid : string.Empty;
        }

        public string PurchaseButtonLid()
        {
            AnimalShopGoodView view = GetAnimalShopGoodView();
            return view != null ? view.PurchaseButtonLid : string.Empty;
        }

        public RestrictionsResult<string> CheckRestrictions()
        {
            return null;
        }

        public Animal GetAnimal()
        {
            // An animal is found only when the look is ANIMAL_VIEW and carries an AnimalGoodView
            // extension. Otherwise this returns null, and the name, icon and Lid getters fall back
            // to empty strings.
            if (ShopGoodExtension.LooksLike != null && ShopGoodExtension.LooksLike.Type == ShopGoodView.Types.Type.ANIMAL_VIEW)
            {
                AnimalGoodView animalView = ShopGoodExtension.LooksLike.GetExtension(AnimalGoodView.Ext);
                return animalView != null ? DataHelper.Animals.GetById(animalView.AnimalId) : null;
            }

            return null;
        }

        private AnimalShopGoodView GetAnimalShopGoodView()
        {
            Animal animal = GetAnimal();
            return animal != null ? animal.ShopView : null;
        }

        public bool IsBuyMoreButtonEnabled()
        {
            // Always enabled in a NormalShop; in other shops the extension's EnableBuyMoreButton
            // flag decides.
            return GetShop() is NormalShop || ShopGoodExtension.EnableBuyMoreButton;
        }

        private class PurchaseAction : Sh.PurchaseAction
        {
            private readonly ChestGoodEntity _shopGood;

            public PurchaseAction(ChestGoodEntity shopGood)
            {
                _shopGood = shopGood;
            }

            public override void SendPurchaseToServer()
            {
                // Sends whatever GetPrice returns at send time, so an A/B group price reaches the
                // server in place of the base price.
                BuyChestCommand.Send(_shopGood.ShopGood, _shopGood.GetPrice().ToData());
            }

            public override void ApplyChangesAfterPurchase()
            {
                // Adds one chest per purchase, matching GetCount.
                StoredChest storedChestCandidate = StoredItemFactory.CreateChestCandidate(_shopGood.GetChest(), 1);
                Logger.LogFormat("[STORAGE_OPERATION] ADD (applayChangesAfterPurchase) chest good item {0}, index {1}", storedChestCandidate.GetItemId(), storedChestCandidate.Index);
                Game.Instance.Location.Storage.Add(storedChestCandidate);
            }

            public override void NotifyAboutPurchase()
            {
                // With OpenImmediately set, the open command is sent instead of the purchased
                // message.
                if (_shopGood.ShopGoodExtension.OpenImmediately)
                {
                    OpenChestCommand.Send(_shopGood);
                }
                else
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Chest.Purchased"));
                }
            }
        }
    }
}
