/*
 * Sorts merchant banner rewards and draws the banner. MerchantBannerRewardHolder splits the
 * settings' rewards into simple rewards and equipment templates. MerchantBannerView builds the
 * shop good, its discount overlay and the reward slots. MerchantBannerDiscountView shows the
 * current and old price. Display rewards are split once, while restricted rewards are re-filtered
 * by their visibility restrictions each time a list is read.
 */
using System;
using System.Collections.Generic;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Portal;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    using System.Linq;
    using Sh.Restrictions;
    using Sh.Restrictions.Context;
    using Sh.ServerInteraction;
    using Sh.ServerInteraction.OfflineMode.Generators;
    using Sh.Settings;
    using Shop;
    using UnityUI.Dialogs;

    /// <summary>
    /// The two caches hold only unrestricted display rewards, filled once in the constructor.
    /// Restricted rewards are never cached.
    /// </summary>
    public class MerchantBannerRewardHolder
    {
        private readonly List<Reward> _simpleRewards = new List<Reward>();
        private readonly List<EquipmentTemplate> _equipmentRewards = new List<EquipmentTemplate>();
        private readonly ChestBannerView _settings;

        public MerchantBannerRewardHolder(ChestBannerView settings)
        {
            _settings = settings;

            // Passing false selects RewardsForDisplayList. For example, three display rewards of
            // which one is equipment give two cached simple rewards and one cached template.
            _simpleRewards.AddRange(ExtractSimpleRewards(false));
            _equipmentRewards.AddRange(ExtractEquipmentRewards(false));
        }

        public List<Reward> SimpleRewards
        {
            get
            {
                // Returns a new list each time: the cached unrestricted rewards followed by the
                // restricted rewards whose restrictions pass now. Callers can change the result
                // without touching the cache.
                var result = new List<Reward>(_simpleRewards);
                result.AddRange(ExtractSimpleRewards(true));
                return result;
            }
        }

        public List<EquipmentTemplate> EquipmentRewards
        {
            get
            {
                var result = new List<EquipmentTemplate>(_equipmentRewards);
                result.AddRange(ExtractEquipmentRewards(true));
                return result;
            }
        }

        private IEnumerable<Reward> ExtractSimpleRewards(bool restricted)
        {
            if (restricted)
            {
                // Iterators run lazily, so each restriction is checked only when the result is
                // enumerated.
                foreach (var reward in _settings.RestrictedRewardsList)
                {
                    var restrictions = new RestrictionsCollection(reward.VisibilityRestrictionsList);
                    // A restricted reward is yielded only when it is not equipment and its
                    // visibility restrictions pass in the simple context.
                    if (reward.Reward.Type != Reward.Types.Type.EQUIPMENT_REWARD &&
                        restrictions.Check(RestrictionContext.Simple))
                    {
                        yield return reward.Reward;
                    }
                }
            }
            else
            {
                foreach (var reward in _settings.RewardsForDisplayList)
                {
                    if (reward.Type != Reward.Types.Type.EQUIPMENT_REWARD)
                    {
                        yield return reward;
                    }
                }
            }
        }

        private IEnumerable<EquipmentTemplate> ExtractEquipmentRewards(bool restricted)
        {
            if (restricted)
            {
                foreach (var reward in _settings.RestrictedRewardsList)
                {
                    var restrictions = new RestrictionsCollection(reward.VisibilityRestrictionsList);
                    // The mirror of the simple filter: only equipment rewards whose restrictions
                    // pass are turned into templates.
                    if (reward.Reward.Type == Reward.Types.Type.EQUIPMENT_REWARD &&
                        restrictions.Check(RestrictionContext.Simple))
                    {
                        yield return CreateTemplate(reward.Reward.GetExtension(EquipmentReward.Ext));
                    }
                }
            }
            else
            {
                foreach (var reward in _settings.RewardsForDisplayList)
                {
                    if (reward.Type == Reward.Types.Type.EQUIPMENT_REWARD)
                    {
                        yield return CreateTemplate(reward.GetExtension(EquipmentReward.Ext));
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the equipment by id and takes the first tier of its tier set. It generates
        /// parameters from the equipment for the template.
        /// </summary>
        private static EquipmentTemplate CreateTemplate(EquipmentReward reward)
        {
            var equipment = DataHelper.EquipmentData.GetEquipment(reward.EquipmentRandom.EquipmentId);
            var tierSet = DataHelper.EquipmentData.GetTiers(equipment.TierTag);
            // An empty tier set is logged and falls back to EquipmentTier.DefaultInstance, so a
            // template is still produced.
            if (tierSet.Count == 0)
            {
                Sh.Utils.Log.Logger.Error("tiers set is empty, tag: " + equipment.TierTag);
            }
            EquipmentTier tier = tierSet.Count > 0 ? tierSet[0] : EquipmentTier.DefaultInstance;
            var template = new EquipmentTemplate(equipment.Id, tier.Id,
                OfflineParametersGenerator.GenerateFromEquipment(equipment));
            return template;
        }
    }

    /// <summary>
    /// Shows the discount text and the current and old price of a banner good. Only the first
    /// resource of each collection is displayed.
    /// </summary>
    public class MerchantBannerDiscountView : MonoBehaviour
    {
        private static readonly Color EnoughResourcesColor = UIUtils.HexToColor("#FEFEFEFF");
        private static readonly Color NotEnoughResourcesColor = UIUtils.HexToColor("#FE6519FF");

        [SerializeField]
        private Text _discountLabel;
        [SerializeField]
        private Image _priceImage;
        [SerializeField]
        private Text _priceLabel;
        [SerializeField]
        private Image _oldPriceImage;
        [SerializeField]
        private Text _oldPriceLabel;

        public void SetDiscount(string text)
        {
            _discountLabel.text = text;
        }

        public void SetPrice(ResourcesCollection resources)
        {
            // First throws on an empty collection, so a price needs at least one resource.
            var resource = resources.First();

            _priceImage.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(resource.Key);
            _priceLabel.text = StringUtils.FormatInt(resource.Value);

            // The whole collection is checked against the location owner's resources, not only the
            // resource shown. The label switches to the not-enough color when any part is lacking.
            var enoughResources = Game.Instance.Location.LocationOwnerResources.HasEnoughResources(resources);
            _priceLabel.color = enoughResources ? EnoughResourcesColor : NotEnoughResourcesColor;
        }

        public void SetOldPrice(ResourcesCollection resources)
        {
            var resource = resources.First();

            _oldPriceImage.sprite =
                Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(resource.Key);
            _oldPriceLabel.text = StringUtils.FormatInt(resource.Value);
        }
    }

    /// <summary>
    /// Builds one merchant banner entry: the shop good view with a discount overlay, reward slots,
    /// a description and a background that loads asynchronously.
    /// </summary>
    public class MerchantBannerView : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _shopGoodViewHolder;
        [SerializeField]
        private PortalShopGood _shopGoodPrefab;
        [SerializeField]
        private RectTransform _rewardsHolder;
        [SerializeField]
        private Text _descriptionLabel;
        [SerializeField]
        private GameObject _throbber;
        [SerializeField]
        private Image _backgroundImage;
        [SerializeField]
        private MerchantBannerDiscountView _discountPrefab;
        [SerializeField]
        private MerchantDiscountAnimalInfoCustomContent _animalCustomContent;

        private PortalShopGood _shopGoodView;

        public void SetShopGood(IShopGoodEntity shopGood, string discount,
            ResourcesCollection oldPrice)
        {
            // The good view hides its own price because the discount overlay, parented under it,
            // shows both the current and the old price.
            var shopGoodView = Instantiate(_shopGoodPrefab, _shopGoodViewHolder, false);
            shopGoodView.Init(shopGood);
            shopGoodView.HidePrice();
            shopGoodView.HideDecorators(false);
            // Kept so OnBannerClicked can forward the banner click to the good.
            this._shopGoodView = shopGoodView;

            UIUtils.SetAnchorsToFullRect(shopGoodView.GetComponent<RectTransform>());
            var discountView = Instantiate(_discountPrefab, shopGoodView.transform, false);
            discountView.SetDiscount(discount);
            discountView.SetPrice(shopGood.GetPrice());
            discountView.SetOldPrice(oldPrice);
        }

        public void AddSimpleReward(Reward reward)
        {
            var slot = RewardSlotGenerator.CreateReward(reward, SlotVisualOptions.GemstoneChests);
            slot.transform.SetParent(_rewardsHolder, false);

            // Only animal rewards get the custom handler, which opens an info dialog in place of
            // the slot's default behavior.
            if (slot.GetBuilder() != null && slot.GetBuilder().GetRewardType() == Reward.Types.Type.ANIMAL_REWARD)
            {
                slot.CustomClickHandler += AnimalRewardClickHandler;
            }
        }

        private void AnimalRewardClickHandler(BaseRewardSlot slot)
        {
            var animalSlot = slot as AnimalRewardSlot;
            // A slot that reports an animal type but is not an AnimalRewardSlot is logged and
            // ignored.
            if (animalSlot == null)
            {
                Sh.Utils.Log.Logger.Error("MerchantBannerView.AnimalRewardClickHandler: animalRewardSlot == null");
                return;
            }

            var animal = animalSlot.Animal;

            var infoDialog = Main.Instance.GuiManager.ShowDialog<AnimalPurchaseInfoDialog>();
            infoDialog.SetAnimal(animal);

            // Instantiated without a parent and then handed to the dialog, which takes it as
            // custom content.
            var customContent = Instantiate(_animalCustomContent);
            customContent.SetDescription(Localization.Get("LID.Merchant.Animal.RewardInfo"));

            infoDialog.SetCustomContent(customContent.transform);
        }

        public void AddEquipmentReward(EquipmentTemplate template)
        {
            var slot = RewardSlotGenerator.CreateEquipmentTemplate(template, SlotVisualOptions.GemstoneChests);
            slot.transform.SetParent(_rewardsHolder, false);
        }

        public void SetDescription(string text)
        {
            _descriptionLabel.text = text;
        }

        public void SetBackground(string spriteName)
        {
            // The throbber shows until the load callback hides it and sizes the image to its
            // sprite.
            _throbber.SetActive(true);

            ResourceLoading.Icons.RawIconLoader.Load(_backgroundImage, spriteName, () =>
            {
                _throbber.SetActive(false);
                _backgroundImage.gameObject.SetActive(true);
                _backgroundImage.SetNativeSize();
            });
        }

        public void OnBannerClicked()
        {
            if (this._shopGoodView != null)
            {
                this._shopGoodView.OnClick();
            }
        }
    }

    internal class MerchantDiscountAnimalInfoCustomContent : MonoBehaviour
    {
        [SerializeField]
        private Text _descriptionLabel;

        public void SetDescription(string text)
        {
            _descriptionLabel.text = text;
        }
    }
}
