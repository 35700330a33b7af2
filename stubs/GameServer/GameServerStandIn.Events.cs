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
                case BaseRequest.Types.Type.GET_TRAVEL_MAP:
                    answer = new BaseResponse(BaseResponse.Types.Type.TRAVEL_MAP, request.Number, now)
                        .SetExtension(TravelMapResponse.Cmd, CreateTravelMap(gameId, now).GetExtension(TravelMapResponse.Cmd));
                    break;
                case BaseRequest.Types.Type.GET_PVP_POINT_INFO:
                    answer = PvpPointInfo(request, gameId, now);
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
            }
        }

        partial void TravelMapEvents(int gameId, int now, NewTravelMap map)
        {
            foreach (int pointId in GameResources.PvpPointIds)
            {
                map.PvpPoints.Add(new TravelMapResponse.Types.PvpPoint(pointId, new CharacterWithClanInfo(Opponent(gameId, pointId), null)));
            }
        }

        // ---- PvP points ---------------------------------------------------------------------

        /// <summary>
        /// The player on a PvP point: another player of the server, a new one each time the
        /// opponent is changed.
        /// </summary>
        private Character Opponent(int gameId, int pointId)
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
            Character opponent = Opponent(gameId, pointId);
            return new PvpPointInfo(pointId, new CharacterWithClanInfo(opponent, null), new RatingDelta(opponent.Level * 5, opponent.Level * 2),
                Resources(ResourceType.GOLD, opponent.Level * 10),
                Resources(ResourceType.FOOD, point.FoodPrice), now, null, 0, opponent.Power, null);
        }

        private static Sh.Settings.Resources Resources(ResourceType type, int value)
        {
            return new Sh.Settings.Resources(new List<Sh.Settings.Resources.Types.ResourceValue> { new Sh.Settings.Resources.Types.ResourceValue(type, value) });
        }

        private BaseResponse PvpPointInfo(BaseRequest request, int gameId, int now)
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
            var battle = (BattleInitialState) GameResources.Filled(typeof(BattleInitialState), 0, new HashSet<System.Type>(),
                new Dictionary<string, object> { { "_battleType", BattleType.PVP_BATTLE_TYPE }, { "_travelPointId", pointId }, { "_randomSeed", now } });
            return new BaseResponse(BaseResponse.Types.Type.ATTACK_RESULT, request.Number, now)
                .SetExtension(AttackResultResponse.Cmd, new AttackResultResponse(battle));
        }

        // ---- Players' top -------------------------------------------------------------------

        /// <summary>
        /// The players the server knows for this game (the player and the opponents of its PvP
        /// points), by rating; the locale asked for is the top's.
        /// </summary>
        private BaseResponse PlayersTop(BaseRequest request, int gameId, int now)
        {
            var players = GameResources.PvpPointIds.Select(pointId => Opponent(gameId, pointId)).ToList();
            players.Add(new Character(gameId, "Player" + gameId, 1, 0, 1, null, true, 0));
            players = players.OrderByDescending(player => player.Rating).ToList();
            var info = new CharactersWithClansInfo(players.Select(player => new CharactersWithClansInfo.Types.CharacterWithClan(player, null)).ToList(), null);
            return new BaseResponse(BaseResponse.Types.Type.PLAYERS_TOP, request.Number, now)
                .SetExtension(PlayersTopResponse.Cmd, new PlayersTopResponse(request.GetExtension(TopEntriesRequest.Cmd).Locale, info,
                    players.Select(player => new PlayersTopResponse.Types.TopEntry(player.Id, 0)).ToList()));
        }
    }
}
