/*
 * Read-only controller for viewing a hero that cannot be changed here. It hands back the given
 * hero, friendly flag and owner view model, while each action returns an invalid manipulator,
 * empty listeners, false or zero, and the resource listener methods do nothing. It also implements
 * the mutable interface, so GetMutablePart can log an error and return itself instead of null.
 */
using System;
using Sh.Heroes;
using Sh.Heroes.SkillTree;
using Sh.Rooms;
using Sh.Settings;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog {
  public class ImmutableHeroDialogController : IHeroDialogController, IHeroDialogMutableController {
    
    private readonly IHeroData _hero;
    private readonly bool _isFriendly;
    private readonly IHeroDialogOwnerViewModel _owner;

    public event Action<int> NavigateToItem;

    public ImmutableHeroDialogController( IHeroData hero, bool isFriendly, IHeroDialogOwnerViewModel ownerViewModel )
    {
      _hero = hero;
      _isFriendly = isFriendly;
      _owner = ownerViewModel;
    }
    
    public IHeroData GetHero() {
      return _hero;
    }

    public bool IsMutable() {
      return false;
    }

    public bool IsFriendly() {
      return _isFriendly;
    }
    
    
    public IHeroManipulator GetManipulator() {
      // Slot changes requested through this manipulator go to the shared invalid instance, not to
      // the viewed hero.
      return InvalidHeroManipulator.Instance;
    }

    public IDisposableListener CreateCanUpgradeListener( Action callback ) {
      return HeroConstellationCanUpgradeListener.CreateEmpty();
    }

    public IDisposableListener CreateCanUpgradeListenerForConstellation( IHeroConstellation constellation, Action callback ) {
      return HeroConstellationCanUpgradeListener.CreateEmpty();
    }

    public IDisposableListener CreateCanUpgradeListenerForItem( IHeroConstellationItem constellationItem, Action callback ) {
      return HeroConstellationCanUpgradeListener.CreateEmpty();
    }

    public bool HasEnoughResources( ResourcesCollection upgradePrice ) {
      // Always false, so every price check in this view fails.
      return false;
    }

    public IHeroDialogMutableController GetMutablePart() {
      Log.Logger.Error("ImmutableHeroDialogController.GetRelicCardCount should not be called");
      return this;
    }
    
    public IHeroDialogOwnerViewModel GetOwner() {
      return _owner;
    }

    public RoomBase GetRoomToCenterBackground() {
      // Uses the throne room of the game's current location when a location exists; with no
      // location the result is null.
      if (Game.LocationExists()) {
        return Game.Instance.Location.Rooms.GetThroneRoom();
      }

      return null;
    }

    public void ShowNavigationToItem(int itemId) {
      // The event is raised only when something has subscribed; with no handlers the call is
      // ignored.
      if (NavigateToItem != null) {
        NavigateToItem(itemId);
      }
    }
    
    public int GetRelicCardCount( int cardsCountId ) {
      return 0;
    }

    public int GetResourcesCount(ResourceType resourceType) {
      return 0;
    }

    public void AddResourceListener( LocationResourcesCollection.ResourceChangedDelegate onResourceChanged ) {}

    public void RemoveResourceListener( LocationResourcesCollection.ResourceChangedDelegate onResourceChanged ) {}
  }
}
