/*
 * Exposes an optional rarity for a chest reward: a yes/no query plus the value.
 */
namespace Sh.Rewards {
    using Settings;

    public interface IRarityChestReward {
        bool HasRarity();
        Rarity GetRarity();
    }
}
