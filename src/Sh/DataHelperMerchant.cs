using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Shop;
using Sh.Utils.Log;

namespace Sh
{
    /// <summary>
    /// Builds per-merchant category lists and the shop's good lookups from settings; SetData must
    /// run before GetSettings or GetShop is called.
    /// </summary>
    public class DataHelperMerchant
    {
        private IList<Merchant> _merchants;
        private readonly List<IShopGoodEntity> _allGoods = new List<IShopGoodEntity>();
        private readonly Dictionary<int, AdditionalShopWrapper> _shops = new Dictionary<int, AdditionalShopWrapper>();
        private readonly FakeShopGoodForSearchById _fakeShopGood = new FakeShopGoodForSearchById();
        private readonly ShopGoodComparerById _comparerById = new ShopGoodComparerById();

        public void SetData(MerchantSettings merchantSetting, IList<ShopGood> shopGoods)
        {
            // On null input nothing is cleared, so data from an earlier call stays in place.
            if (merchantSetting == null || shopGoods == null)
            {
                Logger.Error("Wrong merchant settings");
                return;
            }

            MerchantShop shop = ShopManager.GetShop<MerchantShop>();

            _allGoods.Clear();
            _allGoods.AddRange(shopGoods.Select(good => ShopGoodEntitiesFactory.CreateShopGoodEntity(good, shop)));
            // Sorting by id is required: GetShopGood binary-searches this list, and an unsorted
            // list would give wrong misses.
            _allGoods.Sort(_comparerById);

            List<IShopGoodEntity> allRotatedGoods = new List<IShopGoodEntity>();
            _merchants = merchantSetting.MerchantsList;

            foreach (Merchant merchant in merchantSetting.MerchantsList)
            {
                List<AdditionalShopCategoryWrapper> wrappers = new List<AdditionalShopCategoryWrapper>();
                foreach (Category category in merchant.CategoriesList)
                {
                    List<IShopGoodEntity> categoryGoodEntities = new List<IShopGoodEntity>();
                    // An id missing from the goods list yields a null entry here, which is still
                    // added to the category.
                    List<IShopGoodEntity> rotatableGoods = category.RotatedGoodsList.SelectMany(slot => slot.GoodIdsList.Select(GetShopGood)).ToList();
                    allRotatedGoods.AddRange(rotatableGoods);
                    categoryGoodEntities.AddRange(rotatableGoods);

                    List<IShopGoodEntity> randomGoods = category.RandomGoodsList.SelectMany(slot => slot.GoodsList.Select(weightedGood => GetShopGood(weightedGood.Good.GoodId))).ToList();
                    categoryGoodEntities.AddRange(randomGoods);
                    categoryGoodEntities.AddRange(category.SimpleGoodsList.Select(slot => GetShopGood(slot.GoodId)));

                    // Distinct drops a good that appears in more than one slot type, e.g. both
                    // rotated and simple, so it is listed once per category.
                    wrappers.Add(new AdditionalShopCategoryWrapper(category.CategoryName, categoryGoodEntities.Distinct()));
                }
                // A repeated merchant id replaces the earlier entry.
                _shops[merchant.Id] = new AdditionalShopWrapper(wrappers);
            }

            shop.RotatedGoods.SetAllRotatedGoods(allRotatedGoods);
            shop.MerchantGoods.SetAllMerchantGoods(_allGoods);
        }

        public Merchant GetSettings(int merchantId)
        {
            return _merchants.FirstOrDefault(item => item.Id == merchantId);
        }

        /// <summary>
        /// Returns null and logs when the id is not found; callers keep the null.
        /// </summary>
        private IShopGoodEntity GetShopGood(int shopGoodId)
        {
            // One shared probe object is reused for every search, so lookups are not reentrant.
            _fakeShopGood.SetId(shopGoodId);
            int resultIndex = _allGoods.BinarySearch(_fakeShopGood, _comparerById);
            if (resultIndex < 0)
            {
                Logger.Error("DataHelperMerchant.GetShopGood wrong shopGoodId: " + shopGoodId);
                return null;
            }
            return _allGoods[resultIndex];
        }

        public AdditionalShopWrapper GetShop(int merchantId)
        {
            // Throws KeyNotFoundException for an id that SetData did not register.
            return _shops[merchantId];
        }
    }

    /// <summary>
    /// Orders goods by integer id, ascending.
    /// </summary>
    public class ShopGoodComparerById : IComparer<IShopGoodEntity>
    {
        public int Compare(IShopGoodEntity x, IShopGoodEntity y)
        {
            if (x != null && y != null)
            {
                // Plain subtraction can overflow for ids far apart in sign, e.g. int.MaxValue
                // minus -1, flipping the order.
                return x.GetId().AsInt() - y.GetId().AsInt();
            }

            // Any null side compares as "less", so nulls have no consistent place in the order.
            return -1;
        }
    }

    /// <summary>
    /// Probe used only to carry an id into BinarySearch; every other member returns a neutral
    /// value.
    /// </summary>
    public class FakeShopGoodForSearchById : IShopGoodEntity
    {
        private ShopGoodId _shopGoodId = new DefaultShopGoodId(0);

        public void SetId(int id)
        {
            _shopGoodId = new DefaultShopGoodId(id);
        }

        public ShopGoodId GetId()
        {
            return _shopGoodId;
        }

        public IShop GetShop()
        {
            return null;
        }

        public void TryPurchase()
        {
        }

        public bool HasInfoButton()
        {
            return false;
        }

        public bool HasOwnInfoButtonHandler()
        {
            return false;
        }

        public void HandleInfoButton()
        {
        }

        public CategoryType GetCategory()
        {
            return default(CategoryType);
        }

        public bool IsInCategory(CategoryType categoryType)
        {
            return false;
        }

        public ShopGoodContentType GetShopGoodType()
        {
            return ShopGoodContentType.Unknown;
        }

        public string GetTutorialShopGoodObjectName()
        {
            return null;
        }

        public bool HasMarkAsNewSeconds()
        {
            return false;
        }

        public int GetMarkAsNewSeconds()
        {
            return 0;
        }

        public ResourcesCollection GetPrice()
        {
            return null;
        }

        public RealPurchase GetRealPurchase()
        {
            return null;
        }

        public Sh.UnityUI.IPurchaseInfoDialog TryPurchaseWithResult()
        {
            return null;
        }

        public bool PurchaseExpired()
        {
            return false;
        }

        public bool LockedForSale()
        {
            return false;
        }

        public string GetLocalizedDiscount()
        {
            return null;
        }

        public bool IsRealPurchase()
        {
            return false;
        }

        public int GetCount()
        {
            return 0;
        }

        public bool IsVisibleGood()
        {
            return false;
        }

        public bool CanBuy()
        {
            return false;
        }

        public bool IsBestChoice()
        {
            return false;
        }

        public bool IsNewGood()
        {
            return false;
        }

        public int GetGroupId()
        {
            return 0;
        }

        public Rarity? GetFakeRarity()
        {
            return null;
        }

        public bool ContainsResources(ResourceType resourceType)
        {
            return false;
        }

        public bool PriceContainsOnlyDiamonds()
        {
            return false;
        }

        public bool CheckForHasEnoughResourcesAndShowDialog(Action onSuccess)
        {
            return false;
        }

        public bool CheckForHasEnoughResourcesAndShowDialogIfDiamonds(Action onSuccess)
        {
            return false;
        }

        public void PreparePortalPriceView(UnityUI.Portal.PortalShopGoodPriceView priceView) { }
    }
}
