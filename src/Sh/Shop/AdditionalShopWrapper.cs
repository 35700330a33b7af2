/*
 * Groups shop goods into named categories for an additional shop view. Each category either builds
 * its entities from raw ShopGood data through a caller-supplied factory or takes ready entities.
 * It can then report whether any good in it is visible. AdditionalShopWrapper holds the list of
 * categories and can filter out empty ones or flatten all goods into one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Shop
{
    public class AdditionalShopCategoryWrapper
    {
        private readonly string _categoryName;
        private readonly List<IShopGoodEntity> _goods;

        public AdditionalShopCategoryWrapper(
            string categoryName, 
            IList<ShopGood> shopGoodsData, IShop shop, 
            Func<ShopGood, IShop, IShopGoodEntity> factoryMethod)
        {
            _categoryName = categoryName;
            // Every raw entry is turned into an entity by the factory, in input order, with the
            // given shop attached.
            _goods = new List<IShopGoodEntity>(shopGoodsData.Count);
            foreach (var shopGoodData in shopGoodsData)
            {
                _goods.Add(factoryMethod(shopGoodData, shop));
            }
        }

        public AdditionalShopCategoryWrapper(
            string categoryName, 
            IEnumerable<IShopGoodEntity> shopGoods)
        {
            _categoryName = categoryName;
            _goods = new List<IShopGoodEntity>(shopGoods);
        }

        public void AddShopGoods(IEnumerable<IShopGoodEntity> shopGood)
        {
            _goods.AddRange(shopGood);
        }

        public string GetCategoryName()
        {
            return _categoryName;
        }
        
        /// <summary>
        /// Counts as empty when there are no goods or when every good is hidden; for example, three
        /// goods that are all invisible make the category empty.
        /// </summary>
        public bool IsEmpty()
        {
            return _goods.Count == 0 || _goods.All(element => !element.IsVisibleGood());
        }

        /// <summary>
        /// Returns the internal list itself, so changes made by the caller affect the category.
        /// </summary>
        public List<IShopGoodEntity> GetAllGoodsList()
        {
            return _goods;
        }

        public List<IShopGoodEntity> GetGoodsList(Func<IShopGoodEntity, bool> predicate)
        {
            // FindAll returns a new list, so callers may change the result freely.
            return _goods.FindAll(entry => predicate.Invoke(entry));
        }

        public List<IShopGoodEntity> GetVisibleGoodsList()
        {
            return GetGoodsList(shopGood => shopGood.IsVisibleGood());
        }
    }

    public class AdditionalShopWrapper
    {
        private readonly List<AdditionalShopCategoryWrapper> _categories;

        public AdditionalShopWrapper(List<AdditionalShopCategoryWrapper> categories)
        {
            // Keeps the caller's list as is, without copying it.
            _categories = categories;
        }

        public List<AdditionalShopCategoryWrapper> GetCategoriesList()
        {
            return _categories;
        }

        public List<AdditionalShopCategoryWrapper> GetNotEmptyCategoriesList()
        {
            return _categories.FindAll(category => !category.IsEmpty());
        }

        /// <summary>
        /// Flattens all categories in their order and includes invisible goods too.
        /// </summary>
        public List<IShopGoodEntity> GetAllShopGoods()
        {
            var shopGoods = new List<IShopGoodEntity>();
            foreach (var shopGood in GetCategoriesList())
            {
                shopGoods.AddRange(shopGood.GetAllGoodsList());
            }
            return shopGoods;
        }
    }
}
