/*
 * Keeps the player's PvE progress on the travel map: the ids of passed points and, when given,
 * per-point state and boss rewards keyed by point id. Zone-level answers combine the passed list
 * with zone data from DataHelper.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Reward = Sh.Settings.Reward;

namespace Sh.UI.BattleMap
{
	public class PvEController
	{
		private List<int> _passedTravels = new List<int>();
		private readonly Dictionary<int, PointState> _pvePoints = new Dictionary<int, PointState>();
		private readonly Dictionary<int, IList<RewardInfoFromDescription>> _bossRewards = new Dictionary<int, IList<RewardInfoFromDescription>>();

		public void Init(IList<int> passedTravelList)
		{
			// ToList stores a copy, so later SetTravelPassed calls do not change the caller's
			// list.
			_passedTravels = passedTravelList.ToList();
		}

		/// <summary>
		/// The travel map's PvE state: each point's mobs and rewards, the passed points and the
		/// boss rewards of points.
		/// </summary>
		public void Init(IList<PointState> pvePoints, IList<int> passedTravelList, IList<TravelMapResponse.Types.PointWithBossReward> bossRewards)
		{
			Init(passedTravelList);
			_pvePoints.Clear();
			foreach (var point in pvePoints)
				_pvePoints[point.PointId] = point;
			_bossRewards.Clear();
			foreach (var point in bossRewards)
				_bossRewards[point.PointId] = point.RewardsList;
		}

		/// <summary>
		/// Null when the map has no state for the point.
		/// </summary>
		public PointState GetPvePointByTravelPointId(int travelPointId)
		{
			PointState point;
			return _pvePoints.TryGetValue(travelPointId, out point) ? point : null;
		}

		public bool HasRewardsForPoint(int travelPointId)
		{
			return _pvePoints.ContainsKey(travelPointId);
		}

		/// <summary>
		/// An empty list when the point has no state.
		/// </summary>
		public IList<Reward> GetRewardsForPoint(int travelPointId)
		{
			PointState point = GetPvePointByTravelPointId(travelPointId);
			return point != null ? (IList<Reward>)point.RewardsList : new List<Reward>();
		}

		/// <summary>
		/// Null when the point has no boss rewards.
		/// </summary>
		public IList<RewardInfoFromDescription> GetBossRewardsForPoint(int travelPointId)
		{
			IList<RewardInfoFromDescription> rewards;
			return _bossRewards.TryGetValue(travelPointId, out rewards) ? rewards : null;
		}

		public void SetTravelPassed(int travelId)
		{
			// The id is added only once, so the list holds no duplicates.
			if (_passedTravels.IndexOf(travelId) < 0)
				_passedTravels.Add(travelId);
		}

		public bool IsTravelPointPassed(int travelPointId)
		{
			return _passedTravels.IndexOf(travelPointId) >= 0;
		}

		public List<int> GetPassedTravelList()
		{
			// Returns the live list, not a copy, so a caller's changes alter this controller's
			// state.
			return _passedTravels;
		}

		public bool IsZonePassed(int zoneId)
		{
			// Only points marked CompleteRequired count, so a zone with none of them is reported
			// as passed.
			bool zonePassed = true;

			foreach (TravelPoint travelPoint in DataHelper.GetZoneById(zoneId).TravelPointsList)
			{
				if (travelPoint.CompleteRequired)
				{
					zonePassed = zonePassed &&
					             IsTravelPointPassed(travelPoint.Id);
				}
			}

			return zonePassed;
		}

		public int GetPassedPointCountInZone(TravelZone zone)
		{
			// Counts every passed point of the zone, required or not.
			return zone.TravelPointsList.Count(point => IsTravelPointPassed(point.Id));
		}

		public int GetCompletedZoneCount()
		{
			int count = 0;
			foreach (var travelZone in DataHelper.GetTravels())
			{
				if (IsZonePassed(travelZone.ZoneId)) count++;
			}
			return count;
		}

		public int GetZoneForPoint(int pointId)
		{
			// Returns the first zone in DataHelper order that contains the point, or 0 when none
			// does.
			foreach (TravelZone travelZone in DataHelper.GetTravels())
			{
				if (travelZone.TravelPointsList.Any(point => point.Id == pointId))
				{
					return travelZone.ZoneId;
				}
			}

			return 0;
		}
	}
}
