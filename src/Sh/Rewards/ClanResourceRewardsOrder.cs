using Sh.Settings;

namespace Sh.Rewards
{
    /// <summary>
    /// The order in which rewards are listed (clan reward distribution, battle end): chests first,
    /// then equipment, gemstones, craft pieces and resources; the rarer first within a kind.
    /// Lower comes first; unknown rewards use 20000 and come last.
    /// </summary>
    public static class ClanResourceRewardsOrder
    {
        private const int KindStep = 1000;

        public static int ForChest(Rarity rarity)
        {
            return ByRarity(0, rarity);
        }

        public static int ForEquipment(Rarity rarity)
        {
            return ByRarity(1, rarity);
        }

        public static int ForGemstone(Rarity rarity)
        {
            return ByRarity(2, rarity);
        }

        public static int ForCraftPiece(Rarity rarity)
        {
            return ByRarity(3, rarity);
        }

        public static int ForResources(ResourceType type)
        {
            return 4 * KindStep + (int) type;
        }

        private static int ByRarity(int kind, Rarity rarity)
        {
            return kind * KindStep + (int) Rarity.ANCIENT - (int) rarity;
        }
    }
}
