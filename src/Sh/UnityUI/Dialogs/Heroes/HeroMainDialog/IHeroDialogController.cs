/*
 * Contracts behind the hero dialog. The controller gives the hero, its manipulator, a mutable
 * part, the owner view model and a room to center the background on, says whether the hero is
 * mutable or friendly, and pairs ShowNavigationToItem with an int-carrying NavigateToItem event.
 * The mutable part reads relic card and resource counts, adds and removes resource listeners,
 * creates disposable can-upgrade listeners for the hero, a constellation or an item, and checks a
 * price against resources. The owner model gives a name, clan name and emblem with show flags.
 */
using System;
using Sh.Heroes;
using Sh.Heroes.SkillTree;
using Sh.Rooms;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.Utils;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog
{
	public interface IHeroDialogController
	{
		event Action<int> NavigateToItem;

		IHeroData GetHero();
		bool IsMutable();
		bool IsFriendly();
		IHeroManipulator GetManipulator();
		IHeroDialogMutableController GetMutablePart();
		IHeroDialogOwnerViewModel GetOwner();
		RoomBase GetRoomToCenterBackground();

		void ShowNavigationToItem(int itemId);
	}

	public interface IHeroDialogMutableController
	{
		int GetRelicCardCount(int cardsCountId);
		int GetResourcesCount(Settings.ResourceType resourceType);
		void AddResourceListener(LocationResourcesCollection.ResourceChangedDelegate onResourceChanged);
		void RemoveResourceListener(LocationResourcesCollection.ResourceChangedDelegate onResourceChanged);
		
		IDisposableListener CreateCanUpgradeListener(Action callback);
		IDisposableListener CreateCanUpgradeListenerForConstellation(IHeroConstellation constellation, Action callback);
		IDisposableListener CreateCanUpgradeListenerForItem(IHeroConstellationItem constellationItem, Action callback);

		bool HasEnoughResources(ResourcesCollection price);
	}

	public interface IHeroDialogOwnerViewModel
	{
		bool ShouldShow();
		string GetName();
		bool ShouldShowClan();
		string GetClanName();
		ServerInteraction.ClanInfo.Types.ClanEmblem GetClanEmblem();
	}
}
