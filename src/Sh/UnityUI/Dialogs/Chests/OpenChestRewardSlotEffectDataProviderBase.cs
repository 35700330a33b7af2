/*
 * Gives each chest reward slot look an effect name and a sound id, one subclass per rarity plus
 * one for resource rewards. The generic base keeps a lazily created single instance per subclass,
 * which the factory hands out through the shared interface.
 */
using Sh.Audio;

namespace Sh.UnityUI.Dialogs.Chests {
    /// <summary>
    /// T is the subclass itself; the constraint only needs a public parameterless constructor, so
    /// Instance can build it with new T().
    /// </summary>
    public abstract class OpenChestRewardSlotEffectDataProviderBase<T> : IOpenChestRewardSlotEffectDataProvider where T : class, new() {
        public abstract string GetEffectName();
        public abstract string GetSoundName();
        /// <summary>
        /// A static field in a generic class is separate for each closed type, so every subclass
        /// gets its own instance.
        /// </summary>
        private static T _instance;

        /// <summary>
        /// Protected so only subclasses can be built, and Instance reaches them through their own
        /// public default constructors.
        /// </summary>
        protected OpenChestRewardSlotEffectDataProviderBase() {
        }

        /// <summary>
        /// Created on the first read and reused afterwards; nothing resets it.
        /// </summary>
        public static T Instance {
            get {
                if (_instance == null) {
                    _instance = new T();
                }

                return _instance;
            }
        }
    }

    public class OpenChestEffectDataProviderCommon : OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderCommon> {
        public override string GetEffectName() {
            return "GreyEffect";
        }

        public override string GetSoundName() {
            return SoundIds.Common_Slot_Stub;
        }
    }

    public class OpenChestEffectDataProviderUncommon :
        OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderUncommon> {
        public override string GetEffectName() {
            return "GreenEffect";
        }

        public override string GetSoundName() {
            return SoundIds.Uncommon_Slot_Stub;
        }
    }

    public class OpenChestEffectDataProviderRare : OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderRare> {
        public override string GetEffectName() {
            return "BlueEffect";
        }

        public override string GetSoundName() {
            return SoundIds.Rare_Slot_Stub;
        }
    }

    public class OpenChestEffectDataProviderLegendary :
        OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderLegendary> {
        public override string GetEffectName() {
            return "GoldEffect";
        }

        public override string GetSoundName() {
            return SoundIds.Legendary_Slot_Stub;
        }
    }

    public class OpenChestEffectDataProviderAncient :
        OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderAncient> {
        public override string GetEffectName() {
            return "RedEffect";
        }

        public override string GetSoundName() {
            return SoundIds.Ancient_Slot_Stub;
        }
    }

    public class OpenChestEffectDataProviderEpic : OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderEpic> {
        public override string GetEffectName() {
            return "VioletEffect";
        }

        public override string GetSoundName() {
            return SoundIds.Epic_Slot_Stub;
        }
    }

    public class OpenChestEffectDataProviderResources :
        OpenChestRewardSlotEffectDataProviderBase<OpenChestEffectDataProviderResources> {
        public override string GetEffectName() {
            // Uses the same effect as the common provider but a different sound.
            return "GreyEffect";
        }

        public override string GetSoundName() {
            return SoundIds.Resources_Slot_Stub;
        }
    }
}
