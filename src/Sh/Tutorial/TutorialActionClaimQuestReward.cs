/*
 * Tutorial step that completes once the reward of one quest, found by id among the chapter and
 * daily quests, has been claimed. It keeps no state of its own and searches the quest lists again
 * on every IsComplete call.
 */
using System.Linq;
using Sh.Quests;
using Sh.Settings;

namespace Sh.Tutorial
{
    /// <summary>
    /// Waits until the reward of the given chapter or daily quest has been claimed.
    /// </summary>
    public class TutorialActionClaimQuestReward : BaseTutorialAction
    {
        private readonly int _questId;

        public TutorialActionClaimQuestReward(TutorialAction action)
        {
            _questId = action.GetExtension(TutorialClaimQuestReward.Ext).QuestId;
        }

        protected override void OnStart()
        {
        }

        protected override void OnStop()
        {
        }

        public override bool IsComplete()
        {
            var quests = Game.Instance.Location.Quests;
            var questInfo = quests.ChapterQuests.GetSortedQuestInfoList(false)
                .Concat(quests.DailyQuests.GetSortedQuestInfoList())
                .FirstOrDefault(info => info.GetQuest() != null && info.GetQuest().Id == _questId);
            // A quest id that matches no quest counts as done, so a missing quest never holds up
            // the tutorial.
            return questInfo == null || quests.IsRewardClaimed(questInfo);
        }
    }
}
