/*
 * Keeps a client-side list of PvP points from the travel map and answers lookups by travel point
 * id or by zone. Init replaces the list with a copy of the input. RefreshPvpInfo patches the
 * matching entry with the opponent from a point info response, then notifies listeners.
 * CanChangePvpOpponent compares a point's open time plus a grade-based cooldown with server time.
 */
namespace Sh.UI.BattleMap
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public class PvPController
	{
		private List<ServerInteraction.TravelMapResponse.Types.PvpPoint> _pvpPointList = new List<ServerInteraction.TravelMapResponse.Types.PvpPoint>();

		/// <summary>
		/// Raised for every non-null PvP point info response passed to RefreshPvpInfo (also for
		/// points not in the list), after the list has been updated.
		/// </summary>
		public event Action<ServerInteraction.PvpPointInfoResponse> PvpInfoUpdated;

		#region Public Methods and Operators

		public void Init(IList<ServerInteraction.TravelMapResponse.Types.PvpPoint> pvpOpponents)
		{
			// ToList makes a new list, so later changes to the caller's collection do not affect
			// this one.
			_pvpPointList = pvpOpponents.ToList();
		}

		public List<ServerInteraction.TravelMapResponse.Types.PvpPoint> GetPvpPoints()
		{
			// Returns the live list, so callers that modify it change the controller's state.
			return _pvpPointList;
		}

		public List<ServerInteraction.TravelMapResponse.Types.PvpPoint> GetPvpPointsInZone(int zoneId)
		{
			var zone = DataHelper.GetZoneById(zoneId);

			// Keeps the zone's travel point order and skips points without a PvP entry.
			return zone.TravelPointsList.Where(point => HasPvpPointByTravelPointId(point.Id)).Select(point => GetPvpPointByTravelPointId(point.Id)).ToList();
		}

		public ServerInteraction.TravelMapResponse.Types.PvpPoint GetPvpPointByTravelPointId(int travelPointId)
		{
			return _pvpPointList.Find(point => point.PointId == travelPointId);
		}

		public bool HasPvpPointByTravelPointId(int travelPointId)
		{
			return _pvpPointList.Any(point => point.PointId == travelPointId);
		}

		public bool CanChangePvpOpponent(ServerInteraction.PvpPointInfo point, int throneGrade)
		{
			// Example: an open time of 100 and a cooldown of 60 allow a change once server time
			// passes 160. A point with no open time always gives false.
			return point != null && point.HasOpenTime && (point.OpenTime + DataHelper.Pvp.GetChangePvpOpponentCooldown(throneGrade) < GameTime.ServerTime);
		}

		public void RefreshPvpInfo(ServerInteraction.PvpPointInfoResponse response)
		{
			if (response == null)
			{
				return;
			}
			UpdatePvpPoint(response);
			if (PvpInfoUpdated != null)
			{
				PvpInfoUpdated(response);
			}
		}

		private void UpdatePvpPoint(ServerInteraction.PvpPointInfoResponse response)
		{
			// A response for a point not in the list leaves the list unchanged, but the event is
			// still raised.
			var oldPvpPoint = _pvpPointList.FirstOrDefault(element => element.PointId == response.PvpPointInfo.PvpPointId);
			if (oldPvpPoint == null)
			{
				return;
			}
			var oldPvpPointIndex = _pvpPointList.IndexOf(oldPvpPoint);

			var opponentBuilder = ServerInteraction.CharacterWithClanInfo.CreateBuilder();
			opponentBuilder.SetCharacter(response.PvpPointInfo.CharacterWithClanInfo.Character);
			if (response.PvpPointInfo.CharacterWithClanInfo.HasClanInfo)
			{
				opponentBuilder.SetClanInfo(response.PvpPointInfo.CharacterWithClanInfo.ClanInfo).Build();
			}

			var pvpPointBuilder = ServerInteraction.TravelMapResponse.Types.PvpPoint.CreateBuilder();

			pvpPointBuilder.SetOpponent(opponentBuilder.Build()).SetPointId(oldPvpPoint.PointId);

			// The new point carries only the opponent and the point id. It is written at the old
			// index, so list order is kept.
			_pvpPointList[oldPvpPointIndex] = pvpPointBuilder.Build();
		}

		#endregion
	}
}
