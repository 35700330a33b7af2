/*
 * Displays one equipment view reward. The view data is looked up once in the constructor and
 * handed to the slot on Build, and these rewards never merge.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using EquipmentView = Sh.Settings.EquipmentView;

namespace Sh.UnityUI
{
	public class EquipmentViewRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		readonly List<Reward> _rewards;
		readonly EquipmentView _equipmentView;

		public EquipmentViewRewardBuilder(Reward reward)
		{
			var equipmentViewReward = reward.GetExtension(EquipmentViewReward.Ext);
			_equipmentView = DataHelper.EquipmentData.GetEquipmentView(equipmentViewReward.ViewId);
			_rewards = new List<Reward> { reward };
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			return false;
		}

		public void Build(BaseRewardSlot slot)
		{
			// Because this is a direct cast, any slot that is not an EquipmentViewRewardSlot
			// throws an InvalidCastException here.
			var v = (EquipmentViewRewardSlot)slot;
			v.Init(_equipmentView);
		}

		public IList<Reward> GetAllRewards()
		{
			return _rewards;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.EQUIPMENT_VIEW_REWARD;
		}

		public Rarity GetRarity()
		{
			return Rarity.COMMON;
		}
	}
}
