/*
 * Looks up reusable reward packs by id in a lazily read dictionary. Unknown ids are logged and
 * answered with the default pack, never with null.
 */
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh
{
    /// <summary>
    /// Предоставляет доступ к наборам наград.
    /// </summary>
    public class DataHelperRewardPacks : IDataHelperElement
    {
        private readonly IMessagesDictionary<ReusableRewardPack> _rewardPacks;

        public DataHelperRewardPacks()
        {
            _rewardPacks = MessagesReaderFactory.CreateForRepeatedWithId(ReusableRewardPack.DefaultInstance, 306u);
        }

        public void SetDataReader(LazyCodedInputStreamReader reader)
        {
            _rewardPacks.SetDataReader(reader);
        }

        /// <summary>
        /// Очищает данные.
        /// </summary>
        public void Clear()
        {
            _rewardPacks.Clear();
        }

        public ReusableRewardPack GetRewardPack(int rewardPackId)
        {
            ReusableRewardPack rewardPack;
            if (!_rewardPacks.TryGetValue(rewardPackId, out rewardPack))
            {
                Utils.Log.Logger.ErrorFormat("Cant find rewardPack {0}", rewardPackId);
                return ReusableRewardPack.DefaultInstance;
            }

            return rewardPack;
        }


        public int GetElementsCountInPack(int rewardPackId)
        {
            // Checking first lets an unknown id return 0 without the error log that GetRewardPack
            // would write.
            if (!_rewardPacks.ContainsKey(rewardPackId))
            {
                return 0;
            }
            // Counts the elements of the inner reward pack of the found entry.
            return GetRewardPack(rewardPackId).RewardPack.ElementsList.Count;
        }
    }
}
