/*
 * Serves the normal shop's goods from the shop settings message as shop good entities bound to the
 * normal shop. The entity list is built from the message on the first query, and every later query
 * reuses it. After Clear drops it, the next query rebuilds it. All lookups scan that list and
 * return the first match, or null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Settings;

namespace Sh
{
    /// <summary>
    /// The normal shop's goods of the settings, as shop good entities of the normal shop. The
    /// entities are built on first use and dropped with new settings.
    /// </summary>
    public class DataHelperShop : IDataHelperElement
    {
        private readonly IMessageWrapper<Settings.Shop> _data;
        private List<IShopGoodEntity> _goods;

        public DataHelperShop(IMessageWrapper<Settings.Shop> data)
        {
            _data = data;
        }

        public ReadOnlyCollection<CategoryDescription> CategoriesList
        {
            // Read from the message on every access, not cached.
            get { return _data.GetMessage().CategoriesList; }
        }

        /// <summary>
        /// The settings' reader is given to the shop's message by DataHelper itself.
        /// </summary>
        public void SetDataReader(LazyCodedInputStreamReader reader)
        {
        }

        public void Clear()
        {
            _goods = null;
        }

        public List<IShopGoodEntity> GetAllGoods()
        {
            if (_goods == null)
            {
                IShop shop = ShopManager.GetShop<NormalShop>();
                // The normal shop is fetched once per build, so every entity of one build shares
                // it.
                _goods = _data.GetMessage().GoodsList.Select(good => ShopGoodEntitiesFactory.CreateShopGoodEntity(good, shop)).ToList();
            }
            // Returns the cached list itself, so every caller shares the same instance until
            // Clear.
            return _goods;
        }

        public IEnumerable<IShopGoodEntity> GetGoods(Func<IShopGoodEntity, bool> predicate)
        {
            // Filtering is deferred until the result is enumerated. The methods below copy the
            // result into a new list.
            return GetAllGoods().Where(predicate);
        }

        public IList<IShopGoodEntity> GetInCategory(CategoryType category)
        {
            return GetGoods(good => good.IsInCategory(category)).ToList();
        }

        public IList<IShopGoodEntity> GetGoodsByType(ShopGoodContentType type)
        {
            return GetGoods(good => good.GetShopGoodType() == type).ToList();
        }

        public PremiumGoodEntity GetPremiumShopGoodEntity()
        {
            return GetAllGoods().OfType<PremiumGoodEntity>().FirstOrDefault();
        }

        public RoomGoodEntity GetShopGoodWithRoom(Room.Types.Type roomType)
        {
            // When several goods sell rooms of the same type, only the first in settings order is
            // returned.
            return GetAllGoods().OfType<RoomGoodEntity>().FirstOrDefault(good => good.IsRoomOfType(roomType));
        }

        public RoomGoodEntity GetShopGoodWithRoom(int roomId)
        {
            return GetAllGoods().OfType<RoomGoodEntity>().FirstOrDefault(good => good.GetRoomId() == roomId);
        }

        public IShopGoodEntity GetShopGoodWithRoomType(Room.Types.Type roomType)
        {
            // Does the same lookup as GetShopGoodWithRoom but returns the interface type.
            return GetShopGoodWithRoom(roomType);
        }

        public IShopGoodEntity GetRoomShopGoodForTraining(UnitStat stat)
        {
            return GetAllGoods().OfType<RoomGoodEntity>().FirstOrDefault(good => good.IsTrainingRoomWithStat(stat));
        }

        public IShopGoodEntity GetRoomShopGoodForStorage(ResourceType resourceType)
        {
            return GetAllGoods().OfType<RoomGoodEntity>().FirstOrDefault(good => good.IsStorageRoomWithResourceType(resourceType));
        }

        /// <summary>
        /// The settings of the room the shop sells for storing the resource, or null.
        /// </summary>
        public static Room GetStorageRoomByResource(ResourceType resourceType)
        {
            // Goes through the global DataHelper.Shop, not an instance, so it reads whatever shop
            // data that property holds.
            var good = DataHelper.Shop.GetRoomShopGoodForStorage(resourceType) as RoomGoodEntity;
            return good != null ? good.GetRoom() : null;
        }

        public IShopGoodEntity GetShopGoodWithDiamond(int diamondId)
        {
            return GetAllGoods().OfType<DiamondGoodEntity>().FirstOrDefault(good => good.GetDiamondId() == diamondId);
        }
    }
}
