/*
 * Tracks timed wishes for units and settles them as game time passes. AddWishes stores entries
 * without duplicates. Each UpdateGameTime while online first settles failed wishes: it sends the
 * failure, applies fines in the own normal location and removes the entry. It then announces
 * wishes that became active through WishAdded and marks them as used so they are announced once. A
 * unit is excluded from both steps between PrepareDeportation and CompleteDeportation. WishSuccess
 * settles a wish early with rewards.
 */
namespace Sh {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using ServerInteraction;
	using Settings;
	using Utils.Log;

	public class WishesManager : ITimeDependentBehaviour
	{
		public event Action<WishEntry> WishAdded;
		public event Action<int> UnitDeparted;

		public TimeDependentType GetTimeDependentType() {
			return TimeDependentType.SessionBehaviour;
		}

		public int GetTimeDependentId() {
			return TimeDependentId.WishesManager;
		}

		/// <summary>
		/// Every known wish. _usedWishEntriesList holds the subset that has already been announced
		/// through WishAdded.
		/// </summary>
		private readonly List<WishEntry> _allWishEntriesList = new List<WishEntry>();
		private readonly List<WishEntry> _usedWishEntriesList = new List<WishEntry>();

		/// <summary>
		/// Units whose departure has started but not yet finished. Their wishes are neither failed
		/// nor announced while they wait.
		/// </summary>
		private readonly HashSet<int> _waitingForResponseDepartedUnits = new HashSet<int>();

		public void AddWishes(IList<WishEntry> newWishes) {
			for (int i = 0; i < newWishes.Count; i++) {
				WishEntry wish = newWishes[i];
				// An entry counts as a duplicate when the unit, wish, start time and duration all
				// match. Duplicates are dropped, so a repeated delivery of the same wishes adds
				// nothing.
				if (_allWishEntriesList.Any(w => w.UnitId == wish.UnitId &&
				                                 w.WishId == wish.WishId &&
				                                 w.StartTime == wish.StartTime &&
				                                 w.Duration == wish.Duration)) {
					continue;
				}

				_allWishEntriesList.Add(wish);
			}
		}

		public void PrepareDeportation(int unitId) {
			_waitingForResponseDepartedUnits.Add(unitId);
			if (UnitDeparted != null) {
				UnitDeparted(unitId);
			}
		}

		/// <summary>
		/// Drops every wish of the unit from both lists, then lets the unit be processed again.
		/// </summary>
		public void CompleteDeportation(int unitId) {
			_allWishEntriesList.RemoveAll((wish) => { return wish.UnitId == unitId; });
			_usedWishEntriesList.RemoveAll((wish) => { return wish.UnitId == unitId; });
			_waitingForResponseDepartedUnits.Remove(unitId);
		}

		private void RemoveWishEntry(WishEntry wishEntry) {
			_allWishEntriesList.Remove(wishEntry);
			_usedWishEntriesList.Remove(wishEntry);
		}
		
		/// <summary>
		/// Clears all stored state. Subscribers to the two events stay attached.
		/// </summary>
		public void Dispose() {
			_allWishEntriesList.Clear();
			_usedWishEntriesList.Clear();
			_waitingForResponseDepartedUnits.Clear();
		}

		/// <summary>
		/// Active covers the half-open range from start to start plus duration. With start 100 and
		/// duration 50, the wish is active at 100 through 149 and counts as failed from 150.
		/// </summary>
		private static bool IsWishEntryActive(WishEntry wishEntry) {
			return GameTime.ServerTime >= wishEntry.StartTime && 
			       GameTime.ServerTime < wishEntry.StartTime + wishEntry.Duration;
		}

		private bool IsWishEntryFail(WishEntry wishEntry) {
			return GameTime.ServerTime >= wishEntry.StartTime + wishEntry.Duration;
		}

		public List<WishEntry> GetActiveWishes() {
			return _allWishEntriesList.Where(IsWishEntryActive).ToList();
		}

		/// <summary>
		/// A shared empty result returned when nothing matches, so no list is allocated each tick.
		/// Callers only read it and must not add to it.
		/// </summary>
		private readonly List<WishEntry> _emptyWishesList = new List<WishEntry>();
		private List<WishEntry> GetFailedWishes() {
			List<WishEntry> failedWishes = null;
			for (int i = 0; i < _allWishEntriesList.Count; i++) {
				WishEntry wish = _allWishEntriesList[i];
				if (IsWishEntryFail(wish)) {
					if (_waitingForResponseDepartedUnits.Contains(wish.UnitId)) {
						continue;
					}

					if (failedWishes == null) {
						failedWishes = new List<WishEntry>();
					}

					failedWishes.Add(wish);
				}
			}
			return failedWishes ?? _emptyWishesList;
		}

		/// <summary>
		/// A wish is new when its unit is not departing, it has not been announced yet, and it is
		/// active right now.
		/// </summary>
		private List<WishEntry> GetNewWishes() {
			List<WishEntry> newWishes = null;

			for (int i = 0; i < _allWishEntriesList.Count; i++) {
				WishEntry wish = _allWishEntriesList[i];
				if (_waitingForResponseDepartedUnits.Contains(wish.UnitId)) {
					continue;
				}

				if (_usedWishEntriesList.Contains(wish)) {
					continue;
				}

				if (!IsWishEntryActive(wish)) {
					continue;
				}

				if (newWishes == null) {
					newWishes = new List<WishEntry>();
				}

				newWishes.Add(wish);
			}

			return newWishes ?? _emptyWishesList;
		}

		public void WishSuccess(WishEntry wishEntry) {
			Logger.LogFormat("Success wish (WishesManager): (currentTime: {4}, wishId={0}, unitId={1}, startTime={2}, duration={3}, endTime={5})",
				wishEntry.WishId,
				wishEntry.UnitId,
				wishEntry.StartTime,
				wishEntry.Duration,
				GameTime.ServerTime,
				wishEntry.StartTime + wishEntry.Duration);
			// The success is sent to the server in every location. Rewards are given only in the
			// own normal location, and the entry is then removed from both lists.
			WishCommands.SendSuccess(wishEntry.UnitId);
			if (Game.IsOurNormalLocation()) {
				RewardsManager.GiveWithoutCheck(wishEntry.RewardsList);
			}
			RemoveWishEntry(wishEntry);
		}

		public void UpdateGameTime() {
			// While offline nothing is settled. Wishes that expire during that time are failed on
			// the first online tick.
			if (!ServerConnector.Instance.IsOnline()) {
				return;
			}
			// Failures are settled first, so expired entries leave the lists before the scan for
			// new wishes.
			ProcessFailedWishes();
			ProcessNewWishes();
		}

		private void ProcessFailedWishes() {
			IList<WishEntry> failedWishes = GetFailedWishes();
			for (int i = 0; i < failedWishes.Count; i++) {
				WishEntry wish = failedWishes[i];
				Logger.LogFormat("Failed wish (WishesManager): (currentTime: {4}, wishId={0}, unitId={1}, startTime={2}, duration={3}, endTime={5})",
					wish.WishId,
					wish.UnitId,
					wish.StartTime,
					wish.Duration,
					GameTime.ServerTime,
					wish.StartTime + wish.Duration);
				WishCommands.SendFail(wish.UnitId, wish.StartTime);
				if (Game.IsOurNormalLocation()) {
					RewardsManager.GiveWithoutCheck(wish.FinesList);
				}
				RemoveWishEntry(wish);
			}
		}

		private void ProcessNewWishes() {
			List<WishEntry> newWishes = GetNewWishes();
			for (int i = 0; i < newWishes.Count; i++) {
				WishEntry wish = newWishes[i];

				if (_waitingForResponseDepartedUnits.Contains(wish.UnitId)) {
					continue;
				}

				// Marking the wish as used before raising the event keeps it from being announced
				// again on later ticks.
				_usedWishEntriesList.Add(wish);
				if (WishAdded != null) {
					WishAdded(wish);
				}
			}
		}
	}
}
