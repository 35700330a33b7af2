/*
 * Builds the info shown for a chest's contents: ProcessPack turns a reward pack into rewards that
 * are certain and rewards that may appear, each with a combined amount range. GetRewards first
 * filters elements by hidden flags and restrictions, and rune restrictions are removed when the
 * context forces runes. Nested packs and pack references are then expanded recursively. Elements
 * without a weight always drop, weighted elements are treated as alternative branches, and
 * CanMerge decides which rewards count as the same item. ChestContainsResourceType reuses
 * ProcessPack to test a chest for a resource type.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Settings;
using UnityEngine;

namespace Sh.Rewards
{
    public class ChestContentLogicContext
    {
        /// <summary>
        /// Shared instance with restriction checks on and runes forced visible; its properties are
        /// settable, so changing them affects every caller that passes Default.
        /// </summary>
        public static readonly ChestContentLogicContext Default = new ChestContentLogicContext();

        public ChestContentLogicContext()
        {
            ForceShowRunes = true;
        }

        public bool SkipResrictionsCheck { get; set; }

        public bool ForceShowRunes { get; set; }
    }

    public static class ChestContentInfoDialogLogic
    {
        public static RewardsInfoData ProcessPack(RewardPack rewardPack, bool premiumEnabled, ChestContentLogicContext context)
        {
            // Filtering happens before recursion, so a hidden or restricted element drops together
            // with its whole sub-pack.
            var rewards = GetRewards(rewardPack, premiumEnabled, context);

            var packagesInfo = new List<KeyValuePair<RewardElement, RewardsInfoData>>();
            foreach (var reward in rewards)
            {
                if (reward.HasPack || reward.HasPackRef)
                {
                    // Sub-packs reuse the same premium flag and context; a pack reference is
                    // resolved through DataHelper.RewardPacks.
                    var subPackData = reward.HasPack
                        ? ProcessPack(reward.Pack, premiumEnabled, context)
                        : ProcessPack(DataHelper.RewardPacks.GetRewardPack(reward.PackRef.PackId).RewardPack,
                                      premiumEnabled, context);

                    packagesInfo.Add(new KeyValuePair<RewardElement, RewardsInfoData>(reward, subPackData));
                }
                else
                {
                    // A plain reward becomes a one-element info, so leaf and nested elements are
                    // handled alike below.
                    var rewardInfo = new RewardsInfoData();
                    rewardInfo.AddRewardElement(reward);
                    packagesInfo.Add(new KeyValuePair<RewardElement, RewardsInfoData>(reward, rewardInfo));
                }
            }

            var result = new RewardsInfoData();

            // A pack whose elements are all filtered out yields empty lists.
            if (packagesInfo.Count == 0)
            {
                return result;
            }

            // The weighted elements are the branches; only the first one's definite rewards are
            // candidates for "present in every weighted branch".
            var weighted = packagesInfo.Where(p => p.Key.HasWeight && p.Key.Weight != 0).ToList();
            // Without weighted elements this falls back to the first element's definite rewards;
            // since weighted.Count is then 0, the occurs check below passes for all of them.
            var allDefiniteWithoutWeight = (weighted.Count > 0 ? weighted[0] : packagesInfo[0]).Value.definitelyRewards;
            
            var todayDefiniteRewards = new List<BaseChestReward>();

            //Collecting all Definitely rewards that can be given after one chest open
            foreach (var packInfo in packagesInfo)
            {
                //Hasn't weight means all this sub collection definitely appears in chest
                if(packInfo.Key.HasWeight && packInfo.Key.Weight != 0) continue;
                
                foreach (var defRew in packInfo.Value.definitelyRewards)
                {
                    // Deduplication is by CanMerge, so the first mergeable reward seen stands in
                    // for the rest; their amounts are combined later.
                    if (!todayDefiniteRewards.Any(item => item.CanMerge(defRew)))
                    {
                        todayDefiniteRewards.Add(defRew);
                    }
                }
            }
            
            //Getting definite reward that appear in every in chest
            foreach (var rew in allDefiniteWithoutWeight)
            {
                // occurs counts the weighted branches whose definite rewards hold a mergeable
                // match.
                int occurs = 0;
                foreach (var packInfo in weighted)
                {
                    if (packInfo.Value.definitelyRewards.Any(item => item.CanMerge(rew)))
                    {
                        occurs++;
                    }
                }
                // A reward counts as certain across branches only when every weighted element
                // holds it.
                if (occurs == weighted.Count &&
                    !todayDefiniteRewards.Any(item => item.CanMerge(rew)))
                {
                    todayDefiniteRewards.Add(rew);
                }
            }
            
            //Probably items
            var todayProbablyRewards = new List<BaseChestReward>();

            //Collecting Probably rewards
            foreach (var packInfo in packagesInfo)
            {
                //All definite rewards might appear in chest if chest has no weight
                foreach (var rew in packInfo.Value.definitelyRewards)
                {
                    // Anything not already certain becomes possible, including definite rewards of
                    // weighted branches and rewards found in only some branches.
                    if (todayDefiniteRewards.Any(item => item.CanMerge(rew)) ||
                        todayProbablyRewards.Any(item => item.CanMerge(rew)))
                    {
                        continue;
                    }

                    todayProbablyRewards.Add(rew);
                }

                foreach (var rew in packInfo.Value.probablyRewards)
                {
                    if (todayDefiniteRewards.Any(item => item.CanMerge(rew)) ||
                        todayProbablyRewards.Any(item => item.CanMerge(rew)))
                    {
                        continue;
                    }

                    todayProbablyRewards.Add(rew);
                }
            }
            
            //Filling the result
            
            foreach (var definiteReward in todayDefiniteRewards)
            {
                // Amounts of a certain reward: definite amounts in unweighted elements add up, and
                // definite amounts in weighted branches are treated as alternatives by taking
                // their envelope (lowest From, highest To).
                Range definiteSum = new Range(),
                    probablySum = new Range();

                foreach (var packInfo in packagesInfo)
                {
                    var rewRange = packInfo.Value.GetRange(true, definiteReward);
                    if (!rewRange.Empty())
                    {
                        if (!packInfo.Key.HasWeight || packInfo.Key.Weight == 0)
                        {
                            definiteSum += rewRange;
                        }
                        else
                        {
                            probablySum = probablySum.Empty() ? 
                                rewRange :
                                new Range(Mathf.Min(probablySum.From, rewRange.From), Mathf.Max(probablySum.To, rewRange.To));
                        }
                    }

                    // Probable amounts are summed across all elements, weighted or not, unlike
                    // weighted definite amounts.
                    rewRange = packInfo.Value.GetRange(false, definiteReward);
                    if (!rewRange.Empty())
                    {
                        probablySum = probablySum.Empty() ? 
                            rewRange: 
                            new Range(probablySum.From + rewRange.From, probablySum.To + rewRange.To);
                    }
                }

                // Cloning keeps the source reward intact; only the copy's range is replaced.
                var newRew = definiteReward.Clone();
                // With a guaranteed part, the probable extra only raises the upper bound. E.g. an
                // unweighted [5,5] and branches giving [2,2] and [3,3] yield definiteSum [5,5],
                // probablySum [2,3] and a final range of [5,8].
                newRew.range = definiteSum.Empty() ? probablySum : definiteSum + new Range(0, probablySum.To);

                result.definitelyRewards.Add(newRew);
            }

            foreach (var todayProbablyReward in todayProbablyRewards)
            {
                // For a possible reward three parts are summed: unweighted definite amounts,
                // unweighted probable amounts (lowest From, summed To), and weighted amounts of
                // either kind as one envelope.
                Range weightDefiniteSum = new Range(),
                    weightProbablySum = new Range(),
                    nonWeightProbablySum = new Range();

                foreach (var packInfo in packagesInfo)
                {
                    // Weight 0 counts as unweighted, the same as a missing weight.
                    bool hasNoWeight = !packInfo.Key.HasWeight || packInfo.Key.Weight == 0;

                    var rewRange = packInfo.Value.GetRange(true, todayProbablyReward);
                    if (!rewRange.Empty())
                    {
                        if (hasNoWeight)
                        {
                            weightDefiniteSum += rewRange;
                        }
                        else
                        {
                            weightProbablySum = weightProbablySum.Empty() ? 
                                rewRange :
                                new Range(Mathf.Min(weightProbablySum.From, rewRange.From), Mathf.Max(weightProbablySum.To, rewRange.To));
                        }
                    }

                    rewRange = packInfo.Value.GetRange(false, todayProbablyReward);
                    if (!rewRange.Empty())
                    {
                        if (hasNoWeight)
                        {
                            nonWeightProbablySum = nonWeightProbablySum.Empty()
                                ? rewRange
                                : new Range(Mathf.Min(nonWeightProbablySum.From, rewRange.From),
                                    nonWeightProbablySum.To + rewRange.To);
                        }
                        else
                        {
                            weightProbablySum = weightProbablySum.Empty()
                                ? rewRange
                                : new Range(Mathf.Min(weightProbablySum.From, rewRange.From),
                                    Mathf.Max(weightProbablySum.To, rewRange.To));
                        }
                    }
                }

                var newRew = todayProbablyReward.Clone();
                // E.g. unweighted probables [1,2] and [3,4] with weighted definites [2,2] and
                // [5,5] give [1,6] + [2,5] = [3,11].
                newRew.range = weightDefiniteSum + nonWeightProbablySum + weightProbablySum;

                result.probablyRewards.Add(newRew);
            }

            //Not to pollute collections
            result.definitelyRewards.RemoveAll(item => item.range.Empty());
            result.probablyRewards.RemoveAll(item => item.range.Empty());

            return result;
        }

        public static bool ChestContainsResourceType(int chestId, ResourceType resourceType)
        {
            // The chest from DataHelper.Chests goes to the overload, which logs and returns false
            // when it is null.
            return ChestContainsResourceType(DataHelper.Chests.GetChest(chestId), resourceType);
        }
        
        public static bool ChestContainsResourceType(Chest chest, ResourceType resourceType)
        {
            if (chest == null)
            {
                Utils.Log.Logger.Error("ChestContainsResourceType.ChestContentInfoDialogLogic no chest");
                return false;
            }
            
            var pack = DataHelper.RewardPacks.GetRewardPack(chest.RewardPackId).RewardPack;
            if (pack == null)
            {
                return false;
            }
            
            // Evaluated with premium off and the default context, so premium-restricted elements
            // are not counted.
            var data = ProcessPack(pack, false, ChestContentLogicContext.Default);
            // A match in either the certain list or the possible list counts.
            foreach (var reward in data.definitelyRewards)
            {
                var r = reward as ResourcesChestReward;
                if (r != null && r.GetResourceType() == resourceType)
                    return true;
            }

            foreach (var reward in data.probablyRewards)
            {
                var r = reward as ResourcesChestReward;
                if (r != null && r.GetResourceType() == resourceType)
                    return true;
            }
            return false;
        }

        private static List<RewardElement> GetRewards(RewardPack rewardPack, bool premiumEnabled,
            ChestContentLogicContext context)
        {
            var result = new List<RewardElement>();

            foreach (var element in rewardPack.ElementsList)
            {
                // Elements flagged HideInInfo never appear, whatever the context.
                if (element.HasHideInInfo && element.HideInInfo)
                {
                    continue;
                }

                var unrevealed = false;
                // With SkipResrictionsCheck set, every non-hidden element is kept regardless of
                // its restrictions.
                if (!element.RestrictionsNullOrEmpty && !context.SkipResrictionsCheck)
                {
                    var restrictions = ModifyRestrictions(element.RestrictionsList, context);

                    // A PREMIUM restriction hides the element when premium is off; when premium is
                    // on, only the remaining restrictions decide, checked with
                    // RestrictionContext.Simple.
                    var hasPremiumRestriction = restrictions.Any(restriction => restriction.Type == Restriction.Types.Type.PREMIUM);
                    if (hasPremiumRestriction)
                    {
                        if (premiumEnabled)
                        {
                            // Premium has to be checked with other restrictions
                            var nonPremiumRestrictions = restrictions.Where(restriction => restriction.Type != Restriction.Types.Type.PREMIUM);
                            var nonPremiumRestrictionCollection = new RestrictionsCollection(nonPremiumRestrictions);
                            if (!nonPremiumRestrictionCollection.Check(RestrictionContext.Simple))
                            {
                                unrevealed = true;
                            }
                        }
                        else
                        {
                            unrevealed = true;
                        }
                    }
                    else
                    {
                        // Without premium restrictions, the whole modified set must pass.
                        var restrictionCollection = new RestrictionsCollection(restrictions);
                        if (!restrictionCollection.Check(RestrictionContext.Simple))
                        {
                            unrevealed = true;
                        }
                    }
                }

                if (unrevealed)
                {
                    continue;
                }

                result.Add(element);
            }

            return result;
        }

        private static IList<Restriction> ModifyRestrictions(IList<Restriction> baseRestrictions,
            ChestContentLogicContext context)
        {
            // ForceShowRunes strips rune and collection-count restrictions, so elements are not
            // hidden by them.
            if (context.ForceShowRunes) return ModifyRestrictionsForRune(baseRestrictions);

            return baseRestrictions;
        }

        public static IList<Restriction> ModifyRestrictionsForRune(IEnumerable<Restriction> baseRestrictions)
        {
            // Returns a new list without HAS_RUNE and COLLECTIONS_COUNT_IN_GROUP restrictions; the
            // input is left unchanged.
            return baseRestrictions
                .Where(r => r.Type != Restriction.Types.Type.HAS_RUNE &&
                    r.Type != Restriction.Types.Type.COLLECTIONS_COUNT_IN_GROUP)
                .ToList();
        }
    }
}
