// Part of the game server stand-in: how the answers change a game's castle (Castle(gameId)) as the
// game changes its own: resources spent and gained (a gain of a resource that the castle's storages
// hold stops at what they hold, as the game's LocationResourcesCollection counts it), rewards, the
// stored items (an item stacks with an equal one, else takes the index after the highest, as the
// game's ItemStorage numbers it), and the castle's entries changed by id.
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
        /// The castle's resource of that type changed by the value: never below zero, and a gain
        /// of a resource that the castle's storages hold up to what they hold (or what it already
        /// has, when that is more).
        /// </summary>
        public static void Delta(CastleState castle, ResourceType type, int value)
        {
            int index = castle.Resources.FindIndex(resource => resource.Type == type);
            int current = index < 0 ? 0 : castle.Resources[index].Value;
            int changed = Math.Max(0, current + value);
            List<int> held = castle.Rooms.Select(SettingsRoom).Where(room => room != null && room.HasExtension(StorageArticle.Ext))
                .SelectMany(room => room.GetExtension(StorageArticle.Ext).Storage.ValuesList).Where(capacity => capacity.Type == type)
                .Select(capacity => capacity.Value).ToList();
            if (value > 0 && held.Count > 0)
            {
                changed = Math.Min(changed, Math.Max(held.Sum(), current));
            }
            var resource = new Sh.Settings.Resources.Types.ResourceValue(type, changed);
            if (index < 0)
            {
                castle.Resources.Add(resource);
            }
            else
            {
                castle.Resources[index] = resource;
            }
        }

        /// <summary>
        /// A price taken from the castle's resources.
        /// </summary>
        public static void Spend(CastleState castle, Sh.Settings.Resources price)
        {
            foreach (Sh.Settings.Resources.Types.ResourceValue value in price.ValuesList)
            {
                Delta(castle, value.Type, -value.Value);
            }
        }

        /// <summary>
        /// Resources into the castle (each gain up to what its storages hold).
        /// </summary>
        public static void Earn(CastleState castle, Sh.Settings.Resources resources)
        {
            foreach (Sh.Settings.Resources.Types.ResourceValue value in resources.ValuesList)
            {
                Delta(castle, value.Type, value.Value);
            }
        }

        /// <summary>
        /// Takes the price from the castle's resources; false, taking nothing, when it holds less.
        /// </summary>
        public static bool Pay(CastleState castle, Sh.Settings.Resources price)
        {
            if (price.ValuesList.Any(each => castle.Resources.Where(held => held.Type == each.Type).Sum(held => held.Value) < each.Value))
            {
                return false;
            }
            Spend(castle, price);
            return true;
        }

        /// <summary>
        /// Rewards given to the castle: resources, equipment to the storage, experience.
        /// </summary>
        public static void Give(CastleState castle, IEnumerable<Reward> rewards)
        {
            foreach (Reward reward in rewards)
            {
                switch (reward.Type)
                {
                    case Reward.Types.Type.RESOURCES_REWARD:
                        Earn(castle, reward.GetExtension(ResourcesReward.Ext).Resources);
                        break;
                    case Reward.Types.Type.EQUIPMENT_REWARD:
                        Store(castle, EquipmentItem(reward.GetExtension(EquipmentReward.Ext).Equipment), 1);
                        break;
                    case Reward.Types.Type.EXPERIENCE_REWARD:
                        castle.Experience += reward.GetExtension(ExperienceReward.Ext).Experience;
                        break;
                }
            }
        }

        /// <summary>
        /// A stored item of that equipment.
        /// </summary>
        public static ItemEntry EquipmentItem(EquipmentEntry equipment)
        {
            return new ItemEntry(ItemEntry.Types.Type.EQUIPMENT_ITEM).SetExtension(EquipmentEntry.Ext, equipment);
        }

        /// <summary>
        /// A stored craft piece.
        /// </summary>
        public static ItemEntry CraftPieceItem(int craftPieceId)
        {
            return new ItemEntry(ItemEntry.Types.Type.CRAFT_PIECE_ITEM).SetExtension(CraftPieceEntry.Ext, new CraftPieceEntry(craftPieceId));
        }

        /// <summary>
        /// A stored rune.
        /// </summary>
        public static ItemEntry RuneItem(int runeId)
        {
            return new ItemEntry(ItemEntry.Types.Type.RUNE_ITEM).SetExtension(RuneEntry.Ext, new RuneEntry(runeId));
        }

        /// <summary>
        /// Items put in the castle's storage: on an equal stored item, else at the index after the
        /// highest.
        /// </summary>
        public static void Store(CastleState castle, ItemEntry item, int count)
        {
            int index = castle.StoredItems.FindIndex(stored => stored.Item.ToByteString().Equals(item.ToByteString()));
            if (index >= 0)
            {
                castle.StoredItems[index] = Changed(castle.StoredItems[index], "_count", castle.StoredItems[index].Count + count);
                return;
            }
            castle.StoredItems.Add(new Sh.ServerInteraction.StoredItem(item, castle.StoredItems.Select(stored => stored.Index).DefaultIfEmpty(0).Max() + 1, count));
        }

        /// <summary>
        /// Items taken from the castle's storage at that index; the stored item that they were
        /// (null for none).
        /// </summary>
        public static Sh.ServerInteraction.StoredItem Unstore(CastleState castle, int index, int count)
        {
            int at = castle.StoredItems.FindIndex(stored => stored.Index == index);
            if (at < 0)
            {
                return null;
            }
            Sh.ServerInteraction.StoredItem taken = castle.StoredItems[at];
            if (taken.Count > count)
            {
                castle.StoredItems[at] = Changed(taken, "_count", taken.Count - count);
            }
            else
            {
                castle.StoredItems.RemoveAt(at);
            }
            return taken;
        }

        /// <summary>
        /// The first entry of the castle's list that the condition picks replaced by its change;
        /// whether there was one.
        /// </summary>
        public static bool Change<T>(List<T> entries, Predicate<T> which, Func<T, T> change)
        {
            int index = entries.FindIndex(which);
            if (index >= 0)
            {
                entries[index] = change(entries[index]);
            }
            return index >= 0;
        }

        /// <summary>
        /// The unit with that health.
        /// </summary>
        public static UnitEntry WithHealth(UnitEntry unit, float health)
        {
            return Changed(unit, "_currentStats", unit.CurrentStatsList.Where(stat => stat.Type != UnitStat.HEALTH)
                .Concat(new[] { new UnitStatValue(UnitStat.HEALTH, health) }).ToList());
        }

        /// <summary>
        /// The castle's wounded units healed by now as the game heals them (HealUnitComponent): by
        /// the heal settings of the room they work in, else the castle's at the throne's grade, for
        /// each interval since their last heal, up to their full health (with what their fighter
        /// level gives).
        /// </summary>
        public static void Heal(CastleState castle, int now)
        {
            int throne = castle.Rooms.Select(SettingsRoom).Where(room => room != null && room.Type == Room.Types.Type.THRONE).Select(room => room.Grade).DefaultIfEmpty(1).First();
            TimeInterval castleHeal = GameResources.Entries.Value.Lists[Sh.SettingsTags.ThroneRoom].Cast<ThroneRoomRestriction>()
                .Where(restriction => restriction.Level == throne).Select(restriction => restriction.HealSettings).FirstOrDefault();
            for (int i = 0; i < castle.Units.Count; i++)
            {
                UnitEntry unit = castle.Units[i];
                Room workplace = unit.HasWorkingRoomId ? SettingsRoom(castle.Rooms.FirstOrDefault(room => room.Id == unit.WorkingRoomId)) : null;
                TimeInterval heal = workplace != null && workplace.HasHealSettings ? workplace.HealSettings : castleHeal;
                float full = GameResources.WithFighterHealth(unit.BaseStatsList).First(stat => stat.Type == UnitStat.HEALTH).Value;
                float health = unit.CurrentStatsList.Where(stat => stat.Type == UnitStat.HEALTH).Select(stat => stat.Value).FirstOrDefault();
                if (heal == null || heal.Interval <= 0 || !unit.HasLastHealTimeStamp || health >= full)
                {
                    continue;
                }
                int intervals = (now - unit.LastHealTimeStamp) / heal.Interval;
                castle.Units[i] = Changed(WithHealth(unit, Math.Min(full, health + intervals * heal.Value)), "_lastHealTimeStamp", unit.LastHealTimeStamp + intervals * heal.Interval);
            }
        }

        /// <summary>
        /// The room of the settings that a castle's room is; null for an unknown one.
        /// </summary>
        public static Room SettingsRoom(RoomEntry entry)
        {
            return entry == null ? null : GameResources.FindRoom(entry.RoomId, entry.Grade, entry.Size);
        }
    }
}
