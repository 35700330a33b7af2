/*
 * Declares quest state by int quest id: whether the reward was collected or can be, the quest's
 * progress, and collecting the reward, with an event carrying the changed quest.
 */
using Sh.Collections.Data;
using System;

namespace Sh.Collections
{
    public interface ICollectionQuestsManager
    {
        event Action<CollectionQuest> QuestStateChanged;

        bool IsQuestsCollected(int questId);

        bool CanCollectRewardForQuest(int questId);

        CollectionQuestProgress GetQuestProgress(int questId);

        void CollectQuestReward(int questId);
    }
}
