using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace Sh.UI.BattleMap
{
	/// <summary>
	/// Tracks the ids of passed PvE travel points.
	/// </summary>
	public class PvEController
	{
		private List<int> _passedTravels = new List<int>();

		public void Init(IList<int> passedTravelList)
		{
			// Copied, so SetTravelPassed never alters the caller's list.
			_passedTravels = passedTravelList.ToList();
		}

		public void SetTravelPassed(int travelId)
		{
			if (_passedTravels.IndexOf(travelId) < 0)
				_passedTravels.Add(travelId);
		}

		public bool IsTravelPointPassed(int travelPointId)
		{
			return _passedTravels.IndexOf(travelPointId) >= 0;
		}

		public List<int> GetPassedTravelList()
		{
			// This is the live list, and changes to it alter this state.
			return _passedTravels;
		}

		public bool IsZonePassed(int zoneId)
		{
			// A zone with no required points counts as passed.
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
			foreach (TravelZone travelZone in DataHelper.GetTravels())
			{
				if (travelZone.TravelPointsList.Any(point => point.Id == pointId))
				{
					return travelZone.ZoneId;
				}
			}

			// Zero means not found, and ShowArrowOnPoint relies on it.
			return 0;
		}
	}
}
