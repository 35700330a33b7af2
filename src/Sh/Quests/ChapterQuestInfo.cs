/*
 * Pins a quest to its chapter and to the chapter's quest-id list that contains it. The private
 * constructor finds that list. The static factories choose which quest to present: the top of the
 * manager's sorted list, the next id in the same list, or the chapter alone with no quest. The
 * index and next-quest logic depend on the owner list being found, which needs a non-null chapter
 * and quest.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using Chapter = Sh.Settings.Chapter;
using Quest = Sh.Settings.Quest;

namespace Sh.Quests
{
    public class ChapterQuestInfo : IQuestInfo
    {
        private IList<int> _ownerQuestList;
        private Chapter _chapter;
        private Quest _quest;

        private ChapterQuestInfo(Chapter chapter, Quest quest)
        {
            _chapter = chapter;
            _quest = quest;

            // With no chapter or quest, _ownerQuestList stays null and GetIndexInOwnerQuestList
            // cannot be used.
            if (_chapter == null || _quest == null)
            {
                return;
            }

            foreach (var questList in chapter.QuestListsList)
            {
                // Only the first list containing the quest id is kept, because the loop breaks
                // there.
                if (questList.QuestsList.Contains(quest.Id))
                {
                    _ownerQuestList = questList.QuestsList;
                    break;
                }
            }
        }

        public static ChapterQuestInfo Create(Chapter chapter, Quest quest)
        {
            return new ChapterQuestInfo(chapter, quest);
        }

        public static ChapterQuestInfo CreateDefault()
        {
            ChapterQuestManager chapterQuestManager = Game.Instance.Location.Quests.ChapterQuests;

            //the most prior quest is in the beginning
            if (chapterQuestManager.QuestEntryList.Count > 0)
            {
                // The cast requires every entry in the sorted list to be a ChapterQuestInfo.
                return (ChapterQuestInfo) chapterQuestManager.GetSortedQuestInfoList(true)[0];
            }

            // With no quest entries, the result has a chapter but no quest and no owner list.
            return Create(chapterQuestManager.CurrentChapter, null);
        }

        public static ChapterQuestInfo CreateNextDefaultQuestInfo(ChapterQuestInfo currentQuestInfo)
        {
            ChapterQuestManager chapterQuestManager = Game.Instance.Location.Quests.ChapterQuests;

            // A null current quest falls back to the default choice.
            if (currentQuestInfo == null)
            {
                return CreateDefault();
            }
            else
            {
                // if it is the last quest in the chapter
                // if there are some rewards in this chapter
                // choose the prior quest from sorted quest info list
                if (currentQuestInfo.GetIndexInOwnerQuestList() == currentQuestInfo.GetOwnerQuestList().Count - 1
                    || chapterQuestManager.GetCountQuestsWithAvailableReward() > 0)
                {
                    return CreateDefault();
                }
                else
                {
                    // Example: owner list [10, 20, 30] with current quest 20 (index 1) gives quest
                    // 30. With current quest 30, the index is 2, which equals Count - 1, so
                    // CreateDefault is taken above instead.
                    return Create(chapterQuestManager.CurrentChapter,
                        DataHelper.Quests.GetQuest(
                            currentQuestInfo.GetOwnerQuestList()[currentQuestInfo.GetIndexInOwnerQuestList() + 1]));
                }
            }
        }

        public static ChapterQuestInfo CreateWithQuestEntry(QuestEntry questEntry)
        {
            Chapter chapter = Game.Instance.Location.Quests.ChapterQuests.GetCurrentChapter();
            Quest quest = DataHelper.Quests.GetQuest(questEntry.Id);

            return Create(chapter, quest);
        }

        public override IList<int> GetOwnerQuestList()
        {
            return _ownerQuestList;
        }

        public override int GetIndexInOwnerQuestList()
        {
            // IndexOf returns -1 if the quest id is not in the list.
            return _ownerQuestList.IndexOf(_quest.Id);
        }

        public override Chapter GetChapter()
        {
            return _chapter;
        }

        public override Quest GetQuest()
        {
            return _quest;
        }
    }
}
