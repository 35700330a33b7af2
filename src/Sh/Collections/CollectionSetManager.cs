/*
 * CollectionSetManager holds a local copy of the server's collection state, and SetState replaces
 * that copy as a whole. Each harvest action checks readiness, sends its request, and applies the
 * expected change locally without waiting for a reply, then raises its events. Every part
 * interface is implemented by this one object, and the Get part methods return this. The finish
 * checks compare server time to the stored times. UpdateGameTime must be called repeatedly so that
 * DropFinished and Finished each fire once. A card's watched mark is stored per account under a
 * key built from the set id and the card id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Collections.Data;
using Sh.Festivals;
using Sh.Festivals.RatingTop;
using Sh.Festivals.TravelZone;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Shop.ShopGoods;
using CollectionCard = Sh.Collections.Data.CollectionCard;
using CollectionSet = Sh.Collections.Data.CollectionSet;
using GlobalReward = Sh.ServerInteraction.CollectionsEntry.Types.GlobalReward;

namespace Sh.Collections
{
	/// <summary>
	/// One collection set of a festival: the player's cards and harvests as the server last sent
	/// them, with the harvests made since, its quests, collector's pass, time and the festival
	/// rating, shop and ad bound to it.
	/// </summary>
	public class CollectionSetManager : ICollectionSetManager, ICollectionsProgressManager, ICollectionsCardsManager,
		ICollectorsPassManager, ICollectionTimeManager, ICollectionQuestsManager, ICollectionNotificationCounters
	{
		private const string WatchedCardKeyFormat = "CollectionCardWatched.{0}.{1}";

		private readonly Dictionary<int, int> _cardCounts = new Dictionary<int, int>();
		private readonly Dictionary<int, int> _harvestedCounts = new Dictionary<int, int>();
		/// <summary>
		/// This set holds the collections harvested while the collector's pass was active.
		/// </summary>
		private readonly HashSet<int> _harvestedWithPass = new HashSet<int>();
		private readonly HashSet<int> _collectedQuests = new HashSet<int>();
		private bool _hasCollectorPass;
		private bool _fullRewardCollected;
		private bool _fullRewardCollectedWithPass;
		private int _dropFinishTime;
		private int _finishTime;
		/// <summary>
		/// These latches record which finish events have fired, so that each fires only once.
		/// </summary>
		private bool _dropFinished;
		private bool _finished;
		private FestivalRatingTop _rating;
		private IFestivalShop _shop;
		private FestivalAdController _ad;

		public CollectionSetManager(CollectionSet data)
		{
			Data = data;
		}

		public CollectionSet Data { get; private set; }

		public GlobalReward GlobalReward { get; private set; }

		public event Action<CardsCollection> CollectionHarvested;
		public event Action FullProgressRewardHarvested;
		public event Action GlobalRewardChanged;
		public event Action<CollectionCard> CardCountChanged;
		public event Action AfterCardsChanged;
		public event Action CollectorsPassStateChanged;
		public event Action DropFinished;
		public event Action Finished;
		public event Action<CollectionQuest> QuestStateChanged;
		public event Action ShouldDisplayIconOnLocationObjectChanged;
		public event Action ReadyToHarvestCollectionsCountChanged;
		public event Action ReadyToHarvestQuestsCountChanged;
		public event Action HasReadyToWatchAdChanged;
		public event Action NewCardsChanged;

		#region parts

		public ICollectionsProgressManager GetProgress() { return this; }

		public ICollectionsCardsManager GetCards() { return this; }

		public ICollectorsPassManager GetCollectorsPass() { return this; }

		public ICollectionTimeManager GetTime() { return this; }

		public ICollectionQuestsManager GetQuests() { return this; }

		public ICollectionNotificationCounters GetCounters() { return this; }

		public FestivalRatingTop GetRating() { return _rating; }

		public IFestivalShop GetShop() { return _shop; }

		public FestivalAdController GetAd() { return _ad; }

		/// <summary>
		/// No travel zone is bound to a set.
		/// </summary>
		public IFestivalTravelZone GetTravelZone() { return null; }

		public UniqueItemView GetFullRewardUniqueView() { return Data.GetFullRewardUniqueView(); }

		public void SetRating(FestivalRatingTop rating) { _rating = rating; }

		public void SetShop(IFestivalShop shop) { _shop = shop; }

		public void SetAd(FestivalAdController ad)
		{
			// The old ad is unsubscribed so that replacing it does not leave a second handler
			// attached.
			if (_ad != null)
			{
				_ad.OnChanged -= CallHasReadyToWatchAdChanged;
			}
			_ad = ad;
			if (_ad != null)
			{
				_ad.OnChanged += CallHasReadyToWatchAdChanged;
			}
			// The event is raised even when the new ad is null or unchanged.
			CallHasReadyToWatchAdChanged();
		}

		#endregion

		#region state

		/// <summary>
		/// The server's state replaces what was known.
		/// </summary>
		public void SetState(CollectionsEntry entry)
		{
			_cardCounts.Clear();
			foreach (var card in entry.CardInfosList)
			{
				// If the same card id appears twice, the later entry wins.
				_cardCounts[card.CardId] = card.Count;
			}
			_harvestedCounts.Clear();
			_harvestedWithPass.Clear();
			foreach (var collection in entry.CollectionsList)
			{
				_harvestedCounts[collection.CollectionId] = collection.HarvestedCount;
				if (collection.HasHarvestedWithCollectorsPass)
				{
					_harvestedWithPass.Add(collection.CollectionId);
				}
			}
			_collectedQuests.Clear();
			_collectedQuests.UnionWith(entry.HarvestedGroupsRewardsList);
			_hasCollectorPass = entry.HasCollectorPass;
			GlobalReward = entry.GlobalReward;
			// A missing GlobalReward counts as neither harvested nor harvested with the pass.
			_fullRewardCollected = GlobalReward != null && GlobalReward.IsHarvested;
			_fullRewardCollectedWithPass = GlobalReward != null && GlobalReward.IsHarvestedWithCollectorPass;

			Call(AfterCardsChanged);
			Call(GlobalRewardChanged);
			Call(CollectorsPassStateChanged);
			CallCountersChanged();
			Call(NewCardsChanged);
		}

		public void SetTime(int dropFinishTime, int finishTime)
		{
			_dropFinishTime = dropFinishTime;
			_finishTime = finishTime;
			// The latches are set silently here. If a time has already passed, UpdateGameTime
			// never raises its event.
			_dropFinished = IsDropFinished();
			_finished = IsEventFinished();
		}

		public void UpdateGameTime()
		{
			if (!_dropFinished && IsDropFinished())
			{
				_dropFinished = true;
				Call(DropFinished);
			}
			if (!_finished && IsEventFinished())
			{
				_finished = true;
				Call(Finished);
			}
		}

		public bool ContainsCard(int cardId)
		{
			return Data.GetCollections().Any(collection => collection.ContainsCard(cardId));
		}

		/// <summary>
		/// Cards that dropped; a card that was at zero shows as new again.
		/// </summary>
		public void AddCards(IEnumerable<CollectionCardWithCount> cards)
		{
			var changed = false;
			foreach (var cardWithCount in cards)
			{
				// Cards outside this set are skipped. CardCountChanged fires for each card added,
				// and the group events fire once, only if something changed.
				if (!ContainsCard(cardWithCount.CardId))
				{
					continue;
				}
				// For example, 2 cards held plus 3 dropped gives a count of 5.
				_cardCounts[cardWithCount.CardId] = GetCollectedCardCount(cardWithCount.CardId) + cardWithCount.Count;
				changed = true;
				Call(CardCountChanged, cardWithCount.Card);
			}
			if (!changed)
			{
				return;
			}
			Call(AfterCardsChanged);
			CallCountersChanged();
			Call(NewCardsChanged);
		}

		#endregion

		#region cards

		public int GetCollectedCardCount(int cardId)
		{
			int count;
			return _cardCounts.TryGetValue(cardId, out count) ? count : 0;
		}

		#endregion

		#region progress

		public int GetTotalAnyHarvestedCollectionsCount()
		{
			return Data.GetCollections().Count(collection => IsCollectionHarvestedAtLeastOnce(collection.Id));
		}

		public bool IsCollectionReadyToHarvest(int collectionId)
		{
			var collection = Data.GetCollection(collectionId);
			// Every card of the collection must be held at least once. An unknown collection or a
			// finished event gives false.
			return collection != null && !IsEventFinished() && collection.GetCards().All(card => GetCollectedCardCount(card.Id) > 0);
		}

		public bool IsCollectionHarvestedAtLeastOnce(int collectionId)
		{
			int count;
			// A collection counts as harvested if its counter is above zero or it was harvested
			// with the pass.
			return (_harvestedCounts.TryGetValue(collectionId, out count) && count > 0) || _harvestedWithPass.Contains(collectionId);
		}

		/// <summary>
		/// One card of each kind is spent; the server gives the collection's chest.
		/// </summary>
		public void CollectRewardsForCollection(int collectionId)
		{
			if (!IsCollectionReadyToHarvest(collectionId))
			{
				return;
			}
			var collection = Data.GetCollection(collectionId);
			// The request goes out before the local update. Each card then drops by one, so counts
			// of 3 and 1 become 2 and 0, and the collection is no longer ready.
			Send(BaseRequest.Types.Type.HARVEST_COLLECTION_REWARD, collectionId);
			foreach (var card in collection.GetCards())
			{
				_cardCounts[card.Id] = GetCollectedCardCount(card.Id) - 1;
				Call(CardCountChanged, card);
			}
			int harvested;
			_harvestedCounts.TryGetValue(collectionId, out harvested);
			_harvestedCounts[collectionId] = harvested + 1;
			// The pass mark is set only when the pass is held at the moment of harvest.
			if (_hasCollectorPass)
			{
				_harvestedWithPass.Add(collectionId);
			}
			Call(AfterCardsChanged);
			Call(CollectionHarvested, collection);
			// Every quest is notified, since any quest may count this collection.
			foreach (var quest in Data.GetQuests())
			{
				Call(QuestStateChanged, quest);
			}
			CallCountersChanged();
		}

		public bool IsFullRewardCollected()
		{
			return _fullRewardCollected;
		}

		public bool IsReadyToCollectFullReward()
		{
			return !_fullRewardCollected && !IsEventFinished() && GetTotalAnyHarvestedCollectionsCount() >= Data.GetTotalCollectionsCountForFullReward();
		}

		public void CollectFullReward()
		{
			if (!IsReadyToCollectFullReward())
			{
				return;
			}
			Send(BaseRequest.Types.Type.HARVEST_COLLECTION_MAIN_REWARD, Data.Id);
			_fullRewardCollected = true;
			// The bonus mark follows whether the pass is held at the moment of collection.
			_fullRewardCollectedWithPass = _hasCollectorPass;
			Call(FullProgressRewardHarvested);
			CallCountersChanged();
		}

		#endregion

		#region collector's pass

		public bool IsBonusRewardReceivedForCollection(int collectionId)
		{
			// The pass must be active now as well as at the time of harvest.
			return _hasCollectorPass && _harvestedWithPass.Contains(collectionId);
		}

		public bool IsCollectorsPassEnabled()
		{
			return _hasCollectorPass;
		}

		public bool IsBonusRewardCollectedForFullReward()
		{
			return _fullRewardCollectedWithPass;
		}

		public void EnableFromReward()
		{
			if (_hasCollectorPass)
			{
				return;
			}
			// This only changes the local flag and raises the event. No request is sent from here.
			_hasCollectorPass = true;
			Call(CollectorsPassStateChanged);
		}

		/// <summary>
		/// The pass is sold in the set's festival shop; null while no shop is bound.
		/// </summary>
		public RewardListGoodEntity GetCollectorsPassGood()
		{
			if (_shop == null)
			{
				return null;
			}
			// This returns the first RewardListGoodEntity whose view type is COLLECTORS_PASS, or
			// null if none matches.
			return _shop.GetShopGoods().OfType<RewardListGoodEntity>().FirstOrDefault(good =>
				good.GetViewData() != null && good.GetViewData().ViewType == RewardListGoodView.Types.ViewType.COLLECTORS_PASS);
		}

		public void OpenCollectorPassDialog()
		{
			var good = GetCollectorsPassGood();
			if (good == null)
			{
				Utils.Log.Logger.Error("CollectionSetManager.OpenCollectorPassDialog no collector's pass good");
				return;
			}
			good.HandleInfoButton();
		}

		#endregion

		#region time

		public bool IsDropFinished()
		{
			// A time of zero means it is unset, so the drop never counts as finished.
			return _dropFinishTime > 0 && GameTime.ServerTime >= _dropFinishTime;
		}

		public int GetFinishDropServerTime()
		{
			return _dropFinishTime;
		}

		public bool IsEventFinished()
		{
			return _finishTime > 0 && GameTime.ServerTime >= _finishTime;
		}

		public int GetFullFinishServerTime()
		{
			return _finishTime;
		}

		#endregion

		#region quests

		public bool IsQuestsCollected(int questId)
		{
			return _collectedQuests.Contains(questId);
		}

		public bool CanCollectRewardForQuest(int questId)
		{
			if (IsQuestsCollected(questId) || IsEventFinished())
			{
				return false;
			}
			var progress = GetQuestProgress(questId);
			return progress != null && progress.Current >= progress.Max;
		}

		/// <summary>
		/// Each rule asks for some collections of a group harvested at least once.
		/// </summary>
		public CollectionQuestProgress GetQuestProgress(int questId)
		{
			var quest = Data.GetQuests().FirstOrDefault(item => item.Id == questId);
			if (quest == null)
			{
				return null;
			}
			int current = 0;
			int max = 0;
			foreach (var rule in quest.GetRules())
			{
				var group = Data.GetCollectionGroups().FirstOrDefault(item => item.Id == rule.GroupId);
				var harvested = group == null ? 0 : group.GetCollections().Count(collection => IsCollectionHarvestedAtLeastOnce(collection.Id));
				// Each rule counts up to its own requirement. For example, a rule needing 2 with 3
				// harvested adds 2, and a rule needing 3 with 1 harvested adds 1, giving 3 of 5.
				current += Math.Min(harvested, rule.UniqueCollectionsCount);
				max += rule.UniqueCollectionsCount;
			}
			return new CollectionQuestProgress(current, max);
		}

		public void CollectQuestReward(int questId)
		{
			if (!CanCollectRewardForQuest(questId))
			{
				return;
			}
			Send(BaseRequest.Types.Type.HARVEST_COLLECTION_GROUP_REWARD, questId);
			_collectedQuests.Add(questId);
			// The quest exists at this point, because GetQuestProgress returns null for an unknown
			// id and CanCollectRewardForQuest then returns false.
			Call(QuestStateChanged, Data.GetQuests().First(quest => quest.Id == questId));
			CallCountersChanged();
		}

		#endregion

		#region counters

		public bool ShouldDisplayIconOnLocationObject()
		{
			return GetReadyToHarvestCollectionsCount() > 0 || GetReadyToHarvestQuestsCount() > 0 || IsReadyToCollectFullReward();
		}

		public int GetReadyToHarvestCollectionsCount()
		{
			return Data.GetCollections().Count(collection => IsCollectionReadyToHarvest(collection.Id));
		}

		public int GetReadyToHarvestQuestsCount()
		{
			return Data.GetQuests().Count(quest => CanCollectRewardForQuest(quest.Id));
		}

		public bool HasReadyToWatchAd()
		{
			return _ad != null && _ad.CanShow && !_ad.IsLocked && _ad.AdsEnabled;
		}

		public bool IsNewCard(CollectionCard card)
		{
			// A card counts as new while it is held and has no watched mark saved for this
			// account.
			return GetCollectedCardCount(card.Id) > 0 && !SharedData.AccountDependent.LoadBool(GetWatchedKey(card), false);
		}

		public void CollectionCardWatched(CollectionCard card)
		{
			if (!IsNewCard(card))
			{
				return;
			}
			SharedData.AccountDependent.SaveBool(GetWatchedKey(card), true);
			Call(NewCardsChanged);
		}

		public void MarkAllCardsAsWatched()
		{
			// Only cards that are still new are saved. NewCardsChanged fires even when nothing was
			// saved.
			foreach (var card in Data.GetCollections().SelectMany(collection => collection.GetCards()))
			{
				if (IsNewCard(card))
				{
					SharedData.AccountDependent.SaveBool(GetWatchedKey(card), true);
				}
			}
			Call(NewCardsChanged);
		}

		private string GetWatchedKey(CollectionCard card)
		{
			return string.Format(WatchedCardKeyFormat, Data.Id, card.Id);
		}

		#endregion

		private void CallCountersChanged()
		{
			Call(ReadyToHarvestCollectionsCountChanged);
			Call(ReadyToHarvestQuestsCountChanged);
			Call(ShouldDisplayIconOnLocationObjectChanged);
		}

		private void CallHasReadyToWatchAdChanged()
		{
			Call(HasReadyToWatchAdChanged);
		}

		private static void Call(Action action)
		{
			if (action != null)
			{
				action();
			}
		}

		private static void Call<T>(Action<T> action, T value)
		{
			if (action != null)
			{
				action(value);
			}
		}

		private static void Send(BaseRequest.Types.Type type, int id)
		{
			// All three harvest kinds use the same request type and differ only in the request
			// kind and the id.
			ServerConnector.Instance.Send(new ExtendedGameRequest<HarvestCollectionRewardRequest>(type, HarvestCollectionRewardRequest.Cmd, new HarvestCollectionRewardRequest(id)));
		}
	}
}
