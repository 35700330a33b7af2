/*
 * Tracks units on the location against housing capacity, plus places reserved for units that are
 * not counted yet. Both counts change only when their Recount method is called.
 */
using Sh.Rooms;
using Sh.Settings;
using Sh.Units;
using UnityEngine;

namespace Sh
{
	public class UnitsCounter
	{
		private int reservedPlace;
		
		public UnitsCounter()
		{
		}

		public int MaxUnitsCount { get; private set; }

		public int CurrentUnitsCount { get; private set; }

		public void RecountUnits()
		{
			CurrentUnitsCount = 0;
			foreach (var unit in Game.Instance.Location.Units) {
				// Units still in the queue are not counted.
				if (!unit.InQueue) {
					CurrentUnitsCount++;
				}
			}
		}

		public void RecountMaxUnitsCount()
		{
			MaxUnitsCount = 0;
			foreach (var room in Game.Instance.Location.Rooms) {
				if (room.GetLivingRoom() != null) {
					// Living rooms still at their first building grade add no capacity. The throne
					// room adds its own unit capacity.
					if (room.IsBuildingFirstGrade()) {
						continue;
					}
					MaxUnitsCount += room.GetLivingRoom().Article.Capacity;
				} else if (room.Room.Type == Room.Types.Type.THRONE) {
					MaxUnitsCount += room.Room.GetExtension(ThroneRoomArticle.Ext).UnitsCapacity;
				}
			}
		}

		public bool HasEnoughPlaceForNewUnit()
		{
			// With 8 current, 1 reserved and a max of 10, 9 < 10, so one more unit fits.
			return CurrentUnitsCount + reservedPlace < MaxUnitsCount;
		}

		public void ReserveUnitPlace(int placeCount)
		{
			reservedPlace += placeCount;
		}

		public void ReleaseUnitPlace(int placeCount)
		{
			reservedPlace -= placeCount;
		}
	}
}
