/*
 * Supports battle map zone views. LockType is None or Lock, and the builder gives titles, lock and
 * disable state, descriptions, object names, an unlock animation key and a fake space flag.
 */
using UnityEngine;
using Sh.UnityUI.Screens.BattleMap;

namespace Sh.UnityUI
{
	public enum LockType
	{
		None,
		Lock
	}

	public interface IZoneViewBuilder
	{
		string TitleLid { get; }
		TitleType LockedTitleType { get; }
		bool IsLocked();
		LockType LockedElementType { get; }
		bool IsDisabled();
		void BuildDescriptions(Transform descContainer, TravelZoneDescription descPrefab);
		void SetObjectNames(GameObject mainObject, GameObject buttonObject);
		string GetUnlockAnimationDisplayedKey();
		bool IsFakeSpaceEnabled();
	}
}
