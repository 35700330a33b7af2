using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// Zone builder for a festival's travel zone. A festival zone has no requirements of its own:
	/// it is never locked, and it is disabled while no festival zone is active.
	/// </summary>
	public class FestivalZoneViewBuilder : IZoneViewBuilder
	{
		public string TitleLid { get { return "LID.TravelMap.FestivalZone.Title"; } }

		public TitleType LockedTitleType { get { return TitleType.Tape; } }

		public bool IsLocked() { return false; }

		public LockType LockedElementType { get { return LockType.Lock; } }

		public bool IsDisabled()
		{
			return !Main.Instance.Session.TravelMap.FestivalZones.HasActive();
		}

		public void BuildDescriptions(Transform descContainer, UnityUI.Screens.BattleMap.TravelZoneDescription descPrefab)
		{
		}

		public void SetObjectNames(GameObject mainObject, GameObject buttonObject)
		{
			mainObject.name = "FestivalZone";
			buttonObject.name = "ZoneButton";
		}

		public string GetUnlockAnimationDisplayedKey()
		{
			return "FestivalZoneView.UnlockAnimationDisplayedKey";
		}

		public bool IsFakeSpaceEnabled() { return false; }
	}

	/// <summary>
	/// Zone builder for the coop (dungeon) zone: locked below the throne grade coop needs,
	/// disabled while coop is switched off or battles are stopped for maintenance.
	/// </summary>
	public class CoopZoneViewBuilder : IZoneViewBuilder
	{
		public string TitleLid { get { return "LID.TravelMap.Coop.Title"; } }

		public TitleType LockedTitleType { get { return TitleType.Tape; } }

		public bool IsLocked()
		{
			return !DataHelper.Coop.IsAvailableForThroneRoomGrade(Main.Instance.Session.Owner.ThroneRoomGrade);
		}

		public LockType LockedElementType { get { return LockType.Lock; } }

		public bool IsDisabled()
		{
			return Main.Instance.Session.Coop.IsDisabled();
		}

		public void BuildDescriptions(Transform descContainer, UnityUI.Screens.BattleMap.TravelZoneDescription descPrefab)
		{
		}

		public void SetObjectNames(GameObject mainObject, GameObject buttonObject)
		{
			mainObject.name = "CoopZone";
			buttonObject.name = "ZoneButton";
		}

		public string GetUnlockAnimationDisplayedKey()
		{
			return "CoopZoneView.UnlockAnimationDisplayedKey";
		}

		public bool IsFakeSpaceEnabled() { return false; }
	}

	/// <summary>
	/// Zone builder for the crusade zone: locked below the crusade's minimum throne grade,
	/// disabled while the server has crusades switched off.
	/// </summary>
	public class CrusadeZoneViewBuilder : IZoneViewBuilder
	{
		public string TitleLid { get { return "LID.TravelMap.Crusade.Title"; } }

		public TitleType LockedTitleType { get { return TitleType.Tape; } }

		public bool IsLocked()
		{
			return Main.Instance.Session.CrusadeManager.IsRestrictedByThroneRoom();
		}

		public LockType LockedElementType { get { return LockType.Lock; } }

		public bool IsDisabled()
		{
			return !Main.Instance.Session.CrusadeManager.IsEnabled;
		}

		public void BuildDescriptions(Transform descContainer, UnityUI.Screens.BattleMap.TravelZoneDescription descPrefab)
		{
		}

		public void SetObjectNames(GameObject mainObject, GameObject buttonObject)
		{
			mainObject.name = "CrusadeZone";
			buttonObject.name = "ZoneButton";
		}

		public string GetUnlockAnimationDisplayedKey()
		{
			return "CrusadeZoneView.UnlockAnimationDisplayedKey";
		}

		public bool IsFakeSpaceEnabled() { return false; }
	}
}
