/*
 * Collects the Equipment definitions for each EQUIPMENT_REWARD handed to it while a reward pack is
 * walked, and never asks the walk to stop. GetResult returns the same list that AddReward fills.
 */
using Sh.Data;
using Sh.ServerInteraction;
using Sh.Settings;
using System.Collections.Generic;

namespace Sh.Rewards.Parser
{
	public class EquipmentConsumer : IRewardPackConsumer
	{
		private readonly List<Equipment> _result = new List<Equipment>();

		public bool IsSuitableReward(Reward reward)
		{
			return reward.Type == Reward.Types.Type.EQUIPMENT_REWARD;
		}

		public void AddReward(Reward reward, out bool shouldBreakRecursion)
		{
			EquipmentReward extensionEquipment = reward.GetExtension<EquipmentReward>(EquipmentReward.Ext);

			// The id comes from EquipmentRandom, and each reward adds one entry, so repeated
			// rewards give duplicate entries.
			int equipmentId = extensionEquipment.EquipmentRandom.EquipmentId;
			_result.Add(DataHelper.EquipmentData.GetEquipment(equipmentId));
			shouldBreakRecursion = false;
		}

		public List<Equipment> GetResult()
		{
			return _result;
		}
	}
}
