/*
 * Displays a unit reward. If the reward's unit has no base equipment, a unit is generated from the
 * random unit id with a randomised sex, so its look can differ between builder instances. An
 * optional stat chosen by the reward is highlighted after the slot is filled.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode;
using Sh.Settings;


namespace Sh.UnityUI
{
	using UnitInfo = Sh.ServerInteraction.UnitInfo;
	class UnitRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		readonly UnitReward _unitReward;
		readonly UnitInfo _unit;
		/// <summary>
		/// Stays null when the reward has no render stat or the stat is NONE.
		/// </summary>
		readonly UnitStat? _statToRender;
		readonly List<Reward> _rewards;

		public UnitRewardBuilder(Reward reward)
		{
			_unitReward = reward.GetExtension(UnitReward.Ext);
			_unit = _unitReward.Unit;
			if (_unit.BaseEquipmentsNullOrEmpty)
			{
				_unit = GenerateUnitInfo();
			}
			if (_unitReward.HasRenderStat && _unitReward.RenderStat != UnitStat.NONE)
			{
				_statToRender = _unitReward.RenderStat;
			}
			_rewards = new List<Reward>{reward};
		}

		public Rarity GetRarity()
		{
			return Rarity.COMMON;
		}

		UnitInfo GenerateUnitInfo()
		{
			GeneratedUnit unit = DataHelper.GetGeneratedUnit(_unitReward.UnitRandom.UnitId);
			var generatedUnitEntry = OfflineUnitGenerator.Generate(unit, false, true, OfflineUnitGenerator.RandomizeSex(unit));
			return new UnitInfo(generatedUnitEntry.Sex, string.Empty, generatedUnitEntry.PotentialId, generatedUnitEntry.BaseStatsList, generatedUnitEntry.BaseEquipmentsList, null);
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			return false;
		}

		public void Build(BaseRewardSlot slot)
		{
			var rewardSlot = slot as UnitRewardSlot;
			// Init receives a generated entry built from the stored UnitInfo, and the stat is set
			// only after that call.
			rewardSlot.Init(OfflineUnitGenerator.GenerateEntryFromUnitInfo(_unit));
			if (_statToRender.HasValue)
			{
				rewardSlot.InitStat(_statToRender.Value);
			}
		}

		public IList<Reward> GetAllRewards()
		{
			return _rewards;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.UNIT_REWARD;
		}
	}
}
