// Part of the game server stand-in: the base and units part's answers (rooms bought and upgraded,
// crafts, trainings, obstacles, the tutorials' steps) and the new player's castle: builders,
// resources, units, the stored equipment and obstacles (the settings: GameResources.Base.cs). A new
// castle has no hero yet: heroes are enabled, so the game creates the hero as the settings start it
// when the throne reaches grade 2 after a passed PvE point, and puts it in the throne room, where it
// walks over the room's middle; a tap on a hero is taken before a tap on the room under it.
// Per game it keeps only what a later answer reads: the tutorials' steps (sent back as
// TUTORIAL_STATE just before the location), the rooms under construction (ROOM_CONSTRUCTED pushed
// when each is done; a living room that houses more units brings as many settlers, NEW_UNITS) and
// the crafts under way (COMPLETE_CRAFT gives the crafted equipment).
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Room = Sh.Settings.Room;

namespace GameServer
{
    public partial class GameServerStandIn
    {
        /// <summary>
        /// The builders of a new castle: two rooms may be under construction at once.
        /// </summary>
        public const int NewCastleWorkers = 2;

        /// <summary>
        /// The new castle's units: a man working in the production room, a woman in the workshop,
        /// a man and a woman in the barracks.
        /// </summary>
        public const int NewCastleUnits = 4;

        /// <summary>
        /// Each game's tutorials and the step each is at (-1 once finished).
        /// </summary>
        private readonly Dictionary<int, Dictionary<int, int>> _tutorialSteps = new Dictionary<int, Dictionary<int, int>>();

        /// <summary>
        /// Each game's rooms under construction and when each is done.
        /// </summary>
        private readonly Dictionary<int, Dictionary<int, int>> _constructions = new Dictionary<int, Dictionary<int, int>>();

        /// <summary>
        /// Each game's crafts under way, by game and workshop ("game/room"): the element crafted.
        /// </summary>
        private readonly Dictionary<string, int> _crafts = new Dictionary<string, int>();

        private static string CraftKey(int gameId, int roomId)
        {
            return gameId + "/" + roomId;
        }

        /// <summary>
        /// Each game's rooms that were bought or upgraded, by room id: the room of the settings
        /// each now is (the others stand as the new castle has them).
        /// </summary>
        private readonly Dictionary<int, Dictionary<int, Room>> _builtRooms = new Dictionary<int, Dictionary<int, Room>>();

        static partial void LocationBase(NewLocation location, int now)
        {
            // The second storage stands right of the first (they stack), the rooms after it one
            // room further right.
            RoomEntry storage = location.Rooms.First(room => room.RoomId == GameResources.StorageId);
            for (int i = 0; i < location.Rooms.Count; i++)
            {
                RoomEntry room = location.Rooms[i];
                if (room.Y == storage.Y && room.X > storage.X)
                {
                    location.Rooms[i] = new RoomEntry(room.Id, room.RoomId, room.Size, room.Grade, room.X + GameResources.RoomCellSize, room.Y, room.CreateTime, room.BuildState);
                }
            }
            location.Rooms.Add(new RoomEntry(GameResources.SecondStorageId, storage.RoomId, storage.Size, storage.Grade, storage.X + GameResources.RoomCellSize, storage.Y, now, storage.BuildState));
            location.WorkersCount = NewCastleWorkers;
            // The training room's state: nobody trains yet.
            foreach (RoomEntry room in location.Rooms.Where(room => room.RoomId == GameResources.TrainingId))
            {
                room.SetExtension(TrainingRoomEntry.Ext, new TrainingRoomEntry(null, null));
            }
            location.Resources.Add(new Sh.Settings.Resources.Types.ResourceValue(ResourceType.GOLD, GameResources.StartGold));
            location.Resources.Add(new Sh.Settings.Resources.Types.ResourceValue(ResourceType.FOOD, GameResources.StartFood));
            location.Resources.Add(new Sh.Settings.Resources.Types.ResourceValue(ResourceType.DIAMOND, GameResources.StartDiamonds));
            // Four units: a man working in the production room, a woman in the workshop, a man and
            // a woman in the barracks; each stat at GameResources.UnitStatValue.
            location.Units.Add(NewUnit(1, "Arnold", Sex.MALE, GameResources.ProductionId));
            location.Units.Add(NewUnit(2, "Berta", Sex.FEMALE, GameResources.WorkshopId));
            location.Units.Add(NewUnit(3, "Conrad", Sex.MALE, 2));
            location.Units.Add(NewUnit(NewCastleUnits, "Dora", Sex.FEMALE, 2));
            // The storage holds one of each equipment of the settings.
            foreach (Equipment equipment in GameResources.Equipments)
            {
                location.StoredItems.Add(new Sh.ServerInteraction.StoredItem(EquipmentItem(equipment), location.StoredItems.Count, 1));
            }
            location.StoredItems.Add(new Sh.ServerInteraction.StoredItem(LookItem(GameResources.ShieldViewId), location.StoredItems.Count, 1));
            // Two obstacles right of the castle's rooms, past a room's free spot, a cell apart.
            int freeX = (GameResources.Rooms.Length + 2) * GameResources.RoomCellSize;
            location.Obstacles.Add(new ObstacleEntry(1, 1, freeX, 0, null));
            location.Obstacles.Add(new ObstacleEntry(2, 2, freeX + 2, 0, null));
        }

        /// <summary>
        /// An accepted unit of the first potential, each stat at GameResources.UnitStatValue (its
        /// health full, with what its fighter level gives), working in the room of that id or
        /// without work.
        /// </summary>
        private static UnitEntry NewUnit(int id, string name, Sex sex, int? workingRoomId)
        {
            List<UnitStatValue> stats = GameResources.StatsOfUnits.Select(stat => new UnitStatValue(stat, GameResources.UnitStatValue)).ToList();
            return new UnitEntry(id, sex, true, name, 0, stats, null, workingRoomId, null,
                GameResources.WithFighterHealth(stats).Where(stat => stat.Type == UnitStat.HEALTH).ToList(), null,
                new List<EquipmentEntry> { GameResources.EquipmentEntryOf(GameResources.Fists) });
        }

        /// <summary>
        /// A stored item of the equipment, of its tier.
        /// </summary>
        private static ItemEntry EquipmentItem(Equipment equipment)
        {
            return new ItemEntry(ItemEntry.Types.Type.EQUIPMENT_ITEM).SetExtension(EquipmentEntry.Ext, GameResources.EquipmentEntryOf(equipment));
        }

        partial void PushesBase(int gameId, int now, List<BaseResponse> pushes)
        {
            // The tutorials' steps as the game last set them (none for a new player), before the
            // location: the game knows its tutorials while the location loads, and their triggers
            // are checked as its init completes, so the new player's tutorial starts and ends then,
            // before the player can open anything.
            var states = new List<TutorialStateResponse.Types.TutorialState>();
            lock (_tutorialSteps)
            {
                Dictionary<int, int> steps;
                if (_tutorialSteps.TryGetValue(gameId, out steps))
                {
                    states.AddRange(steps.Select(step => new TutorialStateResponse.Types.TutorialState(step.Key, step.Value)));
                }
            }
            pushes.Insert(0, new BaseResponse(BaseResponse.Types.Type.TUTORIAL_STATE, null, now)
                .SetExtension(TutorialStateResponse.Cmd, new TutorialStateResponse(states)));
        }

        partial void AnswerBase(BaseRequest request, int gameId, int now, ref BaseResponse answer)
        {
            PushConstructed(gameId, now);
            AnswerCare(request, gameId, now, ref answer);
            switch (request.Type)
            {
                case BaseRequest.Types.Type.SET_TUTORIAL_STEP:
                    SetTutorialStepRequest step = request.GetExtension(SetTutorialStepRequest.Cmd);
                    lock (_tutorialSteps)
                    {
                        if (!_tutorialSteps.ContainsKey(gameId))
                        {
                            _tutorialSteps[gameId] = new Dictionary<int, int>();
                        }
                        _tutorialSteps[gameId][step.TutorialId] = step.CurrentStepId;
                    }
                    break;
                case BaseRequest.Types.Type.UPGRADE_ROOM:
                    int upgraded = request.GetExtension(ProcessRoomRequest.Cmd).RoomId;
                    Room current = RoomOf(gameId, upgraded);
                    if (current != null)
                    {
                        StartConstruction(gameId, upgraded, GameResources.FindRoom(current.Id, current.Grade + 1), now);
                    }
                    break;
                case BaseRequest.Types.Type.BUY_ROOM:
                    BuyRoomRequest bought = request.GetExtension(BuyRoomRequest.Cmd);
                    RoomGood good = GameResources.FindGood(bought.ShopGoodId);
                    if (good != null)
                    {
                        StartConstruction(gameId, bought.RoomId, GameResources.FindRoom(good.RoomId, good.Grade), now);
                    }
                    break;
                case BaseRequest.Types.Type.START_CRAFT:
                    StartCraftRequest craft = request.GetExtension(StartCraftRequest.Cmd);
                    lock (_crafts)
                    {
                        _crafts[CraftKey(gameId, craft.WorkshopRoomId)] = craft.CraftElementId;
                    }
                    break;
                case BaseRequest.Types.Type.COMPLETE_CRAFT:
                    // The workshop's craft is done: the equipment of its element's id goes to the
                    // storage.
                    int workshop = request.GetExtension(CompleteCraftRequest.Cmd).WorkshopRoomId;
                    int element;
                    lock (_crafts)
                    {
                        if (!_crafts.TryGetValue(CraftKey(gameId, workshop), out element))
                        {
                            break;
                        }
                        _crafts.Remove(CraftKey(gameId, workshop));
                    }
                    var rewards = GameResources.Equipments.Where(equipment => equipment.Id == element)
                        .Select(equipment => new Reward(Reward.Types.Type.EQUIPMENT_REWARD)
                            .SetExtension(EquipmentReward.Ext, new EquipmentReward(EquipmentItem(equipment).GetExtension(EquipmentEntry.Ext), null)))
                        .ToList();
                    answer = new BaseResponse(BaseResponse.Types.Type.COMPLETE_CRAFT, request.Number, now)
                        .SetExtension(CompleteCraftResponse.Cmd, new CompleteCraftResponse(workshop, element, rewards));
                    break;
                case BaseRequest.Types.Type.TRAINING_COMPLETE:
                    answer = new BaseResponse(BaseResponse.Types.Type.TRAINING_COMPLETE, request.Number, now)
                        .SetExtension(TrainingCompleteResponse.Cmd, new TrainingCompleteResponse(request.GetExtension(TrainingCompleteRequest.Cmd).UnitId));
                    break;
                case BaseRequest.Types.Type.REMOVE_OBSTACLE:
                    // The obstacle's removal is under way: what it gives once removed.
                    ProcessObstacleRequest removed = request.GetExtension(ProcessObstacleRequest.Cmd);
                    answer = new BaseResponse(BaseResponse.Types.Type.REMOVE_OBSTACLE, request.Number, now)
                        .SetExtension(RemoveObstacleResponse.Cmd, new RemoveObstacleResponse(removed.ObstacleId, new List<Reward>()));
                    break;
            }
        }

        /// <summary>
        /// The room of the settings that the game's room is: as built or upgraded, else as the new
        /// castle has it; null for an unknown room.
        /// </summary>
        private Room RoomOf(int gameId, int roomId)
        {
            lock (_builtRooms)
            {
                Dictionary<int, Room> rooms;
                if (_builtRooms.TryGetValue(gameId, out rooms) && rooms.ContainsKey(roomId))
                {
                    return rooms[roomId];
                }
            }
            RoomEntry entry = NewCastle.Value.RoomsList.FirstOrDefault(room => room.Id == roomId);
            return entry == null ? null : GameResources.FindRoom(entry.RoomId, entry.Grade);
        }

        /// <summary>
        /// How many rooms the game has: the new castle's and those it bought.
        /// </summary>
        private int RoomsCount(int gameId)
        {
            List<RoomEntry> castle = NewCastle.Value.RoomsList.ToList();
            lock (_builtRooms)
            {
                Dictionary<int, Room> rooms;
                return castle.Count + (_builtRooms.TryGetValue(gameId, out rooms) ? rooms.Keys.Count(id => castle.All(room => room.Id != id)) : 0);
            }
        }

        /// <summary>
        /// The game's room becomes that room of the settings once its build time is up.
        /// </summary>
        private void StartConstruction(int gameId, int roomId, Room room, int now)
        {
            if (room == null)
            {
                return;
            }
            lock (_builtRooms)
            {
                if (!_builtRooms.ContainsKey(gameId))
                {
                    _builtRooms[gameId] = new Dictionary<int, Room>();
                }
                _builtRooms[gameId][roomId] = room;
            }
            lock (_constructions)
            {
                if (!_constructions.ContainsKey(gameId))
                {
                    _constructions[gameId] = new Dictionary<int, int>();
                }
                _constructions[gameId][roomId] = now + room.BuildTime;
            }
        }

        /// <summary>
        /// ROOM_CONSTRUCTED for each of the game's constructions whose time is up.
        /// </summary>
        private void PushConstructed(int gameId, int now)
        {
            var done = new List<int>();
            lock (_constructions)
            {
                Dictionary<int, int> constructions;
                if (!_constructions.TryGetValue(gameId, out constructions))
                {
                    return;
                }
                done.AddRange(constructions.Where(construction => construction.Value <= now).Select(construction => construction.Key));
                foreach (int roomId in done)
                {
                    constructions.Remove(roomId);
                }
            }
            foreach (int roomId in done)
            {
                Push(gameId, new BaseResponse(BaseResponse.Types.Type.ROOM_CONSTRUCTED, null, now)
                    .SetExtension(RoomConstructedResponse.Cmd, new RoomConstructedResponse(roomId, new List<Reward>())));
                // A living room that houses more units brings as many settlers, waiting at the gate.
                Room room = RoomOf(gameId, roomId);
                if (room.Type == Room.Types.Type.LIVING_ROOM)
                {
                    Room before = GameResources.FindRoom(room.Id, room.Grade - 1);
                    int settlers = room.GetExtension(LivingRoomArticle.Ext).Capacity - (before == null ? 0 : before.GetExtension(LivingRoomArticle.Ext).Capacity);
                    Push(gameId, new BaseResponse(BaseResponse.Types.Type.NEW_UNITS, null, now)
                        .SetExtension(NewUnitsResponse.Cmd, new NewUnitsResponse(Enumerable.Range(0, settlers).Select(i => NewSettler(gameId)).ToList())));
                }
            }
        }

        /// <summary>
        /// Each game's next unit id (the new castle's units have the first ones).
        /// </summary>
        private readonly Dictionary<int, int> _nextUnitIds = new Dictionary<int, int>();

        /// <summary>
        /// A settler of the settings' kind of unit (GameResources.UnitKind): its stats and sex
        /// drawn as the kind gives them, not yet accepted into the castle.
        /// </summary>
        private UnitEntry NewSettler(int gameId)
        {
            int id;
            lock (_nextUnitIds)
            {
                id = _nextUnitIds.TryGetValue(gameId, out id) ? id : NewCastleUnits + 1;
                _nextUnitIds[gameId] = id + 1;
            }
            GeneratedUnit kind = GameResources.UnitKind;
            List<UnitStatValue> stats = kind.StatsList.Select(stat => new UnitStatValue(stat.Stat, (float) Math.Round(stat.Range.GenerateRandom()))).ToList();
            int weight = UnityEngine.Random.Range(0, kind.SexWeightsList.Sum(sex => sex.Weight));
            Sex sex = kind.SexWeightsList.First(candidate => (weight -= candidate.Weight) < 0).Sex;
            return new UnitEntry(id, sex, false, "Settler " + id, kind.Potential.Min, stats, null, null, null,
                GameResources.WithFighterHealth(stats).Where(stat => stat.Type == UnitStat.HEALTH).ToList(), null, new List<EquipmentEntry> { GameResources.EquipmentEntryOf(GameResources.Fists) });
        }

        // ---- The hospital, breeding, workers, wishes, disenchanting and looks ----------------

        /// <summary>
        /// Each game's wishes that the server gave and the game has neither fulfilled nor failed.
        /// </summary>
        private readonly Dictionary<int, List<WishEntry>> _wishes = new Dictionary<int, List<WishEntry>>();

        /// <summary>
        /// The answers of the hospital, breeding, workers, wishes, disenchanting and looks, each
        /// changing the game's castle as the game has changed its own: before any answer the
        /// castle's wounded heal as the game heals them (Heal). The pregnancy that a pair's
        /// breeding ends in (PREGNANCY_STATUS) and the child it brings (EXTRACT_CHILD: NEW_BORN);
        /// a builder bought, a unit named or deported; wishes for an idle castle's units (a ping
        /// when none is open) and their success or failure; an item or a look disenchanted; a look
        /// put on a unit's item or taken back to the storage.
        /// </summary>
        private void AnswerCare(BaseRequest request, int gameId, int now, ref BaseResponse answer)
        {
            NewLocation castle = Castle(gameId);
            Heal(castle, now);
            switch (request.Type)
            {
                case BaseRequest.Types.Type.MOVE_UNIT_TO_ROOM:
                case BaseRequest.Types.Type.MOVE_UNIT_TO_BASE:
                    // A unit that changes rooms starts its healing count anew.
                    int moved = request.Type == BaseRequest.Types.Type.MOVE_UNIT_TO_ROOM
                        ? request.GetExtension(MoveUnitToRoomRequest.Cmd).UnitId : request.GetExtension(MoveUnitToBaseRequest.Cmd).UnitId;
                    ChangeUnit(castle, moved, unit => unit.HasLastHealTimeStamp ? Changed(unit, "_lastHealTimeStamp", now) : unit);
                    break;
                case BaseRequest.Types.Type.PREGNANCY_STATUS:
                    int motherId = request.GetExtension(PregnancyStatusRequest.Cmd).MotherId;
                    UnitEntry mother = ChangeUnit(castle, motherId, unit => unit.HasPregnancy ? unit : Changed(unit, "_pregnancy", Pregnancy(castle, unit, now)));
                    if (mother != null)
                    {
                        answer = new BaseResponse(BaseResponse.Types.Type.PREGNANCY_STATUS, request.Number, now)
                            .SetExtension(PregnancyStatusResponse.Cmd, new PregnancyStatusResponse(motherId, mother.Pregnancy));
                    }
                    break;
                case BaseRequest.Types.Type.EXTRACT_CHILD:
                    ExtractChildRequest extract = request.GetExtension(ExtractChildRequest.Cmd);
                    UnitEntry.Types.PregnancyState pregnancy = null;
                    ChangeUnit(castle, extract.MotherId, unit =>
                    {
                        pregnancy = unit.HasPregnancy ? unit.Pregnancy : null;
                        return Changed(unit, "_pregnancy", null);
                    });
                    if (pregnancy != null)
                    {
                        UnitEntry child = NewChild(gameId, castle, pregnancy, string.IsNullOrEmpty(extract.ChildName) ? pregnancy.Name : extract.ChildName, now);
                        castle.Units.Add(child);
                        answer = new BaseResponse(BaseResponse.Types.Type.NEW_BORN, request.Number, now)
                            .SetExtension(NewBornResponse.Cmd, new NewBornResponse(extract.MotherId, child));
                    }
                    break;
                case BaseRequest.Types.Type.BUY_WORKER:
                    // The builder of the castle's count at its price, when the castle can pay it.
                    GlobalSettings.Types.WorkerDiamondPrice price = GameResources.WorkerPrices.FirstOrDefault(each => each.CurrentWorkersCount == castle.WorkersCount);
                    if (price != null && Pay(castle, GameResources.Price(ResourceType.DIAMOND, price.NewWorkerPrice)))
                    {
                        castle.WorkersCount++;
                    }
                    break;
                case BaseRequest.Types.Type.SET_UNIT_NAME:
                    SetUnitNameRequest named = request.GetExtension(SetUnitNameRequest.Cmd);
                    ChangeUnit(castle, named.UnitId, unit => Changed(unit, "_name", named.UnitName));
                    break;
                case BaseRequest.Types.Type.DEPORTATION_UNIT:
                    int deported = request.GetExtension(DeportationUnitRequest.Cmd).UnitId;
                    castle.Units.RemoveAll(unit => unit.Id == deported);
                    WishesOf(gameId).RemoveAll(wish => wish.UnitId == deported);
                    break;
                case BaseRequest.Types.Type.PING:
                    NewWishes(gameId, castle, now);
                    break;
                case BaseRequest.Types.Type.WISH_SUCCESS:
                    // The wish's cost paid; its happiness is the game's own.
                    int wisher = request.GetExtension(WishSuccessRequest.Cmd).UnitId;
                    WishEntry fulfilled = WishesOf(gameId).FirstOrDefault(wish => wish.UnitId == wisher);
                    if (fulfilled != null)
                    {
                        WishesOf(gameId).Remove(fulfilled);
                        Pay(castle, GameResources.Wishes.First(wish => wish.Id == fulfilled.WishId).Cost);
                    }
                    break;
                case BaseRequest.Types.Type.WISH_FAIL:
                    WishFailRequest failed = request.GetExtension(WishFailRequest.Cmd);
                    WishesOf(gameId).RemoveAll(wish => wish.UnitId == failed.UnitId && wish.StartTime == failed.StartTime);
                    break;
                case BaseRequest.Types.Type.DISENCHANT:
                    Disenchant(castle, request.GetExtension(DisenchantRequest.Cmd));
                    break;
                case BaseRequest.Types.Type.APPLY_EQUIPMENT_VIEW:
                    // The stored look goes on the unit's item of its kind in that slot.
                    ApplyEquipmentViewRequest apply = request.GetExtension(ApplyEquipmentViewRequest.Cmd);
                    Sh.ServerInteraction.StoredItem look = castle.StoredItems.FirstOrDefault(stored => stored.Index == apply.EquipmentViewIndex
                        && stored.Item.Type == ItemEntry.Types.Type.EQUIPMENT_VIEW_ITEM);
                    if (look != null)
                    {
                        TakeStored(castle, look.Index, 1);
                        ChangeSlot(castle, apply.UnitId, apply.EquipmentType, apply.UnitSlotIndex, entry => Changed(entry, "_viewId", look.Item.GetExtension(EquipmentViewEntry.Ext).ViewId));
                    }
                    break;
                case BaseRequest.Types.Type.REVERT_EQUIPMENT_VIEW_FROM_UNIT:
                    // The look of the unit's item back in the storage.
                    RevertEquipmentViewFromUnitRequest revert = request.GetExtension(RevertEquipmentViewFromUnitRequest.Cmd);
                    ChangeSlot(castle, revert.UnitId, revert.EquipmentType, revert.UnitSlotIndex, entry =>
                    {
                        if (entry.HasViewId)
                        {
                            Store(castle, LookItem(entry.ViewId), 1);
                        }
                        return Changed(entry, "_viewId", null);
                    });
                    break;
            }
        }

        /// <summary>
        /// The castle's wounded heal as the game heals them (HealUnitComponent): the heal settings'
        /// value every interval since the unit's last heal, up to its full health, in a room that
        /// heals (the hospital; the castle elsewhere heals nobody).
        /// </summary>
        private static void Heal(NewLocation castle, int now)
        {
            for (int i = 0; i < castle.Units.Count; i++)
            {
                UnitEntry unit = castle.Units[i];
                UnitStatValue health = unit.CurrentStatsList.FirstOrDefault(stat => stat.Type == UnitStat.HEALTH);
                float full = GameResources.WithFighterHealth(unit.BaseStatsList).First(stat => stat.Type == UnitStat.HEALTH).Value;
                if (health == null || health.Value >= full)
                {
                    continue;
                }
                RoomEntry room = unit.HasWorkingRoomId ? castle.Rooms.FirstOrDefault(each => each.Id == unit.WorkingRoomId) : null;
                Room settings = room == null ? null : GameResources.FindRoom(room.RoomId, room.Grade);
                int since = unit.HasLastHealTimeStamp ? unit.LastHealTimeStamp : now;
                int intervals = settings == null || !settings.HasHealSettings ? 0 : (now - since) / settings.HealSettings.Interval;
                List<UnitStatValue> stats = unit.CurrentStatsList.Where(stat => stat != health).ToList();
                stats.Add(new UnitStatValue(UnitStat.HEALTH, Math.Min(full, health.Value + intervals * (intervals == 0 ? 0 : settings.HealSettings.Value))));
                unit = Changed(unit, "_currentStats", stats);
                castle.Units[i] = Changed(unit, "_lastHealTimeStamp", since + intervals * (intervals == 0 ? 0 : settings.HealSettings.Interval));
            }
        }

        /// <summary>
        /// The castle's unit of that id changed as given (kept where it stands); the unit as it
        /// now is, or null when the castle has none of that id.
        /// </summary>
        private static UnitEntry ChangeUnit(NewLocation castle, int unitId, Func<UnitEntry, UnitEntry> change)
        {
            int index = castle.Units.FindIndex(unit => unit.Id == unitId);
            if (index < 0)
            {
                return null;
            }
            castle.Units[index] = change(castle.Units[index]);
            return castle.Units[index];
        }

        /// <summary>
        /// The unit's item of that kind in that slot changed as given.
        /// </summary>
        private static void ChangeSlot(NewLocation castle, int unitId, EquipmentType type, int slotIndex, Func<EquipmentEntry, EquipmentEntry> change)
        {
            ChangeUnit(castle, unitId, unit => Changed(unit, "_slots", unit.SlotsList.Select(slot =>
            {
                Equipment equipment = GameResources.EquipmentOf(slot.Equipment.EquipmentId);
                return equipment == null || equipment.Type != type || slot.Index != slotIndex ? slot
                    : new UnitEquipmentSlot(change(slot.Equipment), slot.Index, slot.HasCount ? slot.Count : (int?) null);
            }).ToList()));
        }

        /// <summary>
        /// The mother's pregnancy, from her pairing with the man who works in her room (the living
        /// room pairs its workers), else the castle's first man: a child of either sex (as the kind
        /// of unit weighs them) and her potential, each stat the mean of its parents', due in
        /// PregnancySeconds.
        /// </summary>
        private static UnitEntry.Types.PregnancyState Pregnancy(NewLocation castle, UnitEntry mother, int now)
        {
            List<UnitEntry> men = castle.Units.Where(unit => unit.Sex == Sex.MALE && Grown(unit, now)).ToList();
            UnitEntry father = men.FirstOrDefault(man => mother.HasWorkingRoomId && man.HasWorkingRoomId && man.WorkingRoomId == mother.WorkingRoomId) ?? men.FirstOrDefault();
            List<UnitStatValue> stats = mother.BaseStatsList.Select(stat =>
            {
                UnitStatValue his = father == null ? null : father.BaseStatsList.FirstOrDefault(each => each.Type == stat.Type);
                return new UnitStatValue(stat.Type, his == null ? stat.Value : (float) Math.Round((stat.Value + his.Value) / 2));
            }).ToList();
            int weight = UnityEngine.Random.Range(0, GameResources.UnitKind.SexWeightsList.Sum(sex => sex.Weight));
            Sex childSex = GameResources.UnitKind.SexWeightsList.First(candidate => (weight -= candidate.Weight) < 0).Sex;
            return new UnitEntry.Types.PregnancyState(now, childSex, mother.PotentialId, GameResources.PregnancySeconds,
                father == null ? null : new UnitEntry.Types.FatherInfo(father.Id, father.Name, father.BaseEquipmentsList.Select(equipment => equipment.EquipmentId).ToList()),
                "Child of " + mother.Name, stats);
        }

        /// <summary>
        /// The child a pregnancy brings: accepted into the castle, a child for ChildhoodSeconds,
        /// with its stats (its health full) and the fists.
        /// </summary>
        private UnitEntry NewChild(int gameId, NewLocation castle, UnitEntry.Types.PregnancyState pregnancy, string name, int now)
        {
            int id;
            lock (_nextUnitIds)
            {
                id = Math.Max(_nextUnitIds.TryGetValue(gameId, out id) ? id : NewCastleUnits + 1, castle.Units.Max(unit => unit.Id) + 1);
                _nextUnitIds[gameId] = id + 1;
            }
            List<UnitStatValue> stats = pregnancy.StatsList.ToList();
            return new UnitEntry(id, pregnancy.Sex, true, name, pregnancy.PotentialId, stats, new UnitEntry.Types.ChildState(now, GameResources.ChildhoodSeconds), null, null,
                GameResources.WithFighterHealth(stats).Where(stat => stat.Type == UnitStat.HEALTH).ToList(), null,
                new List<EquipmentEntry> { GameResources.EquipmentEntryOf(GameResources.Fists) });
        }

        private static bool Grown(UnitEntry unit, int now)
        {
            return !unit.HasChildState || unit.ChildState.StartTime + unit.ChildState.Duration <= now;
        }

        private List<WishEntry> WishesOf(int gameId)
        {
            lock (_wishes)
            {
                if (!_wishes.ContainsKey(gameId))
                {
                    _wishes[gameId] = new List<WishEntry>();
                }
                return _wishes[gameId];
            }
        }

        /// <summary>
        /// An idle castle (a ping) none of whose wishes is open gets three: the grown units outside
        /// the barracks first, then the barracks' from its last, wish for the cheap wish a long
        /// while, for it a short while (left to fail), and for the dear wish a long while; a wish
        /// brings happiness, a failed one costs it.
        /// </summary>
        private void NewWishes(int gameId, NewLocation castle, int now)
        {
            List<WishEntry> open = WishesOf(gameId);
            open.RemoveAll(wish => wish.StartTime + wish.Duration <= now);
            if (open.Count > 0)
            {
                return;
            }
            var barracks = new HashSet<int>(castle.Rooms.Where(room => GameResources.FindRoom(room.RoomId, room.Grade).Type == Room.Types.Type.BARRACKS).Select(room => room.Id));
            List<UnitEntry> units = castle.Units.Where(unit => unit.Accepted && Grown(unit, now) && !unit.HasPregnancy)
                .OrderBy(unit => unit.HasWorkingRoomId && barracks.Contains(unit.WorkingRoomId)).ThenByDescending(unit => unit.Id).Take(3).ToList();
            var kinds = new[]
            {
                new { Wish = GameResources.CheapWishId, Seconds = GameResources.LongWishSeconds },
                new { Wish = GameResources.CheapWishId, Seconds = GameResources.ShortWishSeconds },
                new { Wish = GameResources.DearWishId, Seconds = GameResources.LongWishSeconds },
            };
            Func<int, Reward> happiness = delta => new Reward(Reward.Types.Type.HAPPINESS_REWARD).SetExtension(HappinessReward.Ext, new HappinessReward(delta, null));
            open.AddRange(units.Select((unit, i) => new WishEntry(unit.Id, kinds[i].Wish, now, kinds[i].Seconds,
                new List<Reward> { happiness(-GameResources.WishHappiness) }, new List<Reward> { happiness(GameResources.WishHappiness) })));
            if (open.Count > 0)
            {
                Push(gameId, new BaseResponse(BaseResponse.Types.Type.NEW_WISHES, null, now).SetExtension(NewWishesResponse.Cmd, new NewWishesResponse(open.ToList())));
            }
        }

        /// <summary>
        /// Pays the price from the castle's resources; false, paying nothing, when they fall short.
        /// </summary>
        private static bool Pay(NewLocation castle, Sh.Settings.Resources price)
        {
            Func<ResourceType, int> held = type => castle.Resources.Where(value => value.Type == type).Sum(value => value.Value);
            if (price.ValuesList.Any(value => held(value.Type) < value.Value))
            {
                return false;
            }
            foreach (Sh.Settings.Resources.Types.ResourceValue value in price.ValuesList)
            {
                int left = held(value.Type) - value.Value;
                castle.Resources.RemoveAll(each => each.Type == value.Type);
                castle.Resources.Add(new Sh.Settings.Resources.Types.ResourceValue(value.Type, left));
            }
            return true;
        }

        /// <summary>
        /// A stored item or look disenchanted: taken from the storage; an item gives the craft
        /// pieces of its rarity's disenchanting and, where it wears a look (its own or its
        /// settings'), the look, as many as were disenchanted.
        /// </summary>
        private static void Disenchant(NewLocation castle, DisenchantRequest request)
        {
            int count = request.HasCount ? request.Count : 1;
            Sh.ServerInteraction.StoredItem stored = castle.StoredItems.FirstOrDefault(item => item.Index == request.StorageIndex);
            if (stored == null || !request.HasEquipment && !request.HasEquipmentView)
            {
                return;
            }
            TakeStored(castle, stored.Index, count);
            Equipment equipment = request.HasEquipment ? GameResources.EquipmentOf(request.Equipment.EquipmentId) : null;
            if (equipment == null)
            {
                return;
            }
            foreach (PiecePack pack in GameResources.Disenchants.Where(disenchant => disenchant.Rarity == equipment.Rarity).SelectMany(disenchant => disenchant.PiecesList))
            {
                Store(castle, new ItemEntry(ItemEntry.Types.Type.CRAFT_PIECE_ITEM).SetExtension(CraftPieceEntry.Ext, new CraftPieceEntry(pack.CraftPieceId)), pack.Count * count);
            }
            EquipmentEntry entry = stored.Item.GetExtension(EquipmentEntry.Ext);
            if (entry.HasViewId || equipment.HasViewId)
            {
                Store(castle, LookItem(entry.HasViewId ? entry.ViewId : equipment.ViewId), count);
            }
        }

        /// <summary>
        /// A stored look.
        /// </summary>
        private static ItemEntry LookItem(int viewId)
        {
            return new ItemEntry(ItemEntry.Types.Type.EQUIPMENT_VIEW_ITEM).SetExtension(EquipmentViewEntry.Ext, new EquipmentViewEntry(viewId));
        }

        /// <summary>
        /// Takes that many of the storage's item at that index; the item leaves once none is left.
        /// </summary>
        private static void TakeStored(NewLocation castle, int index, int count)
        {
            int at = castle.StoredItems.FindIndex(item => item.Index == index);
            if (at >= 0)
            {
                Sh.ServerInteraction.StoredItem stored = castle.StoredItems[at];
                castle.StoredItems.RemoveAt(at);
                if (stored.Count > count)
                {
                    castle.StoredItems.Insert(at, new Sh.ServerInteraction.StoredItem(stored.Item, stored.Index, stored.Count - count));
                }
            }
        }

        /// <summary>
        /// Stores that many of the item as the game stores it: on the stored item of the same entry,
        /// else at the index after the highest.
        /// </summary>
        private static void Store(NewLocation castle, ItemEntry item, int count)
        {
            byte[] bytes = item.ToByteArray();
            int at = castle.StoredItems.FindIndex(stored => stored.Item.ToByteArray().SequenceEqual(bytes));
            if (at >= 0)
            {
                Sh.ServerInteraction.StoredItem stored = castle.StoredItems[at];
                castle.StoredItems[at] = new Sh.ServerInteraction.StoredItem(stored.Item, stored.Index, stored.Count + count);
                return;
            }
            castle.StoredItems.Add(new Sh.ServerInteraction.StoredItem(item, castle.StoredItems.Select(stored => stored.Index).DefaultIfEmpty(-1).Max() + 1, count));
        }
    }
}
