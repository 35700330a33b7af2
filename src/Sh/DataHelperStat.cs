/*
 * Serves unit stat descriptions, a hidden-stats table keyed by required stat value, and a
 * fighter-to-health table. All three come from stores that share one reader and are cleared
 * together. Corrected health adds fighter-derived health to the base health stat. Hidden stats,
 * unit power and fighter damage all read rows of the same hidden-stats list matched on
 * RequiredStatValue. Static helpers turn stat parameter entries into unit stat modifiers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BattleEmulation;
using Sh.Settings;

namespace Sh
{
	public class DataHelperStat : IDataHelperStat, IDataHelperElement
	{
		private readonly IMessagesCollection<UnitStatDescription> _unitStats;
		private readonly IMessageWrapper<HiddenStatsSettings> _hiddenStatsSettings;
		private readonly IMessageWrapper<FighterToHealthRelation> _fighterToHealthRelation;

		public DataHelperStat()
		{
			_unitStats = MessagesReaderFactory.CreateForRepeated(UnitStatDescription.DefaultInstance, 42);
			_hiddenStatsSettings = MessagesReaderFactory.CreateForMessage(HiddenStatsSettings.DefaultInstance, 210);
			_fighterToHealthRelation =
				MessagesReaderFactory.CreateForMessage(FighterToHealthRelation.DefaultInstance, 226);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_unitStats.SetDataReader(reader);
			_hiddenStatsSettings.SetDataReader(reader);
			_fighterToHealthRelation.SetDataReader(reader);
		}

		public void Clear()
		{
			_unitStats.Clear();
			_hiddenStatsSettings.Clear();
			_fighterToHealthRelation.Clear();
		}

		public int GetHealthFromFighter(int fighter)
		{
			if (_fighterToHealthRelation == null) {
                return 0;
            }
            // Tracks the relation with the highest Fighter seen so far, starting from 0, so
            // relations with Fighter at or below 0 are never taken as the top one.
            int maxOurFighter = 0;
            FighterToHealthRelation.Types.Relation lastRelation = null;
            foreach (var fighterToHealthRelation in _fighterToHealthRelation.GetMessage().RelationsList) {
                if (maxOurFighter < fighterToHealthRelation.Fighter) {
                    maxOurFighter = fighterToHealthRelation.Fighter;
                    lastRelation = fighterToHealthRelation;
                }
                if (fighter == fighterToHealthRelation.Fighter) {
                    return fighterToHealthRelation.Health;
                }
            }

            // Without an exact match, health is extrapolated from the top relation. With relations
            // 1→10 and 5→50 and Delta 8, fighter 7 gives 50 + 2 * 8 = 66. Fighter 3 gives
            // toEndFighter 0 and so 50, because values between listed fighters are not
            // interpolated.
            int  toEndFighter = Math.Max(fighter - maxOurFighter, 0);
			return (lastRelation!=null?lastRelation.Health:0) + (toEndFighter* _fighterToHealthRelation.GetMessage().Delta);
		}

		public UnitStatValue GetCorrectedHealth(IList<UnitStatValue> unitStatValueList)
		{
			// First throws when either the FIGHTER or the HEALTH stat is absent; the fighter value
			// is rounded to an int before the lookup.
			UnitStatValue unitStatValueFighter = unitStatValueList.First(x => x.Type == UnitStat.FIGHTER);
			UnitStatValue unitStatValueHealth = unitStatValueList.First(x => x.Type == UnitStat.HEALTH);

			return new UnitStatValue(UnitStat.HEALTH,
				unitStatValueHealth.Value + GetHealthFromFighter(MathUtils.RoundToInt(unitStatValueFighter.Value)));
		}

		public IList<UnitStatValue> GetHiddenStatValues(UnitStatValue unitStatValue, bool isAntiStat)
		{
			// An empty list is returned when the stat is not the configured required stat, no rows
			// exist, or the value is zero within float.Epsilon.
			if (_hiddenStatsSettings == null
			    || _hiddenStatsSettings.GetMessage().RequiredStat != unitStatValue.Type
			    || _hiddenStatsSettings.GetMessage().HiddenStatsNullOrEmpty
			    || Math.Abs(unitStatValue.Value) < float.Epsilon)
			{
				return new List<UnitStatValue>();
			}
			// An exact match on the rounded value wins; otherwise the row with the highest
			// RequiredStatValue is used. With rows 1, 2 and 3, value 2.4 gives row 2 and value 7
			// gives row 3. Math.Round rounds midpoints to even, so 2.5 gives row 2.
			HiddenStatsSettings.Types.HiddenStatValues lastSuitableHiddenStats =
				_hiddenStatsSettings.GetMessage().HiddenStatsList[0];
			foreach (var hiddenStatsSettingseStat in _hiddenStatsSettings.GetMessage().HiddenStatsList)
			{
				if (lastSuitableHiddenStats.RequiredStatValue < hiddenStatsSettingseStat.RequiredStatValue)
				{
					lastSuitableHiddenStats = hiddenStatsSettingseStat;
				}
				
				if (hiddenStatsSettingseStat.RequiredStatValue == (int) Math.Round(unitStatValue.Value))
				{
					return isAntiStat ? hiddenStatsSettingseStat.AntiStatsList : hiddenStatsSettingseStat.StatsList;
				}
				
			}

			return isAntiStat ? lastSuitableHiddenStats.AntiStatsList : lastSuitableHiddenStats.StatsList;
		}

		public string GetUnitStatIcon(UnitStat stat)
		{
			return GetUnitStatDescription(stat).Icon;
		}

		public UnitStatDescription GetUnitStatDescription(UnitStat stat)
		{
			var unitStats = _unitStats.GetCollection();
			for (int index = 0; index < unitStats.Count; index++)
			{
				var unitStat = unitStats[index];
				if (unitStat.Type == stat)
				{
					return unitStat;
				}
			}
			// After logging, the default description is returned so callers can still read Icon or
			// Name.
			PortableLog.Error("No unit stat description for " + stat);
			return UnitStatDescription.DefaultInstance;
		}

		public static List<UnitStatModifier> GetParametersStatModifiers(IList<ParameterEntry> parameters)
		{
			var modifiers = new List<UnitStatModifier>();
			foreach (var parameter in parameters)
			{
				// Parameters of any other type, such as damage entries, contribute no modifier.
				if (parameter.Type == ParameterEntry.Types.Type.STAT_PARAMETER)
				{
					var statValueWithModifier = parameter.GetExtension<StatParameterEntry>(StatParameterEntry.Ext);
					modifiers.Add(StatValueModifierToUnitStatModifier(statValueWithModifier.StatsModifier));
				}
			}
			return modifiers;
		}

		public static UnitStatModifier StatValueModifierToUnitStatModifier(StatValueModifier statValueModifier)
		{
			// Absolute takes precedence when both values are set; the boolean flag marks the
			// relative case.
			if (statValueModifier.StatModifier.HasAbsolute)
			{
				return new UnitStatModifier(
					statValueModifier.Type,
					statValueModifier.StatModifier.Absolute,
					false);
			}
			if (statValueModifier.StatModifier.HasRelative)
			{
				return new UnitStatModifier(
					statValueModifier.Type,
					statValueModifier.StatModifier.Relative,
					true);
			}
			//Invalid state, here configured wrong stat
			return new UnitStatModifier(statValueModifier.Type, 0);
		}

		public int GetUnitPower(int statValue)
		{
			// Needs an exact RequiredStatValue match, unlike GetHiddenStatValues, which falls back
			// to the highest row; 0 when no row matches.
			var unitPowerSetting = _hiddenStatsSettings.GetMessage().HiddenStatsList.FirstOrDefault(
				item => item.RequiredStatValue == statValue);

			if (unitPowerSetting != null)
			{
				return unitPowerSetting.Power;
			}
			return 0;
		}

		public IntRange GetDamageForFighterLevel(int statValue)
		{
			HiddenStatsSettings.Types.HiddenStatValues fighterDamageSetting = _hiddenStatsSettings.GetMessage().HiddenStatsList
				.FirstOrDefault(item => item.RequiredStatValue == statValue);

			if (fighterDamageSetting != null)
			{
				// Also needs an exact match; without one the result is the zero range.
				return fighterDamageSetting.NoWeaponDamageModifier.ValueRange;
			}

			// 0 as default value
			return new IntRange(0, 0);
		}
	}
}
