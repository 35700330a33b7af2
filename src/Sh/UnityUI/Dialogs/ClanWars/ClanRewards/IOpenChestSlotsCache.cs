using Sh.UnityUI.Dialogs.Chests;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
    /// <summary>
    /// Pool of open-chest slot behaviours, following the same rules as IBaseRewardsCache.
    /// </summary>
    public interface IOpenChestSlotsCache
    {
        /// <summary>
        /// Puts a behaviour back in the pool so a later RestoreOpenChestSlot can reuse it.
        /// </summary>
        void StoreOpenChestSlot(ClanOpenChestRewardSlotBehaviour behaviour);

        /// <summary>
        /// Получает слот награды из кеша
        /// </summary>
        /// <param name="builder">В случае, если слота нет в кеше, его можно создать используя <see cref="builder"/></param>
        /// <param name="parent">В случае, если слота нет в кеше, в качестве родителя устанавливается <see cref="parent"/></param>
        ClanOpenChestRewardSlotBehaviour RestoreOpenChestSlot(IRewardSlotBuilder builder, Transform parent);
    }
}
