/*
 * Holds an editable copy of a clan war map. The constructor stores a Clone of every squad and
 * point in new dictionaries, so adds, removals and replacements here never touch the dictionaries
 * passed in. Squads are keyed by character id, so each character has at most one squad.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;

namespace Sh.Clans.ClanWars.MapInfo
{
  public class EditableClanWarMapInfo
  {
    private long _clanWarId;
    private readonly  Dictionary<int, ClanWarSquadInfo> _squads;
    private readonly Dictionary<int, ClanWarPointInfo> _points;

    public EditableClanWarMapInfo(Dictionary<int, ClanWarSquadInfo> squads, Dictionary<int, ClanWarPointInfo> points)
    {
      _squads = new Dictionary<int, ClanWarSquadInfo>();
      foreach (var pair in squads)
      {
        _squads.Add(pair.Key, pair.Value.Clone());
      }

      _points = new Dictionary<int, ClanWarPointInfo>();
      foreach (var pair in points)
      {
        _points.Add(pair.Key, pair.Value.Clone());
      }
    }

    /// <summary>
    /// True only when the current owner has a squad whose PointId is zero or more; a negative
    /// PointId counts as not placed.
    /// </summary>
    public bool SquadWasPlaced
    {
      get
      {
        var characterId = Main.Instance.Session.Owner.Id;
        return _squads.ContainsKey(characterId) && _squads[characterId].PointId >= 0;
      }
    }

    /// <summary>
    /// Builds a new list on each read.
    /// </summary>
    public IList<ClanWarPointInfo> Points { get { return _points.Values.ToList(); } }

    public IList<ClanWarSquadInfo> GetSquadsInPoint(int pointId)
    {
      var result = new List<ClanWarSquadInfo>();
      foreach (var squad in _squads.Values)
      {
        if(squad.PointId == pointId)
          result.Add(squad);
      }
      return result;
    }

    public ClanWarSquadInfo GetSquadIfExists(int characterId)
    {
      if (_squads.ContainsKey(characterId))
      {
        return _squads[characterId];
      }
      return null;
    }

    public ClanWarPointInfo GetPointById(int pointId)
    {
      if (!_points.ContainsKey(pointId))
      {
        Logger.Error("Can't find point with point id "+pointId);
      }
      return _points[pointId];
    }

    public void ExtractSquad(ClanWarSquadInfo squad)
    {
      _squads.Remove(squad.CharacterId);
    }

    /// <summary>
    /// Returns the lowest slot index below MaxSlotsCount that no squad in the point uses, or -1
    /// when every slot is taken. Example: with MaxSlotsCount 3 and slots 0 and 2 in use, the result
    /// is 1.
    /// </summary>
    public int GetFirstSuitableSlotIndexInPoint(int pointId)
    {
      var squadsInPoint = GetSquadsInPoint(pointId);
      var point = GetPointById(pointId);
      for (var i = 0; i < point.MaxSlotsCount; ++i)
      {
        if(squadsInPoint.Any(item => item.SlotIndexId == i))
          continue;
        return i;
      }
      return -1;
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException if the character already has a squad; ChangeSquad
    /// replaces or inserts instead.
    /// </summary>
    public void AddSquad(ClanWarSquadInfo newSquad)
    {
      _squads.Add(newSquad.CharacterId, newSquad);
    }

    public void ChangeSquad(ClanWarSquadInfo squad)
    {
      _squads[squad.CharacterId] = squad;
    }

    /// <summary>
    /// An unknown point id is only logged.
    /// </summary>
    public void MarkPointReady(int pointId, bool ready)
    {
      if (_points.ContainsKey(pointId))
      {
        var point = _points[pointId];
        point.SetReadyInEditor(ready);
      }
      else
      {
        Logger.Error("Can't find point with id " + pointId);
      }
    }
  }
}
