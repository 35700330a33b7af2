using UnityEngine;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
	/// <summary>
	/// Pool of reward slots so they can be reused rather than built again.
	/// </summary>
	public interface IBaseRewardsCache
	{
		/// <summary>
		/// Puts a slot back in the pool so a later RestoreRewardSlot can reuse it.
		/// </summary>
		void StoreRewardSlot(BaseRewardSlot slot);

		/// <summary>
		/// Получает слот награды из кеша
		/// </summary>
		/// <param name="builder">В случае, если слота нет в кеше, его можно создать используя <see cref="builder"/></param>
		/// <param name="parent">В случае, если слота нет в кеше, в качестве родителя устанавливается <see cref="parent"/></param>
		BaseRewardSlot RestoreRewardSlot(IRewardSlotBuilder builder, Transform parent);
	}
}
