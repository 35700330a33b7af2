/*
 * Keeps one clan war map in step with the server. A timer tick polls for changes and, while the
 * map is being edited, prolongs the edit lock; both are throttled by the time of the last request.
 * Every public edit (lock, place, move, replace, remove, complete, cancel) goes through
 * PerformWithLock, which lets only one request through until a response path calls Unlock. Once
 * the war is logically finished, ticking and map-update handling stop, and Destroy also drops the
 * short-state subscription.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.UnityUI.GuiSystem;

namespace Sh.Clans.ClanWars.MapInfo
{
  public class ClanWarMapManager
  {
    public event Action OnLockChanged;

    public event Action OnPlaceUnits;
    public event Action OnRemoveUnits;

    /// <summary>
    /// Each edit request also stamps this field, so user activity postpones the next periodic poll
    /// and the next lock prolongation.
    /// </summary>
    private int _lastRequestTime; // время последнего запроса на обновления
    /// <summary>
    /// True while a user-triggered request waits for its response; while it is set, further edit
    /// requests are refused.
    /// </summary>
    private bool _isLockedByUserRequest;

    /// <summary>
    /// StopUpdates removes the first two subscriptions made here; only Destroy removes all three.
    /// </summary>
    public ClanWarMapManager(ClanWarMapInfo info)
    {
      _isLockedByUserRequest = false;
      Info = info;
      Info.OnUpdate += OnMapUpdated;
      Main.Instance.TimeUpdater.TimeStepPerformed += OnTimerTick;
      Main.Instance.Session.ClanManager.ClanWars.Events.ShortClanWarStateChanged += OnShortStateChanged;
    }

    /// <summary>
    /// Does nothing while the war can still be managed; after that, Info is told to mark its point
    /// squads dirty.
    /// </summary>
    private void OnShortStateChanged()
    {
      var shortInfo = Main.Instance.Session.ClanManager.ClanWars.ShortInfo;
      if(shortInfo.ClanWarCanBeManaged())
        return;

      Info.MarkPointSquadsDirty();
    }

    public ClanWarMapInfo Info { get; private set; }

    #region Timer tick

    /// <summary>
    /// The order matters because prolonging stamps _lastRequestTime, which skips the poll in the
    /// same tick. Example: with MapRefreshTime 10, a last request at 100 and a server time of 111,
    /// the lock is prolonged and the time becomes 111, so the later check 121 &lt; 111 fails. If a
    /// user request holds the lock, prolonging is skipped and the poll runs instead.
    /// </summary>
    private void OnTimerTick()
    {
      if (!Info.IsLoaded())
        return;

      if (Info.EditingNow && _lastRequestTime + DataHelper.ClanWars.MapRefreshTime < GameTime.ServerTime)
        ProlongLockMap();

      if (Info.ClanWarLogicallyFinished())
        return;

      if (_lastRequestTime + DataHelper.ClanWars.MapRefreshTime < GameTime.ServerTime)
        RequestChanges();
    }

    public void RequestChanges()
    {
      _lastRequestTime = GameTime.ServerTime;
      ClanWarsCommands.RequestClanWarChanges(Info.ClanWarId, Info.Version);
    }

    /// <summary>
    /// Uses the user lock, so it is skipped while another edit is pending; Unlock is the response
    /// callback.
    /// </summary>
    private void ProlongLockMap()
    {
      PerformWithLock(() =>
      {
        ClanWarsCommands.RequestProlongLockClanWarMap(Info.Version, Unlock);
        _lastRequestTime = GameTime.ServerTime;
      });
    }
    #endregion

    #region Destroy

    /// <summary>
    /// Stops polling as soon as an update shows the war logically finished; the short-state
    /// subscription stays until Destroy.
    /// </summary>
    private void OnMapUpdated()
    {
      if (Info.ClanWarLogicallyFinished())
        StopUpdates();
    }

    public void Destroy()
    {
      Main.Instance.Session.ClanManager.ClanWars.Events.ShortClanWarStateChanged-=OnShortStateChanged;
      StopUpdates();
    }

    private void StopUpdates()
    {
      Main.Instance.TimeUpdater.TimeStepPerformed -= OnTimerTick;
      Info.OnUpdate -= OnMapUpdated;
    }
    #endregion

    #region Edit

    /// <summary>
    /// The flag is set before the action runs, so a callback that fires synchronously inside the
    /// action can still clear it. A second call while the flag is set only shows a wait message,
    /// and its action is dropped.
    /// </summary>
    private void PerformWithLock(Action action)
    {
      if (_isLockedByUserRequest)
      {
        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWars.Warning.Wait"));
        return;
      }

      SetIsLockedByUserRequest(true);
      action();
    }

    /// <summary>
    /// The point is marked dirty before RefreshUnitsIfNeeded, whose UpdateIfDirty call receives
    /// BeforeRequestUnitsInPoint; that method polls for changes unless the war is finished.
    /// </summary>
    public void PlaceUnits(ClanWarPointInfo point, int slotIndex, IList<int> unitIds)
    {
      PerformWithLock(() =>
      {
        _lastRequestTime = GameTime.ServerTime;
        point.MarkSquadsDirty();
        ClanWarsCommands.RequestPlaceClanWarSquad(point.Id, slotIndex, Info.Version, unitIds, OnPlaceResponse);
        RefreshUnitsIfNeeded(point);
      });
    }

    /// <summary>
    /// A MANAGEMENT_FINISHED code gets the finished text, and any other failure gets the generic
    /// one. On success, ShortInfo.PlaceUnits is reached only when OnPlaceUnits has a subscriber.
    /// </summary>
    private void OnPlaceResponse(ClanWarStateChangesResponse result)
    {
      if (result.Result != ClanWarsOperationResult.SUCCESS)
      {
        var description = result.Result == ClanWarsOperationResult.MANAGEMENT_FINISHED
          ? "LID.ClanWars.PlaceSquad.ErrorWindow.DescriptionFinished"
          : "LID.ClanWars.PlaceSquad.ErrorWindow.Description";
        var error = Localization.Get(description);
        var title = Localization.Get("LID.ClanWars.PlaceSquad.ErrorWindow.Title");
        Main.Instance.Session.ClanManager.ShowDefaultErrorWindow(title, error);
        return;
      }
      else if(result.Result == ClanWarsOperationResult.SUCCESS)
      {
        if (OnPlaceUnits != null)
        {
          var shortInfo = Main.Instance.Session.ClanManager.ClanWars.ShortInfo;
          shortInfo.PlaceUnits();
          OnPlaceUnits();
        }
      }
      Unlock();
    }

    public void MoveSquad(ClanWarPointInfo point, int slotIndex)
    {
      PerformWithLock(() =>
      {
        _lastRequestTime = GameTime.ServerTime;
        point.MarkSquadsDirty();
        ClanWarsCommands.RequestMoveClanWarSquad(Info.Version, point.Id, slotIndex, Unlock);
        RefreshUnitsIfNeeded(point);
      });
    }

    public void StartEditing()
    {
      PerformWithLock(() =>
      {
        ClanWarsCommands.RequestLockClanWarMap(Info.Version, ProcessStartEditing);
        _lastRequestTime = GameTime.ServerTime;
      });
    }

    /// <summary>
    /// Server changes are applied whatever the result, so the map stays current even when the lock
    /// is refused; editing mode starts only on SUCCESS.
    /// </summary>
    private void ProcessStartEditing(ClanWarStateChangesResponse response)
    {
      Info.UpdateFromServer(response.Changes, response.Version, response.Locker, response.Result);
      if (response.Result == ClanWarsOperationResult.SUCCESS)
        Info.StartEditing();
      Unlock();
    }

    /// <summary>
    /// The placed and removed squads are read from EditorChanges when the command is built, before
    /// Info.StopEditing runs; editing stops locally without waiting for the reply.
    /// </summary>
    public void CompleteEditing()
    {
      PerformWithLock(() =>
      {
        ClanWarsCommands.RequestCompleteEditing(Info.EditorChanges.PlacedSquads, Info.EditorChanges.RemovedSquads, Unlock);
        _lastRequestTime = GameTime.ServerTime;
        Info.StopEditing();
      });
    }

    public void CancelEditing()
    {
      PerformWithLock(() =>
      {
        ClanWarsCommands.RequestCancelEditing(Unlock);
        _lastRequestTime = GameTime.ServerTime;
        Info.StopEditing();
      });
    }

    /// <summary>
    /// Both points are marked dirty, but only the destination point is refreshed here.
    /// </summary>
    public void ReplaceSquad(ClanWarPointInfo previousPoint, int previousSlot, ClanWarPointInfo newPoint, int newSlot, IList<int> units)
    {
      PerformWithLock(() =>
      {
        _lastRequestTime = GameTime.ServerTime;
        previousPoint.MarkSquadsDirty();
        newPoint.MarkSquadsDirty();
        ClanWarsCommands.RequestReplaceSquad(previousPoint.Id, previousSlot, newPoint.Id, newSlot, units, Info.Version, Unlock);
        RefreshUnitsIfNeeded(newPoint);
      });
    }

    public void RefreshUnitsIfNeeded(ClanWarPointInfo point)
    {
      point.UpdateIfDirty(BeforeRequestUnitsInPoint);
    }

    private void BeforeRequestUnitsInPoint()
    {
      if (Info.ClanWarLogicallyFinished())
        return;

      RequestChanges();
    }

    private void Unlock()
    {
      SetIsLockedByUserRequest(false);
    }

    public bool IsLockedByUserRequest()
    {
      return _isLockedByUserRequest;
    }

    /// <summary>
    /// Setting the current value does nothing, so calling Unlock when already unlocked raises no
    /// OnLockChanged.
    /// </summary>
    private void SetIsLockedByUserRequest(bool value)
    {
      if (_isLockedByUserRequest == value)
        return;

      _isLockedByUserRequest = value;
      if (OnLockChanged != null)
        OnLockChanged();
    }

    public void RemoveOurSquad()
    {
      PerformWithLock(() =>
      {
        _lastRequestTime = GameTime.ServerTime;
        ClanWarsCommands.RequestRemoveSquad(Info.Version, OnRemoveSquadResponse);
      });
    }

    private void OnRemoveSquadResponse(ClanWarStateChangesResponse result)
    {
      if (result.Result != ClanWarsOperationResult.SUCCESS)
      {
        var error = Localization.Get("LID.ClanWar.MapUi.IsEditedByDesc");
        var title = Localization.Get("LID.ClanWars.PlaceSquad.ErrorWindow.Title");
        Main.Instance.Session.ClanManager.ShowDefaultErrorWindow(title, error);
        return;
      }
      else if (result.Result == ClanWarsOperationResult.SUCCESS)
      {
        if (OnRemoveUnits != null)
        {
          OnRemoveUnits();
        }
      }
      Unlock();
    }

    #endregion
  }
}
