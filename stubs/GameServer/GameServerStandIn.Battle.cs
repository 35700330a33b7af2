// Part of the game server stand-in: the battle part's answers. Battles are built from the request
// and the settings (GameResources.Battle): the player's attackers are the units in the barracks of
// the game's castle as it now holds them, a PvE point's defenders its mobs, a custom battle's sides
// as the request lists them. A PvE attack spends the travel's food; a battle's result leaves the
// castle's units that fought with their health, and a won point's reward in the castle.
// Each game keeps the battle it is in, the battles it fought (its attack log and their replays),
// the PvE points it passed, its invasion and the attacks on its castle it has not yet been told of,
// the losses of its last lost PvE battle (a rewarded video recovers them) and its captcha.
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using BattleObject = Sh.ServerInteraction.BattleObject;
using BattleUnit = Sh.ServerInteraction.BattleUnit;
using Captcha = Sh.ServerInteraction.Captcha;
using CustomBattleUnit = Sh.ServerInteraction.StartCustomBattleRequest.Types.CustomBattleUnit;

namespace GameServer
{
    public partial class GameServerStandIn
    {
        /// <summary>
        /// A battle fought: when, how it began (its initial state), how it ended, and its replay's id.
        /// </summary>
        private class FoughtBattle
        {
            public int Time;
            public BattleInitialState Battle;
            public ClientBattleResult Result;
            public long ReplayId;
        }

        private readonly Dictionary<int, BattleInitialState> _battles = new Dictionary<int, BattleInitialState>();
        private readonly Dictionary<int, List<FoughtBattle>> _foughtBattles = new Dictionary<int, List<FoughtBattle>>();
        private readonly Dictionary<int, List<NewDefendsResponse.Types.Defend>> _newDefends = new Dictionary<int, List<NewDefendsResponse.Types.Defend>>();
        private readonly Dictionary<int, int> _invasionStarts = new Dictionary<int, int>();
        private readonly Dictionary<int, HashSet<int>> _passedPoints = new Dictionary<int, HashSet<int>>();
        private long _lastReplayId;

        partial void AnswerBattle(BaseRequest request, int gameId, int now, ref BaseResponse answer)
        {
            lock (_battles)
            {
                switch (request.Type)
                {
                    case BaseRequest.Types.Type.ATTACK_PVE_POINT:
                        answer = AttackPvePoint(request.GetExtension(TravelPointRequest.Cmd).PointId, gameId, now, request.Number);
                        break;
                    case BaseRequest.Types.Type.START_CUSTOM_BATTLE:
                        answer = AttackResult(gameId, now, request.Number, CustomBattle(request.GetExtension(StartCustomBattleRequest.Cmd), gameId, now));
                        break;
                    case BaseRequest.Types.Type.BATTLE_RESULT:
                        answer = BattleResult(request.GetExtension(BattleResultRequest.Cmd).BattleResult, gameId, now, request.Number);
                        break;
                    case BaseRequest.Types.Type.GET_BATTLE_HISTORY:
                        answer = new BaseResponse(BaseResponse.Types.Type.BATTLE_HISTORY, request.Number, now)
                            .SetExtension(BattleHistoryResponse.Cmd, new BattleHistoryResponse(FoughtBattles(gameId).Select(HistoryEntry).ToList()));
                        break;
                    case BaseRequest.Types.Type.GET_BATTLE_REPLAY:
                        long replayId = request.GetExtension(GetBattleReplayRequest.Cmd).ReplayId;
                        FoughtBattle fought = _foughtBattles.Values.SelectMany(battles => battles).FirstOrDefault(battle => battle.ReplayId == replayId);
                        answer = new BaseResponse(BaseResponse.Types.Type.BATTLE_REPLAY, request.Number, now)
                            .SetExtension(BattleReplayResponse.Cmd, new BattleReplayResponse(fought == null ? null : new BattleResult(fought.Battle,
                                fought.Result.Result, fought.Result.TurnsList, null, null, fought.Result.Stats, fought.Result.UnitsHealthList, null)));
                        break;
                    case BaseRequest.Types.Type.GET_INVASION:
                        answer = Invasion(gameId, now, request.Number);
                        break;
                    case BaseRequest.Types.Type.APPLY_NOTIFICATION:
                        // The social part answers it; a loss recovery's notification applied here.
                        RecoverLoss(request.GetExtension(ApplyNotificationRequest.Cmd).NotificationId, gameId);
                        break;
                    case BaseRequest.Types.Type.GET_CAPTCHA_DEBUFF_STATE:
                        answer = CaptchaState(gameId, now, request.Number, BaseResponse.Types.Type.CAPTCHA_DEBUFF_STATE);
                        break;
                    case BaseRequest.Types.Type.VALIDATE_CAPTCHA:
                        answer = ValidateCaptcha(request.GetExtension(ValidateCaptchaRequest.Cmd), gameId, now, request.Number);
                        break;
                }
            }
        }

        /// <summary>
        /// A new castle's arsenal (no defences yet).
        /// </summary>
        static partial void LocationBattle(CastleState location, int now)
        {
            location.Rooms.First(room => room.RoomId == GameResources.ArsenalRoomId)
                .SetExtension(ArsenalRoomEntry.Ext, new ArsenalRoomEntry(new List<ArsenalRoomEntry.Types.DefenceTypeState>()));
        }

        /// <summary>
        /// With the location: the game's invasion, and the attacks on its castle since it was last
        /// told of them.
        /// </summary>
        partial void PushesBattle(int gameId, int now, List<BaseResponse> pushes)
        {
            lock (_battles)
            {
                pushes.Add(Invasion(gameId, now, null));
                if (CaptchaOf(gameId).Captcha != null)
                {
                    pushes.Add(CaptchaState(gameId, now, null, BaseResponse.Types.Type.CAPTCHA_DEBUFF_STATE));
                }
                List<NewDefendsResponse.Types.Defend> defends;
                if (_newDefends.TryGetValue(gameId, out defends))
                {
                    pushes.Add(NewDefends(defends, now));
                    _newDefends.Remove(gameId);
                }
            }
        }

        /// <summary>
        /// The default zone's PvE points with their mobs and rewards, the required ones the game won
        /// passed, and the invasion's point while the invasion is on.
        /// </summary>
        partial void TravelMapBattle(int gameId, int now, NewTravelMap map)
        {
            lock (_battles)
            {
                TravelMapPoints(gameId, now, map);
            }
        }

        private void TravelMapPoints(int gameId, int now, NewTravelMap map)
        {
            map.CompletedPveIds.AddRange(PassedPoints(gameId));
            foreach (TravelPoint point in GameResources.BattlePoints)
            {
                var state = new PointState(point.Id, GameResources.PointRewards(point.Id), Mobs(point.Id, Side.SIDE_DEFENDER, 1));
                if (point.Id != GameResources.InvasionPointId)
                {
                    map.PvePoints.Add(state);
                }
                else if (InvasionOn(gameId, now))
                {
                    map.Invasions.Add(state);
                }
            }
        }

        /// <summary>
        /// The battle the game began: a BATTLE_RESULT from the game ends it. Other parts' battles
        /// (a PvP attack) begin here too.
        /// </summary>
        public void BattleStarted(int gameId, BattleInitialState battle)
        {
            lock (_battles)
            {
                _battles[gameId] = battle;
            }
        }

        private BaseResponse AttackResult(int gameId, int now, int number, BattleInitialState battle)
        {
            BattleStarted(gameId, battle);
            return new BaseResponse(BaseResponse.Types.Type.ATTACK_RESULT, number, now)
                .SetExtension(AttackResultResponse.Cmd, new AttackResultResponse(battle));
        }

        /// <summary>
        /// ATTACK_PVE_POINT: the units in the barracks attack the point's mobs. A point the settings
        /// do not hold, or a castle with no units in its barracks, fails the attack.
        /// </summary>
        private BaseResponse AttackPvePoint(int pointId, int gameId, int now, int number)
        {
            TravelPoint point = GameResources.BattlePoints.FirstOrDefault(candidate => candidate.Id == pointId);
            bool invasion = pointId == GameResources.InvasionPointId;
            List<BattleObject> attackers = Attackers(Castle(gameId), 1);
            if (point == null || attackers.Count == 0 || invasion && !InvasionOn(gameId, now))
            {
                return new BaseResponse(BaseResponse.Types.Type.ATTACK_FAILED, number, now)
                    .SetExtension(AttackFailResponse.Cmd, new AttackFailResponse(EAttackFailReason.UNKNOWN_FAIL));
            }
            // The travel's food (the invasion's at the first throne grade).
            Delta(Castle(gameId), ResourceType.FOOD, -(invasion ? GameResources.InvasionSettings.InvasionSettingsForThroneGradeList[0].FoodPrice : point.FoodPrice));
            List<BattleObject> objects = PlayerSpells(gameId).Concat(attackers).Concat(Mobs(pointId, Side.SIDE_DEFENDER, attackers.Count + 1)).ToList();
            var battle = new BattleInitialState(invasion ? BattleType.INVASION_BATTLE_TYPE : BattleType.PVE_BATTLE_TYPE,
                new OpponentInfo(0, point.Title, 1), null, pointId, objects, null, now, null, point.BattleBackground.ToString(),
                null, null, null, null, null, null, new List<OpponentInfo> { Player(gameId) });
            return AttackResult(gameId, now, number, battle);
        }

        private static OpponentInfo Player(int gameId)
        {
            return new OpponentInfo(gameId, "Player" + gameId, 1);
        }

        /// <summary>
        /// The player's attackers: the units in the barracks of the castle as it now stands (their
        /// stats, their health as healed by now, what they wear), numbered from the given object id (on the
        /// defenders' side: a castle's defenders).
        /// </summary>
        private static List<BattleObject> Attackers(CastleState castle, int firstId, Side side = Side.SIDE_ATTACKER)
        {
            Heal(castle, Now());
            int barracks = castle.Rooms.First(room => SettingsRoom(room).Type == Room.Types.Type.BARRACKS).Id;
            return castle.Units.Where(unit => unit.HasWorkingRoomId && unit.WorkingRoomId == barracks)
                .Select((unit, index) => Object(firstId + index, side, 0, new BattleUnit(unit.Sex, null, 1f, unit.BaseStatsList,
                    unit.BaseStatsList.Where(stat => stat.Type != UnitStat.HEALTH).Concat(unit.CurrentStatsList.Where(stat => stat.Type == UnitStat.HEALTH)).ToList(),
                    unit.SlotsList, Armed(unit.BaseEquipmentsList, unit.SlotsList.Select(slot => slot.Equipment)),
                    unit.Name, null, null, null, null, unit.Id, null, BattleUnit.Types.Type.UNIT, null, null, null)))
                .ToList();
        }

        /// <summary>
        /// A unit's default items: those it has, and the sword (the default weapon of the settings)
        /// when neither they nor its equipped items give it an attack.
        /// </summary>
        private static List<EquipmentEntry> Armed(IEnumerable<EquipmentEntry> defaults, IEnumerable<EquipmentEntry> equipped)
        {
            List<EquipmentEntry> armed = defaults.ToList();
            if (!armed.Concat(equipped).Where(item => item != null).SelectMany(item => item.ParametersList).Any(Attack))
            {
                armed.Add(GameResources.SwordEntry());
            }
            return armed;
        }

        private static bool Attack(ParameterEntry parameter)
        {
            return parameter.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER;
        }

        /// <summary>
        /// A point's mobs at the given level, numbered from the given object id.
        /// </summary>
        private static List<BattleObject> Mobs(int pointId, Side side, int firstId)
        {
            return GameResources.MobsOfPoint(pointId).Select((mob, index) => Mob(firstId + index, side, mob, 1, 0)).ToList();
        }

        /// <summary>
        /// A mob of the settings at a level: its power at that level is its health, and it strikes
        /// with a sword for a tenth of it; null for a mob the settings do not hold.
        /// </summary>
        private static BattleObject Mob(int id, Side side, int mobId, int level, int wave)
        {
            MobSettings mob = GameResources.Mobs.FirstOrDefault(candidate => candidate.Id == mobId);
            if (mob == null)
            {
                return null;
            }
            int power = mob.PowerList[Math.Max(0, Math.Min(level, mob.PowerList.Count) - 1)];
            var stats = new List<UnitStatValue>
            {
                new UnitStatValue(UnitStat.HEALTH, power),
                new UnitStatValue(UnitStat.SPEED, 3),
                new UnitStatValue(UnitStat.FIGHTER, GameResources.FighterLevel),
            };
            return Object(id, side, wave, new BattleUnit(Sex.MALE, mob.Icon, 1f, stats, stats, null, new List<EquipmentEntry> { GameResources.SwordEntry(power) },
                mob.Description, null, null, null, null, mobId, null, BattleUnit.Types.Type.MOB, level, true, null));
        }

        /// <summary>
        /// A unit on the battlefield: its abilities are those its items give (the weapon's attack)
        /// and those it was given; a default attack it was given comes last, so it replaces the
        /// weapon's (the game strikes with the last default attack and keeps the first as the
        /// disarmed unit's attack).
        /// </summary>
        private static BattleObject Object(int id, Side side, int wave, BattleUnit unit, IEnumerable<AbilityEntry> given = null)
        {
            var abilities = unit.DefaultItemsList.Concat(unit.SlotsList.Select(slot => slot.Equipment)).Where(item => item != null)
                .SelectMany(item => item.ParametersList).Where(Attack)
                .Select(parameter => parameter.GetExtension(AbilityParameterEntry.Ext).AbilityEntry)
                .Concat(given ?? new AbilityEntry[0]);
            var objectAbilities = new List<BattleObject.Types.ObjectAbility>();
            foreach (AbilityEntry ability in abilities)
            {
                AddObjectAbility(objectAbilities, ability, null);
            }
            return new BattleObject(id, side, objectAbilities, wave, null, null, null, unit, null, null);
        }

        /// <summary>
        /// An ability of a battle object, numbered after those before it, and its sub-abilities
        /// after it, each naming it as its parent.
        /// </summary>
        private static void AddObjectAbility(List<BattleObject.Types.ObjectAbility> abilities, AbilityEntry ability, int? parent)
        {
            int id = abilities.Count + 1;
            abilities.Add(new BattleObject.Types.ObjectAbility(id, ability, null, parent, null, null));
            foreach (AbilityEntry sub in ability.SubAbilitiesList)
            {
                AddObjectAbility(abilities, sub, id);
            }
        }

        /// <summary>
        /// START_CUSTOM_BATTLE (the in-game battle tests): each side as the request lists it, a mob
        /// of the settings or a unit with the given stats (its health with what its fighter level
        /// gives), its items of the settings and its abilities at their grades; a unit whose items
        /// give no attack strikes with the sword. Abilities and items the settings do not hold are
        /// left out.
        /// </summary>
        private static BattleInitialState CustomBattle(StartCustomBattleRequest request, int gameId, int now)
        {
            var objects = new List<BattleObject>();
            foreach (var side in new[] { Side.SIDE_ATTACKER, Side.SIDE_DEFENDER })
            {
                foreach (CustomBattleUnit unit in side == Side.SIDE_ATTACKER ? request.AttackersList : request.DefendersList)
                {
                    List<UnitStatValue> stats = GameResources.WithFighterHealth(unit.StatsList);
                    List<EquipmentEntry> items = unit.EquipmentIdsList.Select(GameResources.TestItemEntry).Where(item => item != null).ToList();
                    BattleObject battleObject = unit.HasMob
                        ? Mob(objects.Count + 1, side, unit.Mob.MobId, unit.Mob.Level, unit.WaveNum)
                        : Object(objects.Count + 1, side, unit.WaveNum, new BattleUnit(Sex.MALE, null, 1f, stats, stats, null, Armed(items, new EquipmentEntry[0]),
                                unit.UnitName, null, null, null, null, unit.HasUnitId ? unit.UnitId : (int?) null, null, BattleUnit.Types.Type.CUSTOM, null, null, null),
                            unit.AbilitiesList.Select(ability => GameResources.AbilityEntryOf(ability.Id, ability.HasGrade ? ability.Grade : 1)).Where(entry => entry != null));
                    if (battleObject != null)
                    {
                        objects.Add(battleObject);
                    }
                }
            }
            return new BattleInitialState(request.HasBattleType ? request.BattleType : BattleType.PVE_BATTLE_TYPE, new OpponentInfo(0, "Custom", 1), null,
                null, objects, Summons(objects), request.HasRandomSeed ? request.RandomSeed : now, null, TravelPoint.Types.Background.FOREST.ToString(),
                null, null, null, null, null, null, new List<OpponentInfo> { Player(gameId) });
        }

        /// <summary>
        /// What the summoning abilities of the battle's objects summon: for each, the mobs of the
        /// settings that its grades name, at their levels.
        /// </summary>
        private static List<BattleInitialState.Types.Summon> Summons(List<BattleObject> objects)
        {
            var summons = new List<BattleInitialState.Types.Summon>();
            foreach (BattleObject summoner in objects)
            {
                foreach (BattleObject.Types.ObjectAbility ability in summoner.AbilitiesList)
                {
                    Ability settings = GameResources.Abilities.FirstOrDefault(each => each.Id == ability.Ability.AbilityId);
                    SummonAbility summon = settings == null ? null : settings.GetExtension(SummonAbility.Ext);
                    foreach (SummonInfo info in summon == null ? new SummonInfo[0] : summon.SummonGradesList.SelectMany(grade => grade.SummonsList))
                    {
                        BattleObject mob = Mob(0, summoner.Side, info.MobId, info.MobLevel, summoner.WaveNum);
                        if (mob != null)
                        {
                            summons.Add(new BattleInitialState.Types.Summon(summoner.HasSummonerId ? summoner.SummonerId : 0, ability.Id, mob));
                        }
                    }
                }
            }
            return summons;
        }

        /// <summary>
        /// BATTLE_RESULT: the result is taken. The battle the game began (BattleStarted) ends: it
        /// goes into the attack log of both sides with its replay, and the defending player (when
        /// the defender is one) is told of the attack. The player's units that fought keep the
        /// health they ended with. A won PvE battle gives the point's reward, and the point is
        /// passed (which may bring the hero); a lost one's losses may be recovered by a rewarded
        /// video (an ad is available). A PvE battle counts towards the captcha.
        /// </summary>
        private BaseResponse BattleResult(ClientBattleResult result, int gameId, int now, int number)
        {
            BattleInitialState battle;
            var rewards = new List<Reward>();
            bool recoverable = KeepLoss(gameId, result);
            CountForCaptcha(gameId, now);
            if (_battles.TryGetValue(gameId, out battle))
            {
                if (battle.BattleType == BattleType.PVE_BATTLE_TYPE && battle.HasTravelPointId && result.Result == BattleResultType.WIN)
                {
                    rewards = GameResources.PointRewards(battle.TravelPointId);
                    Give(Castle(gameId), rewards);
                    PassedPoints(gameId).Add(battle.TravelPointId);
                    HeroComes(gameId, Castle(gameId));
                }
                Wounded(Castle(gameId), battle, result, battle.AttackersList.Any(attacker => attacker.Id == gameId) ? Side.SIDE_ATTACKER : Side.SIDE_DEFENDER, now);
                _battles.Remove(gameId);
                var fought = new FoughtBattle { Time = now, Battle = battle, Result = result, ReplayId = ++_lastReplayId };
                FoughtBattles(gameId).Add(fought);
                int defender = battle.Defender.Id;
                bool player;
                lock (_gameIds)
                {
                    player = _gameIds.ContainsValue(defender);
                }
                if (defender != gameId && player)
                {
                    FoughtBattles(defender).Add(fought);
                    if (!_newDefends.ContainsKey(defender))
                    {
                        _newDefends[defender] = new List<NewDefendsResponse.Types.Defend>();
                    }
                    _newDefends[defender].Add(new NewDefendsResponse.Types.Defend(Character(battle.AttackersList.FirstOrDefault()), now, result.Result, null));
                    Push(defender, NewDefends(_newDefends[defender], now));
                }
            }
            var changes = new OpponentChanges(null, null, rewards, null, null, null, null, gameId, null);
            // The rate-me state comes again with a battle's result: the client asks the player
            // after a won one.
            return Pack(new[]
            {
                new BaseResponse(BaseResponse.Types.Type.BATTLE_RESULT, number, now)
                    .SetExtension(BattleResultResponse.Cmd, new BattleResultResponse(null, recoverable, new List<OpponentChanges> { changes })),
                RateMeStateOf(gameId, now),
            });
        }

        /// <summary>
        /// The castle's units that fought on the player's side with the health they ended with.
        /// </summary>
        private static void Wounded(CastleState castle, BattleInitialState battle, ClientBattleResult result, Side side, int now)
        {
            foreach (ClientBattleResult.Types.UnitHealth health in result.UnitsHealthList.Where(each => each.BattleSide == side))
            {
                BattleObject fighter = battle.ObjectsList.FirstOrDefault(each => each.Id == health.Id && each.Side == side && each.HasUnit);
                if (fighter != null && fighter.Unit.Type == BattleUnit.Types.Type.UNIT)
                {
                    Change(castle.Units, unit => unit.Id == fighter.Unit.SourceId, unit => Changed(WithHealth(unit, health.Value), "_lastHealTimeStamp", now));
                }
            }
        }

        private HashSet<int> PassedPoints(int gameId)
        {
            if (!_passedPoints.ContainsKey(gameId))
            {
                _passedPoints[gameId] = new HashSet<int>();
            }
            return _passedPoints[gameId];
        }

        private List<FoughtBattle> FoughtBattles(int gameId)
        {
            if (!_foughtBattles.ContainsKey(gameId))
            {
                _foughtBattles[gameId] = new List<FoughtBattle>();
            }
            return _foughtBattles[gameId];
        }

        private static Character Character(OpponentInfo opponent)
        {
            return opponent == null ? new Character(0, string.Empty, 1, 0, 1, null, false, 0)
                : new Character(opponent.Id, opponent.Name, opponent.Level, 0, 1, null, false, 0);
        }

        private static BattleHistoryResponse.Types.HistoryEntry HistoryEntry(FoughtBattle fought)
        {
            Func<OpponentInfo, BattleEntry.Types.CharacterEntry> side = opponent => new BattleEntry.Types.CharacterEntry(Character(opponent), null, null, null, null, null, null);
            var entry = new BattleEntry(fought.Time, side(fought.Battle.AttackersList.FirstOrDefault()), side(fought.Battle.Defender), fought.Result.Result,
                fought.ReplayId, null, null, null, null, fought.Battle.BattleType, null, null);
            return new BattleHistoryResponse.Types.HistoryEntry(entry, true, null);
        }

        private static BaseResponse NewDefends(List<NewDefendsResponse.Types.Defend> defends, int now)
        {
            return new BaseResponse(BaseResponse.Types.Type.NEW_DEFENDS, null, now)
                .SetExtension(NewDefendsResponse.Cmd, new NewDefendsResponse(new List<NewDefendsResponse.Types.Defend>(defends)));
        }

        /// <summary>
        /// The invasion of the settings starts for a game when the game is first loaded, and lasts
        /// its duration.
        /// </summary>
        private bool InvasionOn(int gameId, int now)
        {
            if (!_invasionStarts.ContainsKey(gameId))
            {
                _invasionStarts[gameId] = now;
            }
            return now <= _invasionStarts[gameId] + GameResources.InvasionSettings.Duration;
        }

        private BaseResponse Invasion(int gameId, int now, int? number)
        {
            bool on = InvasionOn(gameId, now);
            int start = _invasionStarts[gameId];
            return new BaseResponse(BaseResponse.Types.Type.INVASION, number, now)
                .SetExtension(InvasionResponse.Cmd, new InvasionResponse(on ? GameResources.InvasionId : 0, 0, start,
                    start + GameResources.InvasionSettings.Duration, 1, 0, null, null, null, start, null));
        }

        // ---- loss recovery ----------------------------------------------------------------------

        /// <summary>
        /// What a lost PvE battle cost: the units that fought it and the food of the march.
        /// </summary>
        private class Loss
        {
            public List<int> Units;
            public int Food;
        }

        private readonly Dictionary<int, Loss> _losses = new Dictionary<int, Loss>();
        private readonly Dictionary<int, Loss> _recoveries = new Dictionary<int, Loss>();

        /// <summary>
        /// A lost PvE battle of the game's is kept as its last loss; whether it was one.
        /// </summary>
        private bool KeepLoss(int gameId, ClientBattleResult result)
        {
            BattleInitialState battle;
            if (!_battles.TryGetValue(gameId, out battle) || battle.BattleType != BattleType.PVE_BATTLE_TYPE || result.Result == BattleResultType.WIN)
            {
                return false;
            }
            _losses[gameId] = new Loss
            {
                Units = battle.ObjectsList.Where(each => each.Side == Side.SIDE_ATTACKER && each.HasUnit && each.Unit.Type == BattleUnit.Types.Type.UNIT).Select(each => each.Unit.SourceId).ToList(),
                Food = GameResources.BattlePoints.First(point => point.Id == battle.TravelPointId).FoodPrice,
            };
            return true;
        }

        /// <summary>
        /// The loss recovery's video watched: the game's last loss is its LOSS_RECOVERY notification
        /// (the units' health and the food back), pushed; the castle recovers when the game
        /// applies it.
        /// </summary>
        partial void AdRewardedBattle(int gameId, string placement)
        {
            Loss loss;
            lock (_battles)
            {
                if (placement != GameResources.LossRecoveryPlacement || !_losses.TryGetValue(gameId, out loss))
                {
                    return;
                }
                _losses.Remove(gameId);
            }
            int now = Now();
            lock (_social)
            {
                Notify(gameId, now, Notification.Types.NotificationType.LOSS_RECOVERY, LossRecoveryNotification.Ext,
                    new LossRecoveryNotification(GameResources.Price(ResourceType.FOOD, loss.Food), null, null, loss.Units));
                PushLastNotification(gameId, now);
                lock (_battles)
                {
                    _recoveries[NotificationsOf(gameId).Last().Id] = loss;
                }
            }
        }

        /// <summary>
        /// A loss recovery's notification applied: the castle gets the food back and the units their
        /// full health.
        /// </summary>
        private void RecoverLoss(int notificationId, int gameId)
        {
            Loss loss;
            if (!_recoveries.TryGetValue(notificationId, out loss))
            {
                return;
            }
            _recoveries.Remove(notificationId);
            CastleState castle = Castle(gameId);
            Delta(castle, ResourceType.FOOD, loss.Food);
            foreach (int id in loss.Units)
            {
                Change(castle.Units, unit => unit.Id == id, unit => WithHealth(unit, GameResources.WithFighterHealth(unit.BaseStatsList).First(stat => stat.Type == UnitStat.HEALTH).Value));
            }
        }

        // ---- the captcha ------------------------------------------------------------------------

        /// <summary>
        /// A game's PvE battles one after another (won or lost, at any point) since it was last
        /// asked a captcha, and the captcha it is to answer (none while it is not asked one).
        /// </summary>
        private class CaptchaGame
        {
            public int Battles;
            public Captcha Captcha;
        }

        private readonly Dictionary<int, CaptchaGame> _captchas = new Dictionary<int, CaptchaGame>();

        private CaptchaGame CaptchaOf(int gameId)
        {
            if (!_captchas.ContainsKey(gameId))
            {
                _captchas[gameId] = new CaptchaGame();
            }
            return _captchas[gameId];
        }

        /// <summary>
        /// A PvE battle of the game's ends: a game that has fought CaptchaBattles of them one after
        /// another (as a bot farms them) is asked a captcha, pushed with the battle's result, and
        /// counts anew.
        /// </summary>
        private void CountForCaptcha(int gameId, int now)
        {
            BattleInitialState battle;
            if (!_battles.TryGetValue(gameId, out battle) || battle.BattleType != BattleType.PVE_BATTLE_TYPE)
            {
                return;
            }
            CaptchaGame game = CaptchaOf(gameId);
            if (++game.Battles < GameResources.CaptchaBattles || game.Captcha != null)
            {
                return;
            }
            game.Battles = 0;
            game.Captcha = NewCaptcha(now);
            Push(gameId, CaptchaState(gameId, now, null, BaseResponse.Types.Type.CAPTCHA_DEBUFF_STATE));
        }

        /// <summary>
        /// The tier tag that the captcha's question asks for: the last word of its text's id.
        /// </summary>
        private static string CaptchaTag()
        {
            string lid = GameResources.CaptchaQuestion.LID;
            return lid.Substring(lid.LastIndexOf('.') + 1);
        }

        /// <summary>
        /// The question, for CaptchaSeconds, with the settings' tiers of its tag and three others to
        /// pick from.
        /// </summary>
        private static Captcha NewCaptcha(int now)
        {
            IEnumerable<EquipmentTier> asked = GameResources.CaptchaTiers.Where(tier => tier.Tag == CaptchaTag());
            IEnumerable<EquipmentTier> others = GameResources.CaptchaTiers.Where(tier => tier.Tag != CaptchaTag()).Take(3);
            return new Captcha(GameResources.CaptchaQuestionId, now + GameResources.CaptchaSeconds, asked.Concat(others).Select(tier => tier.Id).ToList());
        }

        private BaseResponse CaptchaState(int gameId, int now, int? number, BaseResponse.Types.Type type)
        {
            Captcha captcha = CaptchaOf(gameId).Captcha;
            return new BaseResponse(type, number, now).SetExtension(CaptchaDebuffStateResponse.Cmd,
                new CaptchaDebuffStateResponse(captcha == null ? null : new CaptchaDebuffState(captcha, null)));
        }

        /// <summary>
        /// VALIDATE_CAPTCHA: the items picked are right when they are the captcha's answers of the
        /// question's tag; then the game is asked no more, else it gets a new captcha. Answered with
        /// the game's captcha state.
        /// </summary>
        private BaseResponse ValidateCaptcha(ValidateCaptchaRequest request, int gameId, int now, int number)
        {
            CaptchaGame game = CaptchaOf(gameId);
            if (game.Captcha != null)
            {
                var asked = game.Captcha.AnswersList.Where(id => GameResources.CaptchaTiers.Any(tier => tier.Id == id && tier.Tag == CaptchaTag()));
                bool right = new HashSet<int>(request.SelectedEquipmentIdsList).SetEquals(asked);
                game.Captcha = right ? null : NewCaptcha(now);
            }
            return CaptchaState(gameId, now, number, BaseResponse.Types.Type.CAPTCHA_VALIDATION_RESULT);
        }
    }
}
