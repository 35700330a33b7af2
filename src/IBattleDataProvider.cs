using Sh;
using Sh.Data;
using Sh.Data.Mobs;

/// <summary>
/// The settings a battle reads: the battle simulation and the power calculators take this
/// provider, so one set of data helpers serves both. Sh.BattleDataProvider implements it.
/// </summary>
public interface IBattleDataProvider
{
    DataHelperAbility AbilityData { get; }
    DataHelperStat StatData { get; }
    DataHelperBattle BattleData { get; }
    DataHelperDefence Defence { get; }
    DataHelperEquipment EquipmentData { get; }
    DataHelperGemstones GemstonesData { get; }
    DataHelperRunes RunesData { get; }
    DataHelperHeroes HeroesData { get; }

    IMobSettings GetMobSettings(int id);
}
