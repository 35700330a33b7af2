/*
 * Handles card-pack rewards, whose card count may be a range rather than one number.
 * GetMinAndMaxCardsCountFromPacks sums the smallest and largest entry of each pack's CountsList,
 * and both the info dialog and the min-max string are built on that sum. The instance
 * TryShowInfoDialog wraps its single reward in a list to reuse the same summation. The static
 * ShowInfoDialog then passes the range to a RandomResourcesInfoDialog through a
 * CardsPackRewardsInfoProvider. Name, icon and chest entry are the same for every pack.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Dialogs;
using Sh.UI.Helpers;
using Sh.UnityUI.Inventory;
using Sh.Utils.Log;
using Sh.Storage;

namespace Sh.Rewards.Helpers
{
    public class CardsPackRewardHelper : IRewardHelper
    {
        public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
        {
            var minAndMaxCardsCount = GetMinAndMaxCardsCountFromPacks(new List<Reward>{reward});
            return ShowInfoDialog(minAndMaxCardsCount.Min, minAndMaxCardsCount.Max);
        }

        public string GetName(Reward reward, bool full)
        {
            return Localization.Get("LID.ChestReward.CardsDrop");
        }

        public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
        {
            return false;
        }

        public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
        {
            outList.Add(new CardsPackChestReward());
        }

        public int GetClanResourceRewardsOrder(Reward reward)
        {
            Logger.Error("CardsPackRewardHelper.GetClanResourceRewardsOrder not implemented");
            return 20000;
        }

        public bool ShouldBeRenderedInBigAdminMessage()
        {
            return true;
        }

        public SpriteWithScale GetSmallIcon(Reward reward)
        {
            // Uses one shared card-pack sprite at default scale, whatever the reward holds.
            return SpriteWithScale.ForDefaultScale(Main.Instance.SpriteStorages.CardsPackSprite);
        }

        public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
        {
            return new List<IRewardSlotBuilder> { new CardsPackRewardBuilder(reward) };
        }

        public static BaseDialog ShowInfoDialog(int min, int max)
        {
            var infoProvider = new CardsPackRewardsInfoProvider(min, max);
            var dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();
            dialog.Init(infoProvider);
            return dialog;
        }

        public static string GetMinAndMaxCardsStringFromPacks(IEnumerable<Reward> rewards)
        {
            var minAndMaxCardsCount = GetMinAndMaxCardsCountFromPacks(rewards);
            // Equal bounds collapse to a single number; otherwise a hyphen joins the two formatted
            // bounds, so totals 6 and 9 give 6, a hyphen, then 9. An empty input sums to 0 and 0
            // and so yields a single zero.
            return minAndMaxCardsCount.Min == minAndMaxCardsCount.Max
                ? StringUtils.FormatInt(minAndMaxCardsCount.Min)
                : StringUtils.FormatInt(minAndMaxCardsCount.Min) + "-" + StringUtils.FormatInt(minAndMaxCardsCount.Max);
        }

        public static IntRange GetMinAndMaxCardsCountFromPacks(IEnumerable<Reward> rewards)
        {
            var min = 0;
            var max = 0;
            // Rewards without a CardPackReward extension are filtered out and add nothing. A pack
            // with counts adds its smallest Count to min and its largest to max, while a pack with
            // no counts adds one to both. Example: packs with counts {2, 5} and {3} plus one
            // count-less pack give min 2+3+1 = 6 and max 5+3+1 = 9.
            foreach (var cardReward in rewards.Select(reward => reward.GetExtension<CardPackReward>(CardPackReward.Ext)).Where((reward, i) => reward != null))
            {
                if (!cardReward.CountsNullOrEmpty)
                {
                    min += cardReward.CountsList.Min(count => count.Count);
                    max += cardReward.CountsList.Max(count => count.Count);
                }
                else
                {
                    min++;
                    max++;
                }
            }
            return new IntRange(min, max);
        }

        /// <summary>
        /// Reads only the first entry of CountsList; a pack with no count list gives "1".
        /// </summary>
        public string GetOptionalLocalizationParameter(Reward reward)
        {
            var rewardExt = reward.GetExtension<CardPackReward>(CardPackReward.Ext);
            return rewardExt.CountsNullOrEmpty ? "1" : rewardExt.CountsList.First().Count.ToString();
        }
    }
}
