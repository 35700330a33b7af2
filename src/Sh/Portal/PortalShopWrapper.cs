/*
 * Wraps portal shop settings so callers can read categories and their goods. PortalShopWrapper
 * builds one category wrapper per settings category, in the same order. Each category wrapper
 * turns its settings goods into shop good entities through the factory, fetching the PortalShop
 * from ShopManager once per good. All wrapping happens in the constructors. The plain getters
 * return the internal lists, while the filtering methods build new lists.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;
using static Sh.Settings.PortalShop.Types;

namespace Sh.Portal
{
    public class PortalShopCategoryWrapper
    {
        private readonly string _categoryName;
        private readonly List<IShopGoodEntity> _goods;

        public PortalShopCategoryWrapper(PortalShopGoodCategory data)
        {
            _categoryName = data.CategoryName;
            _goods = new List<IShopGoodEntity>();
            foreach (ShopGood shopGood in data.GoodsList)
            {
                _goods.Add(ShopGoodEntitiesFactory.CreateShopGoodEntity(shopGood, ShopManager.GetShop<PortalShop>()));
            }
        }

        public string GetCategoryName()
        {
            return _categoryName;
        }

        public bool IsEmpty()
        {
            return _goods.Count == 0;
        }

        public List<IShopGoodEntity> GetAllGoodsList()
        {
            // This is the internal list itself, so a caller that changes it changes this category.
            return _goods;
        }

        /// <summary>
        /// FindAll returns a new list; for example, five goods of which two pass the predicate give
        /// a list of two, and _goods is unchanged.
        /// </summary>
        public List<IShopGoodEntity> GetGoodsList(Func<IShopGoodEntity, bool> predicate)
        {
            return _goods.FindAll(entry => predicate(entry));
        }

        public List<IShopGoodEntity> GetVisibleGoodsList()
        {
            return GetGoodsList(shopGood => shopGood.IsVisibleGood());
        }
    }

    public class PortalShopWrapper
    {
        private readonly List<PortalShopCategoryWrapper> _categories = new List<PortalShopCategoryWrapper>();

        public PortalShopWrapper(Settings.PortalShop shopData)
        {
            // Sizing up front to the settings count means adding one wrapper per category never
            // regrows the list.
            _categories.Capacity = shopData.CategoriesList.Count;
            foreach (PortalShopGoodCategory category in shopData.CategoriesList)
            {
                _categories.Add(new PortalShopCategoryWrapper(category));
            }
        }

        public List<PortalShopCategoryWrapper> GetCategoriesList()
        {
            return _categories;
        }

        public List<PortalShopCategoryWrapper> GetNotEmptyCategoriesList()
        {
            // Emptiness is judged by the number of goods, not by visibility, so a category whose
            // goods are all hidden is still kept.
            return _categories.FindAll(category => !category.IsEmpty());
        }

        public List<IShopGoodEntity> GetAllShopGoods()
        {
            var result = new List<IShopGoodEntity>();
            // Goods are appended category by category in category order, into a new list each
            // call.
            foreach (PortalShopCategoryWrapper category in GetCategoriesList())
            {
                result.AddRange(category.GetAllGoodsList());
            }
            return result;
        }
    }
}
