/*
 * Shows the caravan window: a list of travel zones and, for the selected zone, exactly one of
 * three panels for restrictions, sending options or an active travel. Refresh stores the server
 * state and settings, rebuilds the zone list and reselects a zone. Every zone click, Refresh and
 * finished restriction goes through OnZoneSelected, which works out the state and activates the
 * matching panel. Because the restriction check runs first, the travel panel can appear only for
 * the zone being travelled to. Send, claim and reward-refresh requests leave through callbacks set
 * by the caller.
 */
using UnityEngine;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using System;
using System.Linq;
using Sh.UI.BattleMap;

namespace Sh.UI
{
  internal class CaravanDialog : BaseDialog
  {
    /// <summary>
    /// Chooses which panel ShowPanel activates; GetCaravanState tests RESTRICTED before IN_TRAVEL.
    /// </summary>
    enum CaravanState
    {
      RESTRICTED,
      AVAILABLE,
      IN_TRAVEL,
    }

    [SerializeField]
    RectTransform _zoneList;

    [SerializeField]
    CaravanZoneView _zoneViewPrefab;

    [SerializeField]
    CaravanTravelPanel _travelPanel;

    [SerializeField]
    CaravanAvailablePanel _availableZonePanel;

    [SerializeField]
    CaravanTravelRestrictionPanel _restrictionsPanel;


    IList<CaravanZoneSettings> _settings;
    IList<CaravanStateResponse.Types.CaravanAvailableZone> _availableZones;
    IList<CaravanStateResponse.Types.CaravanTravel> _travels;
    private int _currentGrade;
    /// <summary>
    /// 0 means nothing is selected yet; once set, the value survives later Refresh calls, so the
    /// user's choice is kept across server updates.
    /// </summary>
    private int _selectedZoneId;

    private Action<int, int> _onSendCaravanAction;
    private Action _onClaimRewardAction;
    private Action<int> _refreshRewardsAction;

    /// <summary>
    /// The selection logic reads the lists stored here, so this must run before any zone can be
    /// clicked.
    /// </summary>
    public void Refresh(IList<CaravanZoneSettings> settings, IList<CaravanStateResponse.Types.CaravanAvailableZone> availiableZones, IList<CaravanStateResponse.Types.CaravanTravel> travels, int currentGrade, Action onClaimRewardAction)
    {
      _settings = settings;
      _availableZones = availiableZones;
      _travels = travels;
      _currentGrade = currentGrade;
      _onClaimRewardAction = onClaimRewardAction;
      InitZones(settings);

      // Picks the zone to show: the previous selection, else the zone of the first travel, else
      // the first available zone. Example: with no selection and a travel to zone 3 this gives 3;
      // with neither it gives the ZoneId of _availableZones[0].
      int zoneId = _selectedZoneId != 0 ?
        _selectedZoneId : (GetCurrentTravelZone() != 0 ? GetCurrentTravelZone() : _availableZones[0].ZoneId);
      OnZoneSelected(zoneId);
    }

    private int GetCurrentTravelZone()
    {
      // Only the first travel counts, and 0 is returned when there is none.
      return _travels.Count > 0 ? _travels[0].TravelZoneId : 0;
    }

    private void InitZones(IList<CaravanZoneSettings> settings)
    {
      // Old views are removed first so that repeated Refresh calls do not stack duplicate entries.
      UIUtils.DestroyChildren(_zoneList);

      foreach (var zoneSetting in settings)
      {
        var zoneView = Instantiate(_zoneViewPrefab);
        // Each view reports its zone id back to OnZoneSelected when clicked.
        zoneView.Init(zoneSetting.ZoneId, OnZoneSelected, TravelEnabled(zoneSetting.ZoneId));
        zoneView.transform.SetParent(_zoneList, false);
      }
    }

    /// <summary>
    /// Joins the first travel with its zone settings, the slot it was sent on and the server's
    /// rewards for that slot index, then hands these and the bonus to the travel panel.
    /// </summary>
    private void ShowTravelInfo()
    {
      var travel = _travels.FirstOrDefault(item => item.TravelZoneId != 0);
      var zone = _settings.FirstOrDefault(item => item.ZoneId == travel.TravelZoneId);
      var slot = zone.SlotsList.FirstOrDefault(item => item.Index == travel.SlotIndex);
      var rewards = _availableZones.FirstOrDefault(item => item.ZoneId == travel.TravelZoneId).RewardsList.FirstOrDefault(item => item.Index == travel.SlotIndex);
      _travelPanel.Init(travel, slot, GetBonusResources(), rewards, _onClaimRewardAction);
    }

    /// <summary>
    /// Uses _selectedZoneId, which matches the travel zone whenever the IN_TRAVEL panel is shown.
    /// </summary>
    private ResourcesCollection GetBonusResources()
    {
      var zone = _settings.FirstOrDefault(item => item.ZoneId == _selectedZoneId);
      int departCount = Game.Instance.Location.DepartedUnitsCount;
      ResourcesPerDepartedUnits data = null;
      // The first tier is taken, and a later tier that the unit count reaches replaces it when
      // its DepartedCount is higher, so the highest tier reached wins.
      foreach (var res in zone.ResourcesPerDepartedList)
      {
        if (data == null || (res.DepartedCount <= departCount && res.DepartedCount > data.DepartedCount))
        {
          data = res;
        }
      }

      // Example: tiers at 0 units (amount 1) and 10 units (amount 3) with 12 departed units give 3
      // * 12 = 36 of the zone's resource.
      return new ResourcesCollection(zone.ResourceType, data.Amount * departCount);
    }

    /// <summary>
    /// True when the server lists the zone as available; each zone view receives this value.
    /// </summary>
    private bool TravelEnabled(int zoneId)
    {
      return _availableZones.Any(zone => zone.ZoneId == zoneId);
    }

    /// <summary>
    /// The single entry point for changing the shown panel.
    /// </summary>
    void OnZoneSelected(int zoneId)
    {
      _selectedZoneId = zoneId;

      var state = GetCaravanState();
      ShowPanel(state);
    }

    CaravanState GetCaravanState()
    {
      if (IsRestricted())    
        return CaravanState.RESTRICTED;
      
      if (GetCurrentTravelZone() > 0)      
        return CaravanState.IN_TRAVEL;
      
      return CaravanState.AVAILABLE;
    }

    /// <summary>
    /// Returns the first reason that applies, in this order: another zone is already travelling,
    /// the selected zone is cooling down, the zone is not yet passed in PvE, or the zone has an
    /// invasion. Example: a travel to zone 2 while zone 5 is selected returns MAX_COUNT before any
    /// other check.
    /// </summary>
    RestrictType GetRestrictedType()
    {
      var availableInTravel = GetCurrentTravelZone();
      if (availableInTravel != 0 && availableInTravel != _selectedZoneId)
      {
        return RestrictType.MAX_COUNT;
      }
      
      var zone = _availableZones.FirstOrDefault(item => item.ZoneId == _selectedZoneId);
      // AvailableTime is compared with server time as a timestamp; a zone missing from the
      // available list skips the cooldown check.
      if (zone != null && zone.AvailableTime > GameTime.ServerTime)
      {
        return RestrictType.COOLDOWN;
      }

      var mapController = Main.Instance.TravelMap;

      if (!mapController.PvE.IsZonePassed(_selectedZoneId))
      {
        return RestrictType.ZONE_NOT_PASSED;
      }

      if (Game.Instance.Location.Invasions.ZoneHasInvasion(_selectedZoneId))
      {
        return RestrictType.INVASION;
      }

      return RestrictType.NONE;
    }

    bool IsRestricted()
    {
      return GetRestrictedType() != RestrictType.NONE;
    }

    public void SetSendCaravanAction(Action<int, int> value)
    {
      _onSendCaravanAction = value;
    }

    void ShowPanel(CaravanState state)
    {
      // The three states exclude each other, so exactly one panel is active.
      _restrictionsPanel.gameObject.SetActive(state== CaravanState.RESTRICTED);
      _travelPanel.gameObject.SetActive(state == CaravanState.IN_TRAVEL);
      _availableZonePanel.gameObject.SetActive(state == CaravanState.AVAILABLE);

      switch (state)
      {
        case CaravanState.RESTRICTED:
          var restrictedType = GetRestrictedType();
          // Only COOLDOWN needs a time; every other type passes 0.
          int time = 0;
          if (restrictedType == RestrictType.COOLDOWN)
            time = _availableZones.FirstOrDefault(item => item.ZoneId == _selectedZoneId).AvailableTime;

          _restrictionsPanel.Init(restrictedType, time, OnRestrictionComplete);
          break;
        case CaravanState.AVAILABLE:
          var zone = _availableZones.FirstOrDefault(item => item.ZoneId == _selectedZoneId);
          var zoneSettings = _settings.FirstOrDefault(item => item.ZoneId == _selectedZoneId);
          // RefreshRewards and OnSendCaravan forward to the callbacks set through SetRefreshAction
          // and SetSendCaravanAction; until those are set, the requests are dropped.
          _availableZonePanel.Init(zone, zoneSettings, _currentGrade, RefreshRewards, OnSendCaravan);
          break;
        case CaravanState.IN_TRAVEL:
          ShowTravelInfo();
          break;
        default:
          throw new ArgumentOutOfRangeException("state", state, null);
      }
    }

    private void OnSendCaravan(int zoneId, int index)
    {
      if (_onSendCaravanAction != null)
      {
        _onSendCaravanAction(zoneId, index);
      }
    }

    void RefreshRewards(int zoneId)
    { 
      if(_refreshRewardsAction != null)
      {
        _refreshRewardsAction(zoneId);
      }
    }

    /// <summary>
    /// Called by the restriction panel when its time runs out; re-evaluating the same zone switches
    /// to whichever panel now applies.
    /// </summary>
    void OnRestrictionComplete()
    {
      OnZoneSelected(_selectedZoneId);
    }

    public void SetRefreshAction(Action<int> refreshRewardsAction)
    {
      _refreshRewardsAction = refreshRewardsAction;
    }
  }
}
