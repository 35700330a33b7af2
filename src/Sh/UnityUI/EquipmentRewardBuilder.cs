/*
 * Displays an equipment reward. The constructor uses the concrete equipment entry when its id is
 * nonzero and otherwise falls back to the random equipment id; in both cases it looks up the
 * equipment data to display. Only concrete entries can merge, and each merge raises the shown
 * count.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Equipment = Sh.Settings.Equipment;


namespace Sh.UnityUI
{
	class EquipmentRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		readonly Equipment _equipment;
		readonly EquipmentEntry _equipmentEntry;
		readonly List<Reward> _rewards;
		/// <summary>
		/// Number of identical rewards shown; it starts at one for this builder's own reward.
		/// </summary>
		int _count = 1;

		public EquipmentRewardBuilder(Reward reward)
		{
			var extension = reward.GetExtension(EquipmentReward.Ext);
			if (extension.Equipment.EquipmentId != 0)
			{
				_equipmentEntry = extension.Equipment;
				_equipment = DataHelper.EquipmentData.GetEquipment(_equipmentEntry.EquipmentId);
			}
			else if (extension.HasEquipmentRandom)
			{
				_equipment = DataHelper.EquipmentData.GetEquipment(extension.EquipmentRandom.EquipmentId);
			}
			_rewards = new List<Reward> {reward};
		}

		public Rarity GetRarity()
		{
			return _equipment.Rarity;
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			var equipmentRewardBuilder = builder as EquipmentRewardBuilder;
			if(equipmentRewardBuilder == null)
			{
				return false;
			}
			// The random-equipment path leaves the entry null, so those rewards always keep their
			// own slot.
			if(_equipmentEntry == null || equipmentRewardBuilder._equipmentEntry == null)
			{
				return false;
			}
			if (equipmentRewardBuilder._equipmentEntry.Equals(_equipmentEntry))
			{
				// Adds one for each absorbed builder, not that builder's own count.
				_count++;
				_rewards.AddRange(builder.GetAllRewards());
				return true;
			}
			return false;
		}

		public void Build(BaseRewardSlot slot)
		{
			var rewardSlot = slot as EquipmentRewardSlot;
			rewardSlot.Init(_equipment, _equipmentEntry, _count);
		}

		public IList<Reward> GetAllRewards()
		{
			return _rewards;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.EQUIPMENT_REWARD;
		}

		public Equipment GetEquipmet()
		{
			return _equipment;
		}
	}
}
