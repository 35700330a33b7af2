using Sh.Shop.ShopGoods;
using System;

namespace Sh.Collections
{
    /// <summary>
    /// Collector's pass state; bonus rewards depend on it being enabled.
    /// </summary>
    public interface ICollectorsPassManager
    {
        event Action CollectorsPassStateChanged;

        /// <summary>
        /// Returns true if collector's pass is present and reward for collection was received by collector's pass
        /// </summary>
        /// <param name="collectionId">collection id</param>
        /// <returns>is received as collector's pass bonus</returns>
        bool IsBonusRewardReceivedForCollection(int collectionId);

        bool IsCollectorsPassEnabled();

        /// <summary>
        /// True when the pass bonus was granted together with the full set reward.
        /// </summary>
        bool IsBonusRewardCollectedForFullReward();

        /// <summary>
        /// Turns the pass on from a reward, not from a purchase.
        /// </summary>
        void EnableFromReward();

        RewardListGoodEntity GetCollectorsPassGood();

        void OpenCollectorPassDialog();
    }
}
