/*
 * Caches generated units by owner and unit id, so repeated requests return the same Unit. Missing
 * units are created through the offline unit generator. Clear destroys their game objects.
 */
using System.Collections.Generic;
using Sh.Crusade;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode;
using Sh.Settings;
using Sh.Units;
using Sh.Units.Stats;

namespace Sh.UnityUI
{
  public class UnitsPool
  {
    /// <summary>
    /// Keys look like "7_abc" for player 7 and unit id abc. Both overloads share this dictionary
    /// and key format.
    /// </summary>
    private readonly Dictionary<string, Unit> _units;

    public UnitsPool()
    {
      _units = new Dictionary<string, Unit>();
    }

    public Unit GetUnitOrCreateFor(UnitEntry unitEntry, IModifiedStatsContainer modifiedStatsContainer, int playerId, bool healable = true)
    {
      Unit unit;
      string key = $"{playerId}_{unitEntry.Id}";
      // On a cache hit, the passed stats container and healable flag are ignored.
      if (!_units.TryGetValue(key, out unit))
      {
        unit = OfflineUnitGenerator.CreateFakeUnit(unitEntry, modifiedStatsContainer, healable);
        _units.Add(key, unit);
      }

      return unit;
    }

    public Unit GetUnitOrCreateFor(CrusadeUnitWrapper crusadeUnit, IHeroData squadHero)
    {
      Unit unit;
      string key = $"{crusadeUnit.Owner}_{crusadeUnit.Id}";
      if (!_units.TryGetValue(key, out unit))
      {
        // Builds an entry from the crusade unit's source id, sex, name, stats, slots and default
        // items.
        UnitEntry entry = new UnitEntry(crusadeUnit.Unit.SourceId, crusadeUnit.Unit.Sex, true, crusadeUnit.Unit.Name, 0,
          crusadeUnit.Unit.BaseStatsList, null, null, null, crusadeUnit.Unit.BattleStatsList, crusadeUnit.Unit.SlotsList,
          crusadeUnit.Unit.DefaultItemsList, null, null, null, null);
        
        // Crusade units are always created non-healable, with stats modified by the squad hero.
        unit = OfflineUnitGenerator.CreateFakeUnit(entry,
          new StaticHeroModifiedUnitStatsContainer(squadHero, true), false);
        _units.Add(key, unit);
      }

      return unit;
    }

    public void Clear()
    {
      foreach (KeyValuePair<string, Unit> pair in _units)
      {
        // Destroys each cached unit's GameObject before the dictionary is emptied.
        UnityEngine.Object.Destroy(pair.Value.gameObject);
      }
      _units.Clear();
    }
  }
}
