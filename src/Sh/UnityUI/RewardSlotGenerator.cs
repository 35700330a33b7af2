/*
 * Builds reward slot views from rewards, lottery prizes and commander path nodes. Rewards are
 * first turned into slot builders, and builders from later rewards are merged into earlier ones
 * where TryMerge accepts them. Each remaining builder becomes a prefab instance chosen by reward
 * type and slot type, with options applied before the builder is attached. Builders with no
 * matching prefab are dropped. Other helpers work on a list that is already built: they find the
 * last plain resource slot of a given type, then either divide its value or insert a multiplier or
 * bonus slot right after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.CommanderPath;
using Sh.Lottery;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Sh.UnityUI
{
    public static class RewardSlotGenerator
    {
        /// <summary>
        /// The received flag only picks the back resource: NonConvex when received, Convex
        /// otherwise. All other options come from SlotVisualOptions.Default.
        /// </summary>
        public static List<BaseRewardSlot> CreateRewards(IList<Reward> rewards, bool received = false)
        {
            return CreateRewards(rewards,
                SlotVisualOptions.Default.SetBackResource(received ? SlotBackResource.NonConvex : SlotBackResource.Convex));
        }

        public static List<BaseRewardSlot> CreateRewards(IList<Reward> rewards, SlotVisualOptions options)
        {
            var builders = CreateRewardBuilders(rewards);
            return CreateRewardSlots(builders, options);
        }

        /// <summary>
        /// Only the first builder of the reward is used. First throws if the reward yields no
        /// builders, and the result is null when no prefab matches.
        /// </summary>
        public static BaseRewardSlot CreateReward(Reward reward, SlotVisualOptions options)
        {
            var builder = CreateBuilders(reward).First();
            return CreateSlot(builder, options);
        }

        /// <summary>
        /// Each builder is wrapped with isPremiumActive, and the premium slot type makes the prefab
        /// lookup pick premium prefabs.
        /// </summary>
        public static List<BaseRewardSlot> CreatePremiumRewards(IList<Reward> rewards, bool received, bool isPremiumActive)
        {
            var premiumBuilders = CreatePremiumRewardBuilders(rewards, isPremiumActive);

            var slotVisualOptions = SlotVisualOptions.Default
                                    .SetBackResource(received ? SlotBackResource.NonConvex : SlotBackResource.Convex)
                                    .SetSlotType(RewardSlotCollection.RewardSlotType.PremiumSlot);
            
            return CreateRewardSlots(premiumBuilders, slotVisualOptions);
        }

        /// <summary>
        /// Null slots come from builders with no prefab for their reward and slot type. They are
        /// skipped, so the result can be shorter than the builder list.
        /// </summary>
        private static List<BaseRewardSlot> CreateRewardSlots(IList<IRewardSlotBuilder> slotBuilders, SlotVisualOptions options)
        {
            var result = new List<BaseRewardSlot>();

            foreach (var slotBuilder in slotBuilders)
            {
                var slot = CreateSlot(slotBuilder, options);
                if (slot == null)
                {
                    continue;
                }

                result.Add(slot);
            }

            return result;
        }

        /// <summary>
        /// Looks only at slots whose builder is a resources reward. It skips slots with no rewards
        /// and multiplier slots, and returns the last slot whose first resource has the given type,
        /// or null when none match.
        /// </summary>
        private static ResourceRewardSlot FindResourceMultiplierCandidate(List<BaseRewardSlot> slots, ResourceType multiplierResourceType)
        {
            var resourceRewardSlots = slots.FindAll(element => element.GetBuilder().GetRewardType() == Reward.Types.Type.RESOURCES_REWARD).Cast<ResourceRewardSlot>().ToList();
            ResourceRewardSlot multiplierCandidate = null;

            foreach (var slot in resourceRewardSlots)
            {
                if (slot.GetAllRewards().Count == 0)
                {
                    continue;
                }

                if (slot is ResourceMultiplierRewardSlot)
                {
                    continue;
                }

                // Only the first reward and its first resource entry are checked; other resources
                // in the same slot are ignored.
                var reward = slot.GetAllRewards()[0].GetExtension(ResourcesReward.Ext);

                if (reward == null || reward.Resources.ValuesNullOrEmpty || reward.Resources.ValuesList[0].Type != multiplierResourceType)
                {
                    continue;
                }

                // There is no break, so a later match replaces an earlier one and the last
                // matching slot wins.
                multiplierCandidate = slot;
            }
            return multiplierCandidate;
        }

        /// <summary>
        /// Takes a multiplier back out of the value already in the slot. For example, a value of
        /// 150 with multiplier 1.5 becomes 100; the int cast truncates any fraction. Multipliers of
        /// 1 or less leave the list untouched.
        /// </summary>
        public static void SubtractResourceMultiplier(List<BaseRewardSlot> slots, ResourceType multiplierResourceType, float multiplier)
        {
            if (multiplier <= 1f)
            {
                return;
            }

            var multiplierCandidate = FindResourceMultiplierCandidate(slots, multiplierResourceType);

            if (multiplierCandidate == null)
            {
                return;
            }

            var normalValue = multiplierCandidate.GetResourceValue();
            multiplierCandidate.SetResourceValue((int)(normalValue / multiplier));
        }

        public static void AddResourceMultiplier(List<BaseRewardSlot> slots, ResourceType multiplierResourceType, float multiplier, bool received)
        {
            if (multiplier <= 1f)
            {
                return;
            }

            var multiplierCandidate = FindResourceMultiplierCandidate(slots, multiplierResourceType);
         
            if (multiplierCandidate == null)
            {
                return;
            }

            // Only the extra part is shown, rounded up. For example, a value of 100 with
            // multiplier 1.5 gives ceil(100 × 0.5) = 50.
            var addValue = Mathf.CeilToInt(multiplierCandidate.GetResourceValue() * (multiplier - 1f));

            var result = Object.Instantiate(Main.Instance.SpriteStorages.RewardSlotCollection.GetResourceMultiplierPrefab());
            result.SetBuilder(ResourceMultiplierRewardBuilder.CreateSimple(multiplierResourceType, addValue, multiplier));
            result.SetReceived(received);
            // The new slot goes directly after its base resource slot.
            slots.Insert(slots.IndexOf(multiplierCandidate) + 1, result);
        }

        /// <summary>
        /// Here the multiplier is the bonus fraction itself, and there is no check on its size,
        /// unlike the two methods above.
        /// </summary>
        public static void AddHeroBattleBonusSlot(List<BaseRewardSlot> slots, ResourceType multiplierResourceType, float multiplier, bool received, string tooltipText)
        {
            var multiplierCandidate = FindResourceMultiplierCandidate(slots, multiplierResourceType);

            if (multiplierCandidate == null)
            {
                return;
            }

            // For example, a value of 200 with 0.1 gives round(20) = 20. Small values never drop
            // below 1.
            var addValue = Math.Max(1, Mathf.RoundToInt(multiplierCandidate.GetResourceValue() * multiplier));

            // The int overload searches for the candidate again, so it finds the same slot as long
            // as the list is unchanged.
            AddHeroBattleBonusSlot(slots, multiplierResourceType, addValue, received, tooltipText);
        }
        
        public static void AddHeroBattleBonusSlot(List<BaseRewardSlot> slots, ResourceType multiplierResourceType, int value, bool received, string tooltipText)
        {
            var multiplierCandidate = FindResourceMultiplierCandidate(slots, multiplierResourceType);

            if (multiplierCandidate == null)
            {
                return;
            }

            var result = Object.Instantiate(Main.Instance.SpriteStorages.RewardSlotCollection.GetResourceMultiplierPrefab());
            var builder = ResourceMultiplierRewardBuilder.CreateHeroBattleBonus(multiplierResourceType, value);
            builder.SetCustomTooltipText(tooltipText);
            result.SetBuilder(builder);
            result.SetReceived(received);

            // The check covers the whole list. If any multiplier slot exists, the bonus goes one
            // place further, so after AddResourceMultiplier the order is base, multiplier, bonus.
            var hasMultiplierAdvBoost = slots.Any(s => s is ResourceMultiplierRewardSlot);
            var addValue = hasMultiplierAdvBoost ? 1 : 0;
            slots.Insert(slots.IndexOf(multiplierCandidate) + 1 + addValue, result);
        }

        /// <summary>
        /// Creates one multiplier slot per resource entry of every reward. Each slot carries the
        /// full amount passed to CreateSimple, not an extra part. Every reward is read as a
        /// resources reward, and no prefab lookup by type is made.
        /// </summary>
        public static List<BaseRewardSlot> CreateResourceMultiplierSlots(IList<Reward> rewards, float multiplier, bool received)
        {
            var result = new List<BaseRewardSlot>();

            foreach (var reward in rewards)
            {
                var resourceReward = reward.GetExtension(ResourcesReward.Ext);
                var collection = ResourcesCollection.CreateFromData(resourceReward.Resources);

                foreach (var kvPair in collection)
                {
                    var instance = Object.Instantiate(Main.Instance.SpriteStorages.RewardSlotCollection.GetResourceMultiplierPrefab());
                    instance.SetBuilder(ResourceMultiplierRewardBuilder.CreateSimple(kvPair.Key, kvPair.Value, multiplier));
                    instance.SetReceived(received);
                    result.Add(instance);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when no prefab exists. Otherwise options are applied on creation and the
        /// builder is attached afterwards.
        /// </summary>
        public static BaseRewardSlot CreateSlot(IRewardSlotBuilder slotBuilder, SlotVisualOptions options)
        {
            var slot = CreateSlot(slotBuilder.GetRewardType(), options);
            if (slot == null)
            {
                return null;
            }
            slot.SetBuilder(slotBuilder);

            return slot;
        }

        public static EquipmentTemplateRewardSlot CreateEquipmentTemplate(EquipmentTemplate template, SlotVisualOptions options)
        {
            var result = Object.Instantiate(Main.Instance.SpriteStorages.RewardSlotCollection.EquipmentTemplateRewardSlot);
            result.SetOptions(options);
            result.Init(template);
            return result;
        }

        
        
        /// <summary>
        /// The prefab is looked up by reward type plus the options' slot type. Options are set
        /// here, before the caller sets the builder.
        /// </summary>
        private static BaseRewardSlot CreateSlot(Reward.Types.Type type, SlotVisualOptions options)
        {
            BaseRewardSlot prefab = Main.Instance.SpriteStorages.RewardSlotCollection.GetPrefabByType(type, options.SlotType);

            if (prefab == null)
            {
                return null;
            }

            var instance = Object.Instantiate(prefab);
            
            
            instance.SetOptions(options);
            return instance;
        }

        /// <summary>
        /// Each reward's builders are merged against those collected from earlier rewards. If a
        /// later builder merges into an earlier one, a single slot shows both, and the list keeps
        /// first-seen order.
        /// </summary>
        public static List<IRewardSlotBuilder> CreateRewardBuilders(IList<Reward> rewards)
        {
            var slotBuilders = new List<IRewardSlotBuilder>();

            foreach (var reward in rewards)
            {
                var builders = CreateBuilders(reward);
                
                TryMergeBuilders(builders, slotBuilders);

            }
            
            return slotBuilders;
        }
        
        
        private static List<IRewardSlotBuilder> CreatePremiumRewardBuilders(IList<Reward> rewards, bool isPremiumActive)
        {
            var slotBuilders = new List<IRewardSlotBuilder>();

            foreach (var reward in rewards)
            {
                var builders = CreatePremiumBuilders(reward, isPremiumActive);
                
                TryMergeBuilders(builders, slotBuilders);

            }

            return slotBuilders;
        }
        
        /// <summary>
        /// A builder is added only when no collected builder accepted it. The inner loop does not
        /// stop at the first acceptance, so every collected builder is offered the same builder.
        /// </summary>
        private static void TryMergeBuilders(List<IRewardSlotBuilder> builders, List<IRewardSlotBuilder> slotBuilders)
        {
            foreach (var builder in builders)
            {
                var isAlreadyContainsInSlotBuilders = false;

                foreach (var slotBuilder in slotBuilders)
                {
                    if (slotBuilder.TryMerge(builder))
                    {
                        isAlreadyContainsInSlotBuilders = true;
                    }
                }

                if (!isAlreadyContainsInSlotBuilders)
                {
                    slotBuilders.Add(builder);
                }
            }
        }

        public static List<IRewardSlotBuilder> CreateBuilders(Reward reward)
        {
            return Sh.Rewards.RewardsHelper.CreateSlotBuilders(reward);

        }

        /// <summary>
        /// Wrapping happens before merging, so premium builders are merged through the wrapper's
        /// TryMerge.
        /// </summary>
        private static List<IRewardSlotBuilder> CreatePremiumBuilders(Reward reward, bool isPremiumActive)
        {
            var result = new List<IRewardSlotBuilder>();

            var slotBuilders = CreateBuilders(reward);

            foreach (var builder in slotBuilders)
            {
                result.Add(new PremiumSlotBuilder(builder, isPremiumActive));
            }

            return result;
        }

        /// <summary>
        /// Produces one slot per prize in order. The slots are not null-checked here.
        /// </summary>
        public static List<BaseRewardSlot> CreateRewards(IList<ILotteryPrize> prizes, SlotVisualOptions options)
        {
            var result = new List<BaseRewardSlot>();

            foreach (var prize in prizes)
            {
                result.Add(CreateSlotFromPrize(prize, options));
            }

            return result;
        }

        /// <summary>
        /// For Reward prizes, only the first slot built is returned; slots[0] throws if the reward
        /// yields no slot.
        /// </summary>
        public static BaseRewardSlot CreateSlotFromPrize(ILotteryPrize prize, SlotVisualOptions options)
        {
            switch (prize.PrizeType)
            {
                case LotteryPrizeType.Reward:
                    Reward reward = prize.GetReward();
                    List<IRewardSlotBuilder> builders = CreateBuilders(reward);
                    List<BaseRewardSlot> slots = CreateRewardSlots(builders, options);
                    BaseRewardSlot firstSlot = slots[0];

                    switch (reward.Type)
                    {
                        case Reward.Types.Type.RESOURCES_REWARD:
                            // A tourney ticket slot gets a null unique click handler; other
                            // resource slots keep theirs.
                            if (slots[0] is ResourceRewardSlot resource && resource.GetResourceType() == ResourceType.TOURNEY_TICKET)
                            {
                                resource.SetUniqueClickHandler(null);
                            }
                            break;
                        case Reward.Types.Type.CASTLE_CUSTOMIZE:
                            // A click opens the unique customize dialog only when the prize has a
                            // unique view; otherwise the handler is left as is.
                            UniqueCustomizeView uniqueCastleView = prize.GetUniqueCustomizeView();
                            if (uniqueCastleView != null)
                            {
                                firstSlot.SetUniqueClickHandler(s =>
                                {
                                    var dialog = Main.Instance.GuiManager.ShowDialog<UniqueCustomizeDialog>();
                                    dialog.Init(prize);
                                });
                            }
                            break;
                        case Reward.Types.Type.EQUIPMENT_REWARD:
                            // The same applies to equipment: a click opens the unique item dialog
                            // only when the prize has a unique item view.
                            UniqueItemView uniqueItemView = prize.GetUniqueItemView();
                            if (uniqueItemView != null)
                            {
                                firstSlot.SetUniqueClickHandler(s =>
                                {
                                    var dialog = Main.Instance.GuiManager.ShowDialog<UniqueItemDialog>();
                                    dialog.Init(prize);
                                });
                            }
                            break;
                    }
                    return firstSlot;
                // Template prizes skip builders and build an equipment template slot directly.
                case LotteryPrizeType.Template:
                    EquipmentTemplateRewardSlot slot = CreateEquipmentTemplate(prize.GetTemplate(), options);
                    UniqueItemView uniqueEquipView = prize.GetUniqueItemView();
                    
                    if (uniqueEquipView != null)
                    {
                        slot.SetUniqueClickHandler(s =>
                        {
                            var dialog = Main.Instance.GuiManager.ShowDialog<UniqueItemDialog>();
                            dialog.Init(prize);
                        });
                    }
                    
                    return slot;
            }

            // Any prize type other than Reward or Template throws.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Template nodes get a template slot; any other node goes through CreateReward with its
        /// reward.
        /// </summary>
        public static BaseRewardSlot CreateSlotForCommanderPath(CommanderPathController.CommanderPathNodeWrapper node, SlotVisualOptions options)
        {
            if (node.IsEquipmentTemplate)
            {
                var slot = UnityEngine.Object.Instantiate(Main.Instance.SpriteStorages.RewardSlotCollection.EquipmentTemplateRewardSlot);
                InitEquipmentTemplateSlot(slot, node.GetEquipmentTemplate(), options);
                return slot;
            }
            return CreateReward(node.GetReward(), options);
        }

        /// <summary>
        /// Options are set before Init, in the same order as in CreateEquipmentTemplate.
        /// </summary>
        public static void InitEquipmentTemplateSlot(EquipmentTemplateRewardSlot slot, EquipmentTemplate equipmentTemplate, SlotVisualOptions options)
        {
            slot.SetOptions(options);
            slot.Init(equipmentTemplate);
        }
    }
}
