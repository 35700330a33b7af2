/*
 * Controller for a hero inside a game location. It passes each request to the LocationHeroManager:
 * hero data, manipulator, storage card counts, resources and their listeners, and can-upgrade
 * listeners. Mutability comes from the manager, friendliness equals the manager's
 * IsOurNormalLocation check, and the controller returns itself as its own mutable part.
 */
using System;
using Sh.Heroes;
using Sh.Heroes.SkillTree;
using Sh.Rooms;
using Sh.Settings;
using Sh.Utils;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog {
  public class LocationHeroDialogController : IHeroDialogController, IHeroDialogMutableController {
    private readonly LocationHeroManager _manager;
    private readonly IHeroDialogOwnerViewModel _owner;

    public event Action<int> NavigateToItem;

    public LocationHeroDialogController( LocationHeroManager manager ) {
      _manager = manager;
      // The owner view model is fixed at construction: the empty one for our normal location,
      // otherwise one built from the owner's name and clan.
      _owner = _manager.IsOurNormalLocation() ? EmptyHeroDialogOwnerViewModel.Instance : DefaultHeroDialogOwnerViewModel.Create(manager.GetOwnerName(), manager.GetOwnerClan());
    }

    public IHeroData GetHero() {
      return _manager.GetHero();
    }

    public IHeroManipulator GetManipulator() {
      return _manager.GetHeroManipulator();
    }

    public void AddResourceListener( LocationResourcesCollection.ResourceChangedDelegate onResourceChanged ) {
      _manager.AddResourceListener(onResourceChanged);
    }

    public void RemoveResourceListener( LocationResourcesCollection.ResourceChangedDelegate onResourceChanged ) {
      _manager.RemoveResourceListener(onResourceChanged);
    }

    public IDisposableListener CreateCanUpgradeListener( Action callback ) {
      // Each call builds a new listener tied to the manager and the callback, and the caller holds
      // the returned listener.
      return HeroConstellationCanUpgradeListener.CreateForAllItems(_manager, callback);
    }

    public IDisposableListener CreateCanUpgradeListenerForConstellation( IHeroConstellation constellation, Action callback ) {
      return HeroConstellationCanUpgradeListener.CreateForConstellation(_manager, constellation, callback);
    }

    public IDisposableListener CreateCanUpgradeListenerForItem( IHeroConstellationItem constellationItem, Action callback ) {
      return HeroConstellationCanUpgradeListener.CreateForItem(_manager, constellationItem, callback);
    }

    public bool HasEnoughResources( ResourcesCollection price ) {
      // The price is checked against the manager's location resources.
      return _manager.GetResources().HasEnoughResources(price);
    }

    public IHeroDialogMutableController GetMutablePart() {
      return this;
    }

    public IHeroDialogOwnerViewModel GetOwner() {
      return _owner;
    }

    public RoomBase GetRoomToCenterBackground() {
      return _manager.GetThroneRoom();
    }

    public void ShowNavigationToItem(int itemId) {
      if (NavigateToItem != null) {
        NavigateToItem(itemId);
      }
    }

    public int GetRelicCardCount( int relicId ) {
      return _manager.GetStorage().GetRelicCardCount(relicId);
    }

    public int GetResourcesCount( ResourceType resourceType ) {
      return _manager.GetResources().GetResource(resourceType);
    }

    public bool IsMutable() {
      return _manager.IsMutable();
    }
    
    public bool IsFriendly() {
      // Uses the same check that picked the owner view model in the constructor.
      return _manager.IsOurNormalLocation();
    }
  }
}
