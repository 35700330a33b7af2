/*
 * Keeps a main-screen counter equal to the normal shop's available periodic chests plus the ad
 * chests still marked new, counting the latter only while an ad video is available. Enabling
 * subscribes to the shop's cooldown events, and to advertising state changes when the shop holds
 * an ads chest. Disabling removes those subscriptions under the same check. The count is also
 * refreshed on enable and again in Start.
 */
using Sh.Ad;
using Sh.Shop;
using UnityEngine;

namespace Sh.UnityUI.Screens
{
    public class ShopButtonAvailableChestsCounter : MonoBehaviour
    {
        [SerializeField] private MainScreenCounter _availableToOpenChestsCounter;

        private void OnEnable()
        {
            var shop = ShopManager.GetShop<NormalShop>();
            shop.Events.OnCooldownChanged += UpdatePeriodicChestsCounter;
            shop.Events.OnCooldownEnded += UpdatePeriodicChestsCounter;
            IShopGoodEntity adsChest = shop.GetFirstShopGood(item => item.GetShopGoodType() == ShopGoodContentType.AdsChest);
            if (adsChest != null)
            {
                AdvertisingVideoManager.AdvertisingStatesChanged += UpdatePeriodicChestsCounter;
            }
            // Refresh at once so the counter is right before any event fires.
            UpdatePeriodicChestsCounter(null);
        }

        private void Start()
        {
            UpdatePeriodicChestsCounter(null);
        }

        private void OnDisable()
        {
            var shop = ShopManager.GetShop<NormalShop>();
            shop.Events.OnCooldownChanged -= UpdatePeriodicChestsCounter;
            shop.Events.OnCooldownEnded -= UpdatePeriodicChestsCounter;

            IShopGoodEntity adsChest = shop.GetFirstShopGood(item => item.GetShopGoodType() == ShopGoodContentType.AdsChest);
            if (adsChest != null)
            {
                AdvertisingVideoManager.AdvertisingStatesChanged -= UpdatePeriodicChestsCounter;
            }
        }

        /// <summary>
        /// Event handler overload; the shop good argument is ignored and the whole count is
        /// recomputed.
        /// </summary>
        private void UpdatePeriodicChestsCounter(IShopGoodEntity shopGood)
        {
            UpdatePeriodicChestsCounter();
        }

        private void UpdatePeriodicChestsCounter()
        {
            int availableShopChests = ShopManager.GetShop<NormalShop>().PeriodicChests.GetAvailablePeriodicChestsCount();
            // Example: 2 periodic chests and 1 new ad chest give 3 when an ad is available, and 2
            // when it is not.
            int adsChests = AdIronSourceVideoManager.Instance.IsAvailable()
                ? ShopManager.GetShop<NormalShop>().GetShopGoods(item =>
                    item.GetShopGoodType() == ShopGoodContentType.AdsChest && item.IsNewGood()).Count
                : 0;
            _availableToOpenChestsCounter.SetCount(availableShopChests + adsChests);
        }
    }
}
