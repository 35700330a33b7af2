/*
 * Validates and applies hero changes for the player's own location: upgrading constellation items,
 * placing relics into slots, removing them and renaming. Each mutating method first checks its
 * preconditions against the hero data. It then changes local state (hero data, location resources,
 * relic card storage) and only afterwards sends the matching HeroCommands call, so a rejected
 * request never reaches the server. CanUpgradeItem is the gate for upgrades: UpgradeItem runs it
 * again before spending anything, and the two counting methods sum its Success flag over the
 * items.
 */
using System.Linq;
using Sh.Heroes.SkillTree;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using static Sh.Settings.Hero;
using static Sh.Settings.Hero.Types;
using Sh.Units.Stats;
using Sh.Utils.Log;

namespace Sh.Heroes
{
    public class HeroManipulator : IHeroManipulator
    {
        private readonly HeroData _data;
        private readonly ILocationResourcesContext _resources;
        private readonly HeroesItemStorage _heroesItemStorage;
        

        public HeroManipulator(HeroData data, ILocationResourcesContext resources, HeroesItemStorage heroesItemStorage)
        {
            _data = data;
            _resources = resources;
            _heroesItemStorage = heroesItemStorage;
        }

        /// <summary>
        /// Updates the local hero data first, then sends the same name to the server; newName is
        /// passed through unchanged.
        /// </summary>
        public void SetHeroName(string newName)
        {
            _data.SetName(newName);
            HeroCommands.SetHeroName(newName);
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure wins: unknown id, no next level, unmet
        /// upgrade restrictions, too few relic cards (relics only), then too few resources. Only
        /// the restriction, card and resource failures carry a localized message; the first two
        /// return an empty one.
        /// </summary>
        public HeroConstellationItemUpgradeResult CanUpgradeItem(int itemId)
        {
            HeroConstellationItem item = _data.GetMutableConstellations().GetMutableItemById(itemId);
            if (item == null)
            {
                Logger.Error("HeroManipulator.CanUpgradeItem no item in data");
                return HeroConstellationItemUpgradeResult.CreateFail(string.Empty);
            }

            if (!item.HasNextLevel())
            {
                return HeroConstellationItemUpgradeResult.CreateFail(string.Empty);
            }

            RestrictionsResult<BaseRestriction> restrictionsResult = item.GetUpgradeRestrictions().CheckOrGetNotCompleted(RestrictionContext.Simple);
            if (!restrictionsResult)
            {
                string localizedMessage;
                // Level 0 means the item has not been unlocked yet, so the "Empty" variant of the
                // relic or talent message is chosen; already upgraded items get the plain variant.
                if (item.GetCurrentLevel() == 0)
                {
                    localizedMessage = item.IsRelic() ? "LID.Hero.WrongRestrictionsReliquaryEmpty" : "LID.Hero.WrongRestrictionsTalentEmpty";
                }
                else
                {
                    localizedMessage = item.IsRelic() ? "LID.Hero.WrongRestrictionsReliquary" : "LID.Hero.WrongRestrictionsTalent";
                }
                return HeroConstellationItemUpgradeResult.CreateFail(Localization.Get(localizedMessage));
            }

            var relicItem = item.AsRelic();
            // Only relics consume cards. Example: a relic needing 5 cards with 3 in storage fails
            // here even if resources would suffice.
            if (relicItem != null && relicItem.GetRequiredCardsForUpgrade() > _heroesItemStorage.GetRelicCardCount(item.GetId()))
            {
                return HeroConstellationItemUpgradeResult.CreateFail(Localization.Get("LID.Hero.NotEnoughCards", relicItem.GetRequiredCardsForUpgrade(), relicItem.GetBaseItem().GetLocalizedName()));
            }
            
            if (!_resources.HasEnoughResources(item.GetUpgradePrice()))
            {
                string localizedMessage;

                // The message is picked from the first entry of the price only: archer and mage
                // tokens get their own text, and any other resource type falls through to the
                // warrior text. The amount shown is that first entry's value.
                if (item.GetUpgradePrice().First().Key == ResourceType.HERO_TOKEN_ARCHER)
                {
                    localizedMessage = "LID.Hero.NotEnoughTokens.Archer";
                }
                else if (item.GetUpgradePrice().First().Key == ResourceType.HERO_TOKEN_MAGE)
                {
                    localizedMessage = "LID.Hero.NotEnoughTokens.Mage";
                }
                else
                {
                    localizedMessage = "LID.Hero.NotEnoughTokens.Warrior";
                }

                return HeroConstellationItemUpgradeResult.CreateFail(Localization.Get(localizedMessage, item.GetUpgradePrice().First().Value));
            }

            return HeroConstellationItemUpgradeResult.CreateSuccess();
        }

        public void UpgradeItem(int itemId)
        {
            // Because validation is repeated here, callers may skip CanUpgradeItem; on failure
            // nothing is spent and nothing is sent.
            if (!CanUpgradeItem(itemId).Success)
            {
                Logger.Error("HeroManipulator.UpgradeItem cannot upgrade");
                return;
            }
            
            HeroConstellationItem item = _data.GetMutableConstellations().GetMutableItemById(itemId);
            // Price and card requirement are read and deducted before item.Upgrade() runs; the
            // price is inverted so that DeltaResources subtracts it.
            _resources.DeltaResources(item.GetUpgradePrice().Invert());
            HeroConstellationRelic relicItem = item.AsRelic();
            if (relicItem != null)
            {
                _heroesItemStorage.DeltaRelicCards(item.GetId(), -relicItem.GetRequiredCardsForUpgrade());
            }
            item.Upgrade();
            HeroCommands.UpgradeItem(itemId);
        }

        public void RemoveItemFromSlot(int itemId)
        {
            HeroSlot slot;
            if (!_data.GetSlots().IsItemInSlot(itemId, out slot))
            {
                Logger.Error("HeroManipulator.RemoveItemFromSlot item is not in slot");
                return;
            }
            
            _data.RemoveItemFromSlot(itemId);
            HeroCommands.RemoveItemFromSlot(itemId);
        }

        public void PlaceItemToSlot(int itemId, HeroSlot slot)
        {
            // Unknown ids, items still at level 0, non-relic items and relics whose slot type
            // differs from the target slot's type are each rejected with a logged error and no
            // server call.
            IHeroConstellationItem item = _data.GetConstellations().GetItemById(itemId);
            if (item == null)
            {
                Logger.Error("HeroManipulator.PlaceItemToSlot no item with id");
                return;
            }

            if (item.GetCurrentLevel() <= 0)
            {
                Logger.Error("HeroManipulator.PlaceItemToSlot item is 0 level");
                return;
            }

            HeroConstellationRelic relic = item.AsRelic();
            if (relic == null)
            {
                Logger.Error("HeroManipulator.PlaceItemToSlot item is not relic");
                return;
            }

            if (relic.GetSlotType() != slot.SlotType)
            {
                Logger.Error("HeroManipulator.PlaceItemToSlot wrong slot type");
                return;
            }
            
            _data.SetItemToSlot(relic, slot.SlotIndex);
            HeroCommands.SetItemToSlot(itemId, slot.SlotIndex);
        }

        public int CalculateAvailableForUpgradeItemsCount()
        {
            // Sums the per-constellation counts; for example, constellations with 2, 0 and 1
            // upgradable items give 3. Each item goes through the full CanUpgradeItem check,
            // including restrictions and resource lookups.
            return _data.GetConstellations().GetConstellations().Sum(constellation => {
                return CalculateAvailableForUpgradeItemsCountInConstellation(constellation);
            });
        }

        public int CalculateAvailableForUpgradeItemsCountInConstellation(IHeroConstellation constellation)
        {
            return constellation.GetItems().Sum(item => {
                return CanUpgradeItem(item.GetId()).Success ? 1 : 0;
            });
        }
    }
}
