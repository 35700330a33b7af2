/*
 * Builds disposable listeners that run a callback whenever something that can change upgrade
 * availability happens: resources, constellation items or relic cards. The scope narrows with the
 * arguments. For all items every event fires. For one constellation only its token resource counts
 * and only its items are watched. For one item, relic card events are further limited to that
 * item's id. Subscriptions are made in the constructor and must be released with Dispose.
 * CreateEmpty returns a shared listener that does nothing.
 */
using System;
using JetBrains.Annotations;
using Sh.Heroes;
using Sh.Heroes.SkillTree;
using Sh.Settings;
using Sh.Utils;
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog {
	public static class HeroConstellationCanUpgradeListener {
		public static IDisposableListener CreateForAllItems(LocationHeroManager manager, Action callback) {
			return new LocationHeroConstellationCanUpgradeListener(manager, callback, null, null);
		}

		public static IDisposableListener CreateForConstellation(LocationHeroManager manager, IHeroConstellation constellation, Action callback) {
			return new LocationHeroConstellationCanUpgradeListener(manager, callback, constellation, null);
		}

		public static IDisposableListener CreateForItem(LocationHeroManager manager, IHeroConstellationItem constellationItem, Action callback) {
			return new LocationHeroConstellationCanUpgradeListener(manager, callback, constellationItem.GetConstellation(), constellationItem.GetId());
		}

		public static IDisposableListener CreateEmpty() {
			return EmptyHeroConstellationCanUpgradeListener.Instance;
		}

		private class EmptyHeroConstellationCanUpgradeListener : IDisposableListener {
			private static IDisposableListener _instance;

			private EmptyHeroConstellationCanUpgradeListener() {}

			public static IDisposableListener Instance => _instance ?? (_instance = new EmptyHeroConstellationCanUpgradeListener());

			public void Dispose() {}
		}

		private class LocationHeroConstellationCanUpgradeListener : IDisposableListener {
			private readonly LocationHeroManager       _manager;
			/// <summary>
			/// The hero is kept so that Dispose can take the same branch the constructor took.
			/// </summary>
			private readonly IHeroData                 _hero;
			[CanBeNull]
			private readonly IHeroConstellation        _constellation;

			private Action _callback;

			private int? _relicId;
			
			/// <summary>
			/// ItemsChanged is taken from the given constellation, else from the hero's
			/// constellations, else only an error is logged. The resource and relic card
			/// subscriptions are made in every case.
			/// </summary>
			public LocationHeroConstellationCanUpgradeListener(LocationHeroManager manager, Action callback, [CanBeNull] IHeroConstellation constellation, int? relicId) {
				_relicId = relicId;
				_manager = manager;
				_constellation = constellation;
				_callback      = callback;

				_manager.AddResourceListener(OnResourcesChanged);

				_hero = manager.GetHero();
				if (_constellation != null) {
					_constellation.ItemsChanged += OnItemsChanged;
				} else if (_hero != null) {
					_hero.GetConstellations().ItemsChanged += OnItemsChanged;
				} else {
					Logger.Error("LocationHeroConstellationCanUpgradeListener.ctor no hero");
				}
				
				_manager.GetStorage().RelicCardsChanged += OnRelicCardsChanged;
			}

			private void OnRelicCardsChanged(int relicId) {
				// A null relic id accepts every relic; with id 7 set, an event for relic 9 is
				// ignored.
				if (_relicId.HasValue && _relicId.Value != relicId) return;
				CallChangedEvent();
			}
			
			private void OnItemsChanged() {
				CallChangedEvent();
			}

			private void OnResourcesChanged(ResourceType resource) {
				// Without a constellation every resource type triggers the callback.
				if (_constellation != null && _constellation.GetTokenResourceType() != resource) return;
				CallChangedEvent();
			}

			/// <summary>
			/// Unsubscribes in the same branches as the constructor. Nulling the callback makes any
			/// event arriving after Dispose a no-op through CallChangedEvent's null check.
			/// </summary>
			public void Dispose() {
				_manager.RemoveResourceListener(OnResourcesChanged);
				_manager.GetStorage().RelicCardsChanged -= OnRelicCardsChanged;
				
				if (_constellation != null) {
					_constellation.ItemsChanged -= OnItemsChanged;
				} else if (_hero != null) {
					_hero.GetConstellations().ItemsChanged -= OnItemsChanged;
				}
				
				_callback = null;
			}

			private void CallChangedEvent() {
				_callback?.Invoke();
			}
		}
	}
}
