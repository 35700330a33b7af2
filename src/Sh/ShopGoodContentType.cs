/*
 * Kinds of shop good contents. Members take implicit values from 0 upward, so Unknown is the
 * default and reordering members changes their values.
 */
namespace Sh
{
    public enum ShopGoodContentType
    {
        Unknown,
        Room,
        Chest,
        Diamond,
        CraftPiece,
        Equipment,
        PortalSpell,
        RandomReward,
        SoulModifier,
        Misc,
        RelativeChest,
        PeriodicChest,
        Premium,
        PortalAutoClicker,
        GeneratedEquipment,
        GemstoneChests,
        AdsChest,
        RewardList,
        Animal
    }
}
