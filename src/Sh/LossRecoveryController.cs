/*
 * Defines loss-recovery elements that list in a notification dialog, and then grant, what is
 * restored after a battle: portal spells, resources, factory spells, full unit health, or nothing.
 * LossRecoveryController gates a rewarded video that leads to recovery, requiring a server flag, a
 * battle check and ad availability. Perform consumes the server flag and shows the ad; when the
 * video opens the scene reloads with the ads reason. The element Apply methods shown, apart from
 * the empty one, return without effect when Game.IsNotOurNormalLocation is true.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Ad;
using Sh.ServerInteraction;
using Sh.UnityUI;
using Sh.Units;
using Sh.Utils.Log;

namespace Sh {
	public class EmptyLossRecoveryElement : ILossRecoveryElement {
		public void ShowInDialog(ILossRecoveryNotificationView dialog) { }

		public void Apply() {
			Logger.Warning("EmptyLossRecoveryElement.Apply");
		}
	}

	public class PortalSpellRecoveryElement : ILossRecoveryElement {
		readonly IList<RecoveredSpell> _spells;

		public PortalSpellRecoveryElement(IList<RecoveredSpell> spells) {
			_spells = spells;
		}

		public void ShowInDialog(ILossRecoveryNotificationView dialog) {
			foreach (var recoveredSpell in _spells) {
				var spell = DataHelper.Portal.GetSpell(recoveredSpell.Id);
				// Spells missing from portal data are only skipped in the dialog; Apply still adds
				// them by id.
				if (spell == null) {
					continue;
				}

				dialog.AddSpell(spell.Icon, recoveredSpell.Count);
			}
		}

		public void Apply() {
			if (Game.IsNotOurNormalLocation()) {
				return;
			}

			var portal = Main.Instance.Session.TravelMap.Portal;
			if (portal == null) {
				Logger.Error("PortalSpellRecoveryElement.Apply: portal == null");
				return;
			}

			foreach (var recoveredSpell in _spells) {
				portal.AddPortalSpell(recoveredSpell.Id, recoveredSpell.Count);
			}
		}
	}

	public class ResourcesRecoveryElement : ILossRecoveryElement {
		readonly ResourcesCollection _resources;

		public ResourcesRecoveryElement(ResourcesCollection resources) {
			_resources = resources;
		}

		public void ShowInDialog(ILossRecoveryNotificationView dialog) {
			foreach (var kvp in _resources) {
				dialog.AddResource(kvp.Key, kvp.Value);
			}
		}

		public void Apply() {
			if (Game.IsNotOurNormalLocation()) {
				return;
			}

			var ourResources = Game.Instance.Location.OurResources;
			ourResources.DeltaResources(_resources);
		}
	}

	public class SpellsRecoveryElement : ILossRecoveryElement {
		readonly IList<RecoveredSpell> _spells;

		public SpellsRecoveryElement(IList<RecoveredSpell> spells) {
			_spells = spells;
		}

		public void ShowInDialog(ILossRecoveryNotificationView dialog) {
			foreach (var recoveredSpell in _spells) {
				var spell = DataHelper.Spells.GetSpell(recoveredSpell.Id);
				if (spell == null) {
					continue;
				}

				dialog.AddSpell(spell.Icon, recoveredSpell.Count);
			}
		}

		public void Apply() {
			if (Game.IsNotOurNormalLocation()) {
				return;
			}

			var room = Game.Instance.Location.Rooms.GetRoomByType(Settings.Room.Types.Type.SPELL_FACTORY);
			if (room == null) {
				Logger.Error("SpellsRecoveryElement.Apply: room == null");
				return;
			}

			var spellFactory = room.GetSpellFactory();
			if (spellFactory == null) {
				Logger.Error("SpellsRecoveryElement.Apply: spellFactory == null");
				return;
			}

			foreach (var recoveredSpell in _spells) {
				var count = recoveredSpell.Count;
				// Free factory slots are filled one spell at a time and the rest go through the
				// reward path, e.g. count 5 with 2 free slots gives 2 slotted and 3 via
				// AddSpellFromReward.
				while (spellFactory.HasFreeSlots() && count > 0) {
					spellFactory.AddSpellToFreeSlot(recoveredSpell.Id);
					count--;
				}

				if (count > 0) {
					spellFactory.AddSpellFromReward(recoveredSpell.Id, count);
				}
			}
		}
	}

	public class UnitsHealthRecoveryElement : ILossRecoveryElement {
		readonly IList<Unit> _units;

		public UnitsHealthRecoveryElement(IList<Unit> units) {
			_units = units;
		}

		public void ShowInDialog(ILossRecoveryNotificationView dialog) { }

		public void Apply() {
			if (Game.IsNotOurNormalLocation()) {
				return;
			}

			foreach (var unit in _units) {
				var stats = unit.GetStats();
				// Adds the unit's full health with modifiers to its current health.
				stats.DeltaCurrent(Settings.UnitStat.HEALTH, stats.GetBaseWithModifiers(Settings.UnitStat.HEALTH), true);
			}
		}
	}

	public class LossRecoveryController : ILossRecoveryController {
		/// <summary>
		/// Server permission: set by SetAvailableByServer, cleared on location load and when
		/// Perform starts an ad.
		/// </summary>
		bool _isAvailableByServer;
		/// <summary>
		/// True from Perform until the video opens or loading fails.
		/// </summary>
		bool _isAdsStarted;
		bool _waitingForReward;

		public event Action OnPerformFailed;

		public LossRecoveryController() {
			// Subscriptions on shared singletons are made here, so Dispose must be called to
			// remove them.
			Main.Instance.SceneController.OnGameInitComplete += OnLocationLoaded;
			AdIronSourceVideoManager.Instance.OnRewardVideoOpened += OnRewardVideoOpened;
		}

		public void Dispose() {
			Main.Instance.SceneController.OnGameInitComplete -= OnLocationLoaded;
			AdIronSourceVideoManager.Instance.OnRewardVideoOpened -= OnRewardVideoOpened;
		}

		void OnLocationLoaded() {
			_isAvailableByServer = false;
			_isAdsStarted = false;
		}

		void OnLoadAdFailed() {
			// A failure after Perform restores the server permission so the failed attempt does
			// not use it up.
			if (_isAdsStarted) {
				_isAvailableByServer = true;
			}

			_isAdsStarted = false;
			_waitingForReward = false;

			if (OnPerformFailed != null) {
				OnPerformFailed();
			}
		}

		static bool IsAvailableByBattle(Battle.BattleData data, [CanBeNull] BattleResult result) {
			return data.IsRewardedVideoAvailable(result);
		}

		public void SetAvailableByServer() {
			_isAvailableByServer = true;
		}

		public bool ShouldReloadAfterUnpause() {
			return _isAdsStarted;
		}

		public bool IsWaitingForReward() {
			return _waitingForReward;
		}

		public void SetWaitingForRewardComplete() {
			_waitingForReward = false;
		}

		public bool IsAvailable(Battle.BattleData battleData, BattleResult result) {
			if (battleData == null) {
				Logger.Error("LossRecoveryController.IsAvailable: battleData == null");
				return false;
			}

			if (!_isAvailableByServer) {
				return false;
			}

			if (!IsAvailableByBattle(battleData, result)) {
				return false;
			}

			return AdIronSourceVideoManager.Instance.IsAvailable();
		}

		public void Perform(Battle.BattleData battleData, BattleResult result) {
			if (!IsAvailable(battleData, result)) {
				Logger.Error("LossRecoveryController.Perform: IsAvailable == false");
				// Here _isAdsStarted is normally still false, so the failure path raises
				// OnPerformFailed without restoring the server flag.
				OnLoadAdFailed();
				return;
			}

			_isAvailableByServer = false;
			_isAdsStarted = true;

			if (AdIronSourceVideoManager.Instance.IsAvailable()) {
				_waitingForReward = true;
				AdIronSourceVideoManager.Instance.Show(DataHelper.LossRecovery.GetIronSourcePlacementId());
			}
		}

		void OnRewardVideoOpened() {
			// Reacts only to videos this controller started; it restores the server flag and
			// reloads the scene instead of waiting for a reward callback.
			if (!_isAdsStarted) {
				return;
			}

			_isAdsStarted = false;
			_isAvailableByServer = true;
			Main.Instance.SceneController.Reload(ReloadReason.ReturnFromBattleByAds);
		}
	}
}
