/*
 * Turns a shop good into a fresh copy of the matching content prefab for the portal shop.
 * InstantiateContent switches on the good's content type. RandomReward goods are dispatched
 * further by reward type, and RewardList goods by their view data's view type. Some prefabs serve
 * several cases, such as the random-resources content for Diamond goods and for resource or
 * gemstone rewards. Any case without a branch logs an error and returns null, so callers must
 * handle a null result; copies are made without a parent, leaving placement to the caller.
 */
using Sh.Shop.ShopGoods;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Portal
{
    public class PortalShopGoodContentFactory : MonoBehaviour
    {
        /// <summary>
        /// Prefab references assigned in the inspector; each type implements
        /// IPortalShopGoodContent, which is what the factory returns.
        /// </summary>
        [SerializeField] private PortalChestsGoodContent _chestContent;
        [SerializeField] private PortalCraftPiecesGoodContent _craftPieceContent;
        [SerializeField] private PortalEquipmentsGoodContent _equipmentContent;
        [SerializeField] private PortalRandomEquipmentsGoodContent _randomEquipmentContent;
        [SerializeField] private PortalRandomUnitGoodContent _randomUnitContent;
        [SerializeField] private PortalRandomResourcesGoodContent _randomResourcesContent;
        [SerializeField] private PortalSpellsGoodContent _spellsContent;
        [SerializeField] private PortalSoulModifierGoodContent _soulModifierContent;
        [SerializeField] private PortalAutoClickerGoodContent _autoClickerContent;
        [SerializeField] private PortalAnimalGoodContent _animalContent;
        [SerializeField] private PortalGeneratedEquipmentContent _generatedEquipmentContent;
        [SerializeField] private PortalPremiumGoodContent _premiumContent;
        [SerializeField] private PortalRewardListEquipmentViewsGoodContent _rewardListEquipmentViewsContent;
        [SerializeField] private PortalRewardListSpellGoodContent _rewardListSpellContent;
        [SerializeField] private PortalAdsChestGoodContent _adsChestContent;
        [SerializeField] private PortalRelicCardGoodContent _relicPieceContent;
        [SerializeField] private PortalEtherModifierGoodContent _etherModifierContent;

        public IPortalShopGoodContent InstantiateContent(IShopGoodEntity shopGood)
        {
            switch (shopGood.GetShopGoodType())
            {
                case ShopGoodContentType.Chest:
                    return Instantiate(_chestContent);
                case ShopGoodContentType.CraftPiece:
                    return Instantiate(_craftPieceContent);
                case ShopGoodContentType.Equipment:
                    return Instantiate(_equipmentContent);
                // The explicit cast assumes every RandomReward good is a RandomRewardGoodEntity;
                // any other class throws InvalidCastException here.
                case ShopGoodContentType.RandomReward:
                {
                    RandomRewardGoodEntity randomRewardGood = (RandomRewardGoodEntity)shopGood;
                    return InstantiateRandomRewardContent(randomRewardGood);
                }
                case ShopGoodContentType.PortalSpell:
                    return Instantiate(_spellsContent);
                case ShopGoodContentType.SoulModifier:
                    return Instantiate(_soulModifierContent);
                case ShopGoodContentType.PortalAutoClicker:
                    return Instantiate(_autoClickerContent);
                case ShopGoodContentType.Animal:
                    return Instantiate(_animalContent);
                case ShopGoodContentType.GeneratedEquipment:
                    return Instantiate(_generatedEquipmentContent);
                case ShopGoodContentType.Premium:
                    return Instantiate(_premiumContent);
                // Diamond goods reuse the random-resources content rather than a prefab of their
                // own.
                case ShopGoodContentType.Diamond:
                    return Instantiate(_randomResourcesContent);
                case ShopGoodContentType.RewardList:
                    // Same cast assumption as above, for RewardListGoodEntity.
                    return InstantiateRewardListContent((RewardListGoodEntity) shopGood);
                case ShopGoodContentType.AdsChest:
                    return Instantiate(_adsChestContent);
                // Logs the unhandled type and returns null; nothing is instantiated.
                default:
                    Logger.ErrorFormat("unknown content type: {0}", shopGood.GetShopGoodType());
                    return null;
            }
        }

        private IPortalShopGoodContent InstantiateRandomRewardContent(RandomRewardGoodEntity shopGood)
        {
            // The reward type decides the prefab: equipment, unit, resource or gemstone, and relic
            // card rewards each map to one content, with resources and gemstones sharing one.
            switch (shopGood.GetRewardType()) 
            {
                case Sh.Settings.Reward.Types.Type.EQUIPMENT_REWARD:
                    return Instantiate(_randomEquipmentContent);
                case Sh.Settings.Reward.Types.Type.UNIT_REWARD:
                    return Instantiate(_randomUnitContent);
                case Sh.Settings.Reward.Types.Type.RESOURCES_REWARD:
                case Sh.Settings.Reward.Types.Type.GEMSTONE_REWARD:
                    return Instantiate(_randomResourcesContent);

                // The relic card content is also used by reward lists with RELIC_CARD_VIEW.
                case Sh.Settings.Reward.Types.Type.RELIC_CARD_REWARD:
                    return Instantiate(_relicPieceContent);
                
                default:
                    Logger.ErrorFormat("unknown random reward content type: {0}", shopGood.GetRewardType());
                    return null;
            }
        }

        private IPortalShopGoodContent InstantiateRewardListContent(RewardListGoodEntity shopGood)
        {
            Sh.Settings.RewardListGoodView viewData = shopGood.GetViewData();
            // A reward list with no view data cannot be matched to a prefab, so it is logged by
            // its id and skipped.
            if (viewData == null)
            {
                Logger.ErrorFormat("unknown reward list content type for shopGood: {0}", shopGood.GetId().AsInt());
                return null;
            }

            switch (viewData.ViewType)
            {
                case Sh.Settings.RewardListGoodView.Types.ViewType.TWO_EQUIPMENT_VIEW:
                    return Instantiate(_rewardListEquipmentViewsContent);
                case Sh.Settings.RewardListGoodView.Types.ViewType.SPELL:
                    return Instantiate(_rewardListSpellContent);
                // Reward lists with the auto-clicker view reuse the same prefab as
                // PortalAutoClicker goods.
                case Sh.Settings.RewardListGoodView.Types.ViewType.AUTO_CLICKER_VIEW:
                    return Instantiate(_autoClickerContent);
                // The ether modifier content is reachable only through this view type.
                case RewardListGoodView.Types.ViewType.ETHER_MODIFIER_VIEW:
                    return Instantiate(_etherModifierContent);
                case Sh.Settings.RewardListGoodView.Types.ViewType.RELIC_CARD_VIEW:
                    return Instantiate(_relicPieceContent);
                // Unknown view types log the same message as missing view data, so the log alone
                // does not tell the two apart.
                default:
                    Logger.ErrorFormat("unknown reward list content type for shopGood: {0}", shopGood.GetId().AsInt());
                    return null;
            }
        }
    }
}
