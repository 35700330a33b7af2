// Part of the game server stand-in: the items part's answers (the settings: GameResources.Items.cs):
// the gemstone room, spell factory, spell upgrade factory and trophy room bought from the shop;
// gems inserted, levelled, modified and taken out, craft pieces diffused into dust; runes put into
// units' items and taken out; spells made, upgraded, put in battle slots and cast in a PvE battle
// (the attack's player object, id 0, holds the slotted spells); trophies, their grades claimed and
// put on pedestals, pedestals bought. What is bought, spent, put in and taken out changes the game's
// castle (Castle, through its own helpers): its resources, stored items, its units' items and its
// rooms' entries (the gemstone room's diffusion, the spell factory's ready spells, queue and battle
// slots, the upgrade factory's grades), so that a reload shows it. The new castle stores a sword
// with gem slots and a second sword, gems, craft pieces and runes. Per game it keeps the trophies
// and pedestals (TROPHY_STATE with the location and when the game asks) and the spells of the
// battle it is in.
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Room = Sh.Settings.Room;
using StoredItem = Sh.ServerInteraction.StoredItem;

namespace GameServer
{
    public partial class GameServerStandIn
    {
        /// <summary>
        /// A game's trophies and its open pedestals with the trophy each holds (0 for none).
        /// </summary>
        private class TrophyState
        {
            public List<TrophyEntry> Trophies;
            public Dictionary<int, int> Pedestals;
        }

        private readonly Dictionary<int, TrophyState> _trophies = new Dictionary<int, TrophyState>();

        /// <summary>
        /// The spells of the battle each game is in, by the player object's ability id.
        /// </summary>
        private readonly Dictionary<int, Dictionary<int, int>> _battleSpells = new Dictionary<int, Dictionary<int, int>>();

        private readonly Random _modificationChance = new Random();

        static partial void LocationItems(CastleState location, int now)
        {
            // A sword with two damage gem slots and a second sword, three damage gems and an armour
            // gem, two craft pieces, the runes.
            Store(location, EquipmentItem(GameResources.GemSword()), 1);
            Store(location, EquipmentItem(GameResources.SecondSword()), 1);
            Store(location, ItemsStock.Gem(new GemstoneEntry(GameResources.DamageGemId, 0)), 3);
            Store(location, ItemsStock.Gem(new GemstoneEntry(GameResources.ArmorGemId, 0)), 1);
            Store(location, CraftPieceItem(GameResources.CraftPieceId), 2);
            foreach (Rune rune in GameResources.Runes.RunesList)
            {
                Store(location, RuneItem(rune.Id), 1);
            }
        }

        partial void PushesItems(int gameId, int now, List<BaseResponse> pushes)
        {
            pushes.Add(new BaseResponse(BaseResponse.Types.Type.TROPHY_STATE, null, now)
                .SetExtension(TrophyStateResponse.Cmd, new TrophyStateResponse(TrophiesOf(gameId, now))));
        }

        partial void AnswerItems(BaseRequest request, int gameId, int now, ref BaseResponse answer)
        {
            CastleState castle = Castle(gameId);
            switch (request.Type)
            {
                case BaseRequest.Types.Type.BUY_ROOM:
                    BuyItemRoom(castle, request.GetExtension(BuyRoomRequest.Cmd));
                    break;
                case BaseRequest.Types.Type.INSERT_GEMSTONE:
                    InsertGems(castle, request.GetExtension(InsertGemstoneRequest.Cmd));
                    break;
                case BaseRequest.Types.Type.EXTRACT_GEMSTONE:
                    ExtractGems(castle, request.GetExtension(ExtractGemstoneRequest.Cmd));
                    break;
                case BaseRequest.Types.Type.ADD_GEMSTONE_EXPERIENCE:
                    AddGemExperience(castle, request.GetExtension(AddGemstoneExperienceRequest.Cmd));
                    break;
                case BaseRequest.Types.Type.GEMSTONE_MODIFICATION:
                    answer = new BaseResponse(BaseResponse.Types.Type.GEMSTONE_MODIFICATION_RESULT, request.Number, now)
                        .SetExtension(GemstoneModificationResultResponse.Cmd, ModifyGem(castle, request.GetExtension(GemstoneModificationRequest.Cmd)));
                    break;
                case BaseRequest.Types.Type.START_CRAFT_PIECE_DIFFUSE:
                    StartDiffuse(castle, request.GetExtension(DiffuseCraftPiecesRequest.Cmd), now);
                    break;
                case BaseRequest.Types.Type.COMPLETE_CRAFT_PIECE_DIFFUSE:
                    CompleteDiffuse(castle, request.GetExtension(CompleteCraftPieceDiffuseRequest.Cmd));
                    break;
                case BaseRequest.Types.Type.INSERT_RUNE:
                    answer = new BaseResponse(BaseResponse.Types.Type.INSERT_RUNE_RESPONSE, request.Number, now)
                        .SetExtension(InsertRuneResponse.Cmd, new InsertRuneResponse(InsertRune(castle, request.GetExtension(InsertRuneRequest.Cmd))));
                    break;
                case BaseRequest.Types.Type.EXTRACT_RUNE:
                    ExtractRune(castle, request.GetExtension(ExtractRuneRequest.Cmd).EquipmentPlacement);
                    break;
                case BaseRequest.Types.Type.START_SPELL_PRODUCTION:
                case BaseRequest.Types.Type.START_SPELL_UPGRADE:
                case BaseRequest.Types.Type.PLACE_SPELL_TO_BATTLE_SLOT:
                case BaseRequest.Types.Type.REMOVE_SPELL_FROM_BATTLE_SLOT:
                case BaseRequest.Types.Type.SWITCH_SPELL_BATTLE_SLOT:
                    AnswerSpells(castle, request, now);
                    break;
                case BaseRequest.Types.Type.USE_PLAYER_ABILITY_IN_BATTLE:
                    SpellCast(gameId, castle, request.GetExtension(UsePlayerAbilityRequest.Cmd));
                    break;
                case BaseRequest.Types.Type.GET_TROPHY_STATE:
                    answer = new BaseResponse(BaseResponse.Types.Type.TROPHY_STATE, request.Number, now)
                        .SetExtension(TrophyStateResponse.Cmd, new TrophyStateResponse(TrophiesOf(gameId, now)));
                    break;
                case BaseRequest.Types.Type.CLAIM_ALL_TROPHIES_GRADES:
                case BaseRequest.Types.Type.PUT_TROPHY_ON_PEDESTAL:
                case BaseRequest.Types.Type.REMOVE_TROPHY_FROM_PEDESTAL:
                case BaseRequest.Types.Type.BUY_TROPHY_PEDESTAL:
                    AnswerTrophies(castle, request, gameId, now);
                    break;
            }
        }

        // ---- the rooms ----

        /// <summary>
        /// A room of the items part bought from the shop (the base part's answer puts it in the
        /// castle, built, for the good's price): its type's empty state.
        /// </summary>
        private static void BuyItemRoom(CastleState castle, BuyRoomRequest bought)
        {
            RoomEntry entry = castle.Rooms.FirstOrDefault(room => room.Id == bought.RoomId);
            switch (entry == null ? null : GameResources.ItemRooms.Where(room => room.Id == entry.RoomId).Select(room => (Room.Types.Type?) room.Type).FirstOrDefault())
            {
                case Room.Types.Type.GEMSTONE_ROOM:
                    ChangeRoom(castle, entry.Id, GemstoneRoomEntry.Ext, new GemstoneRoomEntry(null));
                    break;
                case Room.Types.Type.SPELL_FACTORY:
                    ChangeRoom(castle, entry.Id, SpellFactoryRoomEntry.Ext, new SpellFactoryRoomEntry(null, null, null));
                    break;
                case Room.Types.Type.SPELL_UPGRADE_FACTORY:
                    ChangeRoom(castle, entry.Id, SpellUpgradeFactoryRoomEntry.Ext, new SpellUpgradeFactoryRoomEntry(null, null));
                    break;
            }
        }

        /// <summary>
        /// The castle's room of that id with one extension changed.
        /// </summary>
        private static void ChangeRoom<T>(CastleState castle, int roomId, Google.ProtocolBuffers.GeneratedExtensionLite<RoomEntry, T> extension, T value)
        {
            Change(castle.Rooms, room => room.Id == roomId, room => Changed(room, "_id", room.Id).SetExtension(extension, value));
        }

        // ---- gems ----

        /// <summary>
        /// INSERT_GEMSTONE: the gems leave the storage for the item's slots, their insert prices
        /// paid; the item is replaced by one holding them.
        /// </summary>
        private static void InsertGems(CastleState castle, InsertGemstoneRequest insert)
        {
            var slots = new List<EquipmentGemstoneSlot>();
            foreach (InsertGemstoneRequest.Types.InsertGemstone gem in insert.InsertGemstonesList)
            {
                ItemEntry stored = Unstore(castle, gem.GemstoneStorageIndex, 1)?.Item;
                if (stored == null)
                {
                    continue;
                }
                GemstoneEntry entry = stored.GetExtension(GemstoneItemEntry.Ext).Gemstone;
                Spend(castle, new Resources(GemOf(entry).InsertPrice.ValuesList.Take(1).ToList()));
                slots.Add(new EquipmentGemstoneSlot(gem.GemstoneSlotIndex, new GemstoneEntry(entry.GemstoneId, entry.Experience)));
            }
            ItemsStock.ChangeEquipment(castle, insert.EquipmentPlacement, item => Changed(item, "_gemstones", item.GemstonesList.Concat(slots).ToList()));
        }

        /// <summary>
        /// EXTRACT_GEMSTONE: the gems of those slots go to the storage, their extract prices paid;
        /// the item is replaced by one without them.
        /// </summary>
        private static void ExtractGems(CastleState castle, ExtractGemstoneRequest extract)
        {
            EquipmentEntry item = ItemsStock.FindEquipment(castle, extract.EquipmentPlacement);
            if (item == null)
            {
                return;
            }
            foreach (EquipmentGemstoneSlot slot in item.GemstonesList.Where(slot => extract.GemstoneSlotIndicesList.Contains(slot.SlotId)))
            {
                Store(castle, ItemsStock.Gem(slot.Gemstone), 1);
                Spend(castle, GemOf(slot.Gemstone).ExtractPrice);
            }
            ItemsStock.ChangeEquipment(castle, extract.EquipmentPlacement,
                entry => Changed(entry, "_gemstones", entry.GemstonesList.Where(slot => !extract.GemstoneSlotIndicesList.Contains(slot.SlotId)).ToList()));
        }

        /// <summary>
        /// ADD_GEMSTONE_EXPERIENCE: the dust and the price paid; the gem gains the dust's
        /// experience, up to its last level's limit.
        /// </summary>
        private static void AddGemExperience(CastleState castle, AddGemstoneExperienceRequest add)
        {
            Spend(castle, add.ExperienceResources);
            Spend(castle, add.AddExperiencePrice);
            int gained = add.ExperienceResources.ValuesList
                .Sum(dust => GameResources.Gems.ResourceExperiencesList.First(experience => experience.ResourceType == dust.Type).Experience * dust.Value);
            ChangeGem(castle, add.GemstonePlacement, gem => new GemstoneEntry(gem.GemstoneId, Math.Min(gem.Experience + gained, GemOf(gem).LevelsList.Last().ExperienceLimit)));
        }

        /// <summary>
        /// GEMSTONE_MODIFICATION: the price (and a scroll, where one is used) paid, the second gem
        /// taken from the storage; by the gem's chance it becomes the next rarity's gem of its kind,
        /// else both stay as they were (the second back in the storage).
        /// </summary>
        private GemstoneModificationResultResponse ModifyGem(CastleState castle, GemstoneModificationRequest modification)
        {
            GemstoneEntry first = GemAt(castle, modification.GemstonePlacement);
            ItemEntry second = Unstore(castle, modification.SecondGemstoneStorageIndex, 1)?.Item;
            if (first == null || second == null)
            {
                return new GemstoneModificationResultResponse(false, null);
            }
            Gemstone gem = GemOf(first);
            Spend(castle, new Resources(gem.ModifyPrice.ValuesList.Take(1).ToList()));
            float chance = gem.BaseModifyChance;
            if (modification.HasChanceResourceType)
            {
                Delta(castle, modification.ChanceResourceType, -1);
                chance += GameResources.Gems.ScrollsList.Where(scroll => scroll.ResourceType == modification.ChanceResourceType).Sum(scroll => scroll.Chance);
            }
            Gemstone next = GameResources.Gems.GemstonesList.FirstOrDefault(candidate => candidate.Type == gem.Type && candidate.Rarity > gem.Rarity);
            if (next == null || _modificationChance.NextDouble() >= chance)
            {
                Store(castle, second, 1);
                return new GemstoneModificationResultResponse(false, new List<GemstoneEntry> { first, second.GetExtension(GemstoneItemEntry.Ext).Gemstone });
            }
            var modified = new GemstoneEntry(next.Id, 0);
            ChangeGem(castle, modification.GemstonePlacement, old => modified);
            return new GemstoneModificationResultResponse(true, new List<GemstoneEntry> { modified });
        }

        private static Gemstone GemOf(GemstoneEntry entry)
        {
            return GameResources.Gems.GemstonesList.First(gem => gem.Id == entry.GemstoneId);
        }

        /// <summary>
        /// Where a gem lies: loose in the storage, or in a slot of an item in the storage or on a
        /// unit; the item's placement and the slot (null for a loose gem).
        /// </summary>
        private static EquipmentPlacement ItemOfGem(GemstonePlacement placement, out int slot)
        {
            slot = placement.HasEquippedItemSlot ? placement.EquippedItemSlot.GemstoneSlotIndex
                : placement.HasStorageItemSlot ? placement.StorageItemSlot.GemstoneSlotIndex : -1;
            return placement.HasEquippedItemSlot
                ? new EquipmentPlacement(null, new EquipmentPlacement.Types.EquippedItem(placement.EquippedItemSlot.UnitId, placement.EquippedItemSlot.EquipmentType))
                : placement.HasStorageItemSlot ? new EquipmentPlacement(placement.StorageItemSlot.StorageSlotIndex, null) : null;
        }

        private static GemstoneEntry GemAt(CastleState castle, GemstonePlacement placement)
        {
            int slot;
            EquipmentPlacement item = ItemOfGem(placement, out slot);
            if (item == null)
            {
                StoredItem stored = castle.StoredItems.FirstOrDefault(candidate => candidate.Index == placement.GemstoneStorageIndex);
                return stored == null ? null : stored.Item.GetExtension(GemstoneItemEntry.Ext).Gemstone;
            }
            EquipmentEntry equipment = ItemsStock.FindEquipment(castle, item);
            EquipmentGemstoneSlot held = equipment == null ? null : equipment.GemstonesList.FirstOrDefault(candidate => candidate.SlotId == slot);
            return held == null ? null : held.Gemstone;
        }

        /// <summary>
        /// The gem where it lies replaced by what the change makes of it: a loose gem is taken
        /// from its stack and the new one stored; an item is replaced by one holding the new gem.
        /// </summary>
        private static void ChangeGem(CastleState castle, GemstonePlacement placement, Func<GemstoneEntry, GemstoneEntry> change)
        {
            int slot;
            EquipmentPlacement item = ItemOfGem(placement, out slot);
            if (item == null)
            {
                ItemEntry stored = Unstore(castle, placement.GemstoneStorageIndex, 1)?.Item;
                if (stored != null)
                {
                    Store(castle, ItemsStock.Gem(change(stored.GetExtension(GemstoneItemEntry.Ext).Gemstone)), 1);
                }
                return;
            }
            ItemsStock.ChangeEquipment(castle, item, entry => Changed(entry, "_gemstones", entry.GemstonesList
                .Select(held => held.SlotId == slot ? new EquipmentGemstoneSlot(slot, change(held.Gemstone)) : held).ToList()));
        }

        /// <summary>
        /// START_CRAFT_PIECE_DIFFUSE: the price paid, the craft pieces taken from the storage; the
        /// gemstone room diffuses them from now into their dust.
        /// </summary>
        private static void StartDiffuse(CastleState castle, DiffuseCraftPiecesRequest diffuse, int now)
        {
            Spend(castle, diffuse.DiffusePrice);
            var pieces = new List<GemstoneRoomEntry.Types.CraftPieceCount>();
            var dust = new List<Resources.Types.ResourceValue>();
            foreach (DiffuseCraftPiecesRequest.Types.CraftPieceIndex index in diffuse.CraftPiecesList)
            {
                ItemEntry stored = Unstore(castle, index.StorageIndex, index.Count)?.Item;
                if (stored == null)
                {
                    continue;
                }
                int pieceId = stored.GetExtension(CraftPieceEntry.Ext).CraftPieceId;
                pieces.Add(new GemstoneRoomEntry.Types.CraftPieceCount(pieceId, index.Count));
                CraftPieceDiffuseSettings settings = GameResources.Gems.CraftPieceDiffuseSettingsList.First(candidate => candidate.CraftPieceId == pieceId);
                dust.AddRange(settings.DiffuseResources.ValuesList.Select(value => new Resources.Types.ResourceValue(value.Type, value.Value * index.Count)));
            }
            var sum = dust.GroupBy(value => value.Type).Select(values => new Resources.Types.ResourceValue(values.Key, values.Sum(value => value.Value))).ToList();
            ChangeRoom(castle, diffuse.GemstoneRoomId, GemstoneRoomEntry.Ext,
                new GemstoneRoomEntry(new GemstoneRoomEntry.Types.DiffuseState(new RoomProcessPortion(now, 0), new Resources(sum), pieces)));
        }

        /// <summary>
        /// COMPLETE_CRAFT_PIECE_DIFFUSE: the room's dust goes to the castle (the diamonds paid
        /// where the player hurried it), and the room is idle again.
        /// </summary>
        private static void CompleteDiffuse(CastleState castle, CompleteCraftPieceDiffuseRequest complete)
        {
            RoomEntry room = castle.Rooms.FirstOrDefault(candidate => candidate.Id == complete.GemstoneRoomId);
            GemstoneRoomEntry state = room == null ? null : room.GetExtension(GemstoneRoomEntry.Ext);
            if (state == null || !state.HasDiffuseState)
            {
                return;
            }
            Give(castle, state.DiffuseState.DiffuseResources.ValuesList.Select(dust => GameResources.ResourceReward(dust.Type, dust.Value)));
            if (complete.HasForceCost)
            {
                Delta(castle, ResourceType.DIAMOND, -complete.ForceCost);
            }
            ChangeRoom(castle, room.Id, GemstoneRoomEntry.Ext, new GemstoneRoomEntry(null));
        }

        // ---- runes ----

        /// <summary>
        /// INSERT_RUNE: the rune leaves the storage for the unit's item; its group turns the item's
        /// abilities that it has a transformation for into others (the result the item keeps for
        /// the group, where it has one already).
        /// </summary>
        private static EquipmentEntry.Types.ApplyRuneResult InsertRune(CastleState castle, InsertRuneRequest insert)
        {
            ItemEntry stored = Unstore(castle, insert.RuneStorageIndex, 1)?.Item;
            if (stored == null)
            {
                return null;
            }
            int runeId = stored.GetExtension(RuneEntry.Ext).Id;
            int groupId = GameResources.Runes.RunesList.First(rune => rune.Id == runeId).GroupId;
            RuneTransformationGroup group = GameResources.Runes.GroupsList.First(candidate => candidate.Id == groupId);
            EquipmentEntry item = ItemsStock.FindEquipment(castle, insert.EquipmentPlacement);
            EquipmentEntry.Types.ApplyRuneResult result = item == null ? null : item.ApplyRuneResultsList.FirstOrDefault(candidate => candidate.GroupId == groupId);
            if (result == null)
            {
                List<int> abilities = item == null ? new List<int>() : item.ParametersList.Where(parameter => parameter.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
                    .Select(parameter => parameter.GetExtension(AbilityParameterEntry.Ext).AbilityEntry.AbilityId).ToList();
                List<RuneAbilityTransformation> applied = group.TransformationsList.Where(transformation => abilities.Contains(transformation.From)).ToList();
                result = new EquipmentEntry.Types.ApplyRuneResult(groupId, applied.Select(transformation => transformation.From).ToList(),
                    applied.Select(transformation => GameResources.AbilityEntryOf(transformation.To, 1)).Where(entry => entry != null).ToList());
            }
            ItemsStock.ChangeEquipment(castle, insert.EquipmentPlacement, entry => Changed(Changed(entry, "_runeId", runeId), "_applyRuneResults",
                entry.ApplyRuneResultsList.Where(candidate => candidate.GroupId != groupId).Concat(new[] { result }).ToList()));
            return result;
        }

        /// <summary>
        /// EXTRACT_RUNE: the item's rune goes back to the storage; the item keeps what applying it
        /// gave.
        /// </summary>
        private static void ExtractRune(CastleState castle, EquipmentPlacement placement)
        {
            EquipmentEntry item = ItemsStock.FindEquipment(castle, placement);
            if (item == null || !item.HasRuneId)
            {
                return;
            }
            ItemsStock.ChangeEquipment(castle, placement, entry => Changed(entry, "_runeId", null));
            Store(castle, RuneItem(item.RuneId), 1);
        }

        // ---- spells ----

        /// <summary>
        /// The spell requests on the factories' state in the castle: production started (paid at
        /// the spell's grade), an upgrade started (paid), a ready spell put in a battle slot (the
        /// slot's spell back to the ready ones), taken out, two slots switched. The factories' work
        /// done by now is finished first.
        /// </summary>
        private static void AnswerSpells(CastleState castle, BaseRequest request, int now)
        {
            AdvanceSpells(castle, now);
            StartSpellProductionOrUpgradeRequest start;
            switch (request.Type)
            {
                case BaseRequest.Types.Type.START_SPELL_PRODUCTION:
                    start = request.GetExtension(StartSpellProductionOrUpgradeRequest.Cmd);
                    Spell made = GameResources.Spells.First(spell => spell.Id == start.SpellId);
                    Spend(castle, made.GetGrade(SpellGrade(castle, made)).BuyPrice);
                    ChangeFactory(castle, start.RoomId, (ready, slots, queue, portion) =>
                    {
                        queue.Add(made.Id);
                        return portion ?? new RoomProcessPortion(now, 0);
                    });
                    break;
                case BaseRequest.Types.Type.START_SPELL_UPGRADE:
                    start = request.GetExtension(StartSpellProductionOrUpgradeRequest.Cmd);
                    Spell upgraded = GameResources.Spells.First(spell => spell.Id == start.SpellId);
                    Spend(castle, upgraded.GetGrade(SpellGrade(castle, upgraded) + 1).UpgradePrice);
                    RoomEntry room = castle.Rooms.First(candidate => candidate.Id == start.RoomId);
                    ChangeRoom(castle, room.Id, SpellUpgradeFactoryRoomEntry.Ext, new SpellUpgradeFactoryRoomEntry(room.GetExtension(SpellUpgradeFactoryRoomEntry.Ext).GradesList,
                        new SpellUpgradeFactoryRoomEntry.Types.CurrentSpellUpgrade(upgraded.Id, new RoomProcessPortion(now, 0))));
                    break;
                case BaseRequest.Types.Type.PLACE_SPELL_TO_BATTLE_SLOT:
                    PlaceSpellToBattleSlotRequest place = request.GetExtension(PlaceSpellToBattleSlotRequest.Cmd);
                    ChangeFactory(castle, place.RoomId, (ready, slots, queue, portion) =>
                    {
                        if (ready.Remove(place.SpellId))
                        {
                            int old;
                            if (slots.TryGetValue(place.SlotIndex, out old))
                            {
                                ready.Add(old);
                            }
                            slots[place.SlotIndex] = place.SpellId;
                        }
                        return portion;
                    });
                    break;
                case BaseRequest.Types.Type.REMOVE_SPELL_FROM_BATTLE_SLOT:
                    RemoveSpellFromBattleSlotRequest remove = request.GetExtension(RemoveSpellFromBattleSlotRequest.Cmd);
                    ChangeFactory(castle, remove.RoomId, (ready, slots, queue, portion) =>
                    {
                        int spell;
                        if (slots.TryGetValue(remove.SlotIndex, out spell))
                        {
                            slots.Remove(remove.SlotIndex);
                            ready.Add(spell);
                        }
                        return portion;
                    });
                    break;
                case BaseRequest.Types.Type.SWITCH_SPELL_BATTLE_SLOT:
                    SwitchSpellBattleSlotRequest change = request.GetExtension(SwitchSpellBattleSlotRequest.Cmd);
                    ChangeFactory(castle, change.RoomId, (ready, slots, queue, portion) =>
                    {
                        int from, to;
                        bool hasFrom = slots.TryGetValue(change.FromIndex, out from), hasTo = slots.TryGetValue(change.ToIndex, out to);
                        slots.Remove(change.FromIndex);
                        slots.Remove(change.ToIndex);
                        if (hasFrom) slots[change.ToIndex] = from;
                        if (hasTo) slots[change.FromIndex] = to;
                        return portion;
                    });
                    break;
            }
        }

        private delegate RoomProcessPortion FactoryChange(List<int> ready, Dictionary<int, int> slots, List<int> queue, RoomProcessPortion portion);

        /// <summary>
        /// The spell factory's state changed: its ready spells (one a spell made), battle slots,
        /// queue and the queue's first spell's portion as the change leaves them.
        /// </summary>
        private static void ChangeFactory(CastleState castle, int roomId, FactoryChange change)
        {
            RoomEntry room = castle.Rooms.FirstOrDefault(candidate => candidate.Id == roomId);
            SpellFactoryRoomEntry factory = room == null ? null : room.GetExtension(SpellFactoryRoomEntry.Ext);
            if (factory == null)
            {
                return;
            }
            List<int> ready = factory.ReadySpellsList.SelectMany(spell => Enumerable.Repeat(spell.SpellId, spell.Amount)).ToList();
            Dictionary<int, int> slots = factory.SlotsList.ToDictionary(slot => slot.SlotIndex, slot => slot.SpellId);
            List<int> queue = factory.HasProduction ? factory.Production.QueueList.ToList() : new List<int>();
            RoomProcessPortion portion = change(ready, slots, queue, factory.HasProduction ? factory.Production.SpellPortion : null);
            ChangeRoom(castle, roomId, SpellFactoryRoomEntry.Ext, new SpellFactoryRoomEntry(
                ready.GroupBy(id => id).Select(spells => new SpellFactoryRoomEntry.Types.ReadySpell(spells.Key, spells.Count())).ToList(),
                slots.OrderBy(slot => slot.Key).Select(slot => new SpellFactoryRoomEntry.Types.SpellSlot(slot.Key, slot.Value)).ToList(),
                queue.Count == 0 ? null : new SpellFactoryRoomEntry.Types.Production(queue, portion)));
        }

        /// <summary>
        /// The spell's grade: as its upgrade factory in the castle holds it, else the first.
        /// </summary>
        private static int SpellGrade(CastleState castle, Spell spell)
        {
            RoomEntry room = castle.Rooms.FirstOrDefault(candidate => candidate.RoomId == spell.UpgradeRoomId);
            SpellUpgradeFactoryRoomEntry upgrades = room == null ? null : room.GetExtension(SpellUpgradeFactoryRoomEntry.Ext);
            SpellUpgradeFactoryRoomEntry.Types.SpellGrade grade = upgrades == null ? null : upgrades.GradesList.FirstOrDefault(candidate => candidate.Id == spell.Id);
            return grade == null ? 1 : grade.Grade;
        }

        /// <summary>
        /// The factories' work done by now: the spells made one after another, each in its grade's
        /// production time from where the one before ended; the upgrade under way done once its
        /// time is up.
        /// </summary>
        private static void AdvanceSpells(CastleState castle, int now)
        {
            foreach (RoomEntry room in castle.Rooms.ToList())
            {
                SpellUpgradeFactoryRoomEntry upgrades = room.GetExtension(SpellUpgradeFactoryRoomEntry.Ext);
                if (upgrades != null && upgrades.HasCurrentUpgrade)
                {
                    Spell spell = GameResources.Spells.First(candidate => candidate.Id == upgrades.CurrentUpgrade.SpellId);
                    int grade = SpellGrade(castle, spell);
                    RoomProcessPortion portion = upgrades.CurrentUpgrade.UpgradePortion;
                    if (portion.FinishTime + spell.GetGrade(grade + 1).UpgradeTime - portion.Duration <= now)
                    {
                        ChangeRoom(castle, room.Id, SpellUpgradeFactoryRoomEntry.Ext, new SpellUpgradeFactoryRoomEntry(upgrades.GradesList.Where(candidate => candidate.Id != spell.Id)
                            .Concat(new[] { new SpellUpgradeFactoryRoomEntry.Types.SpellGrade(spell.Id, grade + 1) }).ToList(), null));
                    }
                }
            }
            foreach (RoomEntry room in castle.Rooms.Where(candidate => candidate.GetExtension(SpellFactoryRoomEntry.Ext) != null).ToList())
            {
                ChangeFactory(castle, room.Id, (ready, slots, queue, portion) =>
                {
                    while (queue.Count > 0)
                    {
                        Spell spell = GameResources.Spells.First(candidate => candidate.Id == queue[0]);
                        int done = portion.FinishTime + spell.GetGrade(SpellGrade(castle, spell)).ProductionTime - portion.Duration;
                        if (done > now)
                        {
                            break;
                        }
                        ready.Add(spell.Id);
                        queue.RemoveAt(0);
                        portion = new RoomProcessPortion(done, 0);
                    }
                    return portion;
                });
            }
        }

        /// <summary>
        /// The player's object in the game's PvE battle (id 0, the attackers' side): the spells in
        /// the spell factory's battle slots, each its ability at the spell's grade, used as many
        /// times as slots hold it; none without slotted spells.
        /// </summary>
        private List<BattleObject> PlayerSpells(int gameId)
        {
            CastleState castle = Castle(gameId);
            AdvanceSpells(castle, Now());
            var abilities = new List<BattleObject.Types.ObjectAbility>();
            var spells = new Dictionary<int, int>();
            foreach (var slotted in castle.Rooms.Select(room => room.GetExtension(SpellFactoryRoomEntry.Ext)).Where(factory => factory != null)
                .SelectMany(factory => factory.SlotsList).GroupBy(slot => slot.SpellId))
            {
                Spell spell = GameResources.Spells.First(candidate => candidate.Id == slotted.Key);
                abilities.Add(new BattleObject.Types.ObjectAbility(abilities.Count + 1, GameResources.SpellAbilityEntry(spell, SpellGrade(castle, spell)), slotted.Count(),
                    null, BattleObject.Types.AbilitySourceType.LOCATION, null));
                spells[abilities.Count] = spell.Id;
            }
            lock (_battleSpells)
            {
                _battleSpells[gameId] = spells;
            }
            return abilities.Count == 0 ? new List<BattleObject>() : new List<BattleObject> { new BattleObject(0, Side.SIDE_ATTACKER, abilities, 0, null, null, null, null, null, null) };
        }

        /// <summary>
        /// USE_PLAYER_ABILITY_IN_BATTLE: a spell cast from the battle slots is used up (its last slot
        /// emptied).
        /// </summary>
        private void SpellCast(int gameId, CastleState castle, UsePlayerAbilityRequest use)
        {
            int spellId;
            lock (_battleSpells)
            {
                Dictionary<int, int> spells;
                if (use.ObjectId != 0 || !_battleSpells.TryGetValue(gameId, out spells) || !spells.TryGetValue(use.ObjectAbilityId, out spellId))
                {
                    return;
                }
            }
            RoomEntry room = castle.Rooms.FirstOrDefault(candidate => candidate.GetExtension(SpellFactoryRoomEntry.Ext) != null
                && candidate.GetExtension(SpellFactoryRoomEntry.Ext).SlotsList.Any(slot => slot.SpellId == spellId));
            if (room != null)
            {
                ChangeFactory(castle, room.Id, (ready, slots, queue, portion) =>
                {
                    slots.Remove(slots.Where(slot => slot.Value == spellId).Max(slot => slot.Key));
                    return portion;
                });
            }
        }

        // ---- trophies ----

        /// <summary>
        /// The game's trophies (a new player's: each trophy of the settings at its first grade,
        /// not yet claimed) and its open pedestals (at first those that the throne opens).
        /// </summary>
        private TrophyState Trophies(int gameId, int now)
        {
            lock (_trophies)
            {
                TrophyState state;
                if (!_trophies.TryGetValue(gameId, out state))
                {
                    state = new TrophyState
                    {
                        Trophies = GameResources.Trophies.TrophiesList.Select(trophy => new TrophyEntry(trophy.Id, trophy.GradesList[0].Grade, now, null, false)).ToList(),
                        Pedestals = GameResources.Trophies.PedestalsList.Where(pedestal => pedestal.UnlockType == Pedestal.Types.PedestalUnlockType.THRONE_ROOM_LEVEL)
                            .ToDictionary(pedestal => pedestal.Id, pedestal => 0),
                    };
                    _trophies[gameId] = state;
                }
                return state;
            }
        }

        private TrophiesInfo TrophiesOf(int gameId, int now)
        {
            TrophyState state = Trophies(gameId, now);
            return new TrophiesInfo(state.Trophies.ToList(), state.Pedestals.Select(pedestal => new PedestalEntry(pedestal.Key, pedestal.Value == 0 ? (int?) null : pedestal.Value)).ToList());
        }

        /// <summary>
        /// The trophies' grades claimed; a trophy put on an open pedestal (off any other); a
        /// pedestal emptied; a pedestal bought for its price.
        /// </summary>
        private void AnswerTrophies(CastleState castle, BaseRequest request, int gameId, int now)
        {
            TrophyState state = Trophies(gameId, now);
            Dictionary<int, int> pedestals = state.Pedestals;
            switch (request.Type)
            {
                case BaseRequest.Types.Type.CLAIM_ALL_TROPHIES_GRADES:
                    for (int i = 0; i < state.Trophies.Count; i++)
                    {
                        state.Trophies[i] = Changed(state.Trophies[i], "_claimed", true);
                    }
                    break;
                case BaseRequest.Types.Type.PUT_TROPHY_ON_PEDESTAL:
                    PutTrophyOnPedestalRequest put = request.GetExtension(PutTrophyOnPedestalRequest.Cmd);
                    if (pedestals.ContainsKey(put.PedestalId))
                    {
                        foreach (int held in pedestals.Where(pedestal => pedestal.Value == put.TrophyId).Select(pedestal => pedestal.Key).ToList())
                        {
                            pedestals[held] = 0;
                        }
                        pedestals[put.PedestalId] = put.TrophyId;
                    }
                    break;
                case BaseRequest.Types.Type.REMOVE_TROPHY_FROM_PEDESTAL:
                    int emptied = request.GetExtension(TrophyRoomPedestalRequest.Cmd).PedestalId;
                    if (pedestals.ContainsKey(emptied))
                    {
                        pedestals[emptied] = 0;
                    }
                    break;
                case BaseRequest.Types.Type.BUY_TROPHY_PEDESTAL:
                    Pedestal bought = GameResources.Trophies.PedestalsList.FirstOrDefault(pedestal => pedestal.Id == request.GetExtension(TrophyRoomPedestalRequest.Cmd).PedestalId);
                    if (bought != null && bought.HasBuyPrice && !pedestals.ContainsKey(bought.Id))
                    {
                        Spend(castle, bought.BuyPrice);
                        pedestals[bought.Id] = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// The castle's items where they lie: in the storage (as Store and Unstore keep it) or worn
        /// by a unit.
        /// </summary>
        private static class ItemsStock
        {
            public static ItemEntry Gem(GemstoneEntry gem)
            {
                return new ItemEntry(ItemEntry.Types.Type.GEM_STONE_ITEM).SetExtension(GemstoneItemEntry.Ext, new GemstoneItemEntry(new GemstoneEntry(gem.GemstoneId, gem.Experience)));
            }

            private static EquipmentType TypeOf(EquipmentEntry item)
            {
                return GameResources.Entries.Value.Lists[Sh.SettingsTags.Equipments].Concat(GameResources.Entries.Value.Lists[Sh.SettingsTags.DefaultEquipments])
                    .Cast<Equipment>().First(equipment => equipment.Id == item.EquipmentId).Type;
            }

            /// <summary>
            /// The item at the placement: in the storage, or in the unit's slot of that type.
            /// </summary>
            public static EquipmentEntry FindEquipment(CastleState castle, EquipmentPlacement placement)
            {
                if (placement.HasStorageSlotIndex)
                {
                    StoredItem stored = castle.StoredItems.FirstOrDefault(item => item.Index == placement.StorageSlotIndex);
                    return stored == null ? null : stored.Item.GetExtension(EquipmentEntry.Ext);
                }
                UnitEntry unit = castle.Units.FirstOrDefault(candidate => candidate.Id == placement.EquippedItem.UnitId);
                UnitEquipmentSlot slot = unit == null ? null : unit.SlotsList.FirstOrDefault(candidate => candidate.Equipment != null && TypeOf(candidate.Equipment) == placement.EquippedItem.EquipmentType);
                return slot == null ? null : slot.Equipment;
            }

            /// <summary>
            /// The item at the placement replaced by what the change makes of it: one of a stored
            /// stack taken and the new one stored, or the unit's slot holding the new one.
            /// </summary>
            public static void ChangeEquipment(CastleState castle, EquipmentPlacement placement, Func<EquipmentEntry, EquipmentEntry> change)
            {
                EquipmentEntry item = FindEquipment(castle, placement);
                if (item == null)
                {
                    return;
                }
                if (placement.HasStorageSlotIndex)
                {
                    Unstore(castle, placement.StorageSlotIndex, 1);
                    Store(castle, EquipmentItem(change(item)), 1);
                    return;
                }
                int index = castle.Units.FindIndex(candidate => candidate.Id == placement.EquippedItem.UnitId);
                UnitEntry unit = castle.Units[index];
                castle.Units[index] = Changed(unit, "_slots", unit.SlotsList
                    .Select(slot => slot.Equipment == item ? Changed(slot, "_equipment", change(item)) : slot).ToList());
            }
        }
    }
}
