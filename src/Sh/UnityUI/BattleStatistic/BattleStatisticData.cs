/*
 * Data for one row of the battle statistic carousel, in one of two forms. The unit constructor
 * wraps a battle object and its per-unit and shared stats, and prebuilds a UnitViewEntry from its
 * equipment. The group constructor holds only wave and player header fields. Most properties read
 * straight through to the wrapped objects; the group flags are set from outside after
 * construction.
 */
using Sh.ServerInteraction;
using System.Linq;
using UnityEngine;

namespace Sh.UnityUI.BattleStatistic
{
	public class BattleStatisticData
	{
		private readonly BattleObject _battleObject;
		private readonly ClientBattleStatistic.Types.BattleStatisticUnit _unit;

		private readonly BattleStatisticStats _stats;

		private readonly UnitViewEntry _unitView;

		private readonly bool _showPower;

		/// <summary>
		/// Public and writable so the carousel can turn off the progress animation after the first
		/// display.
		/// </summary>
		public bool ShowAnimation = true;

		public BattleStatisticData(BattleObject battleObject, ClientBattleStatistic.Types.BattleStatisticUnit unit, BattleStatisticStats stats, bool showPower)
		{
			IsUnit = true;

			_battleObject = battleObject;
			_unit = unit;

			_stats = stats;

			_showPower = showPower;

			// Builds the view from the unit's equipped slots, with tiers resolved by
			// CreateEquipment, and from its default items by id and tier.
			_unitView = new UnitViewEntry(_battleObject.Unit.Name, _battleObject.Unit.Sex, _battleObject.Unit.SlotsList.Select(CreateEquipment).ToList(), _battleObject.Unit.DefaultItemsList.Select(i => new UnitViewEntry.Types.EquipmentViewEntry(i.EquipmentId, i.TierId)).ToList());
		}

		/// <summary>
		/// Leaves the battle object, unit and stats null, so unit properties such as Power or
		/// UnitName would dereference null on a group-start entry.
		/// </summary>
		public BattleStatisticData(int waveNum, string playerName, int playerLevel, int playerRating)
		{
			IsGroupStart = true;

			PlayerRating = playerRating;
			PlayerLevel = playerLevel;
			PlayerName = playerName;
			WaveNum = waveNum;
		}

		public UnitViewEntry UnitView => _unitView;

		public BattleObject BattleUnit => _battleObject;
		public string UnitName => _battleObject.Unit.Name;

		public int Power => _unit.Power;
		public bool ShowPower => _showPower;
		public int FighterLevel => _unit.FighterLevel;

		public int Damage => _unit.Damage;
		public int MagicDamage => _unit.MagicDamage;
		public int DamagePercent => _stats.DamagePercent;
		public int DamageTotal => _stats.DamageTotal;

		public int Armor => _unit.Armor;
		public int MagicArmor => _unit.MagicArmor;
		public int ArmorPercent => _stats.ArmorPercent;
		public int ArmorTotal => _stats.ArmorTotal;

		public int Healing => _unit.Healing;
		public int HealingPercent => _stats.HealingPercent;
		public int HealingTotal => _stats.HealingTotal;

		public int Dodge => _unit.Dodge;
		public int CriticalStrike => _unit.CriticalStrike;
		public int Lasthit => _unit.Lasthit;
		public int Revives => _unit.Revives;

		public bool IsUnit { get; private set; }
		public bool IsGroupStart { get; private set; }
		/// <summary>
		/// Set by whoever groups the rows; the carousel item uses them for padding, frame and split
		/// line.
		/// </summary>
		public bool IsGroupMember { get; set; }
		public bool IsGroupEnd { get; set; }

		public int WaveNum { get; private set; }
		public string PlayerName { get; private set; }
		public int PlayerLevel { get; private set; }
		public int PlayerRating { get; private set; }

		/// <summary>
		/// Starts from the slot's own tier, and a view id that resolves to a known view replaces it
		/// with that view's tier.
		/// </summary>
		private UnitViewEntry.Types.EquipmentViewEntry CreateEquipment(UnitEquipmentSlot slot)
		{
			var tierId = slot.Equipment.TierId;

			if (slot.Equipment.HasViewId)
			{
				var equipmentView = DataHelper.EquipmentData.GetEquipmentView(slot.Equipment.ViewId);

				if (equipmentView != null)
				{
					tierId = equipmentView.TierId;
				}
			}

			return new UnitViewEntry.Types.EquipmentViewEntry(slot.Equipment.EquipmentId, tierId);
		}
	}

	/// <summary>
	/// Totals and percentages passed to each unit's progress bars.
	/// </summary>
	public class BattleStatisticStats
	{
		public int DamageTotal;
		public int ArmorTotal;
		public int HealingTotal;

		public int DamagePercent;
		public int ArmorPercent;
		public int HealingPercent;
	}
}
