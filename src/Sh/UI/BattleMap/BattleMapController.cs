/*
 * Runs the battle (travel) map: it feeds the server's travel map response to its PvE and PvP
 * controllers, opens and closes the map screen while switching the location state, and answers
 * price and availability questions about zones and points. The screen is created on demand by
 * ShowMap and dropped by HideMap, so most screen calls are skipped while it is null. Flags and a
 * remembered zone let a shop or scout visit return to the map where the player left it.
 */
using System;
using System.Linq;
using Sh.Portal;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UnityUI.Screens;
using UnityEngine;
using PortalLevel = Sh.Portal.PortalLevel;

namespace Sh.UI.BattleMap
{
	public class BattleMapController
	{
		/// <summary>
		/// Set by Init; until then TravelMapResponse is unset, so HasRewardsForPoint answers false
		/// instead of reading it.
		/// </summary>
		private bool _inited;
		private BattleMapScreen _screen;

		private InvasionController _invasions;

		public PvEController PvE { get; private set; }
		public PvPController PvP { get; private set; }
		public PortalController Portal { get; private set; }

		public TravelPoint LastViewedTravelPoint { get; set; }
		public PortalLevel LastViewedPortalLevel { get; set; }

		public TravelMapResponse TravelMapResponse { get; private set; }

		public BattleMapController()
		{
			PvE = new PvEController();
			PvP = new PvPController();
			Portal = new PortalController();
		}

		public void Init(TravelMapResponse response)
		{
			_invasions = Game.Instance.Location.Invasions;

			TravelMapResponse = response;

			PvE.Init(response.CompletedPveIdsList);
			PvP.Init(response.PvpPointsList);
			_inited = true;
			// If the screen was opened before the response arrived, it is redrawn with the new
			// data.
			if (_screen != null)
				_screen.Refresh();
		}

		public void ShowMap()
		{
			if (_screen != null)
			{
				_screen.BackToGlobalMap();
				return;
			}

			Game.Instance.Location.StateManager.SetState(LocationState.MainStateGlobalMap.Instance);

			_screen = Main.Instance.GuiManager.ShowScreen<BattleMapScreen>(false);
			_screen.Init();
		}

		public void ShowMap(int zoneId)
		{
			// ShowMap leaves _screen set in both of its paths, so the zone click below has a
			// screen to act on.
			ShowMap();
			_screen.OnZoneClicked(zoneId);
		}

		public void RefreshInvasions()
		{
			if (_screen != null)
				_screen.CheckForActiveInvasion();
		}

		public void ChangePvpOpponent(int pointId)
		{
			if (_screen != null)
			{
				_screen.ClearCache(pointId);
			}

			TravelMapCommand.SendChangePvpOpponent(pointId);
		}

		public void ShowArrowOnPoint(int pointId)
		{
			// Zero means no point, and GetZoneForPoint returns 0 for a point found in no zone;
			// both cases show nothing.
			if (pointId == 0)
				return;

			int zone = Main.Instance.TravelMap.PvE.GetZoneForPoint(pointId);

			if (zone == 0)
				return;

			Main.Instance.TravelMap.ShowMap(zone);
			NavigationUtils.ShowArrowOnUi($"TravelPoint{pointId}", ArrowOrientation.DOWN);
		}

		public void HideMap()
		{
			_screen.Hide();
			_screen = null;
			Game.Instance.Location.StateManager.SetState(LocationState.MainStateDefault.Instance);
		}

		public int GetTravelPrice(TravelPoint point)
		{
			int price;

			// During an available invasion on this point, the current invasion's throne settings
			// set the food price instead of the point's own price.
			bool inInvasion = _invasions.IsInvasionAvailable(point.Id);
			if (inInvasion)
			{
				var settings = _invasions.GetThroneSettings(_invasions.GetCurrentInvasion().InvasionId);
				price = settings.FoodPrice;
			}
			else
			{
				price = point.FoodPrice;
			}

			return price;
		}

		public bool HasRewardsForPoint(int pointId)
		{
			return _inited && TravelMapResponse.PvePointsList.Any(item => item.PointId == pointId);
		}

		public System.Collections.Generic.IList<Reward> GetRewardsForPoint(int pointId)
		{
			// First throws when no PvE entry has this id; HasRewardsForPoint tells whether a match
			// exists.
			return TravelMapResponse.PvePointsList.First(item => item.PointId == pointId).RewardsList;
		}

		public void PvpPointInfoProcess(PvpPointInfoResponse response)
		{
			// When visiting a location and the response matches the scouted PvP point, the scout
			// is sent again behind a loading scene. Otherwise an open map redraws the PvP info.
			// The PvP controller is updated in every case.
			if (Game.IsVisitLocation())
			{
				var scoutedLocation = Game.Instance.Location as ScoutedLocation;
				if (response != null && scoutedLocation != null && scoutedLocation.PvpPoint.PointId == response.PvpPointInfo.PvpPointId)
				{
					Main.Instance.SceneController.ShowLoadingScene();
					ScoutPlayerCommand.ScoutPlayer(response.PvpPointInfo.PvpPointId);
				}
			}
			else if (_screen != null)
			{
				_screen.RefreshPvpInfo(response);
			}

			PvP.RefreshPvpInfo(response);
		}

		public int GetAvailableTravelZoneId()
		{
			// Ends as the highest id among unlocked zones with at least one available point, or 0.
			// For example, with zone 3 locked and zone 2 holding an open point, the result is 2.
			// The break stops at the first available point, because one point is enough.
			int zone = 0;

			foreach (TravelZone travel in DataHelper.GetTravels())
			{
				if (!IsZoneAvailable(travel))
					continue;

				foreach (TravelPoint item in travel.TravelPointsList)
				{
					if (!IsTravelPointAvailable(item))
						continue;

					zone = Mathf.Max(zone, travel.ZoneId);
					break;
				}
			}

			return zone;
		}

		public bool IsZoneAvailable(TravelZone zone)
		{
			return new RestrictionsCollection(zone.RestrictionsList, RestrictionContext.Simple).IsComplete();
		}

		public bool IsTravelPointAvailable(TravelPoint travelPoint)
		{
			switch (travelPoint.PointType)
			{
				case TravelPoint.Types.Type.PVE:
				case TravelPoint.Types.Type.BOSS:
					// && binds tighter than ||. A PvE or boss point is available when it is not
					// passed and its restrictions are met, or when an invasion is available on it.
					return !PvE.IsTravelPointPassed(travelPoint.Id) &&
				           new RestrictionsCollection(travelPoint.RestrictionsList, RestrictionContext.Simple).IsComplete() ||
				           (_invasions != null && _invasions.IsInvasionAvailable(travelPoint.Id));
				case TravelPoint.Types.Type.PVP:
					return PvP.HasPvpPointByTravelPointId(travelPoint.Id);
			}

			return false;
		}

		#region auto back to battle map
		private int _lastViewedZoneId;

		private bool _isBackOnMapFromScoutNeeded;
		private bool _isBackFromShopNeeded;

		public void SetLastViewedZoneId(int zoneId)
		{
			_lastViewedZoneId = zoneId;
		}

		public int GetLastViewedZoneId()
		{
			return _lastViewedZoneId;
		}

		public void SetBackOnMapFromScoutNeeded(bool backOnMapNeeded)
		{
			_isBackOnMapFromScoutNeeded = backOnMapNeeded;
		}

		private bool IsBackOnMapFromScoutNeeded()
		{
			return _isBackOnMapFromScoutNeeded;
		}

		public void SetBackOnMapFromShopNeeded(bool backOnMapNeeded)
		{
			_isBackFromShopNeeded = backOnMapNeeded;
		}

		private bool IsBackOnMapFromShopNeeded()
		{
			return _isBackFromShopNeeded;
		}

		/// <summary>
		/// Steps run in order. A pending shop return reopens the map, at the last viewed zone if
		/// one is set. Then an open map reselects the last viewed point and reports true. Only with
		/// no screen does a pending scout return reopen the remembered zone, and a zone id of 0
		/// opens nothing. Each flag is cleared once used.
		/// </summary>
		public bool TryReturnToBattleMapIfAvailable()
		{
			if (Game.IsNotOurNormalLocation())
				return false;

			if (IsBackOnMapFromShopNeeded() && !Main.Instance.GuiManager.IsCurrentScreen<BattleMapScreen>())
			{
				SetBackOnMapFromShopNeeded(false);
				if (_lastViewedZoneId != 0)
				{
					ShowMap(_lastViewedZoneId);
				}
				else
				{
					ShowMap();
				}
			}

			if (_screen != null)
			{
				if (LastViewedTravelPoint != null)
				{
					_screen.OnPointClicked(LastViewedTravelPoint);
				}

				return true;
			}

			if (IsBackOnMapFromScoutNeeded())
			{
				var zoneId = GetLastViewedZoneId();

				SetBackOnMapFromScoutNeeded(false);
				SetLastViewedZoneId(0);

				if (zoneId > 0)
				{
					Main.Instance.TravelMap.ShowMap(zoneId);
					return true;
				}
			}

			return false;
		}
		#endregion
	}
}
