using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Settings;
using Sh.UI;
using UnityEngine;

namespace Sh.Collections.Data
{
	/// <summary>
	/// One collectible card, as the settings describe it.
	/// </summary>
	public class CollectionCard
	{
		private readonly Settings.CollectionCard _data;

		public CollectionCard(Settings.CollectionCard data)
		{
			_data = data;
		}

		public int Id { get { return _data.Id; } }

		public string GetLocalizedName()
		{
			return Localization.Get(_data.Name);
		}

		public string GetIconName()
		{
			return _data.Icon;
		}

		/// <summary>
		/// Where the card can drop in the given set.
		/// </summary>
		public ReadOnlyCollection<ClientDropSourceView> GetSources(int collectionSetId)
		{
			return DataHelper.Collections.GetCardDropSources(Id, collectionSetId);
		}
	}

	/// <summary>
	/// A collection: cards that together are harvested for a chest.
	/// </summary>
	public class CardsCollection
	{
		private readonly Collection _data;
		private readonly ReadOnlyCollection<CollectionCard> _cards;

		public CardsCollection(Collection data, ReadOnlyCollection<CollectionCard> cards)
		{
			_data = data;
			_cards = cards;
		}

		public int Id { get { return _data.Id; } }

		public CollectionGroup Group { get; internal set; }

		/// <summary>
		/// The extra reward a collectors-pass owner gets for harvesting this collection, from the
		/// pass settings (null when the pass gives none for it).
		/// </summary>
		private CollectorPassSettings.Types.HarvestCollectionAdditionalReward GetAdditionalReward()
		{
			if (Group == null || Group.CollectorPass == null)
			{
				return null;
			}
			foreach (var reward in Group.CollectorPass.CollectionsAdditonalRewardsList)
			{
				if (reward.CollectionId == Id)
				{
					return reward;
				}
			}
			return null;
		}

		public bool HasAdditionalReward()
		{
			return GetAdditionalReward() != null;
		}

		public int GetAdditionalRewardPackId()
		{
			var reward = GetAdditionalReward();
			return reward != null ? reward.AdditionalRewardPackId : 0;
		}

		public string GetAdditionalRewardIconName()
		{
			var reward = GetAdditionalReward();
			return reward != null && reward.AdditionalRewardView != null ? reward.AdditionalRewardView.Icon : string.Empty;
		}

		public ReadOnlyCollection<CollectionCard> GetCards()
		{
			return _cards;
		}

		public string GetLocalizedName()
		{
			return Localization.Get(_data.Name);
		}

		public int GetRewardChestId()
		{
			return _data.RewardChestId;
		}

		public Chest GetRewardChest()
		{
			return DataHelper.Chests.GetChest(_data.RewardChestId);
		}

		public bool ContainsCard(int cardId)
		{
			return _cards.Any(card => card.Id == cardId);
		}
	}

	/// <summary>
	/// Collections shown together under one name and colours.
	/// </summary>
	public class CollectionGroup
	{
		private readonly Settings.CollectionGroup _data;
		private readonly ReadOnlyCollection<CardsCollection> _collections;
		private readonly CollectorPassSettings _collectorPass;

		public CollectionGroup(Settings.CollectionGroup data, ReadOnlyCollection<CardsCollection> collections, CollectorPassSettings collectorPass)
		{
			_data = data;
			_collections = collections;
			_collectorPass = collectorPass;
			foreach (var collection in collections)
			{
				collection.Group = this;
			}
		}

		public int Id { get { return _data.Id; } }

		/// <summary>
		/// The collectors-pass settings of the set this group belongs to (may be null).
		/// </summary>
		public CollectorPassSettings CollectorPass { get { return _collectorPass; } }

		public ReadOnlyCollection<CardsCollection> GetCollections()
		{
			return _collections;
		}

		public string GetLocalizedName()
		{
			return Localization.Get(_data.Name);
		}

		public Color GetTextColor()
		{
			return ToColor(_data.TextColor);
		}

		public Color GetBackgroundColor()
		{
			return ToColor(_data.BackgroundColor);
		}

		private static Color ToColor(IntColor color)
		{
			return color == null ? Color.white : UIUtils.RgbaToColor(color.R, color.G, color.B, color.HasA ? color.A : 255);
		}
	}

	/// <summary>
	/// A quest of a set: harvest enough collections of some groups for a chest.
	/// </summary>
	public class CollectionQuest
	{
		private readonly CollectionGroupReward _data;

		public CollectionQuest(CollectionGroupReward data)
		{
			_data = data;
		}

		public int Id { get { return _data.Id; } }

		public bool IsSuperQuest()
		{
			return _data.IsSuperQuest;
		}

		public string GetLocalizedName()
		{
			return Localization.Get(_data.Name);
		}

		public Chest GetChest()
		{
			return DataHelper.Chests.GetChest(_data.ChestId);
		}

		public ReadOnlyCollection<CollectionGroupReward.Types.HarvestGroupRule> GetRules()
		{
			return _data.HarvestGroupRulesList;
		}
	}

	/// <summary>
	/// How far a quest is: Current of Max collections harvested.
	/// </summary>
	public class CollectionQuestProgress
	{
		public CollectionQuestProgress(int current, int max)
		{
			Current = current;
			Max = max;
		}

		public int Current { get; private set; }

		public int Max { get; private set; }

		public float GetFloatProgress()
		{
			return Max > 0 ? Mathf.Clamp01((float)Current / Max) : 1f;
		}
	}

	/// <summary>
	/// A collection set: its groups, quests, full reward and collector's pass.
	/// </summary>
	public class CollectionSet
	{
		private readonly Settings.CollectionSet _data;
		private readonly ReadOnlyCollection<CollectionGroup> _groups;
		private readonly CollectorPassSettings _collectorPass;
		private readonly ReadOnlyCollection<CollectionQuest> _quests;

		public CollectionSet(Settings.CollectionSet data, ReadOnlyCollection<CollectionGroup> groups, CollectorPassSettings collectorPass)
		{
			_data = data;
			_groups = groups;
			_collectorPass = collectorPass;
			_quests = data.GroupRewardsList.Select(reward => new CollectionQuest(reward)).ToList().AsReadOnly();
		}

		public int Id { get { return _data.Id; } }

		public Settings.CollectionSet Settings { get { return _data; } }

		public CollectorPassSettings CollectorPass { get { return _collectorPass; } }

		public ReadOnlyCollection<CollectionGroup> GetCollectionGroups()
		{
			return _groups;
		}

		/// <summary>
		/// The letter shown for a collectors-pass reward: the purchase message for buying the pass,
		/// the harvest message for both harvest reasons.
		/// </summary>
		public global::Sh.Settings.NewsMessage GetRewardNewsDisplayMessage(Sh.ServerInteraction.RewardForCollectorsPassNotification.Types.Reason reason)
		{
			global::Sh.Settings.NewsMessage message = reason == Sh.ServerInteraction.RewardForCollectorsPassNotification.Types.Reason.PURCHASE_COLLECTORS_PASS
				? _data.MessageForPurchaseCollectorsPass
				: _data.MessageForHarvestWithCollectorsPass;
			return message ?? global::Sh.Settings.NewsMessage.DefaultInstance;
		}

		public IEnumerable<CardsCollection> GetCollections()
		{
			return _groups.SelectMany(group => group.GetCollections());
		}

		public CardsCollection GetCollection(int collectionId)
		{
			return GetCollections().FirstOrDefault(collection => collection.Id == collectionId);
		}

		public ReadOnlyCollection<CollectionQuest> GetQuests()
		{
			return _quests;
		}

		public int GetTotalCollectionsCountForFullReward()
		{
			return _data.ProgressReward != null ? _data.ProgressReward.Progress : GetCollections().Count();
		}

		public Chest GetBonusChestForFullReward()
		{
			return DataHelper.Chests.GetChest(_collectorPass.MainRewardAddititonalChestId);
		}

		public string GetCollectorPassBackgroundIconName()
		{
			return _collectorPass.BordersIcon;
		}

		/// <summary>
		/// The unique item shown for the full set reward, or null.
		/// </summary>
		public UniqueItemView GetFullRewardUniqueView()
		{
			return _data.ProgressReward != null && _data.ProgressReward.HasUniqueView ? _data.ProgressReward.UniqueView : null;
		}

		public string GetCollectorPassSmallIconName()
		{
			return _collectorPass.SmallIcon;
		}

		public string GetRewardForPurchaseIconName()
		{
			return _collectorPass.RewardForPurchaseView.Icon;
		}

		public string GetLocalizedRewardForPurchaseDescription()
		{
			return Localization.Get(_collectorPass.RewardForPurchaseView.Description);
		}
	}
}
