/*
 * Loads tourney settings from a message reader. Each time a reader is set, it builds two caches: a
 * table of participation rewards per throne grade, and a shop whose categories merge replaceable
 * generated-equipment goods with regular goods. Reward lookups return the cached entry, or a clone
 * with festival extras added so the cached entry stays unchanged. Other queries read the settings
 * message directly and fall back to the last throne-grade entry or to defaults when a grade is
 * missing. TourneyCategoryWrapper groups goods by category name while the shop is built, and
 * TourneyRewardsByParticipate holds place-ranked and per-battle rewards for one participation
 * type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using JetBrains.Annotations;
using Sh.Festivals;
using Sh.Settings;
using static Sh.Settings.Resources.Types;
using Sh.Utils.Log;

namespace Sh.Data
{
    public class DataHelperTourney : IDataHelperElement
    {
	    private readonly IMessageWrapper<Settings.TourneySettings> _data;
	    
	    private Shop.AdditionalShopWrapper _shop;
	    /// <summary>
	    /// Ids of the goods in the replaceable blocks, in block and category order. Used for
	    /// membership tests and for the replaceable-goods sort order.
	    /// </summary>
	    private List<int> _replaceableGoods;

	    /// <summary>
	    /// Keyed by throne room grade. Each list holds at most one entry per participation type,
	    /// ordered as Enum.GetValues returns the type's values.
	    /// </summary>
	    private Dictionary<int, IList<TourneyRewardsByParticipate>> _rewards;

	    public DataHelperTourney()
	    {
		    _data = MessagesReaderFactory.CreateForMessage(Settings.TourneySettings.DefaultInstance, 610u);
	    }

	    public void SetDataReader(LazyCodedInputStreamReader reader)
	    {
		    _data.SetDataReader(reader);
		    // The shop and reward caches are rebuilt from the new reader here, so their getters
		    // need SetDataReader to have run first. Clear resets only the reader and leaves these
		    // caches as they were.
		    PreloadData();
	    }

	    public void Clear()
	    {
		    _data.Clear();
	    }

	    private void PreloadData()
	    {
		    CreateShop();
			CreateRewards();		    
	    }

	    private void CreateRewards()
	    {
			// A fresh dictionary is built on every reload. Add throws if two grade entries share
			// the same ThroneRoomGrade.
			_rewards = new Dictionary<int, IList<TourneyRewardsByParticipate>>();

			foreach (var sub_settings in _data.GetMessage().SettingsPerThroneRoomGradeList)
			{
				IList<TourneyRewardsByParticipate> rewards_per_throne = new List<TourneyRewardsByParticipate>();
				_rewards.Add(sub_settings.ThroneRoomGrade, rewards_per_throne);

				foreach (var type in Enum.GetValues(typeof(ServerInteraction.TourneyParticipationType)))
				{
					// Only the first rewards entry for each participation type is used. Types with
					// no entry are skipped, so a grade's list can be shorter than the enum.
					var participation_settings = sub_settings.RewardsList.FirstOrDefault(item => item.ParticipationType == (ServerInteraction.TourneyParticipationType) type);
					if (participation_settings == null) {
						continue;
					}

					var rewards_by_participate = new TourneyRewardsByParticipate(participation_settings);
					rewards_per_throne.Add(rewards_by_participate);
				}
			}
	    }
	    
	    /// <summary>
	    /// Logs and returns null when the grade or the participation type is absent, so callers
	    /// must handle null.
	    /// </summary>
	    public TourneyRewardsByParticipate GetRewardsSettings(int throneGrade, ServerInteraction.TourneyParticipationType participationType)
	    {
		    if (_rewards.ContainsKey(throneGrade))
		    {
			    var settings_per_throne_grade = _rewards[throneGrade];
			    var settings_per_participate = settings_per_throne_grade.FirstOrDefault(item => item.ParticipationType == participationType);
			    if (settings_per_participate != null) 
			    {
				    var festivalRewards = FestivalsAdditionalResources.AdditionalTourneyRewards;
				    if (festivalRewards.ContainsKey(throneGrade))
				    {
					    // Cloning keeps festival extras off the cached instance, so every call
					    // starts from the base rewards and extras never pile up across calls.
					    var newSettingsPerPlace = settings_per_participate.Clone();
					    newSettingsPerPlace.AddAdditionalRewards(festivalRewards[throneGrade]);
					    return newSettingsPerPlace;
				    }
				    return settings_per_participate;
			    }
		    
			    Logger.Error($"can't find tourney rewards for participation type {participationType}");
			    return null;
		    }
		    
			Logger.Error($"can't find tourney rewards for throne room grade {throneGrade}");
		    return null;
	    }

	    private static ShopGood CreateGeneratedEquipmentGood(Settings.TourneyShop.Types.GeneratedEquipmentGoodData data)
	    {
		    // Builds a portal-category shop good from the data's id, price and visibility
		    // restrictions, and attaches a new GeneratedEquipmentGood extension.
		    var ret = new ShopGood(data.Id, ShopGood.Types.Type.GENERATED_EQUIPMENT_GOOD, data.Price, 
			    CategoryType.PORTAL_CATEGORY, null, data.VisibilityRestrictionsList, null, null, null, null);

		    ret.SetExtension(GeneratedEquipmentGood.Ext, new GeneratedEquipmentGood());
		    
		    return ret;
	    }
	    
	    private List<TourneyCategoryWrapper> ExtractCategoriesFromReplaceableGoods()
	    {
		    List<TourneyCategoryWrapper> replaceableCategories = new List<TourneyCategoryWrapper>();

		    // Categories are merged by name across all replaceable blocks, whatever their throne
		    // grade. For example, category X with two goods in one block and one good in another
		    // becomes a single X wrapper with three goods, in block order.
		    foreach (var block in _data.GetMessage().Shop.ReplaceableGoodsList)
		    {
			    foreach (var category in block.CategoriesList)
			    {
				    // This Select is lazy and is enumerated once, by AddRange or by the wrapper's
				    // ToList.
				    var shopGoods = category.ShopGoodsList.Select(CreateGeneratedEquipmentGood);
				    var currentCategory = replaceableCategories.FirstOrDefault((c) => c.Name == category.CategoryName);
				    if (currentCategory != null)
				    {
					    currentCategory.ShopGoods.AddRange(shopGoods);
				    }
				    else
				    {
					    replaceableCategories.Add(new TourneyCategoryWrapper(category.CategoryName, shopGoods));
				    }
			    }
		    }

		    return replaceableCategories;
	    }

	    public int ReplaceableGoodsComparator(IShopGoodEntity lhs, IShopGoodEntity rhs)
	    {
		    int lhs_pos = _replaceableGoods.IndexOf(lhs.GetId().AsInt());
		    int rhs_pos = _replaceableGoods.IndexOf(rhs.GetId().AsInt());
		    
		    // Sorting with this comparator puts earlier listed goods later, and puts unlisted
		    // goods (IndexOf returns -1) last. Example: lhs at 0 and rhs at 3 gives Sign(3) = 1,
		    // so lhs goes after rhs. An unlisted lhs against rhs at 2 gives Sign(3) = 1, so the
		    // unlisted good goes after it.
		    return Math.Sign(rhs_pos - lhs_pos);
	    }
	    
	    private List<TourneyCategoryWrapper> AddCategories(List<TourneyCategoryWrapper> replaceableCategories)
	    {
		    List<TourneyCategoryWrapper> allCategories = new List<TourneyCategoryWrapper>();
		    allCategories.AddRange(replaceableCategories);
		    
			// Regular categories follow the replaceable ones. When names match, regular goods are
			// appended after the replaceable goods inside the same wrapper instance that
			// replaceableCategories also holds.
			foreach (var categoryData in _data.GetMessage().Shop.CategoriesList) {
				
				var currentCategory = allCategories.FirstOrDefault(element => element.Name == categoryData.CategoryName);
				if (currentCategory != null) {
					currentCategory.ShopGoods.AddRange(categoryData.GoodsList);					
				} else {
					allCategories.Add(new TourneyCategoryWrapper(categoryData.CategoryName, categoryData.GoodsList));
				}
			}
		    
		    return allCategories;
	    }
	    
	    private void CreateShop()
	    {
		    List<TourneyCategoryWrapper> replaceableCategories = ExtractCategoriesFromReplaceableGoods();
		    // Ids are collected before AddCategories runs. AddCategories appends regular goods
		    // into these same wrapper lists, so collecting afterwards would also mark regular
		    // goods in same-named categories as replaceable.
		    _replaceableGoods = new List<int>();
		    foreach (var CategoryWrapper in replaceableCategories) 
		    {
			    _replaceableGoods.AddRange(CategoryWrapper.ShopGoods.Select(shopGood => shopGood.Id));
		    }
			
			List<TourneyCategoryWrapper> allCategories = AddCategories(replaceableCategories);

			var categories = new List<Shop.AdditionalShopCategoryWrapper>();
			// Every category wrapper shares this one TourneyShop instance and the shop-entity
			// factory.
			TourneyShop tourneyShop = ShopManager.GetShop<TourneyShop>();
		    categories.AddRange(allCategories.Select(
			    categoryData => new Shop.AdditionalShopCategoryWrapper(categoryData.Name, categoryData.ShopGoods, tourneyShop, ShopGoodEntitiesFactory.CreateShopGoodEntity)));

		    _shop = new Shop.AdditionalShopWrapper(categories);
	    }

	    public ResourcesCollection GetParticipationPrice(ServerInteraction.TourneyParticipationDetails participationDetails)
	    {
		    return GetParticipationPrice(participationDetails.ParticipationType, participationDetails.ThroneRoomGrade);
	    }
	    
	    public ResourcesCollection GetParticipationPrice(ServerInteraction.TourneyParticipationType participationType, int throneRoomGrade)
	    {
		    // GetThroneRoomSettings never returns null, so the price fields below are always
		    // readable.
		    var throneRoomSettings = GetThroneRoomSettings(throneRoomGrade);
		    // The price starts with no resources, so FREE and unknown types return an empty
		    // collection.
		    var price = new ResourcesCollection(new KeyValuePair<ResourceType, int>[0]);
	    
		    switch (participationType)
		    {
			    case ServerInteraction.TourneyParticipationType.FREE:
				    break;
			    
			    case ServerInteraction.TourneyParticipationType.TOURNEY_TICKET:
				    price[ResourceType.TOURNEY_TICKET] = throneRoomSettings.ParticipatePriceTourneyTicket;
				    break;
			    
			    case ServerInteraction.TourneyParticipationType.FOOD:
				    price[ResourceType.FOOD] = throneRoomSettings.ParticipatePriceFood;
				    break;
			    
			    default:
				    Logger.Error($"DataHelperTourney.GetParticipationPrice unknown participation type {participationType}");
				    break;
		    }

		    return price;
	    }

	    private Settings.TourneySettings.Types.SettingsPerThroneRoomGrade GetThroneRoomSettings(int throneRoomGrade)
	    {
		    var throneRoomSettings = _data.GetMessage().SettingsPerThroneRoomGradeList.FirstOrDefault((subSettings) => subSettings.ThroneRoomGrade == throneRoomGrade);
		    if (throneRoomSettings == null)
		    {
			    Logger.Error($"DataHelperTourney.GetThroneRoomSettings no settings for {throneRoomGrade}");
			    
			    // An unknown grade falls back to the last configured grade, or to the default
			    // instance when the list is empty.
			    throneRoomSettings = _data.GetMessage().SettingsPerThroneRoomGradeList.Count > 0
				    ? _data.GetMessage().SettingsPerThroneRoomGradeList[_data.GetMessage().SettingsPerThroneRoomGradeList.Count - 1]
				    : Settings.TourneySettings.Types.SettingsPerThroneRoomGrade.DefaultInstance;
		    }

		    return throneRoomSettings;
	    }

	    public Shop.AdditionalShopWrapper GetShop()
	    {
		    return _shop;
	    }

	    public bool IsReplaceableGood(IShopGoodEntity shopGood)
	    {
		    return _replaceableGoods.Contains(shopGood.GetId().AsInt());
	    }
	    
	    public int GetRefreshReplaceableGoodsPriceForThroneGrade(int throneGrade)
	    {
		    // Uses the first replaceable block for the grade and returns 0 when none matches. The
		    // refresh lock lookup below works the same way.
		    var refresh_info = _data.GetMessage().Shop.ReplaceableGoodsList.FirstOrDefault(r => r.ThroneRoomGrade == throneGrade);
		    return refresh_info != null ? refresh_info.RefreshGoodsPrice : 0;
	    }
	    
	    public int GetRefreshLockSecondsForThroneGrade(int throneGrade)
	    {
		    var refresh_info = _data.GetMessage().Shop.ReplaceableGoodsList.FirstOrDefault(r => r.ThroneRoomGrade == throneGrade);
		    return refresh_info != null ? refresh_info.RefreshLockSeconds : 0;
	    }

	    public Settings.TourneySettings.Types.SettingsPerThroneRoomGrade GetSettingsForThroneRoom(int throneRoomGrade)
	    {
		    // This guard keeps the Last() fallback below from throwing on an empty list.
		    if (_data == null || _data.GetMessage().SettingsPerThroneRoomGradeNullOrEmpty)
		    {
			    Logger.Error("DataHelperTourney.GetSettingsForThroneRoom no data");
			    return Settings.TourneySettings.Types.SettingsPerThroneRoomGrade.DefaultInstance;
		    }
		    
		    var settings = _data.GetMessage().SettingsPerThroneRoomGradeList
			    .FirstOrDefault((settings_) => settings_.ThroneRoomGrade == throneRoomGrade);
		    
		    if (settings != null) {
			    return settings;
		    }
			
			Logger.Error($"DataHelperTourney.GetSettingsForThroneRoom no settings for grade {throneRoomGrade}");
		    // An unknown grade falls back to the last configured entry.
		    return _data.GetMessage().SettingsPerThroneRoomGradeList.Last();
	    }
	    
	    public ReadOnlyCollection<TourneySeason.Types.TourneySeasonReward> GetSeasonRewards()
	    {
		    return _data.GetMessage().Seasons.RewardsList;
	    }

	    public bool CanGetFromInvasions()
	    {
		    return CanGetFromSource(0);
	    }
	    
	    public bool CanGetFromChests()
	    {
		    return CanGetFromSource(1);
	    }
	    
	    public bool CanGetFromQuests()
	    {
		    return CanGetFromSource(2);
	    }

	    private bool CanGetFromSource(int sourceBit)
	    {
		    // Missing data or an absent mask allows every source. Otherwise the source's bit is
		    // tested. Example: mask 5 (binary 101) allows invasions (bit 0) and quests (bit 2),
		    // but not chests, because 5 & 2 is 0.
		    return _data == null
		           || !_data.GetMessage().HasTicketSourcesIntMask
		           || (_data.GetMessage().TicketSourcesIntMask & (1 << sourceBit)) != 0;
	    }

	    public int PhasesCount => _data.GetMessage().PeriodsCount;

	    public NewsMessage SuperPrizeRewardMessage => _data.GetMessage().SuperPrizeRewardMessage;
	    public NewsMessage WinnerRewardMessage => _data.GetMessage().WinnerRewardMessage;
	    public NewsMessage TourneyEndWithoutRewardMessage => _data.GetMessage().TourneyEndWithoutRewardMessage;
	    public NewsMessage SeasonRewardMessage => _data.GetMessage().SeasonRewardMessage;

	    public NewsMessage DefaultRewardMessage => _data.GetMessage().DefaultRewardMessage;

	    /// <summary>
	    /// Returns 0 when the reader is not ready or no chat settings exist.
	    /// </summary>
	    public int ChatFinishTimeDuration => _data.IsReady() && _data.GetMessage().TourneyChatSettings != null
		    ? _data.GetMessage().TourneyChatSettings.ChatFinishTimeSec
		    : 0;
    }

    /// <summary>
    /// Name is the key used to merge categories while the shop is built. ShopGoods is a copy of the
    /// input taken with ToList, so later AddRange calls grow only this list.
    /// </summary>
    public class TourneyCategoryWrapper
    {
        public readonly string Name;
        public readonly List<Settings.ShopGood> ShopGoods;

        public TourneyCategoryWrapper(string name, IEnumerable<Settings.ShopGood> shopGoods)
        {
            Name    = name;
            ShopGoods = shopGoods.ToList();
        }
    }
    
    /// <summary>
    /// Rewards for one participation type: place-range rewards kept in sorted order, and per-battle
    /// rewards from which guaranteed badge totals are summed.
    /// </summary>
    public class TourneyRewardsByParticipate
    {
	    private readonly List<RewardPerPlaces> _rankedAwards;
	    private readonly List<Settings.TourneySettings.Types.BattleReward> _battleRewards;
	    
	    public TourneyRewardsByParticipate(Settings.TourneySettings.Types.RewardsPerParticipationType settings)
	    {
		    ParticipationType = settings.ParticipationType;
		    
		    _rankedAwards = new List<RewardPerPlaces>();
		    foreach (var item in settings.RankedAwardsList)
		    {
			    _rankedAwards.Add(new RewardPerPlaces(item.Places, item.AwardsList));
		    }
		    // Sorted using RewardPerPlaces' own ordering.
		    _rankedAwards.Sort();

		    _battleRewards = settings.BattleRewardList.ToList();
	    }
	    
	    /// <summary>
	    /// Used by Clone. The new instance takes ownership of the given ranked-awards list, while
	    /// the battle-rewards list is copied and its elements are shared.
	    /// </summary>
	    private TourneyRewardsByParticipate(List<RewardPerPlaces> rankedAwards, List<Settings.TourneySettings.Types.BattleReward> battleRewards, 
		    ServerInteraction.TourneyParticipationType participationType)
	    {
		    _rankedAwards = rankedAwards;
		    _battleRewards = battleRewards.ToList();
		    this.ParticipationType = participationType;
	    }

	    public ServerInteraction.TourneyParticipationType ParticipationType { get; private set; }
	    
	    public ReadOnlyCollection<RewardPerPlaces> RankedAwards => _rankedAwards.AsReadOnly();

	    public int GetGuaranteedTourneyBadgesForBattle(int battleIndex)
	    {
		    // Uses the first reward whose BattleNum matches. Logs and returns 0 when there is
		    // none.
		    var settings = _battleRewards.FirstOrDefault(reward => reward.BattleNum == battleIndex);
		    if (settings == null)
		    {
			    Logger.Error($"TourneyRewardsByParticipate.GetGuaranteedRewardsForBattle no settings for battle index {battleIndex}");
			    return 0;
		    }
		    return GetTourneyBadjesFromBattleReward(settings);
	    }
	    
	    public bool HasTicketRewardsForBattle(int battleIndex)
	    {
		    return _battleRewards.Any(reward => reward.BattleNum == battleIndex);
	    }

	    private static int GetTourneyBadjesFromBattleReward(Settings.TourneySettings.Types.BattleReward battleReward)
	    {
		    // Sums TOURNEY_BADGE amounts from resource-type rewards only. Example: resource
		    // rewards holding badges 3 and 5 plus food 10 give 8.
		    return battleReward.RewardsList
			    .Where(reward => reward.Type == Reward.Types.Type.RESOURCES_REWARD)
			    .Select((reward, i) => reward.GetExtension(ServerInteraction.ResourcesReward.Ext).Resources.ValuesList)
			    .SelectMany((resources) => resources)
			    .Where((value) => value.Type == ResourceType.TOURNEY_BADGE)
			    .Select(value => value.Value)
			    .Sum();
	    }
	    
	    public int GetGuaranteedTourneyBadgesForAllBattles()
	    {
		    return _battleRewards.Select(GetTourneyBadjesFromBattleReward).Sum();
	    }

	    private void AddRewardsForPlace(int place, IList<Reward> rewards)
	    {
		    foreach (var placeAward in _rankedAwards)
		    {
			    // Ranges are inclusive at both ends, and every range that contains the place
			    // receives the rewards. Example: with ranges 1–1 and 2–10, place 5 affects only
			    // 2–10. A range that covers several keys gets one call per key.
			    if (place >= placeAward.PlacesRange.Min && place <= placeAward.PlacesRange.Max)
			    {
				    placeAward.SetAdditionalRewards(rewards);
			    }
		    }
	    }
	    
	    public void AddAdditionalRewards(Dictionary<int, List<Reward>> additionalRewards)
	    {
		    foreach (var rewards in additionalRewards)
		    {
			    AddRewardsForPlace(rewards.Key, rewards.Value);
		    }
	    }
	    
	    /// <summary>
	    /// Each RewardPerPlaces is cloned, so additional rewards applied to the copy do not reach
	    /// the cached instance.
	    /// </summary>
	    public TourneyRewardsByParticipate Clone()
	    {
		    List<RewardPerPlaces> rankedAwardsClone = new List<RewardPerPlaces>();
		    foreach (var place in _rankedAwards)
		    {
			    rankedAwardsClone.Add(place.Clone());
		    }
		    var newSPS = new TourneyRewardsByParticipate(rankedAwardsClone, _battleRewards, ParticipationType);
		    return newSPS;
	    }
    }
}
