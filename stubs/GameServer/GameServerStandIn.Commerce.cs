// Part of the game server stand-in: the answers of commerce and progression. Chests open with
// rewards drawn from their reward packs, quests and achievements progress by what the server
// counts (the game's rooms, the chests opened), rewards are claimed once, levels are rewarded one
// at a time; the premium account, the offers (in the location), the achievements and the rate-me
// state go with the location. An auto-clicker's contract is paid from the castle and kept in its
// auto-clickers until cancelled.
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;

namespace GameServer
{
    public partial class GameServerStandIn
    {
        /// <summary>
        /// What the server keeps of a game's progression.
        /// </summary>
        private class CommerceState
        {
            public int OpenedChests;
            public readonly HashSet<int> ClaimedQuests = new HashSet<int>();
            /// <summary>
            /// The achievements' levels whose rewards were claimed, as (achievement, level).
            /// </summary>
            public readonly HashSet<(int, int)> ClaimedAchievements = new HashSet<(int, int)>();
            public int LastRewardedLevel = 1;
            /// <summary>
            /// The lottery's prizes as drawn for the game, and how often each was won.
            /// </summary>
            public List<LotteryStateResponse.Types.LotteryPrizeEntry> Prizes;
            /// <summary>
            /// The collection's cards (a new player has one of each) and its harvests.
            /// </summary>
            public readonly Dictionary<int, int> Cards = GameResources.Commerce.FestivalCollectionSet.CollectionGroupsList
                .SelectMany(group => group.CollectionsList).SelectMany(collection => collection.CardIdsList).Distinct().ToDictionary(card => card, card => 1);
            public readonly Dictionary<int, int> Harvests = new Dictionary<int, int>();
            public readonly List<FestivalCommanderPathState.Types.UnlockedSlot> UnlockedSlots = new List<FestivalCommanderPathState.Types.UnlockedSlot>();
            /// <summary>
            /// What the player last answered the rate-me dialog (nothing yet for a new player).
            /// </summary>
            public RateMeState RateMe = new RateMeState(null, null, null, null, null, null);
        }

        /// <summary>
        /// RATE_ME_STATE: the game's rate-me state. It goes with the location; the client asks the
        /// player after a won PvE battle once it comes again (the answer to BATTLE_RESULT may push
        /// it: Push(gameId, RateMeStateOf(gameId, now))).
        /// </summary>
        public BaseResponse RateMeStateOf(int gameId, int now)
        {
            return new BaseResponse(BaseResponse.Types.Type.RATE_ME_STATE, null, now)
                .SetExtension(RateMeStateResponse.Cmd, new RateMeStateResponse(CommerceOf(gameId).RateMe));
        }

        private readonly Dictionary<int, CommerceState> _commerce = new Dictionary<int, CommerceState>();
        private readonly Random _random = new Random();

        private CommerceState CommerceOf(int gameId)
        {
            lock (_commerce)
            {
                CommerceState state;
                if (!_commerce.TryGetValue(gameId, out state))
                {
                    state = new CommerceState();
                    _commerce[gameId] = state;
                }
                return state;
            }
        }

        static partial void LocationCommerce(CastleState location, int now)
        {
            // Two chests in the storage, to open.
            location.StoredItems.Add(new StoredItem(new ItemEntry(ItemEntry.Types.Type.CHEST_ITEM).SetExtension(ChestEntry.Ext, new ChestEntry(GameResources.Commerce.ChestId)), 300, 2));
        }

        partial void PushesCommerce(int gameId, int now, List<BaseResponse> pushes)
        {
            pushes.Add(new BaseResponse(BaseResponse.Types.Type.PREMIUM_ACCOUNT_STATE, null, now)
                .SetExtension(PremiumAccountStateResponse.Cmd, new PremiumAccountStateResponse(GameResources.Commerce.PremiumId, 0)));
            pushes.Add(new BaseResponse(BaseResponse.Types.Type.ACHIEVEMENT_STATE, null, now)
                .SetExtension(AchievementStateResponse.Cmd, new AchievementStateResponse(GameResources.Commerce.Achievements
                    .Select(achievement => AchievementEntryOf(achievement, gameId, CommerceOf(gameId))).ToList())));
            // The festival runs from a day ago for a week.
            pushes.Add(new BaseResponse(BaseResponse.Types.Type.FESTIVAL_STATE, null, now)
                .SetExtension(FestivalStateResponse.Cmd, new FestivalStateResponse(null, new List<FestivalEntry>
                {
                    new FestivalEntry(GameResources.Commerce.CommerceFestivalId, now - 86400, now + 6 * 86400, FestivalContentStates(CommerceOf(gameId), null)),
                }, null)));
            pushes.Add(RateMeStateOf(gameId, now));
        }

        /// <summary>
        /// The active offer goes with the location (the client takes the location's list as the
        /// whole of them once the location is shown).
        /// </summary>
        partial void OffersCommerce(int gameId, int now, List<OfferState> offers)
        {
            offers.Add(new OfferState(GameResources.Commerce.OfferId, now + 3 * 86400, now).SetExtension(RewardsOfferState.Ext,
                new RewardsOfferState(Draw(GameResources.Commerce.OfferRewardPackId), null, null)));
        }

        partial void AnswerCommerce(BaseRequest request, int gameId, int now, ref BaseResponse answer)
        {
            CommerceState state = CommerceOf(gameId);
            switch (request.Type)
            {
                case BaseRequest.Types.Type.OPEN_CHEST:
                    int chestId = request.GetExtension(OpenChestRequest.Cmd).ChestId;
                    state.OpenedChests++;
                    answer = Pack(new[]
                    {
                        new BaseResponse(BaseResponse.Types.Type.OPEN_CHEST_RESULT, request.Number, now)
                            .SetExtension(OpenChestResponse.Cmd, new OpenChestResponse(chestId, Draw(GameResources.Commerce.Chests.First(chest => chest.Id == chestId).RewardPackId))),
                        // A quest counts the chests opened.
                        new BaseResponse(BaseResponse.Types.Type.QUEST_CHANGES, null, now).SetExtension(QuestChangesResponse.Cmd, new QuestChangesResponse()),
                    });
                    break;
                case BaseRequest.Types.Type.GET_QUEST_STATE:
                    answer = new BaseResponse(BaseResponse.Types.Type.QUEST_STATE, request.Number, now)
                        .SetExtension(QuestStateResponse.Cmd, new QuestStateResponse(GameResources.Commerce.ChapterId, new List<Reward>(), QuestEntries(gameId, state), null, now + 86400));
                    break;
                case BaseRequest.Types.Type.CLAIM_QUEST_REWARD:
                    int questId = request.GetExtension(ClaimQuestRewardRequest.Cmd).QuestId;
                    QuestEntry entry = QuestEntries(gameId, state).FirstOrDefault(quest => quest.Id == questId);
                    if (entry != null && entry.Progress >= entry.Limit)
                    {
                        state.ClaimedQuests.Add(questId);
                    }
                    answer = new BaseResponse(BaseResponse.Types.Type.QUEST_CHANGES, request.Number, now).SetExtension(QuestChangesResponse.Cmd, new QuestChangesResponse());
                    break;
                case BaseRequest.Types.Type.CLAIM_ACHIEVEMENT_REWARD:
                    // A reached level's reward, claimed once.
                    ClaimAchievementRewardRequest claimed = request.GetExtension(ClaimAchievementRewardRequest.Cmd);
                    Achievement achievement = GameResources.Commerce.Achievements.FirstOrDefault(each => each.Id == claimed.Id);
                    if (achievement != null && AchievementEntryOf(achievement, gameId, state).LevelRewardsList.Any(reward => reward.Level == claimed.Level))
                    {
                        state.ClaimedAchievements.Add((claimed.Id, claimed.Level));
                    }
                    break;
                case BaseRequest.Types.Type.CLAIM_LEVEL_REWARD:
                    int level = request.GetExtension(ClaimLevelRewardRequest.Cmd).Level;
                    if (level != state.LastRewardedLevel + 1 || GameResources.Commerce.Levels.All(each => each.Level_ != level))
                    {
                        break;
                    }
                    state.LastRewardedLevel = level;
                    answer = new BaseResponse(BaseResponse.Types.Type.LEVEL_REWARDS, request.Number, now)
                        .SetExtension(LevelRewardsResponse.Cmd, new LevelRewardsResponse(level, Draw(GameResources.Commerce.LevelRewardPackId(level))));
                    break;
                case BaseRequest.Types.Type.SET_RATE_ME_STATE:
                    state.RateMe = request.GetExtension(SetRateMeStateRequest.Cmd).State;
                    break;
                case BaseRequest.Types.Type.GET_LOTTERY_STATE:
                    answer = LotteryState(request.Number, now, state);
                    break;
                case BaseRequest.Types.Type.SPIN_LOTTERY:
                    // One of the prizes not yet won as often as it may be.
                    LotteryState(null, now, state);
                    var open = GameResources.Commerce.FestivalLottery.ThroneGradePrizesList[0].PrizesList
                        .Where(prize => state.Prizes.First(each => each.PrizeId == prize.Id).GivenCount < prize.MaxReceiveCount).ToList();
                    int won;
                    lock (_random)
                    {
                        won = open[_random.Next(open.Count)].Id;
                    }
                    int index = state.Prizes.FindIndex(each => each.PrizeId == won);
                    LotteryStateResponse.Types.LotteryPrizeEntry prize = state.Prizes[index];
                    state.Prizes[index] = new LotteryStateResponse.Types.LotteryPrizeEntry(won, prize.GeneratedReward, null, prize.GivenCount + 1);
                    answer = new BaseResponse(BaseResponse.Types.Type.SPIN_LOTTERY_REWARD, request.Number, now)
                        .SetExtension(SpinLotteryRewardResponse.Cmd, new SpinLotteryRewardResponse(GameResources.Commerce.LotteryId, won, prize.GeneratedReward));
                    break;
                case BaseRequest.Types.Type.HARVEST_COLLECTION_REWARD:
                    // One card of each is spent for the collection's chest, opened at once.
                    Collection collection = GameResources.Commerce.FestivalCollectionSet.CollectionGroupsList.SelectMany(group => group.CollectionsList)
                        .First(each => each.Id == request.GetExtension(HarvestCollectionRewardRequest.Cmd).Id);
                    if (collection.CardIdsList.Any(card => state.Cards[card] == 0))
                    {
                        break;
                    }
                    foreach (int card in collection.CardIdsList)
                    {
                        state.Cards[card]--;
                    }
                    int harvests;
                    state.Harvests.TryGetValue(collection.Id, out harvests);
                    state.Harvests[collection.Id] = harvests + 1;
                    answer = new BaseResponse(BaseResponse.Types.Type.OPEN_CHEST_RESULT, request.Number, now).SetExtension(OpenChestResponse.Cmd,
                        new OpenChestResponse(collection.RewardChestId, Draw(GameResources.Commerce.Chests.First(chest => chest.Id == collection.RewardChestId).RewardPackId)));
                    break;
                case BaseRequest.Types.Type.UNLOCK_COMMANDER_PATH_SLOT:
                    int slot = request.GetExtension(UnlockCommanderPathSlotRequest.Cmd).SlotId;
                    Reward slotReward = GameResources.Commerce.FestivalCommanderPath.NodeContentsByThroneLevelList[0].ContentsList.First(content => content.NodeId == slot).RewardInfo.Reward;
                    state.UnlockedSlots.Add(new FestivalCommanderPathState.Types.UnlockedSlot(slot, slotReward));
                    // The prize, then the path's state with it unlocked.
                    answer = Pack(new[]
                    {
                        new BaseResponse(BaseResponse.Types.Type.COMMANDER_PATH_SLOT_REWARD, request.Number, now)
                            .SetExtension(CommanderPathSlotRewardResponse.Cmd, new CommanderPathSlotRewardResponse(GameResources.Commerce.CommanderPathId, slot, slotReward)),
                        new BaseResponse(BaseResponse.Types.Type.FESTIVAL_CONTENT_STATE_BY_TYPE, null, now).SetExtension(FestivalContentStateByTypeResponse.Cmd,
                            new FestivalContentStateByTypeResponse(GameResources.Commerce.CommerceFestivalId, FestivalContentStates(state, FestivalContentType.COMMANDER_PATH))),
                    });
                    break;
                case BaseRequest.Types.Type.BUY_AUTO_CLICKER:
                    BuyAutoClicker(request.GetExtension(BuyAutoClickerRequest.Cmd), gameId, now);
                    answer = new BaseResponse(BaseResponse.Types.Type.STATUS, request.Number, now);
                    break;
                case BaseRequest.Types.Type.CANCEL_AUTO_CLICKER:
                    int cancelled = request.GetExtension(CancelAutoClickerRequest.Cmd).AutoClickerId;
                    Castle(gameId).AutoClickers.RemoveAll(each => each.Id == cancelled);
                    answer = new BaseResponse(BaseResponse.Types.Type.STATUS, request.Number, now);
                    break;
                case BaseRequest.Types.Type.GET_FESTIVAL_CONTENT_STATE_BY_TYPE:
                    var asked = request.GetExtension(GetFestivalContentStateByTypeRequest.Cmd);
                    if (asked.FestivalId == GameResources.Commerce.CommerceFestivalId)
                    {
                        answer = new BaseResponse(BaseResponse.Types.Type.FESTIVAL_CONTENT_STATE_BY_TYPE, request.Number, now).SetExtension(FestivalContentStateByTypeResponse.Cmd,
                            new FestivalContentStateByTypeResponse(asked.FestivalId, FestivalContentStates(state, asked.ContentType)));
                    }
                    break;
            }
        }

        /// <summary>
        /// The states of the festival's collection, its shop and the commander path (of one type, or all).
        /// </summary>
        private static List<FestivalContentState> FestivalContentStates(CommerceState state, FestivalContentType? type)
        {
            var states = new List<FestivalContentState>
            {
                // The set's full prize, not yet won, previews the base part's sword (of its own tier).
                new FestivalContentState(FestivalContentType.COLLECTION).SetExtension(FestivalCollectionsState.Ext, new FestivalCollectionsState(new CollectionsEntry(
                    new CollectionsEntry.Types.GlobalReward(false, false, new EquipmentTemplate(GameResources.Equipments[0].Id, GameResources.Equipments[0].Id, null), null), false,
                    state.Cards.Select(card => new CollectionsEntry.Types.CardInfo(card.Key, card.Value)).ToList(), null,
                    state.Harvests.Select(harvest => new CollectionsEntry.Types.HarvestedCollectionInfo(harvest.Key, false, harvest.Value)).ToList()))),
                new FestivalContentState(FestivalContentType.SHOP).SetExtension(FestivalShopContentState.Ext, new FestivalShopContentState(GameResources.Commerce.CollectionShopId,
                    GameResources.Commerce.CollectionShopGroupId, true, null, null, new List<int> { GameResources.Commerce.CollectorsPassGoodId }, null, null)),
                new FestivalContentState(FestivalContentType.COMMANDER_PATH).SetExtension(FestivalCommanderPathState.Ext,
                    new FestivalCommanderPathState(GameResources.Commerce.CommanderPathId, null, state.UnlockedSlots)),
            };
            return states.Where(each => type == null || each.Type == type).ToList();
        }

        /// <summary>
        /// The lottery at the castle's throne grade, its prizes' rewards drawn once for the game.
        /// </summary>
        private BaseResponse LotteryState(int? number, int now, CommerceState state)
        {
            Lottery.Types.ThroneLotteryPrizes grade = GameResources.Commerce.FestivalLottery.ThroneGradePrizesList[0];
            lock (state)
            {
                if (state.Prizes == null)
                {
                    state.Prizes = grade.PrizesList.Select(prize => new LotteryStateResponse.Types.LotteryPrizeEntry(prize.Id, Draw(prize.Id).First(), null, 0)).ToList();
                }
            }
            return new BaseResponse(BaseResponse.Types.Type.LOTTERY_STATE, number, now)
                .SetExtension(LotteryStateResponse.Cmd, new LotteryStateResponse(GameResources.Commerce.LotteryId, grade.ThroneGrade, state.Prizes));
        }

        /// <summary>
        /// The chapter's quests not yet claimed, the first of each chain, with the progress the
        /// server counts for their task.
        /// </summary>
        private List<QuestEntry> QuestEntries(int gameId, CommerceState state)
        {
            var entries = new List<QuestEntry>();
            foreach (Chapter.Types.QuestList chain in GameResources.Commerce.QuestChapter.QuestListsList)
            {
                Quest quest = chain.QuestsList.Where(id => !state.ClaimedQuests.Contains(id))
                    .Select(id => GameResources.Commerce.Quests.First(each => each.Id == id)).FirstOrDefault();
                if (quest != null)
                {
                    int progress = Math.Min(Counter(quest.Task.TagsList, gameId, state), quest.Task.Limit);
                    entries.Add(new QuestEntry(quest.Id, progress, quest.Task.Limit, false, quest.RewardsList, null));
                }
            }
            return entries;
        }

        private int Counter(IList<string> tags, int gameId, CommerceState state)
        {
            return tags.Contains(GameResources.Commerce.RoomsTag) ? RoomsCount(gameId)
                : tags.Contains(GameResources.Commerce.OpenedChestsTag) ? state.OpenedChests : 0;
        }

        /// <summary>
        /// The achievement at the highest level its counter reached, the rewards of the reached
        /// levels not yet claimed waiting.
        /// </summary>
        private AchievementEntry AchievementEntryOf(Achievement achievement, int gameId, CommerceState state)
        {
            int progress = Counter(achievement.TagsList, gameId, state);
            var reached = achievement.LevelsList.Where(level => progress >= level.Limit).ToList();
            return new AchievementEntry(achievement.Id, reached.Count == 0 ? 0 : reached.Max(level => level.Level), progress,
                reached.Where(level => !state.ClaimedAchievements.Contains((achievement.Id, level.Level)))
                    .Select(level => new LevelReward(level.Level, level.RewardsList)).ToList());
        }

        /// <summary>
        /// BUY_AUTO_CLICKER: the contract of the shop good's auto-clicker for that many seconds, paid
        /// from the castle: a new one starts now, one still running is extended, one over starts
        /// anew. A good or a contract that the settings do not hold, or one the castle cannot pay,
        /// changes nothing.
        /// </summary>
        private void BuyAutoClicker(BuyAutoClickerRequest request, int gameId, int now)
        {
            ShopGood good = GameResources.Commerce.AutoClickerShopGood;
            AutoClickerGood clicker = good.GetExtension(AutoClickerGood.Ext);
            AutoClickerPrice contract = clicker.PricesList.FirstOrDefault(price => price.WorkingSeconds == request.WorkingSeconds);
            CastleState castle = Castle(gameId);
            if (request.ShopGoodId != good.Id || contract == null || !Pay(castle, contract.Price))
            {
                return;
            }
            var started = new AutoClickerEntry(clicker.AutoClickerId, now, contract.WorkingSeconds, contract.WorkingSeconds);
            if (!Change(castle.AutoClickers, each => each.Id == clicker.AutoClickerId, running => now < running.StartTime + running.Duration
                ? Changed(running, "_duration", running.Duration + contract.WorkingSeconds) : started))
            {
                castle.AutoClickers.Add(started);
            }
        }

        /// <summary>
        /// The rewards of a reward pack: every element without weight, and one of the weighted
        /// elements by weight; an element's pack is drawn the same way.
        /// </summary>
        private List<Reward> Draw(int packId)
        {
            ReusableRewardPack pack = GameResources.Commerce.RewardPacks.FirstOrDefault(each => each.Id == packId);
            return pack == null ? new List<Reward>() : Draw(pack.RewardPack);
        }

        private List<Reward> Draw(RewardPack pack)
        {
            var rewards = new List<Reward>();
            var weighted = pack.ElementsList.Where(element => element.Weight > 0).ToList();
            var drawn = pack.ElementsList.Where(element => element.Weight <= 0).ToList();
            if (weighted.Count > 0)
            {
                int roll;
                lock (_random)
                {
                    roll = _random.Next(weighted.Sum(element => element.Weight));
                }
                drawn.Add(weighted.First(element => (roll -= element.Weight) < 0));
            }
            foreach (RewardElement element in drawn)
            {
                if (element.HasPackRef)
                {
                    rewards.AddRange(Draw(element.PackRef.PackId));
                }
                else if (element.HasPack)
                {
                    rewards.AddRange(Draw(element.Pack));
                }
                else if (element.Reward != null)
                {
                    rewards.Add(element.Reward);
                }
            }
            return rewards;
        }
    }
}
