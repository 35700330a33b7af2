/*
 * Builds the shop's category tabs and opens one of them. Init restores the category last saved for
 * the account, defaulting to economy. RefreshCategories adds a tab for each normal-shop category
 * that has goods, using a separate prefab for diamonds, and presses the remembered tab. Pressing a
 * tab marks only that tab active, updates every tab's new-goods count, saves the choice and passes
 * the tab to the callback from Init, so Init must come before any press. While the control is
 * enabled, cooldown and advertising events update the chest tab's counter, which adds available
 * periodic chests to new ad chests.
 */
using System;
using System.Linq;
using Sh.Ad;
using Sh.Settings;
using UnityEngine;


namespace Sh.UnityUI
{
    public class ShopGoodsPageControl : PageControl
    {
        public delegate void ShowCategoryDelegate(ShopCategoryTab categoryTab);

        /// <summary>
        /// Key under which the last opened category is saved per account.
        /// </summary>
        private static readonly string LastCategoryPrefsKey = "lastShopCategory";

        [SerializeField]
        private ShopCategoryTab _defaultTabPrefab;

        [SerializeField]
        private ShopCategoryTab _diamondsTabPrefab;

        /// <summary>
        /// Set in Init, and OnTabPressed calls it without a null check.
        /// </summary>
        private ShowCategoryDelegate _showCategory;

        public void Init(ShowCategoryDelegate showCategory)
        {
            _showCategory = showCategory;
            
            var categoryToOpen = SharedData.AccountDependent.LoadEnum(LastCategoryPrefsKey, CategoryType.ECONOMY_CATEGORY);
            RefreshCategories(categoryToOpen);
        }

        private void RefreshCategories(CategoryType categoryToOpen)
        {
            var isSelected = false;
            foreach (var cat in DataHelper.Shop.CategoriesList)
            {
                var type = cat.Type;
                // Categories with no goods get no tab at all.
                if (ShopManager.GetShop<NormalShop>().GetSortedGoodsFromCategory(type).Count == 0)
                {
                    continue;
                }

                var categoryTab = AddTab<ShopCategoryTab>((int)type, (string) null, type == CategoryType.DIAMOND_CATEGORY ? _diamondsTabPrefab : _defaultTabPrefab);
                categoryTab.gameObject.name = $"ShopCategory_{type}";
                // Every tab starts inactive, and only the remembered category is activated and
                // pressed below.
                categoryTab.Deactivate();
                categoryTab.SetIdentifierData(type);
                categoryTab.SetName(Localization.Get(cat.Name));
                categoryTab.CategoryType = type;
                categoryTab.SetNewGoodsCount(ShopManager.NewGoods.CountInCategory(type));

                var isOpenType = categoryToOpen == type;

                // Records whether the remembered category got a tab. If it was empty or is not
                // listed, the first tab is selected after the loop.
                isSelected = isSelected || isOpenType;

                if (!isOpenType)
                {
                    continue;
                }

                categoryTab.SetActive(true);
                OnTabPressed(categoryTab);
            }
            
            MoveTabsToCenter();

            // Fallback for when the remembered category has no tab: the first key in tabs is
            // selected.
            if (!isSelected && tabs.Keys.Count > 0)
            {
                SelectTab(tabs.Keys.First());
            }

            UpdatePeriodicChestsCounter(null);
        }

        private void MoveTabsToCenter()
        {
            // Half of the container width left after the start offset is added to every tab's x.
            // E.g. a width of 1000 with a start x of 100 shifts each tab by 450.
            var width = _parentContainer.rect.width - startTabPosition.x;
            width /= 2;

            foreach (var tab in tabs)
            {
                var rect = tab.Value.GetComponent<RectTransform>();
                rect.localPosition = new Vector3(rect.localPosition.x + width, rect.localPosition.y, rect.localPosition.z);
            }
        }

        protected override void OnTabPressed(PageControlTab tab)
        {
            base.OnTabPressed(tab);

            foreach (var pageControlTab in tabs)
            {
                // Tabs are matched by identifier data, which RefreshCategories set to the category
                // type.
                var isActive = pageControlTab.Value.GetIdentifierData() == tab.GetIdentifierData();
                ((pageControlTab.Value as ShopCategoryTab)).SetActive(isActive);
                ((pageControlTab.Value as ShopCategoryTab)).SetNewGoodsCount(ShopManager.NewGoods.CountInCategory((CategoryType)pageControlTab.Key));
            }

            var shopCategory = (CategoryType)tab.GetIdentifierData();
            // Saved on every press so that the next Init reopens this category.
            SharedData.AccountDependent.SaveEnum(LastCategoryPrefsKey, shopCategory);
            
            _showCategory((tab as ShopCategoryTab));
        }

        public ShopCategoryTab GetCurrentShopCategoryTab()
        {
            // First throws when no tab is active, e.g. when no category has goods and no tab was
            // built.
            return tabs.First(element => (element.Value as ShopCategoryTab).Active).Value as ShopCategoryTab;
        }

        public ShopCategoryTab GetShopCategoryTab(CategoryType shopCategory)
        {
            return tabs.First(element => (element.Value as ShopCategoryTab).CategoryType == shopCategory)
                .Value as ShopCategoryTab;
        }

        protected override Vector2 NextStartPosition(Vector2 currentPosition, PageControlTab lastTab)
        {
            // Each tab is placed after the previous tab's width plus 23 units of spacing.
            return currentPosition + new Vector2(((RectTransform)lastTab.transform).sizeDelta.x + 23f, 0);
        }

        public void Refresh()
        {
            // The current category is read before Clear so that the rebuilt tabs reopen it.
            var cat = GetCurrentShopCategoryTab().CategoryType;

            Clear();
            RefreshCategories(cat);
        }

        private void OnEnable()
        {
            var shop = ShopManager.GetShop<NormalShop>();
            shop.Events.OnCooldownChanged += UpdatePeriodicChestsCounter;
            shop.Events.OnCooldownEnded += UpdatePeriodicChestsCounter;

            // Advertising changes are watched only when the shop contains an ad chest, and
            // OnDisable repeats the same lookup before removing the handler.
            var ad = ShopManager.GetShop<NormalShop>().GetFirstShopGood(item => item.GetShopGoodType() == ShopGoodContentType.AdsChest);
            if (ad != null)
            {
                AdvertisingVideoManager.AdvertisingStatesChanged += UpdatePeriodicChestsCounter;    
            }
            
            UpdatePeriodicChestsCounter(null);
        }

        private void OnDisable()
        {
            var shop = ShopManager.GetShop<NormalShop>();
            shop.Events.OnCooldownChanged -= UpdatePeriodicChestsCounter;
            shop.Events.OnCooldownEnded -= UpdatePeriodicChestsCounter;

            var ad = ShopManager.GetShop<NormalShop>().GetFirstShopGood(item => item.GetShopGoodType() == ShopGoodContentType.AdsChest);
            if (ad != null)
            {
                AdvertisingVideoManager.AdvertisingStatesChanged -= UpdatePeriodicChestsCounter;
            }
        }

        /// <summary>
        /// Overload whose signature matches the shop events; the passed good is ignored.
        /// </summary>
        private void UpdatePeriodicChestsCounter(IShopGoodEntity shopGood)
        {
            UpdatePeriodicChestsCounter();
        }

        private void UpdatePeriodicChestsCounter()
        {
            var availableChestsCount = ShopManager.GetShop<NormalShop>().PeriodicChests.GetAvailablePeriodicChestsCount();

            var isNewAdsChestCount = ShopManager.GetShop<NormalShop>().GetShopGoods(item => item.GetShopGoodType() == ShopGoodContentType.AdsChest && item.IsNewGood()).Count;
            
            foreach (var page in tabs)
            {
                var tab = page.Value as ShopCategoryTab;
                if (tab != null && tab.CategoryType == CategoryType.CHEST_CATEGORY)
                {
                    // Only the first chest-category tab gets the combined count.
                    tab.ChestsToOpenCounter.SetCount(availableChestsCount + isNewAdsChestCount);
                    break;
                }
            }
        }
    }
}
