/*
 * Keeps one ClanWarMapInfo per clan war id and routes server responses to it. GetOrCreate creates
 * the entry and sends the first request, a full map for the current war and the final result for
 * any other war. The Process methods later fill the entry from the replies. A reply whose id is
 * not cached is logged and dropped, so an entry must exist before its reply arrives.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Utils.Log;

namespace Sh.Clans.ClanWars.MapInfo
{
  public class ClanWarMapsCache
  {
    /// <summary>
    /// Keyed by clan war id, so every GetOrCreate call with the same id returns the same instance.
    /// </summary>
    private readonly Dictionary<long, ClanWarMapInfo> _cache;

    public ClanWarMapsCache()
    {
      _cache = new Dictionary<long, ClanWarMapInfo>();
    }

    public ClanWarMapInfo GetOrCreate(long clanWarId)
    {
      if (!_cache.ContainsKey(clanWarId))
      {
        var info = new ClanWarMapInfo(clanWarId);
        _cache[clanWarId] = info;
        if (info.ClanWarId == Main.Instance.Session.ClanManager.ClanWars.ShortInfo.ClanWarId) // это текущая война? запросим всю инфу, иначе запросим конечную инфу
          ClanWarsCommands.RequestClanWarMap(info.ClanWarId);
        else
          ClanWarsHistoryCommands.RequestGetClanWarResult(clanWarId);
        return info;
      }
      else
      {
        // A cached past war with no ScoresResult yet asks again for changes from its version; a
        // cached current war sends nothing here.
        var info = _cache[clanWarId];
        if (info.ClanWarId != Main.Instance.Session.ClanManager.ClanWars.ShortInfo.ClanWarId && info.ScoresResult == null)
          ClanWarsCommands.RequestClanWarChanges(info.ClanWarId, info.Version);
        return info;
      }
    }

    public bool Contains(long id)
    {
      return _cache.ContainsKey(id);
    }

    public void Dispose()
    {
      _cache.Clear();
    }

    /// <summary>
    /// On failure, the location leaves the clan war map state for the default state, but only when
    /// Game reports our normal location and that map state is active.
    /// </summary>
    public void ProcessState(ClanWarStateResponse response)
    {
      if (response.Result != ClanWarsOperationResult.SUCCESS)
      {
        ClanWarMapInfo.ParseClanWarOperationResult(response.Result);
        if(Game.IsOurNormalLocation() && Game.Instance.Location.GetState() is LocationState.MainStateClanWarMap)
          Game.Instance.Location.SetState(LocationState.MainStateDefault.Instance);
        return;
      }

      var warId = response.State.ClanWarId;
      if (!_cache.ContainsKey(warId))
      {
        Logger.Error("Can't find clanWarMap for map with id " + warId);
        return;
      }
      var info = _cache[warId];
      // A finished war is initialised from its final state alone; an active war also takes the
      // version, locker and result.
      if (response.State.HasFinishedState)
        info.InitFinished(response.State);
      else
        info.InitActive(response.State, response.Version, response.Locker, response.Result);
    }

    public void ProcessStateChanges(ClanWarStateChangesResponse response)
    {
      // Replies without a change set are ignored before the war id is read.
      if (response.Changes == null)
        return;

      var warId = response.Changes.ClanWarId;
      if (!_cache.ContainsKey(warId))
      {
        Logger.Error("Can't find clanWarMap for map with id " + warId);
        return;
      }

      var info = _cache[warId];
      info.UpdateFromServer(response.Changes, response.Version, response.Locker, response.Result);
    }

    public void ProcessUnitsInPoint(ClanWarSquadUnitsInPointResponse response)
    {
      if (_cache.ContainsKey(response.ClanWarId))
      {
        var info = _cache[response.ClanWarId];
        info.UpdateUnits(response.PointId, response.SquadForClanList);
      }
      else
        Logger.Error("Can't find clanWarMap with id "+response.ClanWarId);
    }
  }
}
