/*
 * Description panel for a random equipment reward: title, rarity, description text and a min-max
 * fighter range.
 */
using Sh.Settings;

namespace Sh.Rewards.AdditionalViews
{
    public interface IRandomEquipmentRewardDescriptionView
    {
        void SetTitle(string localizedText);
        void SetRarity(Rarity rarity);
        void SetDescription(string description);
        void SetFighterRange(int minValue, int maxValue);
    }
}
