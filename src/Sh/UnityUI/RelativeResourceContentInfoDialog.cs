/*
 * Offers three diamond-priced packs that top up one resource by ten percent, by half, or to full
 * storage capacity, and applies a bought pack to the local resource and diamond counts. Each
 * ChestPack works out its amount, its price and whether it can be bought from the current and
 * maximum counts. UpdateView recomputes these whenever the dialog's resource changes. Init fills
 * the packs on every call but creates the progress bar and subscribes to resource changes only on
 * the first call; OnDestroy removes that subscription. Clicking a pack that can't be bought shows
 * a storage-capacity message instead of buying.
 */
using System;
using JetBrains.Annotations;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public class RelativeResourceContentInfoDialog : BaseDialog
    {
        /// <summary>
        /// The struct is serialized so each pack's widgets can be assigned in the inspector; the
        /// rest of its state is set by Init and UpdateView.
        /// </summary>
        [Serializable]
        private struct ChestPack
        {
            public Text TitleText;
            public Text ResourcesCount;
            public Image ResourceImage;
            public Image ButtonImage;
            public PriceView PriceButton;
            private ResourceType _type;
            /// <summary>
            /// Says whether the pack can be bought now; when false, the click handlers show the
            /// capacity message.
            /// </summary>
            public bool IsActive { get; private set; }
            public RelativeResourceGood.Types.Percentage Percent { get; private set; }
            public int ResourcesCountToAdd { get; private set; }

            public void Init(ResourceType type, RelativeResourceGood.Types.Percentage percentage)
            {
                _type = type;
                Percent = percentage;
                ResourceImage.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(type);
                UpdateView();
            }

            public void UpdateView()
            {
                ResourcesCountToAdd = 0;
                float percentValue = GetPercentValue(Percent);

                // FULL has its own title; the other levels show a whole percent, so HALF gives 0.5
                // × 100 = 50.
                TitleText.text = Percent == RelativeResourceGood.Types.Percentage.FULL
                                     ? Localization.Get("LID.ResourceChest.PercentsFull")
                                     : Localization.Get("LID.ResourceChest.Percents", (int) (percentValue * 100f));

                int resourceCount = Game.Instance.Location.OurResources.Current.Opt(_type);
                int resourceMax = Game.Instance.Location.OurResources.Max.Opt(_type);

                // FULL fills the gap up to capacity, while the other packs add a share of
                // capacity. With max 1000 and current 950, FULL gives 50, TEN gives 100 and HALF
                // gives 500.
                ResourcesCountToAdd = Percent == RelativeResourceGood.Types.Percentage.FULL
                                          ? (resourceMax - resourceCount)
                                          : (int) (resourceMax*percentValue);

                ResourcesCount.text = string.Format("<color=#fffc35ff>{0}</color>", StringUtils.FormatInt(ResourcesCountToAdd));

                // When there is nothing to add, the price is zero diamonds and MoneyUtils is not
                // called.
                int diamondsCount = 0;
                if (ResourcesCountToAdd > 0)
                {
                    diamondsCount = MoneyUtils.GetDiamondsToBuyResources(_type, ResourcesCountToAdd,
                                                                         Main.Instance.Session.Owner.ThroneRoomGrade);
                }

                PriceButton.Init(ResourceType.DIAMOND, diamondsCount);

                // A share pack is active only if the result fits within capacity, and FULL only if
                // there is a gap to fill. With max 1000 and current 950, TEN (1050) and HALF
                // (1450) are inactive while FULL (50) is active. When current equals max, all
                // three are inactive.
                IsActive = Percent == RelativeResourceGood.Types.Percentage.FULL
                               ? (ResourcesCountToAdd > 0)
                               : ResourcesCountToAdd + resourceCount <= resourceMax;
                // Inactive packs get the desaturated material.
                ButtonImage.material = IsActive
                                           ? Main.Instance.MaterialsCollection.DefaultUIMaterial
                                           : Main.Instance.MaterialsCollection.DesaturateMaterial;
            }

            private static float GetPercentValue(RelativeResourceGood.Types.Percentage percentage)
            {
                switch (percentage)
                {
                    case RelativeResourceGood.Types.Percentage.TEN:
                    {
                        return 0.1f;
                    }
                    case RelativeResourceGood.Types.Percentage.HALF:
                    {
                        return 0.5f;
                    }
                    case RelativeResourceGood.Types.Percentage.FULL:
                    {
                        return 1f;
                    }
                }
                // Any other value maps to 0, which gives a 0 percent title and nothing to add.
                return 0f;
            }
        }

        [SerializeField] private Image _chestIcon;
        [SerializeField] private ChestPack _smallChestPacks;
        [SerializeField] private ChestPack _middleChestPacks;
        [SerializeField] private ChestPack _largeChestPacks;
        [SerializeField] private RectTransform _resourcesContainer;

        private ResourceProgressBar _progressBar;
        private RelativeResourceGoodEntity _resourceGoodEntity;
        private RelativeResourceGood _resourceShopGood;
        /// <summary>
        /// Guards the one-time progress bar creation and subscription, and tells OnDestroy whether
        /// to unsubscribe.
        /// </summary>
        private bool _isInited;

        [UsedImplicitly]
        public RelativeResourceContentInfoDialog()
        {
        }

        public void Init(RelativeResourceGoodEntity entity, RelativeResourceGood resourceGood)
        {
            _resourceGoodEntity = entity;
            _resourceShopGood = resourceGood;
            _chestIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(resourceGood.Icon);

            _smallChestPacks.Init(resourceGood.ResourceType, RelativeResourceGood.Types.Percentage.TEN);
            _middleChestPacks.Init(resourceGood.ResourceType, RelativeResourceGood.Types.Percentage.HALF);
            _largeChestPacks.Init(resourceGood.ResourceType, RelativeResourceGood.Types.Percentage.FULL);

            // Repeated Init calls, such as the one after a purchase that leaves room in storage,
            // reuse the existing bar and subscription.
            if (!_isInited)
            {
                ResourceProgressBar resourceProgressBarPrefab = Game.Instance.GetMainScreen().GetProgressBar(resourceGood.ResourceType);
                // Because worldPositionStays is true, the copy keeps its world position when it is
                // placed under the container.
                _progressBar = Instantiate(resourceProgressBarPrefab, _resourcesContainer, true);
                int resourcesCurrent = Game.Instance.Location.OurResources.Current.Opt(_resourceShopGood.ResourceType);
                int resourcesMax = Game.Instance.Location.OurResources.Max.Opt(_resourceShopGood.ResourceType);
                _progressBar.SetProgress(resourcesMax, resourcesCurrent);
                Game.Instance.Location.OurResources.OnResourceChanged += OnResourceChangedHandler;
            }

            _isInited = true;
        }

        private void ShowInsufficientCapacityMessage()
        {
            Room room = DataHelperShop.GetStorageRoomByResource(_resourceShopGood.ResourceType);
            // If no storage room is found for the resource, the message gets an empty room name.
            string roomLoc = room == null ? string.Empty : Localization.Get(room.Name);

            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ResourceChest.InsufficientStorageCapacity", roomLoc));
        }

        public void OnSmallPackClick()
        {
            if (!_smallChestPacks.IsActive)
            {
                ShowInsufficientCapacityMessage();
                return;
            }

            OnRecourcesBuyed(_smallChestPacks);
        }

        public void OnMiddlePackClien()
        {
            if (!_middleChestPacks.IsActive)
            {
                ShowInsufficientCapacityMessage();
                return;
            }

            OnRecourcesBuyed(_middleChestPacks);
        }

        public void OnLargePackClick()
        {
            if (!_largeChestPacks.IsActive)
            {
                ShowInsufficientCapacityMessage();
                return;
            }

            OnRecourcesBuyed(_largeChestPacks);
        }

        private void OnRecourcesBuyed(ChestPack chestPack)
        {
            // A zero amount is logged and closes the dialog without buying anything.
            if (chestPack.ResourcesCountToAdd == 0)
            {
                Logger.Error("Trying buy 0 resource");
                Hide();
                return;
            }

            // The counts are read before the purchase, so the capacity check below sees the state
            // from before this pack was bought.
            int resourcesCurrent = Game.Instance.Location.OurResources.Current.Opt(_resourceShopGood.ResourceType);
            int resourcesMax = Game.Instance.Location.OurResources.Max.Opt(_resourceShopGood.ResourceType);

            // If the purchase is refused, nothing changes locally.
            if (!_resourceGoodEntity.TryCompletePurchase(chestPack.Percent, chestPack.ResourcesCountToAdd))
            {
                return;
            }

            // After a successful purchase the resource is added, and the diamond price is computed
            // from the same inputs as the pack's shown price and then deducted.
            Game.Instance.Location.OurResources.DeltaResources(_resourceShopGood.ResourceType, chestPack.ResourcesCountToAdd);

            int diamondsCost = MoneyUtils.GetDiamondsToBuyResources(_resourceShopGood.ResourceType, chestPack.ResourcesCountToAdd,
                                                                    Main.Instance.Session.Owner.ThroneRoomGrade);

            Game.Instance.Location.OurResources.DeltaResources(ResourceType.DIAMOND, -diamondsCost);

            // Reaching capacity closes the dialog and flies the icons to the main screen's
            // grandparent object. For example, current 950 with FULL adding 50 reaches 1000 and
            // closes. Otherwise the icons fly within this dialog, which stays open and is refilled
            // through Init.
            if (resourcesCurrent + chestPack.ResourcesCountToAdd >= resourcesMax)
            {
                CollectedResourcesFlight.Start(chestPack.ButtonImage.gameObject, _resourceShopGood.ResourceType, chestPack.ResourcesCountToAdd,
                                               Game.Instance.GetMainScreen().transform.parent.parent.gameObject);
                Hide();
            }
            else
            {
                CollectedResourcesFlight.Start(chestPack.ButtonImage.gameObject, _resourceShopGood.ResourceType, chestPack.ResourcesCountToAdd, gameObject);
                Init(_resourceGoodEntity, _resourceShopGood);
            }

            _smallChestPacks.UpdateView();
            _middleChestPacks.UpdateView();
            _largeChestPacks.UpdateView();
        }

        private void OnResourceChangedHandler(ResourceType resource)
        {
            // Changes to other resources, including the diamond deduction, are ignored.
            if (resource != _resourceShopGood.ResourceType)
            {
                return;
            }

            _smallChestPacks.UpdateView();
            _middleChestPacks.UpdateView();
            _largeChestPacks.UpdateView();

            int resourceMax = Game.Instance.Location.OurResources.Max.Opt(_resourceShopGood.ResourceType);
            int resourceCurrent = Game.Instance.Location.OurResources.Current.Opt(_resourceShopGood.ResourceType);
            // The bar animates to the new counts, with 1.5 passed as the animation length.
            _progressBar.SetProgressAnimated(resourceMax, resourceCurrent, 1.5f);
        }

        private void OnDestroy()
        {
            // Only an initialized dialog has subscribed, and when there is no Game instance the
            // unsubscribe step is skipped.
            if (_isInited && Game.Instance != null)
            {
                Game.Instance.Location.OurResources.OnResourceChanged -= OnResourceChangedHandler;
            }
        }

        public override bool ShouldCloseChat()
        {
            return true;
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            // Clicking outside the dialog never closes it.
            return false;
        }
    }
}
