// Part of the game server stand-in: the base and units part's answers (rooms bought and upgraded,
// the editor's layout, units' work, names, trainings and equipment, crafts, builders, production
// collected, obstacles, the tutorials' steps) and the new player's castle: builders, resources,
// units, the stored equipment and obstacles (the settings: GameResources.Base.cs). Each answer
// changes the game's castle as the game changes its own (prices spent, rooms, units, stored items),
// so that a reload shows it. A new castle has no hero yet: heroes are enabled, so the game creates
// the hero as the settings start it when the throne reaches grade 2 after a passed PvE point, and
// puts it in the throne room, where it walks over the room's middle; a tap on a hero is taken before
// a tap on the room under it; the castle gets the same hero then.
// Per game it keeps, beside the castle, the tutorials' steps (sent back as TUTORIAL_STATE just
// before the location). A room under construction is done once its build time is up
// (ROOM_CONSTRUCTED pushed; a living room that houses more units brings as many settlers,
// NEW_UNITS); a workshop's craft gives the crafted equipment (COMPLETE_CRAFT).
// The units' care (its own section, AnswerCare): a pair's pregnancy (PREGNANCY_STATUS, the child
// timed and named) and its child (EXTRACT_CHILD: NEW_BORN); a unit that changes rooms healed by its
// old room till then (the hospital heals); wishes for an idle castle's units, three with an answer
// once the player has done nothing for IdleSeconds and none is open (NEW_WISHES; WISH_SUCCESS pays
// the wish); stored items and looks disenchanted (an
// item's craft pieces and its look to the storage); a stored look put on a unit's item and taken
// back (APPLY_EQUIPMENT_VIEW, REVERT_EQUIPMENT_VIEW_FROM_UNIT). The new castle stores the shield's
// look.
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

        static partial void LocationBase(CastleState location, int now)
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
            return EquipmentItem(GameResources.EquipmentEntryOf(equipment));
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
            CastleState castle = Castle(gameId);
            PushConstructed(gameId, castle, now);
            AnswerCare(request, gameId, castle, now, ref answer);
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
                    // The current grade's upgrade price; the room is built up to its next grade.
                    int upgraded = request.GetExtension(ProcessRoomRequest.Cmd).RoomId;
                    RoomEntry entry = castle.Rooms.FirstOrDefault(room => room.Id == upgraded);
                    Room current = SettingsRoom(entry);
                    if (current != null && !entry.HasBuildState && GameResources.FindRoom(current.Id, current.Grade + 1, current.StackSize) != null)
                    {
                        Spend(castle, current.UpgradePrice);
                        StartConstruction(gameId, castle, Changed(entry, "_buildState", Building(RoomEntry.Types.BuildType.UPGRADE, now)), now);
                    }
                    break;
                case BaseRequest.Types.Type.BUY_ROOM:
                    // Any room good of the shop: its price, and the new room built where the game
                    // placed it.
                    BuyRoomRequest bought = request.GetExtension(BuyRoomRequest.Cmd);
                    ShopGood good = GameResources.FindGood(bought.ShopGoodId);
                    RoomGood roomGood = good == null || good.Type != ShopGood.Types.Type.ROOM_GOOD ? null : good.GetExtension(RoomGood.Ext);
                    Room built = roomGood == null ? null : GameResources.FindRoom(roomGood.RoomId, roomGood.Grade);
                    if (built != null && castle.Rooms.All(room => room.Id != bought.RoomId))
                    {
                        Spend(castle, good.Resources);
                        StartConstruction(gameId, castle, new RoomEntry(bought.RoomId, built.Id, built.StackSize, built.Grade, bought.X, bought.Y, now,
                            Building(RoomEntry.Types.BuildType.CONSTRUCT, now)), now);
                    }
                    break;
                case BaseRequest.Types.Type.APPLY_EDITOR_CHANGES:
                    ApplyEditorChanges(castle, request.GetExtension(ApplyEditorChangesRequest.Cmd));
                    break;
                case BaseRequest.Types.Type.MOVE_UNIT_TO_ROOM:
                    MoveUnitToRoomRequest moved = request.GetExtension(MoveUnitToRoomRequest.Cmd);
                    Work(castle, moved.UnitId, moved.RoomId, now);
                    break;
                case BaseRequest.Types.Type.MOVE_UNIT_TO_BASE:
                    Work(castle, request.GetExtension(MoveUnitToBaseRequest.Cmd).UnitId, null, now);
                    break;
                case BaseRequest.Types.Type.SET_UNIT_NAME:
                    SetUnitNameRequest named = request.GetExtension(SetUnitNameRequest.Cmd);
                    Change(castle.Units, unit => unit.Id == named.UnitId, unit => Changed(unit, "_name", named.UnitName));
                    break;
                case BaseRequest.Types.Type.DEPORTATION_UNIT:
                    int deported = request.GetExtension(DeportationUnitRequest.Cmd).UnitId;
                    Work(castle, deported, null, now);
                    castle.Units.RemoveAll(unit => unit.Id == deported);
                    break;
                case BaseRequest.Types.Type.BUY_WORKER:
                    // A builder more, for the diamonds the settings ask at the builders' count.
                    Delta(castle, ResourceType.DIAMOND, -GameResources.WorkerPrices.Where(price => price.CurrentWorkersCount == castle.WorkersCount).Select(price => price.NewWorkerPrice).FirstOrDefault());
                    castle.WorkersCount++;
                    break;
                case BaseRequest.Types.Type.EQUIP_UNIT:
                    MoveEquipmentRequest equip = request.GetExtension(MoveEquipmentRequest.Cmd);
                    Sh.ServerInteraction.StoredItem taken = Unstore(castle, equip.StorageIndex, equip.Count);
                    if (taken != null)
                    {
                        Change(castle.Units, unit => unit.Id == equip.UnitId, unit => Changed(unit, "_slots", unit.SlotsList.Concat(new[]
                        {
                            new UnitEquipmentSlot(taken.Item.GetExtension(EquipmentEntry.Ext), unit.SlotsList.Select(slot => slot.Index + 1).DefaultIfEmpty(0).Max(), equip.Count),
                        }).ToList()));
                    }
                    break;
                case BaseRequest.Types.Type.UNEQUIP_UNIT:
                    MoveEquipmentRequest unequip = request.GetExtension(MoveEquipmentRequest.Cmd);
                    Change(castle.Units, unit => unit.Id == unequip.UnitId, unit => Changed(unit, "_slots", Unequipped(castle, unit, unequip)));
                    break;
                case BaseRequest.Types.Type.START_CRAFT:
                    // The element's price; the workshop crafts it from now.
                    StartCraftRequest craft = request.GetExtension(StartCraftRequest.Cmd);
                    CraftRules.Types.CraftElement element = GameResources.Entries.Value.Lists[Sh.SettingsTags.CraftRules].Cast<CraftRules>()
                        .SelectMany(rules => rules.ElementGroupsList).SelectMany(group => group.ElementsList).FirstOrDefault(each => each.Id == craft.CraftElementId);
                    if (element != null)
                    {
                        Spend(castle, element.CraftResources);
                        Change(castle.Rooms, room => room.Id == craft.WorkshopRoomId, room => Changed(room, "_id", room.Id)
                            .SetExtension(WorkshopRoomEntry.Ext, new WorkshopRoomEntry(element.Id, new RoomProcessPortion(now, 0), false)));
                    }
                    break;
                case BaseRequest.Types.Type.COMPLETE_CRAFT:
                    // The workshop's craft is done: the equipment of its element's id goes to the
                    // storage (the diamonds of a forced one are spent).
                    CompleteCraftRequest completed = request.GetExtension(CompleteCraftRequest.Cmd);
                    RoomEntry workshop = castle.Rooms.FirstOrDefault(room => room.Id == completed.WorkshopRoomId);
                    WorkshopRoomEntry crafting = workshop == null ? null : workshop.GetExtension(WorkshopRoomEntry.Ext);
                    if (crafting == null || !crafting.HasCraftElementId)
                    {
                        break;
                    }
                    Delta(castle, ResourceType.DIAMOND, -(completed.HasForceCost ? completed.ForceCost : 0));
                    Change(castle.Rooms, room => room.Id == workshop.Id, room => Changed(room, "_id", room.Id).SetExtension(WorkshopRoomEntry.Ext, new WorkshopRoomEntry()));
                    var rewards = GameResources.Equipments.Where(equipment => equipment.Id == crafting.CraftElementId)
                        .Select(equipment => new Reward(Reward.Types.Type.EQUIPMENT_REWARD)
                            .SetExtension(EquipmentReward.Ext, new EquipmentReward(EquipmentItem(equipment).GetExtension(EquipmentEntry.Ext), null)))
                        .ToList();
                    Give(castle, rewards);
                    answer = new BaseResponse(BaseResponse.Types.Type.COMPLETE_CRAFT, request.Number, now)
                        .SetExtension(CompleteCraftResponse.Cmd, new CompleteCraftResponse(workshop.Id, crafting.CraftElementId, rewards));
                    break;
                case BaseRequest.Types.Type.TRAINING_COMPLETE:
                    // The stat trained to the value the game gives it (the diamonds of a forced
                    // training are spent); the next cycle starts.
                    TrainingCompleteRequest trained = request.GetExtension(TrainingCompleteRequest.Cmd);
                    Delta(castle, ResourceType.DIAMOND, -(trained.HasForceCost ? trained.ForceCost : 0));
                    Change(castle.Units, unit => unit.Id == trained.UnitId, unit => Changed(unit, "_baseStats", unit.BaseStatsList
                        .Select(stat => stat.Type == (UnitStat) trained.StatType ? new UnitStatValue(stat.Type, trained.StatValue) : stat).ToList()));
                    UnitEntry trainee = castle.Units.FirstOrDefault(unit => unit.Id == trained.UnitId);
                    if (trainee != null && trainee.HasWorkingRoomId)
                    {
                        Work(castle, trainee.Id, trainee.WorkingRoomId, now);
                    }
                    answer = new BaseResponse(BaseResponse.Types.Type.TRAINING_COMPLETE, request.Number, now)
                        .SetExtension(TrainingCompleteResponse.Cmd, new TrainingCompleteResponse(trained.UnitId));
                    break;
                case BaseRequest.Types.Type.COLLECT_RESOURCES:
                    Earn(castle, request.GetExtension(CollectResourcesRequest.Cmd).Resources);
                    break;
                case BaseRequest.Types.Type.REMOVE_OBSTACLE:
                    // The obstacle's removal is under way, for its price: what it gives once removed.
                    int obstacleId = request.GetExtension(ProcessObstacleRequest.Cmd).ObstacleId;
                    ObstacleEntry obstacle = castle.Obstacles.FirstOrDefault(each => each.Id == obstacleId);
                    Obstacle kindOf = obstacle == null ? null : GameResources.Entries.Value.Lists[Sh.SettingsTags.Obstacles].Cast<Obstacle>().FirstOrDefault(each => each.Id == obstacle.ObstacleId);
                    if (kindOf != null && !obstacle.HasRemoveState)
                    {
                        Spend(castle, kindOf.RemovePrice);
                        Change(castle.Obstacles, each => each.Id == obstacleId, each => Changed(each, "_removeState", new ObstacleEntry.Types.RemoveState(now, new List<Reward>())));
                    }
                    answer = new BaseResponse(BaseResponse.Types.Type.REMOVE_OBSTACLE, request.Number, now)
                        .SetExtension(RemoveObstacleResponse.Cmd, new RemoveObstacleResponse(obstacleId, new List<Reward>()));
                    break;
                case BaseRequest.Types.Type.UPGRADE_CONSTELLATION_ITEM:
                    UpgradeHeroItem(castle, request.GetExtension(UpgradeConstellationItemRequest.Cmd).ItemId);
                    break;
                case BaseRequest.Types.Type.SET_HERO_NAME:
                    if (castle.Hero.HasHero)
                    {
                        castle.Hero = Changed(castle.Hero, "_hero", Changed(castle.Hero.Hero, "_name", request.GetExtension(SetHeroNameRequest.Cmd).Name));
                    }
                    break;
                case BaseRequest.Types.Type.SET_RELIC_TO_SLOT:
                    // The relic in the slot of that index (of its slot type), or out of its slot.
                    SetRelicToSlotRequest slotted = request.GetExtension(SetRelicToSlotRequest.Cmd);
                    if (castle.Hero.HasHero)
                    {
                        var slots = castle.Hero.Hero.RelicSlotsList.Where(each => each.RelicId != slotted.RelicId && (!slotted.HasSlotIndex || each.SlotIndex != slotted.SlotIndex)).ToList();
                        if (slotted.HasSlotIndex)
                        {
                            slots.Add(new RelicSlotEntry(slotted.SlotIndex, slotted.RelicId));
                        }
                        castle.Hero = Changed(castle.Hero, "_hero", Changed(castle.Hero.Hero, "_relicSlots", slots));
                    }
                    break;
                case BaseRequest.Types.Type.REMOVING_OBSTACLE_COMPLETE:
                    int removed = request.GetExtension(ProcessObstacleRequest.Cmd).ObstacleId;
                    castle.Obstacles.RemoveAll(each => each.Id == removed);
                    break;
            }
        }

        /// <summary>
        /// A construction or upgrade started now.
        /// </summary>
        private static RoomEntry.Types.BuildState Building(RoomEntry.Types.BuildType type, int now)
        {
            return new RoomEntry.Types.BuildState(type, new RoomProcessPortion(now, 0));
        }

        /// <summary>
        /// How many rooms the game has: the new castle's and those it bought.
        /// </summary>
        private int RoomsCount(int gameId)
        {
            return Castle(gameId).Rooms.Count;
        }

        /// <summary>
        /// The castle's room under construction (a bought room or an upgrade), done once its build
        /// time is up (at once for none).
        /// </summary>
        private void StartConstruction(int gameId, CastleState castle, RoomEntry room, int now)
        {
            if (!Change(castle.Rooms, other => other.Id == room.Id, other => room))
            {
                castle.Rooms.Add(room);
            }
            PushConstructed(gameId, castle, now);
        }

        /// <summary>
        /// When the construction of a castle's room is done: its build time (an upgrade's is the next
        /// grade's) after it started.
        /// </summary>
        private static int DoneAt(RoomEntry room)
        {
            Room settings = SettingsRoom(room);
            Room built = room.BuildState.Type == RoomEntry.Types.BuildType.UPGRADE ? GameResources.FindRoom(settings.Id, settings.Grade + 1, settings.StackSize) : settings;
            return room.BuildState.BuiltPortion.FinishTime + built.BuildTime - room.BuildState.BuiltPortion.Duration;
        }

        /// <summary>
        /// Each of the castle's constructions whose time is up is done (an upgraded room is of its
        /// next grade, the room's experience is the castle's) and ROOM_CONSTRUCTED pushed for it;
        /// a living room that houses more units brings as many settlers, waiting at the gate
        /// (NEW_UNITS); the throne may bring the hero.
        /// </summary>
        private void PushConstructed(int gameId, CastleState castle, int now)
        {
            foreach (RoomEntry done in castle.Rooms.Where(room => room.HasBuildState && DoneAt(room) <= now).ToList())
            {
                RoomEntry finished = Changed(done, "_buildState", null);
                if (done.BuildState.Type == RoomEntry.Types.BuildType.UPGRADE)
                {
                    finished = Changed(finished, "_grade", done.Grade + 1);
                }
                Change(castle.Rooms, room => room.Id == done.Id, room => finished);
                Push(gameId, new BaseResponse(BaseResponse.Types.Type.ROOM_CONSTRUCTED, null, now)
                    .SetExtension(RoomConstructedResponse.Cmd, new RoomConstructedResponse(done.Id, new List<Reward>())));
                Room room = SettingsRoom(finished);
                castle.Experience += room.ConstructedExperience;
                if (room.Type == Room.Types.Type.THRONE)
                {
                    HeroComes(gameId, castle);
                }
                if (room.Type == Room.Types.Type.LIVING_ROOM)
                {
                    Room before = GameResources.FindRoom(room.Id, room.Grade - 1, room.StackSize);
                    int settlers = room.GetExtension(LivingRoomArticle.Ext).Capacity - (before == null ? 0 : before.GetExtension(LivingRoomArticle.Ext).Capacity);
                    var come = new List<UnitEntry>();
                    for (int i = 0; i < settlers; i++)
                    {
                        come.Add(NewSettler(castle));
                        castle.Units.Add(come[i]);
                    }
                    Push(gameId, new BaseResponse(BaseResponse.Types.Type.NEW_UNITS, null, now)
                        .SetExtension(NewUnitsResponse.Cmd, new NewUnitsResponse(come)));
                }
            }
        }

        /// <summary>
        /// The editor's layout taken over: each room where the game now has it (rooms stacked into
        /// another are gone, rooms split off one are new) and each room's workers.
        /// </summary>
        private static void ApplyEditorChanges(CastleState castle, ApplyEditorChangesRequest changes)
        {
            List<RoomEntry> rooms = changes.RoomsList.Select(entry =>
            {
                RoomEntry kept = castle.Rooms.FirstOrDefault(room => room.Id == entry.Id);
                return kept == null ? entry : Changed(Changed(Changed(kept, "_x", entry.X), "_y", entry.Y), "_size", entry.Size);
            }).ToList();
            castle.Rooms.Clear();
            castle.Rooms.AddRange(rooms);
            foreach (ApplyEditorChangesRequest.Types.RoomToWorkers workers in changes.RoomsToWorkersList)
            {
                foreach (int unitId in workers.WorkerIdsList)
                {
                    Change(castle.Units, unit => unit.Id == unitId, unit => Changed(unit, "_workingRoomId", workers.RoomId));
                }
            }
        }

        /// <summary>
        /// The unit (a settler is accepted) works in the room given, or in none: it leaves a training
        /// room's trainees, and in a training room that is not under construction it trains while its
        /// stat is under the room's cap and its potential's (a cycle of the room's duration for its
        /// value, from now).
        /// </summary>
        private static void Work(CastleState castle, int unitId, int? roomId, int now)
        {
            if (!Change(castle.Units, each => each.Id == unitId, each => Changed(Changed(each, "_accepted", true), "_workingRoomId", roomId)))
            {
                return;
            }
            UnitEntry unit = castle.Units.First(each => each.Id == unitId);
            foreach (RoomEntry room in castle.Rooms.Where(room => room.HasExtension(TrainingRoomEntry.Ext)).ToList())
            {
                TrainingRoomEntry training = room.GetExtension(TrainingRoomEntry.Ext);
                var trainees = training.TrainStateList.Where(state => state.UnitId != unitId).ToList();
                TrainingRoomArticle article = SettingsRoom(room).GetExtension(TrainingRoomArticle.Ext);
                UnitStatValue stat = unit.BaseStatsList.FirstOrDefault(each => each.Type == article.Stat);
                var potentials = (IEnumerable<Potential>) GameResources.Entries.Value.Values[typeof(GlobalSettings)]["_potentials"];
                int cap = Math.Min(article.TrainDurationsList.Max(each => each.ToValue), potentials.Where(each => each.Id == unit.PotentialId).Select(each => each.Cap).DefaultIfEmpty(int.MaxValue).First());
                int value = stat == null ? 0 : (int) stat.Value;
                if (room.Id == roomId && !room.HasBuildState && value < cap)
                {
                    trainees.Add(new TrainingRoomEntry.Types.UnitTrainState(unitId, now, article.TrainDurationsList.Where(each => value < each.ToValue).OrderBy(each => each.ToValue).First().Duration));
                }
                Change(castle.Rooms, each => each.Id == room.Id, each => Changed(each, "_id", each.Id).SetExtension(TrainingRoomEntry.Ext, new TrainingRoomEntry(trainees, training.AdsState)));
            }
        }

        /// <summary>
        /// The unit's slots without the equipment taken off (the slot of its index, else of its
        /// type), which goes to the castle's storage.
        /// </summary>
        private static List<UnitEquipmentSlot> Unequipped(CastleState castle, UnitEntry unit, MoveEquipmentRequest request)
        {
            List<UnitEquipmentSlot> slots = unit.SlotsList.ToList();
            UnitEquipmentSlot slot = slots.FirstOrDefault(each => each.Index == request.UnitSlotIndex)
                ?? slots.FirstOrDefault(each => GameResources.Entries.Value.Lists[Sh.SettingsTags.Equipments].Cast<Equipment>()
                    .Any(equipment => equipment.Id == each.Equipment.EquipmentId && equipment.Type == request.EquipmentType));
            if (slot != null)
            {
                int count = Math.Min(slot.Count, request.Count);
                slots[slots.IndexOf(slot)] = Changed(slot, "_count", slot.Count - count);
                slots.RemoveAll(each => each.Count <= 0);
                Store(castle, EquipmentItem(slot.Equipment), count);
            }
            return slots;
        }

        /// <summary>
        /// The hero comes to a castle whose throne has grown (grade 2 on) once the hero settings'
        /// restrictions hold (the count of passed PvE points of a zone), as the game creates it
        /// when the throne's construction is done; a point passed after that brings it with the
        /// battle (the game loads the castle anew). Its items are at the levels the settings start
        /// it with, the relics among them in their slots.
        /// </summary>
        private void HeroComes(int gameId, CastleState castle)
        {
            if (castle.Rooms.Select(SettingsRoom).All(room => room == null || room.Type != Room.Types.Type.THRONE || room.Grade < 2))
            {
                return;
            }
            Sh.Settings.Hero settings = GameResources.HeroSettings;
            List<TravelZone> zones = GameResources.Entries.Value.Lists[Sh.SettingsTags.TravelMap].OfType<TravelZone>().ToList();
            bool holds;
            lock (_battles)
            {
                HashSet<int> passed = PassedPoints(gameId);
                holds = settings.RestrictionsList.Where(restriction => restriction.Type == Restriction.Types.Type.PVE_COMPLETED_COUNT)
                    .Select(restriction => restriction.GetExtension(PveCompletedCountRestriction.Ext))
                    .All(count => zones.Where(zone => zone.ZoneId == count.ZoneId).SelectMany(zone => zone.TravelPointsList).Count(point => passed.Contains(point.Id)) >= count.CompletedCount);
            }
            if (castle.Hero.HasHero || !holds)
            {
                return;
            }
            List<Sh.Settings.Hero.Types.InitialItem> initial = settings.InitialState.ItemsList.ToList();
            var constellations = settings.ConstellationsList.Select(constellation => new ConstellationEntry(constellation.Id, constellation.ItemsList
                .Where(item => initial.Any(each => each.Id == item.Id)).Select(item => new ConstellationItemEntry(item.Id, initial.First(each => each.Id == item.Id).Level)).ToList())).ToList();
            castle.Hero = Changed(castle.Hero, "_hero", new HeroView(null, constellations,
                initial.Where(item => item.HasSlot).Select(item => new RelicSlotEntry(item.Slot, item.Id)).ToList()));
        }

        /// <summary>
        /// UPGRADE_CONSTELLATION_ITEM: the hero's item a level up, for its next level's price (and
        /// a relic's cards for it).
        /// </summary>
        private static void UpgradeHeroItem(CastleState castle, int itemId)
        {
            Constellation constellation = GameResources.HeroSettings.ConstellationsList.FirstOrDefault(each => each.ItemsList.Any(item => item.Id == itemId));
            if (!castle.Hero.HasHero || constellation == null)
            {
                return;
            }
            ConstellationItem item = constellation.ItemsList.First(each => each.Id == itemId);
            ConstellationEntry entry = castle.Hero.Hero.ConstellationsList.FirstOrDefault(each => each.Id == constellation.Id) ?? new ConstellationEntry(constellation.Id, null);
            int level = entry.ItemsList.Where(each => each.Id == itemId).Select(each => each.Level).FirstOrDefault() + 1;
            ConstellationItemLevelInfo next = item.LevelInfoList.FirstOrDefault(each => each.Level == level);
            if (next == null)
            {
                return;
            }
            Spend(castle, next.UpgradePrice);
            Relic relic = item.GetExtension(Relic.Ext);
            int cards = relic == null ? 0 : relic.RequiredCardsList.Where(each => each.Level == level).Select(each => each.CardsCount).FirstOrDefault();
            var items = entry.ItemsList.Where(each => each.Id != itemId).Concat(new[] { new ConstellationItemEntry(itemId, level) }).ToList();
            var constellations = castle.Hero.Hero.ConstellationsList.Where(each => each.Id != constellation.Id).Concat(new[] { new ConstellationEntry(constellation.Id, items) }).ToList();
            castle.Hero = new HeroState(Changed(castle.Hero.Hero, "_constellations", constellations), castle.Hero.RelicCardsList
                .Select(each => each.RelicId == itemId ? new RelicCardEntry(itemId, each.Count - cards) : each).ToList());
        }

        /// <summary>
        /// A settler of the settings' kind of unit (GameResources.UnitKind): its stats and sex
        /// drawn as the kind gives them, not yet accepted into the castle; its id after the
        /// castle's units'.
        /// </summary>
        private static UnitEntry NewSettler(CastleState castle)
        {
            int id = castle.Units.Select(unit => unit.Id).DefaultIfEmpty(NewCastleUnits).Max() + 1;
            GeneratedUnit kind = GameResources.UnitKind;
            List<UnitStatValue> stats = kind.StatsList.Select(stat => new UnitStatValue(stat.Stat, (float) Math.Round(stat.Range.GenerateRandom()))).ToList();
            return new UnitEntry(id, DrawSex(), false, "Settler " + id, kind.Potential.Min, stats, null, null, null,
                GameResources.WithFighterHealth(stats).Where(stat => stat.Type == UnitStat.HEALTH).ToList(), null, new List<EquipmentEntry> { GameResources.EquipmentEntryOf(GameResources.Fists) });
        }

        /// <summary>
        /// A sex drawn as the settings' kind of unit (GameResources.UnitKind) weighs them.
        /// </summary>
        private static Sex DrawSex()
        {
            int weight = UnityEngine.Random.Range(0, GameResources.UnitKind.SexWeightsList.Sum(sex => sex.Weight));
            return GameResources.UnitKind.SexWeightsList.First(candidate => (weight -= candidate.Weight) < 0).Sex;
        }

        // ---- The hospital, breeding, wishes, disenchanting and looks -------------------------

        /// <summary>
        /// Each game's wishes that the server gave and the game has neither fulfilled nor failed.
        /// </summary>
        private readonly Dictionary<int, List<WishEntry>> _wishes = new Dictionary<int, List<WishEntry>>();

        /// <summary>
        /// When each game's player last acted.
        /// </summary>
        private readonly Dictionary<int, int> _lastActions = new Dictionary<int, int>();

        /// <summary>
        /// The answers of the hospital, breeding, wishes, disenchanting and looks, each changing
        /// the game's castle as the game has changed its own: a unit that changes rooms has healed
        /// by its old room till now and starts its count anew (the hospital); the pregnancy that a
        /// pair's breeding ends in (PREGNANCY_STATUS) and the child it brings (EXTRACT_CHILD:
        /// NEW_BORN); wishes for an idle castle's units (when none is open) and their success or
        /// failure; an item or a look disenchanted; a look put on a unit's item or
        /// taken back to the storage.
        /// </summary>
        private void AnswerCare(BaseRequest request, int gameId, CastleState castle, int now, ref BaseResponse answer)
        {
            // An idle castle: the player has done nothing for IdleSeconds (the game's pings, its
            // questions for states and its reports of its happiness, which it sends on its own,
            // are no action).
            lock (_lastActions)
            {
                int last;
                bool known = _lastActions.TryGetValue(gameId, out last);
                if (known && now - last >= GameResources.IdleSeconds)
                {
                    NewWishes(gameId, castle, now);
                }
                bool asks = request.Type == BaseRequest.Types.Type.PING || request.Type == BaseRequest.Types.Type.CLIENT_HAPPINESS_STATE
                    || request.Type.ToString().StartsWith("GET_", StringComparison.Ordinal);
                if (!known || !asks)
                {
                    _lastActions[gameId] = now;
                }
            }
            switch (request.Type)
            {
                case BaseRequest.Types.Type.MOVE_UNIT_TO_ROOM:
                case BaseRequest.Types.Type.MOVE_UNIT_TO_BASE:
                    int moved = request.Type == BaseRequest.Types.Type.MOVE_UNIT_TO_ROOM
                        ? request.GetExtension(MoveUnitToRoomRequest.Cmd).UnitId : request.GetExtension(MoveUnitToBaseRequest.Cmd).UnitId;
                    Heal(castle, now);
                    Change(castle.Units, unit => unit.Id == moved && unit.HasLastHealTimeStamp, unit => Changed(unit, "_lastHealTimeStamp", now));
                    break;
                case BaseRequest.Types.Type.PREGNANCY_STATUS:
                    int motherId = request.GetExtension(PregnancyStatusRequest.Cmd).MotherId;
                    if (Change(castle.Units, unit => unit.Id == motherId, unit => unit.HasPregnancy ? unit : Changed(unit, "_pregnancy", Pregnancy(castle, unit, now))))
                    {
                        answer = new BaseResponse(BaseResponse.Types.Type.PREGNANCY_STATUS, request.Number, now)
                            .SetExtension(PregnancyStatusResponse.Cmd, new PregnancyStatusResponse(motherId, castle.Units.First(unit => unit.Id == motherId).Pregnancy));
                    }
                    break;
                case BaseRequest.Types.Type.EXTRACT_CHILD:
                    ExtractChildRequest extract = request.GetExtension(ExtractChildRequest.Cmd);
                    UnitEntry mother = castle.Units.FirstOrDefault(unit => unit.Id == extract.MotherId && unit.HasPregnancy);
                    if (mother != null)
                    {
                        Change(castle.Units, unit => unit == mother, unit => Changed(unit, "_pregnancy", null));
                        UnitEntry child = NewChild(castle, mother.Pregnancy, string.IsNullOrEmpty(extract.ChildName) ? mother.Pregnancy.Name : extract.ChildName, now);
                        castle.Units.Add(child);
                        answer = new BaseResponse(BaseResponse.Types.Type.NEW_BORN, request.Number, now)
                            .SetExtension(NewBornResponse.Cmd, new NewBornResponse(extract.MotherId, child));
                    }
                    break;
                case BaseRequest.Types.Type.DEPORTATION_UNIT:
                    int deported = request.GetExtension(DeportationUnitRequest.Cmd).UnitId;
                    WishesOf(gameId).RemoveAll(wish => wish.UnitId == deported);
                    break;
                case BaseRequest.Types.Type.WISH_SUCCESS:
                    // The wish's cost paid; its happiness is the game's own.
                    int wisher = request.GetExtension(WishSuccessRequest.Cmd).UnitId;
                    WishEntry fulfilled = WishesOf(gameId).FirstOrDefault(wish => wish.UnitId == wisher);
                    if (fulfilled != null)
                    {
                        WishesOf(gameId).Remove(fulfilled);
                        Spend(castle, GameResources.Wishes.First(wish => wish.Id == fulfilled.WishId).Cost);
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
                    if (castle.StoredItems.Any(stored => stored.Index == apply.EquipmentViewIndex && stored.Item.Type == ItemEntry.Types.Type.EQUIPMENT_VIEW_ITEM))
                    {
                        int viewId = Unstore(castle, apply.EquipmentViewIndex, 1).Item.GetExtension(EquipmentViewEntry.Ext).ViewId;
                        ChangeSlot(castle, apply.UnitId, apply.EquipmentType, apply.UnitSlotIndex, entry => Changed(entry, "_viewId", viewId));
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
        /// The unit's item of that kind in that slot changed as given.
        /// </summary>
        private static void ChangeSlot(CastleState castle, int unitId, EquipmentType type, int slotIndex, Func<EquipmentEntry, EquipmentEntry> change)
        {
            Change(castle.Units, unit => unit.Id == unitId, unit => Changed(unit, "_slots", unit.SlotsList.Select(slot =>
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
        private static UnitEntry.Types.PregnancyState Pregnancy(CastleState castle, UnitEntry mother, int now)
        {
            List<UnitEntry> men = castle.Units.Where(unit => unit.Sex == Sex.MALE && Grown(unit, now)).ToList();
            UnitEntry father = men.FirstOrDefault(man => mother.HasWorkingRoomId && man.HasWorkingRoomId && man.WorkingRoomId == mother.WorkingRoomId) ?? men.FirstOrDefault();
            List<UnitStatValue> stats = mother.BaseStatsList.Select(stat =>
            {
                UnitStatValue his = father == null ? null : father.BaseStatsList.FirstOrDefault(each => each.Type == stat.Type);
                return new UnitStatValue(stat.Type, his == null ? stat.Value : (float) Math.Round((stat.Value + his.Value) / 2));
            }).ToList();
            return new UnitEntry.Types.PregnancyState(now, DrawSex(), mother.PotentialId, GameResources.PregnancySeconds,
                father == null ? null : new UnitEntry.Types.FatherInfo(father.Id, father.Name, father.BaseEquipmentsList.Select(equipment => equipment.EquipmentId).ToList()),
                "Child of " + mother.Name, stats);
        }

        /// <summary>
        /// The child a pregnancy brings: accepted into the castle, a child for ChildhoodSeconds,
        /// with its stats (its health full) and the fists; its id after the castle's units'.
        /// </summary>
        private static UnitEntry NewChild(CastleState castle, UnitEntry.Types.PregnancyState pregnancy, string name, int now)
        {
            List<UnitStatValue> stats = pregnancy.StatsList.ToList();
            return new UnitEntry(castle.Units.Max(unit => unit.Id) + 1, pregnancy.Sex, true, name, pregnancy.PotentialId, stats,
                new UnitEntry.Types.ChildState(now, GameResources.ChildhoodSeconds), null, null,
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
        /// An idle castle none of whose wishes is open gets three: the grown units outside
        /// the barracks first, then the barracks' from its last, wish for the cheap wish a long
        /// while, for it a short while (left to fail), and for the dear wish a long while; a wish
        /// brings happiness, a failed one costs it.
        /// </summary>
        private void NewWishes(int gameId, CastleState castle, int now)
        {
            List<WishEntry> open = WishesOf(gameId);
            open.RemoveAll(wish => wish.StartTime + wish.Duration <= now);
            if (open.Count > 0)
            {
                return;
            }
            var barracks = new HashSet<int>(castle.Rooms.Where(room => SettingsRoom(room).Type == Room.Types.Type.BARRACKS).Select(room => room.Id));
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
        /// A stored item or look disenchanted: taken from the storage; an item gives the craft
        /// pieces of its rarity's disenchanting and, where it wears a look (its own or its
        /// settings'), the look, as many as were disenchanted.
        /// </summary>
        private static void Disenchant(CastleState castle, DisenchantRequest request)
        {
            int count = request.HasCount ? request.Count : 1;
            if (!request.HasEquipment && !request.HasEquipmentView)
            {
                return;
            }
            Sh.ServerInteraction.StoredItem stored = Unstore(castle, request.StorageIndex, count);
            Equipment equipment = request.HasEquipment ? GameResources.EquipmentOf(request.Equipment.EquipmentId) : null;
            if (stored == null || equipment == null)
            {
                return;
            }
            foreach (PiecePack pack in GameResources.Disenchants.Where(disenchant => disenchant.Rarity == equipment.Rarity).SelectMany(disenchant => disenchant.PiecesList))
            {
                Store(castle, CraftPieceItem(pack.CraftPieceId), pack.Count * count);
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
    }
}
