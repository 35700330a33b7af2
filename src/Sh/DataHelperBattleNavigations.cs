/*
 * Holds battle navigation entries, each tied to a zone, and schedules a sub-tutorial that guides
 * the player to an available battle. Loading the data also gathers the excluded point ids of all
 * entries into one shared list. That list is passed both to the travel-point search and to each
 * built tutorial step.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Tutorial;

namespace Sh
{
	public class DataHelperBattleNavigations : IDataHelperElement
	{
		private readonly IMessagesCollection<BattleNavigation> _data;
		private readonly List<int> _exceptionsPointId = new List<int>();
		

		public DataHelperBattleNavigations()
		{
			_data = MessagesReaderFactory.CreateForRepeated(BattleNavigation.DefaultInstance, 786u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader) 
		{
			_data.SetDataReader(reader);
			// The list is emptied before refilling so that a reload does not keep ids from earlier
			// data.
			_exceptionsPointId.Clear();
			var allNavigation = _data.GetCollection(); 
			for(int i = 0; i < allNavigation.Count; i++)
			{
				_exceptionsPointId.AddRange(allNavigation[i].Navigation.ExceptionsPointIdList);
			}
		}

		public void Clear() { _data.Clear(); }

		public void TryStartNavigation()
		{
			// Does nothing while tutorial scheduling is in progress.
			if (ScheduledTutorialEntity.IsSchedulingNow())
			{
				return;
			}

			var allNavigation = _data.GetCollection();
			for (int i = 0; i < allNavigation.Count; i++)
			{
				var curNavigation = allNavigation[i];
				TravelZone travelZone;
				TravelPoint travelPoint;
				Main.Instance.Session.TravelMap.GetAvailableTravelPoint(out travelZone, out travelPoint, 
					curNavigation.Navigation.IncludeInvasions,
					curNavigation.Navigation.BattleTypesList,
					_exceptionsPointId);

				// An entry schedules a step only when the found available point lies in that
				// entry's zone. When no zone is found, the entry is skipped. Several matching
				// entries can each schedule their own step.
				if (travelZone == null || travelZone.ZoneId != curNavigation.ZoneId)
				{
					continue;
				}

				var subTutorial = TutorialStepBuilder
					.Create()
					.AddActionGoToAvailableBattle(curNavigation.Navigation.BattleTypesList,
						curNavigation.Navigation.ArrowScale,
						curNavigation.Navigation.IncludeInvasions,
						curNavigation.Navigation.ShowArrowSeconds,
						_exceptionsPointId)
					.Build();
				Main.Instance.Session.Tutorial.ScheduleSubtutorial(subTutorial);
			}
		}
	}
}
