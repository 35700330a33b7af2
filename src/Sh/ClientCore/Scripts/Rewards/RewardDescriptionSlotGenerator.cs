/*
 * Turns a reward description into a reward slot for the UI. Create builds one set of visual
 * options (convex back, reward background colour) and passes it to a builder chosen by the
 * description type. Each builder reads the description's matching extension and ends in
 * RewardSlotGenerator. For random descriptions, a visualizer looked up by id decides which reward
 * is built from the reward pack through RewardPackParser, and that slot shows no counter.
 * Unsupported description or preview types log an error and fall back to a slot for
 * Reward.DefaultInstance, while an unknown visualizer type throws.
 */
using System;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils;
using Sh.Utils.Log;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.Rewards.Parser;
using Log = Sh.Utils.Log;

namespace Sh.ClientCore.Scripts.Rewards
{
    public static class RewardDescriptionSlotGenerator
    {
        public static BaseRewardSlot Create(RewardInfoFromDescription rewardDescription)
        {
            // Options are made once here and handed down, and the builders only add overrides on
            // top of them, so a change to the shared look belongs on this line.
            var options = SlotVisualOptions.Default.SetBackResource(SlotBackResource.Convex).OverrideBackgroundType(SlotColorType.Reward);
            switch (rewardDescription.Type)
            {
                case RewardDescriptionType.SIMPLE_REWARD:
                    return CreateForSimpleReward(rewardDescription, options);
                case RewardDescriptionType.REWARD_WITH_PREVIEW:
                    return CreateForPreview(rewardDescription, options);
                case RewardDescriptionType.RANDOM_WITH_VISUALIZER:
                    return CreateForRandom(rewardDescription, options);
                // Types without a builder don't throw: the error is logged and a slot for the
                // default reward is returned, so the caller still gets a slot.
                default:
                    Log.Logger.Error("Reward description type " + rewardDescription.Type + " does not supported!");
                    return RewardSlotGenerator.CreateReward(Reward.DefaultInstance, options);
            }
        }

        private static BaseRewardSlot CreateForRandom(RewardInfoFromDescription rewardDescription, SlotVisualOptions options)
        {
            // The slot is built from the Reward returned by ExtractRandomRewardFromDescription,
            // not from the description itself, and the counter is turned off for every slot built
            // on this path.
            var randomRewardInfoWithVisualizer = rewardDescription.GetExtension(RandomRewardInfoWithVisualizer.Ext);
            var rewardToHide = ExtractRandomRewardFromDescription(randomRewardInfoWithVisualizer);
            options = options.OverrideCounterType(SlotCounterType.None);
            var slot = RewardSlotGenerator.CreateReward(rewardToHide, options);
            return slot;
        }

        private static BaseRewardSlot CreateForPreview(RewardInfoFromDescription rewardDescription, SlotVisualOptions options)
        {
            var rewardInfoWithPreview = rewardDescription.GetExtension(RewardInfoWithPreview.Ext);
            var rewardPreview = rewardInfoWithPreview.Preview;

            // Only EQUIPMENT_REWARD previews are handled, and their slot is built from the
            // preview's equipment template rather than from a Reward. Any other preview type logs
            // an error and falls back to the default reward slot.
            switch (rewardPreview.RewardType)
            {
                case Reward.Types.Type.EQUIPMENT_REWARD:
                    var equipmentRewardPreview = rewardPreview.GetExtension(EquipmentRewardPreview.Ext);
                    return RewardSlotGenerator.CreateEquipmentTemplate(equipmentRewardPreview.EquipmentTemplate,
                                                                       options);
                default:
                    Log.Logger.Error("RewardType " + rewardPreview.RewardType + "does not supported!");
                    return RewardSlotGenerator.CreateReward(Reward.DefaultInstance, options);
            }
        }

        private static BaseRewardSlot CreateForSimpleReward(RewardInfoFromDescription rewardDescription,
                                                            SlotVisualOptions options)
        {
            var simpleRewardInfo = rewardDescription.GetExtension(SimpleRewardInfo.Ext);
            return RewardSlotGenerator.CreateReward(simpleRewardInfo.Reward, options);
        }

        private static Reward ExtractRandomRewardFromDescription(RandomRewardInfoWithVisualizer randomReward)
        {
            // The visualizer's type selects how the reward pack is read. An unlisted type throws
            // ArgumentOutOfRangeException, which propagates out of Create.
            var visualizerId = randomReward.VisualizerId;
            var visualizer = DataHelper.RewardVisualizers.GetById(visualizerId);
            switch (visualizer.Type)
            {
                case RewardVisualizer.Types.Type.SIMPLE_RARE_EQUIPMENT:
                    return CreateRewardForEquipments(randomReward, visualizer);
                case RewardVisualizer.Types.Type.SIMPLE_RARE_GEMSTONE:
                    return CreateForGemstones(randomReward);
                case RewardVisualizer.Types.Type.SIMPLE_RESOURCES:
                    return CreateForResources(randomReward);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static Reward CreateForResources(RandomRewardInfoWithVisualizer randomReward)
        {
            // Only the resource type is taken from the pack. The ResourceValue is built with 0 and
            // a default IntRange, so no figure from the pack goes into it.
            var resourceType = RewardPackParser.GetResourceTypeFromRewardPack(randomReward.RewardPackId);
            var resourceReward = new Reward(Reward.Types.Type.RESOURCES_REWARD);
            resourceReward.SetExtension(ResourcesReward.Ext,
                                        new ResourcesReward(new Resources(new[]
                                                                          {
                                                                              new Resources.Types.ResourceValue(resourceType, 0, IntRange.DefaultInstance)
                                                                          })));
            return resourceReward;
        }

        private static Reward CreateForGemstones(RandomRewardInfoWithVisualizer randomReward)
        {
            // Only the first gemstone the parser yields is used, and only its rarity. For a pack
            // listing gemstones of rarity A and then B, the result is a RANDOM_VISUAL_REWARD of
            // GEMSTONE_VISUAL_REWARD type with rarity A and no description. An empty list logs an
            // error and returns null.
            var gemstones = RewardPackParser.GetGemstonesFromRewardPack(randomReward.RewardPackId);
            var firstGemstone = System.Linq.Enumerable.FirstOrDefault(gemstones);
            if (firstGemstone != null)
            {
                var reward = new Reward(Reward.Types.Type.RANDOM_VISUAL_REWARD);
                var hideRarityReward = new RandomVisualReward(RandomVisualReward.Types.Type.GEMSTONE_VISUAL_REWARD, firstGemstone.Rarity, null, null);

                reward.SetExtension(RandomVisualReward.Ext, hideRarityReward);
                return reward;
            }

            Log.Logger.Error("Can't find any gemstone in rewardPack with id " + randomReward.RewardPackId);
            return null;
        }

        private static Reward CreateRewardForEquipments(RandomRewardInfoWithVisualizer randomReward, RewardVisualizer visualizer)
        {
            // Works like the gemstone path, but for equipment, and the visualizer's Description is
            // passed along, so the reward carries the first equipment's rarity plus that text.
            var equipments = RewardPackParser.GetEquipmentsFromRewardPack(randomReward.RewardPackId);
            var firstEquipment = System.Linq.Enumerable.FirstOrDefault(equipments);
            if (firstEquipment != null)
            {
                var reward = new Reward(Reward.Types.Type.RANDOM_VISUAL_REWARD);
                var hideRarityReward = new RandomVisualReward(RandomVisualReward.Types.Type.EQUIPMENT_VISUAL_REWARD, firstEquipment.Rarity, null, visualizer.Description);

                reward.SetExtension(RandomVisualReward.Ext, hideRarityReward);
                return reward;
            }

            Log.Logger.Error("Can't find any equipment in rewardPack with id " + randomReward.RewardPackId);
            return null;
        }
    }
}
