/*
 * Declares harvest progress for the collections of a set and for its full reward. Per-collection
 * methods take an int collection id, and the full reward has its own ready, collected and collect
 * methods. Three events report a harvested collection, the full reward being harvested and a
 * changed global reward. The global reward's type comes from the server collections entry types.
 */
using Sh.Collections.Data;
using static Sh.ServerInteraction.CollectionsEntry.Types;
using Sh.Shop.ShopGoods;
using System;

namespace Sh.Collections
{
    public interface ICollectionsProgressManager
    {
        event Action<CardsCollection> CollectionHarvested;

        event Action FullProgressRewardHarvested;

        event Action GlobalRewardChanged;

        GlobalReward GlobalReward { get; }

        int GetTotalAnyHarvestedCollectionsCount();

        void CollectRewardsForCollection(int collectionId);

        bool IsCollectionReadyToHarvest(int collectionId);

        /// <summary>
        /// Uses for check if we can harvest full reward
        /// </summary>
        bool IsCollectionHarvestedAtLeastOnce(int collectionId);

        bool IsFullRewardCollected();

        bool IsReadyToCollectFullReward();

        void CollectFullReward();
    }
}
