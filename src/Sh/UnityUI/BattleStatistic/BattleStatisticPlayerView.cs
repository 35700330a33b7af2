/*
 * Fills one side's panel on the battle statistics screen. It is a serializable part of a dialog,
 * not a component. Init first resets the panel, then picks a header by battle type: a point name
 * and fixed mob power for the defender in PvE-like battles, clan info in clan battles, or player
 * name and level otherwise. Next it turns the side's units into rows with rounded percentage
 * shares, grouped under wave headers when wave info exists, and passes them to the carousel. The
 * power text shows the fixed mob power when it is positive, otherwise the summed unit and hero
 * power.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units.Power;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.BattleStatistic
{
	[Serializable]
	class BattleStatisticPlayerView
	{
		[SerializeField] private Text _power;

		[SerializeField] private RectTransform _powerButtonPosition;
		[SerializeField] private Text _level;
		[SerializeField] private GameObject _levelObject;
		[SerializeField] private Text _playerName;
		[SerializeField] private ClanInfoView _playerClanInfoView;
		[SerializeField] private ClanInfoView _clanInfoView;
		[SerializeField] private ClanEmblemView _clanEmblemPrefab;
		[SerializeField] private BattleStatisticCarousel _carousel;
		[SerializeField] private Text _pvePointName;
		[SerializeField] private GameObject _characterInfoContainer;

		[Serializable]
		internal class ClanInfoView
		{
			[SerializeField] private RectTransform _clanEmblemContainer;
			[SerializeField] private RectTransform _clanInfo;
			[SerializeField] private Text _clanName;

			/// <summary>
			/// Each call creates a new emblem under the container. A null clan gets an empty emblem
			/// and the localized empty-clan name instead of the clan's standard and name.
			/// </summary>
			public void SetClanInfo(ClanEmblemView prefab, ClanInfo clanInfo)
			{
				var isClanFound = clanInfo != null;

				_clanInfo.gameObject.SetActive(true);
				if (isClanFound)
				{
					var emblem = UnityEngine.Object.Instantiate(prefab, _clanEmblemContainer, false);
					emblem.Init(clanInfo.Standard, "#FFFFFF");
					_clanName.text = clanInfo.Name;
					return;
				}

				var emptyClanEmblem = UnityEngine.Object.Instantiate(prefab, _clanEmblemContainer, false);
				emptyClanEmblem.InitEmpty("#92ced1");
				_clanName.text = Localization.Get("LID.Clans.EmptyClan");
			}
		}

		private ClanEmblemView _clanActionEmblem;
		private ClanEmblemView _clanEmblem;

		/// <summary>
		/// World position of the power button, which the dialog uses to anchor the power tooltips.
		/// </summary>
		public Vector3 PowerButtonPosition => _powerButtonPosition.position;

		internal void Init(BattleInitialState initialState, ClientBattleStatistic.Types.BattleStatisticCharacterEntry
			characterEntry, bool isAttacker)
		{
			ResetPlayerInfo();

			var totalMobPower = 0;
			var isUnitChanceVisible = true;
			// Only the defender side of portal, invasion and the two PvE types takes this branch.
			// An attacker in those battles falls through to the player-info branch.
			if (!isAttacker && (initialState.BattleType == BattleType.INVASION_BATTLE_TYPE || initialState.BattleType == BattleType.PORTAL_BATTLE_TYPE || initialState.BattleType == BattleType.PVE_BATTLE_TYPE || initialState.BattleType == BattleType.PVE_WITH_WAVES_BATTLE_TYPE))
			{
				_pvePointName.gameObject.SetActive(true);
				switch (initialState.BattleType)
				{
					// For portals, the defender Id is used as the level number. For example, Id 3
					// reads the mob power of level 3 and shows it in the level label.
					case BattleType.PORTAL_BATTLE_TYPE:
						isUnitChanceVisible = false;
						var level = initialState.Defender.Id;
						totalMobPower = DataHelper.Portal.GetLevelMobsPower(level);
						_pvePointName.text = Localization.Get("LID.Portal.Slot.Level", level);
						break;

					case BattleType.INVASION_BATTLE_TYPE:
						isUnitChanceVisible = false;
						_pvePointName.text = Localization.Get("LID.Invasion.TravelPoint");
						break;

					case BattleType.PVE_BATTLE_TYPE:
					case BattleType.PVE_WITH_WAVES_BATTLE_TYPE:
						isUnitChanceVisible = false;
						var travelPoint = DataHelper.TravelMap.GetTravelPointById(initialState.Defender.Id);
						totalMobPower = travelPoint.MobsPower;
						_pvePointName.text = Localization.Get(initialState.Defender.Name);

						// On festival points, the mob power is replaced by the wave point's value
						// for the owner's throne room grade. That list must hold an entry for that
						// grade, since First is used. Crusade points turn unit chances back on and
						// fill the defender's player info.
						if (travelPoint.PointType == TravelPoint.Types.Type.FESTIVAL)
						{
							var festivalZone = DataHelper.TravelMap.GetTravelZoneFromPoint(travelPoint);
							var enemySettings = DataHelper.Festivals.GetFestivalTravelZone(festivalZone.ZoneId).EnemySettings;

							var mobWavesPoint = enemySettings.MobWavesPointsList.FirstOrDefault(mp => mp.PointId == travelPoint.Id);

							if (mobWavesPoint != null)
							{
								totalMobPower = mobWavesPoint.PointPowerByThroneList
									.First(t => t.Throne == Main.Instance.Session.Owner.ThroneRoomGrade).Value;
							
							}

							if (enemySettings.CrusadePointsList.Any(c => c.PointId == travelPoint.Id))
							{
								isUnitChanceVisible = true;
								InitPlayerInfo(initialState.Defender);
							}
						}
						break;
				}
			}
			else if (initialState.BattleType == BattleType.CLAN_BATTLE_TYPE)
			{
				// Uses the single deprecated attacker when it is set, otherwise the first of the
				// attackers list.
				var attacker = initialState.HasAttackerDEPRECATED
					? initialState.AttackerDEPRECATED
					: initialState.AttackersList.First();

				_clanInfoView.SetClanInfo(_clanEmblemPrefab, (isAttacker ? attacker : initialState.Defender).Clan);
			}
			else
			{
				_levelObject.SetActive(true);
				_characterInfoContainer.SetActive(true);
				InitPlayerInfo(isAttacker ? initialState.AttackerDEPRECATED : initialState.Defender);
			}

			var unitsPower = 0;
			var statisticUnitsData = new List<BattleStatisticData>();
			// Shares are computed once over the whole units list, so their indexes match
			// UnitsList.
			var unitsStats = CalculatePercentsAndTotalValues(characterEntry.UnitsList);
			// The attacker side reads the wave infos of the deprecated attacker, or of the first
			// listed attacker when the deprecated one is unset and the list is not empty. The
			// defender side reads its own wave infos.
			var waveInfo = isAttacker
				? (initialState.HasAttackerDEPRECATED || !initialState.AttackersList.Any()
					? initialState.AttackerDEPRECATED
					: initialState.AttackersList.First()).WaveInfosList
				: initialState.Defender.WaveInfosList;
			// Without wave info, the panel gets one row per unit in list order. Summons, and all
			// units whose chances are hidden, get showPower false.
			if (waveInfo == null || waveInfo.Count == 0)
			{
				for (var i = 0; i < characterEntry.UnitsList.Count; i++)
				{
					int unitPower;
					var unit = characterEntry.UnitsList[i];
					statisticUnitsData.Add(CreateUnitDataItem(unit, unitsStats[i], initialState, !unit.IsSummon && isUnitChanceVisible, out unitPower));
					unitsPower += unitPower;
				}
			}
			else
			{
				// With wave info, units are grouped by WaveNum in ascending order. Each group adds
				// a header row numbered by position rather than by wave: waves 2 and 5 get headers
				// 1 and 2. Every WaveNum needs a matching wave info. IndexOf maps each unit back
				// to its share, and the group's last row is marked as its end.
				_carousel.SetupClanWarLayout();
				var unitGroups = characterEntry.UnitsList.GroupBy(u => u.WaveNum).OrderBy(g => g.Key);
				var groupCounter = 0;
				foreach (var unitGroup in unitGroups)
				{
					if (!unitGroup.Any())
					{
						continue;
					}

					var waveNumber = unitGroup.Key;

					var group = waveInfo.First(w => w.WaveNum == waveNumber);
					groupCounter++;
					statisticUnitsData.Add(new BattleStatisticData(groupCounter, group.Name, group.Level, group.Rating));

					foreach (var unit in unitGroup)
					{
						int unitPower;
						var unitIndex = characterEntry.UnitsList.IndexOf(unit);
						var data = CreateUnitDataItem(unit, unitsStats[unitIndex], initialState, !unit.IsSummon && isUnitChanceVisible,
							out unitPower);
						data.IsGroupMember = true;
						statisticUnitsData.Add(data);
						unitsPower += unitPower;
					}

					statisticUnitsData.Last().IsGroupEnd = true;
				}
			}

			// Hero power counts toward the summed power but adds no rows.
			foreach (var heroEntry in characterEntry.HeroesList)
			{
				unitsPower += heroEntry.Power;
			}

			_power.text = StringUtils.FormatInt(totalMobPower > 0 ? totalMobPower : unitsPower);
			_carousel.Init(statisticUnitsData);
		}

		/// <summary>
		/// Summons are found in SummonsList by their object's Id and count zero power. Other units
		/// come from ObjectsList. Mobs count their mob power, except in co-op battles, where they
		/// count zero. All remaining units count their battle-unit power.
		/// </summary>
		private BattleStatisticData CreateUnitDataItem(ClientBattleStatistic.Types.BattleStatisticUnit unit, BattleStatisticStats stats, BattleInitialState initialState, bool showPower, out int unitPower)
		{
			var battleObject = unit.IsSummon
				? initialState.SummonsList.First(s => s.Object.Id == unit.UnitId).Object
				: initialState.ObjectsList.First(o => o.Id == unit.UnitId);

			if (!unit.IsSummon)
			{
				if (battleObject.Unit.Type == BattleUnit.Types.Type.MOB)
				{
					if (initialState.BattleType != BattleType.COOP_BATTLE_TYPE)
					{
						unitPower = PowerHelper.FromMob(battleObject);
					}
					else
					{
						unitPower = 0;
					}
				}
				else
				{
					unitPower = PowerHelper.FromBattleUnit(battleObject.Unit);
				}
			}
			else
			{
				unitPower = 0;
			}

			return new BattleStatisticData(battleObject, unit, stats, showPower);
		}

		/// <summary>
		/// Hides the optional header parts and clears the power text. The clan views and the
		/// carousel are left as they are.
		/// </summary>
		internal void ResetPlayerInfo()
		{
			_pvePointName.gameObject.SetActive(false);
			_levelObject.SetActive(false);
			_characterInfoContainer.SetActive(false);

			_power.text = string.Empty;
		}

		/// <summary>
		/// Fills the player's name, level and clan. The level and character-info containers are not
		/// shown here.
		/// </summary>
		private void InitPlayerInfo(OpponentInfo info)
		{
			_playerName.text = info.Name;
			_level.text = info.Level.ToString();

			_playerClanInfoView.SetClanInfo(_clanEmblemPrefab, info.Clan);
		}

		/// <summary>
		/// Each unit's damage, armor and healing share is 100 times its value over the side's
		/// total, rounded. Damage and armor each add their physical and magic parts. Units with a
		/// zero value get 0, and every entry also stores the totals.
		/// </summary>
		private List<BattleStatisticStats> CalculatePercentsAndTotalValues(ReadOnlyCollection<ClientBattleStatistic.Types.BattleStatisticUnit> unitsList)
		{
			var totalDamage = 0;
			var totalArmor = 0;
			var totalHealing = 0;
			foreach (var unit in unitsList)
			{
				totalDamage += unit.Damage + unit.MagicDamage;
				totalArmor += unit.Armor + unit.MagicArmor;
				totalHealing += unit.Healing;
			}

			var totalDamagePercents = 0;
			var totalArmorPercents = 0;
			var totalHealingPercents = 0;
			var result = new List<BattleStatisticStats>();
			for (int i = 0; i < unitsList.Count; i++)
			{
				var unit = unitsList[i];
				var stats = new BattleStatisticStats
				{
					DamageTotal = totalDamage,
					ArmorTotal = totalArmor,
					HealingTotal = totalHealing,
					DamagePercent = (unit.Damage + unit.MagicDamage) > 0 ? MathUtils.RoundToInt(100 * (unit.Damage + unit.MagicDamage) / (float)totalDamage) : 0,
					ArmorPercent = (unit.Armor + unit.MagicArmor) > 0 ? MathUtils.RoundToInt(100 * (unit.Armor + unit.MagicArmor) / (float)totalArmor) : 0,
					HealingPercent = unit.Healing > 0 ? MathUtils.RoundToInt(100 * unit.Healing / (float)totalHealing) : 0
				};
				totalDamagePercents += stats.DamagePercent;
				totalArmorPercents += stats.ArmorPercent;
				totalHealingPercents += stats.HealingPercent;
				result.Add(stats);
			}

			// Rounding can leave a sum other than 100. For example, three equal damage dealers get
			// 33 each, a sum of 99. One pass then moves each unit's non-zero share by one point
			// toward 100 while the sum is still off. Here the first unit becomes 34 and the pass
			// stops changing values. Each unit moves at most one point per stat, and only one pass
			// is made.
			if ((totalDamagePercents > 0 && totalDamagePercents != 100) || (totalArmorPercents > 0 && totalArmorPercents != 100) ||
			    (totalHealingPercents > 0 && totalHealingPercents != 100))
			{
				for (int i = 0; i < result.Count; i++)
				{
					var unit = unitsList[i];
					if (totalDamagePercents > 0 && totalDamagePercents != 100)
					{
						var delta = (100 - totalDamagePercents);
						// Dividing by its own absolute value leaves the step at +1 or -1.
						delta /= Math.Abs(delta);
						if ((unit.Damage + unit.MagicDamage) > 0 && result[i].DamagePercent > 0)
						{
							result[i].DamagePercent += delta;
							totalDamagePercents += delta;
						}
					}

					if (totalArmorPercents > 0 && totalArmorPercents != 100)
					{
						var delta = (100 - totalArmorPercents);
						delta /= Math.Abs(delta);
						if ((unit.Armor + unit.MagicArmor) > 0 && result[i].ArmorPercent > 0)
						{
							result[i].ArmorPercent += delta;
							totalArmorPercents += delta;
						}
					}

					if (totalHealingPercents > 0 && totalHealingPercents != 100)
					{
						var delta = (100 - totalHealingPercents);
						delta /= Math.Abs(delta);
						if (unit.Healing > 0 && result[i].HealingPercent > 0)
						{
							result[i].HealingPercent += delta;
							totalHealingPercents += delta;
						}
					}
				}
			}
			return result;
		}
	}
}
