/*
 * Builds an arrow-guided tutorial step for quests tagged with a PvE point id, leading from the map
 * button through the zone and travel point to the attack button. HasNavigation recognises the
 * tags. GetNavigation parses the id and resolves the point from settings and the zone from the
 * session's PvE map, returning null if either is missing.
 */
using System.Linq;
using Sh.Settings;
using Sh.Tutorial;
using Sh.Utils.Log;

namespace Sh.Quests
{
	public class QuestNavigationToConcretePve : IQuestNavigationElement
	{
		public override bool HasNavigation(System.Collections.Generic.IList<string> tags)
		{
			// && binds tighter than ||, so exactly two tag shapes match: win, pve, id_N or win,
			// pve, first, id_N.
			return tags.Count == 3 && tags[0] == "win" && tags[1] == "pve" && tags[2].StartsWith("id_") || tags.Count == 4 && tags[0] == "win" && tags[1] == "pve" && tags[2] == "first" && tags[3].StartsWith("id_");
		}

		public override bool HasWrongNavigation(Quest quest)
		{
			return false;
		}

		public override string GetWrongNavigationMessage()
		{
			return string.Empty;
		}

		public override TutorialStep GetNavigation(System.Collections.Generic.IList<string> tags)
		{
			// The id always comes from the last tag, so "id_42" splits into "id" and "42", giving
			// 42; int.Parse throws if that part is not numeric.
			var pveId = int.Parse(tags.Last().Split('_')[1]);
			var point = DataHelper.TravelMap.GetTravelPointById(pveId);
			if (point == null)
			{
				Logger.Error("point is null");
				return null;
			}
			
			var zoneId = Main.Instance.Session.TravelMap.PvE.GetZoneForPoint(pveId);
			var zone = DataHelper.TravelMap.GetZoneById(zoneId);
			if (zone == null)
			{
				Logger.Error("zone is null");
				return null;
			}

			var tutorialStepBuilder = TutorialStepBuilder.Create();
			tutorialStepBuilder.AddActionShowArrowOnUi("ButtonMap", ArrowOrientation.LEFT, TutorialGameStateId.TUTORIAL_GAME_STATE_BATTLE_MAP)
				.AddSubstep()
				.AddActionShowArrowOnUi(string.Format("Zone{0}Button", zone.ZoneId), ArrowOrientation.DOWN)
				.AddSubstep()
				.AddActionShowArrowOnUi(string.Format("TravelPoint{0}", point.Id), ArrowOrientation.DOWN);
			
			// When the target point is not yet available, an extra arrow goes to the last
			// available PvE or boss point in the same zone, if there is one, before the attack
			// arrow.
			if (!Main.Instance.Session.TravelMap.IsTravelPointAvailable(point, true))
			{
				var availableTravelPoint = GetAvailableTravelPoint(zone);
				if (availableTravelPoint != null)
				{
					tutorialStepBuilder.AddSubstep();
					tutorialStepBuilder.AddActionShowArrowOnUi(string.Format("TravelPoint{0}", availableTravelPoint.Id), ArrowOrientation.DOWN);
				}
			}
			
			tutorialStepBuilder.AddSubstep().AddActionShowArrowOnUi("AttackButton", ArrowOrientation.DOWN);
			
			return tutorialStepBuilder.Build();
		}

		private TravelPoint GetAvailableTravelPoint(TravelZone zone)
		{
			if (!Main.Instance.Session.TravelMap.IsZoneAvailable(zone))
			{
				return null;
			}
			// LastOrDefault picks the final matching point in list order, or null when none match.
			var availablePoint = zone.TravelPointsList.LastOrDefault(travelPoint =>
			{
				var isPvE = travelPoint.PointType == TravelPoint.Types.Type.PVE ||
				            travelPoint.PointType == TravelPoint.Types.Type.BOSS;
				return isPvE && Main.Instance.Session.TravelMap.IsTravelPointAvailable(travelPoint, true);
			});

			return availablePoint;
		}
	}
}
