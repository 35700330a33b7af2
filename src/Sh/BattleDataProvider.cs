/*
 * Groups the battle-related data helpers behind one object so callers can reach them through a
 * single provider. Eight helpers are passed in and exposed unchanged through getters. A ninth, for
 * mob settings, is created here and is the only one that SetDataReader and Clear reach. The mob
 * lookup methods forward straight to that owned helper, so the injected helpers must be loaded and
 * cleared by whoever constructed them.
 */
using System.Collections.Generic;
using Sh.Data;
using Sh.Data.Mobs;
using Sh.Settings;

namespace Sh
{
	public class BattleDataProvider : IBattleDataProvider, IDataHelperElement
    {
	    readonly DataHelperBattle _battleData;
	    readonly DataHelperAbility _abilityData;
	    readonly DataHelperDefence _defenceData;
	    readonly DataHelperEquipment _equipmentData;
	    readonly DataHelperStat _statData;
	    readonly DataHelperGemstones _gemstonesData;
	    readonly DataHelperRunes _runesData;
	    readonly DataHelperHeroes _heroesData;
	    readonly DataHelperMobSettings _mobSettingsHolder;

	    public BattleDataProvider(DataHelperBattle battleData, DataHelperAbility abilityData, DataHelperDefence defenceData, DataHelperEquipment equipmentData, DataHelperStat statData, DataHelperGemstones gemstonesData, DataHelperRunes runesData, DataHelperHeroes heroesData)
	    {
		    // Created here rather than passed in, so this provider owns the mob settings and is
		    // responsible for feeding it a reader and clearing it.
		    _mobSettingsHolder = new DataHelperMobSettings();

		    _battleData = battleData;
	        _abilityData = abilityData;
	        _defenceData = defenceData;
	        _equipmentData = equipmentData;
	        _statData = statData;
		    _gemstonesData = gemstonesData;
	        _runesData = runesData;
		    _heroesData = heroesData;
	    }

	    /// <summary>
	    /// Only the owned mob settings helper receives the reader; the injected helpers stay
	    /// untouched and need their own SetDataReader calls.
	    /// </summary>
	    public void SetDataReader(LazyCodedInputStreamReader reader)
	    {
		    _mobSettingsHolder.SetDataReader(reader);
	    }

	    public void Clear()
	    {
		    _mobSettingsHolder.Clear();
	    }

		/// <summary>
		/// The flag is passed through to GetMobs unchanged; filtering happens in the mob settings
		/// helper.
		/// </summary>
		public IList<IMobSettings> GetMobSettingsList(bool onlyOldMobs)
	    {
		    return _mobSettingsHolder.GetMobs(onlyOldMobs);
	    }

	    public SummonedMobSettings GetSummonedMobSettings(int id)
	    {
		    return _mobSettingsHolder.GetSummonedMob(id);
	    }

	    public IMobSettings GetMobSettings(int id)
	    {
		    return _mobSettingsHolder.GetMobSettings(id);
	    }

	    public DataHelperGemstones GemstonesData
	    {
		    get { return _gemstonesData; }
	    }

	    public DataHelperAbility AbilityData
	    {
		    get { return _abilityData; }
	    }

	    public DataHelperDefence Defence
	    {
		    get { return _defenceData; }
	    }

	    public DataHelperEquipment EquipmentData
	    {
		    get { return _equipmentData; }
	    }

	    public DataHelperStat StatData
	    {
		    get { return _statData; }
	    }

	    public DataHelperBattle BattleData
	    {
		    get { return _battleData; }
	    }

        public DataHelperRunes RunesData
	    {
		    get { return _runesData; }
	    }

		public DataHelperHeroes HeroesData
		{
			get { return _heroesData; }
		}
	}
}
