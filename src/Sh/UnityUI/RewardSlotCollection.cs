/*
 * Serialized catalog of reward slot prefabs and shared slot sprites, set up in the Unity
 * inspector. Callers look up a slot prefab by reward type and slot variant, with the premium list
 * falling back to the default list. They fetch counter prefabs by counter type. The remaining
 * members return the assigned prefabs and sprites.
 */
using System;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public class RewardSlotCollection : MonoBehaviour
    {
        /// <summary>
        /// Selects which prefab list GetPrefabByType searches first.
        /// </summary>
        public enum RewardSlotType
        {
            DefaultSlot,
            PremiumSlot
        }

        /// <summary>
        /// One inspector entry pairing a reward type with its slot prefab; within a list, the first
        /// entry with a matching type wins.
        /// </summary>
        [Serializable]
        public struct RewardTypeToSlot
        {
            public Reward.Types.Type _type;
            public BaseRewardSlot _slot;
        }

        /// <summary>
        /// The default list, which is also the fallback for every slot variant.
        /// </summary>
        [SerializeField]
        RewardTypeToSlot[] _slotPrefabs;
        /// <summary>
        /// The premium list; types missing here are taken from the default list.
        /// </summary>
        [SerializeField]
        RewardTypeToSlot[] _premiumSlotPrefabs;
        [SerializeField]
        ResourceRewardSlot _resourcesMultiplierSlot;
        [SerializeField]
        GenericGemstoneRewardSlot _genericGemstoneRewardSlot;
        [SerializeField]
        GenericEquipmentRewardSlot _genericEquipmentRewardSlot;
        [SerializeField]
        RewardSlotCounter[] _counters;
        [SerializeField]
        private Sprite _receivedBackSprite;
        [SerializeField]
        private ReceivedSlotBackgroundBorder _receivedSlotBackground;
        [SerializeField]
        private BackgroundSlotFlash _slotFlashPrefab;
        [SerializeField]
        private Sprite _nonReceivedBackSprite;
        [SerializeField]
        private Sprite _relicPieceBackSprite;
        [SerializeField]
        private EquipmentTemplateRewardSlot _equipmentTemplateRewardSlot;

        [Header("Glow resource")]
        [SerializeField]
        private Sprite _defaultGlowSprite;
        [SerializeField]
        private Sprite _relicCardGlowSprite;

        [Header("New label back")]
        [SerializeField]
        private Sprite _defaultNewLabelSprite;
        [SerializeField]
        private Sprite _relicCardNewLabelSprite;

        public GenericGemstoneRewardSlot GetGenericGemstoneRewardSlot()
        {
            return _genericGemstoneRewardSlot;
        }

        /// <summary>
        /// These getters return inspector-assigned values as they are, with no fallback; an unset
        /// field gives null.
        /// </summary>
        public Sprite GetReceivedBackSprite()
        {
            return _receivedBackSprite;
        }

        public ReceivedSlotBackgroundBorder GetReceivedSlotBackgroundBorder()
        {
            return _receivedSlotBackground;
        }

        public GenericEquipmentRewardSlot GetGenericEquipmentRewardSlot()
        {
            return _genericEquipmentRewardSlot;
        }

        /// <summary>
        /// Example: a premium lookup for a type listed only in the default list returns the default
        /// prefab. A type in neither list logs a warning and returns null, so callers must handle
        /// null. For DefaultSlot the default list is simply scanned twice.
        /// </summary>
        public BaseRewardSlot GetPrefabByType(Reward.Types.Type type, RewardSlotType rewardSlotType)
        {
            RewardTypeToSlot[] slots = GetSlots(rewardSlotType);

            foreach (RewardTypeToSlot slotToType in slots)
            {
                if (slotToType._type == type)
                    return slotToType._slot;
            }

            foreach (RewardTypeToSlot slotToType in _slotPrefabs)
            {
                if (slotToType._type == type)
                    return slotToType._slot;
            }

            Logger.Warning("Can't find slot prefab by reward type " + type);
            return null;
        }

        private RewardTypeToSlot[] GetSlots(RewardSlotType rewardSlotType)
        {
            // An enum value with no case falls back to the default list.
            switch (rewardSlotType)
            {
                case RewardSlotType.DefaultSlot:
                    return _slotPrefabs;
                case RewardSlotType.PremiumSlot:
                    return _premiumSlotPrefabs;                
            }
            return _slotPrefabs;
        }

        public ResourceRewardSlot GetResourceMultiplierPrefab()
        {
            return _resourcesMultiplierSlot;
        }

        /// <summary>
        /// The first counter with a matching type is returned.
        /// </summary>
        public RewardSlotCounter GetCounterPrefab(SlotCounterType counterType)
        {
            for (int i = 0; i < _counters.Length; i++)
            {
                if (_counters[i].GetCounterType() == counterType)                
                    return _counters[i];                
            }

            // With no match, the error is logged and the first counter is used, or null if the
            // array is empty.
            Logger.Error("RewardSlotCollection.GetCounterPrefab no counter for type " + counterType);
            return _counters.Length > 0 ? _counters[0] : null;
        }

        public BackgroundSlotFlash FlashPrefab
        {
            get { return _slotFlashPrefab; }
        }

        public Sprite GetNonReceivedSprite()
        {
            return _nonReceivedBackSprite;
        }
        
        public Sprite GetRelicPieceSprite()
        {
            return _relicPieceBackSprite;
        }

        public Sprite GetDefaultGlowSprite()
        {
            return _defaultGlowSprite;
        }

        public Sprite GetRelicCardGlowSprite()
        {
            return _relicCardGlowSprite;
        }

        public Sprite GetDefaultNewLabelSprite()
        {
            return _defaultNewLabelSprite;
        }

        public Sprite GetRelicCardNewLabelSprite()
        {
            return _relicCardNewLabelSprite;
        }

        public EquipmentTemplateRewardSlot EquipmentTemplateRewardSlot => _equipmentTemplateRewardSlot;
    }
}
