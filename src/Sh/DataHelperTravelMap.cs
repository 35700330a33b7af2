/*
 * Holds travel zones read as a repeated message keyed by id. It looks up a zone by id, finds the
 * zone that contains a given point, and finds a point by its id across all zones. Every lookup
 * except the one by zone id scans zones in GetValues order and returns the first match.
 */
using JetBrains.Annotations;
using Sh.Settings;
using System;

namespace Sh
{
	public class DataHelperTravelMap : IDataHelperElement
	{
		private readonly IMessagesDictionary<TravelZone> _data;

		public DataHelperTravelMap()
		{
			_data = MessagesReaderFactory.CreateForRepeatedWithId(TravelZone.DefaultInstance, 154u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);
		}

		public void Clear()
		{
			_data.Clear();
		}
		
		public TravelZone GetZoneById(int zoneId)
		{
			// An absent zone id returns null instead of throwing.
			if (!_data.TryGetValue(zoneId, out var mapZone))
			{
				return null;
			}
			
			return mapZone;
		}
		
		public System.Collections.Generic.IList<TravelZone> GetTravels()
		{
			return _data.GetValues();
		}
		
		public TravelZone GetTravelZoneFromPoint(TravelPoint point)
		{
			var zones = _data.GetValues();
			for (int i = 0; i < zones.Count; i++)
			{
				var zone = zones[i];
				// A zone matches when its point list contains an element equal to the given point
				// under TravelPoint's equality.
				if (zone.TravelPointsList.Contains(point))
				{
					return zone;
				}
			}

			return null;
		}

		[CanBeNull] 
		public TravelPoint GetTravelPointByIdOrNull(int travelPointId)
		{
			var zones = _data.GetValues();
			for (int zoneIndex = 0; zoneIndex < zones.Count; zoneIndex++)
			{
				var zone = zones[zoneIndex];
				// Scans every point of every zone. If point ids repeat across zones, the first
				// zone in order wins.
				for (int pointInZoneIndex = 0; pointInZoneIndex < zone.TravelPointsList.Count; pointInZoneIndex++)
				{
					var pointInZone = zone.TravelPointsList[pointInZoneIndex];
					if (pointInZone.Id == travelPointId)
					{
						return pointInZone;
					}
				}
			}

			return null;
		}
		
		public TravelPoint GetTravelPointById(int travelPointId)
		{
			var result = GetTravelPointByIdOrNull(travelPointId);
			if (result == null)
			{
				// For callers that treat a missing point as an error. The parameter name is passed
				// as the exception's message.
				throw new ArgumentException(nameof(travelPointId));
			}
			
			return result;
		}
	}
}
