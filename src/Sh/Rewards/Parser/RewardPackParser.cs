/*
 * Walks a reward pack, and every pack it nests or references, depth-first. Each visible reward
 * that passes its restrictions is handed to a consumer that collects results. Each Get helper
 * makes a new consumer, runs Parse with the full restrictions checker and returns that consumer's
 * result, so nothing is kept between calls. Parse resolves the pack through DataHelper and returns
 * the consumer it was given, so callers read the result from it afterwards.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;
using Sh.Utils.Log;
using Log = Sh.Utils.Log;

namespace Sh.Rewards.Parser
{
    public static class RewardPackParser
    {
        public static Reward ExtractFirstRewardFromPack(int rewardPackId)
        {
            var consumer = Parse(rewardPackId,
                                 new GetFirstRewardConsumer(),
                                 RewardPackRestrictionsChecker.FullChecker);
            return consumer.GetResult();
        }

        public static ResourceType GetResourceTypeFromRewardPack(int rewardPackId)
        {
            var consumer = Parse(rewardPackId,
                                 new ResourceConsumer(),
                                 RewardPackRestrictionsChecker.FullChecker);
            return consumer.GetResult();
        }

        public static List<Gemstone> GetGemstonesFromRewardPack(int rewardPackId)
        {
            var consumer = Parse(rewardPackId,
                                 new GemstoneConsumer(),
                                 RewardPackRestrictionsChecker.FullChecker);
            return consumer.GetResult();
        }

        public static List<Equipment> GetEquipmentsFromRewardPack(int rewardPackId)
        {
            var consumer = Parse(rewardPackId,
                                 new EquipmentConsumer(),
                                 RewardPackRestrictionsChecker.FullChecker);
            return consumer.GetResult();
        }

        /// <returns>Parsed rewardPack</returns>
        public static TConsumer Parse<TConsumer>(int rewardPackId, TConsumer consumer, IRestrictionsChecker restrictionsChecker)
            where TConsumer : IRewardPackConsumer
        {
            var rewardPack = DataHelper.RewardPacks.GetRewardPack(rewardPackId);
            // A missing pack is not an error: a warning is logged and the untouched consumer comes
            // back, so its result is whatever an empty walk gives.
            if (rewardPack == null)
            {
                Log.Logger.Warning("RewardPackParser.Parse no reward pack for " + rewardPackId);
                return consumer;
            }

            RecursivelyParseRewardPack(rewardPack.RewardPack.ElementsList, consumer, restrictionsChecker);
            return consumer;
        }

        // returns true if complete
        private static bool RecursivelyParseRewardPack(ReadOnlyCollection<RewardElement> rewardPackElementsList, IRewardPackConsumer consumer, IRestrictionsChecker restrictionsChecker)
        {
            // Elements are handled in list order, and within one element in a fixed order: its own
            // reward, then the referenced pack, then the inline pack. For an element holding both
            // a reward and a PackRef, the reward reaches the consumer before anything in the
            // referenced pack.
            var count = rewardPackElementsList.Count;
            for (var i = 0; i < count; i++)
            {
                var element = rewardPackElementsList[i];
                if (element.HasHideInInfo && element.HideInInfo)
                {
                    continue;
                }

                // A failed restriction skips the whole element, including any packs under it, not
                // just its reward.
                if(!restrictionsChecker.CheckRestrictions(element.RestrictionsList))
                {
                    continue;
                }

                if (element.HasReward && consumer.IsSuitableReward(element.Reward))
                {
                    bool shouldBreakRecursion;
                    consumer.AddReward(element.Reward, out shouldBreakRecursion);
                    // When the consumer asks to stop, this level ends at once, and the true return
                    // makes every enclosing level stop too, so no later element anywhere is
                    // visited.
                    if (shouldBreakRecursion)
                    {
                        return true;
                    }
                }

                if (element.HasPackRef)
                {
                    var refRewardPack = DataHelper.RewardPacks.GetRewardPack(element.PackRef.PackId);
                    // References that can't be resolved are skipped silently here, whereas a
                    // missing top-level pack in Parse logs a warning.
                    if (refRewardPack == null)
                    {
                        continue;
                    }

                    bool refParsingComplete = RecursivelyParseRewardPack(refRewardPack.RewardPack.ElementsList, consumer, restrictionsChecker);
                    if (refParsingComplete)
                    {
                        return true;
                    }
                }

                if (element.HasPack && element.Pack != null)
                {
                    bool parsingComplete = RecursivelyParseRewardPack(element.Pack.ElementsList, consumer, restrictionsChecker);
                    if (parsingComplete)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
