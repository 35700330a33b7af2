/*
 * Declares changes to the hero: renaming, upgrading an item after CanUpgradeItem returns a result
 * type rather than a bool, and moving items into and out of slots. It also counts items available
 * for upgrade overall or in one constellation.
 */
using Sh.Heroes.SkillTree;

namespace Sh.Heroes
{
    public interface IHeroManipulator
    {
        void SetHeroName(string newName);

        HeroConstellationItemUpgradeResult CanUpgradeItem(int itemId);

        void UpgradeItem(int itemId);

        void RemoveItemFromSlot(int itemId);

        void PlaceItemToSlot(int itemId, HeroSlot slot);

        int CalculateAvailableForUpgradeItemsCount();

        int CalculateAvailableForUpgradeItemsCountInConstellation(IHeroConstellation constellation);
    }
}
