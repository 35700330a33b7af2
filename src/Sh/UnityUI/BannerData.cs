/*
 * Adapts one shop category and its chest-banner settings to IBannerData, for building a merchant
 * banner. The constructor splits the settings' rewards into simple and equipment rewards through a
 * MerchantBannerRewardHolder. Each getter then reads straight from the settings, the holder or the
 * category on every call.
 */
namespace Sh.UnityUI
{
    using System.Collections.Generic;
    using System.Linq;
    using Restrictions;
    using Restrictions.Context;
    using Settings;
    using Shop;

    public class BannerData : IBannerData
    {
        private readonly ChestBannerView _settings;
        private readonly AdditionalShopCategoryWrapper _category;
        private readonly MerchantBannerRewardHolder _rewards;

        public BannerData(AdditionalShopCategoryWrapper category, ChestBannerView settings)
        {
            _settings = settings;
            _category = category;
            _rewards = new MerchantBannerRewardHolder(settings);
        }

        public IShopGoodEntity GetShopGood()
        {
            // Takes the first visible good of the category, or null when none is visible; callers
            // skip the banner in that case.
            return _category.GetVisibleGoodsList().FirstOrDefault();
        }

        public IEnumerable<EquipmentTemplate> GetEquipmentRewards()
        {
            // Each read re-checks the restricted rewards, so the result can change between calls.
            return _rewards.EquipmentRewards;
        }

        public IEnumerable<Reward> GetSimpleRewards()
        {
            return _rewards.SimpleRewards;
        }

        public string GetDescriptionLid()
        {
            return _settings.Description;
        }

        public string GetBackgroundSpriteName()
        {
            return _settings.Background;
        }

        public string GetDiscountLid()
        {
            return _settings.DiscountLid;
        }

        public ResourcesCollection GetOldPrice()
        {
            // Builds a new collection from the settings on every call.
            return ResourcesCollection.CreateFromData(_settings.OldPrice);
        }
    }
}
