/*
 * Wraps the restrictions of one clan war point. Location restrictions are compiled into a
 * RestrictionsCollection only when present, and a missing collection counts as passing. Squad
 * entries serve two roles: entries with only a Limit cap the squad size, and entries with a
 * Restriction are checked against each unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;

namespace Sh.Clans.ClanWars.Restrictions
{
  /// <summary>
  /// Коллекция ограничений для точки
  /// </summary>
  public class ClanWarPointRestrictionsCollection
  {
    private readonly PointRestrictions _restrictions;

    /// <summary>
    /// Null when the point has no location restrictions.
    /// </summary>
    private readonly RestrictionsCollection _locationRestircions;

    public ClanWarPointRestrictionsCollection(PointRestrictions restrictions)
    {
      _restrictions = restrictions;
      if(!_restrictions.LocationRestrictionsNullOrEmpty)
        _locationRestircions = new RestrictionsCollection(_restrictions.LocationRestrictionsList);
    }

    /// <summary>
    /// Entries with a Limit pass its Count as the format argument; other entries use the key alone.
    /// </summary>
    public IList<string> GetSquadDescriptionsList()
    {
      var result = new List<string>();
      foreach (var squadRestriction in _restrictions.SquadRestrictionsList)
      {
        result.Add(squadRestriction.HasLimit ? Localization.Get(squadRestriction.LID, squadRestriction.Limit.Count) : Localization.Get(squadRestriction.LID));
      }
      return result;
    }

    /// <summary>
    /// The cap starts at MaxWorkers of the top grade of the barracks room. Each limit-only entry
    /// overwrites it, so the last such entry wins before the barracks cap is applied. Example: a
    /// barracks value of 5 and a LESS 4 limit give min(3, 5) = 3; a MORE limit gives int.MaxValue
    /// and then 5.
    /// </summary>
    public int GetMaxUnitsInSquad()
    {
      var defaultUnitCount = DataHelper.GetRoomMaxGrade(
          Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.BARRACKS).Room).MaxWorkers;
      if (_restrictions.SquadRestrictionsNullOrEmpty)
        return defaultUnitCount;

      var max = defaultUnitCount;
      foreach (var squadRestriction in _restrictions.SquadRestrictionsList)
      {
        if (squadRestriction.HasLimit && !squadRestriction.HasRestriction)
          max = GetMaxCountFromLimit(squadRestriction.Limit);
      }
      return Math.Min(max, defaultUnitCount);
    }

    /// <summary>
    /// LESS subtracts one, so a Count of 0 gives -1; the MORE variants set no upper bound. A type
    /// outside the five listed throws ArgumentOutOfRangeException.
    /// </summary>
    private static int GetMaxCountFromLimit(SquadRestriction.Types.CountLimiter limit)
    {
      switch (limit.Type)
      {
        case CompareType.EQUAL:
          return limit.Count;
        case CompareType.LESS:
          return limit.Count - 1;
        case CompareType.LESS_OR_EQUAL:
          return limit.Count;
        case CompareType.MORE:
          return int.MaxValue;
        case CompareType.MORE_OR_EQUAL:
          return int.MaxValue;
      }

      throw new ArgumentOutOfRangeException();
    }

    public bool CheckOnlyLocationRestrictions()
    {
      if (_locationRestircions == null)
        return true;
      return _locationRestircions.Check(RestrictionContext.Simple);
    }

    public IList<string> GetOnlyLocationRestrictionText()
    {
      return ClanWarPointRestrictionLocalizations.CreateForOnlyLocationRestrictions(_restrictions);
    }

    public bool HasLocationRestrictions()
    {
      return _locationRestircions != null;
    }

    /// <summary>
    /// Stops at the first failing restriction and shows its localized description as a warning;
    /// each call builds a new restriction object from the data for every entry.
    /// </summary>
    public bool CheckAndShowNotificationForUnit(Units.Unit unit)
    {
      foreach (var squadRestriction in _restrictions.SquadRestrictionsList)
      {
        if(!squadRestriction.HasRestriction)
          continue;

        var restriciton =BaseRestriction.Create(squadRestriction.Restriction);
        if (!restriciton.Check(UnitRestrictionContextFactory.Create(unit)))
        {
          Main.Instance.GuiManager.ShowMessage(Localization.Get(restriciton.GetDescription()), ColorUtils.Warning);
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Runs the same check as CheckAndShowNotificationForUnit but shows no message.
    /// </summary>
    public bool CheckForUnit(Units.Unit unit)
    {
      foreach (var squadRestriction in _restrictions.SquadRestrictionsList)
      {
        if(!squadRestriction.HasRestriction)
          continue;

        var restriciton =BaseRestriction.Create(squadRestriction.Restriction);
        if (!restriciton.Check(UnitRestrictionContextFactory.Create(unit)))
        {
          return false;
        }
      }
      return true;
    }
  }
}
