/*
 * Performs the client's one-time server-messaging setup as a step of the loading sequence. The
 * first call to Perform does three things in a fixed order. It adds the generated proto extension
 * sets to the shared registry, binds each response type to its handler in the connector's default
 * handler table, and then runs the ability-related initializers. A static flag is shared by all
 * instances, so later instances skip all of that and only signal completion. Every step is
 * synchronous, so the whole table is filled before Finished is called.
 */
using Sh.Battle;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.ServerInteraction.OfflineMode.Generators;
using Sh.Settings;
using Sh.Settings.Proto;
using Sh.UnityUI;
using UnityEngine;
using AttackLogCommand = Sh.ServerInteraction.AttackLogCommand;
using LevelCommands = Sh.ServerInteraction.Commands.LevelCommands;

namespace Sh {
	/// <summary>
	/// A loading step that does its work inside Perform and reports completion through Finished,
	/// which it inherits from LoadingBaseTask.
	/// </summary>
	public class InitializationTask : LoadingBaseTask {
		/// <summary>
		/// The flag is static, so it is shared by every instance and lasts for the process. It is
		/// set only after InitServerInteraction returns. If that method throws, the flag stays
		/// false, and the next Perform call runs the whole setup again, including the registrations
		/// that had already succeeded.
		/// </summary>
		private static bool _isInited;

		public InitializationTask() {
		}

		/// <summary>
		/// Finished is reached on both paths. A second InitializationTask created later therefore
		/// completes at once without repeating any registration. For example, the first run sets
		/// the flag, and a second instance skips straight to Finished.
		/// </summary>
		protected override void Perform() {
			if (!_isInited) {
				InitServerInteraction();
				_isInited = true;
			}

			// This call comes after the setup has returned. Anything that runs once this task has
			// finished can rely on the registry and handler table being populated.
			Finished();
		}

		/// <summary>
		/// The registry extensions are added first and the response handlers after them. The
		/// ability helpers are initialized last, once the messaging layer is wired.
		/// </summary>
		private static void InitServerInteraction() {
			// The connector singleton is read once into a local. Every AddHandler call below
			// writes into this instance's DefaultHandlers table.
			var serverConnector = ServerConnector.Instance;
			// Each RegisterAllExtensions call adds one generated proto file's extension
			// definitions to the shared registry. A payload carried in an extension field can be
			// parsed as its typed message only if its file was registered here. When adding a new
			// proto file with extensions, add a call in this list.
			SystemResponses.RegisterAllExtensions(SharedProtoRegistry.instance);
			LocationResponses.RegisterAllExtensions(SharedProtoRegistry.instance);
			BattleResponses.RegisterAllExtensions(SharedProtoRegistry.instance);
			TourneyRequests.RegisterAllExtensions(SharedProtoRegistry.instance);
			TourneyResponses.RegisterAllExtensions(SharedProtoRegistry.instance);
			// The Battle name is qualified with ServerInteraction because, inside namespace Sh,
			// the bare name Battle would bind to the imported Sh.Battle namespace, not to this
			// generated type.
			ServerInteraction.Battle.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Proto.Location.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Proto.Quest.RegisterAllExtensions(SharedProtoRegistry.instance);
			// Quest, Achievement, Reward, Unit and several others exist both under
			// ServerInteraction and under Settings. These are separate generated files, and both
			// must be registered. The namespace prefix is what keeps each pair distinct.
			Settings.Proto.Quest.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Proto.Achievement.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Proto.Achievement.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Proto.Reward.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Proto.Reward.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Proto.StoredItem.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Proto.Unit.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Proto.Unit.RegisterAllExtensions(SharedProtoRegistry.instance);
			// The FakeSocialNetwork files are also registered in both namespaces. They match the
			// FAKE_SOCIAL_NETWORK_STATE and FAKE_SOCIAL_NETWORK_CHANGES handlers that are bound
			// further down.
			ServerInteraction.FakeSocialNetwork.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.FakeSocialNetwork.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Proto.Tutorial.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Proto.TutorialAssistant.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Proto.TutorialAssistant.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Chat.RegisterAllExtensions(SharedProtoRegistry.instance);
			ClanEvents.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Clan.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Clan.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Notifications.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Proto.OfferState.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Proto.Offer.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Proto.LocationFeature.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Tourney.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Trophy.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Proto.Trophy.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Proto.PushNotification.RegisterAllExtensions(SharedProtoRegistry.instance);
			ClanWarsResponses.RegisterAllExtensions(SharedProtoRegistry.instance);
			CrusadeRequests.RegisterAllExtensions(SharedProtoRegistry.instance);
			CrusadeResponses.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Festival.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Proto.Festival.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Proto.RewardPreview.RegisterAllExtensions(SharedProtoRegistry.instance);
			SuperEvents.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Proto.RewardInfoFromDescription.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Hero.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Proto.Hero.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Coop.RegisterAllExtensions(SharedProtoRegistry.instance);
			Settings.Proto.Coop.RegisterAllExtensions(SharedProtoRegistry.instance);
			ServerInteraction.Proto.CoopHistory.RegisterAllExtensions(SharedProtoRegistry.instance);
			// The extension list ends here. The handler table is filled after it, so the payload
			// types that the handlers read are already known to the registry.
			CoopResponses.RegisterAllExtensions(SharedProtoRegistry.instance);

			// The default handler table maps a BaseResponse type to the callback that processes
			// it. UNKNOWN gets a handler of its own, so responses of that type still reach a
			// method of their own.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.UNKNOWN, UnknownCommandHandler.Process);
			// EmptyCommand.Process is bound to many types, including STATUS, BATTLE_RESULT,
			// ATTACK_RESULT, TOURNEY_BATTLE and several coop results. This gives those types an
			// entry in the table without a type-specific handler.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.STATUS, EmptyCommand.Process);
			// Ordinary authorization, server address change and authorization failure all go to
			// methods of AuthorizeCommand. Changes to the login flow therefore stay within that
			// one class.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.AUTHORIZE, AuthorizeCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CHANGE_SERVER_URL, AuthorizeCommand.ProcessChangeServerUrl);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.AUTHORIZE_FAIL, AuthorizeCommand.ProcessFail);
			// Unlike most entries, which pass a method group, this one calls CreateHandler once
			// and stores whatever handler object it returns.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.LOCATION, LocationResponseCommand.CreateHandler());
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.PREMIUM_ACCOUNT_STATE, PremiumAccountStateCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.ERROR, ErrorCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.SHOW_MAINTENANCE, MaintenanceResponse.Process);
			// PregnancyCommands serves three response types: NEW_BORN here, plus PREGNANCY_STATUS
			// and LIVING_ROOM_PAIRS further down.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.NEW_BORN, PregnancyCommands.ProcessNewBorn);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TRAIN_RESULT, TrainResultCommand.Handle);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.REMOVE_OBSTACLE, RemoveObstacleCommand.Handle);

			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.BATTLE_RESULT, EmptyCommand.Process);
			// Battle replays and the tutorial battle both go to BattleCommands. The plain battle
			// result uses the shared empty handler.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.BATTLE_REPLAY, BattleCommands.ProcessReplayResponse);

			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.OPEN_CHEST_RESULT, OpenChestCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.VISIT_PLAYER, VisitPlayerCommand.CreateHandler());
			// CreateHandler is called separately for SCOUT_PLAYER and for SCOUT_REVENGE_RESPONSE.
			// Each type therefore receives the result of its own call, not one shared instance.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.SCOUT_PLAYER, ScoutPlayerCommand.CreateHandler());
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.SCOUT_REVENGE_RESPONSE, ScoutPlayerCommand.CreateHandler());
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.ATTACK_RESULT, EmptyCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.ATTACK_FAILED, PvpCommands.ProcessAttackPlayerFail);
			// Through the AttackLogCommand alias, the nested BattleHistory type serves both
			// BATTLE_HISTORY and, further down, BATTLE_STATISTIC_FROM_REPLAY. The nested
			// NewDefends type handles NEW_DEFENDS.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.BATTLE_HISTORY, AttackLogCommand.BattleHistory.ProcessAttackLog);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.NEW_DEFENDS, AttackLogCommand.NewDefends.ProcessNewDefends);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TUTORIAL_BATTLE, BattleCommands.ProcessTutorialBattle);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.PREGNANCY_STATUS, PregnancyCommands.ProcessPregnancy);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TRAINING_COMPLETE, TrainingCompleteCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.NEW_WISHES, WishCommands.ProcessNewWishes);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.ROOM_CONSTRUCTED, RoomConstructedCommand.Process);
			// Quest changes, the full quest state and chapter rewards are split across three
			// QuestCommand methods. A new quest response type would need its own entry here.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.QUEST_CHANGES, QuestCommand.ProcessQuestChangesResponse);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.QUEST_STATE, QuestCommand.ProcessQuestState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CHAPTER_REWARDS, QuestCommand.ProcessChapterRewards);
			// TravelMapCommand covers TRAVEL_MAP, PVP_POINT_INFO and INVASION, each through a
			// different method.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TRAVEL_MAP, TravelMapCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.NEW_UNITS, NewUnitsCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.ACHIEVEMENT_STATE, AchievementCommand.ProcessAchievementState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.ACHIEVEMENT_CHANGES, AchievementCommand.ProcessAchievementChanges);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.PLAYERS_TOP, PlayersTopRatingCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.LEVEL_REWARDS, LevelCommands.ProcessLevelRewards);
			// The three tutorial responses (state, step reward and assistants state) all go to
			// TutorialCommand. They match the Tutorial and TutorialAssistant proto files
			// registered above.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TUTORIAL_STATE, TutorialCommand.ProcessTutorialState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TUTORIAL_STEP_REWARD, TutorialCommand.ProcessTutorialStepReward);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TUTORIAL_ASSISTANTS_STATE, TutorialCommand.ProcessTutorialAssistantsState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.SHOW_WINDOW, ShowWindowCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CHECK_ACCOUNTS, CheckAccountsCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.LINK_GAME, LinkGameCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.NOTIFICATIONS, NotificationCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.PVP_POINT_INFO, TravelMapCommand.PvpPointInfoProcess);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.FIND_FRIENDS_RESULT, FindFriendsCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.LIVING_ROOM_PAIRS, PregnancyCommands.ProcessPairsStats);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.GIFTS_STATE, FriendsGiftsCommand.ProcessGiftsState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.NEW_GIFT_WAS_DELIVERED, FriendsGiftsCommand.ProcessNewGift);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.RANDOM_EVENT, RandomEventsCommand.ProcessRandomEvent);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.RANDOM_EVENT_UPDATE, RandomEventsCommand.ProcessRandomEventUpdate);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.INVASION, TravelMapCommand.ProcessInvasion);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COMPLETE_CRAFT, CraftCommands.ProcessCompleteCraft);
			// ADD_ITEM is bound to a method of DebugCommands. It sits in the same table as the
			// regular handlers, so it is reachable like any other response type.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.ADD_ITEM, DebugCommands.ProcessGiveoutItem);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.SERVER_STOP_PLANNED, ServerPlannedStopCommand.Process);
			// The full leaderboard state and its changes are both bound to the same Process
			// method.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.LEADERBOARD_COUNTERS_STATE, LeaderboardCounterCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.LEADERBOARD_COUNTERS_CHANGES, LeaderboardCounterCommand.Process);
			// This handler, along with the other names written with the full
			// Scripts.ServerInteraction.Commands prefix, lives in a namespace the using directives
			// do not import, so the full path is spelled out.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.RATE_ME_STATE, Scripts.ServerInteraction.Commands.RateMeCommands.ProcessResponse);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.ADMIN_MESSAGES, Scripts.ServerInteraction.Commands.NewsCommands.ProcessResponse);

			// The chat responses for general, tourney, clan war and coop chat are spread through
			// the table, but all of them go to ChatCommands.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CHAT_MESSAGES, ChatCommands.ProcessChatMessages);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CHAT_STATUS, ChatCommands.ProcessChatStatus);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COMPLAIN_CHAT_MSG_RESULT, ChatCommands.ProcessComplainResult);
			// The state and changes responses of the fake social network go to two separate
			// methods of one command class.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.FAKE_SOCIAL_NETWORK_STATE, Scripts.ServerInteraction.Commands.FakeSocialNetworkCommands.ProcessState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.FAKE_SOCIAL_NETWORK_CHANGES, Scripts.ServerInteraction.Commands.FakeSocialNetworkCommands.ProcessChange);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TOURNEY_CHAT_MESSAGES, ChatCommands.ProcessTourneyChatMessages);

			// The clan block covers operation results, the player's clan, full clan info, search
			// results, events and duel bids. Clan reward state and clan-war ratings are bound
			// later with the clan war entries.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CLAN_OPERATION_RESULT, ClanCommands.ProcessOperationResult);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.PLAYER_CLAN, ClanCommands.ProcessPlayerClan);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.FULL_CLAN_INFO, ClanCommands.ProcessFullClanInfo);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.SEARCH_FOR_CLANS_RESULT, ClanCommands.ProcessSearchResult);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CLAN_EVENTS, ClanCommands.ProcessClanEvents);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CLANS_TOP_RESPONSE, Scripts.ServerInteraction.Commands.ClansTopRatingCommand.ProcessRating);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.DUEL_BID_INFO, ClanCommands.ProcessDuelInfo);

			// PortalCommands also handles FIRST_PORTAL_LEVEL_WINS and PORTAL_FARMERS_TOP, which
			// are bound just after the captcha pair.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.PORTAL, PortalCommands.ProcessPortalState);

			// Captcha debuff state and captcha validation results each have their own
			// CaptchaCommands method.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CAPTCHA_DEBUFF_STATE, CaptchaCommands.ProcessReceivingDebuffState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CAPTCHA_VALIDATION_RESULT, CaptchaCommands.ProcessValidationCaptcha);

			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.FIRST_PORTAL_LEVEL_WINS, PortalCommands.ProcessPortalLevelWins);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.PORTAL_FARMERS_TOP, PortalCommands.ProcessRatingTop);

			// RandomRewardCommand is also bound to REWARDS_LIST_GOOD further down, through a
			// separate method.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.RANDOM_REWARD_GOOD, RandomRewardCommand.ProcessRandomReward);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CLIENT_VERSION_INFO, ClientVersionCommand.Process);
			// Offer changes and a failed offer application are split between two OfferCommands
			// methods.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.OFFER_CHANGES, OfferCommands.ProcessOfferChanges);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.OFFER_APPLICATION_FAILED, OfferCommands.ProcessApllyFailed);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.PUSH_NOTIFICATION_SETTINGS, PushNotificationSettingsCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.PLAYER_PROFILE, ProfileCommands.ProcessProfile);
			// The trophy state and trophy changes use separate TrophiesCommand methods. This
			// matches the Trophy proto files registered in both namespaces.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TROPHY_STATE, TrophiesCommand.ProcessTrophyState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TROPHY_CHANGES, TrophiesCommand.ProcessTrophyChanges);

			// Tourney responses go to TourneyCommands. The exception is TOURNEY_BATTLE, which uses
			// the shared empty handler.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.FULL_TOURNEY_INFO, TourneyCommands.ProcessFullInfo);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TOURNEY_STATE, TourneyCommands.ProcessState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TOURNEY_SEASON_TOP, TourneyCommands.ProcessSeasonTop);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TOURNEY_CURRENT_SEASON, TourneyCommands.ProcessCurrentSeason);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TOURNEY_SEASONS_HISTORY, TourneyCommands.ProcessSeasonsHistory);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TOURNEY_BATTLE, EmptyCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.TOURNEY_SHOP, TourneyCommands.ProcessShop);

			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.PLAYER_PROFILE_FACEBOOK_POST_REWARDS, FacebookCommands.Process);

			// Both equipment-generation completion and replay battle statistics are bound here,
			// next to each other.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.GENERATED_EQUIPMENT_COMPLETE, BuyGeneratedEquipmentCommand.ProcessComplete);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.BATTLE_STATISTIC_FROM_REPLAY, AttackLogCommand.BattleHistory.ProcessBattleStatistic);

			// The clan war block separates the short state, the full state and state changes, and
			// adds history, attack availability and per-point squad units.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CLAN_WAR_SHORT_STATE, ClanWarsCommands.ProcessShortClanWarState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CLAN_WAR_STATE, ClanWarsCommands.ProcessClanWarState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CLAN_WAR_STATE_CHANGES, ClanWarsCommands.ProcessClanWarStateChanges);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CLAN_WARS_HISTORY, ClanWarsHistoryCommands.ProcessClanWarsHistory);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.AVAILABLE_FOR_ATTACK, AvailableForAttackCommand.ProcessAvailableForAttackResponse);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.PLAYER_WAS_ATTACKED, AvailableForAttackCommand.ProcessPlayerWasAttackedResponse);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CLAN_WAR_TOP, Scripts.ServerInteraction.Commands.ClansTopRatingCommand.ProcessClanWarRating);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CLAN_REWARD_STATE, ClanCommands.ProcessRewardState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CLAN_WAR_SQUAD_UNITS_IN_POINT, ClanWarsCommands.ProcessUnitsForPoint);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CLAN_WAR_CHAT_MESSAGES, ChatCommands.ProcessClanWarChatMessages);

			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.GEMSTONE_MODIFICATION_RESULT, GemstonesCommands.ProcessGemstoneModificationResponce);

			// Every crusade response maps to a distinct CrusadeCommands method, including
			// CRUSADE_DISABLED.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CRUSADE_SHORT_STATE, CrusadeCommands.ProcessShortState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CRUSADE_STATE, CrusadeCommands.ProcessState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CRUSADE_BATTLE_RESULT, CrusadeCommands.ProcessBattleResult);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CRUSADE_BUY_MERCENARY, CrusadeCommands.ProcessBuyMercenary);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CRUSADE_BUY_SPELL, CrusadeCommands.ProcessBuySpell);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CRUSADE_PERIOD_TOP, CrusadeCommands.ProcessTop);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.CRUSADE_DISABLED, CrusadeCommands.OnCrusadeDisabled);

			// FestivalsCommands also takes FESTIVAL_CONTENT_STATE_BY_TYPE further down.
			// FESTIVAL_POINT_INFO goes to a separate FestivalPointCommands class.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.FESTIVAL_STATE, FestivalsCommands.Process);

			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.LOTTERY_STATE, LotteriesCommands.ProcessLotteryState);
			// The spin reward uses the shared empty handler, while the lottery state has a
			// dedicated method.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.SPIN_LOTTERY_REWARD, EmptyCommand.Process);

			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.SUPER_EVENT_RESPONSE, SuperEventsCommand.Process);

			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COMMANDER_PATH_SLOT_REWARD, CommanderPathCommands.ProcessUnlockReward);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.FESTIVAL_CONTENT_STATE_BY_TYPE, FestivalsCommands.ProcessContentState);

			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.REWARDS_LIST_GOOD, RandomRewardCommand.ProcessRewardList);

			// Present-sending and rune insertion results use the shared empty handler.
			// PRESENTS_STATE, bound below, goes to PresentCommands.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.SEND_PRESENT_RESULT, EmptyCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.INSERT_RUNE_RESPONSE, EmptyCommand.Process);
			
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.VOTINGS_RESPONSE, VoteCommands.ProcessVotingResponce);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.FESTIVAL_POINT_INFO, FestivalPointCommands.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.PRESENTS_STATE, PresentCommands.ProcessPresentsState);

			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.ADS_STATE, AdVideoCommands.ProcessAdsState);

			// In the coop block, the full state and invitation-related changes get dedicated
			// CoopCommands methods. Point state, point details, modifiers, active details, invite
			// results, invite operation status and battle results all use the shared empty
			// handler.
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COOP_STATE, CoopCommands.ProcessCoopState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COOP_POINT_STATE, EmptyCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COOP_BATTLE_POINT_DETAILS, EmptyCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COOP_POINT_MODIFIERS, EmptyCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.ACTIVE_COOP_DETAILS, EmptyCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COOP_INVITATIONS_FROM_FRIENDS, CoopCommands.ProcessInvitationsFromFriends);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COOP_FRIEND_INVITE_CHANGE, CoopCommands.ProcessInviteChanges);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COOP_INVITE_RESULT, EmptyCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COOP_FRIEND_INVITATIONS_CHANGE, CoopCommands.ProcessInvitationsChanges);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COOP_INVITE_OPERATION_STATUS, EmptyCommand.Process);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COOP_INVITATIONS_TO_FRIENDS, CoopCommands.ProcessCoopInvitationsToFriends);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COOP_BATTLE_RESULT, EmptyCommand.Process);

            // The global shop has two handlers: one for a single shop state and one for all
            // available shop states.
            serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.GLOBAL_SHOP_STATE, GlobalShopCommands.ProcessShopState);
			serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.ALL_AVAILABLE_GLOBAL_SHOP_STATES, GlobalShopCommands.ProcessAllAvailableShopStates);

            serverConnector.DefaultHandlers.AddHandler(BaseResponse.Types.Type.COOP_CHAT_MESSAGES, ChatCommands.ProcessCoopChatMessages);
            
            // A WISH_SUCCESS request is constructed with two zero arguments, and the reference is
            // discarded at once. Only whatever the ExtendedGameRequest and WishSuccessRequest
            // constructors do has any lasting effect.
            var _ = new ExtendedGameRequest<WishSuccessRequest>(BaseRequest.Types.Type.WISH_SUCCESS, WishSuccessRequest.Cmd,new WishSuccessRequest(0, 0));

			// These three initializers run after the messaging setup and, because of the static
			// flag, at most once per successful setup. They prepare ability effect extraction,
			// ability generation for the offline data generator and the builders for ability
			// description text.
			AbilityEffectsExtractor.Init();
			OfflineDataGenerator.InitAbilitiesGeneration();
			AbilityDescriptionReplacementsInfoBuilder.InitDescriptionsBuilders();
		}
	}
}
