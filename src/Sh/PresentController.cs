/*
 * Keeps each character's received presents and the session owner's reserved presents and
 * unviewed-present notifications in memory, and sends presents to other players. Server loads
 * replace a character's list, while runtime adds, removes and the periodic expiry sweep in
 * UpdateGameTime edit it in place, keeping it sorted newest first. Sending uses a reserved copy
 * when the owner has one, and otherwise charges resources or starts a real-money purchase. On a
 * failed send, the resource charge or the reserved copy is given back. Every change to a list
 * raises OnPresentsChanged with the character id and whether presents were added or removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using Sh.Checkers;

namespace Sh
{
	public class PresentController : IPresentsController, ITimeDependentBehaviour
	{
		/// <summary>
		/// Keyed by character id and filled lazily by GetOrCreatePresents, so a lookup for an
		/// unknown character leaves an empty list behind.
		/// </summary>
		readonly Dictionary<int, List<IPresentData>> _presentsContainer = new Dictionary<int, List<IPresentData>>();
		/// <summary>
		/// May hold several copies with the same id, which GetReservedPresentsCount counts and
		/// GetReservedPresents folds into one.
		/// </summary>
		readonly List<IPresentData> _sessionOwnerReservedPresents = new List<IPresentData>();
		readonly IEqualityComparer<IPresentData> _equalityComparer = new PresentsEqualityComparerById();
		/// <summary>
		/// Maps a present's entry id to the notification id the server sent with it, for the
		/// session owner only.
		/// </summary>
		readonly Dictionary<int, int> _sessionOwnerNotifications = new Dictionary<int, int>();

		public event PresentsChangedDelegate OnPresentsChanged;

		void DispatchChanges(int characterId, bool addedOrRemoved)
		{
			if (OnPresentsChanged != null)
			{
				OnPresentsChanged(characterId, addedOrRemoved);
			}
		}

		List<IPresentData> GetOrCreatePresents(int characterId)
		{
			List<IPresentData> characterPresents;
			if (!_presentsContainer.TryGetValue(characterId, out characterPresents))
			{
				characterPresents = new List<IPresentData>();
				_presentsContainer[characterId] = characterPresents;
			}
			return characterPresents;
		}

		/// <summary>
		/// Replaces the whole list rather than merging, drops presents that are already expired,
		/// sorts, and then signals an addition.
		/// </summary>
		public void SetReceivedPresents(int characterId, IEnumerable<IPresentData> presents)
		{
			var characterPresents = GetOrCreatePresents(characterId);
			characterPresents.Clear();
			foreach (var present in presents)
			{
				if (IsExpired(present))
				{
					continue;
				}
				characterPresents.Add(present);
			}
			characterPresents.Sort(ReceivedPresentsComparator);
			DispatchChanges(characterId, true);
		}

		public void AddReceivedPresentFromNotification(IPresentData present, int notificationId)
		{
			if (IsExpired(present))
			{
				Utils.Log.Logger.Warning("PresentController.AddReceivedPresentFromNotification: present is expired");
				return;
			}
			// The notification map is keyed by entry id, so an entry id of 0 could not be told
			// apart from other presents.
			if (present.GetEntryId() == 0)
			{
				Utils.Log.Logger.Error("PresentController.AddReceivedPresentFromNotification: present.GetEntryId() == 0");
				return;
			}
			_sessionOwnerNotifications[present.GetEntryId()] = notificationId;
			AddReceivedPresentInRuntime(Game.Id, present);
		}

		public void AddReceivedPresentInRuntime(int characterId, IPresentData present)
		{
			var characterPresents = GetOrCreatePresents(characterId);
			var oldPresent = characterPresents.Find(e => e.GetEntryId() == present.GetEntryId());
			// An entry id of 0 never replaces an existing present, so such presents can build up
			// side by side.
			if (oldPresent != null && oldPresent.GetEntryId() != 0)
			{
				characterPresents.Remove(oldPresent);
			}
			characterPresents.Add(present);
			characterPresents.Sort(ReceivedPresentsComparator);
			DispatchChanges(characterId, true);
		}

		/// <summary>
		/// Sorts newest send time first, then higher entry id, then higher present id. For example,
		/// with lhs sent at 100 and rhs at 200, the result is 200 - 100 = 100 &gt; 0, so lhs goes
		/// after rhs.
		/// </summary>
		static int ReceivedPresentsComparator(IPresentData lhs, IPresentData rhs)
		{
			if (rhs.GetSendTime() == lhs.GetSendTime())
			{
				if (rhs.GetEntryId() == lhs.GetEntryId())
				{
					return rhs.GetId() - lhs.GetId();
				}
				return rhs.GetEntryId() - lhs.GetEntryId();
			}
			return rhs.GetSendTime() - lhs.GetSendTime();
		}

		/// <summary>
		/// Matches by entry id, and refuses entry id 0, so only presents with an entry id can be
		/// removed. Listeners are told only when something was really removed.
		/// </summary>
		public bool RemoveReceivedPresentInRuntime(int characterId, IPresentData present)
		{
			var characterPresents = GetOrCreatePresents(characterId);
			var presentToDelete = characterPresents.Find(e => e.GetEntryId() == present.GetEntryId());
			if (presentToDelete != null && presentToDelete.GetEntryId() != 0 && characterPresents.Remove(presentToDelete))
			{
				DispatchChanges(characterId, false);
				return true;
			}
			Utils.Log.Logger.Error("PresentController.RemoveReceivedPresentInRuntime: can not remove present by entryId!");
			return false;
		}

		public IEnumerable<IPresentData> GetReceivedPresents(int characterId)
		{
			// Returns the stored list itself, so callers see later changes to it.
			return GetOrCreatePresents(characterId);
		}

		public IEnumerable<IPresentData> GetReservedPresents()
		{
			return _sessionOwnerReservedPresents.Distinct(_equalityComparer);
		}

		public bool IsReservedPresent(IPresentData present)
		{
			return _sessionOwnerReservedPresents.Find(e => e.GetId() == present.GetId()) != null;
		}

		/// <summary>
		/// Each price is checked separately, so a present that has both a resource price and a
		/// real-money price goes through both paths.
		/// </summary>
		public void TryBuyOrSendPresent(IPresentData present, int recipientId, ReceievedPresentEntry.Types.VisibilityState visibilityState, string description)
		{
			if (!Game.LocationExists())
			{
				Utils.Log.Logger.Error("PresentController.TryBuyOrSendPresent: !Game.LocationExists()");
				return;
			}
			var resourcesPrice = present.GetResourcesPrice();
			if (resourcesPrice != null)
			{
				TrySendForResources(present, recipientId, visibilityState, description); 
			}
			var realPurchasePrice = present.GetRealPurchasePrice();
			if (realPurchasePrice != null)
			{
				TryBuyOrSendForRealPurchase(present, recipientId, visibilityState, description);
			}
		}

		void TrySendForResources(IPresentData present, int recipientId, ReceievedPresentEntry.Types.VisibilityState visibilityState, string description)
		{
			var resourcesPrice = present.GetResourcesPrice();
			if (resourcesPrice == null)
			{
				return;
			}
			// A reserved copy is spent instead of resources, so the owner is not charged for it.
			var rewardedCandidate = _sessionOwnerReservedPresents.Find(e => e.GetId() == present.GetId());
			if (rewardedCandidate == null)
			{
				var checkerCase = CheckerCaseFactory.CreateForHasEnoughResources(resourcesPrice);
				// If resources are short, the checker shows a dialog and gets this same call as
				// the retry action. The method then returns without charging.
				if (!ComplexChecker.CheckAndShowDialog(checkerCase, () => TrySendForResources(present, recipientId, visibilityState, description)))
				{
					return;
				}
				// Resources are taken before the server answers, and the callback below refunds
				// them on failure.
				Game.Instance.Location.OurResources.DeltaResources(resourcesPrice.Invert());
			}
			else
			{
				_sessionOwnerReservedPresents.Remove(rewardedCandidate);
				DispatchChanges(Game.Id, false);
			}
			SendPresent(present, recipientId, visibilityState, description, delegate(bool success)
			{
				// Game.Instance is checked because the reply may arrive after the game instance
				// has gone away.
				if (!success && Game.Instance != null)
				{
					if (rewardedCandidate == null)
					{
						Game.Instance.Location.OurResources.DeltaResources(resourcesPrice);
					}
					else
					{
						_sessionOwnerReservedPresents.Add(rewardedCandidate);
						DispatchChanges(Game.Id, true);
					}
				}
			});
		}

		void TryBuyOrSendForRealPurchase(IPresentData present, int recipientId, ReceievedPresentEntry.Types.VisibilityState visibilityState, string description)
		{
			if (ShopManager.DiamondPurchaseInProgress)
			{
				MRGSWrapper.DisplayTransactionInProgressMessage();
				return;
			}
			// A reserved copy is sent straight away. Only when there is none does a store purchase
			// start, and that path does not send the present here.
			var candidate = _sessionOwnerReservedPresents.Find(e => e.GetId() == present.GetId());
			if (candidate != null)
			{
				_sessionOwnerReservedPresents.Remove(candidate);
				DispatchChanges(Game.Id, false);
				SendPresent(present, recipientId, visibilityState, description, delegate(bool success)
				{
					if (!success)
					{
						_sessionOwnerReservedPresents.Add(candidate);
					}
				});
				return;
			}
			var realPurchasePrice = present.GetRealPurchasePrice();
			MRGSWrapper.Buy(new BuyablePresentWrapper(realPurchasePrice, delegate
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Presents.Payment.Got", PresentsPurchasePresenter.GetLocalizedName(present)));
			}));
		}

		void SendPresent(IPresentData present, int recipientId, ReceievedPresentEntry.Types.VisibilityState visibilityState, string description, Action<bool> onResult)
		{
			// Builds the entry locally from the sender's own profile and the current server time,
			// so that a successful send can be shown in the recipient's list without reloading it.
			var presentEntry = new ReceievedPresentEntry(0, present.GetId(), Main.Instance.Session.Owner.AsCharacterWithClanProto(), visibilityState, GameTime.ServerTime, description);
			PresentCommands.SendPresent(present, recipientId, description, visibilityState, delegate(SendPresentResultResponse response)
			{
				HandleSendPresentResult(recipientId, presentEntry, response);
				if (onResult != null)
				{
					onResult(response.Success);
				}
			});
		}

		static void HandleSendPresentResult(int characterId, ReceievedPresentEntry entry, SendPresentResultResponse response)
		{
			// The recipient profile's list of unavailable presents is refreshed only when the
			// whole group was not reported unavailable.
			if (Game.LocationExists() && !response.UnAvailableGroup)
			{
				Game.Instance.Location.GetProfile(characterId, null, (profileData) =>
				{
					profileData.Presents.UpdateUnavailablePresents(response.UnAvailablePresentsList);
				});
			}

			var sendedPresentData = DataHelper.Presents.GetPresent(entry.PresentId);
			if (sendedPresentData == null)
			{
				Utils.Log.Logger.Error("PresentsPurchasePresenter.HandleSendPresentResult: present == null");
				return;
			}
			var sendedProtoPresent = sendedPresentData.ToProto();
			if (response.Success)
			{
				// Only presents that have view data are added to the recipient's shown list.
				if (sendedProtoPresent.HasViewData)
				{
					Main.Instance.Session.Presents.AddReceivedPresentInRuntime(characterId, new PresentData(sendedProtoPresent, entry));
				}
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.PresentsPurchase.PresentWasSended"));
			}
			else
			{
				// Picks a message for a whole group being unavailable, or else a message from the
				// present's own restriction.
				var presentFailLid = response.UnAvailableGroup ? "LID.PresentsPurchase.SendFail.UnAvailable" : PresentsPurchasePresenter.GetRestrictionFailLid(sendedProtoPresent);
				Main.Instance.GuiManager.ShowMessage(Localization.Get(presentFailLid));
			}
		}

		/// <summary>
		/// Replaces the reserved list wholesale, keeping duplicates as given.
		/// </summary>
		public void SetReservedPresents(IEnumerable<IPresentData> presents)
		{
			_sessionOwnerReservedPresents.Clear();
			_sessionOwnerReservedPresents.AddRange(presents);
			DispatchChanges(Game.Id, true);
		}

		public void AddReservedPresentInRuntime(IPresentData present)
		{
			_sessionOwnerReservedPresents.Add(present);
			DispatchChanges(Game.Id, true);
		}

		public int GetReservedPresentsCount(IPresentData present)
		{
			return _sessionOwnerReservedPresents.Count(e => present.GetId() == e.GetId());
		}

		public void Dispose()
		{
		}

		#region TimeDependent
		public void UpdateGameTime()
		{
			// Expired presents are gathered with FindAll before removal, so the list is not
			// changed while it is being enumerated. One change event is raised per character that
			// lost presents.
			foreach (var pair in _presentsContainer)
			{
				var expiredPresents = pair.Value.FindAll(IsExpired);
				if (expiredPresents.Count > 0)
				{
					foreach (var present in expiredPresents)
					{
						pair.Value.Remove(present);
					}
					DispatchChanges(pair.Key, false);
				}
			}
		}

		/// <summary>
		/// A present with no lifetime never expires. For example, a present sent at 1000 with a
		/// lifetime of 60 gives 1000 + 60 - 1060 = 0 at server time 1060, so it is expired.
		/// </summary>
		public bool IsExpired(IPresentData presentData)
		{
			var lifeTimeSeconds = presentData.GetLifeTimeSeconds();
			if (lifeTimeSeconds.HasValue)
			{
				var diff = presentData.GetSendTime() + lifeTimeSeconds.Value - GameTime.ServerTime;
				if (diff <= 0)
				{
					return true;
				}
			}
			return false;
		}

		public TimeDependentType GetTimeDependentType()
		{
			return TimeDependentType.SessionBehaviour;
		}

		public int GetTimeDependentId()
		{
			return 25;
		}
		#endregion
		#region Notifications

		/// <summary>
		/// True when at least one notified entry is still in the owner's list and has not expired.
		/// Outside the owner's normal location it is always false.
		/// </summary>
		public bool HasAnyNotViewedPresents()
		{
			if (!Game.IsOurNormalLocation())
			{
				return false;
			}
			var presents = GetOrCreatePresents(Game.Id);
			foreach (var present in _sessionOwnerNotifications)
			{
				if (presents.Any(p => p.GetEntryId() == present.Key && !IsExpired(p)))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// For other characters, a present counts as new only if its entry id is 0. For the owner,
		/// it counts as new when a notification is pending for it.
		/// </summary>
		public bool IsNotViewedPresent(int characterId, IPresentData present)
		{
			if (characterId != Game.Id)
			{
				return present.GetEntryId() == 0;
			}
			return _sessionOwnerNotifications.ContainsKey(present.GetEntryId());
		}

		public void TryMarkAsViewed(IPresentData present)
		{
			int notificationId;
			if (_sessionOwnerNotifications.TryGetValue(present.GetEntryId(), out notificationId))
			{
				// The notification is applied only when the present has no reward or the reward
				// can be ignored. The key is removed either way.
				if (present.GetReward() == null || present.IgnoreRewardNeeded())
				{
					NotificationCommand.Apply(notificationId);
				}
				_sessionOwnerNotifications.Remove(present.GetEntryId());
				DispatchChanges(Game.Id, false);
			}
		}

		public void MarkAllPresentsAsViewed()
		{
			// Applies notifications only for presents without a reward. The map is cleared in
			// every case, and no change event is raised.
			var presents = GetOrCreatePresents(Game.Id);
			if (Main.Instance.Session.Presents.HasAnyNotViewedPresents())
			{
				foreach (var present in _sessionOwnerNotifications)
				{
					var presentData = presents.Find(e => e.GetEntryId() == present.Key);
					if (presentData != null && presentData.GetReward() == null)
					{
						NotificationCommand.Apply(present.Value);
					}
				}
			}
			_sessionOwnerNotifications.Clear();
		}

		#endregion
	}

	/// <summary>
	/// Treats two presents as equal when their present ids match, ignoring entry ids. Two nulls are
	/// equal.
	/// </summary>
	class PresentsEqualityComparerById : IEqualityComparer<IPresentData>
	{
		public bool Equals(IPresentData x, IPresentData y)
		{
			if (x == null && y == null)
			{
				return true;
			}
			if (x == null || y == null)
			{
				return false;
			}
			return x.GetId() == y.GetId();
		}

		public int GetHashCode(IPresentData obj)
		{
			return obj.GetId();
		}
	}
}
