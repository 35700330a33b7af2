/*
 * Caches the store's product info by SKU and answers price and SKU lookups for RealPurchase
 * objects. SetPrices replaces the whole cache, and the lookups return null or an empty string when
 * a product is unknown. The static GetAllPurchasesInGame gathers every real purchase defined in
 * game data: diamonds, offers, animal shop goods, premium, festival shop and presents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Offers;

namespace Sh.Shop
{
    public class DiamondPrices
    {
        private readonly Dictionary<string, ProductsDidFinishedInfo> _products =
            new Dictionary<string, ProductsDidFinishedInfo>();

        public DiamondPrices()
        {
        }

        public bool Empty
        {
            get { return _products.Count == 0; }
        }

        public void SetPrices(IEnumerable<ProductsDidFinishedInfo> products)
        {
            // The cache is fully replaced rather than merged.
            _products.Clear();

            foreach (ProductsDidFinishedInfo product in products)
            {
                // Dictionary.Add throws on a duplicate or null SKU; the error is logged and the
                // loop goes on, so the first product seen for a SKU is the one kept.
                try
                {
                    _products.Add(product.GetSku(), product);
                }
                // ReSharper disable once CatchAllClause
                catch (Exception exception)
                {
                    Sh.Utils.Log.Logger.Error("DiamondPrices.SetPrices: " + exception.Message);
                }
            }
        }

        public static IEnumerable<RealPurchase> GetAllPurchasesInGame()
        {
            // ReSharper disable once HeapView.ObjectAllocation.Possible
            HashSet<RealPurchase> purchases = new HashSet<RealPurchase>();

            purchases.UnionWith(
                DataHelper.Diamonds.GetDiamondsList()
                    .Where(diamond => diamond != null)
                    .Select(diamond => new RealPurchase(diamond)));

            purchases.UnionWith(
                DataHelper.Offers
                    .GetAll()
                    .Select(offer => new RealPurchase(offer.Purchase)));

            purchases.UnionWith(
                DataHelper.Shop
                    .GetAllGoods()
                    .OfType<AnimalGoodEntity>()
                    .Select(shopGoodEntity => shopGoodEntity.GetRealPurchase()));

            purchases.UnionWith(DataHelper.GetPremiumRealPurchases());
            purchases.UnionWith(DataHelper.GetFestivalShopPurhases());
            purchases.UnionWith(DataHelper.Presents.GetAllRealPurchases());

            return purchases;
        }

        public ProductsDidFinishedInfo GetProductInfo(RealPurchase realPurchase)
        {
            ProductsDidFinishedInfo result;
            string sku = realPurchase.GetSku();
            // Guards against a null SKU, which TryGetValue would reject with an exception.
            if (sku == null)
            {
                return null;
            }

            return _products.TryGetValue(sku, out result) ? result : null;
        }

        public string GetPrice(RealPurchase realPurchase)
        {
            ProductsDidFinishedInfo productInfo = GetProductInfo(realPurchase);
            // An empty string, not null, tells the UI that no price is known yet.
            return productInfo != null ? productInfo.GetLocalizedPrice() : string.Empty;
        }

        public string GetSku(RealPurchase realPurchase)
        {
            ProductsDidFinishedInfo productInfo = GetProductInfo(realPurchase);
            return productInfo != null ? productInfo.GetSku() : string.Empty;
        }
    }
}
