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
    }
}
