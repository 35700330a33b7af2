// Part of the game server stand-in: the social part's answers (clans, their duels, donations and
// gifts, clan wars, chat, news and notifications, push settings, accounts, friends, visits and
// gifts, the ads chest, profiles and presents, votings), built from the requests' values and the
// settings (GameResources.Social.cs). The server's clans are shared by its games: the other
// players' clans it starts with (Knights, open, at war with Knights of Night, which takes
// requests, and holding a clan gift of Ann's) and those its players create; a clan keeps its
// events (duel bids and results, requests for resources) and gifts for its members' later answers.
// The other players in a game's clan answer its moves at its first request MemberMoveDelay
// seconds later: one fights its duel bid, each donates a piece to its request. Each game's
// notifications, gifts, push settings, linked accounts (beside the other players' own), watched
// videos (the ad service's reward callback tells of each) and votes, and each player's received
// presents, are kept for later answers; what a present, a donation or a clan gift costs or brings
// goes out of or into the game's castle.
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using ClanMember = Sh.ServerInteraction.ClanMember;
using Reward = Sh.Settings.Reward;

namespace GameServer
{
    public partial class GameServerStandIn
    {
        /// <summary>
        /// A clan of the server: its info as players edit it, its members with their roles (game
        /// ids, or the other players it starts with), the join requests it holds and its war.
        /// </summary>
        private class ServerClan
        {
            public ClanInfo Info;
            public readonly Dictionary<int, ClanMemberRole> Members = new Dictionary<int, ClanMemberRole>();
            public readonly HashSet<int> JoinRequests = new HashSet<int>();
            public long WarId;
            public int EnemyId;
            public readonly List<BaseClanEvent> Events = new List<BaseClanEvent>();
            public readonly List<ServerClanGift> Gifts = new List<ServerClanGift>();
        }

        /// <summary>
        /// A member's gift to the clan: the takes left and who took one. Each change comes to the
        /// members as a new clan event of the same gift id, which replaces the older one.
        /// </summary>
        private class ServerClanGift
        {
            public int Id;
            public long EventId;
            public int Time;
            public int Giver;
            public int Amount;
            public readonly HashSet<int> Takers = new HashSet<int>();
        }

        /// <summary>
        /// Seconds after a game's move (a duel bid, a request for resources) before the other
        /// players of its clan answer it.
        /// </summary>
        private const int MemberMoveDelay = 5;

        private const int ClanWarPoints = 2;
        private const int ClanWarSlots = 3;
        private const int PlayerBackGold = 100;

        /// <summary>
        /// Seconds without a request after which a game is back and greets its player (short, as the
        /// stand-in's games live for minutes).
        /// </summary>
        private const int PlayerBackAbsence = 5;

        private readonly object _social = new object();
        private readonly Dictionary<int, ServerClan> _clans = CreateClans();
        private readonly Dictionary<int, string> _otherPlayers = new Dictionary<int, string> { { 1001, "Ann" }, { 1002, "Bob" }, { 1003, "Cid" } };
        private int _nextClanId = 200;
        private long _nextChatMessageId = 1;
        private int _nextNotificationId = 1;
        private readonly Dictionary<int, List<Notification>> _notifications = new Dictionary<int, List<Notification>>();
        private readonly Dictionary<int, List<GiftsStateResponse.Types.InboundGift>> _gifts = new Dictionary<int, List<GiftsStateResponse.Types.InboundGift>>();
        private readonly Dictionary<int, int> _giftsTaken = new Dictionary<int, int>();
        private readonly Dictionary<int, List<int>> _giftsSent = new Dictionary<int, List<int>>();
        private readonly Dictionary<int, List<PushNotificationType>> _disabledPushes = new Dictionary<int, List<PushNotificationType>>();
        private readonly Dictionary<string, int> _linkedAccounts = GameResources.OtherPlayersFacebook
            .ToDictionary(player => AccountKey(new AccountData(player.Value, AccountType.FACEBOOK)), player => player.Key);
        private readonly Dictionary<int, AdsEntry> _adsWatched = new Dictionary<int, AdsEntry>();
        private readonly Dictionary<int, int> _lastRequestTimes = new Dictionary<int, int>();

        /// <summary>
        /// The games that got their player-back letter since they were last loaded.
        /// </summary>
        private readonly HashSet<int> _greeted = new HashSet<int>();

        /// <summary>
        /// The clans' events and gifts take ids in one row (Ann's first gift takes 1).
        /// </summary>
        private long _lastClanEventId = 1;

        private int _lastPresentEntryId;
        private readonly Dictionary<int, List<ReceievedPresentEntry>> _receivedPresents = new Dictionary<int, List<ReceievedPresentEntry>>();

        /// <summary>
        /// The votings begin as the server starts; each game's votes by voting.
        /// </summary>
        private readonly int _votingsStart = Now();
        private readonly Dictionary<int, Dictionary<int, int>> _votes = new Dictionary<int, Dictionary<int, int>>();

        private static Dictionary<int, ServerClan> CreateClans()
        {
            var knights = new ServerClan { Info = NewClanInfo(7, "Knights", ClanInvitePolicy.OPEN, 201), WarId = 55, EnemyId = 8 };
            knights.Members[1001] = ClanMemberRole.HEAD;
            knights.Members[1002] = ClanMemberRole.SOLDIER;
            knights.Gifts.Add(new ServerClanGift { Id = 1, EventId = 1, Time = Now(), Giver = 1001, Amount = GameResources.ClanGiftSetting.Amount });
            var night = new ServerClan { Info = NewClanInfo(8, "Knights of Night", ClanInvitePolicy.BY_REQUEST, 202), WarId = 55, EnemyId = 7 };
            night.Members[1003] = ClanMemberRole.HEAD;
            return new Dictionary<int, ServerClan> { { 7, knights }, { 8, night } };
        }

        private static ClanInfo NewClanInfo(int id, string name, ClanInvitePolicy policy, int back)
        {
            return new ClanInfo(id, name, 0, policy, new ClanInfo.Types.ClanEmblem(1, back, 201, 201), string.Empty, 0, null, GameResources.ClanRegion, 0, null);
        }

        partial void AnswerSocial(BaseRequest request, int gameId, int now, ref BaseResponse answer)
        {
            lock (_social)
            {
                if (CameBack(gameId, now))
                {
                    PushLastNotification(gameId, now);
                }
                MembersMove(gameId, now);
                switch (request.Type)
                {
                    case BaseRequest.Types.Type.SEARCH_FOR_CLANS:
                        string pattern = request.GetExtension(SearchForClansRequest.Cmd).Pattern;
                        answer = ClansFound(request, now, clan => clan.Info.Name.IndexOf(pattern, StringComparison.OrdinalIgnoreCase) >= 0);
                        break;
                    case BaseRequest.Types.Type.GET_CLANS_FOR_JOIN:
                        answer = ClansFound(request, now, clan => clan.Info.InvitePolicy != ClanInvitePolicy.PRIVATE && clan.Members.Count < GameResources.MaxClanMembers);
                        break;
                    case BaseRequest.Types.Type.GET_CLAN_INFO:
                        answer = FullClanInfo(request, now);
                        break;
                    case BaseRequest.Types.Type.CREATE_CLAN:
                        answer = CreateClan(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.EDIT_CLAN:
                        answer = EditClan(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.JOIN_CLAN:
                    case BaseRequest.Types.Type.SEND_JOIN_CLAN_REQUEST:
                        answer = JoinClan(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.ACCEPT_JOIN_CLAN_REQUEST:
                    case BaseRequest.Types.Type.DECLINE_JOIN_CLAN_REQUEST:
                        answer = AnswerJoinRequest(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.CHANGE_CLAN_MEMBER_ROLE:
                        answer = ChangeRole(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.LEAVE_CLAN:
                        answer = LeaveClan(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.GET_SHORT_CLAN_WAR_STATE:
                        answer = new BaseResponse(BaseResponse.Types.Type.CLAN_WAR_SHORT_STATE, request.Number, now)
                            .SetExtension(ShortClanWarStateResponse.Cmd, new ShortClanWarStateResponse(ClanWarsOperationResult.SUCCESS, ShortWarState(ClanOf(gameId), now)));
                        break;
                    case BaseRequest.Types.Type.GET_CLAN_WAR_STATE:
                        answer = ClanWarState(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.GET_CLAN_WAR_SQUAD_UNITS_IN_POINT:
                        answer = SquadsInPoint(request, now);
                        break;
                    case BaseRequest.Types.Type.SEND_CHAT_MSG:
                        answer = SendChatMessage(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.APPLY_NOTIFICATION:
                        int applied = request.GetExtension(ApplyNotificationRequest.Cmd).NotificationId;
                        NotificationsOf(gameId).RemoveAll(notification => notification.Id == applied);
                        answer = new BaseResponse(BaseResponse.Types.Type.STATUS, request.Number, now);
                        break;
                    case BaseRequest.Types.Type.UPDATE_PUSH_NOTIFICATION_SETTINGS:
                        _disabledPushes[gameId] = request.GetExtension(UpdatePushNotificationSettingsRequest.Cmd).DisabledTypesList
                            .Select(type => (PushNotificationType) type).ToList();
                        answer = PushSettings(gameId, request.Number, now);
                        break;
                    case BaseRequest.Types.Type.CHECK_ACCOUNTS:
                        answer = CheckAccount(request, now);
                        break;
                    case BaseRequest.Types.Type.LINK_GAME:
                        answer = LinkGame(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.FIND_FRIENDS:
                        answer = FindFriends(request, now);
                        break;
                    case BaseRequest.Types.Type.APPLY_ADS_MAIN_REWARD:
                        answer = ApplyAdsMainReward(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.OPEN_CHEST:
                        // The ads chest's (the shop's chests are the commerce part's).
                        if (request.GetExtension(OpenChestRequest.Cmd).ChestId == GameResources.AdsChestId)
                        {
                            answer = new BaseResponse(BaseResponse.Types.Type.OPEN_CHEST_RESULT, request.Number, now)
                                .SetExtension(OpenChestResponse.Cmd, new OpenChestResponse(GameResources.AdsChestId, Draw(GameResources.AdsChestRewards)));
                        }
                        break;
                    case BaseRequest.Types.Type.VISIT_PLAYER:
                        int visited = request.GetExtension(VisitPlayerRequest.Cmd).PlayerId;
                        answer = new BaseResponse(BaseResponse.Types.Type.VISIT_PLAYER, request.Number, now).SetExtension(VisitPlayerResponse.Cmd, VisitPlayer(visited, now));
                        break;
                    case BaseRequest.Types.Type.SEND_GIFT:
                        int target = request.GetExtension(SendGiftRequest.Cmd).TargetGameId;
                        GiftsTo(target).RemoveAll(gift => gift.Donor.Character.Id == gameId);
                        GiftsTo(target).Add(new GiftsStateResponse.Types.InboundGift(PlayerWithClan(gameId), 1, null, null));
                        if (!_giftsSent.ContainsKey(gameId))
                        {
                            _giftsSent[gameId] = new List<int>();
                        }
                        _giftsSent[gameId].Add(target);
                        Push(target, GiftsState(target, null, now));
                        answer = GiftsState(gameId, request.Number, now);
                        break;
                    case BaseRequest.Types.Type.CREATE_DUEL_BID:
                        answer = CreateDuelBid(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.CANCEL_DUEL_BID:
                        answer = CancelDuelBid(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.PLACE_CLAN_DONATE_BID:
                        answer = RequestDonations(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.GET_CLAN_GIFT:
                        answer = TakeClanGift(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.GET_PLAYER_PROFILE:
                        answer = Profile(request, now);
                        break;
                    case BaseRequest.Types.Type.SEND_PRESENT:
                        answer = SendPresent(request, gameId, now);
                        break;
                    case BaseRequest.Types.Type.VOTE:
                        // A vote for a variant of the voting, once a voting.
                        VoteRequest vote = request.GetExtension(VoteRequest.Cmd);
                        Voting voting = GameResources.Votings.FirstOrDefault(candidate => candidate.Id == vote.VotingId);
                        if (voting != null && voting.VariantsList.Any(variant => variant.Id == vote.Result) && !VotesOf(gameId).ContainsKey(vote.VotingId))
                        {
                            VotesOf(gameId)[vote.VotingId] = vote.Result;
                        }
                        answer = Votings(gameId, request.Number, now);
                        break;
                    case BaseRequest.Types.Type.TAKE_GIFT:
                        int donor = request.GetExtension(TakeGiftRequest.Cmd).DonorGameId;
                        if (GiftsTo(gameId).RemoveAll(gift => gift.Donor.Character.Id == donor) > 0)
                        {
                            _giftsTaken[gameId] = GiftsTaken(gameId) + 1;
                        }
                        answer = GiftsState(gameId, request.Number, now);
                        break;
                }
            }
        }

        /// <summary>
        /// With the location: the administration's news, the game's notifications (with a
        /// player-back letter when the game is back after an absence), its gifts, push settings,
        /// presents, votings and clan.
        /// </summary>
        partial void PushesSocial(int gameId, int now, List<BaseResponse> pushes)
        {
            lock (_social)
            {
                _greeted.Remove(gameId);
                CameBack(gameId, now);
                pushes.Add(new BaseResponse(BaseResponse.Types.Type.ADMIN_MESSAGES, null, now).SetExtension(AdminMessagesResponse.Cmd, new AdminMessagesResponse(new List<AdminMessage>
                {
                    new AdminMessage(201, AdminMessage.Types.Category.NEWS, "LID.News.Welcome.Header", "LID.News.Welcome.Text", "newsWelcome", null, null, null, null),
                })));
                pushes.Add(new BaseResponse(BaseResponse.Types.Type.NOTIFICATIONS, null, now).SetExtension(NotificationsResponse.Cmd, new NotificationsResponse(NotificationsOf(gameId).ToList())));
                pushes.Add(GiftsState(gameId, null, now));
                pushes.Add(PushSettings(gameId, null, now));
                pushes.Add(PresentsState(gameId, now));
                pushes.Add(Votings(gameId, null, now));
                if (ClanOf(gameId) != null)
                {
                    pushes.Add(PlayerClan(gameId, now));
                }
            }
        }

        /// <summary>
        /// A game whose last request is PlayerBackAbsence seconds old is back: its player gets the
        /// player-back letter with its reward, once a load (an idle game's later pings bring none).
        /// </summary>
        private bool CameBack(int gameId, int now)
        {
            int last;
            bool back = _lastRequestTimes.TryGetValue(gameId, out last) && now - last >= PlayerBackAbsence && !_greeted.Contains(gameId);
            _lastRequestTimes[gameId] = now;
            if (back)
            {
                _greeted.Add(gameId);
                Notify(gameId, now, Notification.Types.NotificationType.PLAYER_BACK, PlayerBackNotification.Ext, new PlayerBackNotification(GameResources.PlayerBackGroup,
                    new List<Reward> { GameResources.ResourceReward(ResourceType.GOLD, PlayerBackGold) }));
            }
            return back;
        }

        // ---- clans ------------------------------------------------------------------------------

        private ServerClan ClanOf(int playerId)
        {
            return _clans.Values.FirstOrDefault(clan => clan.Members.ContainsKey(playerId));
        }

        private string NameOf(int playerId)
        {
            string name;
            return _otherPlayers.TryGetValue(playerId, out name) ? name : "Player" + playerId;
        }

        private Character Member(ServerClan clan, int playerId)
        {
            ClanMember member = clan != null ? new ClanMember(clan.Info.Id, clan.Members[playerId], 0, null) : null;
            return new Character(playerId, NameOf(playerId), 1, 0, 1, member, !_otherPlayers.ContainsKey(playerId), 0);
        }

        private CharacterWithClanInfo PlayerWithClan(int playerId)
        {
            ServerClan clan = ClanOf(playerId);
            return new CharacterWithClanInfo(Member(clan, playerId), clan != null ? Info(clan) : null);
        }

        private static ClanInfo Info(ServerClan clan)
        {
            ClanInfo info = clan.Info;
            return new ClanInfo(info.Id, info.Name, info.Rating, info.InvitePolicy, info.Standard, info.Description, info.MinRatingToJoin,
                clan.Members.Count, info.LocaleId, info.ClanWarRating, null);
        }

        private List<Character> Members(ServerClan clan)
        {
            return clan.Members.Keys.Select(id => Member(clan, id)).ToList();
        }

        private BaseResponse ClansFound(BaseRequest request, int now, Func<ServerClan, bool> which)
        {
            return new BaseResponse(BaseResponse.Types.Type.SEARCH_FOR_CLANS_RESULT, request.Number, now)
                .SetExtension(SearchForClansResponse.Cmd, new SearchForClansResponse(_clans.Values.Where(which).Select(Info).ToList()));
        }

        private BaseResponse FullClanInfo(BaseRequest request, int now)
        {
            ServerClan clan;
            _clans.TryGetValue(request.GetExtension(ClanIdRequest.Cmd).ClanId, out clan);
            return new BaseResponse(BaseResponse.Types.Type.FULL_CLAN_INFO, request.Number, now)
                .SetExtension(FullClanInfoResponse.Cmd, new FullClanInfoResponse(clan != null ? Info(clan) : null, clan != null ? Members(clan) : null, null));
        }

        /// <summary>
        /// PLAYER_CLAN: the player's clan, its members, its events and gifts as the player sees them,
        /// when the player's request for resources cools down, and its war; no clan when the player
        /// has none.
        /// </summary>
        private BaseResponse PlayerClan(int gameId, int now)
        {
            ServerClan clan = ClanOf(gameId);
            BaseClanEvent request = clan != null ? OpenEvents(clan, gameId, BaseClanEvent.Types.Type.DONATE_BID, now).FirstOrDefault() : null;
            var donations = new ClanDonationInfo(request != null ? request.GetExtension(DonateBidEvent.Event).BidDieTime : 0, 0, 0);
            // Its rewards in their plainest form: none yet.
            return new BaseResponse(BaseResponse.Types.Type.PLAYER_CLAN, null, now).SetExtension(PlayerClanResponse.Cmd, clan == null
                ? new PlayerClanResponse(null, null, null, null, null, null, null)
                : (PlayerClanResponse) GameResources.Filled(typeof(PlayerClanResponse), 0, new HashSet<Type>(), new Dictionary<string, object>
                {
                    { "_clan", Info(clan) }, { "_clanWarState", ShortWarState(clan, now) }, { "_members", Members(clan) }, { "_donationInfo", donations },
                    { "_events", new ClanEventsView(clan.Events.Concat(clan.Gifts.Select(gift => GiftEvent(gift, gameId))).OrderBy(e => e.CreateTime).ToList(), Members(clan)) },
                }));
        }

        private static BaseResponse OperationResult(BaseRequest request, int now, ClanOperationResult.Types.Type result)
        {
            return new BaseResponse(BaseResponse.Types.Type.CLAN_OPERATION_RESULT, request.Number, now)
                .SetExtension(ClanOperationResult.Cmd, new ClanOperationResult(result));
        }

        /// <summary>
        /// A clan change: its result, then the player's clan as it is now; the other members'
        /// games get their clan with their next answer.
        /// </summary>
        private BaseResponse ClanChanged(BaseRequest request, int gameId, int now, ServerClan clan)
        {
            if (clan != null)
            {
                foreach (int member in clan.Members.Keys.Where(id => id != gameId && !_otherPlayers.ContainsKey(id)))
                {
                    Push(member, PlayerClan(member, now));
                }
            }
            return Pack(new[] { OperationResult(request, now, ClanOperationResult.Types.Type.SUCCESS), PlayerClan(gameId, now) });
        }

        private BaseResponse CreateClan(BaseRequest request, int gameId, int now)
        {
            ClanInfo info = request.GetExtension(CreateOrEditClanRequest.Cmd).Clan;
            if (ClanOf(gameId) != null)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.PLAYER_ALREADY_AT_ANOTHER_CLAN);
            }
            string name = (info.Name ?? string.Empty).Trim();
            if (name.Length < GameResources.ClanNameLength.Min || name.Length > GameResources.ClanNameLength.Max || !IsValidEmblem(info.Standard)
                || _clans.Values.Any(other => string.Equals(other.Info.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.INVALID_CLAN_MSG);
            }
            var clan = new ServerClan { Info = new ClanInfo(_nextClanId++, name, 0, info.InvitePolicy, info.Standard, info.Description, info.MinRatingToJoin, null, info.LocaleId, 0, null) };
            clan.Members[gameId] = ClanMemberRole.HEAD;
            _clans[clan.Info.Id] = clan;
            return ClanChanged(request, gameId, now, clan);
        }

        /// <summary>
        /// An emblem of the settings' first frame, backs and icons, in a colour its icon takes.
        /// </summary>
        private static bool IsValidEmblem(ClanInfo.Types.ClanEmblem emblem)
        {
            int[] colours;
            return emblem != null && emblem.FrameId == 1 && GameResources.EmblemBacks.Contains(emblem.BackId)
                && GameResources.EmblemIcons.TryGetValue(emblem.IconId, out colours)
                && (emblem.HasIconColorId ? colours.Contains(emblem.IconColorId) : colours.Length == 0);
        }

        private BaseResponse EditClan(BaseRequest request, int gameId, int now)
        {
            ClanInfo info = request.GetExtension(CreateOrEditClanRequest.Cmd).Clan;
            ServerClan clan = ClanOf(gameId);
            if (clan == null)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN);
            }
            if (Rank(clan.Members[gameId]) < Rank(ClanMemberRole.SUBSTITUTION))
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.NOT_ENOUGH_RIGHTS);
            }
            if (!IsValidEmblem(info.Standard))
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.INVALID_CLAN_MSG);
            }
            ClanInfo old = clan.Info;
            clan.Info = new ClanInfo(old.Id, old.Name, old.Rating, info.InvitePolicy, info.Standard, info.Description, info.MinRatingToJoin, null, info.LocaleId, old.ClanWarRating, null);
            return ClanChanged(request, gameId, now, clan);
        }

        private BaseResponse JoinClan(BaseRequest request, int gameId, int now)
        {
            bool byRequest = request.Type == BaseRequest.Types.Type.SEND_JOIN_CLAN_REQUEST;
            ServerClan clan;
            if (ClanOf(gameId) != null)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.PLAYER_ALREADY_AT_ANOTHER_CLAN);
            }
            if (!_clans.TryGetValue(request.GetExtension(ClanIdRequest.Cmd).ClanId, out clan))
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.CLAN_NOT_FOUND);
            }
            if (clan.Info.InvitePolicy != (byRequest ? ClanInvitePolicy.BY_REQUEST : ClanInvitePolicy.OPEN))
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.THE_INVITE_POLICY_FAILED);
            }
            if (clan.Members.Count >= GameResources.MaxClanMembers)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.THE_CLAN_IS_FULL);
            }
            // The server's players have no rating yet.
            if (clan.Info.MinRatingToJoin > 0)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.NOT_ENOUGH_RATING_TO_JOIN);
            }
            if (byRequest)
            {
                return OperationResult(request, now, clan.JoinRequests.Add(gameId)
                    ? ClanOperationResult.Types.Type.SUCCESS
                    : ClanOperationResult.Types.Type.YOUR_JOIN_REQUEST_ALREDY_EXISTS);
            }
            clan.Members[gameId] = ClanMemberRole.SOLDIER;
            return ClanChanged(request, gameId, now, clan);
        }

        /// <summary>
        /// An officer or higher accepts a join request (the player joins as a soldier) or declines it
        /// (the player gets a notification).
        /// </summary>
        private BaseResponse AnswerJoinRequest(BaseRequest request, int gameId, int now)
        {
            int player = request.GetExtension(ClanPlayerIdRequest.Cmd).TargetPlayerId;
            ServerClan clan = ClanOf(gameId);
            if (clan == null)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN);
            }
            if (Rank(clan.Members[gameId]) < Rank(ClanMemberRole.OFFICER))
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.NOT_ENOUGH_RIGHTS);
            }
            if (!clan.JoinRequests.Remove(player))
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.THE_JOIN_REQUEST_NOT_FOUND);
            }
            if (request.Type == BaseRequest.Types.Type.DECLINE_JOIN_CLAN_REQUEST)
            {
                Notify(player, now, Notification.Types.NotificationType.JOIN_CLAN_REQUEST_DECLINED, JoinClanRequestDeclinedNotification.Ext,
                    new JoinClanRequestDeclinedNotification(Info(clan)));
                PushLastNotification(player, now);
                return OperationResult(request, now, ClanOperationResult.Types.Type.SUCCESS);
            }
            if (ClanOf(player) != null)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.PLAYER_ALREADY_AT_ANOTHER_CLAN);
            }
            clan.Members[player] = ClanMemberRole.SOLDIER;
            return ClanChanged(request, gameId, now, clan);
        }

        private static int Rank(ClanMemberRole role)
        {
            return Array.IndexOf(GameResources.ClanRoles, role);
        }

        /// <summary>
        /// A member outranking another may give them a role up to their own; giving the head's
        /// role, the head becomes the substitution.
        /// </summary>
        private BaseResponse ChangeRole(BaseRequest request, int gameId, int now)
        {
            ChangeClanMemberRoleRequest change = request.GetExtension(ChangeClanMemberRoleRequest.Cmd);
            ServerClan clan = ClanOf(gameId);
            if (clan == null)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN);
            }
            if (!clan.Members.ContainsKey(change.MemberId))
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.COULD_NOT_FIND_PLAYER);
            }
            if (clan.Members[change.MemberId] != change.SourceRole)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.THE_EXPECTED_ROLE_WAS_CHANGED);
            }
            int own = Rank(clan.Members[gameId]);
            if (Rank(change.NewRole) < 0 || own <= Rank(change.SourceRole) || Rank(change.NewRole) > own)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.NOT_ENOUGH_RIGHTS);
            }
            if (change.NewRole == ClanMemberRole.HEAD)
            {
                clan.Members[gameId] = ClanMemberRole.SUBSTITUTION;
            }
            clan.Members[change.MemberId] = change.NewRole;
            return ClanChanged(request, gameId, now, clan);
        }

        /// <summary>
        /// A leaving head hands the clan to the highest member left; the last member's leaving ends
        /// the clan.
        /// </summary>
        private BaseResponse LeaveClan(BaseRequest request, int gameId, int now)
        {
            ServerClan clan = ClanOf(gameId);
            if (clan == null)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN);
            }
            bool head = clan.Members[gameId] == ClanMemberRole.HEAD;
            clan.Members.Remove(gameId);
            if (clan.Members.Count == 0)
            {
                _clans.Remove(clan.Info.Id);
            }
            else if (head)
            {
                clan.Members[clan.Members.OrderByDescending(member => Rank(member.Value)).First().Key] = ClanMemberRole.HEAD;
            }
            return ClanChanged(request, gameId, now, clan);
        }

        // ---- duels, donations and clan gifts ----------------------------------------------------

        private static ClanMemberRoleToken Token(ServerClan clan, int playerId)
        {
            return new ClanMemberRoleToken(playerId, clan.Members[playerId]);
        }

        /// <summary>
        /// The clan's events of that type that the player started and that are still open (a duel
        /// bid for its lifetime, a request for resources until its end).
        /// </summary>
        private static List<BaseClanEvent> OpenEvents(ServerClan clan, int playerId, BaseClanEvent.Types.Type type, int now)
        {
            return clan.Events.Where(clanEvent => clanEvent.Type == type && (type == BaseClanEvent.Types.Type.DUEL_BID
                ? clanEvent.GetExtension(DuelBidEvent.Event).Initiator.MemberId == playerId && clanEvent.CreateTime + GameResources.DuelBidLifetime > now
                : clanEvent.GetExtension(DonateBidEvent.Event).Initiator.MemberId == playerId && clanEvent.GetExtension(DonateBidEvent.Event).BidDieTime > now)).ToList();
        }

        /// <summary>
        /// A clan event, as each member sees it, comes to the members' games with their next answer.
        /// </summary>
        private void PushClanEvent(ServerClan clan, int now, Func<int, BaseClanEvent> seenBy)
        {
            foreach (int member in clan.Members.Keys.Where(id => !_otherPlayers.ContainsKey(id)))
            {
                Push(member, new BaseResponse(BaseResponse.Types.Type.CLAN_EVENTS, null, now).SetExtension(ClanEventsResponse.Cmd,
                    new ClanEventsResponse(new ClanEventsView(new List<BaseClanEvent> { seenBy(member) }, Members(clan)))));
            }
        }

        /// <summary>
        /// A new event of the clan, kept and sent to its members.
        /// </summary>
        private void AddClanEvent(ServerClan clan, BaseClanEvent clanEvent)
        {
            clan.Events.Add(clanEvent);
            PushClanEvent(clan, clanEvent.CreateTime, member => clanEvent);
        }

        /// <summary>
        /// The player's duel bid in the clan (one at a time), which the game's members may accept.
        /// </summary>
        private BaseResponse CreateDuelBid(BaseRequest request, int gameId, int now)
        {
            ServerClan clan = ClanOf(gameId);
            if (clan == null)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN);
            }
            if (OpenEvents(clan, gameId, BaseClanEvent.Types.Type.DUEL_BID, now).Count > 0)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.DUEL_BID_ALREADY_EXISTS);
            }
            AddClanEvent(clan, new BaseClanEvent(++_lastClanEventId, now, BaseClanEvent.Types.Type.DUEL_BID)
                .SetExtension(DuelBidEvent.Event, new DuelBidEvent(Token(clan, gameId), 1, null)));
            return OperationResult(request, now, ClanOperationResult.Types.Type.SUCCESS);
        }

        /// <summary>
        /// The player's open bid withdrawn: the members' games drop it.
        /// </summary>
        private BaseResponse CancelDuelBid(BaseRequest request, int gameId, int now)
        {
            ServerClan clan = ClanOf(gameId);
            if (clan == null)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN);
            }
            List<BaseClanEvent> bids = OpenEvents(clan, gameId, BaseClanEvent.Types.Type.DUEL_BID, now);
            if (bids.Count == 0)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.DUEL_BID_NOT_FOUND);
            }
            clan.Events.RemoveAll(bids.Contains);
            var cancelled = new BaseClanEvent(++_lastClanEventId, now, BaseClanEvent.Types.Type.DUEL_BID_CANCELED)
                .SetExtension(DuelBidCanceledEvent.Event, new DuelBidCanceledEvent(Token(clan, gameId)));
            PushClanEvent(clan, now, member => cancelled);
            return OperationResult(request, now, ClanOperationResult.Types.Type.SUCCESS);
        }

        /// <summary>
        /// The player asks the clan for a resource the clan hall's grade lets members ask for, once
        /// a cooldown; the request lasts as long as the cooldown.
        /// </summary>
        private BaseResponse RequestDonations(BaseRequest request, int gameId, int now)
        {
            ServerClan clan = ClanOf(gameId);
            if (clan == null)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN);
            }
            ResourceType resource = request.GetExtension(SendClanDonateBidRequest.Cmd).ResourceType;
            RoomEntry hall = Castle(gameId).Rooms.FirstOrDefault(room => room.RoomId == GameResources.ClanHallId);
            ClanDonateSettings.Types.GradeSetting grade = hall == null ? null
                : GameResources.ClanDonations.SettingsPerGradeList.FirstOrDefault(setting => setting.Grade == hall.Grade);
            ClanDonateSettings.Types.ResourceDonateSetting asked = grade == null ? null
                : grade.ResourceDonateSettingList.FirstOrDefault(setting => setting.ResourceType == resource);
            if (asked == null)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.DONATE_NOT_AVAILABLE);
            }
            if (OpenEvents(clan, gameId, BaseClanEvent.Types.Type.DONATE_BID, now).Count > 0)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.DONATE_YOU_HAS_ACTIVE_BID);
            }
            AddClanEvent(clan, new BaseClanEvent(++_lastClanEventId, now, BaseClanEvent.Types.Type.DONATE_BID).SetExtension(DonateBidEvent.Event,
                new DonateBidEvent(Token(clan, gameId), now + grade.DonateBidCdSec, grade.Grade, resource, asked.DonatePiecesCount, new List<DonateBidEvent.Types.ReceivedDonation>())));
            return OperationResult(request, now, ClanOperationResult.Types.Type.SUCCESS);
        }

        /// <summary>
        /// The other players of the game's clan answer its moves MemberMoveDelay seconds old: the
        /// first of them accepts its duel bid and fights it (their castles are as new as any, so the
        /// attack fails); each donates a piece to its request for resources that none has answered,
        /// which the game's castle gets and its player is told of.
        /// </summary>
        private void MembersMove(int gameId, int now)
        {
            ServerClan clan = ClanOf(gameId);
            List<int> others = clan == null ? new List<int>() : clan.Members.Keys.Where(_otherPlayers.ContainsKey).ToList();
            if (others.Count == 0)
            {
                return;
            }
            foreach (BaseClanEvent bid in OpenEvents(clan, gameId, BaseClanEvent.Types.Type.DUEL_BID, now).Where(bid => now - bid.CreateTime >= MemberMoveDelay))
            {
                clan.Events.Remove(bid);
                AddClanEvent(clan, new BaseClanEvent(++_lastClanEventId, now, BaseClanEvent.Types.Type.DUEL_RESULT).SetExtension(DuelResultEvent.Event,
                    new DuelResultEvent(0, Token(clan, gameId), Token(clan, others[0]), false, null, null)));
            }
            foreach (BaseClanEvent asked in OpenEvents(clan, gameId, BaseClanEvent.Types.Type.DONATE_BID, now).Where(asked => now - asked.CreateTime >= MemberMoveDelay))
            {
                DonateBidEvent bid = asked.GetExtension(DonateBidEvent.Event);
                if (!bid.ReceivedDonationsNullOrEmpty)
                {
                    continue;
                }
                int piece = GameResources.ClanDonations.SettingsPerGradeList.First(setting => setting.Grade == bid.DonationGrade)
                    .ResourceDonateSettingList.First(setting => setting.ResourceType == bid.RequestedResource).DonatePieceSize;
                foreach (int donor in others)
                {
                    Earn(Castle(gameId), GameResources.Price(bid.RequestedResource, piece));
                    Notify(gameId, now, Notification.Types.NotificationType.DONATE_WAS_RECEIVED, DonateWasReceivedNotification.Ext,
                        new DonateWasReceivedNotification(Member(clan, donor), GameResources.Price(bid.RequestedResource, piece)));
                    PushLastNotification(gameId, now);
                }
                clan.Events[clan.Events.IndexOf(asked)] = new BaseClanEvent(asked.Id, asked.CreateTime, asked.Type).SetExtension(DonateBidEvent.Event,
                    Changed(Changed(bid, "_leastDonationPieces", bid.LeastDonationPieces - others.Count), "_receivedDonations",
                        others.Select(donor => new DonateBidEvent.Types.ReceivedDonation(donor, 1)).ToList()));
            }
        }

        private static BaseClanEvent GiftEvent(ServerClanGift gift, int viewer)
        {
            return new BaseClanEvent(gift.EventId, gift.Time, BaseClanEvent.Types.Type.CLAN_GIFT).SetExtension(ClanGiftEvent.Event,
                new ClanGiftEvent(gift.Id, GameResources.ClanGiftSetting.Id, gift.Amount, gift.Giver, gift.Takers.Contains(viewer)));
        }

        /// <summary>
        /// A take of a clan's gift, once a member while takes are left: its resources go to the
        /// castle; the members' games get the gift as it now stands.
        /// </summary>
        private BaseResponse TakeClanGift(BaseRequest request, int gameId, int now)
        {
            ServerClan clan = ClanOf(gameId);
            if (clan == null)
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN);
            }
            int id = request.GetExtension(GetClanGiftRequest.Cmd).Id;
            ServerClanGift gift = clan.Gifts.FirstOrDefault(candidate => candidate.Id == id);
            if (gift == null || gift.Amount == 0 || gift.Takers.Contains(gameId))
            {
                return OperationResult(request, now, ClanOperationResult.Types.Type.CLAN_GIFT_IS_EMPTY);
            }
            gift.Takers.Add(gameId);
            gift.Amount--;
            gift.EventId = ++_lastClanEventId;
            gift.Time = now;
            Earn(Castle(gameId), GameResources.ClanGiftSetting.Resources);
            PushClanEvent(clan, now, member => GiftEvent(gift, member));
            var taken = new ClanOperationResult(ClanOperationResult.Types.Type.SUCCESS).SetExtension(ClanOperationResult.Types.ClanGetGiftOperationResult.Ext,
                new ClanOperationResult.Types.ClanGetGiftOperationResult(new List<Reward> { new Reward(Reward.Types.Type.RESOURCES_REWARD)
                    .SetExtension(ResourcesReward.Ext, new ResourcesReward(GameResources.ClanGiftSetting.Resources)) }));
            return new BaseResponse(BaseResponse.Types.Type.CLAN_OPERATION_RESULT, request.Number, now).SetExtension(ClanOperationResult.Cmd, taken);
        }

        // ---- clan wars --------------------------------------------------------------------------

        private static ShortClanWarState ShortWarState(ServerClan clan, int now)
        {
            return clan == null || clan.WarId == 0
                ? new ShortClanWarState(ShortClanWarState.Types.ActiveClanWarState.NO, null, null, null)
                : new ShortClanWarState(ShortClanWarState.Types.ActiveClanWarState.FIGHTING, now + 3600, clan.WarId, false);
        }

        /// <summary>
        /// The war's map: its points, and the two clans at war.
        /// </summary>
        private BaseResponse ClanWarState(BaseRequest request, int gameId, int now)
        {
            long warId = request.GetExtension(GetClanWarStateRequest.Cmd).ClanWarId;
            List<ServerClan> clans = _clans.Values.Where(clan => clan.WarId == warId).ToList();
            var response = clans.Count == 0
                ? new ClanWarStateResponse(0, ClanWarsOperationResult.WRONG_CLAN, null, null)
                : new ClanWarStateResponse(1, ClanWarsOperationResult.SUCCESS, (ClanWarState) GameResources.Filled(typeof(ClanWarState), 0, new HashSet<Type>(),
                    new Dictionary<string, object>
                    {
                        { "_clanWarId", warId }, { "_editorState", null }, { "_battleState", null }, { "_finishedState", null },
                        { "_clans", clans.Select(Info).ToList() },
                        { "_points", Enumerable.Range(1, ClanWarPoints).Select(id => (ClanWarPoint) GameResources.Filled(typeof(ClanWarPoint), 0, new HashSet<Type>(),
                            new Dictionary<string, object> { { "_id", id }, { "_maxSlotsCount", ClanWarSlots } })).ToList() },
                    }), null);
            return new BaseResponse(BaseResponse.Types.Type.CLAN_WAR_STATE, request.Number, now).SetExtension(ClanWarStateResponse.Cmd, response);
        }

        /// <summary>
        /// The squads each clan of the war placed on the point: none are placed.
        /// </summary>
        private BaseResponse SquadsInPoint(BaseRequest request, int now)
        {
            GetClanWarSquadUnitsInPointRequest point = request.GetExtension(GetClanWarSquadUnitsInPointRequest.Cmd);
            var squads = _clans.Values.Where(clan => clan.WarId == point.ClanWarId)
                .Select(clan => new ClanWarSquadUnitsInPointResponse.Types.SquadsForClan(clan.Info.Id, null)).ToList();
            return new BaseResponse(BaseResponse.Types.Type.CLAN_WAR_SQUAD_UNITS_IN_POINT, request.Number, now)
                .SetExtension(ClanWarSquadUnitsInPointResponse.Cmd, new ClanWarSquadUnitsInPointResponse(point.ClanWarId, point.PointId, squads));
        }

        // ---- chat -------------------------------------------------------------------------------

        /// <summary>
        /// The line sent goes to the sender in the answer and to the other games with their next one.
        /// </summary>
        private BaseResponse SendChatMessage(BaseRequest request, int gameId, int now)
        {
            var author = new ChatMsgAuthor(ChatMsgAuthor.Types.Type.PLAYER_AUTHOR).SetExtension(PlayerChatMsgAuthor.Ext, new PlayerChatMsgAuthor(PlayerWithClan(gameId)));
            var line = new ChatMsg(_nextChatMessageId++, now, request.GetExtension(SendChatMsgRequest.Cmd).Msg, author);
            Func<int?, BaseResponse> messages = number => new BaseResponse(BaseResponse.Types.Type.CHAT_MESSAGES, number, now)
                .SetExtension(ChatMessagesResponse.Cmd, new ChatMessagesResponse(new List<ChatMsg> { line }));
            lock (_gameIds)
            {
                foreach (int other in _gameIds.Values.Where(id => id != gameId))
                {
                    Push(other, messages(null));
                }
            }
            return messages(request.Number);
        }

        // ---- news, notifications and push settings ----------------------------------------------

        private List<Notification> NotificationsOf(int gameId)
        {
            if (!_notifications.ContainsKey(gameId))
            {
                _notifications[gameId] = new List<Notification>();
            }
            return _notifications[gameId];
        }

        private void Notify<T>(int gameId, int now, Notification.Types.NotificationType type, Google.ProtocolBuffers.GeneratedExtensionLite<Notification, T> extension, T value)
            where T : Google.ProtocolBuffers.IMessageLite
        {
            NotificationsOf(gameId).Add(new Notification(_nextNotificationId++, now, type).SetExtension(extension, value));
        }

        /// <summary>
        /// The game's newest notification, pushed with its next answer.
        /// </summary>
        private void PushLastNotification(int gameId, int now)
        {
            Push(gameId, new BaseResponse(BaseResponse.Types.Type.NOTIFICATIONS, null, now)
                .SetExtension(NotificationsResponse.Cmd, new NotificationsResponse(new List<Notification> { NotificationsOf(gameId).Last() })));
        }

        private BaseResponse PushSettings(int gameId, int? number, int now)
        {
            List<PushNotificationType> disabled;
            return new BaseResponse(BaseResponse.Types.Type.PUSH_NOTIFICATION_SETTINGS, number, now).SetExtension(PushNotificationSettingsResponse.Cmd,
                new PushNotificationSettingsResponse(_disabledPushes.TryGetValue(gameId, out disabled) ? disabled : new List<PushNotificationType>(), false));
        }

        // ---- accounts ---------------------------------------------------------------------------

        private static string AccountKey(AccountData account)
        {
            return account.Type + ":" + account.Account;
        }

        private BaseResponse CheckAccount(BaseRequest request, int now)
        {
            AccountData account = request.GetExtension(CheckAccountRequest.Cmd).AccountData;
            int gameId;
            bool linked = _linkedAccounts.TryGetValue(AccountKey(account), out gameId);
            return new BaseResponse(BaseResponse.Types.Type.CHECK_ACCOUNTS, request.Number, now).SetExtension(CheckAccountResponse.Cmd, new CheckAccountResponse(
                new CheckAccountResponse.Types.AccountDataExt(account, linked ? gameId : (int?) null, linked ? NameOf(gameId) : null, linked ? 1 : (int?) null, null, null)));
        }

        /// <summary>
        /// An account links to one game; a game links one account of each type.
        /// </summary>
        private BaseResponse LinkGame(BaseRequest request, int gameId, int now)
        {
            AccountData account = request.GetExtension(LinkGameRequest.Cmd).ToAccount;
            bool taken = _linkedAccounts.ContainsKey(AccountKey(account))
                || _linkedAccounts.Any(link => link.Value == gameId && link.Key.StartsWith(account.Type + ":", StringComparison.Ordinal));
            if (!taken)
            {
                _linkedAccounts[AccountKey(account)] = gameId;
            }
            return new BaseResponse(BaseResponse.Types.Type.LINK_GAME, request.Number, now).SetExtension(LinkGameResponse.Cmd,
                new LinkGameResponse(taken ? LinkGameResponse.Types.LinkGameResponseStatus.LINKED_ALREADY : LinkGameResponse.Types.LinkGameResponseStatus.OK, account));
        }

        /// <summary>
        /// The players whose games the accounts sent are linked to.
        /// </summary>
        private BaseResponse FindFriends(BaseRequest request, int now)
        {
            var friends = new List<FindFriendsResponse.Types.SocialFriend>();
            foreach (FindFriendsRequest.Types.FriendsBySocial social in request.GetExtension(FindFriendsRequest.Cmd).FriendsList)
            {
                foreach (string account in social.AccountsList)
                {
                    int player;
                    if (_linkedAccounts.TryGetValue(AccountKey(new AccountData(account, social.AccountType)), out player))
                    {
                        friends.Add(new FindFriendsResponse.Types.SocialFriend(social.AccountType, account, PlayerWithClan(player)));
                    }
                }
            }
            return new BaseResponse(BaseResponse.Types.Type.FIND_FRIENDS_RESULT, request.Number, now).SetExtension(FindFriendsResponse.Cmd, new FindFriendsResponse(friends));
        }

        // ---- rewarded videos --------------------------------------------------------------------

        /// <summary>
        /// The ad service's callback: the game's player watched a video of the placement. A watch of
        /// the ads chest's placement counts towards its chest and starts its cooldown; the game is told
        /// with its next answer (the watch's notification with its reward, and its ads state).
        /// </summary>
        private void AdRewarded(int gameId, string placement)
        {
            if (placement != GameResources.AdsPlacement)
            {
                return;
            }
            int now = Now();
            lock (_social)
            {
                AdsEntry watched;
                if (!_adsWatched.TryGetValue(gameId, out watched))
                {
                    watched = new AdsEntry(GameResources.AdvertisingId, new WatchPeriod(now, 0, now), 0);
                }
                _adsWatched[gameId] = new AdsEntry(GameResources.AdvertisingId,
                    new WatchPeriod(watched.WatchPeriod.StartTime, watched.WatchPeriod.WatchCount + 1, now + GameResources.AdsWatchCooldown),
                    Math.Min(GameResources.AdsChestWatches, watched.MainRewardWatchCount + 1));
                Notify(gameId, now, Notification.Types.NotificationType.ADS_WATCH, AdsWatchNotification.Ext, new AdsWatchNotification(GameResources.AdvertisingId,
                    new List<Reward> { GameResources.ResourceReward(ResourceType.GOLD, GameResources.AdsWatchGold) }));
                PushLastNotification(gameId, now);
                Push(gameId, AdsState(gameId, null, now));
            }
        }

        /// <summary>
        /// The chest of the watches is taken: its watches count anew.
        /// </summary>
        private BaseResponse ApplyAdsMainReward(BaseRequest request, int gameId, int now)
        {
            AdsEntry watched;
            if (_adsWatched.TryGetValue(gameId, out watched) && request.GetExtension(ApplyAdsMainRewardRequest.Cmd).AdsId == watched.Id
                && watched.MainRewardWatchCount >= GameResources.AdsChestWatches)
            {
                _adsWatched[gameId] = new AdsEntry(watched.Id, watched.WatchPeriod, 0);
            }
            return AdsState(gameId, request.Number, now);
        }

        private BaseResponse AdsState(int gameId, int? number, int now)
        {
            AdsEntry watched;
            return new BaseResponse(BaseResponse.Types.Type.ADS_STATE, number, now).SetExtension(AdsStateResponse.Cmd,
                new AdsStateResponse(new AdsState(_adsWatched.TryGetValue(gameId, out watched) ? new List<AdsEntry> { watched } : new List<AdsEntry>())));
        }

        // ---- visits and gifts ------------------------------------------------------------------------------

        /// <summary>
        /// The visited player's castle (as new as the visitor's) and, of the visitor, what the visit
        /// reads of its own castle: the first throne grade.
        /// </summary>
        private VisitPlayerResponse VisitPlayer(int visited, int now)
        {
            var visitor = (VisitorLocationInfo) GameResources.Filled(typeof(VisitorLocationInfo), 0, new HashSet<Type>(), new Dictionary<string, object> { { "_throneLevel", 1 } });
            return (VisitPlayerResponse) GameResources.Filled(typeof(VisitPlayerResponse), 0, new HashSet<Type>(), new Dictionary<string, object>
                { { "_location", CreateLocation(now) }, { "_currentTime", now }, { "_characterWithClanInfo", PlayerWithClan(visited) }, { "_visitorInfo", visitor }, { "_locationChanges", null } });
        }

        private List<GiftsStateResponse.Types.InboundGift> GiftsTo(int gameId)
        {
            if (!_gifts.ContainsKey(gameId))
            {
                _gifts[gameId] = new List<GiftsStateResponse.Types.InboundGift>();
            }
            return _gifts[gameId];
        }

        private int GiftsTaken(int gameId)
        {
            int taken;
            return _giftsTaken.TryGetValue(gameId, out taken) ? taken : 0;
        }

        /// <summary>
        /// The gifts waiting for the game, how many more it may take and whom it sent gifts.
        /// </summary>
        private BaseResponse GiftsState(int gameId, int? number, int now)
        {
            int dayStart = now - now % 86400;
            List<int> sent;
            return new BaseResponse(BaseResponse.Types.Type.GIFTS_STATE, number, now).SetExtension(GiftsStateResponse.Cmd, new GiftsStateResponse(0,
                Math.Max(0, GameResources.TakeGiftsLimit - GiftsTaken(gameId)), dayStart, dayStart + 86400,
                _giftsSent.TryGetValue(gameId, out sent) ? sent.ToList() : null, null, GiftsTo(gameId).ToList()));
        }

        // ---- profiles, presents and votings ----------------------------------------------------

        private List<ReceievedPresentEntry> ReceivedPresents(int playerId)
        {
            if (!_receivedPresents.ContainsKey(playerId))
            {
                _receivedPresents[playerId] = new List<ReceievedPresentEntry>();
            }
            return _receivedPresents[playerId];
        }

        /// <summary>
        /// A player's presents: those received, and the settings' group that anyone may be sent.
        /// </summary>
        private PlayerProfileData.Types.PresentData PresentsOf(int playerId)
        {
            return new PlayerProfileData.Types.PresentData(ReceivedPresents(playerId).ToList(), new List<int>(), new List<int> { GameResources.PresentGroupId }, new List<int>());
        }

        private BaseResponse PresentsState(int gameId, int now)
        {
            return new BaseResponse(BaseResponse.Types.Type.PRESENTS_STATE, null, now).SetExtension(PresentsStateResponse.Cmd, new PresentsStateResponse(PresentsOf(gameId)));
        }

        /// <summary>
        /// PLAYER_PROFILE: the player with the clan, the presents, the rest of the profile in its
        /// plainest form.
        /// </summary>
        private BaseResponse Profile(BaseRequest request, int now)
        {
            int id = request.GetExtension(VisitPlayerRequest.Cmd).PlayerId;
            var data = (PlayerProfileData) GameResources.Filled(typeof(PlayerProfileData), 0, new HashSet<Type>(), new Dictionary<string, object> { { "_presents", PresentsOf(id) } });
            return new BaseResponse(BaseResponse.Types.Type.PLAYER_PROFILE, request.Number, now).SetExtension(PlayerProfileResponse.Cmd, new PlayerProfileResponse(data, PlayerWithClan(id)));
        }

        /// <summary>
        /// A present of the settings, paid out of the sender's castle, goes to the recipient's
        /// presents (a game of the server gets them with its next answer).
        /// </summary>
        private BaseResponse SendPresent(BaseRequest request, int gameId, int now)
        {
            SendPresentRequest send = request.GetExtension(SendPresentRequest.Cmd);
            Present present = GameResources.Presents.FirstOrDefault(candidate => candidate.Id == send.PresentId);
            bool sent = present != null && Pay(Castle(gameId), present.ResourcePrice);
            if (sent)
            {
                ReceivedPresents(send.RecipientId).Add(new ReceievedPresentEntry(++_lastPresentEntryId, present.Id, PlayerWithClan(gameId), send.VisibilityState, now, send.Description));
                if (!_otherPlayers.ContainsKey(send.RecipientId))
                {
                    Push(send.RecipientId, PresentsState(send.RecipientId, now));
                }
            }
            return new BaseResponse(BaseResponse.Types.Type.SEND_PRESENT_RESULT, request.Number, now)
                .SetExtension(SendPresentResultResponse.Cmd, new SendPresentResultResponse(sent, new List<int>(), present == null));
        }

        private Dictionary<int, int> VotesOf(int gameId)
        {
            if (!_votes.ContainsKey(gameId))
            {
                _votes[gameId] = new Dictionary<int, int>();
            }
            return _votes[gameId];
        }

        /// <summary>
        /// The votings of the settings, with the game's vote in each it voted in.
        /// </summary>
        private BaseResponse Votings(int gameId, int? number, int now)
        {
            int vote;
            return new BaseResponse(BaseResponse.Types.Type.VOTINGS_RESPONSE, number, now).SetExtension(VotingsResponse.Cmd, new VotingsResponse(GameResources.Votings
                .Select(voting => new VotingsResponse.Types.VotingView(voting.Id, _votingsStart, VotesOf(gameId).TryGetValue(voting.Id, out vote) ? vote : (int?) null)).ToList()));
        }
    }
}
