// Part of the game server stand-in: the events and map part's answers (travel map, PvP points,
// scouting and attacks, players' top, tourney, crusade, coop, portal, festivals, random events),
// built from the requests' values and the settings (GameResources.Events.cs), with per-game state
// only where a later answer reads it.
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;

namespace GameServer
{
    public partial class GameServerStandIn
    {
        /// <summary>
        /// Per game: how often the player changed the opponent of each PvP point.
        /// </summary>
        private readonly Dictionary<int, Dictionary<int, int>> _pvpOpponentChanges = new Dictionary<int, Dictionary<int, int>>();

        partial void AnswerEvents(BaseRequest request, int gameId, int now, ref BaseResponse answer)
        {
            switch (request.Type)
            {
                case BaseRequest.Types.Type.GET_PVP_POINT_INFO:
                    answer = PvpPointInfoAnswer(request, gameId, now);
                    break;
                case BaseRequest.Types.Type.CHANGE_PVP_OPPONENT:
                    answer = ChangePvpOpponent(request, gameId, now);
                    break;
                case BaseRequest.Types.Type.SCOUT_PLAYER:
                    answer = ScoutPlayer(request, gameId, now);
                    break;
                case BaseRequest.Types.Type.ATTACK_PLAYER:
                    answer = AttackPlayer(request, gameId, now);
                    break;
                case BaseRequest.Types.Type.GET_PLAYERS_TOP:
                    answer = PlayersTop(request, gameId, now);
                    break;
                case BaseRequest.Types.Type.GET_FULL_TOURNEY_INFO:
                    answer = FullTourneyInfo(gameId, now, request.Number);
                    break;
                case BaseRequest.Types.Type.GET_TOURNEY_STATE:
                    answer = new BaseResponse(BaseResponse.Types.Type.TOURNEY_STATE, request.Number, now)
                        .SetExtension(TourneyStateResponse.Cmd, new TourneyStateResponse(TourneyStateOf(gameId, now)));
                    break;
                case BaseRequest.Types.Type.START_TOURNEY:
                    answer = StartTourney(request, gameId, now);
                    break;
                case BaseRequest.Types.Type.GET_CRUSADE_SHORT_STATE:
                    answer = CrusadeShortStateAnswer(gameId, now, request.Number);
                    break;
                case BaseRequest.Types.Type.START_CRUSADE:
                    answer = StartCrusade(request, gameId, now);
                    break;
                case BaseRequest.Types.Type.GET_CRUSADE_FULL_STATE:
                    answer = CrusadeStateAnswer(gameId, now, request.Number);
                    break;
                case BaseRequest.Types.Type.GET_COOP_STATE:
                    answer = CoopStateAnswer(gameId, now, request.Number);
                    break;
                case BaseRequest.Types.Type.FIND_COOP_RANDOM_PLAYER:
                    answer = FindCoopRandomPlayer(request, gameId, now);
                    break;
                case BaseRequest.Types.Type.FINISH_COOP:
                    lock (_coops)
                    {
                        _coops.Remove(gameId);
                    }
                    answer = CoopStateAnswer(gameId, now, request.Number);
                    break;
                case BaseRequest.Types.Type.GET_ACTIVE_COOP_DETAILS:
                case BaseRequest.Types.Type.COOP_SELECT_POINT:
                case BaseRequest.Types.Type.COOP_POINT_READY:
                    answer = ActiveCoopDetails(request, gameId, now);
                    break;
                case BaseRequest.Types.Type.GET_PORTAL:
                    answer = PortalState(gameId, now, request.Number);
                    break;
                case BaseRequest.Types.Type.GET_PORTAL_FARMERS_TOP:
                    answer = PortalFarmersTop(request, gameId, now);
                    break;
                case BaseRequest.Types.Type.GET_FESTIVAL_POINT_INFO:
                    int festivalPoint = request.GetExtension(GetFestivalPointInfoRequest.Cmd).PointId;
                    answer = !GameResources.FestivalPointIds.Contains(festivalPoint) ? null
                        : new BaseResponse(BaseResponse.Types.Type.FESTIVAL_POINT_INFO, request.Number, now)
                            .SetExtension(FestivalPointInfoResponse.Cmd, new FestivalPointInfoResponse(FestivalPointOf(gameId, festivalPoint)));
                    break;
                case BaseRequest.Types.Type.GET_FESTIVAL_CONTENT_STATE_BY_TYPE:
                    GetFestivalContentStateByTypeRequest content = request.GetExtension(GetFestivalContentStateByTypeRequest.Cmd);
                    answer = content.FestivalId != GameResources.FestivalId ? null : new BaseResponse(BaseResponse.Types.Type.FESTIVAL_CONTENT_STATE_BY_TYPE, request.Number, now)
                        .SetExtension(FestivalContentStateByTypeResponse.Cmd, new FestivalContentStateByTypeResponse(content.FestivalId,
                            FestivalContentStates(now).Where(state => state.Type == content.ContentType).ToList()));
                    break;
                case BaseRequest.Types.Type.PING:
                    RandomEventOnIdle(gameId, request.Number, now);
                    break;
                case BaseRequest.Types.Type.ACCEPT_RANDOM_EVENT:
                    lock (_randomEvents)
                    {
                        RandomEventState accepted;
                        if (_randomEvents.TryGetValue(gameId, out accepted) && accepted.Id == request.GetExtension(AcceptRandomEventRequest.Cmd).Id)
                        {
                            accepted.Accepted = true;
                        }
                    }
                    break;
                case BaseRequest.Types.Type.RESOLVE_RANDOM_EVENT:
                    ResolveRandomEventRequest resolved = request.GetExtension(ResolveRandomEventRequest.Cmd);
                    lock (_randomEvents)
                    {
                        RandomEventState state;
                        if (_randomEvents.TryGetValue(gameId, out state) && state.Id == resolved.Id)
                        {
                            state.Rooms.Remove(resolved.RoomId);
                        }
                    }
                    break;
                case BaseRequest.Types.Type.LEAVE_TOURNEY:
                    lock (_tourneys)
                    {
                        _tourneys.Remove(gameId);
                    }
                    answer = Pack(new[] { new BaseResponse(BaseResponse.Types.Type.STATUS, request.Number, now), TourneyStatePush(gameId, now) });
                    break;
            }
        }

        partial void PushesEvents(int gameId, int now, List<BaseResponse> pushes)
        {
            pushes.Add(FullTourneyInfo(gameId, now, null));
            pushes.Add(CrusadeShortStateAnswer(gameId, now, null));
            pushes.Add(CoopStateAnswer(gameId, now, null));
            pushes.Add(PortalState(gameId, now, null));
            AddFestivalState(now, pushes);
            // The random event on the rooms not yet resolved, as the game accepted it.
            lock (_randomEvents)
            {
                RandomEventState state;
                if (_randomEvents.TryGetValue(gameId, out state) && state.Rooms.Count > 0)
                {
                    pushes.Add(RandomEvent(state, now));
                }
            }
        }

        partial void TravelMapEvents(int gameId, int now, NewTravelMap map)
        {
            foreach (int pointId in GameResources.PvpPointIds)
            {
                map.PvpPoints.Add(new TravelMapResponse.Types.PvpPoint(pointId, new CharacterWithClanInfo(OpponentOf(gameId, pointId), null)));
            }
            foreach (int pointId in GameResources.FestivalPointIds)
            {
                map.FestivalPoints.Add(FestivalPointOf(gameId, pointId));
            }
        }

        // ---- PvP points ---------------------------------------------------------------------

        /// <summary>
        /// The player on a PvP point: another player of the server, a new one each time the
        /// opponent is changed.
        /// </summary>
        private Character OpponentOf(int gameId, int pointId)
        {
            int changes = PvpOpponentChanges(gameId, pointId);
            int id = 100000 + pointId * 100 + changes;
            return new Character(id, "Player" + id, 1 + changes, 10 * (pointId % 100 + 1), 1, null, false, 0);
        }

        private int PvpOpponentChanges(int gameId, int pointId)
        {
            lock (_pvpOpponentChanges)
            {
                Dictionary<int, int> changes;
                int count;
                return _pvpOpponentChanges.TryGetValue(gameId, out changes) && changes.TryGetValue(pointId, out count) ? count : 0;
            }
        }

        private static bool IsPvpPoint(int pointId)
        {
            return GameResources.PvpPointIds.Contains(pointId);
        }

        /// <summary>
        /// A PvP point's state: its opponent, the rating won or lost, the win and the attack's price
        /// (the point's food price).
        /// </summary>
        private PvpPointInfo CreatePvpPointInfo(int gameId, int pointId, int now)
        {
            TravelPoint point = GameResources.Zones.SelectMany(zone => zone.TravelPointsList).First(p => p.Id == pointId);
            Character opponent = OpponentOf(gameId, pointId);
            return new PvpPointInfo(pointId, new CharacterWithClanInfo(opponent, null), new RatingDelta(opponent.Level * 5, opponent.Level * 2),
                GameResources.Price(ResourceType.GOLD, opponent.Level * 10),
                GameResources.Price(ResourceType.FOOD, point.FoodPrice), now, null, 0, opponent.Power, null);
        }

        private BaseResponse PvpPointInfoAnswer(BaseRequest request, int gameId, int now)
        {
            int pointId = request.GetExtension(TravelPointRequest.Cmd).PointId;
            if (!IsPvpPoint(pointId))
            {
                return null;
            }
            return new BaseResponse(BaseResponse.Types.Type.PVP_POINT_INFO, request.Number, now)
                .SetExtension(PvpPointInfoResponse.Cmd, new PvpPointInfoResponse(CreatePvpPointInfo(gameId, pointId, now)));
        }

        /// <summary>
        /// A new opponent on the point: its state follows.
        /// </summary>
        private BaseResponse ChangePvpOpponent(BaseRequest request, int gameId, int now)
        {
            int pointId = request.GetExtension(TravelPointRequest.Cmd).PointId;
            if (!IsPvpPoint(pointId))
            {
                return null;
            }
            lock (_pvpOpponentChanges)
            {
                if (!_pvpOpponentChanges.ContainsKey(gameId))
                {
                    _pvpOpponentChanges[gameId] = new Dictionary<int, int>();
                }
                _pvpOpponentChanges[gameId][pointId] = PvpOpponentChanges(gameId, pointId) + 1;
            }
            return new BaseResponse(BaseResponse.Types.Type.PVP_POINT_INFO, request.Number, now)
                .SetExtension(PvpPointInfoResponse.Cmd, new PvpPointInfoResponse(CreatePvpPointInfo(gameId, pointId, now)));
        }

        /// <summary>
        /// The opponent's castle (a castle as a new player's), the point's state and the attacker's
        /// squad: the player's units.
        /// </summary>
        private BaseResponse ScoutPlayer(BaseRequest request, int gameId, int now)
        {
            int pointId = request.GetExtension(TravelPointRequest.Cmd).PointId;
            if (!IsPvpPoint(pointId))
            {
                return null;
            }
            Sh.ServerInteraction.Location castle = CreateLocation(now);
            var attacker = (VisitorLocationInfo) GameResources.Filled(typeof(VisitorLocationInfo), 0, new HashSet<System.Type>(),
                new Dictionary<string, object> { { "_resources", castle.Resources }, { "_throneLevel", 1 } });
            return new BaseResponse(BaseResponse.Types.Type.SCOUT_PLAYER, request.Number, now)
                .SetExtension(ScoutPlayerResponse.Cmd, new ScoutPlayerResponse(castle, now, CreatePvpPointInfo(gameId, pointId, now),
                    new Squad(castle.UnitsList, null), null, attacker, Plain<TrophiesInfo>(), Plain<CurrentCustomizeItems>()));
        }

        /// <summary>
        /// An attack on the player of a PvP point: the battle against the point's opponent; an
        /// attack on a point the map holds no player on fails.
        /// </summary>
        private BaseResponse AttackPlayer(BaseRequest request, int gameId, int now)
        {
            int pointId = request.GetExtension(TravelPointRequest.Cmd).PointId;
            if (!IsPvpPoint(pointId))
            {
                return new BaseResponse(BaseResponse.Types.Type.ATTACK_FAILED, request.Number, now)
                    .SetExtension(AttackFailResponse.Cmd, new AttackFailResponse(EAttackFailReason.UNKNOWN_FAIL));
            }
            // The point's guard defends with a new castle's units.
            Character guard = OpponentOf(gameId, pointId);
            List<BattleObject> attackers = Attackers(Castle(gameId), 1);
            var battle = new BattleInitialState(BattleType.PVP_BATTLE_TYPE, new OpponentInfo(guard.Id, guard.Name, guard.Level), null, pointId,
                attackers.Concat(Attackers(CreateCastle(now), attackers.Count + 1, Side.SIDE_DEFENDER)).ToList(), null, now, null,
                TravelPoint.Types.Background.FOREST.ToString(), null, null, null, null, null, null, new List<OpponentInfo> { Player(gameId) });
            return AttackResult(gameId, now, request.Number, battle);
        }

        // ---- Tourney -------------------------------------------------------------------------

        /// <summary>
        /// Per game: the tourney the player joined (waiting for its players); none: no tourney.
        /// </summary>
        private readonly Dictionary<int, TourneyParticipationDetails> _tourneys = new Dictionary<int, TourneyParticipationDetails>();

        /// <summary>
        /// How many players a tourney waits for, with the player among them.
        /// </summary>
        private const int TourneyPlayers = 8;

        private TourneyState TourneyStateOf(int gameId, int now)
        {
            TourneyParticipationDetails joined;
            lock (_tourneys)
            {
                if (!_tourneys.TryGetValue(gameId, out joined))
                {
                    // A free tourney can be started at once.
                    return new TourneyState(TourneyStateType.TOURNEY_STATE_NO_TOURNEY, now);
                }
            }
            // The player and the opponents of its PvP points are found.
            return new TourneyState(TourneyStateType.TOURNEY_STATE_WAITING_FOR_START, null)
                .SetExtension(TourneyStateWaitingForStart.Ext, new TourneyStateWaitingForStart(now, 1 + GameResources.PvpPointIds.Length, joined, TourneyPlayers));
        }

        private BaseResponse TourneyStatePush(int gameId, int now)
        {
            return new BaseResponse(BaseResponse.Types.Type.TOURNEY_STATE, null, now)
                .SetExtension(TourneyStateResponse.Cmd, new TourneyStateResponse(TourneyStateOf(gameId, now)));
        }

        private BaseResponse FullTourneyInfo(int gameId, int now, int? number)
        {
            return new BaseResponse(BaseResponse.Types.Type.FULL_TOURNEY_INFO, number, now)
                .SetExtension(FullTourneyInfoResponse.Cmd, new FullTourneyInfoResponse(TourneyStateOf(gameId, now),
                    new CurrentTourneySeasonInfo(null, 0, null, null), new TourneyShopEntry(0, new List<GeneratedEquipmentGoodEntry>())));
        }

        /// <summary>
        /// The player joins a tourney, unless it is in one already; its state follows.
        /// </summary>
        private BaseResponse StartTourney(BaseRequest request, int gameId, int now)
        {
            StartTourneyRequest start = request.GetExtension(StartTourneyRequest.Cmd);
            lock (_tourneys)
            {
                if (!_tourneys.ContainsKey(gameId))
                {
                    _tourneys[gameId] = new TourneyParticipationDetails(1, start.ParticipationType);
                }
            }
            return Pack(new[] { new BaseResponse(BaseResponse.Types.Type.STATUS, request.Number, now), TourneyStatePush(gameId, now) });
        }

        // ---- Crusade and coop -----------------------------------------------------------------

        /// <summary>
        /// Per game: the squad (unit ids) of the player's crusade under way.
        /// </summary>
        private readonly Dictionary<int, List<int>> _crusades = new Dictionary<int, List<int>>();

        /// <summary>
        /// The player sets out with the squad it chose (its castle's units): the crusade's state
        /// answers, the short state (a crusade under way) follows.
        /// </summary>
        private BaseResponse StartCrusade(BaseRequest request, int gameId, int now)
        {
            lock (_crusades)
            {
                _crusades[gameId] = request.GetExtension(StartCrusadeRequest.Cmd).UnitIdsList.ToList();
            }
            return Pack(new[] { CrusadeStateAnswer(gameId, now, request.Number), CrusadeShortStateAnswer(gameId, now, null) });
        }

        /// <summary>
        /// The crusade under way: the first battle next; the squad's units all active, at full
        /// health; the opponents (the settings' battles), each with a castle as a new player's.
        /// </summary>
        private BaseResponse CrusadeStateAnswer(int gameId, int now, int? number)
        {
            List<int> squad;
            lock (_crusades)
            {
                _crusades.TryGetValue(gameId, out squad);
            }
            List<UnitEntry> castleUnits = NewCastle.Value.UnitsList.ToList();
            var units = castleUnits.Where(unit => squad != null && squad.Contains(unit.Id)).Select(unit => new CrusadeUnit(unit.Id, BattleUnitOf(unit), false, null)).ToList();
            var opponents = new List<CrusadeOpponent>();
            for (int index = 1; index <= GameResources.CrusadeOpponents; index++)
            {
                opponents.Add(new CrusadeOpponent(index, "Player" + (200000 + index), index,
                    castleUnits.Select(unit => new CrusadeUnit(unit.Id, BattleUnitOf(unit), false, null)).ToList(), null, null));
            }
            var state = new CrusadeState(1, 1, 0, new Sh.ServerInteraction.CrusadeBattleShop(null, null), 1, 1, units.Count, units,
                units.Select((unit, index) => new CrusadeUnitState(unit.Id, index, 1f)).ToList(), null, null, null, opponents, null, false, null);
            return new BaseResponse(BaseResponse.Types.Type.CRUSADE_STATE, number, now)
                .SetExtension(CrusadeFullStateResponse.Cmd, new CrusadeFullStateResponse(state));
        }

        /// <summary>
        /// A castle's unit as it fights: its sex, name and stats.
        /// </summary>
        private static BattleUnit BattleUnitOf(UnitEntry unit)
        {
            return (BattleUnit) GameResources.Filled(typeof(BattleUnit), 0, new HashSet<System.Type>(), new Dictionary<string, object>
            {
                { "_sex", unit.Sex }, { "_name", unit.Name }, { "_baseStats", unit.BaseStatsList }, { "_battleStats", unit.BaseStatsList },
            });
        }

        /// <summary>
        /// Crusades are on; a new attempt each day, free.
        /// </summary>
        private BaseResponse CrusadeShortStateAnswer(int gameId, int now, int? number)
        {
            bool active;
            lock (_crusades)
            {
                active = _crusades.ContainsKey(gameId);
            }
            return new BaseResponse(BaseResponse.Types.Type.CRUSADE_SHORT_STATE, number, now)
                .SetExtension(CrusadeShortStateResponse.Cmd, new CrusadeShortStateResponse(new CrusadeShortState(1, now - now % 86400 + 86400, active, true,
                    Plain<CrusadePeriodState>(), 1, 1, null, null, 0, 0, false, null)));
        }

        /// <summary>
        /// A coop under way: the squads, the point the players chose and who is ready on it.
        /// </summary>
        private class CoopUnderWay
        {
            public CoopParticipationType ParticipationType;
            public List<int> Squad;
            public int EndTime;
            public int SelectedPoint;
            public readonly HashSet<int> Ready = new HashSet<int>();
        }

        /// <summary>
        /// Per game: the player's coop under way.
        /// </summary>
        private readonly Dictionary<int, CoopUnderWay> _coops = new Dictionary<int, CoopUnderWay>();

        private const int CoopDuration = 24 * 3600;

        /// <summary>
        /// The player's coop: none, or the coop on the coop zone with its partner.
        /// </summary>
        private BaseResponse CoopStateAnswer(int gameId, int now, int? number)
        {
            CoopUnderWay coop;
            lock (_coops)
            {
                _coops.TryGetValue(gameId, out coop);
            }
            CoopState state = coop == null
                ? new CoopState(Sh.ServerInteraction.CoopState.Types.Type.COOP_STATE_NOTHING)
                : new CoopState(Sh.ServerInteraction.CoopState.Types.Type.COOP_STATE_ACTIVE).SetExtension(CoopStateActive.Ext, new CoopStateActive(CoopEntryOf(gameId, coop)));
            return new BaseResponse(BaseResponse.Types.Type.COOP_STATE, number, now)
                .SetExtension(CoopStateResponse.Cmd, new CoopStateResponse(state, null));
        }

        private CoopEntry CoopEntryOf(int gameId, CoopUnderWay coop)
        {
            List<UnitEntry> castleUnits = NewCastle.Value.UnitsList.ToList();
            var player = new CoopEntry.Types.CoopParticipant(new CharacterWithClanInfo(new Character(gameId, "Player" + gameId, 1, 0, 1, null, true, 0), null), 1,
                castleUnits.Where(unit => coop.Squad.Contains(unit.Id)).Select(unit => new CoopUnit(unit.Id, BattleUnitOf(unit))).ToList(), false, null, coop.ParticipationType);
            // The partner found: another player, its squad a new player's castle's units.
            var partner = new CoopEntry.Types.CoopParticipant(new CharacterWithClanInfo(new Character(300000 + gameId, "Player" + (300000 + gameId), 1, 0, 1, null, true, 0), null), 1,
                castleUnits.Select(unit => new CoopUnit(unit.Id, BattleUnitOf(unit))).ToList(), false, null, coop.ParticipationType);
            var points = GameResources.CoopPointIds.Select(id => new CoopPointEntry(id, GameResources.CoopBattleContentId, false)).ToList();
            return new CoopEntry(new CoopMapEntry(GameResources.CoopZoneId, points), gameId, coop.EndTime, new List<CoopEntry.Types.CoopParticipant> { player, partner }, 0);
        }

        /// <summary>
        /// A random partner is found at once: the coop starts, the player leading it.
        /// </summary>
        private BaseResponse FindCoopRandomPlayer(BaseRequest request, int gameId, int now)
        {
            CoopRequestDetails details = request.GetExtension(CoopFindRandomPlayerRequest.Cmd).RequestDetails;
            lock (_coops)
            {
                if (!_coops.ContainsKey(gameId))
                {
                    _coops[gameId] = new CoopUnderWay { ParticipationType = details.ParticipationType, Squad = details.UnitIdsList.ToList(), EndTime = now + CoopDuration };
                }
            }
            return CoopStateAnswer(gameId, now, request.Number);
        }

        /// <summary>
        /// The coop's point state: the point chosen (COOP_SELECT_POINT's visited point), who is
        /// ready on it (COOP_POINT_READY), and that point's entry.
        /// </summary>
        private BaseResponse ActiveCoopDetails(BaseRequest request, int gameId, int now)
        {
            CoopUnderWay coop;
            lock (_coops)
            {
                _coops.TryGetValue(gameId, out coop);
            }
            if (coop == null)
            {
                return null;
            }
            lock (coop)
            {
                if (request.Type == BaseRequest.Types.Type.COOP_SELECT_POINT)
                {
                    int point = request.GetExtension(GetActiveCoopDetailsRequest.Cmd).VisitedPointId;
                    if (GameResources.CoopPointIds.Contains(point) && point != coop.SelectedPoint)
                    {
                        coop.SelectedPoint = point;
                        coop.Ready.Clear();
                    }
                }
                else if (request.Type == BaseRequest.Types.Type.COOP_POINT_READY)
                {
                    CoopPointReadyRequest ready = request.GetExtension(CoopPointReadyRequest.Cmd);
                    if (ready.PointId == coop.SelectedPoint && ready.Ready)
                    {
                        coop.Ready.Add(gameId);
                    }
                    else if (ready.PointId == coop.SelectedPoint)
                    {
                        coop.Ready.Remove(gameId);
                    }
                }
                bool selected = coop.SelectedPoint != 0;
                return new BaseResponse(BaseResponse.Types.Type.ACTIVE_COOP_DETAILS, request.Number, now)
                    .SetExtension(ActiveCoopDetailsResponse.Cmd, new ActiveCoopDetailsResponse(new Sh.ServerInteraction.CoopHistory(new List<CoopHistoryEntry>()),
                        selected ? new CoopSelectedPointState(coop.SelectedPoint, coop.Ready.ToList()) : null,
                        selected ? new CoopPointEntry(coop.SelectedPoint, GameResources.CoopBattleContentId, false) : null));
            }
        }

        // ---- Portal -------------------------------------------------------------------------

        /// <summary>
        /// The portal of the current period (the settings' open period): open since the period
        /// began, battles until the battles' part of it ends; its levels open, the first one
        /// available.
        /// </summary>
        private BaseResponse PortalState(int gameId, int now, int? number)
        {
            int openTime = now - now % GameResources.PortalOpenPeriod;
            var levels = new List<PortalResponse.Types.PortalLevelEntry>
            {
                new PortalResponse.Types.PortalLevelEntry(1, 0, true, false, null),
                new PortalResponse.Types.PortalLevelEntry(2, 0, false, false, null),
            };
            return new BaseResponse(BaseResponse.Types.Type.PORTAL, number, now)
                .SetExtension(PortalResponse.Cmd, new PortalResponse(openTime, new PortalResponse.Types.Progress(0, 100), openTime + GameResources.PortalBattlesDuration, 0, 1f,
                    TopPlayers(gameId).Select(player => new CharacterWithClanInfo(player, null)).ToList(), levels, null, null, 1, Plain<PortalShopEntry>()));
        }

        /// <summary>
        /// The portal's farmers: the players the server knows for this game.
        /// </summary>
        private BaseResponse PortalFarmersTop(BaseRequest request, int gameId, int now)
        {
            List<Character> players = TopPlayers(gameId);
            var info = new CharactersWithClansInfo(players.Select(player => new CharactersWithClansInfo.Types.CharacterWithClan(player, null)).ToList(), null);
            return new BaseResponse(BaseResponse.Types.Type.PORTAL_FARMERS_TOP, request.Number, now)
                .SetExtension(PortalFarmersTopResponse.Cmd, new PortalFarmersTopResponse(info,
                    players.Select(player => new PortalFarmersTopResponse.Types.TopEntry(player.Id, player.Rating, 0)).ToList()));
        }

        // ---- Festivals ----------------------------------------------------------------------

        /// <summary>
        /// The festival runs for a week from the day it started: its shop sells its goods, its
        /// zone resets daily. The server's festival state lists every festival, so it joins the
        /// other parts' festivals in the state that goes with the location.
        /// </summary>
        private static void AddFestivalState(int now, List<BaseResponse> pushes)
        {
            int start = now - now % 86400;
            var state = new FestivalStateResponse(null, null, null);
            int other = pushes.FindIndex(push => push.Type == BaseResponse.Types.Type.FESTIVAL_STATE);
            if (other >= 0)
            {
                state = pushes[other].GetExtension(FestivalStateResponse.Cmd);
                pushes.RemoveAt(other);
            }
            var festivals = state.FestivalsList.ToList();
            festivals.Add(new FestivalEntry(GameResources.FestivalId, start, start + 7 * 86400, FestivalContentStates(now)));
            pushes.Add(new BaseResponse(BaseResponse.Types.Type.FESTIVAL_STATE, null, now)
                .SetExtension(FestivalStateResponse.Cmd, new FestivalStateResponse(state.AdsStatesList, festivals, state.DisabledFestivalsList)));
        }

        /// <summary>
        /// A festival zone's point: guarded by a player of the server (as a PvP point's), with the
        /// units of a new player's castle.
        /// </summary>
        private FestivalPoint FestivalPointOf(int gameId, int pointId)
        {
            Character guard = OpponentOf(gameId, pointId);
            return new FestivalPoint(pointId, null, null, null, true,
                new PlayerOpponent(new CharacterWithClanInfo(guard, null), new Squad(NewCastle.Value.UnitsList, null)));
        }

        private static List<FestivalContentState> FestivalContentStates(int now)
        {
            return new List<FestivalContentState>
            {
                new FestivalContentState(FestivalContentType.SHOP).SetExtension(FestivalShopContentState.Ext, new FestivalShopContentState(GameResources.FestivalShopId,
                    GameResources.FestivalShopGroupId, true, null, null, GameResources.FestivalGoodIds, null, null)),
                new FestivalContentState(FestivalContentType.TRAVEL_ZONE).SetExtension(FestivalTravelZoneState.Ext,
                    new FestivalTravelZoneState(GameResources.FestivalZoneId, now - now % 86400 + 86400)),
            };
        }

        // ---- Random events -------------------------------------------------------------------

        /// <summary>
        /// A game's random event: the rooms it is on that were not yet resolved, and whether the
        /// game accepted it.
        /// </summary>
        private class RandomEventState
        {
            public int Id;
            public List<int> Rooms;
            public bool Accepted;
        }

        private readonly Dictionary<int, RandomEventState> _randomEvents = new Dictionary<int, RandomEventState>();

        /// <summary>
        /// Per game: the number of its last ping.
        /// </summary>
        private readonly Dictionary<int, int> _lastPings = new Dictionary<int, int>();

        /// <summary>
        /// A game that sends a ping right after its last one (no command between them) is idle on
        /// its castle: the settings' random event comes, once, with the next answer, on the castle's
        /// first room where units work and its last room where none work.
        /// </summary>
        private void RandomEventOnIdle(int gameId, int number, int now)
        {
            RandomEventState state;
            lock (_randomEvents)
            {
                int last;
                bool idle = _lastPings.TryGetValue(gameId, out last) && last == number - 1;
                _lastPings[gameId] = number;
                if (!idle || _randomEvents.ContainsKey(gameId))
                {
                    return;
                }
                Sh.ServerInteraction.Location castle = NewCastle.Value;
                var worked = new HashSet<int>(castle.UnitsList.Where(unit => unit.HasWorkingRoomId).Select(unit => unit.WorkingRoomId));
                state = new RandomEventState
                {
                    Id = 1,
                    Rooms = new List<int> { castle.RoomsList.First(room => worked.Contains(room.Id)).Id, castle.RoomsList.Last(room => !worked.Contains(room.Id)).Id },
                };
                _randomEvents[gameId] = state;
            }
            Push(gameId, RandomEvent(state, now));
        }

        private static BaseResponse RandomEvent(RandomEventState state, int now)
        {
            return new BaseResponse(BaseResponse.Types.Type.RANDOM_EVENT, null, now)
                .SetExtension(RandomEventResponse.Cmd, new RandomEventResponse(state.Id, GameResources.RandomEventId, state.Accepted, new List<int>(state.Rooms)));
        }

        // ---- Players' top -------------------------------------------------------------------

        private List<Character> TopPlayers(int gameId)
        {
            var players = GameResources.PvpPointIds.Select(pointId => OpponentOf(gameId, pointId)).ToList();
            players.Add(new Character(gameId, "Player" + gameId, 1, 0, 1, null, true, 0));
            return players.OrderByDescending(player => player.Rating).ToList();
        }

        /// <summary>
        /// The players the server knows for this game (the player and the opponents of its PvP
        /// points), by rating; the locale asked for is the top's.
        /// </summary>
        private BaseResponse PlayersTop(BaseRequest request, int gameId, int now)
        {
            List<Character> players = TopPlayers(gameId);
            var info = new CharactersWithClansInfo(players.Select(player => new CharactersWithClansInfo.Types.CharacterWithClan(player, null)).ToList(), null);
            return new BaseResponse(BaseResponse.Types.Type.PLAYERS_TOP, request.Number, now)
                .SetExtension(PlayersTopResponse.Cmd, new PlayersTopResponse(request.GetExtension(TopEntriesRequest.Cmd).Locale, info,
                    players.Select(player => new PlayersTopResponse.Types.TopEntry(player.Id, 0)).ToList()));
        }
    }
}
