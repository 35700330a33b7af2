/*
 * Wraps a daily quest's static definition for the quest interfaces. Daily quests belong to no
 * chapter or chain, so those queries throw.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Quest = Sh.Settings.Quest;

namespace Sh.Quests
{
    public class DailyQuestInfo : IQuestInfo
    {
        private readonly Quest _quest;

        private DailyQuestInfo(Quest quest)
        {
            _quest = quest;
        }

        /// <summary>
        /// Looks up the static quest by the entry's id. Only `GetQuest` is usable on the result.
        /// </summary>
        public static DailyQuestInfo Create(QuestEntry questEntry)
        {
            return new DailyQuestInfo(DataHelper.Quests.GetQuest(questEntry.Id));
        }

        public override IList<int> GetOwnerQuestList()
        {
            throw new Exception("daily quest has not index");
        }

        public override int GetIndexInOwnerQuestList()
        {
            throw new Exception("daily quest has not index");
        }

        public override Chapter GetChapter()
        {
            throw new Exception("daily quest has not chapter");
        }

        public override Quest GetQuest()
        {
            return _quest;
        }
    }
}
