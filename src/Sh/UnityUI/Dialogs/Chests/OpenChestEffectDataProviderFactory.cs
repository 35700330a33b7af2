/*
 * Maps a reward's short description to the shared effect data provider for its slot. Resource
 * rewards get one fixed provider whatever their rarity, and every other reward gets a provider
 * chosen by rarity.
 */
using Sh.Settings;
using static Sh.Settings.Reward.Types;
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Chests {
    public static class OpenChestEffectDataProviderFactory {
        public static IOpenChestRewardSlotEffectDataProvider Create(IRewardShortDescription shortDescription) {
            // Checked before rarity, so a resource reward never reaches the rarity switch.
            if (shortDescription.GetRewardType() == Settings.Reward.Types.Type.RESOURCES_REWARD) {
                return OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderResources>.Instance;
            }

            var rarity = shortDescription.GetRarity();
            // Each case returns the single shared instance of its provider type, so callers get
            // the same object on every call.
            switch (rarity) {
                case Rarity.COMMON:
                    return OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderCommon>.Instance;
                case Rarity.UNCOMMON:
                    return OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderUncommon>.Instance;
                case Rarity.RARE:
                    return OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderRare>.Instance;
                case Rarity.EPIC:
                    return OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderEpic>.Instance;
                case Rarity.LEGENDARY:
                    return OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderLegendary>.Instance;
                case Rarity.ANCIENT:
                    return OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderAncient>.Instance;
                // A rarity with no case is logged and yields null, so callers must handle a null
                // provider.
                default:
                    Logger.Error("unexpected rarity " + rarity);
                    return null;
            }
        }
    }
}
