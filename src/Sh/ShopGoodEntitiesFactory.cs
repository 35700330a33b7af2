/*
 * Turns server ShopGood records into entity objects. It looks up the record's type in a static
 * table of the generic BaseShopGoodEntity Create methods, one per concrete entity class. Types
 * missing from the table produce the shared EmptyGoodEntity after a warning. Group views are built
 * separately, and only the gemstone view type yields a group.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh
{
	public static class ShopGoodEntitiesFactory
	{
		/// <summary>
		/// Built once per app domain. Each entry pairs a type value with Create closed over that
		/// good's extension type and entity class. A new good type needs an entry here, or it
		/// becomes the empty entity.
		/// </summary>
		private static readonly Dictionary<ShopGood.Types.Type, BuildShopGoodEntityFromDataDelegate> ShopGoodEntityFactoryMethods = 
			new Dictionary<ShopGood.Types.Type, BuildShopGoodEntityFromDataDelegate>
			{
	            { ShopGood.Types.Type.ROOM_GOOD, BaseShopGoodEntity<RoomGood, RoomGoodEntity>.Create},
	            { ShopGood.Types.Type.CHEST_GOOD, BaseShopGoodEntity<ChestGood, ChestGoodEntity>.Create},
	            { ShopGood.Types.Type.DIAMOND_GOOD, BaseShopGoodEntity<DiamondGood, DiamondGoodEntity>.Create},
	            { ShopGood.Types.Type.CRAFT_PIECE_GOOD, BaseShopGoodEntity<CraftPieceGood, CraftPieceGoodEntity>.Create},
	            { ShopGood.Types.Type.EQUIPMENT_GOOD, BaseShopGoodEntity<EquipmentGood, EquipmentGoodEntity>.Create},
	            { ShopGood.Types.Type.RANDOM_REWARD_GOOD, BaseShopGoodEntity<RandomRewardGood, RandomRewardGoodEntity>.Create},
				{ ShopGood.Types.Type.PORTAL_SPELL_GOOD, BaseShopGoodEntity<PortalSpellGood, PortalSpellGoodEntity>.Create },
				{ ShopGood.Types.Type.SOUL_MODIFIER_GOOD, BaseShopGoodEntity<SoulModifierGood, SoulModifierGoodEntity>.Create },
				{ ShopGood.Types.Type.PERIODIC_CHEST_GOOD, BaseShopGoodEntity<PeriodicChestGood, PeriodicChestGoodEntity>.Create },
				{ ShopGood.Types.Type.RELATIVE_RESOURCE_GOOD, BaseShopGoodEntity<RelativeResourceGood, RelativeResourceGoodEntity>.Create},
				{ ShopGood.Types.Type.ANIMAL_GOOD, BaseShopGoodEntity<AnimalGood, AnimalGoodEntity>.Create},
				{ ShopGood.Types.Type.PREMIUM_GOOD, BaseShopGoodEntity<PremiumGood, PremiumGoodEntity>.Create},
				{ ShopGood.Types.Type.AUTO_CLICKER_GOOD, BaseShopGoodEntity<AutoClickerGood, AutoClickerGoodEntity>.Create},
				{ ShopGood.Types.Type.GENERATED_EQUIPMENT_GOOD, BaseShopGoodEntity<GeneratedEquipmentGood, GeneratedEquipmentGoodEntity>.Create},
				{ ShopGood.Types.Type.ADS_CHEST, BaseShopGoodEntity<AdsChestGood, AdsChestGoodEntity>.Create},
				{ ShopGood.Types.Type.REWARDS_LIST_GOOD, BaseShopGoodEntity<RewardListGood, Shop.ShopGoods.RewardListGoodEntity>.Create },
	        };

        public static IShopGoodEntity CreateShopGoodEntity(ShopGood shopGood, IShop shop)
		{
			if (ShopGoodEntityFactoryMethods.ContainsKey(shopGood.Type))
			{
				// The delegate picked for the type builds the entity from the record and its
				// owning shop.
				return ShopGoodEntityFactoryMethods[shopGood.Type](shopGood, shop);
			}

			Logger.WarningFormat("Unknown shop good type {0}, create empty shop good entity", shopGood.Type);
			// Every unknown type receives the same EmptyGoodEntity.Instance, not a new object.
			return EmptyGoodEntity.Instance;
		}

        public static IShopGoodGroup CreateShopGoodGroup(ShopGoodView data, IList<ShopGood> allShopGoods, IShop shop)
        {
            switch (data.Type)
            {
                case ShopGoodView.Types.Type.GEMSTONE_VIEW:
                    return new GemstoneChestsGoodGroupEntity(data.GetExtension(GemstoneGoodView.Ext), allShopGoods, shop);
            }

            // Any view type other than GEMSTONE_VIEW gives null, so callers must handle a missing
            // group.
            return null;
        }
        
        /// <summary>
        /// Signature that every Create entry in the table must match: the good record and its shop
        /// in, and an entity out.
        /// </summary>
        private delegate IShopGoodEntity BuildShopGoodEntityFromDataDelegate(ShopGood data, IShop shop);
    }
}
