/*
 * Owns the hero of one location: its data, its on-map view and the manipulator used to change it,
 * held together as one optional CurrentHero. Load applies server state and replaces any existing
 * hero. When auto-creation is enabled and no hero exists, finishing a throne room whose hero
 * restrictions pass creates an initial hero instead, and every creation raises OnHeroChanged. The
 * manager also exposes relic storage, resources, owner and throne room to the hero dialog, and
 * only OurNormal locations get a manipulator that applies changes.
 */
using System;
using JetBrains.Annotations;
using Sh.Clans;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Rooms;
using Sh.Settings;
using static Sh.Settings.Room;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Sh.Heroes
{
    public class LocationHeroManager : ILocationHeroManager
    {
        private readonly BaseLocation _location;

        /// <summary>
        /// Null when the location has no hero; Data, View and Manipulator are set together in
        /// CreateHeroWithData.
        /// </summary>
        private CurrentHero? _hero;
        private readonly HeroesItemStorage _storage;

        /// <summary>
        /// Set by each Load; while it is false, finishing a throne room does not create a hero.
        /// </summary>
        private bool _shouldAutoCreateHero;

        public LocationHeroManager(BaseLocation location)
        {
            OnHeroChanged = new LockableVoidEvent();
            
            _location = location;
            _location.Rooms.OnRoomConstructionComplete += OnRoomConstructionComplete;
            
            // The card dissolver receives this manager and the location, so the storage can reach
            // both after construction.
            _storage = new HeroesItemStorage(new DefaultHeroRelicCardsDissolver(this, _location));
        }

        public LockableVoidEvent OnHeroChanged { get; private set; }

        private void OnRoomConstructionComplete(RoomBase room)
        {
            // Gates in order: auto-creation must be enabled, no hero may exist yet, the completed
            // room must be the throne, and then the configured hero restrictions must pass.
            if (!_shouldAutoCreateHero)
            {
                return;
            }
            
            if (_hero.HasValue || room.Room.Type != Sh.Settings.Room.Types.Type.THRONE)
            {
                return;
            }

            var restrictionSettings = DataHelper.Heroes.GetHeroSettings().RestrictionsList;
            var restrictions = new RestrictionsCollection(restrictionSettings);
            if (!restrictions.Check(RestrictionContext.Simple))
            {
                return;
            }

            CreateHeroWithData(HeroData.CreateInitialHero());
        }

        private void CreateHeroWithData(HeroData heroData)
        {
            // The previous hero's view is disposed and its data dropped before the new one is
            // built, so a replaced hero leaves no view behind.
            DestroyHero(true);
            
            // View
            var heroView = new GameObject("LocationHero");
            HeroObjectOnLocation heroObject = heroView.AddComponent<HeroObjectOnLocation>();
            heroObject.Init(_location.Selectables, OnHeroClick);

            // Manipulator
            var heroManipulator = IsOurNormalLocation() ? new HeroManipulator(heroData, GetResources(), _storage) : InvalidHeroManipulator.Instance;
            
            _hero = new CurrentHero
            {
                Data = heroData,
                View = heroObject,
                Manipulator = heroManipulator
            };

            // The new view is placed in the throne room and set wandering, the same reset
            // SetEditorState applies when leaving the editor.
            heroObject.PlaceToRoom(_location.Rooms.GetThroneRoom());
            heroObject.SetWandering();

            OnHeroChanged.Call();
        }

        public void Load([CanBeNull] ServerInteraction.HeroState state, bool shouldAutoCreateHero)
        {
            _shouldAutoCreateHero = shouldAutoCreateHero;

            // Storage is loaded even when state is null or has no hero, and the old hero is always
            // removed, so a state without a hero leaves the location without one.
            _storage.Load(state);
            DestroyHero(true);
            
            if (state != null && state.HasHero)
            {
                CreateHeroWithData(HeroData.CreateFromServerData(state.Hero));
            }
        }

        public void Dispose()
        {
            _location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;
            
            // Passing false disposes only the view and keeps _hero, so GetHero and
            // GetHeroManipulator still return the old data after disposal.
            DestroyHero(false);
        }

        private void DestroyHero(bool destroyDataAsWell)
        {
            if (!_hero.HasValue)
            {
                return;
            }
            
            if (_hero.Value.View != null)
            {
                _hero.Value.View.Dispose();
            }

            if (destroyDataAsWell)
            {
                _hero = null;
            }
        }

        public IHeroData GetHero()
        {
            return _hero.HasValue ? _hero.Value.Data : null;
        }

        public bool HasHero()
        {
            return _hero.HasValue;
        }

        public IHeroesStorage GetStorage()
        {
            return _storage;
        }

        public void OpenHeroDialog()
        {
            Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.Dialogs.Heroes.HeroMainDialog.HeroDialog>().Init(new LocationHeroDialogController(this));
        }

        private void OnHeroClick()
        {
            OpenHeroDialog();
        }

        public IHeroManipulator GetHeroManipulator()
        {
            return _hero.HasValue ? _hero.Value.Manipulator : null;
        }

        public bool IsOurNormalLocation()
        {
            return _location.Type == LocationType.OurNormal;
        }

        public bool IsMutable()
        {
            return IsOurNormalLocation();
        }

        public ILocationResourcesContext GetResources()
        {
            return LocationResourcesContext.Instance;
        }

        public void AddResourceListener(LocationResourcesCollection.ResourceChangedDelegate onResourceChanged)
        {
            // Listeners are attached to the owner's resource collection; callers remove them with
            // the same delegate through RemoveResourceListener.
            _location.LocationOwnerResources.OnResourceChanged += onResourceChanged;
        }

        public void RemoveResourceListener(LocationResourcesCollection.ResourceChangedDelegate onResourceChanged)
        {
            _location.LocationOwnerResources.OnResourceChanged -= onResourceChanged;
        }

        public void SetEditorState(bool enabled)
        {
            if (!_hero.HasValue)
            {
                return;
            }

            HeroObjectOnLocation heroObject = _hero.Value.View;

            // Entering the editor halts the hero; leaving it puts the hero back into the throne
            // room and restarts wandering.
            if (enabled)
            {
                heroObject.StopMovement();
            }
            else
            {
                heroObject.PlaceToRoom(_location.Rooms.GetThroneRoom());
                heroObject.SetWandering();
            }
        }

        public string GetOwnerName()
        {
            return _location.Owner.Name;
        }

        public IClanData GetOwnerClan()
        {
            // Other players' locations use the clan data that came with the location load; for the
            // player's own location the session's clan manager is asked, which gives null when the
            // player is outside a clan.
            if (!IsOurNormalLocation())
            {
                return _location.Owner.ClanDataFromLocationLoad;
            }

            return Main.Instance.Session.ClanManager.IsPlayerInClan() ? Main.Instance.Session.ClanManager.GetPlayerClan() : null;
        }

        public RoomBase GetThroneRoom()
        {
            return _location.Rooms.GetThroneRoom();
        }

        private struct CurrentHero
        {
            public IHeroData Data;
            public HeroObjectOnLocation View;
            public IHeroManipulator Manipulator;
        }
    }
}
