/*
 * Runs the battle travel map. It owns the PvE, PvP, portal and festival-zone sub-controllers,
 * fills them from a server travel map response, and switches the location into the battle map
 * state to show the global map, a zone, a point or invasions. Init must run before the
 * invasion-dependent calls, because that is where the location's invasion controller is picked up.
 * Whether a zone or point is available depends on restriction checks together with PvE progress,
 * PvP point data and active invasions. Opening any map view reuses the current battle map state if
 * one is already active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Festivals.TravelZone;
using Sh.LocationState;
using Sh.Portal;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UI.BattleMap;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;

using UnityEngine;
using PortalLevel = Sh.Portal.PortalLevel;

namespace Sh.BattleMap
{
    public class BattleMapController
    {
        /// <summary>
        /// Raised at the end of Init, after all three sub-controllers hold the new response data.
        /// </summary>
        public event Action TravelMapUpdated;

        public PvEController PvE { get; private set; }
        public PvPController PvP { get; private set; }
        public PortalController Portal { get; private set; }
        public FestivalTravelZonesManager FestivalZones { get; private set; }
        public PortalLevel LastViewedPortalLevel { get; set; }
        public GlobalMapCameraParameters CameraParameters { get; private set; }

        public void SetCameraParameters(GlobalMapCameraParameters parameters)
        {
            CameraParameters = parameters;
        }

        /// <summary>
        /// Taken from the current location in Init and null until then; ShowInvasions and
        /// GetTravelPrice use it without a null check.
        /// </summary>
        private InvasionController _invasions;

        /// <summary>
        /// The sub-controllers exist from construction but stay empty until Init supplies the
        /// server lists.
        /// </summary>
        public BattleMapController()
        {
            PvE = new PvEController();
            PvP = new PvPController();
            Portal = new PortalController();
            FestivalZones = new FestivalTravelZonesManager();
        }

        public void Init(TravelMapResponse response)
        {
            _invasions = Game.Instance.Location.Invasions;

            PvE.Init(response.PvePointsList, response.CompletedPveIdsList, response.BossRewardsList);
            PvP.Init(response.PvpPointsList);
            FestivalZones.Init(response.FestivalPointsList);

            if (TravelMapUpdated != null)
            {
                TravelMapUpdated();
            }
        }

        /// <summary>
        /// Only the festival zone manager is released here.
        /// </summary>
        public void Dispose()
        {
            FestivalZones.Dispose();
        }

        public void ShowGlobalMap()
        {
            var state = SwitchToBattleMapState();

            state.ShowGlobalMap();
        }

        /// <summary>
        /// Finds the first point, in travel map order, that meets four conditions: its type is in
        /// availableBattleTypes, its zone is available, the session treats it as available, and its
        /// id is not in exceptionIds. Both outputs are null if no point matches.
        /// availableBattleTypes must not be null, while exceptionIds may be.
        /// </summary>
        public void GetAvailableTravelPoint(out TravelZone zone, out TravelPoint point, bool includeInvasions, IList<TravelPoint.Types.Type> availableBattleTypes, IList<int> exceptionIds)
        {
            var travels = DataHelper.TravelMap.GetTravels();
            for (var i = 0; i < travels.Count; i++)
            {
                var travelZone = travels[i];
                if (!Main.Instance.Session.TravelMap.IsZoneAvailable(travelZone))
                {
                    continue;
                }

                for (var j = 0; j < travelZone.TravelPointsList.Count; j++)
                {
                    var travelPoint = travelZone.TravelPointsList[j];
                    if (!availableBattleTypes.Contains(travelPoint.PointType) ||
                        !Main.Instance.Session.TravelMap.IsTravelPointAvailable(travelPoint, includeInvasions))
                    {
                        continue;
                    }

                    if (exceptionIds != null && exceptionIds.Contains(travelPoint.Id))
                    {
                        continue;
                    }

                    point = travelPoint;
                    zone = travelZone;
                    return;
                }
            }

            point = null;
            zone = null;
        }

        /// <summary>
        /// An unknown id is logged and ignored. An available zone opens in the battle map state and
        /// refreshes the tourney notification panel. Otherwise nothing opens, and the player gets
        /// one message for each restriction still unmet.
        /// </summary>
        public void ShowZoneMap(int zoneId)
        {
            var zone = DataHelper.TravelMap.GetZoneById(zoneId);
            if (zone == null)
            {
                Sh.Utils.Log.Logger.Error("No zone with id = " + zoneId);

                return;
            }

            if (IsZoneAvailable(zone))
            {
                var state = SwitchToBattleMapState();
                state.ShowZoneMap(zoneId);
                Main.Instance.Session.TourneyManager.NotificationPanelController.RefreshAndDisplay();
                return;
            }

            var restrictionsCollection = new RestrictionsCollection(zone.RestrictionsList);
            var result             = restrictionsCollection.CheckOrGetNotCompleted(RestrictionContext.Simple);
            foreach (var notCompletedData in result.NotCompletedData)
            {
                Main.Instance.GuiManager.ShowMessage(notCompletedData.GetDescription());
            }
        }

        /// <summary>
        /// Without an active invasion, this returns before the location state is touched.
        /// </summary>
        public void ShowInvasions()
        {
            if(!_invasions.HasActive())
                return;
                    
            var state = SwitchToBattleMapState();
            state.ShowInvasions();
        }

        /// <summary>
        /// If the active state already is the battle map, it is reused so its current view is kept.
        /// Otherwise a new battle map state is created and set.
        /// </summary>
        private MainStateBattleMap SwitchToBattleMapState()
        {
            var state = Game.Instance.Location.StateManager.GetState() as MainStateBattleMap;
            if (state == null)
            {
                state = new MainStateBattleMap();
                Game.Instance.Location.StateManager.SetState(state);
            }

            return state;
        }

        public void ChangePvpOpponent(int pointId)
        {
            TravelMapCommand.SendChangePvpOpponent(pointId);
        }

        /// <summary>
        /// Does nothing for a point id of 0, or for a point that PvE cannot place in a zone.
        /// </summary>
        public void ShowArrowOnPoint(int pointId)
        {
            if (pointId == 0) { return; }

            // Показывает стрелку на точку путешествия игрока на экране
            var zoneId = PvE.GetZoneForPoint(pointId);
            
            if (zoneId == 0) { return; }

            ShowZoneMap(zoneId);
            // The arrow target is found by UI name, for example point 15 gives TravelPoint15, and
            // is looked up after the zone map has been opened.
            NavigationUtils.ShowArrowOnUi(string.Format("TravelPoint{0}", pointId), ArrowOrientation.DOWN);
        }

        /// <summary>
        /// A point with an available invasion costs the food price from the current invasion's
        /// throne settings. Any other point costs its own FoodPrice.
        /// </summary>
        public int GetTravelPrice(TravelPoint point)
        {
            var available = _invasions.IsInvasionAvailable(point.Id);
            int price;
            if (available)
            {
                Invasion.Types.InvasionSettingsForThroneGrade settings = _invasions.GetThroneSettings(_invasions.GetCurrentInvasion().InvasionId);

                price = settings.FoodPrice;
            }
            else
            {
                price = point.FoodPrice;
            }
            return price;
        }

        /// <summary>
        /// When visiting a scouted location whose PvP point matches the response, this shows the
        /// loading scene and scouts that player again. In every case, the response is then passed
        /// on to the PvP controller.
        /// </summary>
        public void PvpPointInfoProcess(PvpPointInfoResponse response)
        {
            if (Game.IsVisitLocation())
            {
                var location = Game.Instance.Location as ScoutedLocation;
                if (response != null && location != null && location.PvpPoint.PointId == response.PvpPointInfo.PvpPointId)
                {

                    Main.Instance.SceneController.ShowLoadingScene();
                    ScoutPlayerCommand.ScoutPlayer(response.PvpPointInfo.PvpPointId);
                }
            }

            PvP.RefreshPvpInfo(response);
        }

        /// <summary>
        /// Returns the highest ZoneId among DEFAULT zones that pass their restrictions and hold at
        /// least one available point, counting invasions, or 0 if there is none. For example, if
        /// zones 1 to 3 pass but only zones 1 and 2 have an open point, the result is 2.
        /// </summary>
        public int GetMaxAvailableDefaultTravelZoneId()
        {
            int result = 0;
            var travels = DataHelper.TravelMap.GetTravels();
            foreach (var travelZone in travels)
            {
                if (travelZone.Type != TravelZone.Types.ZoneType.DEFAULT)
                {
                    continue;
                }

                if (!IsZoneAvailable(travelZone))
                {
                    continue;
                }

                foreach (var travelPointSettings in travelZone.TravelPointsList)
                {
                    if (!IsTravelPointAvailable(travelPointSettings, true))
                    {
                        continue;
                    }

                    result = Mathf.Max(result, travelZone.ZoneId);
                    // One available point is enough for the zone to count, so the remaining points
                    // are skipped.
                    break;
                }
            }

            return result;
        }

        public bool IsZoneAvailable(TravelZone zone)
        {
            var restrictionsCollection = new RestrictionsCollection(zone.RestrictionsList);
            return restrictionsCollection.Check(RestrictionContext.Simple);
        }

        public bool IsTravelPointAvailable(TravelPoint travelPoint, bool includeInvasions = true)
        {
            switch (travelPoint.PointType)
            {
                case TravelPoint.Types.Type.PVE:
                case TravelPoint.Types.Type.BOSS:
                    // Because && binds tighter than ||, a PvE or boss point is available in two
                    // cases. The first is when it is not passed and its restrictions hold. The
                    // second is when invasions are included and one is available on it, so an
                    // invasion makes even a passed point available.
                    return !PvE.IsTravelPointPassed(travelPoint.Id) &&
                            new RestrictionsCollection(travelPoint.RestrictionsList).Check(RestrictionContext.Simple) ||
                            includeInvasions && _invasions != null && _invasions.IsInvasionAvailable(travelPoint.Id);
                case TravelPoint.Types.Type.PVP:
                    // A PvP point is available only while the PvP controller holds data for that
                    // travel point.
                    return PvP.HasPvpPointByTravelPointId(travelPoint.Id);
                // Any other point type is never available.
                default:
                    return false;
            }
        }

        public void ShowZoneMapPoint(int zoneId, int pointId)
        {
            var state = SwitchToBattleMapState();

            state.ShowZoneMapPoint(zoneId,pointId);
        }
    }
}
